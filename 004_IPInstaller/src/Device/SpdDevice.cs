using IP_Installer.CommonEnum;
using IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.IDeviceFunction.Camera_Setup;
using IP_Installer.XNS;
using System.Net.Sockets;

namespace IP_Installer.Device
{
    /// <summary>
    /// OTA Module RND-8030SP-FM, RNP-2030VP-F(M)
    /// </summary>
    class SpdDevice : RemoteDevice
    {
 
        /// <summary>
        /// Binds an SPD module. Nearly every function is a no-support handler. Only firmware
        /// update, SUNAPI network, SUNAPI login, audio input and output, and the device
        /// specification are real.
        /// </summary>
        public SpdDevice()
        {
            // This protocol tag marks the one device type here that has most functions disabled.
            DeviceProtocol = DeviceProtocolType.DeviceSpd;

            // CGI login is not supported, so login for this type goes only through ISunapiLogin
            // below.
            ILogin = new NoSupportLogin();                          //Cgi NoSupportLogin
            // Firmware update stays real. It is one of the few operations installers can perform
            // on this device.
            IUpdateFirmware = new SunapiFirmwareUpdate();           //Sunapi FirmwareUpdate
            IUpdateTime = new NoSupportUpdateTime();                //Cgi NoSupportUpdateTime
            IConfigImport = new NoSupportImport();                  //Xns NoSupportImport
            IConfigExport = new NoSupportExport();                  //Xns NoSupportExport
            ICgiConfigImport = new NoSupportCgiImport();            //Cgi NoSupportCgiImport
            ICgiConfigExport = new NoSupportCgiExport();            //Cgi NoSupportCgiExport
            IVideoInfo = new NoSupportVideoInfo();                  //Cgi NoSupportVideoInfo
            ISunapiVideoInfo = new NoSupportSunapiVideoInfo();
            IAdjustCamera = new NoSupportAdjustCamera();            //Cgi NoSupportAdjustCamera
            IChangePassword = new NoSupportChangePassword();        //Cgi NoSupportChangePassword
            INetwork = new NoSupportNetwork();                      //Cgi NoSupportNetwork
            ICommandLine = new NoSupportCommandLine();              //Cgi NoSupportCommandLine
            IUserAccess = new NoSupportUserAccess();                //Cgi NoSupportUserAccess
            IEventSetting = new NoSupportEventSetting();            //Cgi NoSupportEventSetting
            ISunapiEventSetting = new NoSupportSunapiEventSetting();
            IMulticast = new NoSupportMulticast();                  //Cgi NoSupportMulticast
            ICgiPtz = new NoSupportCgiPtz();                        //Cgi NoSupportPTZ
            IPTZConfing = new NoSupportPTZConfig();                 //Cgi NoSupportPTZConfig
            ILanguage = new NoSupportLanguage();                    //Cgi NoSupportLanguage
            IProductInfo = new NoSupportProductInfo();              //Cgi NoSupportProductInfo
            IMediaVideoSource = new NoSupportMediaVideoSource();    //Sunapi NoSupportMediaVideoSource
            // Audio input and output are the only media handlers left real. Video source, profile
            // and image are all unsupported.
            IMediaAudioInput = new SunapiMediaAudioInput();         //Sunapi Media AudioInput
            IMediaAudioOutput = new SunapiMediaAudioOutput();       //Sunapi Media AudioOutput
            IMediaVideoProfile = new NoSupportMediaVideoProfile();  //Sunapi NoSupportMediaVideoProfile
            ICapability = new NoSupportCapability();                //Cgi NoSupportCapability
            IMotionDetection = new NoSupportMotionDetection();      //Sunapi NoSupportMotionDetection
            IImage = new NoSupportIImage();                         //Sunapi NoSupportImage
            IOpenSdk = new NoSupportIOpenSDK();                     //Sunapi NoSupportOpenSDK
            ISunapiNetwork = new SunapiNetwork();                   //Sunapi Network
            ISunapiLog = new NoSupportSunapiLog();                  //Sunapi NoSupportLog
            ILogBackup = new NoSupportLogBackup();                  //Sunapi Backup
            // SUNAPI login is the only working login path for this type.
            ISunapiLogin = new SunapiLogin();                       //Sunapi Login
            ISunapiProfileAccessInfo = new NoSupportSunapiProfileAccessInfo();    //Sunapi NoSupportProfileAccessInfo
            ISecuritySetting = new NoSupportSecuritySetting();      //Sunapi NoSupportSecuritySetting
            // Device specification uses the CGI handler even though the other CGI functions on
            // this device are unsupported.
            IDeviceSpec = new CgiDeviceSpecification();             //Cig device specification
            // ITemperatureSystem, IResetSystem, ISunapiFocus and ISunapiChangeIPAddress are
            // assigned in the other device types but not in this constructor. They keep whatever
            // value they hold before this constructor body runs.
            ISunapiCameraSetup = new NoSupportSunapiCameraSetup();
            ISunapiSnmpSetting = new NoSupportSunapiSnmpSetting();  //Sunapi NoSupportSnmpSetting
            ISunapiFlip = new NoSupportSunapiFlip();
            ISunapiProfileList = new NoSupportSunapiProflieList();  //Sunapi NoSupportProfileList
            ISunapiMediaWisestream = new NoSupportSunapiWisestream(); //Sunapi NoSupportWisestream
            ISunapiEventTampering = new NoSupportSunapiTampering(); //Sunapi Event Tampering
            ISunapiEventDefocus = new NoSupportSunapiDefocus();     //Sunapi Event Defocus
            ISunapiAuxFunctions = new NoSupportSunapiAuxFunctions();
            ISunapiIoTDevice = new NoSupportSunapiIoTDevice();
            ISunapiBypass = new NoSupportSunapiBypass();
            ISunapiDebugLog = new NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new NoSupportSunapiDyingMessage();
            // Cloud connection is disabled only for this type. The other three types use a real
            // CloudConnection.
            ICloudConnection = new NoSupportCloudConnection();
        }
    }
}
