/*
 * Applies a device's network settings through the SDK, choosing a DHCP or a static install from
 * the device's network mode. It builds the MAC string and a device-type label from the
 * RemoteDevice. It then passes them, with the ports, credentials and nonce, to IPInstallDhcp2 or
 * IPInstall2. SDK results are not inspected, so the method returns Success on every path.
 */
using System;
using AxXNSSDKDEVICELib;

namespace IP_Installer.Device.IDeviceFunction
{
    public class XnsIPInstall : IIPInstall
    {
        private AxXnsSdkDevice axXnsSdkDevice;

        public XnsIPInstall(AxXnsSdkDevice axXnsSdkDevice)
        {
            this.axXnsSdkDevice = axXnsSdkDevice;
        }

        public FunctionErrorCode IPInstall(RemoteDevice device)
        {
            FunctionErrorCode resultCode = FunctionErrorCode.Success;
            // Colons are stripped, so "00:11:22:33:44:55" becomes "001122334455". MacAddress must
            // be non-null, or Split throws here.
            var macAddresses = device.MacAddress.Split(':');
            var macAddress = string.Empty;

            for (int i = 0; i < macAddresses.Length; i++)
            {
                macAddress += macAddresses[i];
            }

            // The label starts as the device name and is replaced only when the protocol matches
            // one of four types.
            var deviceType = device.DeviceName;

            if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceIpcam2))
            {
                deviceType = "Quavilor Network Camera/Encoder";
            }
            else if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2))
            {
                deviceType = "Quavilor NVR";
            }
            else if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr))
            {
                deviceType = "Quavilor DVR";
            }
            else if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd))
            {
                deviceType = "Quavilor Decoder";
            }

            // Checked after the protocol branches, so SupportSunapi overrides any protocol-based
            // label.
            if (device.SupportSunapi)
            {
                deviceType = "Quavilor Sunapi";
            }

            if (device.NetworkMode == CommonEnum.DeviceNetworkMode.DHCP)
            {
                // For NVR2 under DHCP, the flag argument is fixed at 0 even when SupportSunapi is
                // true.
                if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2))
                {
                    axXnsSdkDevice.IPInstallDhcp2("Quavilor", deviceType, macAddress, device.Port, device.HttpPort, device.Password, 0, device.Nonce, device.UserName, device.IsEncryptedPassword);
                }
                else
                {
                    axXnsSdkDevice.IPInstallDhcp2("Quavilor", deviceType, macAddress, device.Port, device.HttpPort, device.Password, device.SupportSunapi ? 1 : 0, device.Nonce, device.UserName, device.IsEncryptedPassword);
                }
            }
            else if (device.NetworkMode == CommonEnum.DeviceNetworkMode.Static)
            {
                if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2))
                {
                    // Under static mode, NVR2 sets the flag from IsEncryptedPassword instead of
                    // SupportSunapi: an encrypted password gives 1 and a plain one gives 0.
                    if (device.IsEncryptedPassword)
                    {
                        axXnsSdkDevice.IPInstall2("Quavilor", deviceType, device.Network.IPAddress, device.SubnetMask, device.Gateway, macAddress, device.Port, device.HttpPort, device.Password, 1, device.Nonce, device.UserName, device.IsEncryptedPassword);
                    }
                    else
                    {
                        axXnsSdkDevice.IPInstall2("Quavilor", deviceType, device.Network.IPAddress, device.SubnetMask, device.Gateway, macAddress, device.Port, device.HttpPort, device.Password, 0, device.Nonce, device.UserName, device.IsEncryptedPassword);
                    }
                }
                else
                {
                    // Other protocols send 1 when SupportSunapi is true and 0 otherwise.
                    axXnsSdkDevice.IPInstall2("Quavilor", deviceType, device.Network.IPAddress, device.SubnetMask, device.Gateway, macAddress, device.Port, device.HttpPort, device.Password, device.SupportSunapi ? 1 : 0, device.Nonce, device.UserName, device.IsEncryptedPassword);
                }
            }
            else
            {
                // Any other network mode makes no SDK call and still reports Success.
                resultCode = FunctionErrorCode.Success;
            }

            return resultCode;
        }
    }
}
