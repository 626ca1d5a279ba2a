/*
 * Handler signature for the shortest detection report: seven BSTR-marshalled strings, two port
 * ints, and bSupportIpInstall passed as an int rather than the bool used by OnDeviceDetected2 and
 * OnDeviceDetected3.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnDeviceDetectedEventHandler([MarshalAs(UnmanagedType.BStr)] String szVendorName, [MarshalAs(UnmanagedType.BStr)] String szModelName, [MarshalAs(UnmanagedType.BStr)] String szDeviceName, [MarshalAs(UnmanagedType.BStr)] String szIP, [MarshalAs(UnmanagedType.BStr)] String szSubnetMask, [MarshalAs(UnmanagedType.BStr)] String szGateway, [MarshalAs(UnmanagedType.BStr)] String szMac, int nPort, int nHttpPort, int bSupportIpInstall);
}
