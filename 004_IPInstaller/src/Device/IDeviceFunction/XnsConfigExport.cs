/*
 * Uploads a local configuration file to a device. The file named in fd.FileName is read whole,
 * Base64-encoded, and sent as the body of a SUNAPI configrestore request that excludes network
 * settings. The device, callback and file name are kept in fields so the response handler can
 * rebuild the same upload when the device answers with a redirect. A reply body of exactly "OK" is
 * reported as "Success", and any other reply as "Fail". A 25-second wait reports "Timeout
 * NotConnect".
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    class XnsConfigExport : IConfigExport
    {
        readonly DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        private RemoteDevice _device;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        private string _fileName;

        public FunctionErrorCode ConfigExportAsync(RemoteDevice device, ExportFileData fd, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            FunctionErrorCode functionError = FunctionErrorCode.Success;
            _device = device;
            _callback = callback;
            _fileName = fd.FileName;

            SunapiWebRequest webRequestWithSunapi = MakeConfigFile(false);

            try
            {
                // Only a WebException thrown synchronously by BeginGetResponse gives LoginFail. An
                // error opening the file in MakeConfigFile is thrown from outside this try.
                ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseConfigRestore).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
            }
            catch (WebException)
            {
                functionError = FunctionErrorCode.LoginFail;
                return functionError;
            }

            return functionError;
        }

        private SunapiWebRequest MakeConfigFile(bool bRedirect, string strlocation = "")
        {
            // The file is opened again on every call, so a redirected upload re-reads it from disk
            // rather than reusing the first buffer.
            FileStream fs = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
            byte[] imageBytes = new byte[fs.Length];
            fs.Read(imageBytes, 0, (int)fs.Length);
            fs.Close();

            // Base64 grows the data by a third, so a 3000-byte file becomes 4000 characters. Those
            // characters are ASCII, so the UTF-8 buffer is also 4000 bytes, and that length is
            // passed as the request length.
            string strBase64 = Convert.ToBase64String(imageBytes);

            byte[] startBuffer = System.Text.Encoding.UTF8.GetBytes(strBase64);

            string strCgiCommand;
            // After a redirect the returned location replaces the configrestore path, and the same
            // encoded body is sent there.
            if (bRedirect)
                strCgiCommand = strlocation;
            else
                strCgiCommand = "/stw-cgi/system.cgi?msubmenu=configrestore&action=control&ExcludeSettings=Network";

            var location = new SunapiWebRequest(startBuffer.Length, strCgiCommand, _device);

            location.SetRequestStream(new[] { startBuffer });

            return location;
        }
        /// <summary>
        /// Builds a multipart part header that names the field UploadedFile, with the local file
        /// name and an octet-stream content type.
        /// </summary>
        private string GetFormdataTemplate()
        {
            return "Content-Disposition: form-data; name=\"UploadedFile\"; filename=\"" + _fileName + "\"" +
                        "\r\nContent-Type: application/octet-stream" +
                        "\r\n\r\n";
        }

        public void ResponseConfigRestore(IAsyncResult result)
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

                    // On 301 or 302 the upload is rebuilt for the new location and handled again
                    // by this method. An empty location ends here with no callback.
                    if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                    {
                        var location = DataDefine.GetRedirectLocation(response);
                        response.Close();
                        if (location.Equals("")) return;

                        var webRequestWithSunapi = MakeConfigFile(true, location);

                        ThreadPool.RegisterWaitForSingleObject(webRequestWithSunapi.BeginGetResponse(ResponseConfigRestore).AsyncWaitHandle, TimeoutCallback, null, 25000, true);
                        return;
                    }

                    var strResult = new StreamReader(response.GetResponseStream()).ReadToEnd();
                    // The body must equal "OK" exactly, so "OK\r\n" is reported as "Fail". The
                    // callback gets 0 as its third argument here.
                    if (strResult.Equals("OK"))
                    {
                        _callback(_device, "Success", 0);
                    }
                    else
                    {
                        _callback(_device, "Fail", 0);
                        state = FunctionErrorCode.Fail;
                    }
                    response.Close();
                }
            }
            catch (WebException e)
            {
                // The status of a WebException is mapped by StateCheck, and the result is passed
                // to the callback.
                if (response != null) response.Close();
                strState = _device.StateCheck(e.Status);
                _callback(_device, strState, null);
                return;
            }

            // A reply other than "OK" sets state to Fail above, so the callback receives "Fail" a
            // second time here, this time with null as the third argument.
            if (!state.Equals(FunctionErrorCode.Success))
            {
                strState = "Fail";
                _callback(_device, strState, null);
            }
        }

        private void TimeoutCallback(object obj, bool bResult)
        {
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
