/*
 * Handler signature that passes only a device ID, a time value as an int, and an integer status.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnCPUHighConsumptionEventHandler(int nDeviceID, int tEventUTC, int nStatus);
}
