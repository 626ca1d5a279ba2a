/*
 * Handler signature that passes device and control IDs and an event time as an int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnMotionEventEventHandler(int nDeviceID, int nControlID, int tEventUTC);
}
