/*
 * Handler signature that extends the OnDeviceDetected2 list with DHCP, protocol type, UUID,
 * password-state, nonce, HTTPS mode and port, and scan flags. Its first twelve parameters match
 * that delegate in order, but the two delegate types stay incompatible, so a handler must match
 * this full signature.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnDeviceDetected3EventHandler([MarshalAs(UnmanagedType.BStr)] String szVendorName, [MarshalAs(UnmanagedType.BStr)] String szModelName, [MarshalAs(UnmanagedType.BStr)] String szDeviceName, [MarshalAs(UnmanagedType.BStr)] String szIP, [MarshalAs(UnmanagedType.BStr)] String szSubnetMask, [MarshalAs(UnmanagedType.BStr)] String szGateway, [MarshalAs(UnmanagedType.BStr)] String szMac, int nPort, int nHttpPort, [MarshalAs(UnmanagedType.BStr)] String szModelType, bool bSupportIpInstall, int nNetworkMode, bool bDHCPIPInstall, int nDeviceProtocolType, [MarshalAs(UnmanagedType.BStr)] String szUUID, bool bIsNoPassword, bool bIsOnlySunapiProtocol, [MarshalAs(UnmanagedType.BStr)] String szNonce, bool bIsEncryptedPassword, bool bIsHttpsMode, int nHttpsPort, bool bIsScanEx);
}
