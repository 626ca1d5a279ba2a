using System;
using System.Linq;
using IP_Installer.CommonEnum;

namespace IP_Installer.Common
{
    /// <summary>
    /// Video capabilities of cameras that do not describe themselves (no SUNAPI), taken from one
    /// fixed table for all such models: the codecs, the profile numbers each job uses, the
    /// resolutions by index (NTSC/PAL, or a megapixel mode), the frame rates and bitrate ranges.
    /// </summary>
    public static class StaticDeviceInfo
    {
        private static readonly string[] ResolutionsNtsc = { "704x480", "640x480", "352x240", "320x240", "176x120" };
        private static readonly string[] ResolutionsPal = { "704x576", "640x480", "352x288", "320x240", "176x144" };
        private static readonly string[] ResolutionsMega = { "1920x1080", "1280x1024", "1280x960", "1280x720", "1024x768", "800x600", "640x480", "320x240" };

        public static string GetDefaultCodec(string modelName)
        {
            return "MJPEG,MPEG4,H.264";
        }

        /// <summary>These cameras have a single sensor mode, so there is no mode to choose.</summary>
        public static string GetDefaultVideoSelectMode(string modelName)
        {
            return "";
        }

        public static bool IsSupportVideoSelect(string modelName)
        {
            return false;
        }

        /// <summary>Only encoders and cameras with an analog output (BNC) have a video output to switch.</summary>
        public static bool IsSupportVideoOutput(string modelName)
        {
            return modelName != null && modelName.IndexOf("Encoder", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Profile number of the live profile: one fixed profile per codec.</summary>
        public static string GetDefaultProfile(string modelName, EncodingType codecType)
        {
            return codecType == EncodingType.H265 ? "" : ((int)codecType + 1).ToString();
        }

        /// <summary>Snapshots for e-mail and FTP are JPEG, so only MJPEG has such a profile.</summary>
        public static string GetEmailFtpProfile(string modelName, EncodingType codecType)
        {
            return codecType == EncodingType.MJPEG ? "1" : "";
        }

        public static string GetRecordProfile(string modelName, EncodingType codecType)
        {
            return codecType == EncodingType.H264 ? "3" : "";
        }

        public static string GetResolution(VideoSelect videoSelect)
        {
            return string.Join(",", Resolutions(videoSelect, "NTSC"));
        }

        public static void GetResolutionIndexToString(string modelName, VideoSelect videoSelect, string broadcasting, int index, out string resolution)
        {
            string[] list = Resolutions(videoSelect, broadcasting);
            resolution = index >= 0 && index < list.Length ? list[index] : "";
        }

        public static void GetResolutionStringToIndex(string modelName, VideoSelect videoSelect, string format, string resolution, out int index)
        {
            index = Array.IndexOf(Resolutions(videoSelect, format), resolution);
        }

        /// <summary>1 up to the full rate of the video format (25 for PAL, 30 otherwise); e-mail snapshots up to 5.</summary>
        public static string GetFramrate(string modelName, EncodingType codecType, VideoSelect videoSelect, string resolution, bool email, string format)
        {
            int max = email ? 5 : ("PAL".Equals(format, StringComparison.OrdinalIgnoreCase) ? 25 : 30);
            return string.Join(",", Enumerable.Range(1, max));
        }

        /// <summary>"min-max" in kbps; MJPEG needs the most, VBR allows a lower floor, a record profile the full range.</summary>
        public static string GetTargetBitrateRange(string modelName, EncodingType codecType, string resolution, BitrateControl bitrateControl, bool record)
        {
            int max = codecType == EncodingType.MJPEG ? 20480 : (codecType == EncodingType.MPEG4 ? 10240 : 8192);
            int min = bitrateControl == BitrateControl.VBR || record ? 64 : 256;
            return min + "-" + max;
        }

        private static string[] Resolutions(VideoSelect videoSelect, string format)
        {
            if (videoSelect != VideoSelect.Nouse)
                return ResolutionsMega;
            return "PAL".Equals(format, StringComparison.OrdinalIgnoreCase) ? ResolutionsPal : ResolutionsNtsc;
        }
    }
}
