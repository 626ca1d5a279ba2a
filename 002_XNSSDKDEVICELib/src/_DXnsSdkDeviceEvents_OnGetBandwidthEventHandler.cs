/*
 * Handler signature that passes a device ID, an integer count and two strings, each marshalled as
 * a COM BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetBandwidthEventHandler(int nDeviceID, int nCount, [MarshalAs(UnmanagedType.BStr)] String szCurrentValue, [MarshalAs(UnmanagedType.BStr)] String szValue);
}
