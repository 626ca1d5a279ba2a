/*
 * Holds one device's video capabilities and encoder settings, and computes IsActivate, a set of
 * flags combined with bitwise OR that says which video setup controls apply. Either GetActivation
 * overload resets IsActivate to None, fills the comma-separated option strings, adds flags, and
 * then ends in CommonActivation, which adds codec-dependent flags and overwrites BitrateControl
 * and EncodingPriority. The RemoteDevice overload reads codec keys, sensor modes and resolutions
 * from data held on the device, and the model-name overload asks StaticDeviceInfo instead. Some
 * flags depend on property values the caller must set before calling.
 */
using System;
using System.Collections.Generic;

namespace IP_Installer.Common
{
    public class DeviceVideoSpec
    {
        #region private method

        /// <summary>
        /// Rebuilt from None at the start of both GetActivation overloads, so flags from an earlier
        /// call never carry over.
        /// </summary>
        private CommonEnum.EnumVideoSetupActivate isActivate;
        /// <summary>
        /// Comma-joined codec names after NormalizeCodecName, e.g. "H.264,MJPEG".
        /// </summary>
        private string deviceDefaultCodec = string.Empty;
        private string deviceVideoFormat = string.Empty;
        /// <summary>
        /// Comma-joined sensor capture modes, left empty when the device has no SensorCaptureData.
        /// </summary>
        private string deviceVideoSelect= string.Empty;

        /// <summary>
        /// The three profile strings start empty; GetActivation tests each one against "" to decide
        /// whether to add its flag.
        /// </summary>
        private string defaultProfile = string.Empty;
        private string emailFtpProfile= string.Empty;
        private string recordProfile= string.Empty;

        /// <summary>
        /// Starting as string.Empty keeps the != "" and Equals("") tests in GetActivation from
        /// meeting null unless a caller assigns null.
        /// </summary>
        private string videoResolution = string.Empty;
        private string videoFramerate = string.Empty;
        private string videoCompression = string.Empty;
        private string videoTargetBitrate = string.Empty;
        private string videoBitrateControl = string.Empty;
        private string videoEncodingPriority = string.Empty;
        private string videoGop = string.Empty;
        private string videoh264DynamicGov = string.Empty;
        private string videoh264DynamicGovEnable = string.Empty;
        private string videoh265DynamicGov = string.Empty;
        private string videoh265DynamicGovEnable = string.Empty;
        private string audioIn = string.Empty;

        /// <summary>
        /// Nullable, so an unset capability reads as null rather than as false.
        /// </summary>
        private System.Nullable<bool> videoOutput = null;

        private System.Nullable<bool> videoHallwayView = null;
        private System.Nullable<bool> videoFlipIndividuallyConfigurable = null;
        private System.Nullable<bool> videoMirrorIndividuallyConfigurable = null;
        /// <summary>
        /// The lists start empty rather than null, but their setters accept any list, including
        /// null.
        /// </summary>
        private List<string> viewModeType = new List<string>();
        private List<string> h264Profile = new List<string>();
        private List<string> h264EntropyCoding = new List<string>();
        private List<string> h265Profile = new List<string>();
        private List<string> h265EntropyCoding = new List<string>();

        //for profilenumber
        private bool supportVideoCodecInfoProfileNumber = false;
        /// <summary>
        /// When supportVideoCodecInfoProfileNumber is true, GetCodecInfoList reads per-profile
        /// codec data instead of the single list. The min and max start at 0, and nothing in this
        /// class checks a profile number against them.
        /// </summary>
        private int minProfileNumber = 0;
        private int maxProfileNumber = 0;

        //for channelsystem
        private int minChannelNumber = 0;
        private int maxChannelNumber = 0;

        /// <summary>
        /// The dynamic FPS values are stored as given; only the H264 and H265 cases of
        /// CommonActivation add their flags.
        /// </summary>
        private string h264DynamicFPSEnable = string.Empty;
        private string h264DynamicFPS = string.Empty;

        private string h265DynamicFPSEnable = string.Empty;
        private string h265DynamicFPS = string.Empty;

        #endregion

        #region public method

        public bool IsSupportSnapshot { get; set; }

        public virtual CommonEnum.EnumVideoSetupActivate IsActivate
        {
            get { return this.isActivate; }
            set { this.isActivate = value; }
        }

        public virtual string DeviceDefaultCodec
        {
            get { return this.deviceDefaultCodec; }
            set { this.deviceDefaultCodec = value; }
        }

        public virtual string DeviceVideoSelect
        {
            get { return this.deviceVideoSelect; }
            set { this.deviceVideoSelect = value; }
        }

