/*
 * Handler signature that passes a device ID, a time int, then a control ID and a status; here the
 * time comes before the control ID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnRecordingStatusChangedEventHandler(int nDeviceID, int tEventUTC, int nControlID, int nStatus);
}
