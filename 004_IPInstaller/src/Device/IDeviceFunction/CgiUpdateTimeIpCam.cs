/*
 * Reads and changes a network camera's clock over HTTP, choosing the newer "/stw-cgi" or older
 * "/cgi-bin" URL form from device.SupportSunapi. Each public entry method stores the device and
 * callback in fields, starts an asynchronous request and returns at once. The result arrives later
 * through the callback as a state or message string. Every request registers a 25-second wait
 * whose Timeout handler reports "Timeout NotConnect" if no reply comes, and each response handler
 * follows 301/302 redirects by re-issuing the request to itself. Setting the full time takes two
 * requests: the time zone list is fetched to resolve the city into an index, and then SetTime
 * sends the sync mode, time and zone.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.IO;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiUpdateTimeIpCam : IUpdateTime
    {
        /// <summary>
        /// These fields are written by each public entry method and read later by the response and
        /// timeout handlers. They therefore hold whatever the most recent call stored.
        /// </summary>
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// Set from the caller's argument by SetTimeInformation and SetTimeManual.
        /// ResponseGetTimeZone fills in TimeZoneId before SetTime reads it.
        /// </summary>
        private TimeData timeData;


        #region SET NTP
        /// <summary>
        /// The returned code only shows whether the request could be started. The device's answer
        /// reaches the caller through callback from ResponseSetNtp or Timeout.
        /// </summary>
        public FunctionErrorCode SetNtp(RemoteDevice device, string[] ntpList, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string strURL = string.Empty;

            if (device.SupportSunapi)
            {
                // The SUNAPI form takes a comma-joined list in one NTPURLList parameter. The
                // legacy form appends separate &ntpurlN= parameters, with sync_type=0 selecting
                // NTP.
                strURL = "/stw-cgi/system.cgi?msubmenu=date&action=set&SyncType=NTP&NTPURLList=" + GetNtpList(_device, ntpList);
            }
            else
            {
                strURL = "/cgi-bin/system.cgi?msubmenu=date&action=apply&sync_type=0" + GetNtpList(_device, ntpList);
            }


            SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, strURL, false);

            try
            {
                // The wait handle signals when the response completes. If 25000 ms pass first,
                // Timeout runs with bResult true, and executeOnlyOnce stops the wait after one
                // firing.
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetNtp)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // Only a WebException thrown while starting the request is mapped here, and it is
                // reported as LoginFail.
                errorCode = FunctionErrorCode.LoginFail;
                return errorCode;
            }


            return errorCode;
        }


        /// <summary>
        /// The async state must be the HttpWebRequest that was started, because EndGetResponse is
        /// called on it.
        /// </summary>
        public void ResponseSetNtp(IAsyncResult result)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            string strReturn = "";

            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                // On a 301 or 302, the reply is closed and the request is repeated against the
                // Location value, with this same handler receiving the next reply.
                if (System.Net.HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                    System.Net.HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    // When no location can be read, the handler returns without calling the
                    // callback.
                    if (location.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetNtp)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // Network and HTTP errors update the device state from the exception status, and
                // that state text is what the caller receives.
                strReturn = _device.StateChange(ex.Status, "");
                _callback(_device, strReturn, null);
                return;
            }

            strReturn = _device.StateChange(WebExceptionStatus.Success, "");
            // Once a reply arrives without an exception, the device is marked reachable and the
            // callback receives "Success".
            if (errorCode.Equals(FunctionErrorCode.Success))
            {
                strReturn = "Success";        //I18N
            }
            else
            {
                strReturn = "Fail";        //I18N
            }
            _callback(_device, strReturn, null);
        }
        #endregion

        #region GET NTP
        /// <summary>
        /// The fields are stored first so that Response and Timeout can report to this caller. The
        /// private overload then only builds and sends the view request.
        /// </summary>
        public FunctionErrorCode GetTimeInformation(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;

            return GetTimeInformation(device);
        }
        private FunctionErrorCode GetTimeInformation(RemoteDevice device)
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string strURL = "";

            if (device.SupportSunapi)
            {
                strURL = "/stw-cgi/system.cgi?msubmenu=date&action=view";
            }
            else
            {
                strURL = "/cgi-bin/system.cgi?msubmenu=date&action=view";
            }

            SunapiWebRequest httpWebRequest = new SunapiWebRequest(device, strURL, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(Response)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.Fail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Handles both the plain time query and the reply to SetTime, because both register this
        /// method. Either reply body is parsed by ReadDataStream.
        /// </summary>
        public void Response(IAsyncResult result)
        {
            string strReturn = "";
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (System.Net.HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                   System.Net.HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (location.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(Response)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }

                // Only a readable body counts as success; if parsing fails, the callback reports Fail.
                errorCode = ReadDataStream(httpWebResponse);
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // A failed fetch reports the device state for the actual error status.
                strReturn = _device.StateChange(ex.Status, "");
                _callback(_device, strReturn, null);
                return;
            }

            if (errorCode.Equals(FunctionErrorCode.Success))
            {
                strReturn = _device.StateChange(WebExceptionStatus.Success, "");
                _callback(_device, strReturn, null);
            }
            else
            {
                _callback(_device, "Fail", null);        //I18N
            }
        }


        /// <summary>
        /// Fills the device's time fields from any recognised lines. Both legacy keys ("Current
        /// System Time:", "timezone:") and SUNAPI keys are checked on every line.
        /// </summary>
        private FunctionErrorCode ReadDataStream(HttpWebResponse httpWebResponse)
        {
            try
            {
                // The whole body is read and split on CRLF, so lines ending in a bare LF stay
                // joined.
                foreach (string strLine in Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n"))
                {
                    if (strLine.Contains("Current System Time:"))
                    {
                        // Each value is taken from the key's length onward, so a key is only read
                        // correctly when it starts the line.
                        _device.DeviceCurrentSystemTime = strLine.Substring("Current System Time:".Length);
                    }

                    if (strLine.Contains("timezone:"))
                    {
                        _device.DeviceTimeZone = strLine.Substring("timezone:".Length);
                    }

                    if (strLine.Contains("LocalTime="))
                    {
                        _device.DeviceTime.LocalTime = strLine.Substring("LocalTime=".Length);
                    }

                    if (strLine.Contains("TimeZoneIndex="))
                    {
                        // "TimeZoneIndex=21" stores 21. A non-numeric value throws and turns the
                        // whole result into Fail, though fields set from earlier lines keep their
                        // new values.
                        _device.DeviceTime.TimeZoneIndex = Convert.ToInt32(strLine.Substring("TimeZoneIndex=".Length));
                    }
                    if (strLine.Contains("SyncType="))
                    {
                        _device.DeviceTime.SyncType = strLine.Substring("SyncType=".Length);
                    }
                    if (strLine.Contains("DSTEnable="))
                    {
                        // Convert.ToBoolean accepts "True" or "False" in any case. Any other text
                        // throws and yields Fail.
                        _device.DeviceTime.DSTEnable = Convert.ToBoolean(strLine.Substring("DSTEnable=".Length));
                    }

                    if (strLine.Contains("NTPURLList="))
                    {
                        // The list is cleared before refilling, so only the last NTPURLList line
                        // counts. "a,b" gives two entries.
                        _device.DeviceTime.NTPURLList.Clear();
                        foreach (string strSub in strLine.Substring("NTPURLList=".Length).Split(','))
                        {
                            _device.DeviceTime.NTPURLList.Add(strSub);
                        }
                    }

                }

            }
            catch (Exception)
            {
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// bResult is true only when the 25-second wait expired before the response signalled. A
        /// completed request reaches here with false and does nothing.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                _device.StateChange(WebExceptionStatus.Timeout, "");
                _callback(_device, "Timeout NotConnect", null); //I18N
            }
        }
        #endregion

        #region SET TIME
        /// <summary>
        /// Starts the first of two requests. The time zone list is fetched so that
        /// ResponseGetTimeZone can turn timeData.City into an index before SetTime sends the real
        /// change.
        /// </summary>
        public FunctionErrorCode SetTimeInformation(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // arg is expected to be a TimeData. Any other type leaves timeData null for the later
            // steps.
            timeData = arg as TimeData;

            _device = device;
            _callback = callback;
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string strURL = "";

            if (device.SupportSunapi)
            {
                strURL = "/stw-cgi/system.cgi?msubmenu=date&action=view&TimeZoneList";
            }
            else
            {
                strURL = "/cgi-bin/system.cgi?msubmenu=date&action=view_timezone";
            }

            SunapiWebRequest httpWebRequest = new SunapiWebRequest(device, strURL, false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetTimeZone)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.Fail;
                return errorCode;
            }

            return errorCode;

        }




        /// <summary>
        /// Looks up the zone index by city and then sends the time change. The index is the 0-based
        /// position of the matching line in the reply, so a match on the third line gives 2.
        /// </summary>
        public void ResponseGetTimeZone(IAsyncResult result)
        {
            string strReturn = "";
            FunctionErrorCode errorCode = FunctionErrorCode.Success;
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;


                if (System.Net.HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                   System.Net.HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (location.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseGetTimeZone)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }


                string[] TimeZoneList = Regex.Split(new StreamReader(httpWebResponse.GetResponseStream()).ReadToEnd(), "\r\n");

                int id = 0;
                foreach (string strLine in TimeZoneList)
                {
                    // IndexOf is case-sensitive and finds the city anywhere in the line.
                    int pointIdx = strLine.IndexOf(timeData.City);

                    if (pointIdx >= 0)
                    {
                        // Lines without the UTC text match on any occurrence of the city. On UTC
                        // lines the city must run to the end of the line, so a city named only
                        // inside the text is skipped.
                        if (!(strLine.Contains("Coordinated Universal Time")))
                        {
                            timeData.TimeZoneId = id;
                            break;
                        }

                        if (timeData.City.Equals(strLine.Substring(pointIdx)))
                        {
                            timeData.TimeZoneId = id;
                            break;
                        }
                    }
                    // The counter moves after the check, so a break leaves TimeZoneId at the
                    // matched line's position. If no line matches, TimeZoneId keeps its earlier
                    // value.
                    id++;
                }
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                strReturn = _device.StateChange(ex.Status, "");
                _callback(_device, strReturn, null);
                // After a network error the callback has already reported the state, and setting
                // the Fail code stops SetTime from running.
                errorCode = FunctionErrorCode.Fail;
            }

            if (errorCode.Equals(FunctionErrorCode.Success))
            {
                errorCode = SetTime();
            }
        }

        /// <summary>
        /// Splits a '/'-separated server string and skips empty parts. With "a/b", SUNAPI gets
        /// "a,b" and legacy gets "&amp;ntpurl1=a&amp;ntpurl2=b".
        /// </summary>
        private string GetNtpList(RemoteDevice device, string ntpUrl)
        {
            string strReturn = string.Empty;
            string[] urlList = null;

            urlList = ntpUrl.Split('/');

            for (int i = 0; i < urlList.Length; i++)
            {
                if (!urlList[i].Equals(""))
                {
                    if (device.SupportSunapi)
                    {
                        if (i != 0)
                        {
                            strReturn += ",";
                        }

                        strReturn += urlList[i];
                    }
                    else
                    {
                        // The legacy parameter number follows the entry's position in the input,
                        // counted from 1.
                        strReturn += "&ntpurl" + (i + 1).ToString() + "=" + urlList[i];
                    }
                    // For DeviceNvr2 devices only the first non-empty server is sent.
                    if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
                    {
                        break;
                    }
                }
            }

            return strReturn;
        }


        /// <summary>
        /// Same formatting as the string overload, but the servers arrive already split into an
        /// array.
        /// </summary>
        private string GetNtpList(RemoteDevice device, string[] ntpUrl)
        {
            string strReturn = string.Empty;

            for (int i = 0; i < ntpUrl.Length; i++)
            {
                if (!ntpUrl[i].Equals(""))
                {
                    if (device.SupportSunapi)
                    {
                        if (i != 0)
                        {
                            strReturn += ",";
                        }
                        strReturn += ntpUrl[i];
                    }
                    else
                    {
                        strReturn += "&ntpurl" + (i + 1).ToString() + "=" + ntpUrl[i];
                    }
                    if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
                    {
                        break;
                    }
                }

            }
            return strReturn;

        }

        /// <summary>
        /// Builds the zone and daylight-saving parameters that SetTime appends to its URL.
        /// </summary>
        private string GetTimeZone(bool supportSunapi, TimeData timeData)
        {
            string strReturn = string.Empty;

            if (supportSunapi)
            {
                if (_device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
                {
                    // DeviceNvr2 takes a POSIX-style zone with the hour offset negated, so Hour 9
                    // becomes "STWT-9" and Hour -5 becomes "STWT5".
                    strReturn = "&POSIXTimeZone=STWT" + (-timeData.Hour).ToString();

                    if (timeData.DstSupport)
                    {
                        strReturn += "&DSTEnable=" + (timeData.Dst ? "True" : "False");
                    }
                }
                else
                {
                    // Other SUNAPI devices use the index resolved from the time zone list.
                    // Daylight saving is sent only when DstSupport is set.
                    strReturn = "&TimeZoneIndex=" + timeData.TimeZoneId.ToString();
                    if (timeData.DstSupport)
                    {
                        strReturn += "&DSTEnable=" + (timeData.Dst ? "True" : "False");
                    }
                }
            }
            else
            {
                strReturn = "&timezone=" + timeData.TimeZoneId.ToString();

                if (timeData.DstSupport)
                {

                    // The legacy form sends daylight saving as 1 or 0 instead of True or False.
                    strReturn += "&dst_enable=" + (timeData.Dst ? "1" : "0");
                }
            }


            return strReturn;
        }


        /// <summary>
        /// Values are written without zero padding, so month 3 is sent as 3. Parameter names differ
        /// between the SUNAPI and legacy forms.
        /// </summary>
        private string GetManualTime(bool supportSunapi, DateTime changedTime)
        {
            string strReturn = string.Empty;


            if (supportSunapi)
            {
                strReturn = "&Year=" + changedTime.Year.ToString() +
                            "&Month=" + changedTime.Month.ToString() +
                            "&Day=" + changedTime.Day.ToString() +
                            "&Hour=" + changedTime.Hour.ToString() +
                            "&Minute=" + changedTime.Minute.ToString() +
                            "&Second=" + changedTime.Second.ToString();
            }
            else
            {
                strReturn = "&year=" + changedTime.Year.ToString() +
                            "&mon=" + changedTime.Month.ToString() +
                            "&day=" + changedTime.Day.ToString() +
                            "&hour=" + changedTime.Hour.ToString() +
                            "&min=" + changedTime.Minute.ToString() +
                            "&sec=" + changedTime.Second.ToString();
            }

            return strReturn;
        }



        /// <summary>
        /// Called only after the zone lookup succeeds. timeData.Type 0 selects NTP, and any other
        /// value selects a manual time taken from ManulTime.
        /// </summary>
        private FunctionErrorCode SetTime()
        {
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            string strURL = "";

            if (_device.SupportSunapi)
            {
                if (timeData.Type.Equals(0))
                {
                    strURL = "/stw-cgi/system.cgi?msubmenu=date&action=set&SyncType=NTP&NTPURLList=" + GetNtpList(_device, timeData.NtpUrl);
                }
                else
                {
                    strURL = "/stw-cgi/system.cgi?msubmenu=date&action=set&SyncType=Manual" + GetManualTime(_device.SupportSunapi, timeData.ManulTime);
                }
            }
            else
            {
                if (timeData.Type.Equals(0))
                {
                    strURL = "/cgi-bin/system.cgi?msubmenu=date&action=apply&sync_type=0" + GetNtpList(_device, timeData.NtpUrl);
                }
                else
                {
                    strURL = "/cgi-bin/system.cgi?msubmenu=date&action=apply&sync_type=2" + GetManualTime(_device.SupportSunapi, timeData.ManulTime);
                }
            }

            // The zone parameters are added in both modes, so TimeZoneId must already be resolved.
            strURL += GetTimeZone(_device.SupportSunapi, timeData);


            SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, strURL, false);

            try
            {
                // The reply goes to Response, so success is reported as the device state string
                // and an unparsable body as "Fail".
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(Response)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.Fail;
                return errorCode;
            }

            return errorCode;
        }




        /// <summary>
        /// Sends only the manual date and time, with no time zone or daylight-saving parameters and
        /// no zone lookup first.
        /// </summary>
        public FunctionErrorCode SetTimeManual(RemoteDevice device, object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {

            timeData = arg as TimeData;

            _device = device;
            _callback = callback;
            FunctionErrorCode errorCode = FunctionErrorCode.Success;


            string strURL = "";

            if (device.SupportSunapi)
            {
                strURL = "/stw-cgi/system.cgi?msubmenu=date&action=set&SyncType=Manual";
            }
            else
            {
                strURL = "/cgi-bin/system.cgi?msubmenu=date&action=apply&sync_type=2";
            }


            SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, strURL + GetManualTime(device.SupportSunapi, timeData.ManulTime), false);

            try
            {
                ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetTimeManual)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                errorCode = FunctionErrorCode.Fail;
                return errorCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Handles redirects and errors like the other handlers. When the reply arrives without an
        /// exception, the caller receives the device state string rather than a fixed "Success".
        /// </summary>
        public void ResponseSetTimeManual(IAsyncResult result)
        {
            string strReturn = "";
            FunctionErrorCode errorCode = FunctionErrorCode.Success;

            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (System.Net.HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode ||
                   System.Net.HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();

                    if (location.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest httpWebRequest = new SunapiWebRequest(_device, location, true);
                    ThreadPool.RegisterWaitForSingleObject(httpWebRequest.BeginGetResponse(new AsyncCallback(ResponseSetTimeManual)).AsyncWaitHandle, Timeout, null, 25000, true);
                    return;
                }
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                strReturn = _device.StateChange(ex.Status, "");
                _callback(_device, strReturn, null);
                return;
            }

            if (errorCode.Equals(FunctionErrorCode.Success))
            {
                strReturn = _device.StateChange(WebExceptionStatus.Success, "");
                _callback(_device, strReturn, null);
            }
        }
        #endregion
    }
}
