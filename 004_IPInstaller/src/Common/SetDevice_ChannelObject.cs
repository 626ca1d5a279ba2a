/*
 * Models one video channel's settings as a tree of plain objects. ChannelObject holds the stream
 * profiles keyed by int, plus stream, profile-policy, video, audio, camera, analytics and PTZ
 * groups, and each group holds its own sub-objects. Every branch is created when its parent is
 * constructed, so paths such as Analytics.MotionDetection.Rois can be walked without null checks
 * unless something assigns null. Only ProfileObject has behaviour: it builds a text report of its
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace IP_Installer.Common
{
    public class ChannelObject
    {
        /// <summary>
        /// Starts empty; nothing here enforces a range or an order for the int keys.
        /// </summary>
        Dictionary<int, ProfileObject> profileList = new Dictionary<int, ProfileObject>();
        WiseStreamObject wiseStream = new WiseStreamObject();
        ProfilepolicyObject profilepolicy = new ProfilepolicyObject();
        VideoSetupObject videoSetup = new VideoSetupObject();
        AudioSetupObject audioSetup = new AudioSetupObject();
        CamSetupObject camSetup = new CamSetupObject();
        AnalyticsObject analytics = new AnalyticsObject();
        PTZConfigObject ptzConfig = new PTZConfigObject();
        /// <summary>
        /// These accessors are internal, so only code in the same assembly can reach the channel's
        /// parts, even though the class is public.
        /// </summary>
        internal WiseStreamObject WiseStream { get => wiseStream; set => wiseStream = value; }
        internal Dictionary<int, ProfileObject> ProfileList { get => profileList; set => profileList = value; }
        internal ProfilepolicyObject Profilepolicy { get => profilepolicy; set => profilepolicy = value; }
        internal VideoSetupObject VideoSetup { get => videoSetup; set => videoSetup = value; }
        internal AudioSetupObject AudioSetup { get => audioSetup; set => audioSetup = value; }
        internal CamSetupObject CamSetup { get => camSetup; set => camSetup = value; }
        internal AnalyticsObject Analytics { get => analytics; set => analytics = value; }
        internal PTZConfigObject PtzConfig { get => ptzConfig; set => ptzConfig = value; }

    }

    public class ProfileObject
    {
        public string Name { get; set; }

        public string Codec { get; set; }

        public string Resolution { get; set; }

        public int FrameRate { get; set; }
        public int Bitrate { get; set; }

        public string BitrateControlType { get; set; }

        public int CompressionLevel { get; set; }

        public string PriorityType { get; set; }

        public int GOVLength { get; set; }

        public string Profile { get; set; }

        public string EntropyCoding { get; set; }

        public bool SmartCodecEnable { get; set; }

        public bool IsAudioInputEnable { get; set; }

        public string ViewModeType { get; set; }
        public bool IsFixedProfile { get; set; }

        public bool IsFixedFrameRateProfile { get; set; }

        public bool DynamicGOVEnable { get; set; }

        public int DynamicGOVLength { get; set; }

        public bool DynamicFPSEnable { get; set; }

        public int MinDynamicFPS { get; set; }

        /// <summary>
        /// The nullable flags and the ATC fields stay null when never set, unlike the plain bool
        /// and int fields above, which read false or 0.
        /// </summary>
        public bool? IsDigitalPTZProfile { get; set; }
        public bool? IsVoIPProfile { get; set; }

        public string ATCTrigger { get; set; }
        public string ATCEventType { get; set; }
        public string ATCMode { get; set; }
        public string ATCSensitivity { get; set; }
        public int? ATCLimit { get; set; }
        /// <summary>
        /// Builds ten CRLF-terminated lines in a fixed order. Dynamic GOV and Dynamic FPS collapse
        /// to "Disabled" or "Enabled/&lt;value&gt;", e.g. DynamicGOVEnable true with
        /// DynamicGOVLength 60 gives "Dynamic GOV : Enabled/60". The Bitrate control and
        /// Compression lines have no trailing comma, and a null name, codec or resolution prints as
        /// empty.
        /// </summary>
        public string GetReport()
        {
            string govLength = DynamicGOVEnable ? string.Format("Enabled/{0}", DynamicGOVLength) : "Disabled";
            string framerate = DynamicFPSEnable ? string.Format("Enabled/{0}", MinDynamicFPS) : "Disabled";
            string report = string.Format("Name : {0},\r\nCodec : {1},\r\nResolution : {2},\r\nFramerate : {3},\r\nBitrate control :  {4}\r\nBitrate : {5},\r\nGOV size : {6},\r\nDynamic GOV : {7},\r\nDynamic FPS : {8},\r\nCompression : {9}\r\n", Name, Codec, Resolution, FrameRate, BitrateControlType, Bitrate, GOVLength, govLength, framerate, CompressionLevel);
            return report;
        }
    }
    public class WiseStreamObject
    {
        public string Mode { get; set; }


        /// <summary>
        /// null leaves AI support unset, separate from false.
        /// </summary>
        public bool? AISupportEnable { get; set; }

    }
    /// <summary>
    /// Public fields rather than properties, each created on construction.
    /// </summary>
    public class AnalyticsObject
    {
        public MotionDetectionObject MotionDetection = new MotionDetectionObject();
        public TamperingObject TamperingDetection = new TamperingObject();
        public DefocuseObject DefocusDetection = new DefocuseObject();
        public ObjectDetectionObject ObjectDetection = new ObjectDetectionObject();
        public StatisticsObject Statistics = new StatisticsObject();
        public MetaImageTransferObject MetaImageTransfer = new MetaImageTransferObject();
        public WiseAIObjectDetectionObject WiseAIObjectDetection = new WiseAIObjectDetectionObject();
        public WiseAIBestShotObject WiseAIBestShot = new WiseAIBestShotObject();
        public WiseAIBestShotAttribtesObject WiseAIBestShotAttributes = new WiseAIBestShotAttribtesObject();
    }
    public class ProfilepolicyObject
    {
        public int DefaultProfile { get; set; }
        /// <summary>
        /// Only EventProfile is nullable, so an unset event profile reads null while the other two
        /// read 0.
        /// </summary>
        public int? EventProfile { get; set; }
        public int RecordProfile { get; set; }
    }
    public class VideoSetupObject
    {
        public FlipObject Flip = new FlipObject();
        public PrivacyMaskObject PrivacyMask = new PrivacyMaskObject();
        public VideoOutputObject VideoOutputObject = new VideoOutputObject();
    }
    public class FlipObject
    {
        public bool HorizontalFlipEnable { get; set; }
        public bool VerticalFlipEnable { get; set; }
        public string Rotate { get; set; }
    }
    public class PrivacyMaskObject
    {
        public bool IsPrivacyMaskEnable { get; set; }
    }
    public class VideoOutputObject
    {
        public string Type { get; set; }
        public bool Enable { get; set; }
    }
    public class MotionDetectionObject
    {
        public string DetectionType { get; set; }
        public string Sensitivity { get; set; }
        public int SensitivityLevel { get; set; }
        public string Coordinate { get; set; }
        /// <summary>
        /// Each ROI below keeps its own mode, sensitivity, threshold and duration plus a list of
        /// System.Drawing points; both lists start empty.
        /// </summary>
        public List<ROIObject> Rois { get; set; } = new List<ROIObject>();

    }
    public class ROIObject
    {
        public string ROI { get; set; }
        public string Mode { get; set; }
        public int SensitivityLevel { get; set; }
        public int ThresholdLevel { get; set; }
        public int Duration { get; set; }

        public List<Point> Coordinates { get; set; } = new List<Point>();
    }

    public class TamperingObject
    {
        public bool Enable { get; set; }
        public string Sensitivity { get; set; }
        public int SensitivityLevel { get; set; }
        public int ThresholdLevel { get; set; }
        public int Duration { get; set; }
        public bool DarknessDetection { get; set; }
    }

    public class DefocuseObject
    {
        public bool Enable { get; set; }
        /// <summary>
        /// Sensitivity is an int here, while TamperingObject keeps a string Sensitivity alongside
        /// an int SensitivityLevel.
        /// </summary>
        public int Sensitivity { get; set; }
        public int ThresholdLevel { get; set; }
        public int Duration { get; set; }
        public bool AutoSimpleFocus { get; set; }
    }
    public class ObjectDetectionObject
    {
        public bool Enable { get; set; }
        /// <summary>
        /// The string ObjectTypes and ObjectTypesList, like the two Details members, are separate
        /// storage; nothing here keeps the string and the list in step, so callers fill each one on
        /// its own.
        /// </summary>
        public string ObjectTypes { get; set; }
        public string ObjectTypeDetails { get; set; }
        public List<string> ObjectTypesList { get; set; } = new List<string>();
        public List<string> ObjectTypeDetailsList { get; set; } = new List<string>();
        public int Sensitivity { get; set; }
        public int Duration { get; set; }
    }

    public class WiseAIObjectDetectionObject
    {
        public bool Enable { get; set; }
        public int Duration { get; set; }
        public List<string> ObjectTypes { get; set; } = new List<string>();
        public List<string> ObjectTypesDetail { get; set; } = new List<string>();
    }

    /// <summary>
    /// Unlike WiseAIBestShotData, these fields are not nullable, so an unset Enable reads false and
    /// ImageQuality reads 0.
    /// </summary>
    public class WiseAIBestShotObject
    {
        public bool Enable { get; set; }
        public int ImageQuality { get; set; }
        public List<string> ObjectTypes { get; set; } = new List<string>();
    }
    public class WiseAIBestShotAttribtesObject
    {
        public bool Enable { get; set; }
        public List<string> ObjectTypes { get; set; } = new List<string>();
    }


    public class MetaImageTransferObject
    {
        /// <summary>
        /// Same split as in ObjectDetectionObject: the string and the list are filled
        /// independently.
        /// </summary>
        public string ObjectTypes { get; set; }
        public List<string> ObjectTypesList { get; set; } = new List<string>();
    }

    /// <summary>
    /// Every sub-group is created on construction, so reads such as WhiteBalance.WhiteBalanceMode
    /// never hit a null object, though the strings inside start as null.
    /// </summary>
    public class CamSetupObject
    {
        public string SenesorMode { get; set; }
        public SSDRObject SSDR = new SSDRObject();
        public WhiteBalanceObject WhiteBalance = new WhiteBalanceObject();
        public BackLightObject BackLight = new BackLightObject();
        public ExposureObjet Exposure = new ExposureObjet();
        public DayNightObject DayNight = new DayNightObject();
        public SpecialObject Special = new SpecialObject();
        public IRObject IR = new IRObject();
        public OSDObject OSD = new OSDObject();
        public ThermalObject Thermal = new ThermalObject();

    }
    public class SSDRObject
    {
        public bool Enable { get; set; }
        public int Level { get; set; }

        public string DynamicRange { get; set; }
    }

    public class WhiteBalanceObject
    {
        public string WhiteBalanceMode { get; set; }
        public int WhiteBalanceManualRedLevel { get; set; }
        public int WhiteBalanceManualBlueLevel { get; set; }
    }

    public class BackLightObject
    {
        /// <summary>
        /// Holds BLC, HLC and WDR settings side by side; the string levels and the Normalized int
        /// levels are separate fields with nothing tying them together.
        /// </summary>
        public string CompensationMode { get; set; }
        public string BLCLevel { get; set; }
        /// <summary>
        /// The four edges of each area are stored independently, with no check between them.
        /// </summary>
        public int BLCAreaTop { get; set; }
        public int BLCAreaBottom { get; set; }
        public int BLCAreaLeft { get; set; }
        public int BLCAreaRight { get; set; }
        public int NormalizedBLCLevel { get; set; }
        public string HLCLevel { get; set; }
        public int HLCMaskTone { get; set; }
        public string HLCMode { get; set; }
        public string HLCMaskColor { get; set; }
        public string HLCDimming { get; set; }
        public int HLCAreaTop { get; set; }
        public int HLCAreaBottom { get; set; }
        public int HLCAreaLeft { get; set; }
        public int HLCAreaRight { get; set; }
        public int NormalizedHLCLevel { get; set; }
        public string WDRLevel { get; set; }
        public string WDRSeamlessTransition { get; set; }
        public string WDRLowLight { get; set; }
        public string WDRIRLEDEnable { get; set; }
        public string WDRControlMode { get; set; }
    }
}
