/*
 * Date and time split into unsigned 16-bit fields, in the same order as the Windows SYSTEMTIME
 * structure; each field's range is noted beside it.
 */
using System;

namespace IP_Installer.Common
{
    public struct SystemTime
    {
        public UInt16 WYear;	// 2000
        public UInt16 WMonth;	// 1 ~ 12
        public UInt16 WDayOfWeek;	// 0 ~ 6
        public UInt16 WDay;	// 1 ~ 31
        public UInt16 WHour;	// 0 ~ 23
        public UInt16 WMinute;	// 0 ~ 59
        public UInt16 WSecond;	// 0 ~ 59
        public UInt16 WMilliseconds;	// 0 ~ 999
    }
}
