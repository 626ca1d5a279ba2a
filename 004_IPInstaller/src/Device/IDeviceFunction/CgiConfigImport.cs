/*
 * Downloads a device's settings backup into a local file and reports the outcome through a
 * callback. Either ConfigImportAsync overload opens the output stream and stores the device and
 * file name; the path-based one also stores the callback. RequsetAsync then posts a fixed backup
 * query, and ResponseAsync copies the response body into the stream on a thread-pool thread. A 301
 * or 302 reply is followed with a new request that writes into the same stream. On success the
 * stream is flushed and closed. On a WebException it is closed and the partial file deleted, and
 * in both cases the device state is updated and the callback, when set, is told.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.Network.Sunapi;

namespace IP_Installer.Device.IDeviceFunction
{
    /// <summary>
    /// Downloads a device's settings backup into a local file. The open stream _fs is owned by this
    /// instance and is closed from ResponseAsync, or from RequsetAsync if the request cannot start.
    /// </summary>
    class CgiConfigImport : ICgiConfigImport
    {
        private string _fileName;
        private RemoteDevice _device;
        private Stream _fs;
        private DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        /// <summary>
        /// Only *.bin files are offered in the save dialog, and FilterIndex 1 selects this single
        /// entry.
        /// </summary>
        private readonly string _filter = "Configuration Backup File(*.bin) | *.bin";
        /// <summary>
        /// This is the body of every backup request, redirects included. Its 22 ASCII characters
        /// encode to 22 UTF-8 bytes, so _query.Length matches the byte count sent.
        /// </summary>
        private readonly string _query = "<BackupConfiguration/>";

        public FunctionErrorCode ConfigImportAsync(RemoteDevice device)
        {
            var functionErrCode = FunctionErrorCode.Success;
            var dlg = new SaveFileDialog();
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            dlg.Filter = _filter;
            dlg.FilterIndex = 1;
            _device = device;
            var dlgResult = dlg.ShowDialog();
            // Cancelling the dialog starts no request and still returns Success.
            if (dlgResult == DialogResult.OK)
            {
                // OpenFile creates or truncates the chosen file before any data has been
                // downloaded.
                _fs = dlg.OpenFile();
                _fileName = dlg.FileName;
                // This path never sets _callback. Any completion or timeout then invokes the field
                // left from an earlier call, if there is one.
                functionErrCode = RequsetAsync(device);
            }

            return functionErrCode;
        }

        public FunctionErrorCode ConfigImportAsync(RemoteDevice device, string fullPath, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Create truncates an existing file, so no tail of an older, longer file stays after
            // the written bytes.
            _fs = File.Open(fullPath, FileMode.Create);
            _fileName = fileName;
            _callback = callback;
            _device = device;

            return RequsetAsync(device);
        }
        public void ResponseAsync(IAsyncResult result)
        {
            string convertEvent;

            try
            {
                var response = (result.AsyncState as HttpWebRequest).EndGetResponse(result) as HttpWebResponse;
                if (HttpStatusCode.MovedPermanently == response.StatusCode || HttpStatusCode.Found == response.StatusCode)
                {
                    var strLocation = DataDefine.GetRedirectLocation(response);

                    response.Close();
                    if (strLocation.Equals(""))
                        return;

                    var requestRedirect = MakeCgiWebRequest(_device, true, strLocation);
                    // The redirected request keeps the open stream and the 600-second limit, and
                    // its completion re-enters this method.
                    ThreadPool.RegisterWaitForSingleObject(requestRedirect.BeginGetResponse(new AsyncCallback(ResponseAsync)).AsyncWaitHandle, Timeout, null, 600 * 1000, true);
                    return;
                }

                Stream responseStream = response.GetResponseStream();
                byte[] buffer = new byte[4096];

                // Copies the body in 4096-byte chunks until Read returns 0, which marks the end of
                // the stream.
                while (true)
                {
                    try
                    {
                        int read = responseStream.Read(buffer, 0, 4096);

                        if (0 >= read)
                            break;

                        _fs.Write(buffer, 0, read);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString());
                        // A read or write failure is rewrapped as a ReceiveFailure WebException.
                        // That sends it to the outer catch, so the partial file is deleted and the
                        // callback hears a receive failure.
                        throw new WebException(e.Message, e, WebExceptionStatus.ReceiveFailure, null);
                    }
                }

                responseStream.Close();
                response.Close();
            }
            catch (WebException exc)
            {
                _fs.Flush();
                _fs.Close();
                DeleteFile(_fileName);
                convertEvent = _device.StateChange(exc.Status, "");
                if (_callback != null)
                    _callback(_device, convertEvent, null);
                return;
            }
            _fs.Flush();
            _fs.Close();
            convertEvent = _device.StateChange(WebExceptionStatus.Success, "");
            if (_callback != null)
                _callback(_device, convertEvent, null);
        }

        private FunctionErrorCode RequsetAsync(RemoteDevice device)
        {
            _device = device;
            try
            {
                var webRequest = MakeCgiWebRequest(device);
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseAsync)).AsyncWaitHandle, Timeout, null, 600 * 1000, true);
            }
            catch (WebException exc)
            {
                // The file is closed and removed if starting the request fails.
                _fs.Close();
                DeleteFile(_fileName);
                var convertEvent = _device.StateChange(exc.Status, "");
                if (_callback != null)
                    _callback(_device, convertEvent, null);
            }
            
            // Success is returned even when starting the request failed; that outcome is reported
            // only through the callback.
            return FunctionErrorCode.Success;
        }

        private SunapiWebRequest MakeCgiWebRequest(RemoteDevice device, bool bRedirect = false, string strLocation = "")
        {
            var cgiQueryRequest = new SunapiWebRequest(device, _query.Length, bRedirect, strLocation);
            byte[] bytes = Encoding.UTF8.GetBytes(_query);
            cgiQueryRequest.SetRequestStream(bytes);

            return cgiQueryRequest;
        }

        private void DeleteFile(string fileName)
        {
            // Only an IOException from the delete is caught, and it is shown to the user.
            if (File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (IOException exc)
                {
                    MessageBox.Show(exc.Message);
                }
            }
        }

        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when the 600-second wait expired before the response arrived.
            if (bResult && _callback != null)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
