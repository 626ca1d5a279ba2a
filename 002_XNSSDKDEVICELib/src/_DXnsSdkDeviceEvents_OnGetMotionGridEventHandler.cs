/*
 * Handler signature that passes IDs, grid width and height, and pGridArray as a plain 32-bit int.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetMotionGridEventHandler(int nDeviceID, int nControlID, int nGridWidth, int nGridHeight, int pGridArray);
}
