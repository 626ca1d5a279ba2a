namespace IP_Installer.CommonEnum
{
    /// <summary>
    /// Layout of the option list of the video setup screen.
    /// </summary>
    public static class CommonEnumHelpers
    {
        /// <summary>The column that holds a row's editor.</summary>
        public const int COMBOBOX_COLUMN = 2;

        /// <summary>GetCurrentRow's answer for an option that has no row.</summary>
        public const int NO_EXIST_ROW = -1;

        /// <summary>The option rows, in the order of the option titles (_listViewDictionary).</summary>
        public enum IndexNum
        {
            DEFAULT_PROFILE = 0,
            EMAIL_FTP_PROFILE,
            RECORD_PROFILE,
            RESOLUTION,
            FRAMERATE,
            COMPRESION,
            BIT_RATE,
            BITRATE_CONTROL,
            ENCODING_PRIORITY,
            GOPSIZE,
            H264_PROFILE,
            H264_ENTROPY_CODING,
            VIEW_MODE_TYPE,
            AUDIOINPUT_ENABLE,
            H264_DYNAMIC_GOV_ENABLE,
            H264_DYNAMIC_GOV_SIZE,
            H264_DYNAMIC_FPS_ENABLE,
            H264_DYNAMIC_FPS,
        }
    }
}
