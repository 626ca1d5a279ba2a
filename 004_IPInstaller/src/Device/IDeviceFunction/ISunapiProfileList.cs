/*
 * Declares listing a device's video profiles, and adding or deleting a video channel.
 */
using System;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ISunapiProfileList
    {
        FunctionErrorCode GetVideoProfileListSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback);
        /// <summary>
        /// Here the callback comes before the string argument. The other interfaces in this folder
        /// that take a callback put it last.
        /// </summary>
        FunctionErrorCode AddVideoChannelSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, string viewmode);
        FunctionErrorCode DeleteVideoChannelSunapi(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback, String channel);
    }
}
