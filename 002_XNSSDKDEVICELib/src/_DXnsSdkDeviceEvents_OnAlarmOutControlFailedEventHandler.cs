/*
 * Handler signature that reports a device ID, a control ID and an integer error code.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnAlarmOutControlFailedEventHandler(int nDeviceID, int nControlID, int nErrorCode);
}