        public virtual string DeviceFormat
        {
            get { return this.deviceVideoFormat; }
            set { this.deviceVideoFormat = value; }
        }

        public virtual System.Nullable<bool> VideoOutput
        {
            get { return this.videoOutput; }
            set { this.videoOutput = value; }
        }

        public virtual System.Nullable<bool> VideoHallwayView
        {
            get { return this.videoHallwayView; }
            set { this.videoHallwayView = value; }
        }

        public virtual System.Nullable<bool> VideoFlipIndividuallyConfigurable
        {
            get { return this.videoFlipIndividuallyConfigurable; }
            set { this.videoFlipIndividuallyConfigurable = value; }
        }

        public virtual System.Nullable<bool> VideoMirrorIndividuallyConfigurable
        {
            get { return this.videoMirrorIndividuallyConfigurable; }
            set { this.videoMirrorIndividuallyConfigurable = value; }
        }

        //default profile번호
        public virtual string DefaultProfile
        {
            get { return this.defaultProfile; }
            set { this.defaultProfile = value; }
        }

        //record profile 번호와 email/ftp profile번호
        public virtual string EmailFtpProfile
        {
            get { return this.emailFtpProfile; }
            set { this.emailFtpProfile = value; }
        }

        public virtual string RecordProfile
        {
            get { return this.recordProfile; }
            set { this.recordProfile = value; }
        }

        public virtual string Resolution
        {
            get { return this.videoResolution; }
            set { this.videoResolution = value; }
        }

        public virtual string Framerate
        {
            get { return this.videoFramerate; }
            set { this.videoFramerate = value; }
        }

        public virtual string Compression
        {
            get { return this.videoCompression; }
            set { this.videoCompression = value; }
        }

        public virtual string TargetBitrate
        {
            get { return this.videoTargetBitrate; }
            set { this.videoTargetBitrate = value; }
        }

        public virtual string BitrateControl
        {
            get { return this.videoBitrateControl; }
            set { this.videoBitrateControl = value; }
        }

        public virtual string EncodingPriority
        {
            get { return this.videoEncodingPriority; }
            set { this.videoEncodingPriority = value; }
        }

        public virtual string GopSize
        {
            get { return this.videoGop; }
            set { this.videoGop = value; }
        }

        public virtual string H264DynamicGopSize
        {
            get { return this.videoh264DynamicGov; }
            set { this.videoh264DynamicGov = value; }
        }

        public virtual string H264DynamicGovEnable
        {
            get { return this.videoh264DynamicGovEnable; }
            set { this.videoh264DynamicGovEnable = value; }
        }

        public virtual string H265DynamicGopSize
        {
            get { return this.videoh265DynamicGov; }
            set { this.videoh265DynamicGov = value; }
        }

        public virtual string H265DynamicGovEnable
        {
            get { return this.videoh265DynamicGovEnable; }
            set { this.videoh265DynamicGovEnable = value; }
        }

        public virtual string AudioIn
        {
            get { return this.audioIn; }
            set { this.audioIn = value; }
        }

        public List<string> ViewModeType
        {
            get { return this.viewModeType; }
            set { this.viewModeType = value; }
        }

        public List<string> H264Profile
        {
            get { return this.h264Profile; }
            set { this.h264Profile = value; }
        }

        public List<string> H264EntropyCoding
        {
            get { return this.h264EntropyCoding; }
            set { this.h264EntropyCoding = value; }
        }

        public List<string> H265Profile
        {
            get { return this.h265Profile; }
            set { this.h265Profile = value; }
        }

        public List<string> H265EntropyCoding
        {
            get { return this.h265EntropyCoding; }
            set { this.h265EntropyCoding = value; }
        }

        public virtual bool SupportVideoCodecInfoProfileNumber
        {
            get { return this.supportVideoCodecInfoProfileNumber; }
            set { this.supportVideoCodecInfoProfileNumber = value; }
        }

        public virtual int MinProfileNumber
        {
            get { return this.minProfileNumber; }
            set { this.minProfileNumber = value; }
        }

        public virtual int MaxProfileNumber
        {
            get { return this.maxProfileNumber; }
            set { this.maxProfileNumber = value; }
        }

        public virtual int MinChannelNumber
        {
            get { return this.minChannelNumber; }
            set { this.minChannelNumber = value; }
        }

        public virtual int MaxChannelNumber
        {
            get { return this.maxChannelNumber; }
            set { this.maxChannelNumber = value; }
        }
        #endregion

        #region DynamicFPS
        public string H264DynamicFPSEnable
        {
            get { return h264DynamicFPSEnable; }
            set { h264DynamicFPSEnable = value; }
        }

