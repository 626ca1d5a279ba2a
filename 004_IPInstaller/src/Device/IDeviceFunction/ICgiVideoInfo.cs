/*
 * Reads, writes, adds and deletes video profile settings keyed by profile number. GetVideoInfo has
 * an overload without a callback alongside one with a callback. DeleteVideoInfo needs both channel
 * and profile number, and AddVideoInfo also takes a name and an int encoding type.
 * ChangeVideoSelectInfo takes no number at all.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ICgiVideoInfo
    {
        FunctionErrorCode GetVideoInfo(RemoteDevice device, int profileNumber);
        FunctionErrorCode GetVideoReportInfo(RemoteDevice device, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetVideoInfo(RemoteDevice device, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode SetVideoInfo(RemoteDevice device, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode AddVideoInfo(RemoteDevice device, int profileNumber, string profileNane, int encodingType, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode DeleteVideoInfo(RemoteDevice device, int channelNumber, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode ChangeVideoSelectInfo(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
