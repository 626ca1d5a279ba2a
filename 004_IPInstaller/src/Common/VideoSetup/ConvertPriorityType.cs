namespace IP_Installer.Common.VideoSetup
{
    using IP_Installer.CommonEnum;

    /// <summary>
    /// ConvertPriorityType
    /// </summary>
    public static class ConvertPriorityType
    {
        /// <summary>
        /// Converts the encoding priority to its device name
        /// </summary>
        public static string Convert(EncodingPriority priority)
        {
            // The device name differs from the enum name here: Compression is sent as
            // "CompressionLevel". Any value with no case of its own is sent as "FrameRate".
            switch (priority)
            {
                case EncodingPriority.FrameRate:
                    return "FrameRate";
                case EncodingPriority.Compression:
                    return "CompressionLevel";
                default:
                    return "FrameRate";
            }
        }

        /// <summary>
        /// Converts the device name to the encoding priority
        /// </summary>
        public static EncodingPriority Convert(string priority)
        {
            // Only the exact string "CompressionLevel" maps to Compression; "Compression", null or
            // any other text reads back as FrameRate.
            switch (priority)
            {
                case "FrameRate":
                    return EncodingPriority.FrameRate;
                case "CompressionLevel":
                    return EncodingPriority.Compression;
                default:
                    return EncodingPriority.FrameRate;
            }
        }
    }
}
