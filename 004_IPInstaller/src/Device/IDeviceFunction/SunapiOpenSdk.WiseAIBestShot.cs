/*
 * Starts an asynchronous request to the device's WiseAI image-transfer configuration and returns
 * at once. The public overload first stores the device and callback in shared fields, so they are
 * set before any response can arrive.
 */
using System.Net;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    partial class SunapiOpenSdk : IOpenSDK
    {
        public FunctionErrorCode GetWiseAIBestShot(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return GetWiseAIBestShot(device);
        }

        private FunctionErrorCode GetWiseAIBestShot(RemoteDevice device)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;
            SunapiWebRequest sunapiWebRequest =
                new SunapiWebRequest(device, "/opensdk/WiseAI/configuration/imagetransfer", false);
            try
            {
                // Timeout runs once, with timedOut true if the response handle isn't signaled
                // within 25000 ms.
                System.Threading.ThreadPool.RegisterWaitForSingleObject(sunapiWebRequest.BeginGetResponse(ResponseGetWiseAIBestShot).AsyncWaitHandle,
                    Timeout, null, 25000, true);
            }
            catch (WebException)
            {
                // A WebException thrown while starting the request is reported as LoginFail.
                functionErrorCode = FunctionErrorCode.LoginFail;
                return functionErrorCode;
            }

            return functionErrorCode;
        }
    }
}
