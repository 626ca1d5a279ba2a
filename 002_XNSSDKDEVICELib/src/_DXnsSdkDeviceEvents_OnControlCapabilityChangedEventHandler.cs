/*
 * Handler signature that passes device and control IDs plus an integer capability mask.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnControlCapabilityChangedEventHandler(int nDeviceID, int nControlID, int nCapabilityMask);
}
