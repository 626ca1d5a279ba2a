/*
 * Handler signature for a detection report that identifies a device by string fields (vendor,
 * model, name, IP, subnet, gateway, MAC), all BSTR-marshalled. These are followed by two port
 * ints, a model-type string, a bool and an integer network mode.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnDeviceDetected2EventHandler([MarshalAs(UnmanagedType.BStr)] String szVendorName, [MarshalAs(UnmanagedType.BStr)] String szModelName, [MarshalAs(UnmanagedType.BStr)] String szDeviceName, [MarshalAs(UnmanagedType.BStr)] String szIP, [MarshalAs(UnmanagedType.BStr)] String szSubnetMask, [MarshalAs(UnmanagedType.BStr)] String szGateway, [MarshalAs(UnmanagedType.BStr)] String szMac, int nPort, int nHttpPort, [MarshalAs(UnmanagedType.BStr)] String szModelType, bool bSupportIpInstall, int nNetworkMode);
}
