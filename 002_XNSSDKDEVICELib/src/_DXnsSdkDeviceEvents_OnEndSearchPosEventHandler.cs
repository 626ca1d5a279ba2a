/*
 * Handler signature that carries a device ID and an integer error code, with no control ID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnEndSearchPosEventHandler(int nDeviceID, int nErrorCode);
}
