/*
 * Declares the callback signature for passing on device status change events.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackConnectStatus(AxXNSSDKDEVICELib._DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent e);
}
