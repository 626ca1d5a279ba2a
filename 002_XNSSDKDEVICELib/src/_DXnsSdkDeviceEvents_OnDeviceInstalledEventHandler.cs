/*
 * Handler signature that leads with an integer error code, then vendor, model, name and network
 * strings, two port ints, a password string and an integer network mode. Every string is
 * marshalled as a COM BSTR, and no device ID is passed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnDeviceInstalledEventHandler(int nErrorCode, [MarshalAs(UnmanagedType.BStr)] String szVendorName, [MarshalAs(UnmanagedType.BStr)] String szModelName, [MarshalAs(UnmanagedType.BStr)] String szDeviceName, [MarshalAs(UnmanagedType.BStr)] String szIpAddress, [MarshalAs(UnmanagedType.BStr)] String szSubnetMask, [MarshalAs(UnmanagedType.BStr)] String szGateway, [MarshalAs(UnmanagedType.BStr)] String szMacAddress, int nPort, int nHttpPort, [MarshalAs(UnmanagedType.BStr)] String szPassword, int nNetworkMode);
}
