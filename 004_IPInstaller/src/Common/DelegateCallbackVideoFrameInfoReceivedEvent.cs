/*
 * Declares the callback signature for passing on received video frame info events.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackVideoFrameInfoReceivedEvent(AxXNSSDKDEVICELib._DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent e);
}
