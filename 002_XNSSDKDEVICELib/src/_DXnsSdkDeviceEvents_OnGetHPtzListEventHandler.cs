/*
 * Handler signature that passes IDs, a type int, and hHptzList, which arrives as a plain 32-bit
 * int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetHPtzListEventHandler(int nDeviceID, int nControlID, int nType, int hHptzList);
}
