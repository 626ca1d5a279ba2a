/*
 * Handler signature that passes a device ID, a command ID, a data length, and pRecvData as a plain
 * 32-bit int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnRecvSerialDataEventHandler(int nDeviceID, int nCmdID, int nRecvDataLength, int pRecvData);
}
