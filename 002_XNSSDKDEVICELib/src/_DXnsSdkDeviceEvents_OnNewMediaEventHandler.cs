/*
 * Handler signature that passes IDs, a media type, hMediaData as a plain 32-bit int, and input
 * type, frame type, frame time, frame size and timestamp ints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnNewMediaEventHandler(int nDeviceID, int nControlID, int nMediaType, int hMediaData, int nInputType, int nFrameType, int nFrameTime, int nFrameSize, int nTimestamp);
}
