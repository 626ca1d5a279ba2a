/*
 * Rejects both configuration import overloads with FunctionErrorCode.NoSupport, so neither the
 * single-argument form nor the path-and-callback form reads a file or calls back.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportCgiImport : ICgiConfigImport
    {
        public FunctionErrorCode ConfigImportAsync(RemoteDevice device)
        {
            return FunctionErrorCode.NoSupport;
        }

        public FunctionErrorCode ConfigImportAsync(RemoteDevice device, string fullPath, string fileName, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
