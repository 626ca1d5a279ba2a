/*
 * Handler signature that passes a device ID, tStart and tEnd as ints, a track number and a track
 * value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnSearchOverLapEventHandler(int nDeviceID, int tStart, int tEnd, int nTrackNum, int nTrackValue);
}
