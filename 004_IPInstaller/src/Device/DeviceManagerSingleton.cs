/*
 * Keeps one process-wide registry of discovered devices, keyed by MAC address, along with the SDK
 * control used for live connections. Discovery packets enter through the IPinstallerObject
 * overload of AddDevice. That overload updates a stored entry in place, replaces it when the IP
 * has moved, or builds a new device through RemoteDevice.DeviceFactory using the name from
 * ModelType. The other AddDevice overloads and the ChangeIPDevice overloads edit the same
 * dictionary. New devices take IDs from GetNewID, which GetDeviceByID later scans for, optionally
 * with the SDK handle. Add and Clear run under the lock exposed by Lockcker, and the two lazy
 * creations share a separate lock.
 */
using System;
using System.Collections.Generic;

using System.Diagnostics;

using IP_Installer.CommonEnum;
using IP_Installer.Common;
using IP_Installer.Device.IDeviceFunction;


namespace IP_Installer.Device
{
    /// <summary>
    /// Sealed and built only through its private constructor, so Instance gives every caller the
    /// same registry.
    /// </summary>
    public sealed class DeviceManagerSingleton
    {
        /// <summary>
        /// Shared counter behind GetNewID; it holds the last ID handed out and starts at 0, so the
        /// first ID is 1.
        /// </summary>
        static int _currentDeviceID = 0;
        /// <summary>
        /// Keyed by MAC address; the discovery overload of AddDevice upper-cases the MAC first, so
        /// a lookup with lower-case text misses those entries.
        /// </summary>
        private Dictionary<String, RemoteDevice> _deviceList;
        /// <summary>
        /// Only held for callers through Config; nothing in this class reads it.
        /// </summary>
        private DeviceConfig _config;
        private static DeviceManagerSingleton _instance = null;
        /// <summary>
        /// Guards the lazy creation of both the instance and the SDK device control.
        /// </summary>
        private static readonly object _padlock = new object();
        /// <summary>
        /// Exposed through Lockcker; Add and Clear on the dictionary run under it, while lookups
        /// and indexer writes in this class do not.
        /// </summary>
        private static readonly object _publicLock = new Object();

        /// <summary>
        /// Returns the next ID with wrap-around: a counter of 268435455 yields 268435456, and the
        /// call after that finds the counter past the limit, resets it and returns 1, so IDs run
        /// from 1 to 268435456.
        /// </summary>
        public static int GetNewID()
        {
            if (_currentDeviceID > 268435455)
            {
                _currentDeviceID = 0;
            }
            return ++_currentDeviceID;
        }

        /// <summary>
        /// With no access modifier this constructor is private, leaving Instance as the way to
        /// obtain the object.
        /// </summary>
        DeviceManagerSingleton()
        {
            _deviceList = new Dictionary<String, RemoteDevice>();
        }

        public static DeviceManagerSingleton Instance
        {
            get
            {
                // Locking before the null check stops two threads from each building an instance
                // on first access.
                lock (_padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new DeviceManagerSingleton();
                    }
                    return _instance;
                }
            }
        }

        public object Lockcker
        {
            get { return _publicLock; }
        }

        /// <summary>
        /// Returns the dictionary itself rather than a copy, so callers read and change the stored
        /// entries directly.
        /// </summary>
        public Dictionary<string, RemoteDevice> DeviceList
        {
            get { return this._deviceList; }
        }

        public DeviceConfig Config
        {
            get { return _config; }
            set { _config = value; }
        }

        /// <summary>
        /// Builds a new list on every call; its ten entries follow the order of codes 0 through 9
        /// in ModelType, each with the same prefix.
        /// </summary>
        public List<string> GetSupportModelList()
        {
            return new List<string> { "Elmebex Camera", "Elmebex Encoder", "Elmebex Decoder", "Elmebex Recorder", "Elmebex IOBox", "Elmebex NetworkSpeaker", "Elmebex NetworkMic", "Elmebex LEDBox", "Elmebex EmergencyBell", "Elmebex AccessController" };
        }

