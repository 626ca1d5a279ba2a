/*
 * Opens and closes SDK sessions for a RemoteDevice through the XnsSdkDevice held by the shared
 * DeviceManagerSingleton. Each Connect overload first calls MakeDevice, which looks up or creates
 * an SDK device handle and loads the address, ports and credentials that the device's protocol
 * calls for. It then connects and, depending on ConnectType, registers the device with the
 * manager, drops the session at once, or keeps it open. SDK error codes are folded into
 * FunctionErrorCode. The overloads that take transDeviceID key the handle by that number instead
 * of device.DeviceID, so a later Disconnect must use the same key that the connect used.
 */
using System;
using System.Text;
using IP_Installer.CommonEnum;
using AxXNSSDKDEVICELib;
using XNSSDKDEVICELib;

namespace IP_Installer.Device.IDeviceFunction
{
    class XnsConnect : IXNSConnect
    {
        /// <summary>
        /// Shared singleton whose XnsSdkDevice holds every SDK handle that this class creates,
        /// looks up and disconnects.
        /// </summary>
        private readonly DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// Connects using the handle keyed by device.DeviceID. On success, Register and
        /// ConnectDisconnect end the session themselves. Any other type, or a failed Register or
        /// ConnectDisconnect, falls through to the error mapping at the end, which leaves a
        /// successful session open.
        /// </summary>
        public FunctionErrorCode Connect(RemoteDevice device, ConnectType type)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;

            // Must run before Connect: a handle that does not exist yet is created here, and its
            // connection info is set.
            int tPDeviceID = MakeDevice(device);

            int errorCode;

            // The second Connect argument is XnsTrue in both branches; only Noreconnect passes
            // XnsFalse as the third, and every other ConnectType passes XnsTrue.
            if (type.Equals(ConnectType.Noreconnect))
            {
                errorCode = deviceManager.XnsSdkDevice.Connect(tPDeviceID, XnsConst.XnsTrue, XnsConst.XnsFalse);
            }
            else
            {
                errorCode = deviceManager.XnsSdkDevice.Connect(tPDeviceID, XnsConst.XnsTrue, XnsConst.XnsTrue);
            }

            if (type.Equals(ConnectType.Register))
            {
                // An already-open session counts as success, so the device is still added to the
                // manager and the handle is then disconnected.
                if (errorCode == XnsActivexErrorCode.ErrSuccess || errorCode == XnsActivexErrorCode.ErrAlreadyConnect)
                {
                    // The MAC and display name for this handle are read from the SDK before the
                    // Disconnect below and stored with the device in the manager.
                    deviceManager.AddDevice(device, deviceManager.XnsSdkDevice.GetMac(tPDeviceID), deviceManager.XnsSdkDevice.GetDisplayName(tPDeviceID));
                    deviceManager.XnsSdkDevice.Disconnect(tPDeviceID);
                    return functionErrorCode;
                }
            }

            if (type.Equals(ConnectType.ConnectDisconnect))
            {
                // On success the session is closed at once and Success is returned; a failed
                // connect falls through to the mapping below.
                if (errorCode == XnsActivexErrorCode.ErrSuccess || errorCode == XnsActivexErrorCode.ErrAlreadyConnect)
                {
                    deviceManager.XnsSdkDevice.Disconnect(tPDeviceID);
                    return functionErrorCode;
                }
            }

            // For example, ErrNotSupportedDevice becomes NoSupport and ErrNotConnect becomes
            // NotConnect; any code not listed here is reported as LoginFail.
            if (errorCode == XnsActivexErrorCode.ErrSuccess || errorCode == XnsActivexErrorCode.ErrAlreadyConnect)
            {
                functionErrorCode = FunctionErrorCode.Success;
            }
            else if (errorCode == XnsActivexErrorCode.ErrNotSupportedDevice)
            {
                functionErrorCode = FunctionErrorCode.NoSupport;
            }
            else if (errorCode == XnsActivexErrorCode.ErrNotConnect)
            {
                functionErrorCode = FunctionErrorCode.NotConnect;
            }
            else
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
            }


