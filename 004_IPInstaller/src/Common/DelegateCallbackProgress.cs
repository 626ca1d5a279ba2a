/*
 * Declares the callback signature for passing on software upload progress events.
 */
namespace IP_Installer.Common
{
    public delegate void DelegateCallbackProgress(AxXNSSDKDEVICELib._DXnsSdkDeviceEvents_OnUploadSoftwareProgressEvent e);
}
