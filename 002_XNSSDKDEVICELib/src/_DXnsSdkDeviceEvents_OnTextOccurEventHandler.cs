/*
 * Handler signature that passes IDs, event and play times as ints, and an szValue string
 * marshalled as a COM BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnTextOccurEventHandler(int nDeviceID, int nControlID, int tEventUTC, int tPlayUTC, [MarshalAs(UnmanagedType.BStr)] String szValue);
}
