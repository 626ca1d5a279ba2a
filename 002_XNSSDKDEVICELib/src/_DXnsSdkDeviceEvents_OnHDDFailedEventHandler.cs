/*
 * Handler signature that passes a device ID and an HDD number.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnHDDFailedEventHandler(int nDeviceID, int nHDDNumber);
}
