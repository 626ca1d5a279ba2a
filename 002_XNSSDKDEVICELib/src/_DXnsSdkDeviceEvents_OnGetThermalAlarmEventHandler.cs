/*
 * Handler signature that passes a device ID and minimum and maximum ints, then four groups of
 * enable, condition and temperature ints for the Cnt, Min, Max and Avg sets, in that order.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace XNSSDKDEVICELib
{
  [ComVisibleAttribute(false)]
  public delegate void _DXnsSdkDeviceEvents_OnGetThermalAlarmEventHandler(int nDeviceID, int nMinimum, int nMaximum, int bCntEnable, int nCntCondition, int nCntTemperature, int bMinEnable, int nMinCondition, int nMinTemperature, int bMaxEnable, int nMaxCondition, int nMaxTemperature, int bAvgEnable, int nAvgCondition, int nAvgTemperature);
}
