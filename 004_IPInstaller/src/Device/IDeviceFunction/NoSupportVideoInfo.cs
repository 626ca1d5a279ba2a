/*
 * Holds three classes for video information on devices that lack it: NoSupportVideoInfo for
 * ICgiVideoInfo, NoSupportSunapiVideoInfo for ISunapiVideoInfo and NoSupportXNSVideoInfo for
 * IXNSVideoInfo. Each of their methods returns FunctionErrorCode.NoSupport without touching the
 * device or calling back. No state is shared between the classes, so an instance of one can be
 * used without the others.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using System;

namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportVideoInfo : ICgiVideoInfo
    {
        /// <summary>
        /// This overload takes no callback, so the returned code is the only answer; the callback
        /// overload below returns the same code.
        /// </summary>
        public FunctionErrorCode GetVideoInfo(RemoteDevice device, int profileNumber)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetVideoReportInfo(RemoteDevice device, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetVideoInfo(RemoteDevice device, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetVideoInfo(RemoteDevice device, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// encodingType is an int and is not checked against any set of encodings, so any value
        /// gives NoSupport.
        /// </summary>
        public FunctionErrorCode AddVideoInfo(RemoteDevice device, int profileNumber, string profileName, int encodingType, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// Unlike the other methods here, this one takes channelNumber before profileNumber;
        /// neither is range-checked.
        /// </summary>
        public FunctionErrorCode DeleteVideoInfo(RemoteDevice device, int channelNumber, int profileNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode ChangeVideoSelectInfo(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
    /// <summary>
    /// SUNAPI Type device
    /// </summary>
    public class NoSupportSunapiVideoInfo : ISunapiVideoInfo
    {
        /// <summary>
        /// The per-profile and all-profile queries in this class behave alike. A caller falling
        /// back from one to the other still gets NoSupport.
        /// </summary>
        public FunctionErrorCode GetProfilePolicy(RemoteDevice device, int profileNumber, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetAllProfilePolicy(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetVideoProfileInfo(RemoteDevice device, int profileNumber, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode GetAllVideoProfileInfo(RemoteDevice device, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetVideoInfoSunapi(RemoteDevice device, int profileNumber, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        /// <summary>
        /// profileName is not validated, so an empty or duplicate name adds no profile and returns
        /// the same code.
        /// </summary>
        public FunctionErrorCode AddVideoInfoSunapi(RemoteDevice device, int profileNumber, string profileName, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode SetVideoProfilePolicy(RemoteDevice device, int profileNumber, int channelNumber, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }

    /// <summary>
    /// XNS Type device
    /// </summary>
    public class NoSupportXNSVideoInfo : IXNSVideoInfo
    {
        /// <summary>
        /// Takes no callback, so the returned code is the whole answer for any profileNumber.
        /// </summary>
        public FunctionErrorCode GetXnsVideoInfo(RemoteDevice device, int profileNumber)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
