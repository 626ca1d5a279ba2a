/*
 * Handler signature that passes a device ID, a control ID, an integer status and an nReserved
 * integer.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnAreaZoomMovingEventHandler(int nDeviceID, int nControlID, int nStatus, int nReserved);
}
