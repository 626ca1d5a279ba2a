/*
 * Handler signature that passes device and control IDs and an integer error code.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnTalkFailedEventHandler(int nDeviceID, int nControlID, int nErrorCode);
}
