/*
 * Handler signature that passes a device ID and an HDD number, the same shape as OnHDDFailed.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnHDDFulledEventHandler(int nDeviceID, int nHDDNumber);
}
