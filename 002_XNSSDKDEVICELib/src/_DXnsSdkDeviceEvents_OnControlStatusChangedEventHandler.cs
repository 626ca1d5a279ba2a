/*
 * Handler signature that passes device and control IDs, an integer error code and an integer
 * status mask.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnControlStatusChangedEventHandler(int nDeviceID, int nControlID, int nErrorCode, int nStatusMask);
}
