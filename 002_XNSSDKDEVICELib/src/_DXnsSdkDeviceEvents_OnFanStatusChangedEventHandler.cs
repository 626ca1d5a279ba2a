/*
 * Handler signature that passes a device ID, a time int, a fan number and an integer status.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnFanStatusChangedEventHandler(int nDeviceID, int tEventUTC, int nFanNo, int nStatus);
}
