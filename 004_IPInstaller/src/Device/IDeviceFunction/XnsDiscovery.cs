/*
 * Scans the network through the SDK device control and sets the address range the scan uses.
 */
using AxXNSSDKDEVICELib;

namespace IP_Installer.Device.IDeviceFunction
{
    public class XnsDiscovery : IDiscovery
    {
        private readonly AxXnsSdkDevice axXnsSdkDevice;

        /// <summary>
        /// Passed unchanged as the first argument of each DivideAutoScan call.
        /// </summary>
        private const int TimeOut = 5;

        public XnsDiscovery(AxXnsSdkDevice axXnsSdkDevice)
        {
            this.axXnsSdkDevice = axXnsSdkDevice;
        }

        public FunctionErrorCode Discovery()
        {
            // Four scans run in this fixed order with the same timeout. Their return values are
            // ignored, so Discovery reports Success whatever the scans return.
            axXnsSdkDevice.DivideAutoScan(TimeOut, 11);
            axXnsSdkDevice.DivideAutoScan(TimeOut, 10);
            axXnsSdkDevice.DivideAutoScan(TimeOut, 9);
            axXnsSdkDevice.DivideAutoScan(TimeOut, 2);

            return FunctionErrorCode.Success;
        }

        public FunctionErrorCode SetDiscoveryConfig(string ip, string subnet)
        {
            axXnsSdkDevice.SetAutoScanConfig(ip, subnet);

            return FunctionErrorCode.Success;
        }
    }
}
