/*
 * Answers event attribute queries and per-type event source queries with
 * FunctionErrorCode.NoSupport.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;

namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportSunapiEventSetting : ISunapiEventSetting
    {
        public FunctionErrorCode GetAttributeEvent(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
        /// <summary>
        /// Every EventType value gets the same code, including any not otherwise handled.
        /// </summary>
        public FunctionErrorCode GetEventSource(RemoteDevice device, EventType eventType, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
