/*
 * Contract for opening, showing and closing a device's media, toggling raw video frame delivery
 * and saving snapshots. Every result is a FunctionErrorCode, and four of the five calls take a
 * handle.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public interface IXNSMediaPlay
    {
        FunctionErrorCode OpenMedia(RemoteDevice device, int hDevice, int tDeviceID, bool bShow, bool bAVi, string filePath);

        FunctionErrorCode CloseMedia(RemoteDevice device, int hDevice, bool bAVI, int tDeviceID);

        FunctionErrorCode ShowMedia(RemoteDevice device, int hDevice, bool bShow, int tDeviceID);

        FunctionErrorCode SetVideoRawDataReceived(RemoteDevice device, int hDevice, bool bSet, int tDeviceID);

        FunctionErrorCode SaveSnapShot(RemoteDevice device, string fileName, int tDeviceID);
    }
}
