/*
 * Handler signature that delivers a device ID and a recording time as an int, the same shape as
 * the end-recording-time handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetStartRecordingTimeEventHandler(int nDeviceID, int tRecUTC);
}
