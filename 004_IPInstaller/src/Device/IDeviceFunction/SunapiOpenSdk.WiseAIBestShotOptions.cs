/*
 * Starts an asynchronous query of a device's WiseAI image-transfer options. The public overload
 * stores the device and callback in instance fields before the private overload sends the request,
 * so the response handler can report back. A thread-pool wait on the response handle calls Timeout
 * once, either when signalled or after 25 seconds.
 */
using System;
using System.Net;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Device.WiseAI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    internal partial class SunapiOpenSdk : IOpenSDK
    {
        public FunctionErrorCode GetWiseAIBestShotOptions(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            this._device = device;
            this._callback = callback;
            return GetWiseAIBestShotOptions(device);
        }

        private FunctionErrorCode GetWiseAIBestShotOptions(RemoteDevice device)
        {
            FunctionErrorCode result = FunctionErrorCode.Success;
            SunapiWebRequest msg = new SunapiWebRequest(device, "/opensdk/WiseAI/configuration/imagetransfer/options", false);
            try {
                // Timeout receives a flag saying whether the 25000 ms wait expired.
                ThreadPool.RegisterWaitForSingleObject(msg.BeginGetResponse(new AsyncCallback(ResponseGetWiseAIBestShotOptions)).AsyncWaitHandle, new WaitOrTimerCallback(Timeout), null, 25000, true);
            } catch (WebException) {
                // A WebException while starting the request returns LoginFail without invoking the
                // stored callback.
                result = FunctionErrorCode.LoginFail;
                return result;
            }
            return result;
        }
    }
}
