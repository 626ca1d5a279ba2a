/*
 * Handler signature shaped like the OnGetPtzPos one, but with pan, tilt and zoom delivered as
 * floats instead of ints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetPtzPosNormalizeEventHandler(int nDeviceID, int nControlID, int nErrorCode, float fPan, float fTilt, float fZoom);
}
