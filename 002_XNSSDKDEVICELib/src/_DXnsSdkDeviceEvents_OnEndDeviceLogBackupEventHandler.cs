/*
 * Handler signature with the same four parameters, in the same order, as the OnDeviceLogBackup
 * handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnEndDeviceLogBackupEventHandler(int nDeviceID, int nErrorCode, int nCurCount, int nTotalCount);
}
