/*
 * Declares the device control's calls. Devices are reached first by an int nDeviceID
 * (CreateDevice, GetDeviceHandle, DeviceLogBackup), and most other device calls then take the int
 * hDevice handle, many with an nControlID too. Flag parameters starting with b are ints taking
 * XnsConst.XnsTrue or XnsFalse, except bEncryptedPassword, which is a C# bool. Results beyond the
 * return value come back through ref parameters.
 */
namespace XNSSDKDEVICELib
{
  /// <summary>
  /// The device control's interface: the methods the program calls and the events it raises, with
  /// the COM-side delegates above. Methods return the SDK's error codes (0 = success) unless they
  /// return a handle, a type or a string.
  /// </summary>
  public interface _DXnsSdkDevice
  {
    int CreateDevice(int nDeviceID);
    int GetDeviceHandle(int nDeviceID);
    int SetConnectionInfo(int hDevice, string szVendorName, string szModelName, int nAddressType, string szAddress, int nPort, int nHttpPort, string szUserID, string szPassword);
    /// <summary>
    /// Same arguments as SetConnectionInfo plus two trailing ints: bSunapi, an XnsConst flag, and
    /// nReserved.
    /// </summary>
    int SetConnectionInfo2(int hDevice, string szVendorName, string szModelName, int nAddressType, string szAddress, int nPort, int nHttpPort, string szUserID, string szPassword, int bSunapi, int nReserved);
    int Connect(int hDevice, int bForceLogin, int bAutoReconnect);
    int ConnectNonBlock(int hDevice, int bForceLogin, int bAutoReconnect);
    int Disconnect(int hDevice);
    string GetMac(int hDevice);
    string GetDisplayName(int hDevice);
    int DivideAutoScan(int nTimeout, int nScanType);
    int SetAutoScanConfig(string szIP, string szSubnetMask);
    int IPInstall2(string szVendorName, string szModelName, string szIP, string szSubnetMask, string szGateway, string szMac, int nPort, int nHttpPort, string szPassword, int bSunapi, string szNonce, string szUserID, bool bEncryptedPassword);
    int IPInstallDhcp2(string szVendorName, string szModelName, string szMac, int nPort, int nHttpPort, string szPassword, int bSunapi, string szNonce, string szUserID, bool bEncryptedPassword);
    int RequestRSAKey(int nReserved1, int nReserved2);
    int SetInitPassword(string szMac, string szRsaKey, int nPayloadSize, string szPassword, string szReserved);
    int DeviceLogBackup(int nDeviceID, int tFrom, int tTo, int nLogType, int nPacketSize, string szFileName);
    int GetControlType(int hDevice, int nControlID);
    /// <summary>
    /// nCapType takes an XPTZCapType value cast to int, such as XAbsoluteEx, 0x30.
    /// </summary>
    int GetControlCapability(int hDevice, int nControlID, int nCapType);
    /// <summary>
    /// hMediaSource is passed by ref, so the call can write a value back into the caller's
    /// variable; CloseMedia takes an hMediaSource of the same int type.
    /// </summary>
    int OpenMedia(int hDevice, int nControlID, int nMediaType, int nReserved1, int nReserved2, ref int hMediaSource);
    int CloseMedia(int hDevice, int hMediaSource);
    int StartAviLocalRecording(int hDevice, int nControlID, string szFileName);
    int StopAviLocalRecording(int hDevice, int nControlID);
    int SetVideoFrameInfoReceived(int hDevice, int nControlID, int nMediaType, int bSet);
    /// <summary>
    /// The five ref parameters carry the answer for nProfile out to the caller; szConfigName is a
    /// ref string, so the caller's string variable itself can be replaced.
    /// </summary>
    int GetVideoInfo(int hDevice, int nProfile, ref int nWidth, ref int nHeight, ref int nFrameRate, ref int nQuality, ref string szConfigName);
    int ControlPtz(int hDevice, int nControlID, int nCommand, int nSpeed);
    int GetPtzPos(int hDevice, int nControlID);
    int SetPtzPos(int hDevice, int nControlID, int nPan, int nTilt, int nZoom);
    int GetPresetList(int hDevice, int nControlID);
    int ExecuteHPtz(int hDevice, int nControlID, int nType, int nIndex);
    int SetPreset(int hDevice, int nControlID, int nIndex, string szName);
    int DeletePreset(int hDevice, int nControlID, int nIndex);
    int DeletePresetAll(int hDevice, int nControlID);

    event _DXnsSdkDeviceEvents_OnDeviceStatusChangedEventHandler OnDeviceStatusChanged;
    event _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEventHandler OnVideoFrameInfoReceived;
    event _DXnsSdkDeviceEvents_OnDeviceDetected3EventHandler OnDeviceDetected3;
  }
}
