/*
 * Maps string keys to ResolutionInfoData through one read-write property over a private field.
 */
namespace IP_Installer.Common.VideoSetup
{
    using System.Collections.Generic;

    /// <summary>
    /// Model
    /// </summary>
    public class CodecInfoData
    {
        /// <summary>
        /// ResolutionInfoList
        /// </summary>
        public Dictionary<string, ResolutionInfoData> ResolutionInfoList
        {
            get
            {
                return this.resolutionInfoList;
            }

            set
            {
                this.resolutionInfoList = value;
            }
        }

        /// <summary>
        /// Starts empty, so a fresh instance yields an empty dictionary rather than null until the
        /// setter replaces it.
        /// </summary>
        private Dictionary<string, ResolutionInfoData> resolutionInfoList = new Dictionary<string, ResolutionInfoData>();
    }
}
