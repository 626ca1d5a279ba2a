/*
 * Carries a device, path, file name and callback together. Because it is a struct, each assignment
 * copies it.
 */
using IP_Installer.Common;
using IP_Installer.Device;

namespace IP_Installer.UI.Main_Button_Function.Config_Import
{
    struct ThreadParam
    {
        public RemoteDevice Device;
        public string Path;
        public string FileName;
        public DelegateCallback3RemoteDeviceAndStringAndObject Callback;
    }
}
