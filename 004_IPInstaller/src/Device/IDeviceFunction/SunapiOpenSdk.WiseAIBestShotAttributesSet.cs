/*
 * Sends WiseAI best-shot settings to a device as a JSON PUT and reports the outcome asynchronously
 * through a callback. The public overload stores the device and callback in shared fields, which
 * ResponseSetWiseAI and Timeout read later, so it must run before the private overload sends
 * anything. A 25-second wait on the request reports a timeout through the same callback.
 */
using IP_Installer.Common;
using IP_Installer.Common.Resources;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Threading;

namespace IP_Installer.Device.IDeviceFunction
{
    internal partial class SunapiOpenSdk : IOpenSDK
    {
        public FunctionErrorCode SetWiseAIBestShotAttributes(RemoteDevice device, WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            _device = device;
            _callback = callback;
            return SetWiseAIBestShotAttributes(device, data);
        }

        private FunctionErrorCode SetWiseAIBestShotAttributes(RemoteDevice device, WiseAIBestShotData data)
        {
            FunctionErrorCode iFunctionError = FunctionErrorCode.Success;

            string request = "/opensdk/WiseAI/configuration/metatransfer";
            // Null properties of data are left out of the JSON, so only the fields that are set
            // reach the device.
            JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
            string dataStr = JsonConvert.SerializeObject(data, settings);
            // Kept for ResponseSetWiseAI, which sends it again to a redirect's location.
            _wiseAIBody = dataStr;

            SunapiWebRequest webRequest = new SunapiWebRequest(device, "PUT", dataStr, request, false);

            try
            {
                // Success here only means the request was started. The device's answer arrives
                // later through ResponseSetWiseAI or Timeout.
                ThreadPool.RegisterWaitForSingleObject(webRequest.BeginGetResponse(new AsyncCallback(ResponseSetWiseAI)).AsyncWaitHandle, Timeout, null, 25000, true);
            }
            catch (System.Net.WebException)
            {
                iFunctionError = FunctionErrorCode.LoginFail;
                return iFunctionError;
            }

            return iFunctionError;
        }

        private void Timeout(object obj, bool bResult)
        {
            // bResult is true only when 25000 ms pass without the request completing. When it
            // completes first, this method does nothing.
            if (bResult)
            {
                _callback(_device, "Timeout NotConnect", null);
            }
        }
    }
}
