using DigestAuthLibrary;
using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;
using IP_Installer.XNS;
using System.Net.Sockets;

namespace IP_Installer.Device
{
    /// <summary>
    /// Module XPJ-ML6030 LB610 Series
    /// </summary>
    class LEDBoxDevice : RemoteDevice
    {
        /// <summary>
        /// Binds an LED box to the same CGI and SUNAPI handlers as the IO box. Only the protocol
        /// tag below differs, so a change to one list usually has to be copied to the other.
        /// </summary>
        public LEDBoxDevice()
        {
            // The protocol tag is what sets this device apart from an IOBoxDevice. Both classes
            // get the same handler set.
            DeviceProtocol = DeviceProtocolType.DeviceLEDBox;

            // Login is handled through CGI, and ISunapiLogin is also assigned further down. Each
            // call site keeps whichever path it already uses.
            ILogin = new CgiLoginIpCam();                           //Cgi login
            IUpdateFirmware = new SunapiFirmwareUpdate();           //Sunapi FirmwareUpdate
            IUpdateTime = new CgiUpdateTimeIpCam();                 //Cgi UpdateTime
            // Config transfer is wired both ways, through XNS and through CGI. Removing either
            // pair breaks the callers that depend on it.
            IConfigImport = new XnsConfigImport();                  //Xns Config import
            IConfigExport = new XnsConfigExport();                  //Xns Config export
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
            // No-support backup while log reading stays real. Only the backup action is
            // unavailable for this type.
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
            // The functions left unsupported on LED boxes: bypass, debug log and dying message.
            // These are the same three as on IO boxes.
            ISunapiBypass = new NoSupportSunapiBypass();
            ISunapiChangeIPAddress = new SunapiChangeIPAddress();
            ISunapiDebugLog = new NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new NoSupportSunapiDyingMessage();
            ICloudConnection = new CloudConnection();
        }
    }
}
