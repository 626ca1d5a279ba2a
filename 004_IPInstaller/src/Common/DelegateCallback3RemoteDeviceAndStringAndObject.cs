using IP_Installer.Device;

namespace IP_Installer.Common
{
    public delegate void DelegateCallback3RemoteDeviceAndStringAndObject(RemoteDevice device, string resultMessage, object arg);
}
