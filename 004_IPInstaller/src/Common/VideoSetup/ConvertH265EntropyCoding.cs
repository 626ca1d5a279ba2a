namespace IP_Installer.Common.VideoSetup
{
    using IP_Installer.CommonEnum;

    /// <summary>
    /// ConvertH265EntropyCoding
    /// </summary>
    public static class ConvertH265EntropyCoding
    {
        /// <summary>
        /// Converts the entropy coding to its device name
        /// </summary>
        public static string Convert(H265EntropyCoding entropyCoding)
        {
            // Only CAVLC has its own case; every other value, including ones cast from
            // out-of-range integers, is sent to the device as "CABAC".
            switch (entropyCoding)
            {
                case H265EntropyCoding.CAVLC:
                    return "CAVLC";
                default:
                    return "CABAC";
            }
        }

        /// <summary>
        /// Converts the device name to the entropy coding
        /// </summary>
        public static H265EntropyCoding Convert(string entropyCoding)
        {
            // Matching is exact and case-sensitive, so "cavlc", null or an empty string all fall
            // to the default and read back as CABAC.
            switch (entropyCoding)
            {
                case "CABAC":
                    return H265EntropyCoding.CABAC;
                case "CAVLC":
                    return H265EntropyCoding.CAVLC;
                // Unknown device names map to CABAC, which means a read followed by a write can
                // silently turn an unexpected value into CABAC.
                default:
                    return H265EntropyCoding.CABAC;
            }
        }
    }
}
