/*
 * Requests a JPEG image from one channel of a device.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IImage
    {
        FunctionErrorCode GetJpegImage(RemoteDevice device, int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
