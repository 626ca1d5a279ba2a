/*
 * Handler signature that passes a device ID, an error code and an xmlData string marshalled as a
 * COM BSTR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetPermissionEventHandler(int nDeviceID, int nErrorCode, [MarshalAs(UnmanagedType.BStr)] String xmlData);
}
