/*
 * Handler signature that passes a device ID, a time int and an integer status, the same shape as
 * the CPU handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnRAMHighConsumptionEventHandler(int nDeviceID, int tEventUTC, int nStatus);
}
