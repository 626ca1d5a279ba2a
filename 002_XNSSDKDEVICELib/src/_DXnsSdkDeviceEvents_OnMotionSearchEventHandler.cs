/*
 * Handler signature that passes device and control IDs, with hTimeline as a plain 32-bit int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnMotionSearchEventHandler(int nDeviceID, int nControlID, int hTimeline);
}
