/*
 * Translates between H265Profile values and the strings "BaseLine", "Main" and "High" in both
 * directions, and falls back to BaseLine for anything unmatched.
 */
namespace IP_Installer.Common.VideoSetup
{
    using IP_Installer.CommonEnum;

    /// <summary>
    /// ConvertH265Profile
    /// </summary>
    public static class ConvertH265Profile
    {
        /// <summary>
        /// Converts the profile to its device name
        /// </summary>
        public static string Convert(H265Profile profile)
        {
            switch (profile)
            {
                case H265Profile.BaseLine:
                    return "BaseLine";
                case H265Profile.Main:
                    return "Main";
                case H265Profile.High:
                    return "High";
                // Any other enum value, such as one cast from an unlisted integer, becomes
                // "BaseLine".
                default:
                    return "BaseLine";
            }
        }

        /// <summary>
        /// Converts the device name to the profile
        /// </summary>
        public static H265Profile Convert(string profile)
        {
            // Matching is exact and case-sensitive, so "high", "High " or null reach the default
            // and become BaseLine.
            switch (profile)
            {
                case "BaseLine":
                    return H265Profile.BaseLine;
                case "Main":
                    return H265Profile.Main;
                case "High":
                    return H265Profile.High;
                default:
                    return H265Profile.BaseLine;
            }
        }
    }
}
