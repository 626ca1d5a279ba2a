/*
 * Handler signature that carries a device ID and an integer error code.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnShutDownEventHandler(int nDeviceID, int nErrorCode);
}
