/*
 * Handler signature whose only parameter is the device ID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnHDDNumChangedEventHandler(int nDeviceID);
}
