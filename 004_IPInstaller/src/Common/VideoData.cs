/*
 * Holds one video profile's settings as plain get/set properties, with no logic or checks of its
 * own. The string properties start empty instead of null. The enum properties that are given no
 * default start at their zero value.
 */
using IP_Installer.CommonEnum;

namespace IP_Installer.Common
{
    /// <summary>
    /// One video profile as the video setup screens edit it and the device classes send it.
    /// IsActivate flags which of the values were chosen and must be sent.
    /// </summary>
    public class VideoData
    {
        public EnumVideoSetupActivate IsActivate { get; set; } = EnumVideoSetupActivate.None;
        public bool IsAdd { get; set; }
        public int SetPolicyCount { get; set; }
        public int ProfileNumber { get; set; }
        public string ProfileName { get; set; } = "";
        public bool IsDefaultProfile { get; set; }
        public bool IsEmailFtpProfile { get; set; }
        public bool IsRecordProfile { get; set; }
        public bool IsFixedFrameRateProfile { get; set; }
        public bool IsVoIPProfile { get; set; }
        public bool IsDigitalPTZProfile { get; set; }
        /// <summary>
        /// Starts as MJPEG, so a profile whose codec is never set reads as MJPEG rather than as an
        /// unset value.
        /// </summary>
        public EncodingType CodecType { get; set; } = EncodingType.MJPEG;
        public VideoSelect VideoSelect { get; set; } = VideoSelect.Nouse;
        public string Resoultion { get; set; } = "";
        public int Framerate { get; set; }
        public int Compression { get; set; }
        public int Bitrate { get; set; }
        public BitrateControl BitControl { get; set; } = BitrateControl.NONE;
        public EncodingPriority EncodingPriority { get; set; }
        public int GopSize { get; set; }
        /// <summary>
        /// The H.264 and H.265 settings live in separate properties, so one instance can carry
        /// values for both codecs at once.
        /// </summary>
        public H264Profile ProfileH264 { get; set; }
        public H264EntropyCoding H264EntropyCoding { get; set; }
        public bool IsH264DynamicGovEnable { get; set; }
        public int H264DynamicGovSize { get; set; }
        public bool IsH264DynamicFPSEnable { get; set; }
        public int H264DynamicFPS { get; set; }
        public bool IsH264SmartCodecEnable { get; set; }
        public H265Profile ProfileH265 { get; set; }
        public H265EntropyCoding H265EntropyCoding { get; set; }
        public bool IsH265DynamicGovEnable { get; set; }
        public int H265DynamicGovSize { get; set; }
        public bool IsH265DynamicFPSEnable { get; set; }
        public int H265DynamicFPS { get; set; }
        public bool IsH265SmartCodecEnable { get; set; }
        public string ViewModeType { get; set; } = "";
        public bool IsAudioInputEnable { get; set; }
        /// <summary>
        /// Nullable, unlike the other flags, so null is a third state beside on and off.
        /// </summary>
        public bool? IsBncOn { get; set; }
        public string VideoOutputType { get; set; } = "";
        public bool HorizontalFlipEnable { get; set; }
        public bool VerticalFlipEnable { get; set; }
        /// <summary>
        /// Rotate and the ATC settings are free text rather than enums, so any string can be set
        /// here.
        /// </summary>
        public string Rotate { get; set; } = "";
        public string ATCMode { get; set; } = "";
        public string ATCEventType { get; set; } = "";
        public string ATCTrigger { get; set; } = "";
        public string ATCSensitivity { get; set; } = "";
        /// <summary>
        /// Starts at 0, like every int property of this class.
        /// </summary>
        public int ATCLimit { get; set; }
    }
}
