/*
 * Holds the fixed text a camera management tool uses to talk to devices over HTTP, plus a few
 * helpers that build or interpret values around those requests. Most constants are relative
 * request paths, mainly under /cgi-bin/ and /stw-cgi/, with some under /init-cgi/ and /opensdk/.
 * Many of them are deliberately incomplete: they end in "=" or "&", or they contain {0}
 * placeholders, so callers append values or run string.Format before adding PreUri or PreHttpsUri
 * and a host. The static helpers build /cgi-bin/ and /stw-cgi/ video query fragments from codec
 * names, pick status image file names, read a redirect header and map a prefix length to a dotted
 * subnet mask. None of the helpers keeps state between calls; the only instance state is
 * MainColumnList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.IO;
using IP_Installer.CommonEnum;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    /// <summary>
    /// Mixes instance data (MainColumnList) with constants and static helpers, so most members are
    /// reached through the type name without creating an instance.
    /// </summary>
    class DataDefine
    {
        /// <summary>
        /// Each instance builds its own mutable list of the 15 column keys in display order, so
        /// changing one instance's list leaves other instances untouched. It can reference the
        /// MainForm* constants declared further down because const values are resolved at compile
        /// time.
        /// </summary>
        public List<string> MainColumnList = new List<string>(new string[] 
        {
            MainFormModel,
            MainFormStatus,
            MainFormName,
            MainFormIpMode,
            MainFormIpAddress,
            MainFormMacAddress,
            MainFormFirmwareVersion,
            MainFormFwStatus,
            MainFormIspVersion,
            MainFormMotionBoardVersion,
            MainFormSerialNumber,
            MainFormManufactureDate,
            MainFormCertValidToDate,
            MainFormIpVersion,
            MainFormLastRefreshed
        });

        public const int XaddressIP = 1;
        public const string UserAgent = "Elmebex Vision Fensafen Device Manager";
        /// <summary>
        /// JSON body type with an explicit UTF-8 charset. Bodies sent with it should be encoded as
        /// UTF-8 to match the declared charset.
        /// </summary>
        public const string ContentType = "application/json; charset=UTF-8";
        /// <summary>
        /// Incomplete multipart type: the caller must append the boundary token, and that same
        /// token must separate the parts in the body, or the receiver cannot split the form into
        /// parts.
        /// </summary>
        public const string ContentType2 = "multipart/form-data; boundary=";
        public const string ContentType_urlencoded = "application/x-www-form-urlencoded";
        public const string PostMethod = "POST";
        public const string GetMethod = "GET";
        public const string PutMethod = "PUT";
        public const string PreUri = "http://";
        public const string PreHttpsUri = "https://";
        public const string PostUri = "/cgi-bin/stw.cgi"; //CGI-BIN URL

        /// <summary>
        /// Two-step password initialisation: initcgi views the status, and initPW sets the password
        /// with IsPasswordEncrypted=True in the query, so any password value the caller adds must
        /// already be in encrypted form.
        /// </summary>
        public const string initcgi = "/init-cgi/pw_init.cgi?msubmenu=statuscheck&action=view";
        public const string initPW = "/init-cgi/pw_init.cgi?msubmenu=setinitpassword&action=set&IsPasswordEncrypted=True";
        /// <summary>
        /// The /cgi-bin/ form takes action=view_timezone, while the /stw-cgi/ form below asks for
        /// the list with a bare TimeZoneList flag on action=view.
        /// </summary>
        public const string GetTimeZone = "/cgi-bin/system.cgi?msubmenu=date&action=view_timezone";
        public const string GetTimeZoneSunapi = "/stw-cgi/system.cgi?msubmenu=date&action=view&TimeZoneList";

        public const string CapabilityQuery = "/cgi-bin/about.cgi?msubmenu=capability&action=view";

        public const string VideoCodecInfoSunapi = "/stw-cgi/media.cgi?msubmenu=videocodecinfo&action=view&ViewMode=All";
        public const string MediaVideoSouceAttributeSunapi = "/stw-cgi/attributes.cgi/media";
        public const string MediaVideoSouceSunapi = "/stw-cgi/media.cgi?msubmenu=videosource&action=view";

        /// <summary>
        /// Ends at "profile_no=", so the profile number is appended directly, e.g. GetVideoQuery +
        /// "2" asks for profile 2.
        /// </summary>
        public const string GetVideoQuery = "/cgi-bin/basic.cgi?msubmenu=video&action=view2&profile_no="; //GET Video Compression Query URL
        public const string GetVideoProfileNumberSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Profile=";
        /// <summary>
        /// Identical text to GetVideoProfileListSunapi below; editing one does not change the
        /// other.
        /// </summary>
        public const string GetVideoAllProfileSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view";
        /// <summary>
        /// Same string as UpdateVideoProfileSunapi and SetMulticastRtspSunapi; the profile number
        /// is appended and further "&amp;" settings follow it.
        /// </summary>
        public const string SetVideoProfileSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=";
        public const string GetVideoProfileListSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view";
        /// <summary>
        /// Format string: string.Format(AddVideoChannelSunapi, x) puts x after ViewType=, and
        /// DeleteVideoChannelSunapi takes the channel the same way.
        /// </summary>
        public const string AddVideoChannelSunapi = "/stw-cgi/media.cgi?msubmenu=videosource&action=add&ViewType={0}";
        public const string DeleteVideoChannelSunapi = "/stw-cgi/media.cgi?msubmenu=videosource&action=remove&Channel={0}";
        public const string SetVideoQuery = "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no="; //SET Video Compression Query URL
        /// <summary>
        /// The name is appended raw after "Name=", so a name holding "&amp;" or spaces would change
        /// the query unless the caller encodes it first.
        /// </summary>
        public const string AddVideoProfileSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=add&Name=";
        public const string UpdateVideoProfileSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=";
        public const string DeleteVideoQuery = "/cgi-bin/basic.cgi?msubmenu=video&action=delete&profile_no=";
        /// <summary>
        /// Two placeholders: string.Format(DeleteProfileSunapi, 0, 3) gives
        /// "...action=remove&amp;Channel=0&amp;Profile=3".
        /// </summary>
        public const string DeleteProfileSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=remove&Channel={0}&Profile={1}";

        /// <summary>
        /// The /cgi-bin/ sensor-mode change takes its value after video_select=.
        /// ChangeMegaSelectQuerySunapi has the same text as SetMediaVideoSourceSensorCaptureSize.
        /// </summary>
        public const string ChangeMegaSelectQuery = "/cgi-bin/basic.cgi?msubmenu=video&action=change&video_select=";
        public const string ChangeMegaSelectQuerySunapi = "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureSize=";
        /// <summary>
        /// Fragments starting with "&amp;" that go after a base path such as SetVideoQuery +
        /// number. For example, SetVideoQuery + "1" + MakeSetVideoName("P1") +
        /// MakeSetVideoCodec("H.264") gives
        /// "...apply&amp;profile_no=1&amp;profile_name=P1&amp;encoding_type=2".
        /// </summary>
        public const string ProfileNumberQuery = "&profile_no=";
        public const string ProfileNameQuery = "&profile_name=";
        public const string EncodingTypeQuery = "&encoding_type=";
        /// <summary>
        /// The three profile flags below are normally filled through the MakeSetVideo*ProfileQuery
        /// helpers, which append "1" or "0".
        /// </summary>
        public const string DefaultProfile = "&default_profile=";
        public const string EmailFtpProfile = "&email_ftp_profile=";
        public const string RecordProfile = "&record_profile=";

        /// <summary>
        /// View and apply pair for camera settings on the /cgi-bin/ family. The apply form carries
        /// no parameters, so callers append their own "&amp;name=value" pairs.
        /// </summary>
        public const string GetAdjustCameraQuery = "/cgi-bin/system.cgi?msubmenu=camera&action=view"; //GET Adjust Camera Query URL
        public const string SetAdjustCameraQuery = "/cgi-bin/system.cgi?msubmenu=camera&action=apply";  //SET Adjust Camera Query URL

        public const string GetVideoOutputSunapi = "/stw-cgi/media.cgi?msubmenu=videooutput&action=view";
        public const string SetVideoOutputSunapi = "/stw-cgi/media.cgi?msubmenu=videooutput&action=set";

        public const string GetUsbConfigSunapi = "/stw-cgi/system.cgi?msubmenu=usbconfig&action=view";
        /// <summary>
        /// Ends at "Enable=", so the caller appends the state value. The view form above returns
        /// the current setting.
        /// </summary>
        public const string SetUsbConfigSunapi = "/stw-cgi/system.cgi?msubmenu=usbconfig&action=set&Enable=";

        /// <summary>
        /// The user name is fixed to admin in the path; the new password value is appended after
        /// "pass=".
        /// </summary>
        public const string ChangePasswordQuery = "/cgi-bin/basic.cgi?msubmenu=user&action=chgpwd&command=ok&name=admin&pass=";
        public const string SetSimpleFocusQuery = "/cgi-bin/basic.cgi?msubmenu=focus&action=apply&autofocus=1";
        /// <summary>
        /// The /cgi-bin/ focus call sets autofocus=1 itself, while the two /stw-cgi/ forms choose
        /// the mode in the path: SimpleFocus or Reset.
        /// </summary>
        public const string SetSimpleFoucsSunapi = "/stw-cgi/image.cgi?msubmenu=focus&action=control&Mode=SimpleFocus";
        public const string SetFoucsInitSunapi = "/stw-cgi/image.cgi?msubmenu=focus&action=control&Mode=Reset";

        public const string SetOneShotAutoFocusQuery = "/cgi-bin/control.cgi?msubmenu=autofocus&action=on";

        public const string GetProfileAccess = "/cgi-bin/system.cgi?msubmenu=profileaccess&action=view&type=profile";
        public const string GetCurrentUsers = "/cgi-bin/system.cgi?msubmenu=profileaccess&action=view&type=user";
        /// <summary>
        /// The Restart, FactoryReset and FactoryResetExceptNetwork /cgi-bin/ paths are the same
        /// request with status=ok, on or off. Only that value decides which of the three actions
        /// the device runs, so the strings must not be swapped.
        /// </summary>
        public const string Restart = "/cgi-bin/system.cgi?msubmenu=reset&action=reset&status=ok";
        public const string RestartSunapi = "/stw-cgi/system.cgi?msubmenu=power&action=control&Type=Restart";
        /// <summary>
        /// Format string; the mode goes in through string.Format(SetPowerMode, mode). GetPowerMode
        /// reads the current value.
        /// </summary>
        public const string SetPowerMode = "/stw-cgi/system.cgi?msubmenu=powermode&action=set&Mode={0}";
        public const string GetPowerMode = "/stw-cgi/system.cgi?msubmenu=powermode&action=view";

        public const string ColorPaletteSunapi = "/stw-cgi/image.cgi?msubmenu=camera&action=set";

        public const string FactoryReset = "/cgi-bin/system.cgi?msubmenu=reset&action=reset&status=on";
        /// <summary>
        /// The /stw-cgi/ reset forms differ only by ExcludeSettings=Network, which keeps network
        /// settings while resetting the rest.
        /// </summary>
        public const string FactoryResetSunapi = "/stw-cgi/system.cgi?msubmenu=factoryreset&action=control";

        public const string FactoryResetExceptNetwork = "/cgi-bin/system.cgi?msubmenu=reset&action=reset&status=off";
        public const string FactoryResetExceptNetworkSunapi = "/stw-cgi/system.cgi?msubmenu=factoryreset&action=control&ExcludeSettings=Network";

        public const string GetNetworkQuery = "/cgi-bin/basic.cgi?msubmenu=ip&action=view"; //GET Network Query URL
        /// <summary>
        /// Ends at "rtsp_port=", so the first appended value is the RTSP port, and the remaining
        /// network settings follow as "&amp;name=value".
        /// </summary>
        public const string SetNetworkQuery = "/cgi-bin/basic.cgi?msubmenu=ip&action=apply&rtsp_port="; //SET Network Query URL

        /// <summary>
        /// Two variants of the same about page, action=view3 and action=view2.
        /// </summary>
        public const string GetLoginQuery = "/cgi-bin/about.cgi?msubmenu=about&action=view3";
        public const string GetLoginQuery2 = "/cgi-bin/about.cgi?msubmenu=about&action=view2";

        public const string GetDeviceTimeInformation = "/cgi-bin/system.cgi?msubmenu=date&action=view"; //GET Get Device Time Information URL
        public const string GetDeviceTimeInformationSunapi = "/stw-cgi/system.cgi?msubmenu=date&action=view"; //GET Get Device Time Information URL

        public const string GetMotionStatusQuery = "/cgi-bin/event.cgi?msubmenu=motion&action=view";
        /// <summary>
        /// GetMotionStatusQuery2 and GetVideoAnalyticsStatusQuery are the same text.
        /// </summary>
        public const string GetMotionStatusQuery2 = "/cgi-bin/event.cgi?msubmenu=analysis&action=view";
        public const string GetVideoAnalyticsStatusQuery = "/cgi-bin/event.cgi?msubmenu=analysis&action=view";
        public const string GetFaceDetectionStatusQuery = "/cgi-bin/event.cgi?msubmenu=face&action=view";
        public const string GetAlarmInput1StatusQuery = "/cgi-bin/event.cgi?msubmenu=input1&action=view";
        public const string GetTamperingStatusQuery = "/cgi-bin/event.cgi?msubmenu=tampering&action=view";
        public const string GetNetworkDisconnectStatusQuery = "/cgi-bin/event.cgi?msubmenu=network_event&action=view";
        public const string GetAudioDetectionStatusQuery = "/cgi-bin/event.cgi?msubmenu=audio&action=view";


        /// <summary>
        /// Built in three parts: GetEventSourcePrefixSunapi + Timer + GetEventSourceSuffixSunapi
        /// gives "/stw-cgi/eventsources.cgi?msubmenu=timer&amp;action=view". The names below are
        /// the msubmenu values for that middle part.
        /// </summary>
        public const string GetEventSourcePrefixSunapi = "/stw-cgi/eventsources.cgi?msubmenu=";
        public const string Videoanalysis = "videoanalysis";
        public const string Videoanalysis2 = "videoanalysis2";
        public const string Facedetecion = "facedetection";
        public const string Tamperingdetecion = "tamperingdetection";
        public const string Defocusdetection = "defocusdetection";
        public const string ObjectDetection = "objectdetection";
        public const string Audiodetecion = "audiodetection";
        public const string Videoloss = "videoloss";
        public const string Autotracking = "autotracking";
        public const string PeopleCounting = "peoplecount";
        public const string QueueManage = "queuemanagementsetup";
        public const string Heatmap = "heatmap";
        public const string Timer = "timer";
        public const string Alarminput = "alarminput";
        public const string Networkdisconnect = "networkdisconnect";
        public const string Sourceoptions = "sourceoptions";
        public const string Metaimagetransfer = "metaimagetransfer";
        /// <summary>
        /// Closes a prefix-plus-name event source query. Without it the msubmenu request carries no
        /// action.
        /// </summary>
        public const string GetEventSourceSuffixSunapi = "&action=view";

        public const string GetMulticastRtsp = "/cgi-bin/network.cgi?msubmenu=multicast&action=view&profile_no=";
        /// <summary>
        /// Same text as SetVideoQuery. Multicast settings for /cgi-bin/ devices go through the
        /// video apply request with a profile number appended.
        /// </summary>
        public const string SetMulticastRtsp = "/cgi-bin/basic.cgi?msubmenu=video&action=apply&profile_no=";
        public const string GetMulticastRtspSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=view&Profile=";
        public const string SetMulticastRtspSunapi = "/stw-cgi/media.cgi?msubmenu=videoprofile&action=update&Profile=";
        /// <summary>
        /// These start with a dot and carry no "&amp;", so they cannot be appended as new
        /// parameters on their own. The caller must put a parameter-name prefix in front of each
        /// one.
        /// </summary>
        public const string CRtpMulticastEnable = ".RTPMulticastEnable=True";
        public const string CRtpMulticastAddress = ".RTPMulticastAddress=";
        public const string CRtpMulticastPort = ".RTPMulticastPort=";
        public const string CRtpMulticastTtl = ".RTPMulticastTTL=";

        /// <summary>
        /// PTZ paths for the /cgi-bin/ family. SetPtzPos ends in "&amp;", so the next parameter is
        /// appended without another "&amp;".
        /// </summary>
        public const string GetPtzPos = "/cgi-bin/ptz.cgi?query=ptz";
        public const string SetPtzPos = "/cgi-bin/ptz.cgi?move=absmove&";
        public const string SetMoveZoom = "/cgi-bin/ptz.cgi?movezoom=";
        public const string SetMoveHome = "/cgi-bin/ptzhome.cgi?action=start";

        /// <summary>
        /// Also ends in "&amp;" for the absolute position parameters. The zoom-only variant ends at
        /// "Zoom=" for a single value.
        /// </summary>
        public const string SetPtzPosSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=absolute&action=control&";
        public const string GetPtzPosSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=query&action=view&Query=Pan,Tilt,Zoom";
        public const string GetPtzPosZoomSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=query&action=view&Query=Zoom";
        public const string SetMoveZoomSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=absolute&action=control&Zoom=";
        public const string SetMoveHomeSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=home&action=control";
        public const string SetChangeHomeSunapi = "/stw-cgi/ptzconfig.cgi?msubmenu=home&action=set";
        /// <summary>
        /// Three placeholders for continuous movement: string.Format(SetPtzMoveSunapi, 1, 0, 0)
        /// gives "...&amp;Pan=1&amp;Tilt=0&amp;Zoom=0". SetPtzStopSunapi ends every running
        /// operation with OperationType=All.
        /// </summary>
        public const string SetPtzMoveSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=continuous&action=control&Pan={0}&Tilt={1}&Zoom={2}";
        public const string SetPtzStopSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=stop&action=control&OperationType=All";
        /// <summary>
        /// Placeholders are channel then focus value: string.Format(SetPtzFocusSunapi, 0, v) gives
        /// "...&amp;Channel=0&amp;Focus=v".
        /// </summary>
        public const string SetPtzFocusSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=continuous&action=control&Channel={0}&Focus={1}";

        /// <summary>
        /// Preset view, add, remove and move. The add, remove and move forms take their preset
        /// parameters appended by the caller.
        /// </summary>
        public const string GetPreset = "/stw-cgi/ptzconfig.cgi?msubmenu=preset&action=view";
        public const string SetPreset = "/stw-cgi/ptzconfig.cgi?msubmenu=preset&action=add";
        public const string DeletePreset = "/stw-cgi/ptzconfig.cgi?msubmenu=preset&action=remove";
        public const string MovePreset = "/stw-cgi/ptzcontrol.cgi?msubmenu=preset&action=control";

        /// <summary>
        /// The language value is appended after "language=" on /cgi-bin/ and after "Language=" on
        /// /stw-cgi/.
        /// </summary>
        public const string SetLanguage = "/cgi-bin/basic.cgi?msubmenu=language&action=apply&language=";
        public const string GetLanguage = "/cgi-bin/basic.cgi?msubmenu=language&action=view";
        public const string SetLanguageSuanpi = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=set&Language=";

        public const string GetProductInfo = "/cgi-bin/basic.cgi?msubmenu=proinfo&action=view";
        /// <summary>
        /// The device name is appended after device_name=. SetProductNameSunapi is the /stw-cgi/
        /// equivalent.
        /// </summary>
        public const string SetProductInfo = "/cgi-bin/basic.cgi?msubmenu=proinfo&action=apply&device_name=";

        public const string GetUPnPQuery = "/cgi-bin/network.cgi?msubmenu=upnp&action=view"; //GET UPnP Query URL
        /// <summary>
        /// Ends at "use=", so the on or off value is appended. The Bonjour pair below follows the
        /// same pattern.
        /// </summary>
        public const string SetUPnPQuery = "/cgi-bin/network.cgi?msubmenu=upnp&action=apply&use="; //SET UPnP Query URL

        public const string GetBonjourQuery = "/cgi-bin/network.cgi?msubmenu=bonjour&action=view"; //GET Bonjour Query URL
        public const string SetBonjourQuery = "/cgi-bin/network.cgi?msubmenu=bonjour&action=apply&use="; //SET Bonjour Query URL

        /// <summary>
        /// Attribute lookups describe what a device supports. GetCameraSetupAttribute has the same
        /// text as GetFocusSetupAttributeSunapi.
        /// </summary>
        public const string GetCameraSetupAttribute = "/stw-cgi/attributes.cgi/image";
        public const string GetEventsourcesAttribute = "/stw-cgi/attributes.cgi/eventsources";

        /// <summary>
        /// SNMP and SNMP trap view and set pairs. The set forms carry no values, so callers append
        /// "&amp;name=value".
        /// </summary>
        public const string GetSnmp = "/stw-cgi/network.cgi?msubmenu=snmp&action=view";
        public const string SetSnmp = "/stw-cgi/network.cgi?msubmenu=snmp&action=set";
        public const string GetSnmpTrap = "/stw-cgi/network.cgi?msubmenu=snmptrap&action=view";
        public const string SetSnmpTrap = "/stw-cgi/network.cgi?msubmenu=snmptrap&action=set";

        public const string GetCameraSetupSsdr = "/stw-cgi/image.cgi?msubmenu=ssdr&action=view";
        public const string SetCameraSetupSsdr = "/stw-cgi/image.cgi?msubmenu=ssdr&action=set";

        public const string GetCameraSetupWhiteBalance = "/stw-cgi/image.cgi?msubmenu=whitebalance&action=view";
        /// <summary>
        /// Ends at WhiteBalanceMode=, so the mode is appended. The AWC form uses action=control
        /// with a bare AWCSet flag and no value.
        /// </summary>
        public const string SetCameraSetupWhiteBalance = "/stw-cgi/image.cgi?msubmenu=whitebalance&action=set&WhiteBalanceMode=";
        public const string SetCameraSetupWhiteBalanceAwc = "/stw-cgi/image.cgi?msubmenu=whitebalance&action=control&AWCSet";

        public const string GetCameraSetupBackLight = "/stw-cgi/image.cgi?msubmenu=camera&action=view";
        /// <summary>
        /// The compensation mode is appended after CompensationMode=. The exposure, brightness and
        /// day/night forms below follow the same append pattern.
        /// </summary>
        public const string SetCameraSetupBackLight = "/stw-cgi/image.cgi?msubmenu=camera&action=set&CompensationMode=";

        public const string GetCameraSetupImageEnahncements = "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=view";
        public const string SetCameraSetupImageEnahncements = "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=set";
        public const string SetCameraSetupExposureBrightness = "/stw-cgi/image.cgi?msubmenu=imageenhancements&action=set&Brightness=";
        public const string SetCameraSetupExposure = "/stw-cgi/image.cgi?msubmenu=camera&action=set";
        public const string SetCameraSetupDayNight = "/stw-cgi/image.cgi?msubmenu=camera&action=set&DayNightMode=";

        public const string GetCameraSetupOverlay = "/stw-cgi/image.cgi?msubmenu=overlay&action=view";
        /// <summary>
        /// The overlay set form takes appended parameters. The multi-line OSD forms split into
        /// view, update, add and remove.
        /// </summary>
        public const string SetCameraSetupOverlay = "/stw-cgi/image.cgi?msubmenu=overlay&action=set";
        public const string GetCameraSetupMultiLineOverlay = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=view";
        public const string UpdateCameraSetupMultiLineOverlay = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=update";
        public const string AddCameraSetupMultiLineOverlay = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=add";
        public const string RemoveCameraSetupMultiLineOverlay = "/stw-cgi/image.cgi?msubmenu=multilineosd&action=remove";

        public const string GetCameraSetupImageOptions = "/stw-cgi/image.cgi?msubmenu=imageoptions&action=view";

        public const string GetAttributeEventSource = "/stw-cgi/attributes.cgi/attributes/Eventsource";
        /// <summary>
        /// The same text as GetEventSourceVideoAnalysis; GetAttributeEventSource also matches
        /// GetEventSourceAttributes.
        /// </summary>
        public const string GetAttributeEventSourceVideoAnalysis = "/stw-cgi/attributes.cgi/eventsources/videoanalysis"; 

        public const string SetProductNameSunapi = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=set&DeviceName=";

        public const string GetDeviceInfo = "/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view";
        public const string GetAttributeMediaVideosource = "/stw-cgi/attributes.cgi/media/videosource";
        public const string GetMediaVideosource = "/stw-cgi/media.cgi?msubmenu=videosource&action=view";
        /// <summary>
        /// Frame rate and capture size are appended after their "=" markers. Sensor options and
        /// stream URIs are read-only views.
        /// </summary>
        public const string SetMediaVideoSourceSensorCaptureFrameRate = "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureFrameRate=";
        public const string SetMediaVideoSourceSensorCaptureSize = "/stw-cgi/media.cgi?msubmenu=videosource&action=set&SensorCaptureSize=";
        public const string GetMediaVideoSourceSensorOption = "/stw-cgi/media.cgi?msubmenu=videosourceoptions&action=view";
        public const string GetStreamUrl = "/stw-cgi/media.cgi?msubmenu=streamuri&action=view";

        public const string GetAttributeMediaVideoProfile = "/stw-cgi/attributes.cgi/media/videoprofile";

        public const string GetNetworkInterface = "/stw-cgi/network.cgi?msubmenu=interface&action=view";
        public const string GetNetworkDns = "/stw-cgi/network.cgi?msubmenu=dns&action=view";
        public const string GetNetworkRtsp = "/stw-cgi/network.cgi?msubmenu=rtsp&action=view";
        /// <summary>
        /// Ends at HostName=, so the host name is appended. SetIPv4 takes its interface parameters
        /// appended by the caller.
        /// </summary>
        public const string SetHostName = "/stw-cgi/network.cgi?msubmenu=interface&action=set&HostName=";
        public const string SetIPv4 = "/stw-cgi/network.cgi?msubmenu=interface&action=set";

        /// <summary>
        /// Attribute, set and view triples for audio input and audio output.
        /// </summary>
        public const string GetAttributesMediaAudioinput = "/stw-cgi/attributes.cgi/media/audioinput";
        public const string SetMediaAudioinput = "/stw-cgi/media.cgi?msubmenu=audioinput&action=set";
        public const string GetMediaAudioinput = "/stw-cgi/media.cgi?msubmenu=audioinput&action=view";

        public const string GetAttributesMediaAudioOutput = "/stw-cgi/attributes.cgi/media/audiooutput";
        public const string GetMediaAudioOutput = "/stw-cgi/media.cgi?msubmenu=audiooutput&action=view";
        public const string SetMediaAudioOutput = "/stw-cgi/media.cgi?msubmenu=audiooutput&action=set";

        public const string GetUsers = "/stw-cgi/security.cgi?msubmenu=users&action=view";
        /// <summary>
        /// Ends at "action=", so the caller supplies both the action name and the user parameters
        /// after it.
        /// </summary>
        public const string SetUsers = "/stw-cgi/security.cgi?msubmenu=users&action=";

        /// <summary>
        /// SSL setting, certificate removal and certificate install requests.
        /// </summary>
        public const string SetSecuritySsl = "/stw-cgi/security.cgi?msubmenu=ssl&action=set";
        public const string DeleteCertificateSsl = "/stw-cgi/security.cgi?msubmenu=ssl&action=remove";
        public const string InstallCertificateSsl = "/stw-cgi/security.cgi?msubmenu=ssl&action=install";

        /// <summary>
        /// Fixed certificate and key names. The DM and Set pairs differ only in their middle part,
        /// and the _Fix names are plain generic names.
        /// </summary>
        public const string DefaultCaCertName_DM =     "HV_DM_Root_Certificate";
        public const string DefaultCaCertName_Set = "HV_802_Root_Certificate";
        public const string DefaultClientCertName_DM = "HV_DM_Client_Certificate";
        public const string DefaultClientCertName_Set = "HV_802_Client_Certificate";
        public const string DefaultClientCertName_Old = "DMClientCertificate";
        public const string DefaultCaCertName_Fix = "CACertificate";
        public const string DefaultClientCertName_Fix = "ClientCertificate";
        public const string DefaultClientKeyName_Fix = "ClientPrivateKey";

        public const string GetAttributes802Dot1x = "/stw-cgi/attributes.cgi/security/802Dot1x/view/interfacename";
        public const string Get802Dot1x = "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=view";
        public const string Set802Dot1x = "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=set";
        /// <summary>
        /// Ends at CertificateType=, and DeleteCACertificate ends at CertificateName=, so each
        /// expects the identifying value appended.
        /// </summary>
        public const string Delete802Dot1xCertificate = "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=remove&CertificateType=";
        public const string DeleteCACertificate = "/stw-cgi/security.cgi?msubmenu=cacertificate&action=remove&CertificateName=";
        public const string Install802Dot1xCertificate = "/stw-cgi/security.cgi?msubmenu=802Dot1x&action=install";
        public const string InstallCaCertificate = "/stw-cgi/security.cgi?msubmenu=cacertificate&action=install";
        public const string GetCACertificateInfo = "/stw-cgi/security.cgi?msubmenu=cacertificate&action=view";

        public const string GetProfileSessionPolicySupport = "/stw-cgi/attributes.cgi/network/rtsp";
        /// <summary>
        /// The policy value is appended; the attribute path above is the one that reports whether
        /// it is supported.
        /// </summary>
        public const string SetProfileSessionPolicy = "/stw-cgi/network.cgi?msubmenu=rtsp&action=set&ProfileSessionPolicy=";

        public const string GetEventSourceAttributes = "/stw-cgi/attributes.cgi/attributes/Eventsource";
        public const string SetClearAllArea = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=remove";
        /// <summary>
        /// The channel is fixed at 0; only the ROI index is appended, e.g. + "2" removes region 2
        /// on channel 0.
        /// </summary>
        public const string SetClearAreaIndex = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=remove&Channel=0&ROIIndex=";
        /// <summary>
        /// Ends at "Sensitivity=", so the sensitivity value must be appended before any further
        /// parameters.
        /// </summary>
        public const string SetNonDetectionArea = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=MotionDetection&ROIMode=Outside&Sensitivity=";
        public const string SetDetectionArea = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=MotionDetection&ROIMode=Outside";
        public const string SetDetectionArea2 = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&ROIMode=Outside";
        public const string SetMotionDetectionOff = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=Off";
        /// <summary>
        /// Ends at ROI.1.Coordinate=, so the appended coordinates set only the first region. The
        /// videoanalysis2 variant below does the same for that event source.
        /// </summary>
        public const string SetNewDetectionArea = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set&DetectionType=MotionDetection&ROI.1.Coordinate=";
        public const string SetVideoAnalysis2DetectionArea = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&DetectionType=MotionDetection&ROI.1.Coordinate=";
        public const string SetMotionDetection = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=set";
        public const string SetMotionDetection2 = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set";
        public const string Getvideoanalysis = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis&action=view";
        public const string Getvideoanalysis2 = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=view";
        /// <summary>
        /// Switches videoanalysis2 to DetectionType=MDAndIV in one request with no appended value.
        /// </summary>
        public const string SetIVAOn = "/stw-cgi/eventsources.cgi?msubmenu=videoanalysis2&action=set&DetectionType=MDAndIV";


        public const string GetEventSources                    = "/stw-cgi/attributes.cgi/eventsources";

        public const string GetEventSourceVideoAnalysis        = "/stw-cgi/attributes.cgi/eventsources/videoanalysis"; 

        public const string GetJpegImage                       = "/stw-cgi/video.cgi?msubmenu=snapshot&action=view";

        /// <summary>
        /// The app ID is appended. Adding UpdateOpenSdk after it gives
        /// "...action=install&amp;AppID=" + id + "&amp;KeepOldSettings=True".
        /// </summary>
        public const string SendOpenSdk  = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=install&AppID=";

        public const string UpdateOpenSdk = "&KeepOldSettings=True";
        
        /// <summary>
        /// Remove, control and set all end at AppID=, so the app ID is the first appended value.
        /// </summary>
        public const string RemoveOpenSdk = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=remove&AppID=";

        public const string ControlOpenSdk = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=control&AppID=";

        public const string SetOpenSdk = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=set&AppID=";

        public const string GetOpenSdk = "/stw-cgi/opensdk.cgi?msubmenu=apps&action=view";

        public const string GetFocusSetupAttributeSunapi = "/stw-cgi/attributes.cgi/image";
        /// <summary>
        /// Focus and zoom control each end at their "=" so one value is appended per request.
        /// </summary>
        public const string SetCameraFocusControl = "/stw-cgi/image.cgi?msubmenu=focus&action=control&Focus=";
        public const string SetCameraZoomControl = "/stw-cgi/image.cgi?msubmenu=focus&action=control&Zoom=";

        public const string GetBonjourSunapi = "/stw-cgi/network.cgi?msubmenu=bonjour&action=view";
        /// <summary>
        /// The Enable value is appended. GetUPnPSunapi and SetUPnPSunapi below use
        /// msubmenu=upnpdiscovery instead of the /cgi-bin/ upnp name.
        /// </summary>
        public const string SetBonjourSunapi = "/stw-cgi/network.cgi?msubmenu=bonjour&action=set&Enable=";

        public const string GetUPnPSunapi = "/stw-cgi/network.cgi?msubmenu=upnpdiscovery&action=view";
        public const string SetUPnPSunapi = "/stw-cgi/network.cgi?msubmenu=upnpdiscovery&action=set&Enable=";

        /// <summary>
        /// Attribute, view and set triple, followed by a view and set pair for IR LED.
        /// </summary>
        public const string GetWisestreamAttributeSunapi = "/stw-cgi/attributes.cgi/media/wisestream";
        public const string GetWisestreamSunapi = "/stw-cgi/media.cgi?msubmenu=wisestream&action=view";
        public const string SetWisestreamSunapi = "/stw-cgi/media.cgi?msubmenu=wisestream&action=set";
        public const string GetIrLedSunapi = "/stw-cgi/image.cgi?msubmenu=irled&action=view";
        public const string SetIrLedSunapi = "/stw-cgi/image.cgi?msubmenu=irled&action=set";

        /// <summary>
        /// Tampering and defocus detection each come as an attribute, view and set triple.
        /// </summary>
        public const string GetTamperingAttributeSunapi = "/stw-cgi/attributes.cgi/eventsources/tamperingdetection";
        public const string GetTamperingSunapi = "/stw-cgi/eventsources.cgi?msubmenu=tamperingdetection&action=view";
        public const string SetTamperingSunapi = "/stw-cgi/eventsources.cgi?msubmenu=tamperingdetection&action=set";

        public const string GetDefocusAttributeSunapi = "/stw-cgi/attributes.cgi/eventsources/defocusdetection";
        public const string GetDefocusSunapi = "/stw-cgi/eventsources.cgi?msubmenu=defocusdetection&action=view";
        public const string SetDefocusSunapi = "/stw-cgi/eventsources.cgi?msubmenu=defocusdetection&action=set";

        public const string GetAuxAttributeSunapi = "/stw-cgi/attributes.cgi/attributes/PTZSupport";
        /// <summary>
        /// Fixed wiper and heater commands; SetAuxCommandSunapi takes its command appended by the
        /// caller.
        /// </summary>
        public const string SetAuxWiperSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control&Command=WiperOn";
        public const string SetAuxHeaterSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control&Command=HeaterOn";
        public const string SetAuxCommandSunapi = "/stw-cgi/ptzcontrol.cgi?msubmenu=aux&action=control";

        /// <summary>
        /// BLE attribute check, settings view, beacon list view and beacon reset.
        /// </summary>
        public const string GetIoTDeviceAttributeSunapi = "/stw-cgi/attributes.cgi/attributes/Network/Support/BLE";
        public const string GetIoTDeviceSettingSunapi = "/stw-cgi/network.cgi?msubmenu=bleconf&action=view";
        public const string GetIoTDeviceBeaconListSunapi = "/stw-cgi/network.cgi?msubmenu=beaconlist&action=view";
        public const string SetIoTDeviceResetSunapi = "/stw-cgi/network.cgi?msubmenu=beaconreset&action=control";

        /// <summary>
        /// The channel number is appended directly. FWBypass then adds a BypassURI that holds the
        /// same path as UpdateFirmware.
        /// </summary>
        public const string SendBypass = "/stw-cgi/bypass.cgi?msubmenu=bypass&action=control&Channel=";
        public const string Channel = "&Channel=";
        public const string FWBypass = "&BypassURI=/stw-cgi/system.cgi?msubmenu=firmwareupdate&action=control&Type=Normal";
        public const string UpdateFirmware = "/stw-cgi/system.cgi?msubmenu=firmwareupdate&action=control&Type=Normal";

        /// <summary>
        /// Ends with "/", so a sub-attribute name is appended to it as a path segment, not as a
        /// query value.
        /// </summary>
        public const string GetObjectDetectionAttributeSunapi = "/stw-cgi/attributes.cgi/eventsources/objectdetection/";
        public const string SetObjectDetectionAttributeSunapi = "/stw-cgi/eventsources.cgi?msubmenu=objectdetection&action=set";

        public const string SetBestShotAttributeSunapi = "/stw-cgi/eventsources.cgi?msubmenu=metaimagetransfer&action=set";

        /// <summary>
        /// /opensdk/ configuration paths. Each one has an "/options" sibling that ends one segment
        /// deeper.
        /// </summary>
        public const string WiseAIObjectDetection = "/opensdk/WiseAI/configuration/objectdetection";
        public const string GetWiseAIObjectDetectionOptions = "/opensdk/WiseAI/configuration/objectdetection/options";

        public const string WiseAIBestShot = "/opensdk/WiseAI/configuration/imagetransfer";
        public const string GetWiseAIBestShotOptions = "/opensdk/WiseAI/configuration/imagetransfer/options";

        public const string WiseAIBestShotAttributes = "/opensdk/WiseAI/configuration/metatransfer";
        public const string WiseAIBestShotAttributesOptions = "/opensdk/WiseAI/configuration/metatransfer/options";

        /// <summary>
        /// System, access and event log views, which differ only in msubmenu.
        /// </summary>
        public const string SystemLogSunapi = "/stw-cgi/system.cgi?msubmenu=systemlog&action=view";
        public const string AccessLogSunapi = "/stw-cgi/system.cgi?msubmenu=accesslog&action=view";
        public const string EventLogSunapi = "/stw-cgi/system.cgi?msubmenu=eventlog&action=view";

        /// <summary>
        /// View and set pair for the video profile policy; ProfileAccessInfoSunapi is a separate
        /// view.
        /// </summary>
        public const string GetVideoProfilePolicySunapi = "/stw-cgi/media.cgi?msubmenu=videoprofilepolicy&action=view";
        public const string SetVideoProfilePolicySunapi = "/stw-cgi/media.cgi?msubmenu=videoprofilepolicy&action=set";

        public const string ProfileAccessInfoSunapi = "/stw-cgi/system.cgi?msubmenu=profileaccessinfo&action=view";

        public const string GetPasswordRSAkeySunapi = "/stw-cgi/security.cgi?msubmenu=rsa&action=view";
        /// <summary>
        /// The plain form appends the password after "Password=". The encrypted form flags
        /// IsPasswordEncrypted=True and leaves Password for the caller, who must send an
        /// already-encrypted value.
        /// </summary>
        public const string ChangePasswordSunapi = "/stw-cgi/security.cgi?msubmenu=users&action=update&Index=0&UserID=admin&Password=";
        public const string ChangePasswordSunapiEncrypted = "/stw-cgi/security.cgi?msubmenu=users&action=update&UserID=admin&Index=0&IsPasswordEncrypted=True";

        /// <summary>
        /// Built as SetDns + Dns1 + primary + Dns2 + secondary. Both fragments begin with "&amp;".
        /// </summary>
        public const string SetDns = "/stw-cgi/network.cgi?msubmenu=dns&action=set";
        public const string Dns1 = "&PrimaryDNS=";
        public const string Dns2 = "&SecondaryDNS=";

        /// <summary>
        /// The RTSP and HTTPS ports are each appended after "Port="; portconf sets or views several
        /// ports together.
        /// </summary>
        public const string SetRtspPort = "/stw-cgi/network.cgi?msubmenu=rtsp&action=set&Port=";
        public const string SetHttpsPort = "/stw-cgi/network.cgi?msubmenu=https&action=set&Port=";

        public const string SetPorts = "/stw-cgi/network.cgi?msubmenu=portconf&action=set";
        public const string GetPorts = "/stw-cgi/network.cgi?msubmenu=portconf&action=view";

        /// <summary>
        /// The /cgi-bin/ time mode is chosen by sync_type: 2 in the manual path, 0 in the NTP path.
        /// </summary>
        public const string SetTimeChangeManual = "/cgi-bin/system.cgi?msubmenu=date&action=apply&sync_type=2";
        public const string SetTimeChangeNtp = "/cgi-bin/system.cgi?msubmenu=date&action=apply&sync_type=0";

        public const string SetTimeChangeManualSunapi = "/stw-cgi/system.cgi?msubmenu=date&action=set&SyncType=Manual";
        /// <summary>
        /// Ends at NTPURLList=, so the server list is appended. The manual form takes its date
        /// fields appended after SyncType=Manual.
        /// </summary>
        public const string SetTimeChangeNtpSunapi = "/stw-cgi/system.cgi?msubmenu=date&action=set&SyncType=NTP&NTPURLList=";

        public const string SetVideoSourceFlip = "/stw-cgi/image.cgi?msubmenu=flip&action=set";
        public const string GetVideoSourceFlip = "/stw-cgi/image.cgi?msubmenu=flip&action=view";
        /// <summary>
        /// Attribute lookup for the Rotate option under flip set, separate from the flip view and
        /// set pair above.
        /// </summary>
        public const string GetVideoSourceFlipRotate = "/stw-cgi/attributes.cgi/image/flip/set/Rotate";

        public const string GetAttributesCgis = "/stw-cgi/attributes.cgi";

        /// <summary>
        /// Debug data view, dying-message backup and SSL view.
        /// </summary>
        public const string GetDebugLogSunapi = "/stw-cgi/debugcgi?msubmenu=data&action=view";
        public const string GetDyingMessageSunapi = "/stw-cgi/debugcgi?msubmenu=dyingmsg&action=backup";
        public const string GetHttpInfo = "/stw-cgi/security.cgi?msubmenu=ssl&action=view";

        /// <summary>
        /// TLS version view and set, followed by config backup and restore control requests.
        /// </summary>
        public const string GetTlsVersion = "/stw-cgi/security.cgi?msubmenu=tlsversion&action=view";
        public const string SetTlsVersion = "/stw-cgi/security.cgi?msubmenu=tlsversion&action=set";

        public const string ConfigFileBackup = "/stw-cgi/system.cgi?msubmenu=configbackup&action=control";
        public const string ConfigFileRestore ="/stw-cgi/system.cgi?msubmenu=configrestore&action=control";


        /// <summary>
        /// Two /cgi-bin/sdk/ forms. The first fixes id=admin and appends the password; the second
        /// appends the user name, and the caller must add the pass parameter after it.
        /// </summary>
        public const string DvrChangePasswordQuery = "/cgi-bin/sdk/basic_sdk.cgi?msubmenu=admin&action=modify&id=admin&pass=";
        public const string DvrChangeUserPasswordQuery = "/cgi-bin/sdk/basic_sdk.cgi?msubmenu=user&action=chgpwd&command=ok&name=";

        /// <summary>
        /// View and set pair for host communication on accesscontrol.cgi.
        /// </summary>
        public const string GetHostCommunication       = "/stw-cgi/accesscontrol.cgi?msubmenu=hostcommunication&action=view";
        public const string SetHostCommunication       = "/stw-cgi/accesscontrol.cgi?msubmenu=hostcommunication&action=set";

        /// <summary>
        /// Milliseconds: 25000 is 25 s for ordinary requests, 120000 is 2 min for POSTs, and 600000
        /// is 10 min for config transfers.
        /// </summary>
        public const int TimeOutMsec = 25000;
        public const int POST_TimeOutMsec = 120000;
        public const int ConfigTimeOutMSec = 600000;

        /// <summary>
        /// Thumbnail sizes for the three views. Each pair is 4:3, e.g. 320/240 = 4/3.
        /// </summary>
        public const int DetailViewWidth = 80;
        public const int DetailViewHeight = 60;

        public const int IconsViewWidth = 320;
        public const int IconsViewHeight = 240;

        public const int ListViewWidth = 160;
        public const int ListViewHeight = 120;

        /// <summary>
        /// Column keys in MainColumnList. Manufacture Date is the only one with a space, so its key
        /// and the displayed text differ in form from the others.
        /// </summary>
        public const string MainFormModel = "Model";
        public const string MainFormStatus = "Status";
        public const string MainFormName = "Name";
        public const string MainFormIpMode = "IpMode";
        public const string MainFormIpAddress = "IpAddress";
        public const string MainFormMacAddress = "MacAddress";
        public const string MainFormFirmwareVersion = "FirmwareVersion";
        public const string MainFormFwStatus = "FwStatus";
        public const string MainFormIspVersion = "IspVersion";
        public const string MainFormMotionBoardVersion = "MotionBoardVersion";
        public const string MainFormSerialNumber = "SerialNumber";
        public const string MainFormManufactureDate = "Manufacture Date";
        public const string MainFormCertValidToDate = "CertValidTo";
        public const string MainFormIpVersion = "IpVersion";
        public const string MainFormLastRefreshed = "LastRefreshed";

        /// <summary>
        /// The settings file name is relative, so it resolves against the process current
        /// directory.
        /// </summary>
        public const string UserConfig = "UserConfig.xml";
        public const string Admin = "admin";
        public const string ProgrameName = "Fensafen Device Manager";
        public const string BrandName = "Fensafen";

        /// <summary>
        /// Display codec names. MakeSetVideoCodec and ConvertCodec match them with case-sensitive
        /// Contains, so "mjpeg" is not recognised as MJPEG.
        /// </summary>
        public const string Mjpeg = "MJPEG";
        public const string H264 = "H.264";
        public const string Mpeg4 = "MPEG-4";
        public const string H265 = "H.265";

        /// <summary>
        /// MJPEG is tested first, then any text containing "MPEG". "MJPEG" gives
        /// "&amp;encoding_type=0", "MPEG-4" gives "1", and "H.264" or "H.265" give "2". A null
        /// codec throws on Contains.
        /// </summary>
        public static string MakeSetVideoCodec(string codec)
        {
            string Query = EncodingTypeQuery;
            if (codec.Contains(Mjpeg))
            {
                Query = Query + "0";
            }
            else if(codec.Contains("MPEG"))
            {
                Query = Query + "1";
            }
            else
            {
                Query = Query + "2";
            }

            return Query;
        }

        /// <summary>
        /// Appends the name unencoded, so MakeSetVideoName("P1") gives "&amp;profile_name=P1".
        /// </summary>
        public static string MakeSetVideoName(string name)
        {
            return ProfileNameQuery + name;
        }
        /// <summary>
        /// Flag fragment: true gives "&amp;default_profile=1" and false gives
        /// "&amp;default_profile=0".
        /// </summary>
        public static string MakeSetVideoDefaultProfileQuery(bool bCheck)
        {
            string Query = DefaultProfile;
            if (bCheck)
            {
                Query = Query + "1";
            }
            else
            {
                Query = Query + "0";
            }

            return Query;
        }

        /// <summary>
        /// Same true-to-"1", false-to-"0" mapping for email_ftp_profile.
        /// </summary>
        public static string MakeSetVideoEmailFtpProfileQuery(bool bCheck)
        {
            string Query = EmailFtpProfile;
            if (bCheck)
            {
                Query = Query + "1";
            }
            else
            {
                Query = Query + "0";
            }

            return Query;
        }

        /// <summary>
        /// Same mapping for record_profile: false gives "&amp;record_profile=0".
        /// </summary>
        public static string MakeSetVideoRecordProfileQuery(bool bCheck)
        {
            string Query = RecordProfile;
            if (bCheck)
            {
                Query = Query + "1";
            }
            else
            {
                Query = Query + "0";
            }

            return Query;
        }

        /// <summary>
        /// Prefixes the width and height with the codec's /cgi-bin/ parameter names. ("H.264",
        /// "1280x720") gives "&amp;h4_width=1280&amp;h4_height=720". H.265 falls to default and
        /// returns "", so no resolution is sent for it.
        /// </summary>
        public static string MakeSetVideoResolutionQuery(string strCodec, string resolution)
        {
            string width = "";
            string height = "";
            // A malformed resolution leaves both parts empty, so the result still names the
            // parameters with blank values, e.g. "&mp_width=&mp_height=".
            SplitResolution(resolution, out width, out height);
            string Query = "";

            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MJPEG:
                    Query = "&mp_width=" + width + "&mp_height=" + height;
                    break;
                case EncodingType.H264:
                    Query = "&h4_width=" + width + "&h4_height=" + height;
                    break;
                case EncodingType.MPEG4:
                    Query = "&m4_width=" + width + "&m4_height=" + height;
                    break;
                default:
                    return "";
            }
            return Query;
        }

        /// <summary>
        /// ("MJPEG", "15") gives "&amp;mp_frate=15"; H.265 returns "".
        /// </summary>
        public static string MakeSetVideoFrameRateQuery(string strCodec, string framerate)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MJPEG:
                    Query = "&mp_frate=";
                    break;
                case EncodingType.H264:
                    Query = "&h4_frate=";
                    break;
                case EncodingType.MPEG4:
                    Query = "&m4_frate=";
                    break;
                default:
                    return "";
            }
            return Query + framerate;
        }

        /// <summary>
        /// ("MPEG-4", "5") gives "&amp;m4_compression=5"; the compression value is appended
        /// unchecked.
        /// </summary>
        public static string MakeSetVideoCompressionQuery(string strCodec, string compression)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MJPEG:
                    Query = "&mp_compression=";
                    break;
                case EncodingType.H264:
                    Query = "&h4_compression=";
                    break;
                case EncodingType.MPEG4:
                    Query = "&m4_compression=";
                    break;
                default:
                    return "";
            }
            return Query + compression;
        }

        /// <summary>
        /// ("H.264", "2048") gives "&amp;h4_bitrate=2048"; any H.265 input returns "".
        /// </summary>
        public static string MakeSetVideoBitrateQuery(string strCodec, string bitrate)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MJPEG:
                    Query = "&mp_bitrate=";
                    break;
                case EncodingType.H264:
                    Query = "&h4_bitrate=";
                    break;
                case EncodingType.MPEG4:
                    Query = "&m4_bitrate=";
                    break;
                default:
                    return "";
            }
            return Query + bitrate;
        }

        /// <summary>
        /// Only MPEG-4 and H.264 carry a GOP size. MJPEG and H.265 return "", so ("MJPEG", "30")
        /// adds nothing.
        /// </summary>
        public static string MakeSetVideoGovQuery(string strCodec, string gov)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MPEG4:
                    Query = "&m4_gopsize=";
                    break;
                case EncodingType.H264:
                    Query = "&h4_gopsize=";
                    break;
                default:
                    return "";
            }
            return Query + gov;
        }

        /// <summary>
        /// /stw-cgi/ form: ("H.264", "30") gives "&amp;H264.GOVLength=30". MJPEG and H.265 return
        /// "".
        /// </summary>
        public static string MakeSetVideoGovSunapiQuery(string strCodec, string gov)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MPEG4:
                    Query = "&MPEG4.GOVLength=";
                    break;
                case EncodingType.H264:
                    Query = "&H264.GOVLength=";
                    break;
                default:
                    return "";
            }
            return Query + gov;
        }

        /// <summary>
        /// The mode is turned into a number: ("H.264", "CBR") gives "&amp;h4_bit_control=0", and
        /// "VBR" gives "&amp;h4_bit_control=1".
        /// </summary>
        public static string MakeSetVideoBitrateControlQuery(string strCodec, string bitrateControl)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MPEG4:
                    Query = "&m4_bit_control=";
                    break;
                case EncodingType.H264:
                    Query = "&h4_bit_control=";
                    break;
                default:
                    return "";
            }
            return Query + ConvertBitrateControl(bitrateControl);
        }

        /// <summary>
        /// Passes the text through unchanged: ("MPEG-4", "VBR") gives
        /// "&amp;MPEG4.BitrateControlType=VBR".
        /// </summary>
        public static string MakeSetVideoBitrateControlSunapiQuery(string strCodec, string bitrateControl)
        {
            string Query = "";
            switch (ConvertCodec(strCodec))
            {
                case EncodingType.MPEG4:
                    Query = "&MPEG4.BitrateControlType=";
                    break;
                case EncodingType.H264:
                    Query = "&H264.BitrateControlType=";
                    break;
                default:
                    return "";
            }
            return Query + bitrateControl;
        }

        /// <summary>
        /// Splits on a lowercase "x" only. "1920x1080" gives 1920 and 1080, while "1920X1080" or
        /// "1920x1080x2" give two empty strings. A null input throws inside Regex.Split.
        /// </summary>
        private static void SplitResolution(string resolution, out string width, out string height)
        {
            string[] rtn = Regex.Split(resolution, "x");
            if (rtn.Length == 2)
            {
                width = rtn[0];
                height = rtn[1];
            }
            else
            {
                width = "";
                height = "";
            }
        }

        /// <summary>
        /// Case-sensitive substring checks in order. "MPEG-4" gives MPEG4 and "MJPEG" gives MJPEG,
        /// since "MJPEG" has no "MPEG" substring. "H265" and "H.265" give H265. Everything else,
        /// including "H264" or "", gives H264.
        /// </summary>
        public static EncodingType ConvertCodec(string codec)
        {
            if (codec.Contains("MPEG"))
            {
                return EncodingType.MPEG4;
            }
            if (codec.Contains(Mjpeg))
            {
                return EncodingType.MJPEG;
            }
            // Two spellings lead to H265: the bare form and the dotted H265 constant.
            if (codec.Contains("H265")) //Sunapi
            {
                return EncodingType.H265;
            }
            if (codec.Contains(H265)) //Specification
            {
                return EncodingType.H265;
            }
            // The fallback means an unknown codec is treated as H.264, so the H.264 parameter
            // names are built for it.
            return EncodingType.H264;
        }

        /// <summary>
        /// Upper-cases first, so "vbr" matches. VBR is tested before CBR; text with neither, e.g.
        /// "ABR", gives NONE. A null input throws on ToUpper.
        /// </summary>
        public static BitrateControl ConvertBitrateControlEx(string bitrateControl)
        {
            string strBitrate = bitrateControl.ToUpper();
            if (strBitrate.Contains("VBR"))
            {
                return BitrateControl.VBR;
            }
            if (strBitrate.Contains("CBR"))
            {
                return BitrateControl.CBR;
            }
            return BitrateControl.NONE;
        }
        /// <summary>
        /// Case-sensitive, so any text without "CBR", including "cbr" or "", maps to 1.
        /// </summary>
        private static int ConvertBitrateControl(string bitrateControl)
        {
            if (bitrateControl.Contains("CBR"))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Chooses an image file name from a status string and a view. Only "Login OK" looks for a
        /// device snapshot named model_ip_channel_suffix.jpg, and it falls back to a Notsupport
        /// image when that file is absent. The other statuses map straight to fixed images.
        /// </summary>
        public static string GetImageFileName(string status, ListViewType viewType, string modelName, string ipAddress, int channel, bool isHighRes = false)
        {
            string fileName = "";

            // Spaces are removed before the name is built, so model "M", ip "A B", channel 0 in
            // IconsView gives "M_AB_0_Icon.jpg".
            ipAddress = ipAddress.Replace(" ", "");

            // Status matching uses exact, case-sensitive Equals, so "login ok" falls through to
            // the Ready images.
            if (status.Equals("Login OK"))
            {
                // isHighRes wins over viewType and looks for the "_full.jpg" snapshot. Its
                // fallback is the Icon-style Notsupport image whatever the view.
                if (isHighRes)
                {
                    fileName = modelName + "_" + ipAddress + "_" + channel.ToString() + "_full.jpg";
                    // File.Exists with a relative name checks the process current directory, so a
                    // changed working directory makes snapshots look missing.
                    if (!File.Exists(fileName))
                    {
                        fileName = "Notsupport_Icon.png";
                    }
                }
                else if (viewType == ListViewType.IconsView)
                {
                    // Under "Login OK" with isHighRes false, a view type other than IconsView or
                    // ListView matches no branch and returns "".
                    fileName = modelName + "_" + ipAddress + "_" + channel.ToString() + "_Icon.jpg";
                    if (!File.Exists(fileName))
                    {
                        fileName = "Notsupport_Icon.png";
                    }
                }
                else if (viewType == ListViewType.ListView)
                {
                    fileName = modelName + "_" + ipAddress + "_" + channel.ToString() + "_List.jpg";
                    if (!File.Exists(fileName))
                    {
                        fileName = "Notsupport_List.png";
                    }
                }
            }
            else if (status.Equals("Login Fail"))
            {
                // Failed statuses return fixed names; a view other than IconsView or ListView gets
                // "" here too.
                if (viewType == ListViewType.IconsView)
                {
                    fileName = "LoginFail_Icon.png";
                }
                else if (viewType == ListViewType.ListView)
                {
                    fileName = "LoginFail_List.png";
                }
            }
            else if (status.Equals("Connect Fail"))
            {
                if (viewType == ListViewType.IconsView)
                {
                    fileName = "ConnectFail_Icon.png";
                }
                else if (viewType == ListViewType.ListView)
                {
                    fileName = "ConnectFail_List.png";
                }
            }
            else if (status.Equals("Not Login"))
            {
                // "Not Login" ignores viewType and always gets the list-size connect-fail image.
                fileName = "ConnectFail_List.png";
            }
            else
            {
                // Any status not matched above, including "", gets the Ready image for the view.
                if (viewType == ListViewType.IconsView)
                {
                    fileName = "Ready_Icon.png";
                }
                else if (viewType == ListViewType.ListView)
                {
                    fileName = "Ready_List.png";
                }
            }

            return fileName;
        }

        /// <summary>
        /// List-only variant without a view or resolution choice. Every status maps to a "_List"
        /// name, e.g. "Connect Fail" gives "ConnectFail_List.png".
        /// </summary>
        public static string GetImageFileName(string status, string modelName, string ipAddress, int channel)
        {
            string fileName;

            ipAddress = ipAddress.Replace(" ", "");

            if (status.Equals("Login OK"))
            {
                fileName = modelName + "_" + ipAddress + "_" + channel.ToString() + "_List.jpg";
                // The snapshot is checked relative to the current directory, just as in the
                // overload above.
                if (!File.Exists(fileName))
                {
                    fileName = "Notsupport_List.png";
                }
            }
            else if (status.Equals("Login Fail"))
            {
                fileName = "LoginFail_List.png";
            }
            else if (status.Equals("Connect Fail"))
            {
                fileName = "ConnectFail_List.png";
            }
            else
            {
                fileName = "Ready_List.png";
            }

            return fileName;
        }


        /// <summary>
        /// Scans the response headers by index and returns the value of the first key exactly equal
        /// to "Location", or "" when there is none.
        /// </summary>
        public static string GetRedirectLocation(HttpWebResponse httpWebResponse)
        {
            string strRedirect = "";
            for (int i = 0; i < httpWebResponse.Headers.Count; i++)
            {
                // The key comparison is case-sensitive, so a header stored under a different case
                // is not matched and "" is returned.
                if (httpWebResponse.Headers.Keys[i].Equals("Location"))
                {
                    strRedirect = httpWebResponse.Headers[i];
                    break;
                }
            }

            return strRedirect;
        }

        public static string ConvertSubnetToPrefix(string strSubnetIndex)
        {
            string rtn = "";
            int subnetIndex = Convert.ToInt32(strSubnetIndex);
            switch (subnetIndex)
            {
                case 0:
                    rtn = "0.0.0.0";
                    break;
                case 1:
                    rtn = "128.0.0.0";
                    break;
                case 2:
                    rtn = "192.0.0.0";
                    break;
                case 3:
                    rtn = "224.0.0.0";
                    break;
                case 4:
                    rtn = "240.0.0.0";
                    break;
                case 5:
                    rtn = "248.0.0.0";
                    break;
                case 6:
                    rtn = "252.0.0.0";
                    break;
                case 7:
                    rtn = "254.0.0.0";
                    break;
                case 8:
                    rtn = "255.0.0.0";
                    break;
                case 9:
                    rtn = "255.128.0.0";
                    break;
                case 10:
                    rtn = "255.192.0.0";
                    break;
                case 11:
                    rtn = "255.224.0.0";
                    break;
                case 12:
                    rtn = "255.240.0.0";
                    break;
                case 13:
                    rtn = "255.248.0.0";
                    break;
                case 14:
                    rtn = "255.252.0.0";
                    break;
                case 15:
                    rtn = "255.254.0.0";
                    break;
                case 16:
                    rtn = "255.255.0.0";
                    break;
                case 17:
                    rtn = "255.255.128.0";
                    break;
                case 18:
                    rtn = "255.255.192.0";
                    break;
                case 19:
                    rtn = "255.255.224.0";
                    break;
                case 20:
                    rtn = "255.255.240.0";
                    break;
                case 21:
                    rtn = "255.255.248.0";
                    break;
                case 22:
                    rtn = "255.255.252.0";
                    break;
                case 23:
                    rtn = "255.255.254.0";
                    break;
                case 24:
                    rtn = "255.255.255.0";
                    break;
                case 25:
                    rtn = "255.255.255.128";
                    break;
                case 26:
                    rtn = "255.255.255.192";
                    break;
                case 27:
                    rtn = "255.255.255.224";
                    break;
                case 28:
                    rtn = "255.255.255.240";
                    break;
                case 29:
                    rtn = "255.255.255.248";
                    break;
                case 30:
                    rtn = "255.255.255.252";
                    break;
                case 31:
                    rtn = "255.255.255.254";
                    break;
                case 32:
                    rtn = "255.255.255.255";
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// Key prefixes that end with a colon, for text in "key:value" form; the value follows
        /// directly after the colon.
        /// </summary>
        public const string CmaskMode = "mask_mode:";
        public const string Cmode = "mode:";
        public const string Carea1 = "area1:";
        public const string Carea2 = "area2:";
        public const string Carea3 = "area3:";
        public const string Carea4 = "area4:";
        public const string Csens = "sens:";
        public const string Cactive = "active:";
        public const string CoutputDur = "output_dur:";
        public const string CoutputDur2 = "output_dur2:";
        public const string CsmtpSending = "smtp_sending:";
        public const string CftpSending = "ftmp_sending:";
        public const string Crecord = "record:";

        /// <summary>
        /// Same colon-terminated key form, for preset, level and motion detection entries.
        /// </summary>
        public const string CgotoPreset = "gotoPreset:";

        public const string Clevel = "level:";
        public const string CmotionDetection = "motionDetection:";

        public const string Cdevice = "device:";
        public const string Cdetection = "detection:";

        /// <summary>
        /// Unlike the keys around them, these two have no trailing colon, so they match only the
        /// bare name.
        /// </summary>
        public const string Clinedata = "linedata";
        public const string Clinerule = "line_rule";

        /// <summary>
        /// Colon-terminated keys for area entering, exiting, appearing, area data and entire
        /// appearing.
        /// </summary>
        public const string CareaEntering = "area_entering:";
        public const string CareaExiting = "area_exiting:";
        public const string CareaAppearing = "area_appearing:";
        public const string Careadata = "areadata:";
        public const string CentireAppearing = "entire_appearing:";
    }
}
