/*
 * Contract for applying a device's network settings, reported through an error code.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public interface IIPInstall
    {
        FunctionErrorCode IPInstall(RemoteDevice device);
    }
}
