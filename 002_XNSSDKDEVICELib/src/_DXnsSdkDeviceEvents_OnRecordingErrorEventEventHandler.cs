/*
 * Handler signature that passes a device ID and an event time as an int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnRecordingErrorEventEventHandler(int nDeviceID, int tEventUTC);
}
