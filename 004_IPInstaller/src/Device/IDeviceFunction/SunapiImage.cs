/*
 * Fetches a snapshot from one channel of a remote device over HTTP. It writes a full-size copy and
 * a 160x120 list thumbnail, both with .jpg names, to the current directory. GetJpegImage keeps the
 * device, callback and channel in fields, deletes stale thumbnail files, and starts the request
 * with a ten-minute wait registered on Timeout. ResponseGetJpegImage runs later on a thread-pool
 * thread. On a 301 or 302 it re-sends to the Location with itself as the handler; otherwise it
 * saves the image and reports through the callback.
 */
using System;
using System.Net;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using System.Drawing;
using System.Windows;
using System.IO;
using System.Threading;
using IP_Installer.Device;
using System.Threading.Tasks;
using System.Diagnostics;

#pragma warning disable 0168

namespace IP_Installer.Device.IDeviceFunction
{
    class SunapiImage : IImage
    {
        /// <summary>
        /// These fields are read by the response and timeout handlers after GetJpegImage has
        /// returned, so an instance reflects only its latest call.
        /// </summary>
        RemoteDevice _device;
        DelegateCallback3RemoteDeviceAndStringAndObject _callback;
        int _channel;

        /// <summary>
        /// The outcome reaches the callback as "Success", "Fail", "Next" or "Timeout NotConnect".
        /// Replies with another status and redirects with an empty location produce no callback at
        /// all.
        /// </summary>
        public FunctionErrorCode GetJpegImage(RemoteDevice device, int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            _channel = channel;
            return GetJpegImage(device);
        }

        private FunctionErrorCode GetJpegImage(RemoteDevice device)
        {
            FunctionErrorCode retVal = FunctionErrorCode.Success;
            SunapiWebRequest request = new SunapiWebRequest(device, "/stw-cgi/video.cgi?msubmenu=snapshot&action=view&Channel=" + _channel.ToString(), false);
            // For DeviceName Cam, address A and channel 2, the per-channel pair is
            // Cam_A_2_List.jpg and Cam_A_2_Icon.jpg. Deleting them first means a failed fetch
            // leaves no older thumbnail behind.
            string[] files = { device.DeviceName + "_" + device.Network.IPAddress + "_List.jpg" ,
                device.DeviceName + "_" + device.Network.IPAddress + "_Icon.jpg",
            device.DeviceName + "_" + device.Network.IPAddress + "_" + _channel.ToString() + "_List.jpg" ,
                device.DeviceName + "_" + device.Network.IPAddress + "_" + _channel.ToString() + "_Icon.jpg" };

            // A WebException while starting the request returns LoginFail with no callback. Any
            // other error, such as a file that File.Delete cannot remove, calls back "Fail" while
            // Success is still returned.
            try
            {
                // Hot fix for IP searching issue - device screen does not appear (leak handle problem)
                GC.Collect();
                GC.WaitForPendingFinalizers();

                foreach (string f in files)
                {
                    if (File.Exists(f))
                        File.Delete(f);
                }

                // File Delete - Check other Process using files. (For previewable)
                Task.Delay(100);

                // If the handle stays unsignalled for 600000 ms (ten minutes), Timeout runs once
                // with the request as its state so it can abort it.
                ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetJpegImage)).AsyncWaitHandle,
                    Timeout, request, 600000, true);
            }
            catch (WebException)
            {
                retVal = FunctionErrorCode.LoginFail;
                return retVal;
            }
            catch
            {
                if (_callback != null)
                    _callback(device, "Fail", _channel);
                return retVal;
            }
            return retVal;
        }
        public void ResponseGetJpegImage(IAsyncResult result)
        {
            FunctionErrorCode functionErrorCodeRet = FunctionErrorCode.Success;
            string strResult = "";
            string ipAddress;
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
                    ThreadPool.RegisterWaitForSingleObject(request.BeginGetResponse(new AsyncCallback(ResponseGetJpegImage)).AsyncWaitHandle,
                    Timeout, request, 600000, true);
                    return;
                }

                if (httpWebResponse.StatusCode != HttpStatusCode.OK)
                    return;

                ipAddress = _device.Network.IPAddress;
                using (Stream remoteImgFile32 = httpWebResponse.GetResponseStream())
                {
                    using (System.Drawing.Image image32 = System.Drawing.Image.FromStream(remoteImgFile32))
                    {
                        remoteImgFile32.Dispose();

                        Bitmap nBmp = new Bitmap(image32, image32.Width, image32.Height);
                        nBmp.Save(_device.DeviceName + "_" + ipAddress + "_" + _channel.ToString() + "_full.jpg");

                        // The fixed 160x120 size ignores aspect ratio, so a 1920x1080 frame is
                        // squeezed vertically from 16:9 to 4:3.
                        Bitmap nBmp1 = new Bitmap(image32, 160, 120);
                        System.Drawing.Graphics gBmp1 = Graphics.FromImage(nBmp1);
                        gBmp1.Clear(System.Drawing.Color.Empty);
                        gBmp1.DrawImage(image32, 0, 0, 160, 120);
                        string filename = _device.DeviceName + "_" + ipAddress + "_" + _channel.ToString() + "_List.jpg";
                        nBmp1.Save(filename);

                        nBmp.Dispose();
                        nBmp1.Dispose();
                        gBmp1.Dispose();
                        image32.Dispose();

                        gBmp1.Dispose();
                    }
                }

                httpWebResponse.Close();
            }
            catch (WebException e)
            {
                // Network errors here report "Next" rather than "Fail", still with the channel as
                // the third argument.
                Trace.WriteLine(_device.Network.IPAddress + " " + _device.DeviceName + " " + e.ToString());
                _callback(_device, "Next", _channel);
                return;
            }
            catch (Exception e)
            {
                // Anything else, including a body that is not a decodable image, is logged and
                // reported as "Fail".
                LogManager.LogManagerSingleton.Instance.WriteTempLog("[SunapiImage] IP Address = " + _device.Network.IPAddress + " Exception Error ::: " + e.ToString());
                Trace.WriteLine(e);
                if (_callback != null)
                    _callback(_device, "Fail", _channel);
                return;
            }

            _device.StateCheck(WebExceptionStatus.Success);

            // functionErrorCodeRet is never reassigned, so this branch always yields "Success".
            if (functionErrorCodeRet.Equals(FunctionErrorCode.Success))
            {
                strResult = "Success";
            }
            else
            {
                strResult = "Fail";
            }

            if (_callback != null)
            {
                _callback(_device, strResult, _channel);
            }
        }

        /// <summary>
        /// bResult is true only when the wait expired. The callback then gets null instead of the
        /// channel number.
        /// </summary>
        private void Timeout(object obj, bool bResult)
        {
            if (bResult)
            {
                if (obj != null)
                {
                    SunapiWebRequest request = obj as SunapiWebRequest;
                    if (request != null)
                    {
                        request.Abort();
                    }
                }
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
