/*
 * Handler signature that passes IDs, a link-channel string, event and play times as ints, a text
 * string and a reserved int; both strings are BSTR-marshalled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnSearchTextListEventHandler(int nDeviceID, int nControlID, [MarshalAs(UnmanagedType.BStr)] String szLinkChannel, int tEventTime, int tPlayTime, [MarshalAs(UnmanagedType.BStr)] String szText, int reserved);
}
