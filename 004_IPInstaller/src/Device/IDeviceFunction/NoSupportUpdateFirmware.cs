/*
 * Answers firmware update requests with FunctionErrorCode.NoSupport; the file at path is never
 * opened and nothing is uploaded.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportUpdateFirmware : IUpdateFirmware
    {
        public FunctionErrorCode UpdateFirmware(RemoteDevice device, string path, string appName, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
