using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;
using IP_Installer.XNS;
using System.Net.Http;
using DigestAuthLibrary;
using System.Net.Sockets;
using IP_Installer.Device.PTMCEnum;

namespace IP_Installer.Device
{
    /// <summary>
    /// OTA Module Network Speaker
    /// </summary>
    class NetworkSpeakerDevice : RemoteDevice
    {

        /// <summary>
        /// Binds a network speaker to CGI and SUNAPI handlers. The set matches the IO and LED boxes
        /// except for the image handler, so features stay the same across these types apart from
        /// image control.
        /// </summary>
        public NetworkSpeakerDevice()
        {
            // The protocol tag lets callers recognise a speaker even though most of its handlers
            // match the box devices.
            DeviceProtocol = DeviceProtocolType.DeviceNWS;

            // Login goes through CGI, and a separate SUNAPI login is assigned as well. Both must
            // remain set for the callers that use each one.
            ILogin = new CgiLoginIpCam();                    //Cgi login
            IUpdateFirmware = new SunapiFirmwareUpdate();           //Sunapi FirmwareUpdate
            IUpdateTime = new CgiUpdateTimeIpCam();                 //Cgi UpdateTime
            // Config import and export are available through both XNS and CGI.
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
            // Audio input and output use real SUNAPI handlers. These are the media functions that
            // matter for a speaker.
            IMediaAudioInput = new SunapiMediaAudioInput();         //Sunapi Media AudioInput
            IMediaAudioOutput = new SunapiMediaAudioOutput();       //Sunapi Media AudioOutput
            IMediaVideoProfile = new SunapiMediaVideoProfile();     //Sunapi Media VideoProfile
            ICapability = new CgiCapability();                      //Cgi Capability
            IMotionDetection = new SunapiMotionDetection();         //Sunapi MotionDetection
            // Image settings are the one slot that differs from the box devices. A no-support
            // handler stands in even though the trailing comment names SUNAPI.
            IImage = new NoSupportIImage();                         //Sunapi Image
            IOpenSdk = new SunapiOpenSdk();                         //Sunapi OpenSDK
            ISunapiNetwork = new SunapiNetwork();                   //Sunapi Network
            ISunapiLog = new SunapiLog();                           //Sunapi Log
            // Log backup is unsupported here, as on the other types, while log reading is real.
            ILogBackup = new NoSupportLogBackup();                  //Sunapi Backup
            ISunapiLogin = new SunapiLogin();                       //Sunapi Login
            ISunapiProfileAccessInfo = new SunapiProfileAccessInfo();  //Sunapi ProfileAccessInfo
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
            // Bypass, debug log and dying message are unsupported, as on the box devices.
            ISunapiBypass = new NoSupportSunapiBypass();
            ISunapiChangeIPAddress = new SunapiChangeIPAddress();
            ISunapiDebugLog = new NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new NoSupportSunapiDyingMessage();
            ICloudConnection = new CloudConnection();
        }
    }
}
