/*
 * Exports a device's configuration described by ExportFileData, with the same signature as
 * IConfigExport.
 */
using IP_Installer.Common;

namespace IP_Installer.Device.IDeviceFunction
{
    public interface ICgiConfigExport
    {
        FunctionErrorCode ConfigExportAsync(RemoteDevice device, ExportFileData fd, DelegateCallback3RemoteDeviceAndStringAndObject callback);
    }
}
