/*
 * Answers configuration export with FunctionErrorCode.NoSupport without reading the export data or
 * calling back.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportExport : IConfigExport
    {
        public FunctionErrorCode ConfigExportAsync(RemoteDevice device, Common.ExportFileData fd, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
