/*
 * Streams a device's live debug log and downloads its stored dying message over asynchronous HTTP
 * requests, reporting through a callback stored per call. Both response handlers follow a 301 or
 * 302 redirect, and they switch the device to HTTPS with the redirect's port when the target is
 * https. The debug log is read in 1024-character chunks, each passed on as "DebugLog", until the
 * stream ends or the process-wide Program.isDebugLog flag or StopDebugLog halts it. The dying
 * message is collected whole as a list of byte chunks. Both operations share _device and
 * _callback, so the later call's device and callback are the ones both handlers use.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.IO;

using IP_Installer.Common;
using FensafenLogger.Resources;
using IP_Installer.LogManager;
using IP_Installer.UI;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiDebugLog : ISunapiDebugLog
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Cleared at each GetDeviceDebugLog and set by StopDebugLog. The read loop checks it
        /// before passing each chunk on.
        /// </summary>
        bool _isStopDebugLog;

        public FunctionErrorCode GetDeviceDebugLog(RemoteDevice device, 
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            _isStopDebugLog = false;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/debugcgi?msubmenu=data&action=view");

            try
            {
                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(ResponseGetDebugLog));

                // The wait is 600000 ms (10 minutes) for the debug log, against 25 seconds for the
                // dying message.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 600000, true);
            }
            catch (WebException ex)
            {
                // Only a WebException at start is caught, and it gives LoginFail without a
                // callback. The request is built before the try, so a failure in its constructor
                // propagates.
                function = FunctionErrorCode.LoginFail;
                return function;
            }

            return function;
        }

        /// <summary>
        /// With true, ResponseGetDebugLog leaves its read loop at the next check and then reports
        /// "Success" with an empty string.
        /// </summary>
        public FunctionErrorCode StopDebugLog(bool isStop)
        {
            _isStopDebugLog = isStop;

            return FunctionErrorCode.Success;
        }

        public void ResponseGetDebugLog(IAsyncResult result)
        {
            string retMessage = "";
            string log = "";
            FunctionErrorCode function = FunctionErrorCode.Success;
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently || httpWebResponse.StatusCode == HttpStatusCode.Found)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (location.Equals(string.Empty)) return;

                    if (location.Contains("https://"))
                    {
                        Uri uri = new Uri(location);
                        int port = uri.Port;
                        _device.Network.Https = port;
                        _device.Network.IsHttps = true;
                    }
                    // The re-issued request uses this same handler and gets a fresh 10-minute
                    // wait.
                    SunapiWebRequest request = new SunapiWebRequest(_device, location);
                    IAsyncResult result2 = request.BeginGetResponse(new AsyncCallback(ResponseGetDebugLog));

                    ThreadPool.RegisterWaitForSingleObject(result2.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 600000, true);
                    return;
                }

                using (Stream stream = httpWebResponse.GetResponseStream())
                {
                    Encoding encode = System.Text.Encoding.GetEncoding("utf-8");
                    using (StreamReader reader = new StreamReader(stream, encode))
                    {
                        char[] read = new char[1024];
                        // Reads up to 1024 characters per call. A return of 0 marks the end of the
                        // stream.
                        int readSize = reader.Read(read, 0, 1024);

                        while (readSize > 0)
                        {

                            // Either flag ends streaming without an error callback. The code after
                            // the loop still reports "Success".
                            if (Program.isDebugLog == false || _isStopDebugLog == true) break;

                            string message = new string(read, 0, readSize);

                            // Chunks are cut by size, not by line, so one log line can be split
                            // across two messages.
                            _callback(_device, "DebugLog", message);
                                                        
                            try
                            {
                                readSize = reader.Read(read, 0, 1024);
                            }
                            catch (IOException ex)
                            {
                                // A read failure is logged and reported as "DebugLog IOException".
                                // The loop then breaks, so the code after it still sets
                                // Description and sends a second callback, "Success".
                                LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}] :: [DebugLog] {1}", _device.Network.IPAddress, ex));

                                _callback(_device, "DebugLog IOException", "");

                                break;
                            }
                        }
                    }
                }
                _device.Description = "Not Support";

                httpWebResponse.Close();
            }
            catch (IOException ex)
            {
                // An IOException raised outside the inner read try reports "DebugLog IOException"
                // and skips the final "Success".
                LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}] :: [DebugLog] {1}", _device.Network.IPAddress, ex));

                _callback(_device, "DebugLog IOException", "");

                return;
            }
            catch (WebException ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(String.Format("[DebugError][{0}] :: {1}", _device.Network.IPAddress, ex));

                _device.Description = "Unknown";

                retMessage = _device.StateChange(ex.Status);

                // For an HTTP error with status 490, the response's status description replaces
                // StateChange's text as the callback payload. The using disposes the error
                // response in either case.
                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    using (HttpWebResponse httpResponse = ex.Response as HttpWebResponse)
                    if (httpResponse != null && httpResponse.StatusCode == (HttpStatusCode)490)
                    {
                        retMessage = httpResponse.StatusDescription;
                    }
                }

                _callback(_device, "DebugError", retMessage);

                return;
            }

            // function is never changed from Success in this method, so every path that reaches
            // here reports "Success" with an empty log.
            if (function.Equals(FunctionErrorCode.Success))
            {
                _device.StateChange(WebExceptionStatus.Success);

                _callback(_device, "Success", log);
            }
        }

        #region Get Dying Message

        /// <summary>
        /// Follows the same flow as the debug log, but with a 25-second wait and a handler that
        /// buffers the whole body.
        /// </summary>
        public FunctionErrorCode GetDeviceDyingMessage(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/debugcgi?msubmenu=dyingmsg&action=backup");

            try
            {
                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(ResponseGetDyingMessage));

                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            }
            catch (WebException ex)
            {
                function = FunctionErrorCode.LoginFail;
                return function;
            }

            return function;
        }


        public void ResponseGetDyingMessage(IAsyncResult result)
        {
            string retMessage = "";
            string log = "";
            FunctionErrorCode function = FunctionErrorCode.Success;
            try
            {
                HttpWebResponse httpWebResponse = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;

                if (httpWebResponse.StatusCode == HttpStatusCode.MovedPermanently || httpWebResponse.StatusCode == HttpStatusCode.Found)
                {
                    string location = DataDefine.GetRedirectLocation(httpWebResponse);
                    httpWebResponse.Close();
                    if (location.Equals(string.Empty)) return;

                    if (location.Contains("https://"))
                    {
                        Uri uri = new Uri(location);
                        int port = uri.Port;
                        _device.Network.Https = port;
                        _device.Network.IsHttps = true;
                    }
                    SunapiWebRequest request = new SunapiWebRequest(_device, location);
                    IAsyncResult result2 = request.BeginGetResponse(new AsyncCallback(ResponseGetDyingMessage));

                    ThreadPool.RegisterWaitForSingleObject(result2.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
                    return;
                }

                // The 1024-byte buffer is reused for every read, and each read is copied into an
                // array of exactly the bytes read. For example, reads of 1024, 1024 and 300 bytes
                // give three arrays totalling 2348 bytes.
                byte[] messagesize = new byte[1024];

                int size = 0;
                int totalsize = 0;
                List<byte[]> byteList = new List<byte[]>();

                using (Stream stream = httpWebResponse.GetResponseStream())
                {
                    do
                    {
                        size = stream.Read(messagesize, 0, messagesize.Length);
                        totalsize += size;

                        if (size > 0)
                        {
                            byte[] tempBuffer = new byte[size];
                            Buffer.BlockCopy(messagesize, 0, tempBuffer, 0, size);
                            byteList.Add(tempBuffer);
                        }
                    }
                    while (size > 0);
                }
                _device.Description = "Not Support";

                // The callback receives the list itself, which is cleared as soon as the callback
                // returns. A receiver that keeps the reference will see it empty. A second
                // callback, "Success" with an empty string, follows.
                _callback(_device, "DyingMesssage", byteList);

                byteList.Clear();
                httpWebResponse.Close();
            }
            catch (IOException ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(String.Format("[DyingError][{0}] :: {1}", _device.Network.IPAddress, ex));

                _device.Description = "Unknown";

                // Any IOException here is recorded as ReceiveFailure, and StateChange's text
                // becomes the "DyingError" payload.
                retMessage = _device.StateChange(WebExceptionStatus.ReceiveFailure);

                _callback(_device, "DyingError", retMessage);

                return;
            }
            catch (WebException ex)
            {
                _device.Description = "Unknown";

                retMessage = _device.StateChange(ex.Status);

                if (ex.Status == WebExceptionStatus.ProtocolError)
                {
                    using (HttpWebResponse httpResponse = ex.Response as HttpWebResponse)
                    if (httpResponse != null && httpResponse.StatusCode == (HttpStatusCode)490)
                    {
                        retMessage = httpResponse.StatusDescription;
                    }
                }

                _callback(_device, "DyingError", retMessage);

                return;
            }

            if (function.Equals(FunctionErrorCode.Success))
            {
                _device.StateChange(WebExceptionStatus.Success);

                _callback(_device, "Success", log);
            }
        }
        #endregion

        /// <summary>
        /// Records WebExceptionStatus.Timeout on the device before reporting, which the bypass
        /// handler's Timeout does not do.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult == true)
            {
                _device.StateChange(WebExceptionStatus.Timeout);
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
