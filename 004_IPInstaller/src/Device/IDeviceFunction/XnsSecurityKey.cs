/*
 * Uses the SDK device control passed into the constructor to request an RSA key, set an initial
 * password with it, and start a scan; each method returns Success without reading the SDK's
 * result.
 */
using System;
using AxXNSSDKDEVICELib;

namespace IP_Installer.Device.IDeviceFunction
{
    public class XnsSecurityKey : ISecurityKey
    {
        private readonly AxXnsSdkDevice axXnsSdkDevice;
        private const int TimeOut = 5;

        public XnsSecurityKey(AxXnsSdkDevice axXnsSdkDevice)
        {
            this.axXnsSdkDevice = axXnsSdkDevice;
        }

        public FunctionErrorCode GetRSAKey()
        {
            axXnsSdkDevice.RequestRSAKey(0, 0);

            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode SetInitPWwithRSAKey(RemoteDevice device)
        {
            // Colons are stripped from the MAC, so a colon-separated six-pair address becomes
            // twelve hex characters.
            axXnsSdkDevice.SetInitPassword(device.MacAddress.Replace(":", ""), device.RsaKey, (int)device.RsaPayloadSize, device.Password, "");

            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode GetNonce()
        {
            axXnsSdkDevice.DivideAutoScan(TimeOut, 11);

            return FunctionErrorCode.Success;
        }
    }
}
