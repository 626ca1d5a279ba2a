/*
 * Wraps one SDK device object in a Windows Forms control, created lazily and reached only through
 * the Ocx property. Every public method calls Ocx, which builds the object and attaches three
 * event handlers on first access, then passes arguments and ref results straight through. Event
 * data flows back the other way: the SDK invokes a handler with positional arguments, and the
 * lambda packs them into a new event-argument object and raises this control's event with the
 * control as sender. The cached object is the only state, so the first method call, not
 * construction, is what loads the SDK type.
 */
using System;
using System.Windows.Forms;
using XNSSDKDEVICELib;

namespace AxXNSSDKDEVICELib
{
    /// <summary>
    /// Host of the SDK's device control: forwards every call to the control's interface and raises
    /// the control's events as (sender, event object) events. An ActiveX host cannot be shown under
    /// Mono, so this is a plain control; like an ActiveX host finds its control by class id, it
    /// creates the control by class name from the XnsSdk assembly when first used.
    /// </summary>
    public class AxXnsSdkDevice : Control
    {
        /// <summary>
        /// Null until Ocx first runs; after that, the same instance serves every call and keeps the
        /// forwarding handlers attached to it.
        /// </summary>
        private _DXnsSdkDevice ocx;

        /// <summary>
        /// These three events fire only after some method has called Ocx, because the SDK-side
        /// handlers are attached there. Subscribing alone does not create the device object.
        /// </summary>
        public event _DXnsSdkDeviceEvents_OnDeviceStatusChangedEventHandler OnDeviceStatusChanged;
        public event _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEventHandler OnVideoFrameInfoReceived;
        public event _DXnsSdkDeviceEvents_OnDeviceDetected3EventHandler OnDeviceDetected3;

        /// <summary>
        /// Creating the object and attaching the handlers happen in one step, so any later caller
        /// gets an object whose events are already forwarded.
        /// </summary>
        private _DXnsSdkDevice Ocx
        {
            get
            {
                if (ocx == null)
                {
                    // Type.GetType with throwOnError true throws when the type or the XnsSdk
                    // assembly cannot be found, instead of returning null. That surfaces on the
                    // first method call rather than as a null dereference, and because ocx is not
                    // assigned, the next call tries again.
                    ocx = (_DXnsSdkDevice)Activator.CreateInstance(Type.GetType("XNSSDKDEVICELib.XnsSdkDeviceClass, XnsSdk", true));
                    // With ?. and no subscribers, the whole invocation is skipped, including
                    // building the event-argument object. The four arguments keep the SDK's order:
                    // device id, error code, status, HDD condition.
                    ocx.OnDeviceStatusChanged += (a, b, c, d) => OnDeviceStatusChanged?.Invoke(this, new _DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent(a, b, c, d));
                    // Twelve int arguments go to the constructor by position, so reordering that
                    // constructor's parameters would still compile but swap values such as width
                    // and height.
                    ocx.OnVideoFrameInfoReceived += (a, b, c, d, e, f, g, h, i, j, k, l) => OnVideoFrameInfoReceived?.Invoke(this, new _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEvent(a, b, c, d, e, f, g, h, i, j, k, l));
                    // Twenty-two arguments of mixed string, int and bool types. A type mismatch
                    // fails to compile, but two same-typed neighbours swapped, such as szIP and
                    // szSubnetMask, would not be caught.
                    ocx.OnDeviceDetected3 += (a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v) => OnDeviceDetected3?.Invoke(this, new _DXnsSdkDeviceEvents_OnDeviceDetected3Event(a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v));
                }
                return ocx;
            }
        }

