/*
 * Handler signature that extends the OnGetPtzPos parameters with a trailing integer nSpeed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetPtzPosSpeedEventHandler(int nDeviceID, int nControlID, int nErrorCode, int nPan, int nTilt, int nZoom, int nSpeed);
}