        public string H264DynamicFPS
        {
            get { return h264DynamicFPS; }
            set { h264DynamicFPS = value; }
        }

        public string H265DynamicFPSEnable
        {
            get { return h265DynamicFPSEnable; }
            set { h265DynamicFPSEnable = value; }
        }

        public string H265DynamicFPS
        {
            get { return h265DynamicFPS; }
            set { h265DynamicFPS = value; }
        }
        #endregion

        /// <summary>
        /// Maps a device codec key to a display name: "MPEG4" and "MPEG-4" become "MPEG-4", "H265"
        /// and "H.265" become "H.265", "MJPEG" stays as it is, and every other key, including
        /// "H264" or an unknown name, becomes "H.264".
        /// </summary>
        private string NormalizeCodecName(string codec)
        {
            switch (codec)
            {
                case "MJPEG":
                    return "MJPEG";
                case "MPEG4":
                case "MPEG-4":
                    return "MPEG-4";
                case "H265":
                case "H.265":
                    return "H.265";
                default:
                    return "H.264";
            }
        }

        /// <summary>
        /// Returns the codec table for one profile when the device's own DeviceVideoSpec, not this
        /// instance, has supportVideoCodecInfoProfileNumber set; otherwise it returns the device's
        /// single CodecInfoList. profileNumber is 1-based, so profile 1 reads
        /// ProfileCodecInfoList[0, 0], profile 3 reads [0, 2], and 0 or less throws
        /// IndexOutOfRangeException. The as casts give null if the stored object is of another
        /// type.
        /// </summary>
        public Dictionary<string, Common.VideoSetup.CodecInfoData> GetCodecInfoList(Device.RemoteDevice device, int profileNumber)
        {
            if (device.DeviceVideoSpec.supportVideoCodecInfoProfileNumber == true)
			{
                return device.ProfileCodecInfoList[0, profileNumber - 1] as Dictionary<string, Common.VideoSetup.CodecInfoData>;
			}

			return device.CodecInfoList as Dictionary<string, Common.VideoSetup.CodecInfoData>;
		}

        /// <summary>
        /// Fills the option strings and IsActivate from live data held on the device. Compression,
        /// DefaultProfile, EmailFtpProfile and RecordProfile are not assigned here, so their flags
        /// follow whatever values were set on this object beforehand. The codec table must hold a
        /// key equal to codecType.ToString(), e.g. "H264", or the dictionary indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public void GetActivation(Device.RemoteDevice device, CommonEnum.EncodingType codecType = CommonEnum.EncodingType.MJPEG,
             CommonEnum.VideoSelect videoSelect = CommonEnum.VideoSelect.Nouse, int profileNumber = 1)
        {
            //for codec, select camerea
            this.IsActivate = CommonEnum.EnumVideoSetupActivate.None;
            Dictionary<string, Common.VideoSetup.CodecInfoData> codecinfolist = GetCodecInfoList(device, profileNumber);
            // i counts the items already appended, so a comma goes before each item but the first;
            // keys H264, H265 and MJPEG build "H.264,H.265,MJPEG".
            int i = 0;
            this.DeviceDefaultCodec = "";
            foreach (string codec in codecinfolist.Keys)
            {
                if (i != 0)
                    this.DeviceDefaultCodec += ",";

                this.DeviceDefaultCodec += NormalizeCodecName(codec);

                i++;
            }

			//for multi mode
			Common.VideoSetup.SensorCaptureData sensorCaptureData = device.SensorCaptureData as Common.VideoSetup.SensorCaptureData;

			// The counter is reused, and DeviceVideoSelect is cleared first, so a device without
			// SensorCaptureData ends with an empty mode list and no VideoSelect flag.
			i = 0;
            this.DeviceVideoSelect = "";

			if (sensorCaptureData != null)
			{
				foreach (string mode in sensorCaptureData.MegaModeList)
				{
					if (i != 0)
						this.DeviceVideoSelect += ",";

					this.DeviceVideoSelect += mode;

					i++;
				}
			}

			//for UI activation
			if (this.Compression != "")
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Compression;
            }

