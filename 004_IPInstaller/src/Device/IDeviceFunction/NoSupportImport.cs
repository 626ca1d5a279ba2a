/*
 * Rejects both configuration import overloads with FunctionErrorCode.NoSupport; fullPath and
 * fileName are never opened and callback is never invoked.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportImport : IConfigImport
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