        /// <summary>
        /// Creates a device of the given model type for a MAC and registers it. Names containing
        /// "SNH-", an unknown model type or an empty MAC give NoSupport. The "SNH-" rejection and
        /// the AlreadyExist return for a differing IP leave refDevice as the caller passed it; the
        /// other failures set it to null.
        /// </summary>
        public FunctionErrorCode AddDevice(String deviceName,string modelType, String macName, ref RemoteDevice refDevice)
        {
            if (deviceName.Contains("SNH-"))
                return FunctionErrorCode.NoSupport;


            RemoteDevice device = RemoteDevice.DeviceFactory(modelType);
            if(device == null || macName.Equals(""))
            {
                refDevice = null;
                return FunctionErrorCode.NoSupport;
            }
            // The ID is taken before the duplicate check, so an add that ends in AlreadyExist
            // still advances the counter.
            device.DeviceID = GetNewID();
            device.Network.MacAddress = macName;

            try
            { 
                // For an existing MAC with a different IP the call returns AlreadyExist and leaves
                // the stored device alone. With the same IP it falls through to Add, whose
                // ArgumentException for the duplicate key is reported as AlreadyExist.
                if (_deviceList.ContainsKey(device.Network.MacAddress))
                {
                    if (!_deviceList[device.Network.MacAddress].Network.IPAddress.Equals(device.Network.IPAddress))
                    {
                        return FunctionErrorCode.AlreadyExist;
                    }
                }

                lock (Lockcker)
                {
                    _deviceList.Add(device.Network.MacAddress, device);
                }
                refDevice = device;
                return FunctionErrorCode.Success;
            }
            catch(ArgumentNullException e)
            {
                Trace.WriteLine("[AddDevice]"+e);
                refDevice = null;
                return FunctionErrorCode.InvalidArgument;
            }
            catch (ArgumentException)
            {
                refDevice = null;
                return FunctionErrorCode.AlreadyExist;
            }
        }
        /// <summary>
        /// Stamps the MAC and name onto the given device and stores it, leaving its DeviceID as it
        /// was. A new MAC gives Success. For a MAC already present, Add throws and the catch stores
        /// this device under that MAC anyway, so the entry is replaced and AlreadyExist is returned
        /// whatever the stored IP was.
        /// </summary>
        public FunctionErrorCode AddDevice(RemoteDevice device,String macName,String name)
        {
            device.Network.MacAddress = macName;
            device.DeviceName = name;

            try
            {
                if (_deviceList.ContainsKey(device.Network.MacAddress))
                {
                    if (!_deviceList[device.Network.MacAddress].Network.IPAddress.Equals(device.Network.IPAddress))
                    {
                        // The entry is replaced here when the IP differs, and Add below still
                        // throws for the existing key, which sends control to the catch.
                        _deviceList[device.Network.MacAddress] = device;
                    }
                }

                lock (Lockcker)
                {
                    _deviceList.Add(device.Network.MacAddress, device);
                }
                return FunctionErrorCode.Success;
            }
            catch (ArgumentNullException e)
            {
                Trace.WriteLine("[AddDevice]" + e);
                return FunctionErrorCode.InvalidArgument;
            }
            catch (ArgumentException)
            {
                // Stores the given device under the existing MAC, so AlreadyExist from this
                // overload means the entry was replaced.
                _deviceList[device.Network.MacAddress] = device;
                return FunctionErrorCode.AlreadyExist;
            }
        }

