/*
 * Handler signature that passes device and control IDs and an event time int, the same shape as
 * the OnVideoLossEnd handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnVideoLossEventEventHandler(int nDeviceID, int nControlID, int tEventUTC);
}
