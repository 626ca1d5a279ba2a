/*
 * Handler signature that delivers a device ID and a recording time value as an int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetEndRecordingTimeEventHandler(int nDeviceID, int tRecUTC);
}