        /// <summary>
        /// Sets the IP on the stored device found by MAC. Success comes back whether or not the MAC
        /// is known; with an unknown MAC, refDevice keeps whatever the caller passed.
        /// </summary>
        public FunctionErrorCode ChangeIPDevice(String mac, String ip, ref RemoteDevice refDevice)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            if(_deviceList.ContainsKey(mac))
            {
                refDevice = _deviceList[mac];
                refDevice.Network.IPAddress = ip;

                _deviceList[mac] = refDevice;
            }
            return ret;
        }
        /// <summary>
        /// Updates the HTTP port and network mode on the stored device; dhcp true selects DHCP,
        /// false Static. An unknown MAC again returns Success with refDevice untouched.
        /// </summary>
        public FunctionErrorCode ChangeIPDevice(String mac, String httpPort, bool dhcp, ref RemoteDevice refDevice)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            if(_deviceList.ContainsKey(mac))
            {
                refDevice = _deviceList[mac];
                // Int32.Parse throws FormatException for text such as "80a" and OverflowException
                // for "99999999999", and nothing here catches either.
                refDevice.Network.Http = Int32.Parse(httpPort);
                if (dhcp)
                {
                    refDevice.NetworkMode = DeviceNetworkMode.DHCP;
                }
                else
                {
                    refDevice.NetworkMode = DeviceNetworkMode.Static;
                }
                _deviceList[mac] = refDevice;
            }
            return ret;
        }
        /// <summary>
        /// Full network update for a known MAC: IP, subnet, gateway, HTTP port and mode, with the
        /// same Success result for an unknown MAC.
        /// </summary>
        public FunctionErrorCode ChangeIPDevice(String mac, String ip, String subnet, String gateway, String httpPort, bool dhcp, ref RemoteDevice refDevice)
        {
            FunctionErrorCode ret = FunctionErrorCode.Success;

            if (_deviceList.ContainsKey(mac))
            {
                refDevice = _deviceList[mac];
                refDevice.Network.IPAddress = ip;
                refDevice.Network.SubnetMask = subnet;
                refDevice.Network.Gateway = gateway;
                // The port is parsed after IP, subnet and gateway are written, so bad port text
                // throws with those three already changed on the stored device.
                refDevice.Network.Http = Int32.Parse(httpPort);
                if (dhcp)
                {
                    refDevice.NetworkMode = DeviceNetworkMode.DHCP;
                }
                else
                {
                    refDevice.NetworkMode = DeviceNetworkMode.Static;
                }
                _deviceList[mac] = refDevice;
            }
            return ret;
        }

        /// <summary>
        /// Merges one discovery packet into the registry after upper-casing the MAC and turning the
        /// char arrays into strings. A known MAC with the same IP is updated in place and returns
        /// AlreadyExist. A known MAC with a new IP gets a freshly built device that replaces the
        /// entry, keeps the old credentials and returns IPchange. An unknown MAC is built and added
        /// with Success; an unsupported model gives NoSupport with refDevice null.
        /// </summary>
        public FunctionErrorCode AddDevice(IPinstallerObject deviceInfo, ref RemoteDevice refDevice)
        {
            String mac = TextUtils.ConvertCharArrayToString(deviceInfo.chMAC);
            mac = mac.ToUpper();
            String ip = TextUtils.ConvertCharArrayToIPAddress(deviceInfo.chIP);
            String gateway = TextUtils.ConvertCharArrayToIPAddress(deviceInfo.chGateway);
            String subnet = TextUtils.ConvertCharArrayToIPAddress(deviceInfo.chSubnetmask);
            String modelName = TextUtils.ConvertCharArrayToString(deviceInfo.chNewModelName);
            String name = TextUtils.ConvertCharArrayToString(deviceInfo.chDeviceName);
            // Null from the password conversion becomes an empty string, so this method does not
            // store a null Nonce.
            String nonce = TextUtils.ConvertCharArrayToString(deviceInfo.chPassword) == null ? "" : TextUtils.ConvertCharArrayToString(deviceInfo.chPassword);
            String aliasName = TextUtils.ConvertCharArrayToString(deviceInfo.chAlias);

            // The empty branch lets a known MAC with a changed IP skip the in-place update and
            // fall through to the rebuild below, which replaces the entry.
            if(_deviceList.ContainsKey(mac) && !_deviceList[mac].Network.IPAddress.Equals(ip))
            {
            }
            else
            {
                if (_deviceList.ContainsKey(mac))
                {

                    _deviceList[mac].Network.IPAddress = ip;
                    _deviceList[mac].NetworkMode = (DeviceNetworkMode)deviceInfo.nNetworkMode;
                    _deviceList[mac].Network.Gateway = gateway;
                    _deviceList[mac].Network.SubnetMask = subnet;
                    _deviceList[mac].Port = deviceInfo.nDevicePort;
                    _deviceList[mac].Network.Http = deviceInfo.nHttpPort;
                    // Keeps the longer name: a stored "CAM" gives way to a packet's "CAM-01", but
                    // a stored "CAM-01" stays when the packet brings "CAM".
                    if (String.IsNullOrEmpty(_deviceList[mac].DeviceName) || _deviceList[mac].DeviceName.Length < name.Length)
                    {
                        _deviceList[mac].DeviceName = name;
                    }

                    // Fields below are read only when nMode is 12; other packets update just the
                    // basic network fields above.
                    if(deviceInfo.nMode == 12)
                    {
                        // Bit value 4 of nVersion makes the model name the DeviceName, falling
                        // back to the device name when the model name is null or empty. For
                        // example, nVersion 12 sets both this bit and the nonce bit 8.
                        if ((deviceInfo.nVersion & 4) == 4)
                        {
                            String oldName = _deviceList[mac].DeviceName;
                            _deviceList[mac].DeviceName = !String.IsNullOrEmpty(modelName) ? modelName : name;

                            // IsUpdate is raised when the model name is longer than the name it
                            // replaced, e.g. "A" replaced by "ABC"; this method does not clear it.
                            if (modelName != null && oldName.Length < modelName.Length)
                            {
                                _deviceList[mac].IsUpdate = true;
                            }
                        }
                        if ((deviceInfo.nVersion & 8) == 8)
                        {
                            _deviceList[mac].Nonce = nonce;
                        }
                        _deviceList[mac].ModelType = ModelType(deviceInfo);
                        _deviceList[mac].IsEncryptedPassword = (deviceInfo.nVersion & 8) == 8;
                        _deviceList[mac].Network.IsHttps = (deviceInfo.nHttpMode == 1);
                        _deviceList[mac].Network.Https = deviceInfo.nHttpsPort;
                        // In this update path the SUNAPI flags are only set to true, so a device
                        // once marked as supporting SUNAPI stays marked even when a later packet
                        // lacks the bits.
                        if (deviceInfo.isOnlySupportSunapi == 1)
                        {
                            _deviceList[mac].SupportSunapi = true;
                            _deviceList[mac].SupportSunapiStatus = SunapiVersionStatus.Support;
                            _deviceList[mac].IsOnlySunapiProtocol = true;
                        }
                        else if ((deviceInfo.nSupportedProtocol & 4) == 4 || (deviceInfo.nSupportedProtocol & 8) == 8)
                        {
                            _deviceList[mac].SupportSunapi = true;
                            _deviceList[mac].SupportSunapiStatus = SunapiVersionStatus.Support;
                        }
                        _deviceList[mac].IsNoPassword = (deviceInfo.nPasswordStatus == 1);
                        // LoginStatus changes only when the packet reports no password. A packet
                        // with any other nPasswordStatus clears IsNoPassword but leaves
                        // LoginStatus as it was.
                        if (_deviceList[mac].IsNoPassword)
                        {
                            _deviceList[mac].LoginStatus = DeviceLoginStatus.NeedPW;
                        }
                    }
                    refDevice = _deviceList[mac];
                    // refDevice points at the stored object, so the caller sees the in-place
                    // changes.
                    return FunctionErrorCode.AlreadyExist;
                }
            }
            FunctionErrorCode ret = FunctionErrorCode.Success;
            // The factory receives the ModelType string, e.g. nModelType 3 yields "Recorder"; a
            // null result means the type is not supported.
            RemoteDevice device = RemoteDevice.DeviceFactory(ModelType(deviceInfo));
            if(device == null)
            {
                refDevice = null;
                return FunctionErrorCode.NoSupport;
            }
            device.Alias = aliasName;
            device.Network.IPAddress = ip;
            device.IsSupportIpInstall = true;
            device.NetworkMode = (DeviceNetworkMode)deviceInfo.nNetworkMode;
            device.Network.MacAddress = mac;
            device.Network.Gateway = gateway;
            device.Network.SubnetMask = subnet;
            device.Port = deviceInfo.nDevicePort;
            device.Network.Http = deviceInfo.nHttpPort;
            device.DeviceName = name;

            
            // Devices on the Nvr2 or Shr protocol take RTSP on the device port plus one, so port
            // 4520 gives 4521. The same check after the nMode fields repeats this and sets the
            // final Name from Alias.
            if(device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) || device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
            {
                device.Network.Rtsp = device.Port + 1;
                device.Name = "UnKnown"; //override to other function
            }

            if (deviceInfo.nMode == 12)
            {
                if ((deviceInfo.nVersion & 4) == 4)
                {
                    // Unlike the update path, a new device takes the model name whenever bit 4 is
                    // set, without comparing lengths.
                    device.DeviceName = !String.IsNullOrEmpty(modelName) ? modelName : name;
                }
                if ((deviceInfo.nVersion & 8) == 8)
                {
                    device.Nonce = nonce;
                }
                device.ModelType = ModelType(deviceInfo);
                device.IsEncryptedPassword = (deviceInfo.nVersion & 8) == 8;
                device.Network.IsHttps = (deviceInfo.nHttpMode == 1);
                device.Network.Https = deviceInfo.nHttpsPort;
                if (deviceInfo.isOnlySupportSunapi == 1)
                {
                    device.SupportSunapi = true;
                    device.SupportSunapiStatus = SunapiVersionStatus.Support;
                    device.IsOnlySunapiProtocol = true;
                }
                else if ((deviceInfo.nSupportedProtocol & 4) == 4 || (deviceInfo.nSupportedProtocol & 8) == 8)
                {
                    device.SupportSunapi = true;
                    device.SupportSunapiStatus = SunapiVersionStatus.Support;
                }
                device.IsNoPassword = deviceInfo.nPasswordStatus == 1;
                if (device.IsNoPassword)
                {
                    device.LoginStatus = DeviceLoginStatus.NeedPW;
                }
            }

            // Name becomes Alias when Alias is not empty, and "UnKnown" otherwise.
            if(device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) || device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
            {
                device.Network.Rtsp = device.Port + 1;
                if (!device.Alias.Equals(""))
                {
                    device.Name = device.Alias;
                }
                else
                {
                    device.Name = "UnKnown"; //override to other function
                }
            }

            // The ID is assigned only after the factory has succeeded, so unsupported packets use
            // up no IDs.
            device.DeviceID = GetNewID();

            try
            {
                // A moved device is replaced, not edited: the new object inherits Password and
                // UserName but carries a fresh DeviceID, so GetDeviceByID with the old ID no
                // longer finds it.
                if (_deviceList.ContainsKey(device.Network.MacAddress) && !_deviceList[device.Network.MacAddress].Network.IPAddress.Equals(device.Network.IPAddress))
                {
                    device.Password = _deviceList[device.Network.MacAddress].Password;
                    device.UserName = _deviceList[device.Network.MacAddress].UserName;
                    _deviceList[device.Network.MacAddress] = device;
                    ret = FunctionErrorCode.IPchange;
                }
                else if (_deviceList.ContainsKey(device.Network.MacAddress) == false)
                {
                    lock (Lockcker)
                    {
                        _deviceList.Add(device.Network.MacAddress, device);
                    }
                    ret = FunctionErrorCode.Success;
                }
                else
                {
                    ret = FunctionErrorCode.AlreadyExist;
                }
                refDevice = device;
                return ret;
            }
            catch (ArgumentNullException e)
            {
                Trace.WriteLine("[AddDevice]" + e);
                refDevice = null;
                return FunctionErrorCode.InvalidArgument;
            }
        }

        /// <summary>
        /// Looks up by MAC. With any type other than All, a device whose protocol is DeviceIpcam is
        /// reported as DeviceNotFound, yet outDevice still holds it; other protocols, DeviceIpcam2
        /// included, pass. A null key makes TryGetValue throw ArgumentNullException, which is
        /// returned as InvalidArgument with outDevice null.
        /// </summary>
        public FunctionErrorCode GetDevice(String key, out RemoteDevice outDevice, FormType type = FormType.All)
        {
            try
            {
                bool isExitsted = _deviceList.TryGetValue(key, out outDevice);
                if (isExitsted && type != FormType.All)
                {
                    if (outDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam))
                    {
                        isExitsted = false;
                    }
                }
                if (isExitsted)
                    return FunctionErrorCode.Success;
                else
                    return FunctionErrorCode.DeviceNotFound;
            }
            catch(ArgumentNullException e)
            {
                Trace.WriteLine("[GetDevice]" + e);
                outDevice = null;
                return FunctionErrorCode.InvalidArgument;
            }
        }
        /// <summary>
        /// Linear scan comparing DeviceName with case-sensitive equality; it returns true at the
        /// first match and false for an empty registry.
        /// </summary>
        public bool IsExistModel(String modelName)
        {
            foreach(KeyValuePair<String, RemoteDevice> elem in _deviceList )
            {
                RemoteDevice data = elem.Value;
                if (data.DeviceName.Equals(modelName))
                {
                    return true;
                }
            }
            return false;
        }
        public void ClearDeviceList()
        {
            lock (Lockcker)
            {
                _deviceList.Clear();
            }
        }
        /// <summary>
        /// Created on first read of XnsSdkDevice, under the same lock as Instance.
        /// </summary>
        private AxXNSSDKDEVICELib.AxXnsSdkDevice _xnsSdkDevice;

        /// <summary>
        /// The SDK device control behind the Xns* functions, made on first use. Its status and frame
        /// events go to the callbacks below, which the open SDK screen sets.
        /// </summary>
        public AxXNSSDKDEVICELib.AxXnsSdkDevice XnsSdkDevice
        {
            get
            {
                lock (_padlock)
                {
                    if (_xnsSdkDevice == null)
                    {
                        _xnsSdkDevice = new AxXNSSDKDEVICELib.AxXnsSdkDevice();
                        // The lambdas read the callback properties when each event fires, so a
                        // callback assigned after creation still receives events, and an event
                        // with no callback set is dropped.
                        _xnsSdkDevice.OnDeviceStatusChanged += (s, e) => ConnectStatusCallback?.Invoke(e);
                        _xnsSdkDevice.OnVideoFrameInfoReceived += (s, e) => VideoFrameInfoCallback?.Invoke(e);
                    }
                    return _xnsSdkDevice;
                }
            }
        }

        /// <summary>
        /// SDK video windows by slot; the screens that show video put theirs in slot 0.
        /// </summary>
        public AxXNSSDKWINDOWLib.AxXnsSdkWindow[] XnsSdkWindow { get; } = new AxXNSSDKWINDOWLib.AxXnsSdkWindow[1];

        public DelegateCallbackConnectStatus ConnectStatusCallback { get; set; }

        public DelegateCallbackVideoFrameInfoReceivedEvent VideoFrameInfoCallback { get; set; }

        /// <summary>
        /// As below, and gives the device's SDK handle (0 when none was created) as the index that
        /// Disconnect and the RemoteDevice Xns* calls take.
        /// </summary>
        public FunctionErrorCode GetDeviceByID(int deviceID, out int index, out RemoteDevice device)
        {
            // Reading XnsSdkDevice builds the SDK control if it does not exist yet. The handle is
            // fetched even when the ID is not in the registry.
            index = XnsSdkDevice.GetDeviceHandle(deviceID);
            return GetDeviceByID(deviceID, out device);
        }

        public FunctionErrorCode Disconnect(int index)
        {
            // The outcome of the SDK call is not examined; this method returns Success for any
            // index.
            XnsSdkDevice.Disconnect(index);
            return FunctionErrorCode.Success;
        }

        /// <summary>
        /// Linear scan over the registry that returns the first device whose DeviceID matches, or
        /// DeviceNotFound with device null.
        /// </summary>
        public FunctionErrorCode GetDeviceByID(int deviceID, out RemoteDevice device)
        {
            foreach (KeyValuePair<String, RemoteDevice> elem in _deviceList)
            {
                RemoteDevice data = elem.Value;
                if (data.DeviceID.Equals(deviceID))
                {
                    device = data;
                    return FunctionErrorCode.Success;
                }
            }
            device = null;
            return FunctionErrorCode.DeviceNotFound;
        }

        /// <summary>
        /// Maps the packet's nModelType code to the type name that RemoteDevice.DeviceFactory
        /// takes; codes outside 0 to 9 give "Unknown".
        /// </summary>
        public string ModelType(IPinstallerObject device)
        {
            switch (device.nModelType)
            {
                case 0: return "Camera";
                case 1: return "Encoder";
                case 2: return "Decoder";
                case 3: return "Recorder";
                case 4: return "IOBox";
                case 5: return "NetworkSpeaker";
                case 6: return "NetworkMic";
                case 7: return "LEDBox";
                case 8: return "EmergencyBell";
                case 9: return "AccessController";
                default: return "Unknown";
            }
        }

    }
}
