using DigestAuthLibrary;
using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;
using IP_Installer.XNS;
using System.Net.Sockets;

namespace IP_Installer.Device
{
    /// <summary>
    /// Module XPJ-ML6030 IO601/610/611 Series
    /// </summary>
    class IOBoxDevice : RemoteDevice
    {
        /// <summary>
        /// Binds an IO box to its handlers: CGI for login, time, config, network and user
        /// functions, and SUNAPI for firmware, media, image and events. Every handler slot gets a
        /// real or no-support object, so callers can invoke any function without checking the
        /// device type first.
        /// </summary>
        public IOBoxDevice()
        {
            // This protocol tag is the only thing that tells this class apart from LEDBoxDevice,
            // whose handler list is the same. Code that branches on the tag, not on the handlers,
            // must treat the two types separately.
            DeviceProtocol = DeviceProtocolType.DeviceIOBox;

            // Login uses CGI while ISunapiLogin below is also set. Both login paths exist, so a
            // change to one does not reach code that calls the other.
            ILogin = new CgiLoginIpCam();                           //Cgi login
            IUpdateFirmware = new SunapiFirmwareUpdate();           //Sunapi FirmwareUpdate
            IUpdateTime = new CgiUpdateTimeIpCam();                 //Cgi UpdateTime
            IConfigImport = new XnsConfigImport();                  //Xns Config import
            IConfigExport = new XnsConfigExport();                  //Xns Config export
            // Config import and export are set twice, once through XNS and once through CGI. Which
            // pair is used depends on the caller, so both must stay assigned.
            ICgiConfigImport = new CgiConfigImport();               //Cgi Config import
            ICgiConfigExport = new CgiConfigExport();               //Cgi Config export
            IVideoInfo = new CgiVideoInfo();                        //Cgi VideoInfo
            ISunapiVideoInfo = new SunapiVideoInfo();
            IAdjustCamera = new CgiAdjustCamera();                  //Cgi AdjustCamera
            IChangePassword = new CgiChangePassword();              //Cgi ChangePassword
            IResetSystem = new CgiResetSystem();                    //Cgi ResetSystem
            ITemperatureSystem = new CgiTemperatureSystem();        //Cgi TemperatureSystem
            INetwork = new CgiNetwork();                            //Cgi Network
            ICommandLine = new CgiCommandLine();                    //Cgi CommandLine
            IUserAccess = new CgiUserAccess();                      //Cgi UserAccess
            IEventSetting = new CgiEventSetting();                  //Cgi EventSetting
            ISunapiEventSetting = new SunapiEventSetting();
            IMulticast = new CgiMulticast();                        //Cgi Multicast
            ICgiPtz = new CgiPtz();                                 //Cgi PTZ
            IPTZConfing = new SunapiPTZConfig();                    //Sunapi PTZConfig
            ILanguage = new CgiLanguage();                          //Cgi Language
            IProductInfo = new CgiProductInfo();                    //Cgi ProductInfo
            IMediaVideoSource = new SunapiMediaVideoSource();       //Sunapi MediaVideoSource
            IMediaAudioInput = new SunapiMediaAudioInput();         //Sunapi Media AudioInput
            IMediaAudioOutput = new SunapiMediaAudioOutput();       //Sunapi Media AudioOutput
            IMediaVideoProfile = new SunapiMediaVideoProfile();     //Sunapi Media VideoProfile
            ICapability = new CgiCapability();                      //Cgi Capability
            IMotionDetection = new SunapiMotionDetection();         //Sunapi MotionDetection
            IImage = new SunapiImage();                             //Sunapi Image
            IOpenSdk = new SunapiOpenSdk();                         //Sunapi OpenSDK
            ISunapiNetwork = new SunapiNetwork();                   //Sunapi Network
            ISunapiLog = new SunapiLog();                           //Sunapi Log
            // Log backup is a no-support handler even though the SUNAPI log reader above is real.
            // Reading logs works, but backing them up does not.
            ILogBackup = new NoSupportLogBackup();                  //Sunapi Backup
            ISunapiLogin = new SunapiLogin();                       //Sunapi Login
            ISunapiProfileAccessInfo = new SunapiProfileAccessInfo();//Sunapi ProfileAccessInfo
            ISecuritySetting = new SunapiSecuritySetting();         //Sunapi Security Setting
            IDeviceSpec = new CgiDeviceSpecification();             //Cig device specification
            ISunapiCameraSetup = new SunapiCameraSetup();
            ISunapiSnmpSetting = new SunapiSnmpSetting();           //Sunapi Snmp Setting
            ISunapiFlip = new SunapiFlip();
            ISunapiProfileList = new SunapiProfileList();           //Sunapi Profile List
            ISunapiFocus = new SunapiFocusSetup();
            ISunapiMediaWisestream = new SunapiMediaWisestream();   //Sunapi Media Wisestream
            ISunapiEventTampering = new SunapiEventSourceTampering(); //Sunapi Event Tampering
            ISunapiEventDefocus = new SunapiEventSourceDefocus(); //Sunapi Event Defocus
            ISunapiAuxFunctions = new SunapiAuxFunctions();
            ISunapiIoTDevice = new SunapiIoTDevice();
            // Bypass, debug log and dying message are the functions this type lacks. Swapping in a
            // real handler here turns the feature on for every IO box.
            ISunapiBypass = new NoSupportSunapiBypass();
            ISunapiChangeIPAddress = new SunapiChangeIPAddress();
            ISunapiDebugLog = new NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new NoSupportSunapiDyingMessage();
            ICloudConnection = new CloudConnection();
        }
    }
}
