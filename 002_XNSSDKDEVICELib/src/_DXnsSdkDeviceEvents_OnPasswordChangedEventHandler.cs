/*
 * Handler signature that passes a device ID and an szID string marshalled as a COM BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnPasswordChangedEventHandler(int nDeviceID, [MarshalAs(UnmanagedType.BStr)] String szID);
}
