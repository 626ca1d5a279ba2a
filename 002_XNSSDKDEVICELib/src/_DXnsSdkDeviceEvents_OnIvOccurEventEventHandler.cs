/*
 * Handler signature that passes device and control IDs, a time int and an integer nIvType.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnIvOccurEventEventHandler(int nDeviceID, int nControlID, int tEventUTC, int nIvType);
}
