/*
 * Handler signature for a sub-event report: device and control IDs, a sub-event, a time int, four
 * integer parameters and two strings marshalled as COM BSTRs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnAMDEventChangedEventHandler(int nDeviceID, int nControlID, int nSubEvent, int tEventUTC, int nParam1, int nParam2, int nParam3, int nParam4, [MarshalAs(UnmanagedType.BStr)] String description, [MarshalAs(UnmanagedType.BStr)] String strParam);
}
