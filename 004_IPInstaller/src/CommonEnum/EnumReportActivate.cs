/*
 * Bit flags, one per report item, from Ready at bit 0 to OpenSDK at bit 23. They are combined with
 * OR and tested with HasFlag or a bitwise AND. For example, Profile | MotionDetection is 2 + 16 =
 * 18. None, zero, means no item.
 */
using System;

namespace IP_Installer.CommonEnum
{
    [Flags]
    public enum EnumReportActivate
    {
        None = 0,
        Ready = 1 << 0,
        Profile = 1 << 1,
        ProfilePolicy = 1 << 2,
        TamperingDetection = 1 << 3,
        MotionDetection = 1 << 4,
        ObjectDetection = 1 << 5,
        PeopleCounting = 1 << 6,
        NetworkDisconnection = 1 << 7,
        QueueManage  = 1 << 8,
        Heatmap = 1 << 9,
        SystemTime = 1 << 10,
        Image = 1 << 11,
        ImageEnd = 1 << 12,
        SSL = 1 << 13,
        TLS = 1 << 14,
        WiseStream = 1 << 15,
        Cret802dot1x = 1 << 16,
        Videoanalysis2Check = 1 << 17,
        WiseAIObjectDetection = 1 << 18,
        WiseAIBestShot = 1 << 19,
        WiseAIObjectDetectionOptions = 1 << 20,
        WiseAIBestShotOptions = 1 << 21,
        DNS = 1 << 22,
        OpenSDK = 1 << 23,
    }
}
