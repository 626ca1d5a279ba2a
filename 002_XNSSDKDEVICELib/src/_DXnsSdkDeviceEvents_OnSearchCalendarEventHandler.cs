/*
 * Handler signature that passes device and control IDs and an integer nRecDay.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnSearchCalendarEventHandler(int nDeviceID, int nControlID, int nRecDay);
}
