/*
 * Handler signature that passes a device ID and four temperature readings typed as float, although
 * their names carry an n prefix.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetTemperatureEventHandler(int nDeviceID, float nCenter, float nMinimum, float nMaximum, float nAverage);
}
