/*
 * Handler signature that delivers a device ID and an error code, followed by eight integer limits
 * on groups, users, names, user IDs and password length.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetPermissionCapacityEventHandler(int nDeviceID, int nErrorCode, int nMaxGroup, int nMaxUser, int nMaxUserPerGroup, int nMaxUserName, int nMaxGroupName, int nMaxUserID, int nMaxPassword, int nMinPassword);
}
