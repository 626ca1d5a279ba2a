/*
 * Queries device specification data: codec info per profile, attributes, current codec info and
 * current sensor capture info. Every call takes a callback except RequestDeviceSpec2, which
 * returns only a FunctionErrorCode.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface IDeviceSpec
    {
        FunctionErrorCode RequestVideoCodecInfo(RemoteDevice device, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode RequestGetAttributes(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetVideoCodecInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetCurrentSensorCaptureInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode RequestDeviceSpec2(RemoteDevice device);
    }
}
