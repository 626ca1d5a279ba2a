/*
 * Handler signature that passes a device ID, nChannelBitwise, an event time and a total count as
 * ints, and a text string marshalled as a BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnSearchPosListEventHandler(int nDeviceID, int nChannelBitwise, int nEventTime, int nTotalCount, [MarshalAs(UnmanagedType.BStr)] String szText);
}
