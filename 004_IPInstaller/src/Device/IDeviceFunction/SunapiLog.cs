/*
 * Downloads a device's system, access or event log over HTTP, either into a file or as text handed
 * to the caller. GetDeviceSaveLog opens the target file into _fs before starting the request.
 * ResponseLog follows 301/302 redirects to itself and passes the reply to SaveLog, which rewrites
 * each line and closes the file. GetDeviceViewLog adds optional FromDate, ToDate and Type filters,
 * and ResponseReadLog returns the raw body as the callback's third argument. Both paths share the
 * device, the callback and a 25-second Timeout that closes _fs when it is set.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using System;
using System.Text;
using System.IO;
using System.Net;
using System.Windows;
using System.Threading;
using System.Text.RegularExpressions;

#pragma warning disable 0168

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiLog : ISunapiLog
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        /// <summary>
        /// _fs is opened only by GetDeviceSaveLog. It is closed by SaveLog, by Timeout, or when the
        /// request fails or redirects to an empty location. The view path never opens it.
        /// </summary>
        Stream _fs;

        /// <summary>
        /// fromDate and toDate are not added to the query here, so the file holds whatever the
        /// device returns for the plain view request.
        /// </summary>
        public FunctionErrorCode GetDeviceSaveLog(RemoteDevice device, DeviceLogType type, string fromDate, string toDate, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode retVal = FunctionErrorCode.Success;  
            _device = device;
            _callback = callback;

            string param = "";
            // An unsupported log type returns NoSupport before any file is created or any request
            // is sent.
            switch (type)
            {
                case DeviceLogType.SystemLog:
                    param = "/stw-cgi/system.cgi?msubmenu=systemlog&action=view";
                    break;
                case DeviceLogType.AccessLog:
                    param = "/stw-cgi/system.cgi?msubmenu=accesslog&action=view";
                    break;
                case DeviceLogType.EventLog:
                    param = "/stw-cgi/system.cgi?msubmenu=eventlog&action=view";
                    break;
                default:
                    return FunctionErrorCode.NoSupport;
            }
            SunapiWebRequest request = new SunapiWebRequest(device, param, false);
            // Only WebException is caught below, so a failure to open fileName propagates to the
            // caller with no callback.
            try
            {
                // The file is created before the request and is closed in SaveLog, or when the
                // request fails or times out.
                _fs = File.Open(fileName, FileMode.Create);
                // No state object is passed. When 25000 ms (25 s) pass without a reply, Timeout
                // can close the file and report, but it cannot abort the request.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseLog)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                _fs.Close();
                retVal = FunctionErrorCode.LoginFail;
                return retVal;
            }
            return retVal;
        }

        /// <summary>
        /// Filters are appended as given, and only when non-null and non-empty. For AccessLog with
        /// fromDate F, an empty toDate and typeOption T, the path ends in
        /// accesslog&amp;action=view&amp;FromDate=F&amp;Type=T. fileName is not used.
        /// </summary>
        public FunctionErrorCode GetDeviceViewLog(RemoteDevice device, DeviceLogType type, string fromDate, string toDate, string fileName, string typeOption, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode retVal = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            string param = "";
            switch (type)
            {
                case DeviceLogType.SystemLog:
                    param = "/stw-cgi/system.cgi?msubmenu=systemlog&action=view";
                    break;
                case DeviceLogType.AccessLog:
                    param = "/stw-cgi/system.cgi?msubmenu=accesslog&action=view";
                    break;
                case DeviceLogType.EventLog:
                    param = "/stw-cgi/system.cgi?msubmenu=eventlog&action=view";
                    break;
                default:
                    return FunctionErrorCode.NoSupport;
            }

            if (fromDate != null && !fromDate.Equals(""))
            {
                param += "&FromDate=" + fromDate;
            }

            if (toDate != null && !toDate.Equals(""))
            {
                param += "&ToDate=" + toDate;
            }

            if (typeOption != null && !typeOption.Equals(""))
            {
                param += "&Type=" + typeOption;
            }

            SunapiWebRequest request = new SunapiWebRequest(device, param, false);
            try
            {
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseReadLog)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                retVal = FunctionErrorCode.LoginFail;
                return retVal;
            }
            return retVal;
        }


        public void ResponseLog(IAsyncResult result)
        {
            FunctionErrorCode functionErrorCodeRet = FunctionErrorCode.Success;
            string strResult = "";

            try
            {
                HttpWebResponse httpWebResponse = (HttpWebResponse)(result.AsyncState as HttpWebRequest).EndGetResponse(result);
                // On a redirect the file stays open for the follow-up request, whose reply comes
                // back to this handler. An empty location closes the file and ends without a
                // callback.
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                    {
                        _fs.Close();
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseLog)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    // Any status other than 301/302 that reaches here is written to the file. The
                    // result becomes "Fail" only if SaveLog hits an exception.
                    functionErrorCodeRet = SaveLog(httpWebResponse);
                    httpWebResponse.Close();
                }
            }
            catch (WebException e)
            {
                _fs.Close();
                strResult = _device.StateChange(e.Status, "");
                _callback(_device, strResult, null);
                return;
            }

            // StateChange is called for its effect on the device; its returned text is overwritten
            // just below.
            strResult = _device.StateChange(WebExceptionStatus.Success, "");

            if (functionErrorCodeRet.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }

            _callback(_device, strResult, null);
        }

        /// <summary>
        /// Unlike ResponseLog, this handler passes the whole reply to the callback and writes
        /// nothing to disk. functionErrorCodeRet is never reassigned, so a completed read always
        /// reports "Success".
        /// </summary>
        public void ResponseReadLog(IAsyncResult result)
        {
            FunctionErrorCode functionErrorCodeRet = FunctionErrorCode.Success;
            string strResult = "";
            string strResponse = "";

            try
            {
                HttpWebResponse httpWebResponse = (HttpWebResponse)(result.AsyncState as HttpWebRequest).EndGetResponse(result);
                if (HttpStatusCode.MovedPermanently == httpWebResponse.StatusCode || HttpStatusCode.Found == httpWebResponse.StatusCode)
                {
                    string url = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (url.Equals(""))
                    {
                        return;
                    }

                    SunapiWebRequest request = new SunapiWebRequest(_device, url, true);
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseReadLog)).AsyncWaitHandle,
                        Timeout, null, 25000, true);
                    return;
                }
                else
                {
                    StreamReader sr = new StreamReader(httpWebResponse.GetResponseStream());
                    strResponse = sr.ReadToEnd();
                    httpWebResponse.Close();
                }
            }
            catch (IOException)
            {
                _callback(_device, "Fail", null);
                return;
            }
            catch (WebException e)
            {
                strResult = _device.StateChange(e.Status, "");
                _callback(_device, strResult, null);
                return;
            }

            strResult = _device.StateChange(WebExceptionStatus.Success, "");

            if (functionErrorCodeRet.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }

            _callback(_device, strResult, strResponse);
        }

        /// <summary>
        /// Reads the entire body, splits it on CRLF and writes each line back as ASCII. Commas
        /// inside the text become underscores before "] " becomes "],", so the commas left in the
        /// file come only from that step. For example, "[Info] a,b" is written as "[Info],a_b" plus
        /// CRLF.
        /// </summary>
        private FunctionErrorCode SaveLog(HttpWebResponse httpWebResponse)
        {
            try
            {
                System.IO.Stream s = httpWebResponse.GetResponseStream();

                string strResponse;
                string strResult;
                System.IO.StreamReader sr = new System.IO.StreamReader(s);
                strResponse = sr.ReadToEnd();

                //Split By \r\n
                string[] lines = Regex.Split(strResponse, "\r\n");
                // A body ending in CRLF yields a final empty element, which is written as a bare
                // CRLF. Characters outside ASCII are encoded as '?'.
                foreach (string line in lines)
                {
                    strResult = line.Replace(',', '_');
                    strResult = Regex.Replace(strResult, "] ", "],") + "\r\n";
                    byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes(strResult.ToCharArray());
                    _fs.Write(sendBytes, 0, sendBytes.Length);
                }

                s.Close();   
                _fs.Flush();
                _fs.Close();
            }
            catch (Exception e)
            {
                if (_fs.CanWrite)
                    _fs.Flush();
                _fs.Close();
                return FunctionErrorCode.Fail;
            }

            return FunctionErrorCode.Success;
        }

                
        /// <summary>
        /// bResult is true only when the wait expired. Closing a stream that SaveLog already closed
        /// has no effect.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                if (_fs != null)
                    _fs.Close();
                _callback(_device, "Timeout NotConnect", null);
            }
        }
     


    }
}
