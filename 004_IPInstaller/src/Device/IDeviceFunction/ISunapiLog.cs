/*
 * Declares two log requests, save and view, each filtered by a DeviceLogType and a from/to date
 * range passed as strings. The view request also takes an optionType string.
 */
using System;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiLog
    {
        FunctionErrorCode GetDeviceSaveLog(RemoteDevice device, DeviceLogType type, String fromDate, String toDate, String fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        FunctionErrorCode GetDeviceViewLog(RemoteDevice device, DeviceLogType type, String fromDate, String toDate, String fileName, String optionType, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
