/*
 * Handler signature that passes IDs, a sensor number and an event time int; here the time comes
 * last.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnSensorEventEventHandler(int nDeviceID, int nControlID, int nSensorNumber, int tEventUTC);
}
