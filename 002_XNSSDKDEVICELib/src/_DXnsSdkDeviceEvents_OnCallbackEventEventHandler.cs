/*
 * Handler signature with no device ID. The device is identified by vendor, model, address, port
 * and credential values, each string marshalled as a COM BSTR, followed by event type, index and
 * time ints.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnCallbackEventEventHandler([MarshalAs(UnmanagedType.BStr)] String szVendorName, [MarshalAs(UnmanagedType.BStr)] String szModelName, [MarshalAs(UnmanagedType.BStr)] String szAddress, int nPort, [MarshalAs(UnmanagedType.BStr)] String szUserID, [MarshalAs(UnmanagedType.BStr)] String szPassword, int nEventType, int nEventIndex, int tEventTime);
}