            return functionErrorCode;
        }

        /// <summary>
        /// Same flow as the overload above, but the SDK handle is keyed by transDeviceID rather
        /// than device.DeviceID. So Connect(device, type, 5) pairs with Disconnect(device, 5),
        /// while Disconnect(device) looks up the handle keyed by device.DeviceID.
        /// </summary>
        public FunctionErrorCode Connect(RemoteDevice device, ConnectType type, int transDeviceID)
        {
            FunctionErrorCode functionErrorCode = FunctionErrorCode.Success;

            int tPDeviceID = MakeDevice(device, transDeviceID);

            int errorCode;

            if (type.Equals(ConnectType.Noreconnect))
            {
                errorCode = deviceManager.XnsSdkDevice.Connect(tPDeviceID, XnsConst.XnsTrue, XnsConst.XnsFalse);
            }
            else
            {
                errorCode = deviceManager.XnsSdkDevice.Connect(tPDeviceID, XnsConst.XnsTrue, XnsConst.XnsTrue);
            }

            if (type.Equals(ConnectType.Register))
            {
                if (errorCode == XnsActivexErrorCode.ErrSuccess || errorCode == XnsActivexErrorCode.ErrAlreadyConnect)
                {
                    deviceManager.AddDevice(device, deviceManager.XnsSdkDevice.GetMac(tPDeviceID), deviceManager.XnsSdkDevice.GetDisplayName(tPDeviceID));
                    deviceManager.XnsSdkDevice.Disconnect(tPDeviceID);
                    return functionErrorCode;
                }
            }

            if (type.Equals(ConnectType.ConnectDisconnect))
            {
                if (errorCode == XnsActivexErrorCode.ErrSuccess || errorCode == XnsActivexErrorCode.ErrAlreadyConnect)
                {
                    deviceManager.XnsSdkDevice.Disconnect(tPDeviceID);
                    return functionErrorCode;
                }
            }

            if (errorCode == XnsActivexErrorCode.ErrSuccess || errorCode == XnsActivexErrorCode.ErrAlreadyConnect)
            {
                functionErrorCode = FunctionErrorCode.Success;
            }
            else if (errorCode == XnsActivexErrorCode.ErrNotSupportedDevice)
            {
                functionErrorCode = FunctionErrorCode.NoSupport;
            }
            else if (errorCode == XnsActivexErrorCode.ErrNotConnect)
            {
                functionErrorCode = FunctionErrorCode.NotConnect;
            }
            else
            {
                functionErrorCode = FunctionErrorCode.LoginFail;
            }


            return functionErrorCode;
        }

        /// <summary>
        /// Starts a non-blocking connect with the same flags as Noreconnect. The SDK's integer
        /// result is cast straight to FunctionErrorCode instead of going through the mapping that
        /// Connect uses.
        /// </summary>
        public FunctionErrorCode ConnectAsync(RemoteDevice device)
        {
            int tPDeviceID = MakeDevice(device);

            return (FunctionErrorCode)deviceManager.XnsSdkDevice.ConnectNonBlock(tPDeviceID, XnsConst.XnsTrue, XnsConst.XnsFalse);
        }

        /// <summary>
        /// Looks up the handle by device.DeviceID, matching sessions opened by the Connect overload
        /// without transDeviceID. The SDK Disconnect result is not read; the method returns
        /// ErrSuccess cast to FunctionErrorCode.
        /// </summary>
        public FunctionErrorCode Disconnect(RemoteDevice device)
        {
            int ret = XnsActivexErrorCode.ErrSuccess;

            int tPDeviceID = deviceManager.XnsSdkDevice.GetDeviceHandle(device.DeviceID);

            deviceManager.XnsSdkDevice.Disconnect(tPDeviceID);

            return (FunctionErrorCode)ret;
        }

        /// <summary>
        /// Counterpart of Connect(device, type, transDeviceID): looks up the handle by
        /// transDeviceID and returns the same fixed code as the overload above.
        /// </summary>
        public FunctionErrorCode Disconnect(RemoteDevice device, int transDeviceID)
        {
            int ret = XnsActivexErrorCode.ErrSuccess;

            int tPDeviceID = deviceManager.XnsSdkDevice.GetDeviceHandle(transDeviceID);

            deviceManager.XnsSdkDevice.Disconnect(tPDeviceID);

            return (FunctionErrorCode)ret;
        }

        /// <summary>
        /// Connect 수행 전 Device 생성
        /// </summary>
        private int MakeDevice(RemoteDevice device)
        {
            int tPDeviceID = deviceManager.XnsSdkDevice.GetDeviceHandle(device.DeviceID);

            // A handle of 0 is treated as none existing, so a device is created only on the first
            // call for a given DeviceID; later calls reuse it and only refresh the connection
            // info.
            if (tPDeviceID == 0)
            {
                tPDeviceID = deviceManager.XnsSdkDevice.CreateDevice(device.DeviceID);
            }

            // The protocol picks the SDK call and the model string. IP cameras pass their own
            // DeviceName, DVR and decoder protocols use fixed model names, and NVR2 and the
            // fallback branch use SetConnectionInfo2 with an extra SUNAPI flag of 1 or 0.
            if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo(tPDeviceID, "Samsung", device.DeviceName, 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password);
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
            {
                // Here the SUNAPI flag comes from the SupportSunapi property, whereas the fallback
                // branch calls IsSupportSunapi().
                deviceManager.XnsSdkDevice.SetConnectionInfo2(tPDeviceID, "Samsung", "Samsung NVR", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password, device.SupportSunapi ? 1 : 0, 0);
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo(tPDeviceID, "Samsung", "Samsung DVR", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password);
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceSpd))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo(tPDeviceID, "Samsung", "Samsung Decoder", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password);
            }
            else
            {
                // Every protocol not matched above lands here and is set up with the
                // camera/encoder model string.
                deviceManager.XnsSdkDevice.SetConnectionInfo2(tPDeviceID, "Samsung", "Samsung Network Camera/Encoder", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password, device.IsSupportSunapi() ? 1 : 0, 0);
            }
        


			return tPDeviceID;
        }

        /// <summary>
        /// Connect 수행 전 Device 생성
        /// </summary>
        /// <param name="transDeviceID">Xns에서 수행하는 DeviceID</param>
        private int MakeDevice(RemoteDevice device, int transDeviceID)
        {
            // Same lookup-or-create as the overload above, keyed by transDeviceID; the protocol
            // branches below are identical.
            int tPDeviceID = deviceManager.XnsSdkDevice.GetDeviceHandle(transDeviceID);

            if (tPDeviceID == 0)
            {
                tPDeviceID = deviceManager.XnsSdkDevice.CreateDevice(transDeviceID);
            }

            if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo(tPDeviceID, "Samsung", device.DeviceName, 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password);
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo2(tPDeviceID, "Samsung", "Samsung NVR", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password, device.SupportSunapi ? 1 : 0, 0);
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo(tPDeviceID, "Samsung", "Samsung DVR", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password);
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceSpd))
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo(tPDeviceID, "Samsung", "Samsung Decoder", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password);
            }
            else
            {
                deviceManager.XnsSdkDevice.SetConnectionInfo2(tPDeviceID, "Samsung", "Samsung Network Camera/Encoder", 1, device.Network.IPAddress,
                    device.Port, device.HttpPort, device.UserName, device.Password, device.IsSupportSunapi() ? 1 : 0, 0);
            }
        


			return tPDeviceID;
        }
    }
}
