/*
 * Handler signature that passes a device ID, an error code, a device status int and an HDD
 * condition int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnDeviceStatusChangedEventHandler(int nDeviceID, int nErrorCode, int nDeviceStatus, int nHddCondition);
}
