/*
 * Contract for running a device scan and setting the scan's IP and subnet.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    public interface IDiscovery
    {
        FunctionErrorCode Discovery();

        FunctionErrorCode SetDiscoveryConfig(string ip, string subnet);
    }
}
