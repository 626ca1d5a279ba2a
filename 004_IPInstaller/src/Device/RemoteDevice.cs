/*
 * Models one networked device and routes each device operation to a swappable function object.
 * DeviceFactory turns a device label or a DeviceProtocolType into a concrete subclass. The new
 * instance starts with default state, and every private I* function field starts null, so a field
 * must be assigned before its forwarders are called. Each public operation passes this instance,
 * its arguments and a callback to the matching function field. Many operations choose between a
 * Sunapi-named and an older implementation by reading SupportSunapi or calling IsSupportSunapi().
 * StateChange turns a WebExceptionStatus into a login state, and each LoginStatus write also sets
 * IsUpdate under a lock and stamps LastRefreshTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.CommonEnum;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI;

namespace IP_Installer.Device
{
    /// <summary>
    /// The class is abstract and has only a protected, empty constructor, so objects come from a
    /// subclass or from DeviceFactory. Every starting value is set by a field or property
    /// initializer, and several of these read Program.GUserInfo or TimeUtility when the object is
    /// constructed.
    /// </summary>
    public abstract class RemoteDevice
    {
        private bool isReportNotLogin;

        /// <summary>
        /// LoginPrevStatus다름에 따라 이벤트로그 하나만 남기기 위해  
        /// 에러발생 후 최초 LoginStatus==Ready 일때만 false 로 설정함 
        /// LoginStatus.Ready 시점에 true 설정
        /// </summary>
        public bool IsReportNotLogin
        {
            // The flag is only stored here. StateChange and the other members of this class
            // neither read nor change it, so the Ready-state handling described in the summary is
            // done outside this class.
            get { return isReportNotLogin; }
            set { isReportNotLogin = value; }
        }

        private int dynamicGoVEnableCount;
        public int DynamicGoVEnableCount
        {
            get { return dynamicGoVEnableCount; }
            set { dynamicGoVEnableCount = value; }
        }

        private int dynamicFPSEnableCount;
        public int DynamicFPSEnableCount
        {
            get { return dynamicFPSEnableCount; }
            set { dynamicFPSEnableCount = value; }
        }

        /// <summary>
        /// 채널 수에 맞게 재조정
        /// </summary>
        public void MakeNewObject()
        {
            Console.WriteLine("Make Channel" + Network.IPAddress);
            // When the dictionary already holds exactly Attributes.System.Limit.MaxChannel
            // entries, it is left as it is, and so is any state held in the existing ChannelObject
            // values.
            if (Channel.Count == Attributes.System.Limit.MaxChannel)
            {
                return;
            }

            // Reset Channel
            if (Attributes.System.Limit.MaxChannel - Channel.Count < 0)
            {
                // A dictionary with more entries than the limit is emptied rather than trimmed,
                // and the loop below rebuilds keys 0 to MaxChannel - 1 with fresh ChannelObject
                // values. Per-channel state held in the old objects is lost. Example: with 8
                // entries and a limit of 4, 4 - 8 is -4, so the dictionary is cleared and keys 0
                // to 3 are recreated. A negative limit clears the dictionary and leaves it empty.
                Channel.Clear();
            }

            // Make Channel Object
            for (int i = Channel.Count; i < Attributes.System.Limit.MaxChannel; i++)
            {
                // Growing keeps the existing entries and adds keys from Channel.Count upward. This
                // assumes the current keys are exactly 0 to Count - 1, because any other key set
                // can make Add throw ArgumentException on a duplicate. Example: with 2 entries and
                // a limit of 4, the loop adds keys 2 and 3 and keeps keys 0 and 1.
                ChannelObject newChannel = new ChannelObject();
                Channel.Add(i, newChannel);
            }
        }

        public string PowerMode { get; set; }
        /// <summary>
        /// These constants fix the 10 by 10 shape of each per-channel, per-profile array created in
        /// this class: names, codecs, bitrate controls, the three flag arrays, codec info and
        /// profile information. They are also the bounds that GetProfileNumber searches. Arrays
        /// assigned later through the setters keep whatever shape the caller gives them.
        /// </summary>
        private const int MaxCameraChannel = 10;
        private const int MaxCameraProfile = 10;

        private long rsaSize;

        private bool isSupportIpInstall;

        private int deviceID;
        private bool isNoPassword;
        private bool isEncryptedPassword;
        private bool isScanEx;

        private bool isRequiredCertificateName;

        /// <summary>
        /// This is the explicit Sunapi flag. IsSupportSunapi, SetVideoInfo and AddVideoInfo read
        /// this field directly, while the other routing decisions read the virtual SupportSunapi
        /// property. A subclass that overrides the property therefore changes only the routing done
        /// through the property.
        /// </summary>
        private bool supportSunapi;
        private bool isOnlySunapiProtocol;
        /// <summary>
        /// IsSupportSunapi rewrites this on each call that gets past its model-name checks. Until
        /// the first such call, it holds the zero value of its enum type.
        /// </summary>
        private SunapiVersionStatus supportSunapiStatus;

        public bool IsRequiredCertificateName
        {
            get
            {
                return this.isRequiredCertificateName;
            }
            set
            {
                this.isRequiredCertificateName = value;
            }
        }

        /// <summary>
        /// Holds the SSL data that ConvertExpiryDate reads through Security.SSL. It starts as a new
        /// SecurityObject, so the first step of that chain is non-null until a caller assigns null.
        /// </summary>
        private SecurityObject security = new SecurityObject();

        /// <summary>
        /// MakeNewObject reads the channel limit from Attributes.System.Limit, so this object must
        /// describe the device before channels are built.
        /// </summary>
        private Common.Attribute.Attributes attributes = new Common.Attribute.Attributes();
        /// <summary>
        /// This and the attribute-group properties below return fields that are initialized near
        /// the end of the class to new, empty objects. The setters accept any replacement,
        /// including null.
        /// </summary>
        internal AttributeSecurity SecurityAttributes
        {
            get { return securityAttributes; }
            set { securityAttributes = value; }
        }

        /// <summary>
        /// These ComponentModel attributes matter only to a property browser. They group the
        /// property under Attributes, let it expand into its own sub-properties and show it as
        /// read-only. The code in this class does not consult them.
        /// </summary>
        [Category("Attributes"), TypeConverter(typeof(ExpandableObjectConverter)), ReadOnly(true)]
        internal AttributeImage ImageAttributes
        {
            get { return imageAttributes; }
            set { imageAttributes = value; }
        }

        internal AttributeMedia MediaAttributes
        {
            get { return mediaAttributes; }
            set { mediaAttributes = value; }
        }

        internal AttributeNetwork NetworkAttributes
        {
            get { return networkAttributes; }
            set { networkAttributes = value; }
        }

        /// <summary>
        /// Public access to the same attributes field that MakeNewObject reads for the channel
        /// limit.
        /// </summary>
        public Common.Attribute.Attributes Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        /// <summary>
        /// These three properties start as new objects through auto-property initializers. Unlike
        /// the attribute groups above, they have no separately declared backing field.
        /// </summary>
        internal AttributeSystem SystemAttributes { get; set; } = new AttributeSystem();


        public AttributeEventSources EventAttributes { get; set; } = new AttributeEventSources();

        internal AttributeAccessControl AccessControlAttributes { get; set; } = new AttributeAccessControl();


        internal SecurityObject Security
        {
            get { return security; }
            set { security = value; }
        }

        /// <summary>
        /// Supplies the address data used across the class. OpenUrl builds its URL from IPAddress
        /// and Http, StateChange logs MacAddress and IPAddress, and MakeNewObject prints IPAddress.
        /// </summary>
        public NetworkObject Network { get; set; } = new NetworkObject();

        /// <summary>
        /// Shorthands of the Network values that the SDK (Xns*) code and its screens read.
        /// </summary>
        public string MacAddress => Network.MacAddress;
        /// <summary>
        /// Each shorthand reads Network when it is called, so after Network is replaced it returns
        /// the new object's values rather than the old ones.
        /// </summary>
        public string SubnetMask => Network.SubnetMask;
        public string Gateway => Network.Gateway;
        public int HttpPort => Network.Http;

        public AudioSetupObject Audio { get; set; } = new AudioSetupObject();

        internal AccessControlObject AccessControl { get; set; } = new AccessControlObject();

        /// <summary>
        /// Keyed by zero-based channel index and sized by MakeNewObject to
        /// Attributes.System.Limit.MaxChannel. The property-browser attributes list it under
        /// Channel and let it expand.
        /// </summary>
        [Category("Channel"), TypeConverter(typeof(ExpandableObjectConverter))]
        public Dictionary<int, ChannelObject> Channel { get; set; } = new Dictionary<int, ChannelObject>();

        /// <summary>
        /// The property browser shows this object under SubInfo2. The OpenSDK operations further
        /// down go through IOpenSdk and do not touch this object.
        /// </summary>
        [Category("SubInfo2"), TypeConverter(typeof(ExpandableObjectConverter))]
        internal OpenSDKObject OpenSDK { get; set; } = new OpenSDKObject();

        public CloudConnectionObject CloudConnection { get; set; } = new CloudConnectionObject();
        public DeviceTimeObject DeviceTime { get; set; } = new DeviceTimeObject();

        /// <summary>
        /// 각 태그 당 요청 횟수를 카운팅 하기 위한 용도
        /// 요청 대상과 카운트를 담아 두는 Dictionary.
        /// </summary>
        public Dictionary<string, int> ThreadRepeat = new Dictionary<string, int>();

        /// <summary>
        /// Elmebex SUNAPI 버전 분리
        /// </summary>
        public int[] SunapiVersion
        {
            // The default value has three components, all zero. GetStringSunapiVersion joins these
            // values and CheckUpperSunapiVersion compares against them, so assigning an array of a
            // different length changes what both methods return or whether they can index it.
            get { return sunapiVersion; }
            set { sunapiVersion = value; }
        }


        public string PasswordRsaKey
        {
            get { return passwordRsaKey; }
            set { passwordRsaKey = value; }
        }

        /// <summary>
        /// The getter and the setter both lock updateLock, so a value written by the LoginStatus
        /// setter on one thread is seen by a reader on another thread.
        /// </summary>
        public bool IsUpdate
        {
            get
            {
                lock (updateLock)
                {
                    return isUpdate;
                }
            }
            set
            {
                lock (updateLock)
                {
                    isUpdate = value;
                }
            }
        }

        /// <summary>
        /// The array is indexed [channel, profile], both zero-based, which is how GetProfileNumber
        /// reads it. A name stored at [c, p] belongs to profile number p + 1.
        /// </summary>
        public string[,] ProfileNameArray
        {
            get { return profileNameArray; }
            set { profileNameArray = value; }
        }

        public object CommonObject
        {
            get { return commonObject; }
            set { commonObject = value; }
        }

        /// <summary>
        /// This array and the bitrate control array below share the [channel, profile] layout and
        /// default 10 by 10 size. Their slots start at their element type's default value.
        /// </summary>
        public string[,] ProfileCurrentCodecArray
        {
            get { return profileCurrentCodecArray; }
            set { profileCurrentCodecArray = value; }
        }

        public BitrateControl[,] ProfileCurrentBitrateControlArray
        {
            get { return profileCurrentBitrateControlArray; }
            set { profileCurrentBitrateControlArray = value; }
        }

        /// <summary>
        /// Searches the channel rows in order and returns the 1-based profile number of the first
        /// slot equal to profileName. The channel where the name was found is not part of the
        /// result. Example: a name stored only at [3, 4] returns 5. If the same name also sits at
        /// [0, 7], row 0 is searched first and 8 is returned.
        /// </summary>
        public int GetProfileNumber(string profileName)
        {
            // The loop bounds come from the constants, not from the array, so ProfileNameArray
            // must be at least 10 by 10, or the loop throws IndexOutOfRangeException. String ==
            // compares by value and treats two nulls as equal. A null profileName therefore
            // matches the first null slot, which on a fresh array is [0, 0], giving 1.
            for (int i = 0; i < MaxCameraChannel; i++)
            {
                for (int j = 0; j < MaxCameraProfile; j++)
                {
                    if (profileNameArray[i, j] == profileName)
                    {
                        return j + 1;
                    }
                }
            }
            // A miss returns 2, the same value that a match in the second profile column returns,
            // so the result alone does not show which case occurred.
            return 2;
        }

        /// <summary>
        /// This flag array and the two below share the [channel, profile] layout and default 10 by
        /// 10 size, and they start with every element false.
        /// </summary>
        public bool[,] IsFixedProfile
        {
            get { return isFixedProfile; }
            set { isFixedProfile = value; }
        }

        public bool[,] IsAudioInputEnable
        {
            get { return isAudioInputEnable; }
            set { isAudioInputEnable = value; }
        }

        public bool[,] IsReportProfileCalled
        {
            get { return isReportProfileCalled; }
            set { isReportProfileCalled = value; }
        }

        public object SensorCaptureData
        {
            get { return sensorCaptureData; }
            set { sensorCaptureData = value; }
        }
        
        /// <summary>
        /// Decides Sunapi support from DeviceName and CgiVersion, records the version outcome in
        /// SupportSunapiStatus, and lets the supportSunapi field force a true result. Because of
        /// that status write, ConfigImportAsync, ConfigExportAsync and GetDeviceLog update
        /// SupportSunapiStatus every time they use this method to route a call.
        /// </summary>
        public bool IsSupportSunapi()
        {
            // An exact, case-sensitive name match returns false before any version parsing, before
            // SupportSunapiStatus is written and before the supportSunapi override. Devices with
            // these names answer false even when that flag is set. DeviceName must not be null
            // here, because Equals is called on it.
            if (_deviceName.Equals("SNB-6010B") || _deviceName.Equals("SNB-6011B"))
            {
                return false;
            }

            // The four names listed also return false early, again without touching
            // SupportSunapiStatus. Contains compares whole strings exactly.
            if (new[] { "SND-6012R", "SNO-6012R", "SND-L6014R", "SNO-L6014R" }.Contains(_deviceName))
            {
                return false;
            }

            int[] basicReleaseVersion = { 2, 3, 0 };
            var temp = CgiVersion.Split('.');
            bool result = false;

            for (int i = 0; i < temp.Count() && i < basicReleaseVersion.Length; i++)
            {
                // Each dot-separated component of CgiVersion that is read must parse as an int.
                // The check reads them up to the length of basicReleaseVersion.
                int parsedInt = int.Parse(temp[i]);

                if (basicReleaseVersion[i] < parsedInt)
                {
                    result = true;
                    break;
                }

                if (basicReleaseVersion[i] > parsedInt)
                {
                    break;
                }
            }

            // The status reflects only the version comparison. It is set before the supportSunapi
            // override below, so a device can report NOSupportV231Less while this method returns
            // true.
            if (result)
            {
                SupportSunapiStatus = SunapiVersionStatus.SupportV231Better;
            }
            else
            {
                SupportSunapiStatus = SunapiVersionStatus.NOSupportV231Less;
            }

            if (supportSunapi)
            {
                // 만약 SPEC-2 API 명세서 가이드를 벗어나 sunapi를 지원할 경우 true , CGi는 마지막에 무조건 CGI 가 먼저요청됨
                result = true;
            }

            return result;
        }

        public virtual bool IsSupportMotionDetection { get; set; }

        /// <summary>
        /// Records the outcome of a login attempt. It maps the exception status to a
        /// DeviceLoginStatus, stores it, logs real transitions and returns the same short text that
        /// StateCheck gives. Calling it with no arguments records a success. The func text is
        /// appended directly to the log title with no separator, so callers must supply their own
        /// spacing.
        /// </summary>
        public string StateChange(WebExceptionStatus webEx = WebExceptionStatus.Success, String func = "")
        {
            // The old value must be copied before LoginStatus is assigned, because the setter
            // replaces it. That setter also sets IsUpdate and LastRefreshTime on every call, even
            // when the status does not change.
            LoginPrevStatus = LoginStatus;

            string result = "";


            if (webEx == WebExceptionStatus.Success)
            {
                LoginStatus = DeviceLoginStatus.Ok;
                result = "Success";
            }
            else if (webEx.Equals(WebExceptionStatus.ProtocolError))
            {
                // Only ProtocolError counts as a login failure. Every other non-success status,
                // such as a timeout or a refused connection, falls through to ConnectFail and
                // returns NotConnect.
                LoginStatus = DeviceLoginStatus.LoginFail;
                result = "LoginFail";
            }
            else
            {
                LoginStatus = DeviceLoginStatus.ConnectFail;
                result = "NotConnect";
            }

            // No log line is written when the previous state was Ready or when the state has not
            // changed. The first result after Ready and repeated identical results therefore
            // produce no log entry. Example: Ready then Ok logs nothing, while Ok then LoginFail
            // writes Ok->LoginFail with the device name, MAC address and IP address.
            if (!LoginPrevStatus.Equals(DeviceLoginStatus.Ready))
            {
                if (!LoginPrevStatus.Equals(LoginStatus))
                {
                    string now_change_state = LoginPrevStatus.ToString() + "->" + LoginStatus.ToString();
                    LogManagerSingleton.Instance.WriteLog(this.DeviceName, this.Network.MacAddress, this.Network.IPAddress, "Status Change" + func, now_change_state);
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same mapping and the same three strings as StateChange but changes no state and
        /// writes no log. It suits a check that must not alter LoginStatus, IsUpdate or
        /// LastRefreshTime.
        /// </summary>
        public string StateCheck(WebExceptionStatus webEx = WebExceptionStatus.Success)
        {
            string LoginCheckResult = "";

            if (webEx == WebExceptionStatus.Success)
            {
                LoginCheckResult = "Success";
            }
            else if (webEx.Equals(WebExceptionStatus.ProtocolError))
            {
                LoginCheckResult = "LoginFail";
            }
            else
            {
                LoginCheckResult = "NotConnect";
            }

            return LoginCheckResult;
        }

        /// <summary>
        /// Maps a label to a new concrete device by exact, case-sensitive string match. Several
        /// vendor-prefixed display names, plain type names and device_* module names lead to the
        /// same subclass. Any other text, including null, falls to the default case and returns
        /// null, so the result must be null-checked before use.
        /// </summary>
        public static RemoteDevice DeviceFactory(String dllName)
        {
            switch (dllName)
            {
                case "Camera":
                case "Elmebex Camera":
                case "Elmebex Network Camera/Encoder":
                case "Fensafen Network Camera/Encoder":
                case "Quavilor Network Camera/Encoder":
                case "Elmebex Encoder":
                case "Encoder":
                case "device_ipcam2.dll":
                    // Camera and encoder labels share IpCam2Device. Only the exact module name
                    // device_ipcam.dll below selects IpCamDevice.
                    return new IpCam2Device();
                case "device_ipcam.dll":
                    return new IpCamDevice();
                case "Fensafen Recorder":
                case "Recorder":
                case "Elmebex NVR":
                case "Elmebex Recorder":
                case "device_nvr2.dll":
                case "Quavilor NVR":
                    // Recorder and NVR labels build NVR2Device, while the DVR labels below build
                    // ShrDevice.
                    return new NVR2Device();
                case "device_shr.dll":
                case "Elmebex DVR":
                case "Quavilor DVR":
                case "Fensafen DVR":
                case "DVR":
                    return new ShrDevice();
                case "device_spd.dll":
                case "Elmebex Decoder":
                case "Decoder":
                case "Fensafen Decoder":
                case "Quavilor Decoder":
                    return new SpdDevice();
                case "device_IOBox":
                case "Elmebex IOBox":
                case "IOBox":
                    // Some labels here, such as device_IOBox, have no .dll suffix. They must match
                    // exactly as written, and the same text with .dll added would fall to the
                    // default case.
                    return new IOBoxDevice();
                case "LEDBox":
                case "Elmebex LEDBox":
                case "device_LEDBox":
                    return new LEDBoxDevice();
                case "NetworkSpeaker":
                case "Elmebex NetworkMic":
                case "device_NWS":
                case "NetworkMic":
                case "Elmebex NetworkSpeaker":
                case "NWSM":
                    // Speaker and microphone labels, and NWSM, all build the same
                    // NetworkSpeakerDevice.
                    return new NetworkSpeakerDevice();
                case "EmergencyBell":
                case "Elmebex EmergencyBell":
                    return new EmergencyBellDevice();
                case "AccessController":
                case "Elmebex AccessController":
                    return new ACSDevice();
                // An unlisted label produces null rather than an exception.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Enum counterpart of the label factory, with the same choice of subclass. DeviceNWS and
        /// DeviceNWM share NetworkSpeakerDevice, and any other value returns null. This method does
        /// not assign DeviceProtocol on the object it creates.
        /// </summary>
        public static RemoteDevice DeviceFactory(DeviceProtocolType type)
        {
            switch (type)
            {
                case DeviceProtocolType.DeviceIpcam2:
                    return new IpCam2Device();
                case DeviceProtocolType.DeviceIpcam:
                    return new IpCamDevice();

                case DeviceProtocolType.DeviceNvr2:
                    return new NVR2Device();

                case DeviceProtocolType.DeviceShr:
                    return new ShrDevice();

                case DeviceProtocolType.DeviceSpd:
                    return new SpdDevice();

                case DeviceProtocolType.DeviceIOBox:
                    return new IOBoxDevice();
                case DeviceProtocolType.DeviceLEDBox:
                    return new LEDBoxDevice();

                case DeviceProtocolType.DeviceEmergencyBell:
                    return new EmergencyBellDevice();
                case DeviceProtocolType.DeviceACS:
                    return new ACSDevice();

                case DeviceProtocolType.DeviceNWS:
                case DeviceProtocolType.DeviceNWM:
                    return new NetworkSpeakerDevice();

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the expiry date of the certificate in use as yyyy-MM-dd text, or - when there is
        /// nothing to show. Any exception raised during the lookup, such as one from a null SSL
        /// object, is caught and also produces -, so the lookup does not throw out of this method.
        /// </summary>
        public string ConvertExpiryDate() // 인증서 사용 시간
        {
            var date = "-";
            // 인증서 만료일 설정
            try
            {
                // A null or empty CertificateInUse skips the search. Otherwise the name is looked
                // up in ClientCertificateList, and a name with no match also returns -.
                if (this.Security.SSL.CertificateInUse != null && this.Security.SSL.CertificateInUse != "")
                {
                    var cert = this.Security.SSL.SearchCertificateData(this.Security.SSL.ClientCertificateList, this.Security.SSL.CertificateInUse);
                    if (cert != null)
                    {
                        // The format string fixes the order and pads month and day to two digits.
                        // Example: an expiry on day 5 of month 3 in year Y becomes Y-03-05.
                        date = cert.ExpiryDate.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        return date;
                    }
                }
                else
                {
                    return date;
                }
            }
            catch (Exception e)
            {
                return date;
            }

            return date;
        }

        public string ConvertManufactureDate()
        {
            // Maps a single letter to a production year. The lookup is case-sensitive, so a
            // lowercase letter finds no year and the method returns -.
            var manufacturedYear_Assoc = new Dictionary<string, int>
            {
                {
                    "G", 2015
                },
                {
                    "H", 2016
                },
                {
                    "J", 2017
                },
                {
                    "K", 2018
                },
                {
                    "M", 2019
                },
                {
                    "N", 2020
                },
                {
                    "R", 2021
                },
                {
                    "T", 2022
                },
                {
                    "W", 2023
                },
                {
                    "X", 2024
                },
                {
                    "Y", 2025
                },
                {
                    "L", 2026
                },
                {
                    "P", 2027
                },
                {
                    "Q", 2028
                },
                {
                    "S", 2029
                },
                {
                    "Z", 2030
                },
            };

            /// Unknown이면 패스조건
            if (SerialNumber == "" || SerialNumber.Contains("Unknown") || SerialNumber.Contains(MultilingualOperation.GetTransText("Unknown")) ||
                SerialNumber.Length < 10)
            {
                // Serial numbers that are empty, contain Unknown in English or in the current
                // translation, or are shorter than 10 characters return - without parsing. The
                // default serial number is Unknown, so a device whose serial was never set ends
                // here. The length check also keeps the Substring calls at indexes 7 and 8 in
                // range. SerialNumber must not be null, because Contains would throw.
                return "-";
            }

            var output = "";
            var manYear = 0;
            var manMonth = "";

            // The eighth character selects the year from the table. The ninth selects the month: 1
            // to 9 for January to September, and A, B, C for October to December. Example: a
            // serial whose eighth and ninth characters are N and A gives 2020 Oct. A year letter
            // that is not in the table gives -.
            if (manufacturedYear_Assoc.TryGetValue(SerialNumber.Substring(7, 1), out manYear))
            {
                switch (SerialNumber.Substring(8, 1))
                {
                    case "1":
                        manMonth = "Jan";
                        break;
                    case "2":
                        manMonth = "Feb";
                        break;
                    case "3":
                        manMonth = "Mar";
                        break;
                    case "4":
                        manMonth = "Apr";
                        break;
                    case "5":
                        manMonth = "May";
                        break;
                    case "6":
                        manMonth = "Jun";
                        break;
                    case "7":
                        manMonth = "Jul";
                        break;
                    case "8":
                        manMonth = "Aug";
                        break;
                    case "9":
                        manMonth = "Sep";
                        break;
                    case "A":
                        manMonth = "Oct";
                        break;
                    case "B":
                        manMonth = "Nov";
                        break;
                    case "C":
                        manMonth = "Dec";
                        break;
                }

                // A month character with no matching case leaves manMonth empty, so the output is
                // the year followed by a single trailing space.
                output = manYear.ToString() + " " + manMonth;
            }
            else
            {
                output = "-";
            }

            return output;
        }

        public virtual int ControlID { get; set; }

        /// <summary>
        /// LoginAsync, GetNetwork, the five-argument SetNetwork, GetProfilePolicy, both
        /// GetProfileAccess variants and the event status getters that have a fallback read this
        /// property. Each sends its call to the Sunapi-named interface when the property is true.
        /// </summary>
        public virtual bool SupportSunapi
        {
            get
            {
                return this.supportSunapi;
            }
            set
            {
                this.supportSunapi = value;
            }
        }

        public virtual bool IsOnlySunapiProtocol
        {
            get
            {
                return this.isOnlySunapiProtocol;
            }
            set
            {
                this.isOnlySunapiProtocol = value;
            }
        }

        public bool IsEncryptedPassword
        {
            get
            {
                return this.isEncryptedPassword;
            }
            set
            {
                this.isEncryptedPassword = value;
            }
        }

        public bool IsScanEx
        {
            get
            {
                return this.isScanEx;
            }
            set
            {
                this.isScanEx = value;
            }
        }

        /// <summary>
        /// Nonce, RsaKey, RsaPayloadSize and UpdatedRSATime are stored values with no logic in this
        /// class. The payload size starts at 0, and UpdatedRSATime starts at the local time taken
        /// from TimeUtility when the object is constructed.
        /// </summary>
        public string Nonce
        {
            get
            {
                return this.nonce;
            }
            set
            {
                this.nonce = value;
            }
        }

        public string RsaKey
        {
            get
            {
                return this.rsaKey;
            }
            set
            {
                this.rsaKey = value;
            }
        }

        public long RsaPayloadSize
        {
            get
            {
                return this.rsaSize;
            }
            set
            {
                this.rsaSize = value;
            }
        }

        public DateTime UpdatedRSATime
        {
            get
            {
                return this.lastRSAupdatedTime;
            }
            set
            {
                this.lastRSAupdatedTime = value;
            }
        }

        public virtual SunapiVersionStatus SupportSunapiStatus
        {
            get
            {
                return this.supportSunapiStatus;
            }
            set
            {
                this.supportSunapiStatus = value;
            }
        }

        /// <summary>
        /// The property is read-only here. Its value changes only when LoginStatus is assigned, and
        /// until then it keeps the time taken from TimeUtility at construction.
        /// </summary>
        public virtual DateTime LastRefreshTime
        {
            get
            {
                return this.lastRefreshTime;
            }
        }

        /// <summary>
        /// IsSupportSunapi compares this name exactly, and StateChange writes it into log lines. It
        /// starts as an empty string, which matches none of the names that IsSupportSunapi checks.
        /// </summary>
        public virtual string DeviceName
        {
            get
            {
                return this._deviceName;
            }
            set
            {
                this._deviceName = value;
            }
        }

        public virtual string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public virtual string Alias
        {
            get
            {
                return this._alias;
            }
            set
            {
                this._alias = value;
            }
        }

        public virtual string ModelType
        {
            get
            {
                return this._modelType;
            }
            set
            {
                this._modelType = value;
            }
        }

        /// <summary>
        /// Separate from Network.Http: OpenUrl builds its URL from Network.Http, not from this
        /// value. Port starts at 4520.
        /// </summary>
        public virtual int Port
        {
            get
            {
                return this._port;
            }
            set
            {
                this._port = value;
            }
        }

        public virtual int DeviceID
        {
            get
            {
                return this.deviceID;
            }
            set
            {
                this.deviceID = value;
            }
        }

        public virtual bool IsNoPassword
        {
            get
            {
                return this.isNoPassword;
            }
            set
            {
                this.isNoPassword = value;
            }
        }

        public virtual bool IsSupportIpInstall
        {
            get
            {
                return this.isSupportIpInstall;
            }
            set
            {
                this.isSupportIpInstall = value;
            }
        }

        public virtual string FirmwareVersion
        {
            get
            {
                return this.firmwareVersion;
            }
            set
            {
                this.firmwareVersion = value;
            }
        }

        public virtual string FirmwareStatus
        {
            get
            {
                return this.firmwareStatus;
            }
            set
            {
                this.firmwareStatus = value;
            }
        }

        public virtual string Broadcasting
        {
            get
            {
                return this.broadcasting;
            }
            set
            {
                this.broadcasting = value;
            }
        }

        public virtual string IspVersion
        {
            get
            {
                return this.ispVersion;
            }
            set
            {
                this.ispVersion = value;
            }
        }

        public virtual string MotionBoardVersion
        {
            get
            {
                return this.motionBoardVersion;
            }
            set
            {
                this.motionBoardVersion = value;
            }
        }

        /// <summary>
        /// Starts as Unknown, which ConvertManufactureDate treats as having no date. The setter
        /// accepts null, but ConvertManufactureDate needs a non-null value.
        /// </summary>
        public virtual string SerialNumber
        {
            get
            {
                return this.serialNumber;
            }
            set
            {
                this.serialNumber = value;
            }
        }

        public virtual string DeviceLanguage
        {
            get
            {
                return this.deviceLanguage;
            }
            set
            {
                this.deviceLanguage = value;
            }
        }

        /// <summary>
        /// The default user name and the default password are copied from Program.GUserInfo when
        /// the object is created. Later changes to those defaults do not reach devices that already
        /// exist.
        /// </summary>
        public virtual string UserName
        {
            get
            {
                return this.userName;
            }
            set
            {
                this.userName = value;
            }
        }

        public virtual string Password
        {
            get
            {
                return this._password;
            }
            set
            {
                this._password = value;
            }
        }
        /// <summary>
        /// CommandResult starts as None and Description as UnKnown. The time, zone and detection
        /// status strings below start empty.
        /// </summary>
        public virtual string CommandResult
        {
            get
            {
                return this.commandResult;
            }
            set
            {
                this.commandResult = value;
            }
        }
        public virtual string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        public virtual string DeviceCurrentSystemTime
        {
            get
            {
                return this.deviceCurrentSystemTime;
            }
            set
            {
                this.deviceCurrentSystemTime = value;
            }
        }

        public virtual string DeviceTimeZone
        {
            get
            {
                return this.deviceTimeZone;
            }
            set
            {
                this.deviceTimeZone = value;
            }
        }

        /// <summary>
        /// These status and result strings are plain storage. None of the Get*Status forwarders in
        /// this class writes to them.
        /// </summary>
        public virtual string MotionStatus
        {
            get
            {
                return this.motionStatus;
            }
            set
            {
                this.motionStatus = value;
            }
        }
        public virtual string MotionResult
        {
            get
            {
                return this.motionResult;
            }
            set
            {
                this.motionResult = value;
            }
        }

        public virtual string FaceDetectionStatus
        {
            get
            {
                return this.faceDetectionStatus;
            }
            set
            {
                this.faceDetectionStatus = value;
            }
        }
        public virtual string FaceDetectionResult
        {
            get
            {
                return this.faceDetectionResult;
            }
            set
            {
                this.faceDetectionResult = value;
            }
        }
        

        public virtual string AlarmInputResult
        {
            get
            {
                return this.alarmInput;
            }
            set
            {
                this.alarmInput = value;
            }
        }

        public virtual string TamperingStatus
        {
            get
            {
                return this.tamperingStatus;
            }
            set
            {
                this.tamperingStatus = value;
            }
        }

        public virtual string NetworkDisconnetStatus
        {
            get
            {
                return this.networkDisconnectStatus;
            }
            set
            {
                this.networkDisconnectStatus = value;
            }
        }

        public virtual string AudioDetectionStatus
        {
            get
            {
                return this.audioDetectionStatus;
            }
            set
            {
                this.audioDetectionStatus = value;
            }
        }

        /// <summary>
        /// Shares the 10 by 10 [channel, profile] layout of the other per-profile arrays, and its
        /// slots start null.
        /// </summary>
        public virtual string[,] ProfileInformation
        {
            get
            {
                return this._profileInformation;
            }
            set
            {
                this._profileInformation = value;
            }
        }

        public virtual DeviceLoginStatus LoginStatus
        {
            get
            {
                return loginStatus;
            }
            set
            {
                // Every assignment, even of the current value, sets IsUpdate under its lock and
                // refreshes LastRefreshTime. Any code that polls IsUpdate therefore sees each
                // write as a change.
                this.loginStatus = value;
                this.IsUpdate = true;
                this.lastRefreshTime = TimeUtility.Instance.GetLocalTime();
            }
        }

        public virtual DeviceLoginStatus LoginPrevStatus
        {
            get
            {
                return loginPrevStatus;
            }
            set
            {
                // StateChange writes this just before it changes LoginStatus, so after that call
                // it holds the state from the previous attempt.
                this.loginPrevStatus = value;
            }
        }

        public virtual DeviceProtocolType DeviceProtocol
        {
            get
            {
                return this.deviceProtocol;
            }
            set
            {
                this.deviceProtocol = value;
            }
        }

        public virtual DeviceNetworkMode NetworkMode
        {
            get
            {
                return this.networkMode;
            }
            set
            {
                this.networkMode = value;
            }
        }

        public virtual VideoData ProfileData
        {
            get
            {
                return this.videoData;
            }
            set
            {
                this.videoData = value;
            }
        }

        public virtual DeviceVideoSpec DeviceVideoSpec
        {
            get
            {
                return this.deviceVideoSpec;
            }
            set
            {
                this.deviceVideoSpec = value;
            }
        }



        #region Report Activation
        /// <summary>
        /// ReportActivate, its _back copy and the failure count are plain stored values. The copy
        /// starts as None, while ReportActivate starts at the zero value of its enum type.
        /// </summary>
        public virtual EnumReportActivate ReportActivate
        {
            get
            {
                return this._reportActivate;
            }

            set
            {
                this._reportActivate = value;
            }
        }

        public virtual EnumReportActivate ReportActivate_back
        {
            get { return this._reportActivate_back; }

            set
            {
                this._reportActivate_back = value;
            }
        }
        public virtual int ReportActivate_Fail_CNT
        {
            get
            {
                return this._reportActivate_Fail_CNT;
            }

            set
            {
                this._reportActivate_Fail_CNT = value;
            }
        }
        #endregion

        /// <summary>
        /// IsSupportSunapi parses this dot-separated numeric text. The default 0.0.0 parses
        /// successfully and compares below 2.3.0, so by version alone a new device is not treated
        /// as Sunapi-capable.
        /// </summary>
        public virtual string CgiVersion
        {
            get
            {
                return this.cgiVersion;
            }
            set
            {
                this.cgiVersion = value;
            }
        }

        public virtual object CodecInfoList
        {
            get
            {
                return codecInfoList;
            }
            set
            {
                this.codecInfoList = value;
            }
        }

        /// <summary>
        /// Uses the same 10 by 10 layout, and its default slots are null.
        /// </summary>
        public virtual object[,] ProfileCodecInfoList
        {
            get
            {
                return this.profileCodecInfoList;
            }
            set
            {
                this.profileCodecInfoList = value;
            }
        }

        public virtual string IotDeviceSupport
        {
            get
            {
                return this.iotDeviceSupport;
            }
            set
            {
                this.iotDeviceSupport = value;
            }
        }

        public virtual double Pan { set; get; }

        public virtual double Tilt { set; get; }

        public virtual double Zoom { set; get; }

        public virtual int MinX { get; set; }

        public virtual int MinY { get; set; }

        public virtual int MaxX { get; set; }

        public virtual int MaxY { get; set; }

        public virtual bool SupportDelete10 { set; get; }

        public virtual bool IsSupportNonDetectionArea
        {
            get { return this.isSupportNonDetectionArea; }
            set { this.isSupportNonDetectionArea = value; }
        }

        public virtual bool IsSupportNewVideoAnalysis
        {
            get { return this.isSupportNewVideoAnalysis; }
            set { this.isSupportNewVideoAnalysis = value; }
        }

        /// <summary>
        /// These list and dictionary properties have no initializer and start null, unlike Channel,
        /// TagList and UserAccessInfo. Callers must assign them before adding items.
        /// </summary>
        public virtual List<string> VideoAnalysisSensitivityList { get; set; }

        public virtual List<string> FocusRange { get; set; }

        public virtual List<string> ZoomRange { get; set; }

        public virtual List<string> FocusMode { get; set; }

        public virtual bool IsSupportDefocusDetection { get; set; }

        public virtual bool IsSupportTamperingDetection { get; set; }

        public virtual List<string> EventObjectTypes { get; set; }

        public virtual Dictionary<string, string> SourceDictionary { get; set; }

        public virtual List<string> CodecList { get; set; }

        public virtual Dictionary<string, string> BitrateDictionary { get; set; }

        public virtual int AudioInGainMin { get; set; }
        public virtual int AudioInGainMax { get; set; }

        public virtual int AudioOutGainMin { get; set; }
        public virtual int AudioOutGainMax { get; set; }

        public virtual bool isSupportAuxWiper { get; set; }
        public virtual bool isSupportAuxHeater { get; set; }

        // Config Export Import USB Support
        public virtual bool usbConfigEnable { get; set; }

        public string Interfacename
        {
            get { return interfacename; }
            set { interfacename = value; }
        }

        public bool InterfacenameMulti
        {
            get { return interfacenameMulti; }
            set { interfacenameMulti = value; }
        }

        public virtual int CurrentSensorMode { get; set; }

        // SUNAPI OR CGI
        public IDeviceFunction.ICgiPtz ICgiPtz
        {
            // Each I* property here only exposes a private function field. None of those fields
            // has an initializer, so every one starts null, and each forwarder that uses one
            // throws NullReferenceException until the matching property is set. The object
            // assigned to a slot is what performs the request.
            get { return cgiPtzInterface; }
            set { cgiPtzInterface = value; }
        }

        /// <summary>
        /// This auto-property has no private field. GetPresetList, SetPreset, DeletePreset and
        /// MovePreset call it directly, so it must be set before any of them is called.
        /// </summary>
        public IDeviceFunction.IPTZConfig IPTZConfing { get; set; }

        public IDeviceFunction.ILogin ILogin
        {
            get { return loginInterface; }
            set { loginInterface = value; }
        }

        public IDeviceFunction.IUpdateFirmware IUpdateFirmware
        {
            get { return updateFirmwareInterface; }
            set { updateFirmwareInterface = value; }
        }

        public IDeviceFunction.IUpdateTime IUpdateTime
        {
            get { return updateTimeInterface; }
            set { updateTimeInterface = value; }
        }

        public IDeviceFunction.IConfigImport IConfigImport
        {
            get { return configImportInterface; }
            set { configImportInterface = value; }
        }

        public IDeviceFunction.ICgiConfigImport ICgiConfigImport
        {
            get { return configCgiImportInterface; }
            set { configCgiImportInterface = value; }
        }

        public IDeviceFunction.IConfigExport IConfigExport
        {
            get { return configExportInterface; }
            set { configExportInterface = value; }
        }

        public IDeviceFunction.ICgiConfigExport ICgiConfigExport
        {
            get { return configCgiExportInterface; }
            set { configCgiExportInterface = value; }
        }

        public IDeviceFunction.ICgiVideoInfo IVideoInfo
        {
            get { return videoInfoInterface; }
            set { videoInfoInterface = value; }
        }

        public IDeviceFunction.ISunapiVideoInfo ISunapiVideoInfo
        {
            get
            {
                return sunapiVideoInfoInterface;
            }
            set
            {
                this.sunapiVideoInfoInterface = value;
            }
        }

        public IDeviceFunction.IXNSVideoInfo IxnsVideoInfo
        {
            get { return xnsVideoInfoInterface; }
            set { xnsVideoInfoInterface = value; }
        }

        public IDeviceFunction.IAdjustCamera IAdjustCamera
        {
            get { return adjustCameraInterface; }
            set { adjustCameraInterface = value; }
        }

        public IDeviceFunction.IChangePassword IChangePassword
        {
            get { return changePasswordInterface; }
            set { changePasswordInterface = value; }
        }

        public IDeviceFunction.IResetSystem IResetSystem
        {
            get { return resetSystemInterface; }
            set { resetSystemInterface = value; }
        }

        public IDeviceFunction.ITemperatureSystem ITemperatureSystem
        {
            get { return temperatureSystemInterface; }
            set { temperatureSystemInterface = value; }
        }

        public IDeviceFunction.INetwork INetwork
        {
            get { return networkInterface; }
            set { networkInterface = value; }
        }

        public IDeviceFunction.ICommandLine ICommandLine
        {
            get { return commandLineInterface; }
            set { commandLineInterface = value; }
        }

        public IDeviceFunction.IUserAccess IUserAccess
        {
            get { return userAccessInterface; }
            set { userAccessInterface = value; }
        }

        public IDeviceFunction.IEventSetting IEventSetting
        {
            get { return eventSettingInterface; }
            set { eventSettingInterface = value; }
        }

        public IDeviceFunction.ISunapiEventSetting ISunapiEventSetting
        {
            get
            {
                return eventSettingSunapiInterface;
            }
            set
            {
                this.eventSettingSunapiInterface = value;
            }
        }

        public IDeviceFunction.IMulticast IMulticast
        {
            get { return multicastInterface; }
            set { multicastInterface = value; }
        }

        public IDeviceFunction.ILanguage ILanguage
        {
            get { return languageInterface; }
            set { languageInterface = value; }
        }

        public IDeviceFunction.IProductInfo IProductInfo
        {
            get { return productInfoInterface; }
            set { productInfoInterface = value; }
        }

        public IDeviceFunction.IMediaVideoSource IMediaVideoSource
        {
            get { return mediaVideoSourceInterface; }
            set { mediaVideoSourceInterface = value; }
        }

        /// <summary>
        /// Backed by securitySslInterface, the field that every method in the Security region uses,
        /// including GetUsers and SetUsers.
        /// </summary>
        public IDeviceFunction.ISunapiSecuritySetting ISecuritySetting
        {
            get { return securitySslInterface; }
            set { securitySslInterface = value; }
        }

        public IDeviceFunction.IMediaAudioInput IMediaAudioInput
        {
            get { return mediaAudioInputInterface; }
            set { mediaAudioInputInterface = value; }
        }

        public IDeviceFunction.IMediaAudioOutput IMediaAudioOutput
        {
            get { return mediaAudioOutputInterface; }
            set { mediaAudioOutputInterface = value; }
        }

        public IDeviceFunction.IMediaVideoProfile IMediaVideoProfile
        {
            get { return mediaVideoProfileInterface; }
            set { mediaVideoProfileInterface = value; }
        }

        public IDeviceFunction.ICapability ICapability
        {
            get { return capabilityInterface; }
            set { capabilityInterface = value; }
        }

        public IDeviceFunction.IMotionDetection IMotionDetection
        {
            get { return motionDetectionInterface; }
            set { motionDetectionInterface = value; }
        }

        public IDeviceFunction.IImage IImage
        {
            get { return imageInterface; }
            set { imageInterface = value; }
        }

        public IDeviceFunction.IOpenSDK IOpenSdk
        {
            get { return openSdkInterface; }
            set { openSdkInterface = value; }
        }

        public IDeviceFunction.ISunapiNetwork ISunapiNetwork
        {
            get { return sunapiNetworkInterface; }
            set { sunapiNetworkInterface = value; }
        }

        public IDeviceFunction.ISunapiProfileAccessInfo ISunapiProfileAccessInfo
        {
            get { return sunapiProfileAccessInfoInterface; }
            set { sunapiProfileAccessInfoInterface = value; }
        }

        public IDeviceFunction.ISunapiLog ISunapiLog
        {
            get { return sunapiLogInterface; }
            set { sunapiLogInterface = value; }
        }

        public IDeviceFunction.ISunapiDebugLog ISunapiDebugLog
        {
            get { return sunapiDebugLogInterface; }
            set { sunapiDebugLogInterface = value; }
        }

        public IDeviceFunction.ISunapiDyingMessage ISunapiDyingMessage
        {
            get { return sunapiDyingMessageInterface; }
            set { sunapiDyingMessageInterface = value; }
        }

        public IDeviceFunction.ILogBackup ILogBackup
        {
            get { return logBackupInterface; }
            set { logBackupInterface = value; }
        }

        public IDeviceFunction.ISunapiLogin ISunapiLogin
        {
            get { return sunapiLoginInterface; }
            set { sunapiLoginInterface = value; }
        }

        public IDeviceFunction.IDeviceSpec IDeviceSpec
        {
            get { return deviceSpecInterface; }
            set { deviceSpecInterface = value; }
        }

        public IDeviceFunction.ISunapiCameraSetup ISunapiCameraSetup
        {
            get { return sunapiCameraSetupInterface; }
            set { sunapiCameraSetupInterface = value; }
        }

        public IDeviceFunction.ISunapiSnmpSetting ISunapiSnmpSetting
        {
            get { return sunapiSnmpSettingInterface; }
            set { sunapiSnmpSettingInterface = value; }
        }

        public IDeviceFunction.ISunapiFlip ISunapiFlip
        {
            get
            {
                return sunapiFlip;
            }
            set
            {
                this.sunapiFlip = value;
            }
        }

        public IDeviceFunction.ISunapiProfileList ISunapiProfileList
        {
            get
            {
                return this.sunapiProfileList;
            }
            set
            {
                this.sunapiProfileList = value;
            }
        }

        /// <summary>
        /// Backed by SunapiFocusInterface, which GetAttributeFocusSetup, SetCameraFocus and
        /// SetCameraZoom use.
        /// </summary>
        public IDeviceFunction.ISunapiFocus ISunapiFocus
        {
            get
            {
                return this.SunapiFocusInterface;
            }
            set
            {
                this.SunapiFocusInterface = value;
            }
        }

        public IDeviceFunction.ISunapiMediaWisestream ISunapiMediaWisestream
        {
            get
            {
                return sunapiWisestream;
            }
            set
            {
                this.sunapiWisestream = value;
            }
        }

        public IDeviceFunction.ISunapiEventTampering ISunapiEventTampering
        {
            get { return sunapiTampering; }
            set { sunapiTampering = value; }
        }

        public IDeviceFunction.ISunapiEventDefocus ISunapiEventDefocus
        {
            get { return sunapiDefocus; }
            set { sunapiDefocus = value; }
        }

        public IDeviceFunction.ISunapiAuxFunctions ISunapiAuxFunctions
        {
            get { return sunapiAuxFunctions; }
            set { sunapiAuxFunctions = value; }
        }

        public IDeviceFunction.ISunapiIoTDevice ISunapiIoTDevice
        {
            get { return sunapiIotDevice; }
            set { sunapiIotDevice = value; }
        }

        public IDeviceFunction.ISunapiBypass ISunapiBypass
        {
            get { return bypassInterface; }
            set { bypassInterface = value; }
        }

        public IDeviceFunction.ISunapiChangeIPAddress ISunapiChangeIPAddress
        {
            get
            {
                return ipInterface;
            }
            set
            {
                this.ipInterface = value;
            }
        }

        /// <summary>
        /// Like IPTZConfing, this is an auto-property. The cloud connection methods at the end of
        /// the class call it directly.
        /// </summary>
        public IDeviceFunction.ICloudConnection ICloudConnection { get; set; }
        // End [SUNAPI, CGI]

        private string _alias = string.Empty;
        private string _deviceName = string.Empty;
        private string _modelType = string.Empty;
        private string _password = Program.GUserInfo.DeviceDefaultPassword;
        private string firmwareVersion = "";
        private string firmwareStatus = "Unknown";
        private string motionBoardVersion = "None";
        private string ispVersion = "None";
        private string serialNumber = "Unknown";
        private string deviceLanguage = "English";
        private string broadcasting = "";
        private string iotDeviceSupport = "Not Support";
        private string userName = Program.GUserInfo.DeviceDefaultID;
        private string cgiVersion = "0.0.0";
        /// <summary>
        /// Starts as three zero components. CheckUpperSunapiVersion indexes this array by the
        /// number of components in its argument, so the array must be at least as long as any
        /// version compared against it.
        /// </summary>
        private int[] sunapiVersion = new int[3];
        private string description = "UnKnown";
        private string nonce = "";
        private string rsaKey = "";
        private string passwordRsaKey = "";
        private DateTime lastRSAupdatedTime = TimeUtility.Instance.GetLocalTime();

        private object codecInfoList = "";
        private object sensorCaptureData = "";
        private object[,] profileCodecInfoList = new object[MaxCameraChannel, MaxCameraProfile];

        private int _port = 4520;

        private string[,] profileNameArray = new string[MaxCameraChannel, MaxCameraProfile];
        private string[,] profileCurrentCodecArray = new string[MaxCameraChannel, MaxCameraProfile];
        private bool[,] isFixedProfile = new bool[MaxCameraChannel, MaxCameraProfile];
        private bool[,] isAudioInputEnable = new bool[MaxCameraChannel, MaxCameraProfile];
        private bool[,] isReportProfileCalled = new bool[MaxCameraChannel, MaxCameraProfile];

        private BitrateControl[,] profileCurrentBitrateControlArray = new BitrateControl[MaxCameraChannel, MaxCameraProfile];

        private DateTime lastRefreshTime = TimeUtility.Instance.GetLocalTime();

        private VideoData videoData = new VideoData();
        private AttributeImage imageAttributes = new AttributeImage();
        private AttributeSecurity securityAttributes = new AttributeSecurity();
        private AttributeMedia mediaAttributes = new AttributeMedia();
        private AttributeNetwork networkAttributes = new AttributeNetwork();
        /// <summary>
        /// The lock guards isUpdate only; no other field is read or written under it.
        /// </summary>
        private readonly object updateLock = new object();
        private DeviceVideoSpec deviceVideoSpec = new DeviceVideoSpec();

        private string commandResult = "None";
        private string deviceCurrentSystemTime = "";
        private string deviceTimeZone = "";
        private string motionStatus = "";
        private string motionResult = "";
        private string faceDetectionStatus = "";
        private string faceDetectionResult = "";
        private string alarmInput = "";
        private string tamperingStatus = "";
        private string networkDisconnectStatus = "";
        private string audioDetectionStatus = "";
        private string _name = "Unknown";
        private string interfacename = "";

        /// <summary>
        /// These fields have no initializer and start at the zero value of their types until they
        /// are assigned.
        /// </summary>
        private DeviceLoginStatus loginStatus;
        private DeviceLoginStatus loginPrevStatus;
        private DeviceProtocolType deviceProtocol;
        private DeviceNetworkMode networkMode;
        private object commonObject;
        private bool interfacenameMulti;
        private bool isUpdate;
        private bool isSupportNonDetectionArea;
        private bool isSupportNewVideoAnalysis;

        private IDeviceFunction.ICgiPtz cgiPtzInterface;
        private IDeviceFunction.ILogin loginInterface;
        private IDeviceFunction.IUpdateFirmware updateFirmwareInterface;
        private IDeviceFunction.IUpdateTime updateTimeInterface;
        private IDeviceFunction.IConfigImport configImportInterface;
        private IDeviceFunction.ICgiConfigImport configCgiImportInterface;
        private IDeviceFunction.IConfigExport configExportInterface;
        private IDeviceFunction.ICgiConfigExport configCgiExportInterface;
        private IDeviceFunction.ICgiVideoInfo videoInfoInterface;
        private IDeviceFunction.ISunapiVideoInfo sunapiVideoInfoInterface;
        private IDeviceFunction.IXNSVideoInfo xnsVideoInfoInterface;
        private IDeviceFunction.IAdjustCamera adjustCameraInterface;
        private IDeviceFunction.IChangePassword changePasswordInterface;
        private IDeviceFunction.IResetSystem resetSystemInterface;
        private IDeviceFunction.ITemperatureSystem temperatureSystemInterface;
        private IDeviceFunction.INetwork networkInterface;
        private IDeviceFunction.ICommandLine commandLineInterface;
        private IDeviceFunction.IUserAccess userAccessInterface;
        private IDeviceFunction.IEventSetting eventSettingInterface;
        private IDeviceFunction.ISunapiEventSetting eventSettingSunapiInterface;
        private IDeviceFunction.IMulticast multicastInterface;
        private IDeviceFunction.ILanguage languageInterface;
        private IDeviceFunction.IProductInfo productInfoInterface;
        private IDeviceFunction.IMediaVideoSource mediaVideoSourceInterface;
        private IDeviceFunction.ISunapiSecuritySetting securitySslInterface;
        private IDeviceFunction.IMediaAudioInput mediaAudioInputInterface;
        private IDeviceFunction.IMediaAudioOutput mediaAudioOutputInterface;
        private IDeviceFunction.IMediaVideoProfile mediaVideoProfileInterface;
        private IDeviceFunction.ICapability capabilityInterface;
        private IDeviceFunction.IMotionDetection motionDetectionInterface;
        private IDeviceFunction.IImage imageInterface;
        private IDeviceFunction.IOpenSDK openSdkInterface;
        private IDeviceFunction.ISunapiNetwork sunapiNetworkInterface;
        private IDeviceFunction.ISunapiProfileAccessInfo sunapiProfileAccessInfoInterface;
        private IDeviceFunction.ISunapiLog sunapiLogInterface;
        private IDeviceFunction.ISunapiDebugLog sunapiDebugLogInterface;
        private IDeviceFunction.ISunapiDyingMessage sunapiDyingMessageInterface;
        private IDeviceFunction.ILogBackup logBackupInterface;
        private IDeviceFunction.ISunapiLogin sunapiLoginInterface;
        private IDeviceFunction.IDeviceSpec deviceSpecInterface;
        private IDeviceFunction.ISunapiCameraSetup sunapiCameraSetupInterface;
        private IDeviceFunction.ISunapiSnmpSetting sunapiSnmpSettingInterface;
        private IDeviceFunction.ISunapiFlip sunapiFlip;
        private IDeviceFunction.ISunapiProfileList sunapiProfileList;
        private IDeviceFunction.ISunapiFocus SunapiFocusInterface;
        private IDeviceFunction.ISunapiMediaWisestream sunapiWisestream;
        private IDeviceFunction.ISunapiEventTampering sunapiTampering;
        private IDeviceFunction.ISunapiEventDefocus sunapiDefocus;
        private IDeviceFunction.ISunapiAuxFunctions sunapiAuxFunctions;
        private IDeviceFunction.ISunapiIoTDevice sunapiIotDevice;
        private IDeviceFunction.ISunapiBypass bypassInterface;
        private IDeviceFunction.ISunapiChangeIPAddress ipInterface;

        /// <summary>
        /// Device에 tag 별 요청 여부 설정시 1을 설정해줘야 요청 가능
        /// 잠금조건으로 이용되고 있는 TagList
        /// </summary>
        public List<string> TagList { get; set; } = new List<string>();
        /// <summary>
        /// Starts as an empty list, as TagList above does.
        /// </summary>
        public List<UserAccessInfo> UserAccessInfo { get; set; } = new List<UserAccessInfo>();

        //IPConfigChanged
        private EnumReportActivate _reportActivate;

        private EnumReportActivate _reportActivate_back = EnumReportActivate.None;

        private Int32 _reportActivate_Fail_CNT;

        private string[,] _profileInformation = new string[MaxCameraChannel, MaxCameraProfile];
        /// <summary>
        /// The constructor body is empty. All defaults come from the field and property
        /// initializers, which run before it.
        /// </summary>
        protected RemoteDevice()
        {
        }

        #region Interface Device
        public virtual IDeviceFunction.FunctionErrorCode OpenUrl()
        {
            try
            {
                // The scheme is fixed to http, and the port comes from Network.Http, not from
                // Port.
                string browserAddress = "http://" + Network.IPAddress + ":" + Network.Http;
                Process.Start(Program.GUserInfo.BrowserPath, browserAddress);
            }
            catch (Exception ex)
            {
                System.Console.Write(ex.ToString());
                // The message text is a fixed English string, while the caption is translated
                // through MultilingualOperation.
                System.Windows.Forms.MessageBox.Show("Not exist browser", MultilingualOperation.GetTransText("Warning"),
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            return IDeviceFunction.FunctionErrorCode.Success;
        }
        #endregion

        #region Interface Cgi/Sunapi PTZ
        /// <summary>
        /// Each forwarder from here through PtzFocus, including those with Sunapi in their names,
        /// calls the same cgiPtzInterface and passes this device first. The protocol they use
        /// depends only on the object assigned to ICgiPtz.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode CgiPtzGetPos(int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.cgiPtzInterface.PtzGetPos(this, channel, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode CgiPtzSetPos(int channel, String pan, String tilt, String zoom, int subViewIndex = 0)
        {
            return this.cgiPtzInterface.PtzSetPos(this, channel, pan, tilt, zoom, subViewIndex);
        }

        public virtual IDeviceFunction.FunctionErrorCode CgiMoveZoom(int channel, String zoom)
        {
            return this.cgiPtzInterface.PtzMoveZoom(this, channel, zoom);
        }

        public virtual IDeviceFunction.FunctionErrorCode CgiMoveHome(int channel)
        {
            return this.cgiPtzInterface.PtzMoveHome(this, channel);
        }

        public virtual IDeviceFunction.FunctionErrorCode SunapiSetHome(int channel)
        {
            return this.cgiPtzInterface.PtzSetHome(this, channel);
        }

        public virtual IDeviceFunction.FunctionErrorCode SunapiPtzSetStop(int channel = 0, int viewIndex = 0)
        {
            return this.cgiPtzInterface.PtzSetStop(this, channel, viewIndex);
        }

        /// <summary>
        /// Pan, tilt and zoom are ints here, while CgiPtzSetPos takes strings. Each value is passed
        /// on unchanged, and viewIndex defaults to 0.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SunapiPtzControl(int channel, int pan, int tilt, int zoom, int viewIndex = 0)
        {
            return this.cgiPtzInterface.PtzControl(this, channel, pan, tilt, zoom, viewIndex);
        }

        public virtual IDeviceFunction.FunctionErrorCode PtzFocus(String focus, int channel)
        {
            return this.cgiPtzInterface.PtzFocus(this, focus, channel);
        }

        // SUNAPI 다른 디바이스도 ON VIF 호환 사용 > PTZ 위치 제어
        // SUNAPI >> GET_PTZ_URI, SET_PTZ_URI 
        // CGI >> GET_PTZ_URI, SET_PTZ_URI 
        public virtual IDeviceFunction.FunctionErrorCode GetPresetList(int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The preset calls use IPTZConfing, not ICgiPtz, so that separate property must be
            // assigned. DeletePreset passes its range as unchanged text.
            return this.IPTZConfing.GetPtzPreset(this, channel, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetPreset(int channel, int index, string name, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.IPTZConfing.SetPtzPreset(this, channel, index, name, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode DeletePreset(int channel, string range, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.IPTZConfing.DeletePreset(this, channel, range, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode MovePreset(int channel, int index, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.IPTZConfing.MovePreset(this, channel, index, callback);
        }
        #endregion

        #region Interface Cgi/Sunapi Login
        /// <summary>
        /// The SupportSunapi property decides the route. A device with SupportSunapi true logs in
        /// through the device-info query of ISunapiLogin, and any other device uses
        /// ILogin.LoginAsync. The callback is passed unchanged to whichever interface is chosen.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode LoginAsync(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.sunapiLoginInterface.GetDeviceInfo(this, callback);
            }
            else
            {
                return this.loginInterface.LoginAsync(this, callback);
            }

        }

        /// <summary>
        /// Goes to ISunapiLogin without checking SupportSunapi.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetNVRinfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiLoginInterface.GetNVRDeviceInfo(this, callback);
        }
        #endregion

        #region Interface Cgi/Sunapi UpdateFirmware
        /// <summary>
        /// The device argument is not forwarded; the update targets this instance.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode UpdateFirmware(RemoteDevice device, String path, String appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.updateFirmwareInterface.UpdateFirmware(this, path, appName, callback);
        }
        #endregion

        #region Interface Cgi/Sunapi Update Time
        /// <summary>
        /// All four time calls go to IUpdateTime with this device first. SetTimeInformation and
        /// SetTimeManual pass arg on as an untyped object, so the implementation assigned to
        /// IUpdateTime determines the type it must have.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetNtp(string[] ntpList, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.updateTimeInterface.SetNtp(this, ntpList, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetTimeInformation(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.updateTimeInterface.GetTimeInformation(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetTimeInformation(object arg,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.updateTimeInterface.SetTimeInformation(this, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetTimeManual(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.updateTimeInterface.SetTimeManual(this, arg, callback);
        }
        #endregion

        #region Interface Cgi/sunapi configImportInterface
        /// <summary>
        /// Routing uses IsSupportSunapi(), not the SupportSunapi property. Only a device that fails
        /// that check and has DeviceProtocol DeviceIpcam2 goes to ICgiConfigImport, and every other
        /// case goes to IConfigImport. The check also rewrites SupportSunapiStatus and throws
        /// FormatException if one of the first three CgiVersion components is not numeric.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode ConfigImportAsync(string fullPath, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (!IsSupportSunapi())
            {
                if (DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                {
                    return this.configCgiImportInterface.ConfigImportAsync(this, fullPath, fileName, callback);
                }
            }

            return this.configImportInterface.ConfigImportAsync(this, fullPath, fileName, callback);
        }
        #endregion

        #region Interface Cgi/sunapi configExportInterface
        /// <summary>
        /// Routes the same way as ConfigImportAsync: a non-Sunapi DeviceIpcam2 uses
        /// ICgiConfigExport and any other device uses IConfigExport.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode ConfigExportAsync(ExportFileData fd, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (!IsSupportSunapi())
            {
                if (DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                {
                    return this.configCgiExportInterface.ConfigExportAsync(this, fd, callback);
                }
            }

            return this.configExportInterface.ConfigExportAsync(this, fd, callback);
        }
        #endregion

        #region Interface Xns connect / media play
        /// <summary>
        /// The SDK calls of the video screens (ScriptRunner, SetMDandVAForm). index is the SDK device
        /// handle that DeviceManagerSingleton.GetDeviceByID gives; windowIndex is the slot in
        /// DeviceManagerSingleton.XnsSdkWindow. The media player keeps this device's open source.
        /// </summary>
        private IDeviceFunction.IXNSMediaPlay xnsMediaPlay;

        /// <summary>
        /// A new XnsConnect is created for each connect and each disconnect call, so this device
        /// keeps no connection object between the two.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode XnsConnectSync(ConnectType type)
        {
            return new IDeviceFunction.XnsConnect().Connect(this, type);
        }

        public virtual IDeviceFunction.FunctionErrorCode XnsDisconnect()
        {
            return new IDeviceFunction.XnsConnect().Disconnect(this);
        }

        public virtual IDeviceFunction.FunctionErrorCode XnsWindowOpenMedia(int index, int windowIndex, bool bShow, bool bAvi, string filePath)
        {
            // The ?? assignment creates the shared XnsMediaPlay on first use and keeps it in
            // xnsMediaPlay. Open, close and snapshot therefore all reach the same player object,
            // whichever of them runs first.
            return (this.xnsMediaPlay = this.xnsMediaPlay ?? new IDeviceFunction.XnsMediaPlay()).OpenMedia(this, index, windowIndex, bShow, bAvi, filePath);
        }

        public virtual IDeviceFunction.FunctionErrorCode XnsWindowCloseMedia(int index, int windowIndex, bool bAvi)
        {
            // The arguments go on as index, bAvi, windowIndex, which is a different order from
            // this method's parameter list.
            return (this.xnsMediaPlay = this.xnsMediaPlay ?? new IDeviceFunction.XnsMediaPlay()).CloseMedia(this, index, bAvi, windowIndex);
        }

        public virtual IDeviceFunction.FunctionErrorCode XnsWindowSaveSnapshot(string fileName, int windowIndex)
        {
            // The snapshot call takes no SDK handle index, only the file name and the window slot.
            return (this.xnsMediaPlay = this.xnsMediaPlay ?? new IDeviceFunction.XnsMediaPlay()).SaveSnapShot(this, fileName, windowIndex);
        }
        #endregion

        #region Interface Cgi/Sunapi Video Info
        /// <summary>
        /// A device with SupportSunapi true queries the profile policy with both profile and
        /// channel. Any other device asks IVideoInfo for the video info of profileNumber only, so
        /// channelNumber has no effect on that path.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetProfilePolicy(int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.sunapiVideoInfoInterface.GetProfilePolicy(this, profileNumber, channelNumber, callback);
            }

            return this.videoInfoInterface.GetVideoInfo(this, profileNumber, callback);
        }

        /// <summary>
        /// GetAllProfilePolicy and the two video profile info calls below go to the Sunapi video
        /// info interface without checking SupportSunapi.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetAllProfilePolicy(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiVideoInfoInterface.GetAllProfilePolicy(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetVideoProfileInfo(int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiVideoInfoInterface.GetVideoProfileInfo(this, profileNumber, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAllVideoProfileInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiVideoInfoInterface.GetAllVideoProfileInfo(this, callback);
        }

        /// <summary>
        /// Reads the supportSunapi field rather than the property. The CGI path does not pass
        /// channelNumber on.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetVideoInfo(int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.supportSunapi)
            {
                return this.sunapiVideoInfoInterface.SetVideoInfoSunapi(this, profileNumber, channelNumber, callback);
            }

            return this.videoInfoInterface.SetVideoInfo(this, profileNumber, callback);
        }

        /// <summary>
        /// This call has no Sunapi branch. Channel comes before profile both in this signature and
        /// in the forwarded call.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode DeleteVideoInfo(int channelNumber, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.videoInfoInterface.DeleteVideoInfo(this, channelNumber, profileNumber, callback);
        }

        /// <summary>
        /// The Sunapi path does not pass encodingType on, and the other path does not pass
        /// channelNumber on. Like SetVideoInfo, this method reads the supportSunapi field.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode AddVideoInfo(int profileNumber, string profileName, int channelNumber, int encodingType, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.supportSunapi)
            {
                return this.sunapiVideoInfoInterface.AddVideoInfoSunapi(this, profileNumber, profileName, channelNumber, callback);
            }

            return this.videoInfoInterface.AddVideoInfo(this, profileNumber, profileName, encodingType, callback);
        }


        public virtual IDeviceFunction.FunctionErrorCode SetVideoProfilePolicy(int profileNumber, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiVideoInfoInterface.SetVideoProfilePolicy(this, profileNumber, channelNumber, callback);
        }

        /// <summary>
        /// Uses the CGI video info interface only and passes no arguments beyond the device and the
        /// callback.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode ChangeVideoSelectInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.videoInfoInterface.ChangeVideoSelectInfo(this, callback);
        }
        #endregion

        #region Interface Cgi/SUNAPI Adjust Camera
        /// <summary>
        /// The adjust-camera calls, the USB config calls and the two focus calls in the Reset
        /// System region all go to IAdjustCamera.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetAdjustCamera(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.adjustCameraInterface.GetAdjustCamera(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetAdjustCamera(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.adjustCameraInterface.SetAdjustCamera(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetUsbConfig(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.adjustCameraInterface.GetUsbConfig(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetUsbConfig(bool enable, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.adjustCameraInterface.SetUsbConfig(this, enable, callback);
        }
        #endregion

        #region Interface Cgi/Sunapi Change Password
        // EVE-93 장비의 RSA 공개키 취득
        public virtual IDeviceFunction.FunctionErrorCode GetPWRsaKey(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.changePasswordInterface.GetPWRsaKey(this, callback);
        }

        // EVE-94 암호화된 비밀번호 설정
        public virtual IDeviceFunction.FunctionErrorCode ChangePassword(object userInfo, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // userInfo is an untyped object passed unchanged to IChangePassword.
            return this.changePasswordInterface.ChangePassword(this, userInfo, callback);
        }

        // SPEC-2 Default ID 설정
        public virtual IDeviceFunction.FunctionErrorCode SetinitCgiPW(string password, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Despite its password wording, this call goes through ISunapiNetwork, as
            // GetinitCgiStatus in the network region does.
            return this.sunapiNetworkInterface.SetinitCgiPW(this, password, callback);
        }
        #endregion

        #region Interface Cgi/Sunapi Reset System
        /// <summary>
        /// The focus calls in this region use IAdjustCamera. Only the restart, factory reset and
        /// power mode calls use IResetSystem.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetSimpleFocus(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.adjustCameraInterface.SetSimpleFocus(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetFocusInit(int channelNumber,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.adjustCameraInterface.SetFocusInit(this, channelNumber, callback);
        }


        public virtual IDeviceFunction.FunctionErrorCode SetRestart(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.resetSystemInterface.SetRestart(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetFactoryResetExceptNetwork(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.resetSystemInterface.SetFactoryResetExceptNetwork(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetFactoryResetAll(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.resetSystemInterface.SetFactoryResetAll(this, callback);
        }

        /// <summary>
        /// The callback comes before mode both in this signature and in the forwarded call.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetPowerMode(DelegateCallback3RemoteDeviceAndStringAndObject callback, string mode)
        {
            return this.resetSystemInterface.SetPowerMode(this, callback, mode);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetPowerMode(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.resetSystemInterface.GetPowerMode(this, callback);
        }
        #endregion

        #region Interface Cgi/Sunapi Temperaturer System
        /// <summary>
        /// channel is a string here, unlike the int channel numbers used elsewhere, and it is
        /// passed on as is.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetColorPalette(ThermalObject thermalObject, String channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.temperatureSystemInterface.SetColorPalette(this, thermalObject, channel, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetColorPalette(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.temperatureSystemInterface.GetColorPalette(this, callback);
        }
        #endregion

        #region Network Interface
        /// <summary>
        /// Uses ISunapiNetwork.GetNetworkInfo when SupportSunapi is true and INetwork.GetNetwork
        /// otherwise.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetNetwork(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.sunapiNetworkInterface.GetNetworkInfo(this, callback);
            }

            return this.networkInterface.GetNetwork(this, callback);
        }

        //SUNAPI 추가
        public virtual IDeviceFunction.FunctionErrorCode GetHttpInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The network calls marked as Sunapi additions have no fallback and go to
            // ISunapiNetwork whatever the value of SupportSunapi.
            return this.sunapiNetworkInterface.GetHttpInfo(this, callback);
        }

        //SUNAPI 추가
        public virtual IDeviceFunction.FunctionErrorCode GetCaCertificateInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetCaCertificateInfo(this, callback);
        }

        //SUNAPI 추가
        public virtual IDeviceFunction.FunctionErrorCode GetTlsVersion(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetTlsVersion(this, callback);
        }

        //SUNAPI 추가
        public virtual IDeviceFunction.FunctionErrorCode SetTlsVersion(TlsData tlsData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetTlsVersion(this, tlsData, callback);
        }

        /// <summary>
        /// This one-argument overload goes to INetwork, with no Sunapi branch.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetNetwork(int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.networkInterface.SetNetwork(this, port, callback);
        }

        /// <summary>
        /// The Sunapi path receives isDnsDhcp, while the INetwork path receives only the port and
        /// the two DNS strings.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetNetwork(int port, String dns1, string dns2, bool isDnsDhcp,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.sunapiNetworkInterface.SetNetworkInfo(this, port, dns1, dns2, isDnsDhcp, callback);
            }

            return this.networkInterface.SetNetwork(this, port, dns1, dns2, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode SetHttpsPort(int port, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetHttpsPort(this, port, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode SetPorts(int http, int https, int rtsp, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetPorts(this, http, https, rtsp, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode GetPorts(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetPorts(this, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode SetNetworkInterface(NetworkInfo data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetNetworkInterface(this, data, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode SetDNS(NetworkInfo data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetDNS(this, data, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode GetDNS(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetDNS(this, callback);
        }

        //sunapi 추가
        public virtual IDeviceFunction.FunctionErrorCode SetHostName(string HostName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetHostName(this, HostName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetinitCgiStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetinitCgiStatus(this, callback);
        }
        #endregion

        #region CommandLine
        public virtual IDeviceFunction.FunctionErrorCode SetCommandLine(string strCommandLine, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Passes the command text on unchanged. There is no Sunapi branch.
            return this.commandLineInterface.SetCommandLine(this, strCommandLine, callback);
        }
        #endregion

        #region Access UserDefine
        /// <summary>
        /// A device with SupportSunapi true uses GetProfileAccessInfo, and any other device uses
        /// IUserAccess.GetProfileAccess.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetProfileAccess(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.sunapiProfileAccessInfoInterface.GetProfileAccessInfo(this, callback);
            }

            return this.userAccessInterface.GetProfileAccess(this, callback);
        }
        /// <summary>
        /// Only the Sunapi path differs from GetProfileAccess. A non-Sunapi device gets the same
        /// IUserAccess call that GetProfileAccess makes.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetProfileAccess2(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.sunapiProfileAccessInfoInterface.GetProfileAccessInfo2(this, callback);
            }

            return this.userAccessInterface.GetProfileAccess(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCurrentUsers(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Uses IUserAccess only, with no Sunapi branch.
            return this.userAccessInterface.GetCurrentUsers(this, callback);
        }
        #endregion

        #region Motion Detection
        /// <summary>
        /// A device with SupportSunapi true reads motion status as the VideoAnalysis event source,
        /// and any other device uses IEventSetting.GetMotionStatus.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetMotionStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.eventSettingSunapiInterface.GetEventSource(this, EventType.VideoAnalysis, callback);
            }

            return this.eventSettingInterface.GetMotionStatus(this, callback);
        }
        /// <summary>
        /// These event-source getters go straight to ISunapiEventSetting with a fixed EventType and
        /// have no non-Sunapi branch.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetVideoAnalysis2(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingSunapiInterface.GetEventSource(this, EventType.VideoAnalysis2, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetObjectDetection(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingSunapiInterface.GetEventSource(this, EventType.ObjectDetection, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode GetPeopleCounting(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingSunapiInterface.GetEventSource(this, EventType.PeopleCounting, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetQueueManage(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingSunapiInterface.GetEventSource(this, EventType.QueueManage, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetHeatmap(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingSunapiInterface.GetEventSource(this, EventType.Heatmap, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetMetaImageTransfer(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingSunapiInterface.GetEventSource(this, EventType.MetaImageTransfer, callback);
        }


        /// <summary>
        /// Goes to IEventSetting, with no Sunapi branch.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetVideoAnalyticsStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.eventSettingInterface.GetVideoAnalyticsStatus(this, callback);
        }

        /// <summary>
        /// This getter and the status getters below share one pattern. A device with SupportSunapi
        /// true asks ISunapiEventSetting for the named event source, and any other device calls the
        /// matching IEventSetting method.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetFaceDetectionStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.eventSettingSunapiInterface.GetEventSource(this, EventType.FaceDetection, callback);
            }

            return this.eventSettingInterface.GetFaceDetectionStatus(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAlarmInputStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.eventSettingSunapiInterface.GetEventSource(this, EventType.AlarmInput, callback);
            }

            return this.eventSettingInterface.GetAlarmInputStatus(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetTamperingStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.eventSettingSunapiInterface.GetEventSource(this, EventType.Tampering, callback);
            }

            return this.eventSettingInterface.GetTamperingStatus(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetNetworkDisconnectStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.eventSettingSunapiInterface.GetEventSource(this, EventType.NetworkDisconnect, callback);
            }

            return this.eventSettingInterface.GetNetworkDisconnectStatus(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAudioDetectionStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (this.SupportSunapi)
            {
                return this.eventSettingSunapiInterface.GetEventSource(this, EventType.AudioDetection, callback);
            }

            return this.eventSettingInterface.GetAudioDetectionStatus(this, callback);
        }
        #endregion

        #region Multicast
        /// <summary>
        /// The multicast number, port, TTL and address travel as strings and are passed on
        /// unchanged.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetMulticast(string number, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.multicastInterface.GetMulticast(this, number, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMulticast(String number, bool use, String port, String ttl, String ip,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.multicastInterface.SetMulticast(this, number, use, port, ttl, ip, callback);
        }
        #endregion

        #region Language
        /// <summary>
        /// language is an int code that is passed on unchanged.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode ChangeLanguage(int language, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.languageInterface.ChangeLanguage(this, language, callback);
        }
        #endregion

        #region Change Product Name
        /// <summary>
        /// Getting and setting product info both go to IProductInfo.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetProductInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.productInfoInterface.GetProductInfo(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetProductInfo(string name, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.productInfoInterface.SetProductInfo(this, name, callback);
        }
        #endregion

        #region Audio
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeAudioIn(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaAudioInputInterface.GetAttributeAudioIn(this, callback);
        }

        /// <summary>
        /// The signature takes the callback first and the data second, but the call forwards data
        /// before callback.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetMediaAudioInput(DelegateCallback3RemoteDeviceAndStringAndObject callback, AudioInputData data)
        {
            return this.mediaAudioInputInterface.SetMediaAudioInput(this, data, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetMediaAudioInput(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaAudioInputInterface.GetMediaAudioInput(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAttributeAudioOut(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaAudioOutputInterface.GetAttributeAudioOut(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetMediaAudioOutput(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaAudioOutputInterface.GetMediaAudioOutput(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMediaAudioOutput(DelegateCallback3RemoteDeviceAndStringAndObject callback, AudioOutputData data)
        {
            return this.mediaAudioOutputInterface.SetMediaAudioOutput(this, data, callback);
        }
        #endregion

        #region Media Video Profile
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeMediaVideoProfile(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaVideoProfileInterface.GetAttributeMediaVideoProfile(this, callback);
        }
        #endregion

        #region Security
        /// <summary>
        /// Every call in this region uses the field behind ISecuritySetting.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetAttributes802Dot1x(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.GetAttributes802Dot1x(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode Get802Dot1x(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.Get802Dot1x(this, callback);
        }

        /// <summary>
        /// OnlySetCertificateInUse and the two certificate names are passed on without any checks
        /// here.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode Set802Dot1x(Data802Dot1x data, string interfaceName, String CaCertName, String ClientCertName, bool OnlySetCertificateInUse,
          DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.Set802Dot1x(this, data, interfaceName, CaCertName, ClientCertName, OnlySetCertificateInUse, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode Delete802Dot1xCertificate(String certificate, String interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.Delete802Dot1xCertificate(this, certificate, interfaceName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode DeleteCACertificate(String certName, string interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.DeleteCACertificate(this, certName, interfaceName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode Install802Dot1xCertificate(String certName, String certFileName, String interfaceName,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.Install802Dot1xCertificate(this, certName, certFileName, interfaceName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode InstallCACertificate(string certName, string certFileName, string interfaceName,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.InstallCACertificate(this, certName, certFileName, interfaceName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetSslPolicy(String policy, String interfaceName, string certificateInUse, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.SetSslPolicy(this, policy, interfaceName, certificateInUse, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode DeleteCertificateSsl(String fileName, String interfaceName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.DeleteCertificateSsl(this, fileName, interfaceName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode InstallCertificateSsl(String certName, String certFileName, string keyFileName, String interfaceName,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.InstallCertificateSsl(this, certName, certFileName, keyFileName, interfaceName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetUsers(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.GetUsers(this, callback);
        }

        /// <summary>
        /// The device argument is not forwarded; the call targets this instance.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetUsers(RemoteDevice device, UsersData userData, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.securitySslInterface.SetUsers(this, userData, callback);
        }
        #endregion

        #region SNMP
        /// <summary>
        /// The SNMP get and set calls go to ISunapiSnmpSetting, and arg is an untyped object passed
        /// on unchanged.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetSnmp(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiSnmpSettingInterface.GetSNMP(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetSnmp(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiSnmpSettingInterface.SetSNMP(this, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetSnmpTrap(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiSnmpSettingInterface.GetSnmpTrap(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetSnmpTrap(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiSnmpSettingInterface.SetSnmpTrap(this, arg, callback);
        }

        #endregion

        #region MediaVideoSource
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeMediaVideosource(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaVideoSourceInterface.GetAttributeMediaVideosource(this, callback);
        }

        /// <summary>
        /// Here and in the two setters below, the channel number comes after the callback in the
        /// signature but is forwarded right after the device.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetMediaVideosource(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.mediaVideoSourceInterface.GetMediaVideosource(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMediaVideoSourceSensorCaptureFrameRate(String number, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.mediaVideoSourceInterface.SetMediaVideoSourceSensorCaptureFrameRate(this, channelNumber, number, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMediaVideoSourceSensorCaptureSize(String size, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.mediaVideoSourceInterface.SetMediaVideoSourceSensorCaptureSize(this, channelNumber, size, callback);
        }

        /// <summary>
        /// Channel and profile are forwarded in the same order in which they arrive.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetStreamUrl(int channelNumber, int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaVideoSourceInterface.GetStreamUrl(this, channelNumber, profileNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetSensorOption(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.mediaVideoSourceInterface.GetSensorOption(this, callback);
        }
        #endregion
        #region Capability
        public virtual IDeviceFunction.FunctionErrorCode GetCapability(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.capabilityInterface.GetCapability(this, callback);
        }
        #endregion
        #region Motion Detection
        /// <summary>
        /// The motion detection calls go to IMotionDetection. The attribute getter forwards
        /// channelNumber ahead of the callback.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeMotionDetection(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.motionDetectionInterface.GetAttributeMotionDetection(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetClearAllArea(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetClearAllArea(this, channelNumber, callback);
        }

        /// <summary>
        /// Unlike SetClearAllArea, this call takes no channel number, only the area text.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetClearArea(string strArea, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetClearArea(this, strArea, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMotionDetection(DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetMotionDetection(this, detectionData, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMotionNonDetectionArea(string strSensitivity, int channelNumber,
          DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetMotionNonDetectionArea(this, strSensitivity, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetIVAOn(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetIVAOn(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetMotionDetectionOff(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetMotionDetectionOff(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetEventSourcesMotion(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.GetEventSourcesMotion(this, callback);
        }

        /// <summary>
        /// There are two overloads: one passes the object list as text and the other as
        /// ObjectDetectionData. Both call an interface method with the same name.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetObjectDection(int channelNumber, string objectlist,
          DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetObjectDection(this, channelNumber, objectlist, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetObjectDection(int channelNumber, ObjectDetectionData objectDetectionData,
          DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetObjectDection(this, channelNumber, objectDetectionData, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetBestShot(int channelNumber, string objectlist,
          DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.motionDetectionInterface.SetBestShot(this, channelNumber, objectlist, callback);
        }
        #endregion

        #region Image
        public virtual IDeviceFunction.FunctionErrorCode GetJpegImage(int channel, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.imageInterface.GetJpegImage(this, channel, callback);
        }
        #endregion

        #region OpenSDK
        /// <summary>
        /// Installation calls SendOpenSdk on IOpenSdk. The remaining app calls pass appName on
        /// unchanged.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode InstallOpenSdk(String path, String appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.SendOpenSdk(this, path, appName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode RemoveOpenSdk(String appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.RemoveOpenSdk(this, appName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode StartOpenSdk(String appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.StartOpenSdk(this, appName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode StopOpenSdk(String appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.StopOpenSdk(this, appName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode ConfigOpenSdk(String appName, String priority, bool autoStart,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.ConfigOpenSdk(this, appName, priority, autoStart, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode LicenseOpenSdk(String path, String appName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.LicenseOpenSdk(this, path, appName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetOpenSdkInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetOpenSDKInfo(this, callback);
        }

        /// <summary>
        /// The object-detection and best-shot settings here also go through IOpenSdk.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode SetWiseAIObjectDetection(WiseAIObjectData data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.SetWiseAIObjectDetection(this, data, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWiseAIObjectDetectionOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetWiseAIObjectDetectionOptions(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWiseAIObjectDetection(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetWiseAIObjectDetection(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWiseAIBestShotOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetWiseAIBestShotOptions(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWiseAIBestShot(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetWiseAIBestShot(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetWiseAIBestShot(WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.SetWiseAIBestShot(this, data, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWiseAIBestShotAttributesOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetWiseAIBestShotAttributesOptions(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWiseAIBestShotAttributes(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.GetWiseAIBestShotAttributes(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetWiseAIBestShotAttributes(WiseAIBestShotData data, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.openSdkInterface.SetWiseAIBestShotAttributes(this, data, callback);
        }
        #endregion

        #region Sunapi Network
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeVideoProfilePolicy(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetAttributeVideoProfilePolicy(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetProfileSessionPolicy(Boolean bSet, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.SetProfileSessionPolicy(this, bSet, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetProfileSessionPolicy(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetProfileSessionPolicy(this, callback);
        }
        #endregion
        #region LOG
        /// <summary>
        /// Only a device that fails IsSupportSunapi() and has DeviceProtocol DeviceShr uses
        /// ILogBackup; any other device uses ISunapiLog. On the ILogBackup path, fromDate and
        /// toDate go through Convert.ToInt32, so they must be integer text (null becomes 0). That
        /// path also passes a fixed 1024 and does not forward the callback.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetDeviceLog(DeviceLogType type, string fromDate, string toDate, String fileName,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            if (!IsSupportSunapi())
            {
                if (DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
                {
                    return this.logBackupInterface.GetDeviceLog(this, Convert.ToInt32(fromDate), Convert.ToInt32(toDate), type, 1024, fileName);
                }
            }

            return this.sunapiLogInterface.GetDeviceSaveLog(this, type, fromDate, toDate, fileName, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetDeviceViewLog(DeviceLogType type, string fromDate, string toDate, String fileName, string optionTpye,
            DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiLogInterface.GetDeviceViewLog(this, type, fromDate, toDate, fileName, optionTpye, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetDeviceDebugLog(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiDebugLogInterface.GetDeviceDebugLog(this, callback);
        }

        /// <summary>
        /// No device is passed; StopDebugLog receives only the flag.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode StopDebugLog(Boolean isStop)
        {
            return this.sunapiDebugLogInterface.StopDebugLog(isStop);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetDeviceDyingMessage(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiDyingMessageInterface.GetDeviceDyingMessage(this, callback);
        }

        /// <summary>
        /// Makes the same call as the Sunapi branch of LoginAsync, but without checking
        /// SupportSunapi.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetDeviceInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiLoginInterface.GetDeviceInfo(this, callback);
        }

        #endregion

        #region DeviceSpecController
        /// <summary>
        /// RequestDeviceSpec2 takes no callback, unlike the other spec requests.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode RequestDeviceSpec2()
        {
            return this.deviceSpecInterface.RequestDeviceSpec2(this);
        }

        public virtual IDeviceFunction.FunctionErrorCode RequestVideoCodecInfo(int profileNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.deviceSpecInterface.RequestVideoCodecInfo(this, profileNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAllAttributes(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.deviceSpecInterface.RequestGetAttributes(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetVideoCodecInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.deviceSpecInterface.GetVideoCodecInfo(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCurrentSensorCaptureInfo(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.deviceSpecInterface.GetCurrentSensorCaptureInfo(this, callback);
        }
        #endregion

        #region Sunapi CameraSetup
        /// <summary>
        /// The camera setup calls take arg as an untyped object and receive channelNumber after the
        /// callback, then forward channelNumber right after the device.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeImage(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiCameraSetupInterface.GetAttributeImage(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeEvent(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // GetAttributeEvent goes to ISunapiEventSetting rather than to the camera setup
            // interface.
            return this.eventSettingSunapiInterface.GetAttributeEvent(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetSsdr(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetSsdr(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetSsdr(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetSsdr(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWhiteBalance(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetWhiteBalance(this, channelNumber, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetWhiteBalance(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetWhiteBalance(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetWhiteBalanceAwc(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetWhiteBalanceAwc(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetBackLight(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetBackLight(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetBackLight(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetBackLight(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetExposure(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetExposure(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetExposure(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetExposure(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetDayNight(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetDayNight(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetDayNight(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetDayNight(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCameraSpecialData(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetCameraSpecialData(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetCameraSpecialData(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetCameraSpecialData(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCameraOsdData(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetCameraOsdData(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetCameraOsdData(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetCameraOsdData(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCameraMultiLineOverlayData(DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetCameraMultiLineOverlayData(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode AddCameraMultiLineOverlayData(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.AddCameraMultiLineOverlayData(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode RemoveCameraMultiLineOverlayData(object arg,
            DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.RemoveCameraMultiLineOverlayData(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetCameraMultiLineOverlayData(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetCameraMultiLineOverlayData(this, channelNumber, arg, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCameraImageOptions(DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetCameraImageOptions(this, channelNumber, callback);
        }

        //sunapi - Basic - ir-led
        public virtual IDeviceFunction.FunctionErrorCode GetIrLedData(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiCameraSetupInterface.GetIrLedData(this, channelNumber, callback);
        }

        //sunapi - Basic - ir-led
        public virtual IDeviceFunction.FunctionErrorCode SetIrLedData(object arg, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiCameraSetupInterface.SetIrLedData(this, channelNumber, arg, callback);
        }

        //SUNAPI Flip/Mirror
        public virtual IDeviceFunction.FunctionErrorCode SetFlip(FlipInfo flipInfo, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The flip setting takes a FlipInfo. GetAttributeHallwayMode and GetFlip further down
            // use the same ISunapiFlip object.
            return this.sunapiFlip.SetFlip(this, flipInfo, channelNumber, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode GetVideoProfileListSunapi(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Profile list calls and video channel changes go to ISunapiProfileList, with viewmode
            // and channel passed as text.
            return this.sunapiProfileList.GetVideoProfileListSunapi(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode AddVideoChannelSunapi(DelegateCallback3RemoteDeviceAndStringAndObject callback, String viewmode)
        {
            return this.sunapiProfileList.AddVideoChannelSunapi(this, callback, viewmode);
        }

        public virtual IDeviceFunction.FunctionErrorCode DeleteVideoChannelSunapi(DelegateCallback3RemoteDeviceAndStringAndObject callback, String channel)
        {
            return this.sunapiProfileList.DeleteVideoChannelSunapi(this, callback, channel);
        }

        //SunapiFocus
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeFocusSetup(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.SunapiFocusInterface.GetAttributeFocusSetup(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetCameraFocus(DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber, int value)
        {
            return this.SunapiFocusInterface.SetCameraFocus(this, channelNumber, value, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetCameraZoom(DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber, int value)
        {
            return this.SunapiFocusInterface.SetCameraZoom(this, channelNumber, value, callback);
        }

        /// <summary>
        /// UPnP and Bonjour are both read and set through ISunapiNetwork.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetUPnP(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetUPnP(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetUPnP(DelegateCallback3RemoteDeviceAndStringAndObject callback, bool isON)
        {
            return this.sunapiNetworkInterface.SetUPnP(this, isON, callback);
        }


        public virtual IDeviceFunction.FunctionErrorCode GetBonjour(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiNetworkInterface.GetBonjour(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetBonjour(DelegateCallback3RemoteDeviceAndStringAndObject callback, bool isON)
        {
            return this.sunapiNetworkInterface.SetBonjour(this, isON, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAttributeHallwayMode(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Hallway mode attributes are read with the flip attribute call.
            return this.sunapiFlip.GetAttributeFlip(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetFlip(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiFlip.GetFlip(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAttributeWisestream(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiWisestream.GetAttributeWisestream(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetWisestream(DelegateCallback3RemoteDeviceAndStringAndObject callback, int channelNumber)
        {
            return this.sunapiWisestream.GetWisestream(this, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetWisestream(object data, DelegateCallback3RemoteDeviceAndStringAndObject callback,
            int channelNumber)
        {
            return this.sunapiWisestream.SetWisestream(this, channelNumber, data, callback);
        }

        /// <summary>
        /// The tampering and defocus setters each have two overloads, one taking text and one
        /// taking DetectionData.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetAttributeTampering(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiTampering.GetAttributeTampering(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode GetTampering(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiTampering.GetTampering(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetTampering(string str, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiTampering.SetTampering(this, str, channelNumber, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetTampering(DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiTampering.SetTampering(this, detectionData, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAttributeDefocus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiDefocus.GetAttributeDefocus(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode GetDefocus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiDefocus.GetDefocus(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetDefocus(string str, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiDefocus.SetDefocus(this, str, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetDefocus(DetectionData detectionData, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiDefocus.SetDefocus(this, detectionData, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetAttributeAuxFunction(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // Among the aux functions, the wiper setter takes text, the heater setter takes no
            // value, and SetAuxCommand sends the command text.
            return this.sunapiAuxFunctions.GetAttributeAuxFunction(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetAuxWiper(string str, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiAuxFunctions.SetAuxWiper(this, str, channelNumber, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetAuxHeater(int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiAuxFunctions.SetAuxHeater(this, channelNumber, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetAuxCommand(string command, int channelNumber, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiAuxFunctions.SetAuxCommand(this, command, channelNumber, callback);
        }

        /// <summary>
        /// The IoT calls take only the callback.
        /// </summary>
        public virtual IDeviceFunction.FunctionErrorCode GetIoTDeviceAttribute(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiIotDevice.GetIoTDeviceAttribute(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetIoTDeviceSetting(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiIotDevice.GetIoTDeviceSetting(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode GetIoTDeviceBeaconList(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiIotDevice.GetIoTDeviceBeaconList(this, callback);
        }
        public virtual IDeviceFunction.FunctionErrorCode SetIoTDeviceReset(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.sunapiIotDevice.SetIoTDeviceReset(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetNVRMaxChannel(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // deviceNum is passed on unchanged to GetNVRinCamInfo and SendBypassFW to select the
            // target.
            return this.bypassInterface.GetNVRMaxChannel(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetNVRinCamInfo(int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.bypassInterface.GetNVRinCamInfo(this, deviceNum, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SendBypassFW(string path, string appName, int deviceNum, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return this.bypassInterface.SendBypassFW(this, path, appName, deviceNum, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCloudConnection(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            // The cloud connection calls use the ICloudConnection auto-property directly and need
            // it to be assigned.
            return ICloudConnection.GetCloudConnection(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetCloudConnectionStatus(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ICloudConnection.GetCloudConnectionStatus(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetCloudConnection(CloudConnectionObject connectionObject, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ICloudConnection.SetCloudConnection(this, connectionObject, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode GetHostCommunication(DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ICloudConnection.GetHostCommunication(this, callback);
        }

        public virtual IDeviceFunction.FunctionErrorCode SetHostCommunication(string mode, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            return ICloudConnection.SetHostCommunication(this, mode, callback);
        }
        #endregion
        #region Public Method
        public string GetStringSunapiVersion()
        {
            // Joins the stored components with dots. For example, {2, 4, 1} gives 2.4.1, and the
            // default array gives 0.0.0.
            return string.Join(".", this.sunapiVersion.ToArray());
        }
        /// <summary>
        /// Returns true when the stored SunapiVersion is equal to or newer than version, judged as
        /// described below.
        /// </summary>
        public bool CheckUpperSunapiVersion(string version)
        {
            // Each dot-separated part must be an int, or int.Parse throws FormatException. version
            // must not have more parts than SunapiVersion, or the loop indexes past the end of the
            // stored array.
            var tmp = version.Split('.').Select(int.Parse).ToArray();

            bool result = false;

            // SequenceEqual needs the same length and the same values, so 2.4 is not equal to a
            // stored 2.4.0.
            if (this.SunapiVersion.SequenceEqual(tmp))
            {
                return true;
            }

            // The first component that differs decides the result. Example with a stored 2.4.1:
            // 2.3.9 gives true at the second part and 2.5 gives false. 2.4 also gives false,
            // because its two parts match and the loop ends without finding a difference.
            for (int i = 0; i < tmp.Length; i++)
            {
                if (this.SunapiVersion[i] > tmp[i])
                {
                    result = true;
                    break;
                }

                if (this.SunapiVersion[i] < tmp[i])
                {
                    break;
                }
            }
            return result;
        }
        #endregion
    }
}
