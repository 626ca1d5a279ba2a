/*
 * Handler signature with only device and control IDs; the name itself is not delivered to the
 * handler.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnControlRemoteNameChangedEventHandler(int nDeviceID, int nControlID);
}
