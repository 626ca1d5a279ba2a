/*
 * Handler signature in the sub-event family: device and control IDs, a sub-event, a time int, four
 * integer parameters, and description and strParam as BSTRs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnTrackingEventChangedEventHandler(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, [MarshalAs(UnmanagedType.BStr)] String description, [MarshalAs(UnmanagedType.BStr)] String strParam);
}
