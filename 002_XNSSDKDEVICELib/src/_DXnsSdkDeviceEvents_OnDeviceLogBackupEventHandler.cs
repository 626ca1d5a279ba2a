/*
 * Handler signature that passes a device ID, an error code, and current and total counts as ints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnDeviceLogBackupEventHandler(int nDeviceID, int nErrorCode, int nCurCount, int nTotalCount);
}