        /// <summary>
        /// Each method is virtual and returns the SDK's int result unchanged. No return code is
        /// checked or turned into an exception here, so callers must inspect it.
        /// </summary>
        public virtual int CreateDevice(int nDeviceID) => Ocx.CreateDevice(nDeviceID);
        public virtual int GetDeviceHandle(int nDeviceID) => Ocx.GetDeviceHandle(nDeviceID);
        public virtual int SetConnectionInfo(int hDevice, string szVendorName, string szModelName, int nAddressType, string szAddress, int nPort, int nHttpPort, string szUserID, string szPassword)
            => Ocx.SetConnectionInfo(hDevice, szVendorName, szModelName, nAddressType, szAddress, nPort, nHttpPort, szUserID, szPassword);
        public virtual int SetConnectionInfo2(int hDevice, string szVendorName, string szModelName, int nAddressType, string szAddress, int nPort, int nHttpPort, string szUserID, string szPassword, int bSunapi, int nReserved)
            => Ocx.SetConnectionInfo2(hDevice, szVendorName, szModelName, nAddressType, szAddress, nPort, nHttpPort, szUserID, szPassword, bSunapi, nReserved);
        public virtual int Connect(int hDevice, int bForceLogin, int bAutoReconnect) => Ocx.Connect(hDevice, bForceLogin, bAutoReconnect);
        public virtual int ConnectNonBlock(int hDevice, int bForceLogin, int bAutoReconnect) => Ocx.ConnectNonBlock(hDevice, bForceLogin, bAutoReconnect);
        public virtual int Disconnect(int hDevice) => Ocx.Disconnect(hDevice);
        public virtual string GetMac(int hDevice) => Ocx.GetMac(hDevice);
        public virtual string GetDisplayName(int hDevice) => Ocx.GetDisplayName(hDevice);
        public virtual int DivideAutoScan(int nTimeout, int nScanType) => Ocx.DivideAutoScan(nTimeout, nScanType);
        public virtual int SetAutoScanConfig(string szIP, string szSubnetMask) => Ocx.SetAutoScanConfig(szIP, szSubnetMask);
        public virtual int IPInstall2(string szVendorName, string szModelName, string szIP, string szSubnetMask, string szGateway, string szMac, int nPort, int nHttpPort, string szPassword, int bSunapi, string szNonce, string szUserID, bool bEncryptedPassword)
            => Ocx.IPInstall2(szVendorName, szModelName, szIP, szSubnetMask, szGateway, szMac, nPort, nHttpPort, szPassword, bSunapi, szNonce, szUserID, bEncryptedPassword);
        public virtual int IPInstallDhcp2(string szVendorName, string szModelName, string szMac, int nPort, int nHttpPort, string szPassword, int bSunapi, string szNonce, string szUserID, bool bEncryptedPassword)
            => Ocx.IPInstallDhcp2(szVendorName, szModelName, szMac, nPort, nHttpPort, szPassword, bSunapi, szNonce, szUserID, bEncryptedPassword);
        public virtual int RequestRSAKey(int nReserved1, int nReserved2) => Ocx.RequestRSAKey(nReserved1, nReserved2);
        public virtual int SetInitPassword(string szMac, string szRsaKey, int nPayloadSize, string szPassword, string szReserved) => Ocx.SetInitPassword(szMac, szRsaKey, nPayloadSize, szPassword, szReserved);
        public virtual int DeviceLogBackup(int nDeviceID, int tFrom, int tTo, int nLogType, int nPacketSize, string szFileName) => Ocx.DeviceLogBackup(nDeviceID, tFrom, tTo, nLogType, nPacketSize, szFileName);
        public virtual int GetControlType(int hDevice, int nControlID) => Ocx.GetControlType(hDevice, nControlID);
        public virtual int GetControlCapability(int hDevice, int nControlID, int nCapType) => Ocx.GetControlCapability(hDevice, nControlID, nCapType);
        /// <summary>
        /// hMediaSource is passed by ref, so the SDK's value for it is written back into the
        /// caller's variable; CloseMedia takes an hMediaSource of the same type.
        /// </summary>
        public virtual int OpenMedia(int hDevice, int nControlID, int nMediaType, int nReserved1, int nReserved2, ref int hMediaSource)
            => Ocx.OpenMedia(hDevice, nControlID, nMediaType, nReserved1, nReserved2, ref hMediaSource);
        public virtual int CloseMedia(int hDevice, int hMediaSource) => Ocx.CloseMedia(hDevice, hMediaSource);
        public virtual int StartAviLocalRecording(int hDevice, int nControlID, string szFileName) => Ocx.StartAviLocalRecording(hDevice, nControlID, szFileName);
        public virtual int StopAviLocalRecording(int hDevice, int nControlID) => Ocx.StopAviLocalRecording(hDevice, nControlID);
        public virtual int SetVideoFrameInfoReceived(int hDevice, int nControlID, int nMediaType, int bSet) => Ocx.SetVideoFrameInfoReceived(hDevice, nControlID, nMediaType, bSet);
        /// <summary>
        /// Five ref outputs, including szConfigName, receive whatever the SDK writes; the caller's
        /// variables hold those values after the call.
        /// </summary>
        public virtual int GetVideoInfo(int hDevice, int nProfile, ref int nWidth, ref int nHeight, ref int nFrameRate, ref int nQuality, ref string szConfigName)
            => Ocx.GetVideoInfo(hDevice, nProfile, ref nWidth, ref nHeight, ref nFrameRate, ref nQuality, ref szConfigName);
        public virtual int ControlPtz(int hDevice, int nControlID, int nCommand, int nSpeed) => Ocx.ControlPtz(hDevice, nControlID, nCommand, nSpeed);
        public virtual int GetPtzPos(int hDevice, int nControlID) => Ocx.GetPtzPos(hDevice, nControlID);
        public virtual int SetPtzPos(int hDevice, int nControlID, int nPan, int nTilt, int nZoom) => Ocx.SetPtzPos(hDevice, nControlID, nPan, nTilt, nZoom);
        public virtual int GetPresetList(int hDevice, int nControlID) => Ocx.GetPresetList(hDevice, nControlID);
        public virtual int ExecuteHPtz(int hDevice, int nControlID, int nType, int nIndex) => Ocx.ExecuteHPtz(hDevice, nControlID, nType, nIndex);
        public virtual int SetPreset(int hDevice, int nControlID, int nIndex, string szName) => Ocx.SetPreset(hDevice, nControlID, nIndex, szName);
        public virtual int DeletePreset(int hDevice, int nControlID, int nIndex) => Ocx.DeletePreset(hDevice, nControlID, nIndex);
        public virtual int DeletePresetAll(int hDevice, int nControlID) => Ocx.DeletePresetAll(hDevice, nControlID);
    }
}
