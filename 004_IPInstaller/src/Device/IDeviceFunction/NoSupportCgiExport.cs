/*
 * Answers CGI configuration export with FunctionErrorCode.NoSupport; the export data and callback
 * are left untouched and no file is written.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public class NoSupportCgiExport : ICgiConfigExport
    {
        public FunctionErrorCode ConfigExportAsync(RemoteDevice device, Common.ExportFileData fd, Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return FunctionErrorCode.NoSupport;
        }
    }
}
