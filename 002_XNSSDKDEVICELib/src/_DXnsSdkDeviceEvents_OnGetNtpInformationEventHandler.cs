/*
 * Handler signature whose server-address string is marshalled as LPWStr, a null-terminated UTF-16
 * pointer, unlike the BStr strings in the other handlers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetNtpInformationEventHandler(int nDeviceID, int nErrorCode, int nMode, int bModeEnable, [MarshalAs(UnmanagedType.LPWStr)] String m_szServerAddress);
}