            // VideoSelect is flagged only when at least one mode was appended above.
            if (this.DeviceVideoSelect != "")
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.VideoSelect;
            }

            // Empty profile strings leave their flags clear; these values must not be null,
            // because Equals is called on them.
            if (!this.DefaultProfile.Equals(""))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.DefaultProfile;
            }

            if (!this.EmailFtpProfile.Equals(""))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.EmailFtpProfile;
            }

            if (!this.RecordProfile.Equals(""))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.RecordProfile;
            }

            // AudioInputEnable is added in every case; CommonActivation adds it again for H264 and
            // H265, which changes nothing under OR.
            this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.AudioInputEnable;

			// A null entry for the codec is allowed and leaves Resolution empty.
			Common.VideoSetup.CodecInfoData codecinfo = codecinfolist[codecType.ToString()];

			i = 0;
            this.Resolution = "";
            if (codecinfo != null)
            {
                foreach (string re in codecinfo.ResolutionInfoList.Keys)
                {
                    if (i != 0)
                        this.Resolution += ",";

                    this.Resolution += re;

                    i++;
                }
            }

			// Runs last because it adds the codec flags and the Resolution, Framerate and Bitrate
			// flags, and it overwrites BitrateControl and EncodingPriority.
			CommonActivation(codecType);
        }

        /// <summary>
        /// Produces the same result for a model known only by name: the codec list, the video
        /// select modes and the three profile strings come from StaticDeviceInfo by model name, and
        /// the profiles also by codec type. Unlike the device overload, it always adds the
        /// Compression flag, and it adds BncONOff when StaticDeviceInfo reports video output
        /// support.
        /// </summary>
        public void GetActivation(string modelName, CommonEnum.EncodingType codecType = CommonEnum.EncodingType.MJPEG,
            CommonEnum.VideoSelect videoSelect = CommonEnum.VideoSelect.Nouse)
        {
            this.IsActivate = IP_Installer.CommonEnum.EnumVideoSetupActivate.None;

            this.DeviceDefaultCodec = StaticDeviceInfo.GetDefaultCodec(modelName);
            this.DeviceVideoSelect = StaticDeviceInfo.GetDefaultVideoSelectMode(modelName);
            this.DefaultProfile = StaticDeviceInfo.GetDefaultProfile(modelName, codecType);
            if (!this.DefaultProfile.Equals(""))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.DefaultProfile;
            }
            this.EmailFtpProfile = StaticDeviceInfo.GetEmailFtpProfile(modelName, codecType);
            if (!this.EmailFtpProfile.Equals(""))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.EmailFtpProfile;
            }
            this.RecordProfile = StaticDeviceInfo.GetRecordProfile(modelName, codecType);
            if (!this.RecordProfile.Equals(""))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.RecordProfile;
            }

            // Resolution is replaced only when a video select mode is given; with Nouse it keeps
            // its earlier value.
            if (videoSelect != CommonEnum.VideoSelect.Nouse)
            {
                this.Resolution = StaticDeviceInfo.GetResolution(videoSelect);
            }

            this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Compression;

            // Here the VideoSelect flag depends on StaticDeviceInfo support, not on whether
            // DeviceVideoSelect came back non-empty.
            if (StaticDeviceInfo.IsSupportVideoSelect(modelName))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.VideoSelect;
            }

            if (StaticDeviceInfo.IsSupportVideoOutput(modelName))
            {
                this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.BncONOff;
            }

            this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.AudioInputEnable;

            CommonActivation(codecType);
		}

		/// <summary>
		/// Adds the flags that depend on codec type, then the flags shared by every codec. H264 and
		/// H265 each get their own profile, dynamic GOP, dynamic FPS and entropy coding flags,
		/// MJPEG adds nothing codec-specific, and any other type, e.g. MPEG4, gets the H.264 set
		/// without the two dynamic FPS flags.
		/// </summary>
		private void CommonActivation(CommonEnum.EncodingType codecType)
		{
			switch (codecType)
			{
				case CommonEnum.EncodingType.H264:
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Bitratecontrol;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.EncodignPriority;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.GopSize;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264Profile;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.ViewModeType;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.AudioInputEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264DynamicFPSEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264DynamicFPS;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264EntropyCoding;
					break;
				case CommonEnum.EncodingType.H265:
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Bitratecontrol;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.EncodignPriority;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.GopSize;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H265Profile;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.ViewModeType;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.AudioInputEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H265DynamicGovEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H265DynamicGovSize;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H265DynamicFPSEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H265DynamicFPS;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H265EntropyCoding;
					break;
				case CommonEnum.EncodingType.MJPEG:
					break;
				default:
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Bitratecontrol;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.EncodignPriority;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.GopSize;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264Profile;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.ViewModeType;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.AudioInputEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264DynamicGovEnable;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264DynamicGovSize;
					this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.H264EntropyCoding;
					break;
			}

			// These three flags are set for every codec, MJPEG included.
			this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Resolution;
			this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Framerate;
			this.IsActivate = this.IsActivate | CommonEnum.EnumVideoSetupActivate.Bitrate;

			// These fixed choice lists overwrite any earlier values on every call, whatever the
			// codec.
			this.BitrateControl = "CBR,VBR";
			this.EncodingPriority = "FrameRate,CompressionLevel";
		}
	}
}
