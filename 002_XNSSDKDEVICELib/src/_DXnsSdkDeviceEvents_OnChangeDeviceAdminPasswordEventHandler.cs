/*
 * Handler signature that carries only a device ID and an integer error code, with no control ID.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnChangeDeviceAdminPasswordEventHandler(int nDeviceID, int nErrorCode);
}
