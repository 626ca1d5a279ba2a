/*
 * Named media status codes with fixed, non-contiguous hex values.
 */
using System;

namespace IP_Installer.CommonEnum
{
    public enum XnsMediaStatus
    {
        ON = 0x01,
        VideoLoss = 0x11,
        MediaON = 0x13,
        Convert = 0x15,
    }
}
