/*
 * Downloads a device's configuration backup through SUNAPI configbackup and writes it to a local
 * path. The device, callback and destination path are stored in fields that the response handler
 * reads. Redirects are followed back into the same handler, and each request has a 25-second wait.
 * During the copy the callback receives "Transfer" with a counter, then "Transfer" with 100, then
 * "Success" with 100. A WebException is reported through StateCheck's result, and file errors are
 * reported as "Fail".
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class XnsConfigImport : IConfigImport
    {
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private string _fileName;
        private RemoteDevice _device;

        public FunctionErrorCode ConfigImportAsync(RemoteDevice device, string fullPath, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            // _fileName receives fullPath, the destination that ResponseConfigBackup creates or
            // overwrites.
            _fileName = fullPath;

            FunctionErrorCode functionError = FunctionErrorCode.Success;

            SunapiWebRequest webRequestWithSunapi = new SunapiWebRequest(device, "/stw-cgi/system.cgi?msubmenu=configbackup&action=control", false);

            try
            {
                // Only a WebException thrown synchronously by BeginGetResponse gives LoginFail.
                // Later errors reach ResponseConfigBackup.
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseConfigBackup).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (WebException)
            {
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }

            return functionError;
        }

        public void ResponseConfigBackup(IAsyncResult result)
        {
            FunctionErrorCode state = FunctionErrorCode.Success;
            string strState = "";
            HttpWebResponse response = null;

            try
            {
                if (result.AsyncState != null)
                {
                    var httpWebRequest = (HttpWebRequest)result.AsyncState;
                    response = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                    long receivedLength = 0;
                    int progressUnit = 0;

                    // The local file is created only after a response that is not a redirect, so a
                    // redirect hop leaves the destination untouched.
                    if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                    {
                        var location = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (location.Equals("")) return;

                        var webRequestWithSunapi = new SunapiWebRequest(_device, location, true);

                        ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseConfigBackup).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                        return;
                    }

                    receivedLength = 0;
                    progressUnit = 0;
                    // The body is copied in reads of at most 6144 bytes.
                    var recvBytes = new byte[1024 * 6];

                    // FileMode.Create truncates an existing file at this path before writing.
                    using (var fileWrite = new FileStream(_fileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        using (var networkStream = response.GetResponseStream())
                        {
                            int packetLength = networkStream.Read(recvBytes, 0, recvBytes.Length);

                            while (packetLength > 0)
                            {
                                fileWrite.Write(recvBytes, 0, packetLength);
                                receivedLength += packetLength;
                                packetLength = networkStream.Read(recvBytes, 0, recvBytes.Length);

                                // The counter goes up once per chunk written and stops at 100, so
                                // it counts reads, not a share of the size. If every read fills
                                // the buffer, a 30720-byte backup takes 5 chunks and sends 1
                                // through 5 before the final 100.
                                if(progressUnit < 100)
                                {
                                    ++progressUnit;
                                    _callback(_device, "Transfer", progressUnit);
                                }
                            }
                        }
                        // "Transfer" with 100 is sent after the network stream is closed, whatever
                        // count was reached.
                        _callback(_device, "Transfer", 100);
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                // A network failure is reported with StateCheck's state and 1 as the third
                // argument, while the file errors below send "Fail" with null.
                if (response != null) response.Close();
                strState = _device.StateCheck(e.Status);
                _callback(_device, strState, 1);
                return;
            }
            catch (IOException)
            {
                if (response != null) response.Close();
                _callback(_device, "Fail", null);
                return;
            }
            catch (UnauthorizedAccessException)
            {
                if (response != null) response.Close();
                _callback(_device, "Fail", null);
                return;
            }

            // state is not changed after it is first set, so every path that reaches this point
            // reports "Success" with 100. That includes a null AsyncState, where nothing was
            // downloaded.
            if (state.Equals(FunctionErrorCode.Success))
            {
                _callback(_device, "Success", 100);
            }
            else
            {
                strState = "Fail";
                _callback(_device, strState, null);
            }
        }

        /// <summary>
        /// bResult is true only when the 25-second wait expired without a response.
        /// </summary>
        private void TimeoutCallback(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
