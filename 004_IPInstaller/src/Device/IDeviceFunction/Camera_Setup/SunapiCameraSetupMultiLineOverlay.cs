/*
 * Fetches the multi-line on-screen-display settings of one camera channel from the camera's image
 * CGI and returns them through a callback. GetCameaMultiLineOverlayData stores the device, channel
 * and callback in fields, starts an asynchronous GET and returns at once.
 * ResponseGetCameaMultiLineOverlayData later runs on a thread-pool thread. On a 301 or 302 it
 * issues a new request; otherwise it parses the body with ReadCameraMultiLineOverlayData and calls
 * the callback with a result string and the list. Every request is also watched by a 25-second
 * wait, and Timeout reports through the same callback if that wait expires.
 */
using IP_Installer.Common;
using IP_Installer.Common.Value;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction.Camera_Setup
{
    class SunapiCameraSetupMultiLineOverlay
    {
        /// <summary>
        /// The asynchronous handlers read device, callback and channelNumber, so an instance serves
        /// one request at a time. A second call overwrites them while the first is still pending.
        /// </summary>
        private RemoteDevice device;
        private DelegateCallback3RemoteDeviceAndStringAndObject callback;
        private int channelNumber;
        /// <summary>
        /// Holds the index of the entry the parser read most recently. Only
        /// ReadCameraMultiLineOverlayData writes it.
        /// </summary>
        private String index;

        /// <summary>
        /// Returns Success as soon as the request has started, not when data arrives; the real
        /// outcome comes through callback. LoginFail is returned only when starting the request
        /// throws a WebException.
        /// </summary>
        public FunctionErrorCode GetCameaMultiLineOverlayData(RemoteDevice device, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this.device = device;
            this.callback = callback;
            this.channelNumber = channelNumber;
            FunctionErrorCode returnValue = FunctionErrorCode.Success;
            SunapiWebRequest webRequest = new SunapiWebRequest(device, "/stw-cgi/image.cgi?msubmenu=multilineosd&action=view", false);
            try
            {
                // The wait handle is signalled when the response completes. If 25000 ms pass
                // first, Timeout runs with bResult true. With executeOnlyOnce set to true, the
                // wait fires at most once.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetCameaMultiLineOverlayData)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException)
            {
                returnValue = FunctionErrorCode.LoginFail;
                return returnValue;
            }
            return returnValue;
        }

        private void ResponseGetCameaMultiLineOverlayData(IAsyncResult result)
        {
            String resultCode = "";
            List<CameraMultiLineOverlayData> dataList = new List<CameraMultiLineOverlayData>();

            try
            {
                // AsyncState must be the HttpWebRequest that began the call, because
                // EndGetResponse is invoked on it.
                HttpWebResponse webResponse = ((result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse);
                if (HttpStatusCode.MovedPermanently == webResponse.StatusCode || HttpStatusCode.Found == webResponse.StatusCode)
                {
                    String redirLocation = DataDefine.GetRedirectLocation(webResponse);
                    webResponse.Close();

                    // With no redirect target, the method returns here without calling the
                    // callback.
                    if (redirLocation.Equals(""))
                        return;

                    // The redirected request registers this same method and Timeout again, so
                    // redirect chains are followed one response at a time, each with its own
                    // 25-second wait.
                    SunapiWebRequest webRequest = new SunapiWebRequest(device, redirLocation, true);
                    ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseGetCameaMultiLineOverlayData)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // resultCode is the text the callback receives: "Success" or "Fail" here, or the
                // device state text after a WebException. The list is passed in both cases and may
                // hold entries added before a parse failure.
                if (!ReadCameraMultiLineOverlayData(webResponse, dataList).Equals(FunctionErrorCode.Success))
                    resultCode = "Fail";
                else
                    resultCode = "Success";

                webResponse.Close();
            }
            catch (WebException wb)
            {
                // The value that device.StateChange returns for the exception status becomes the
                // result text.
                resultCode = device.StateChange(wb.Status, "");
                Console.WriteLine(wb.Message.ToString());
            }
            // This runs on a thread-pool thread, not on the thread that called
            // GetCameaMultiLineOverlayData.
            callback(device, resultCode, dataList);
        }

        private FunctionErrorCode ReadCameraMultiLineOverlayData(HttpWebResponse httpWebResponse, List<CameraMultiLineOverlayData> dataList)
        {
            try
            {
                CameraMultiLineOverlayData tmpData = new CameraMultiLineOverlayData();

                StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream());
                String text = streamReader.ReadToEnd();
                // The body is key=value text separated by CRLF, for example
                // Channel.0.Index.1.Enable=True.
                String[] substring = Regex.Split(text, "\r\n");
                // Only lines with this prefix for the requested channel are parsed. Lines for
                // other channels are skipped, and because they are not empty they do not end an
                // entry.
                String readIndex = "Channel." + this.channelNumber.ToString() + ".Index.";

                // A body whose first line is NG counts as failure before any entry is added.
                if(substring.Length>0 && substring[0].Equals("NG"))
                    return FunctionErrorCode.Fail;

                String tmepIndex = "0";

                foreach (String line in substring)
                {
                    if (!line.StartsWith(readIndex))
                    {
                        if (line.Equals("\r\n") || line.Equals(""))
                        {
                            // An entry is stored on a blank line or when the next index starts,
                            // and only once its Enable value is set. The last entry is kept only
                            // if the body ends with a line break, which yields a trailing empty
                            // line after the split.
                            if (!string.IsNullOrEmpty(tmpData.Enable))
                            {
                                dataList.Add(tmpData);
                                tmpData = new CameraMultiLineOverlayData();
                            }
                        }
                        continue;
                    }
                    else
                    {
                        // Splitting on '.' puts the index at position 3:
                        // Channel.0.Index.2.PositionX=10 gives Channel, 0, Index, 2, PositionX=10.
                        // The prefix alone already yields four parts, so [3] always exists. Dots
                        // inside a value only add later parts.
                        String[] substring2 = line.Split(new Char[] { '.' });
                        if (!string.IsNullOrEmpty(substring2[3]))
                        {
                            this.index = substring2[3];
                            if (tmepIndex == "0")
                            {
                                tmepIndex = this.index;
                            }

                            // A change of index ends the current entry. It is stored only if
                            // Enable was seen, so an entry without Enable is dropped.
                            if (!string.IsNullOrEmpty(tmpData.Index) && tmpData.Index != this.index)
                            {
                                if (!string.IsNullOrEmpty(tmpData.Enable))
                                    dataList.Add(tmpData);
                                tmpData = new CameraMultiLineOverlayData();
                            }

                            tmpData.Index = this.index;

                            String strEnable = readIndex + index + ".Enable=";
                            String strOSDType = readIndex + index + ".OSDType=";
                            String strOSD = readIndex + index + ".OSD=";
                            String strDateFormat = readIndex + index + ".DateFormat=";
                            String strWeekDay = readIndex + index + ".WeekDay=";
                            String strPosX = readIndex + index + ".PositionX=";
                            String strPosY = readIndex + index + ".PositionY=";
                            String strFontSize = readIndex + index + ".FontSize=";
                            String strOSDColor = readIndex + index + ".OSDColor=";
                            String strTransparent = readIndex + index + ".Transparency=";
                            // Each value is the text after its key's full prefix:
                            // Channel.0.Index.2.FontSize=3 stores 3. An unrecognised key sets only
                            // Index on the entry.
                            if (line.Contains(strEnable))
                            {
                                tmpData.Enable = line.Substring(strEnable.Length);
                            }
                            else if (line.Contains(strOSDType))
                            {
                                tmpData.OSDType = line.Substring(strOSDType.Length);
                            }
                            else if (line.Contains(strOSD))
                            {
                                tmpData.OSD = line.Substring(strOSD.Length);
                            }
                            else if (line.Contains(strDateFormat))
                            {
                                tmpData.DateFormat = line.Substring(strDateFormat.Length);
                            }
                            else if (line.Contains(strWeekDay))
                            {
                                tmpData.WeekDay = line.Substring(strWeekDay.Length);
                            }
                            else if (line.Contains(strPosX))
                            {
                                tmpData.PositionX = line.Substring(strPosX.Length);
                            }
                            else if (line.Contains(strPosY))
                            {
                                tmpData.PositionY = line.Substring(strPosY.Length);
                            }
                            else if (line.Contains(strFontSize))
                            {
                                tmpData.FontSize = line.Substring(strFontSize.Length);
                            }
                            else if (line.Contains(strOSDColor))
                            {
                                tmpData.OSDColor = line.Substring(strOSDColor.Length);
                            }
                            else if (line.Contains(strTransparent))
                            {
                                tmpData.Transparency = line.Substring(strTransparent.Length);
                            }

                            tmepIndex = index;

                            continue;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception while reading or parsing becomes Fail. Entries already added stay
                // in dataList.
                Console.WriteLine(e.Message);
                return FunctionErrorCode.Fail;
            }
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Runs on the thread pool when a registered wait ends, and bResult is true only on
        /// timeout. The callback then gets a null list, so handlers must accept null data.
        /// </summary>
        private void Timeout(Object obj, Boolean bResult)
        {
            if (bResult)
                callback(device, "Timeout NotConnect", null);
        }
    }
}
