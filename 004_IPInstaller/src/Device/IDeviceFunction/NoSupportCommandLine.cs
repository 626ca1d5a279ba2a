/*
 * Answers any command-line request with FunctionErrorCode.NoSupport; strCommand is not sent
 * anywhere and callback is not invoked.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportCommandLine : ICommandLine
    {
        public FunctionErrorCode SetCommandLine(RemoteDevice device, string strCommand, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
