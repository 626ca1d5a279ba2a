/*
 * Handler signature that passes IDs, an integer error code, and pan, tilt and zoom as ints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetPtzPosEventHandler(int nDeviceID, int nControlID, int nErrorCode, int nPan, int nTilt, int nZoom);
}
