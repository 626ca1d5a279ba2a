namespace IP_Installer.Common.VideoSetup
{
    using IP_Installer.CommonEnum;

    /// <summary>
    /// ConvertH264EntropyCoding
    /// </summary>
    public static class ConvertH264EntropyCoding
    {
        /// <summary>
        /// Converts the entropy coding to its device name
        /// </summary>
        public static string Convert(H264EntropyCoding entropyCoding)
        {
            // Only CAVLC has its own case; every other value, including ones cast from
            // out-of-range integers, is sent to the device as "CABAC".
            switch (entropyCoding)
            {
                case H264EntropyCoding.CAVLC:
                    return "CAVLC";
                default:
                    return "CABAC";
            }
        }

        /// <summary>
        /// Converts the device name to the entropy coding
        /// </summary>
        public static H264EntropyCoding Convert(string entropyCoding)
        {
            // Matching is exact and case-sensitive, so "cavlc", null or an empty string all fall
            // to the default and read back as CABAC.
            switch (entropyCoding)
            {
                case "CABAC":
                    return H264EntropyCoding.CABAC;
                case "CAVLC":
                    return H264EntropyCoding.CAVLC;
                // Unknown device names map to CABAC, which means a read followed by a write can
                // silently turn an unexpected value into CABAC.
                default:
                    return H264EntropyCoding.CABAC;
            }
        }
    }
}
