/*
 * Uploads a byte array to a device as a settings export and reports the outcome through a
 * callback. ConfigExportAsync stores the device, callback and data in fields. RequsetAsync then
 * starts the request, and ResponseAsync finishes it on a thread-pool thread. A 301 or 302 reply is
 * followed with a new request that carries the same bytes. Every wait has a 25-second limit, and
 * its handler reports "Timeout NotConnect". The fields are shared, so a new call replaces the
 * state of any request still pending.
 */
using System;
using System.Net;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.Network.Sunapi;

namespace IP_Installer.Device.IDeviceFunction
{
    class CgiConfigExport : ICgiConfigExport
    {
        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private ExportFileData _fd;

        /// <summary>
        /// Returns Success even when the request cannot start; that failure reaches the caller only
        /// through the callback.
        /// </summary>
        public FunctionErrorCode ConfigExportAsync(RemoteDevice device, ExportFileData fd, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _fd = fd;
            return RequsetAsync(device);
        }

        public void ResponseAsync(IAsyncResult result)
        {
            string convertEvent = "";

            try
            {
                var response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                // Error statuses arrive as a WebException from EndGetResponse, so any other status
                // that reaches here is closed and reported as success.
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(response);

                    response.Close();
                    // An empty location ends handling here without calling the callback.
                    if (strLocation.Equals(""))
                        return;

                    var requestRedirect = MakeWebRequest(_device, true, strLocation);
                    // The redirected request completes back into this same method, so a chain of
                    // redirects is followed one hop at a time.
                    ThreadPool.RegisterWaitForSingleObject(requestRedirect.BeginGetResponse(new AsyncCallback(ResponseAsync)).AsyncWaitHandle, Timeout, null, 25 * 1000, true);
                    return;
                }
                response.Close();
            }
            catch (WebException exc)
            {
                convertEvent = _device.StateChange(exc.Status, "");
                _callback(_device, convertEvent, null);
                return;
            }
            convertEvent = _device.StateChange(WebExceptionStatus.Success, "");
            _callback(_device, convertEvent, null);
        }

        private FunctionErrorCode RequsetAsync(RemoteDevice device)
        {
            FunctionErrorCode functionErrCode = FunctionErrorCode.Success; ;

            try
            {
                var webRequest = MakeWebRequest(device);
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAsync)).AsyncWaitHandle, Timeout, null, 25 * 1000, true);
            }
            catch (WebException exc)
            {
                string convertEvent = "";
                convertEvent = _device.StateChange(exc.Status, "");
                _callback(_device, convertEvent, null);
                return functionErrCode;
            }

            return functionErrCode;
        }

        private SunapiWebRequest MakeWebRequest(RemoteDevice device, bool bRedirect = false, string strLocation = "")
        {
            // The body length given to the request is the byte count of _fd.ByteArray, and the
            // same array is written again for every redirected request.
            var cgiQueryRequest = new SunapiWebRequest(device, _fd.ByteArray.Length, bRedirect, strLocation);
            cgiQueryRequest.SetRequestStream(_fd.ByteArray);

            return cgiQueryRequest;
        }

        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 25-second wait expired before the response arrived.
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
