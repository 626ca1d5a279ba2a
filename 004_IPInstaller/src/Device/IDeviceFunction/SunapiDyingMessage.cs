/*
 * Downloads a device's stored dying message over an asynchronous request and delivers it as a list
 * of byte chunks. It follows a 301 or 302 redirect and switches the device to HTTPS when the
 * target is https. Each request is paired with a 25-second one-shot wait that receives the request
 * itself as state. If the wait runs out, Timeout aborts the request, marks the device timed out
 * and reports "Timeout NotConnect". The handler returns silently on a RequestCanceled
 * WebException, so in that case the timeout is the only report. Other failures report "DyingError"
 * with a message, and a completed download reports "DyingMesssage" with the chunks, then
 * "Success".
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.IO;

using IP_Installer.Common;
using FensafenLogger.Resources;

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiDyingMessage : ISunapiDyingMessage
    {
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;

        public FunctionErrorCode GetDeviceDyingMessage(RemoteDevice device, 
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode function = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;

            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/debugcgi?msubmenu=dyingmsg&action=backup");

            try
            {
                IAsyncResult result = request.BeginGetResponse(new AsyncCallback(ResponseGetDyingMessage));

                // Passing the request as the wait's state object is what lets Timeout abort it.
                ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), request, 25000, true);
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
                    // An empty Location ends the operation without any callback.
                    if (location.Equals(string.Empty)) return;

                    if (location.Contains("https://"))
                    {
                        // Uri can throw UriFormatException for a malformed https Location. That
                        // case is reported below as "DyingError".
                        Uri uri = new Uri(location);
                        int port = uri.Port;
                        _device.Network.Https = port;
                        _device.Network.IsHttps = true;
                    }
                    SunapiWebRequest request = new SunapiWebRequest(_device, location);
                    IAsyncResult result2 = request.BeginGetResponse(new AsyncCallback(ResponseGetDyingMessage));

                    // The redirected request carries its own request object into a fresh wait, so
                    // a timeout aborts the request actually pending.
                    ThreadPool.RegisterWaitForSingleObject(result2.AsyncWaitHandle, new WaitOrTimerCallback(Timeout), request, 25000, true);
                    return;
                }

                byte[] messagesize = new byte[1024];

                int size = 0;
                int totalsize = 0;
                List<byte[]> byteList = new List<byte[]>();

                using (Stream stream = httpWebResponse.GetResponseStream())
                {
                    do
                    {
                        // Each read is copied into an array of exactly its length. For example,
                        // 1024 then 500 bytes give two arrays.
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

                // The list is cleared right after the callback returns, so the receiver has to
                // copy the chunks during the call.
                _callback(_device, "DyingMesssage", byteList);

                byteList.Clear();
                httpWebResponse.Close();
            }
            catch (WebException ex)
            {
                // A cancelled request is dropped without a callback, leaving the timeout report as
                // the only one.
                if (ex.Status == WebExceptionStatus.RequestCanceled) return;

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
            catch (IOException ex)
            {
                _device.Description = "Unknown";
                _callback(_device, "DyingError", ex.Message);
                return;
            }
            catch (UriFormatException ex)
            {
                _device.Description = "Unknown";
                _callback(_device, "DyingError", ex.Message);
                return;
            }

            // Reached only after a completed download, so "Success" follows the "DyingMesssage"
            // callback.
            if (function.Equals(FunctionErrorCode.Success))
            {
                _device.StateChange(WebExceptionStatus.Success);

                _callback(_device, "Success", log);
            }
        }

        private void Timeout(object obj, bool bResult)
        {
            if (bResult == true)
            {
                // If obj is not a SunapiWebRequest, pending is null and only the state change and
                // the callback run.
                SunapiWebRequest pending = obj as SunapiWebRequest;
                if (pending != null) pending.Abort();
                _device.StateChange(WebExceptionStatus.Timeout);
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
