/*
 * Answers language changes with FunctionErrorCode.NoSupport for any number, in range or not,
 * without calling back.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportLanguage : ILanguage
    {
        public FunctionErrorCode ChangeLanguage(RemoteDevice device, int number, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
