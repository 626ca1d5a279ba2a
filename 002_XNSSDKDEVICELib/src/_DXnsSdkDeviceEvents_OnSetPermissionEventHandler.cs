/*
 * Handler signature that passes a device ID, an error code, and errorUserID and errorGroupName
 * strings, each marshalled as a COM BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnSetPermissionEventHandler(int nDeviceID, int nErrorCode, [MarshalAs(UnmanagedType.BStr)] String errorUserID, [MarshalAs(UnmanagedType.BStr)] String errorGroupName);
}
