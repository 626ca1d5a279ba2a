/*
 * Holds video stream figures as plain integers: codec type, frame rate, I-frame and P-frame
 * counts, and bitrate. Every property just reads or writes its backing field without checks, so
 * any value, negatives included, is stored as given.
 */
namespace IP_Installer.Common
{
    class VideoFrameInfo
    {
        /// <summary>
        /// The codec is kept as a raw integer, and this class does not map it to a name.
        /// </summary>
        private int codecType;
        private int frameRate;
        private int iFrameCount;
        private int pFrameCount;
        private int bitrate;

        public int Bitrate
        {
            get
            {
                return bitrate;
            }

            set
            {
                bitrate = value;
            }
        }

        public int PFrameCount
        {
            get
            {
                return pFrameCount;
            }

            set
            {
                pFrameCount = value;
            }
        }

        public int IFrameCount
        {
            get
            {
                return iFrameCount;
            }

            set
            {
                iFrameCount = value;
            }
        }

        public int FrameRate
        {
            get
            {
                return frameRate;
            }

            set
            {
                frameRate = value;
            }
        }

        public int CodecType
        {
            get
            {
                return codecType;
            }

            set
            {
                codecType = value;
            }
        }
    }
}
