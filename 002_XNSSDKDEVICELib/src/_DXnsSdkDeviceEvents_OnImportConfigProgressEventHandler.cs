/*
 * Handler signature that reports a device ID, an integer error code and an integer progress value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnImportConfigProgressEventHandler(int nDeviceID, int nErrorCode, int nProgress);
}
