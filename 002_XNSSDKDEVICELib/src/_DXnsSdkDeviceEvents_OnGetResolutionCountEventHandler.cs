/*
 * Handler signature that passes only a device ID and an integer count.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetResolutionCountEventHandler(int nDeviceID, int nCount);
}
