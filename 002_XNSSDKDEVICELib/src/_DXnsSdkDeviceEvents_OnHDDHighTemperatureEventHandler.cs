/*
 * Handler signature that passes a device ID, a time int, an HDD number and an integer status.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnHDDHighTemperatureEventHandler(int nDeviceID, int tEventUTC, int nHDDNumber, int nStatus);
}
