using System;
using System.Collections.Generic;

namespace AlvaLix.Common
{
    /// <summary>
    /// The cameras AlvaLix works on, keyed by MAC address (the key the device list shows).
    /// </summary>
    public sealed class DeviceManagerSingleton
    {
        private static readonly Lazy<DeviceManagerSingleton> instance = new Lazy<DeviceManagerSingleton>(() => new DeviceManagerSingleton());
        private readonly Dictionary<string, FensafenDevice> devices = new Dictionary<string, FensafenDevice>();

        public static DeviceManagerSingleton Instance => instance.Value;

        public IEnumerable<FensafenDevice> Devices => devices.Values;

        /// <summary>A device whose MAC is already held replaces the one held.</summary>
        public void AddDevice(FensafenDevice device)
        {
            lock (devices)
                devices[device.Network.MacAddress] = device;
        }

        public EnumList.FuncResult GetDevice(string key, out FensafenDevice device)
        {
            lock (devices)
                return devices.TryGetValue(key ?? string.Empty, out device) ? EnumList.FuncResult.Success : EnumList.FuncResult.Fail;
        }
    }
}
