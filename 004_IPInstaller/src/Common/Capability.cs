using System;
using System.Collections.Generic;
using System.Text;

namespace IP_Installer.Common
{
    /// <summary>
    /// Capability values for one camera model. Every value is stored as text, as read, with no
    /// numeric parsing.
    /// </summary>
    public class Capability
    {
        /// <summary>
        /// Model
        /// </summary>
        public string StrModelName;
        /// <summary>
        /// Primary Stream Resolution
        /// </summary>
        public string StrVideoResolution;
        /// <summary>
        /// Primary Stream Resolution Index
        /// </summary>
        public string StrVideoResolutionIndex;
        /// <summary>
        /// Secondary Stream Resolution
        /// </summary>
        public string StrVideoResolution2Mega;
        /// <summary>
        /// Secondary Stream Resolution Index
        /// </summary>
        public string StrVideoResolution2MegaIndex;
        /// <summary>
        /// Secondary Stream 3M Resolution
        /// </summary>
        public string StrVideoResolution3Mega;
        /// <summary>
        /// Secondary Stream 3M Resolution Index
        /// </summary>
        public string StrVideoResolution3MegaIndex;
        /// <summary>
        /// Secondary Stream 5M Resolution
        /// </summary>
        public string StrVideoResolution5Mega;
        /// <summary>
        /// Secondary Stream 5M Resolution Index
        /// </summary>
        public string StrVideoResolution5MegaIndex;
        /// <summary>
        /// 코텍 H.Max bit rate
        /// </summary>
        public string StrVideoVbrMaximumBitrateMjpeg;
        /// <summary>
        /// 코텍 H.Max bit rate - recording profile
        /// </summary>
        public string StrVideoVbrMaximumBitrateMjpegRecordProfile;
        /// <summary>
        /// 코텍 H.Max bit rate
        /// </summary>
        public string StrVideoVbrMaximumBitrateH264;
        /// <summary>
        /// 코텍 H.Max bit rate - recording profile
        /// </summary>
        public string StrVideoVbrMaximumBitrateH264RecordProfile;
        /// <summary>
        /// 코텍 H.Max bit rate
        /// </summary>
        public string StrVideoVbrMaximumBitrateH265;
        /// <summary>
        /// 코텍 H.Max bit rate - recording profile
        /// </summary>
        public string StrVideoVbrMaximumBitrateH265RecordProfile;
        /// <summary>
        /// 코텍 H.Max bit rate
        /// </summary>
        public string StrVideoVbrMaximumBitrateMpeg4;
        /// <summary>
        /// 코텍 H.Max bit rate - recording profile
        /// </summary>
        public string StrVideoVbrMaximumBitrateMpeg4RecordProfile;
        /// <summary>
        /// Jpeg Compression
        /// </summary>
        public string StrVideoCompression;
        /// <summary>
        /// 1M
        /// </summary>
        public string StrVideoFramerate;
        /// <summary>
        /// 1M Event Frame Rate Profile
        /// </summary>
        public string StrVideoFramerateEventProfile;
        /// <summary>
        /// 2M MJPEG
        /// </summary>
        public string StrVideoFramerateMjpeg2Mega;
        /// <summary>
        /// 3M MJPEG
        /// </summary>
        public string StrVideoFramerateMjpeg3Mega;
        /// <summary>
        /// 5M MJPEG
        /// </summary>
        public string StrVideoFramerateMjpeg5Mega;
        /// <summary>
        /// 2M H264
        /// </summary>
        public string StrVideoFramerateH2642Mega;
        /// <summary>
        /// 3M H264
        /// </summary>
        public string StrVideoFramerateH2643Mega;
        /// <summary>
        /// 5M H264
        /// </summary>
        public string StrVideoFramerateH2645Mega;
        /// <summary>
        /// 2M H265
        /// </summary>
        public string StrVideoFramerateH2652Mega;
        /// <summary>
        /// 3M H265
        /// </summary>
        public string StrVideoFramerateH2653Mega;
        /// <summary>
        /// 5M H265
        /// </summary>
        public string StrVideoFramerateH2655Mega;
        /// <summary>
        /// 2M MPEG4
        /// </summary>
        public string StrVideoFramerateMpeg4;
        /// <summary>
        /// GovLength
        /// </summary>
        public string StrVideoGop;
        /// <summary>
        /// GovLength2M
        /// </summary>
        public string StrVideoGop2Mega;
        /// <summary>
        /// GovLength3M
        /// </summary>
        public string StrVideoGop3Mega;
        /// <summary>
        /// GovLength5M
        /// </summary>
        public string StrVideoGop5Mega;
        /// <summary>
        /// Number of profile
        /// </summary>
        public string StrVideoNumProfile;
        /// <summary>
        /// Encoding type
        /// </summary>
        public string StrVideoEncoding;
        /// <summary>
        /// Target Bit Rate
        /// </summary>
        public List<string> StrVideoTargetBitrate = new List<string>();
        /// <summary>
        /// Target Bit Rate - Recording profile
        /// </summary>
        public List<string> StrVideoTargetBitrateRecordProfile = new List<string>();
    }
}
