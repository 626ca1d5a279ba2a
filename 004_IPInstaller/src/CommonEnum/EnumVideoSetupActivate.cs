/*
 * Bit flags held in a long, marking which video setup values to act on, from DefaultProfile at bit
 * 0 to VOIPProfile at bit 37. Bits 31 and above shift a long one. Shifting the int literal 1 by 31
 * gives a negative int, and shifting it by 32 wraps back to 1, which would collide with
 * DefaultProfile. For example, Resolution | Bitrate is 8 + 64 = 72.
 */
using System;

namespace IP_Installer.CommonEnum
{
    [Flags]
    public enum EnumVideoSetupActivate : long
    {
        None = 0,
        DefaultProfile = 1 << 0,
        EmailFtpProfile = 1 << 1,
        RecordProfile = 1 << 2,
        Resolution = 1 << 3,
        Framerate = 1 << 4,
        Compression = 1 << 5,
        Bitrate = 1 << 6,
        Bitratecontrol = 1 << 7,
        EncodignPriority = 1 << 8,
        GopSize = 1 << 9,
        VideoSelect = 1 << 10,
        BncONOff = 1 << 11,
        ProfileName = 1 << 12,
        Codec = 1 << 13,
        H264Profile = 1 << 14,
        H265Profile = 1 << 15,
        ViewModeType = 1 << 16,
        AudioInputEnable = 1 << 17,
        H264DynamicGovEnable = 1 << 18,
        H264DynamicGovSize = 1 << 19,
        H264DynamicFPSEnable = 1 << 20,
        H264DynamicFPS = 1 << 21,
        H265DynamicGovEnable = 1 << 22,
        H265DynamicGovSize = 1 << 23,
        H265DynamicFPSEnable = 1 << 24,
        H265DynamicFPS = 1 << 25,
        H264EntropyCoding = 1 << 26,
        H265EntropyCoding = 1 << 27,
        FixedFrameRateProfile = 1 << 28,
        H264SmartCodecEnable = 1 << 29,
        H265SmartCodecEnable = 1 << 30,
        DigitalPTZProfile = ((long)1 << 31),
        ATCTrigger = ((long)1 << 32),
        ATCEventType = ((long)1 << 33),
        ATCMode = ((long)1 << 34),
        ATCSensitivity = ((long)1 << 35),
        ATCLimit = ((long)1 << 36),
        VOIPProfile = ((long)1 << 37)

    }
}
