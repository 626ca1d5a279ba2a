/*
 * Handler signature that passes IDs, a media type, then nFps, nKbps, width, height, codec type, I-
 * and P-frame counts and I- and P-bandwidths, all as ints.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnVideoFrameInfoReceivedEventHandler(int nDeviceID, int nControlID, int nMediaType, int nFps, int nKbps, int nVideoWidth, int nVideoHeight, int nCodecType, int nIFrameCount, int nPFrameCount, int nIBandwidth, int nPBandwidth);
}
