/*
 * Handler signature that reports device and control IDs, an error code, an integer progress value,
 * and tStart and tEnd as ints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnBackupProgressEventHandler(int nDeviceID, int nControlID, int nErrorCode, int nProgress, int tStart, int tEnd);
}
