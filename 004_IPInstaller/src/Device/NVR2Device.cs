/*
 * Sets up a remote device of the NVR2 protocol type by assigning a function object to each feature
 * slot it inherits from RemoteDevice. Compared with IpCamDevice, it leaves CGI login and the CGI
 * network slot with NoSupport-named objects. Instead it fills slots for SUNAPI login, config
 * import and export, time update, password change, command line, product info, image, security,
 * device specification and bypass. Callers keep using the same RemoteDevice properties; only the
 * objects behind them differ.
 */
namespace IP_Installer.Device
{
    class NVR2Device : RemoteDevice
    {
        public NVR2Device()
        {
            DeviceProtocol = CommonEnum.DeviceProtocolType.DeviceNvr2;

            // Login here is NoSupport-named while ISunapiLogin below gets SunapiLogin, so for this
            // type the SUNAPI slot holds the working-named login.
            ILogin = new IDeviceFunction.NoSupportLogin();
            IUpdateFirmware = new IDeviceFunction.SunapiFirmwareUpdate();
            // The time update uses the class named for IP cameras, as it stands, even though
            // IpCamDevice itself puts a NoSupport-named object in this slot.
            IUpdateTime = new IDeviceFunction.CgiUpdateTimeIpCam();
            // Config import and export use the Xns-named pair here and in ShrDevice, while the CGI
            // import and export slots hold NoSupport-named objects in all three device classes.
            IConfigImport = new IDeviceFunction.XnsConfigImport();
            IConfigExport = new IDeviceFunction.XnsConfigExport();
            ICgiConfigImport = new IDeviceFunction.NoSupportCgiImport();
            ICgiConfigExport = new IDeviceFunction.NoSupportCgiExport();
            IVideoInfo = new IDeviceFunction.NoSupportVideoInfo();
            ISunapiVideoInfo = new IDeviceFunction.NoSupportSunapiVideoInfo();
            IAdjustCamera = new IDeviceFunction.NoSupportAdjustCamera();
            // Password change uses the plain CGI class here, where ShrDevice uses the DVR CGI
            // variant and IpCamDevice a NoSupport-named object.
            IChangePassword = new IDeviceFunction.CgiChangePassword();
            INetwork = new IDeviceFunction.NoSupportNetwork();
            ICommandLine = new IDeviceFunction.CgiCommandLine();
            IUserAccess = new IDeviceFunction.NoSupportUserAccess();
            IEventSetting = new IDeviceFunction.NoSupportEventSetting();
            ISunapiEventSetting = new IDeviceFunction.NoSupportSunapiEventSetting();
            IMulticast = new IDeviceFunction.NoSupportMulticast();
            ICgiPtz = new IDeviceFunction.NoSupportCgiPtz();
            IPTZConfing = new IDeviceFunction.NoSupportPTZConfig();
            ILanguage = new IDeviceFunction.NoSupportLanguage();
            IProductInfo = new IDeviceFunction.CgiProductInfo();
            IMediaVideoSource = new IDeviceFunction.NoSupportMediaVideoSource();
            IMediaAudioInput = new IDeviceFunction.SunapiMediaAudioInput();
            IMediaAudioOutput = new IDeviceFunction.SunapiMediaAudioOutput();
            IMediaVideoProfile = new IDeviceFunction.NoSupportMediaVideoProfile();
            ICapability = new IDeviceFunction.NoSupportCapability();
            IMotionDetection = new IDeviceFunction.NoSupportMotionDetection();
            IImage = new IDeviceFunction.SunapiImage();
            IOpenSdk = new IDeviceFunction.NoSupportIOpenSDK();
            ISunapiNetwork = new IDeviceFunction.SunapiNetwork();
            ISunapiLog = new IDeviceFunction.NoSupportSunapiLog();
            ILogBackup = new IDeviceFunction.NoSupportLogBackup();
            ISunapiLogin = new IDeviceFunction.SunapiLogin();
            ISunapiProfileAccessInfo = new IDeviceFunction.NoSupportSunapiProfileAccessInfo();
            ISecuritySetting = new IDeviceFunction.SunapiSecuritySetting();
            IDeviceSpec = new IDeviceFunction.CgiDeviceSpecification();
            ISunapiCameraSetup = new IDeviceFunction.NoSupportSunapiCameraSetup();
            ISunapiSnmpSetting = new IDeviceFunction.NoSupportSunapiSnmpSetting();
            ISunapiFlip = new IDeviceFunction.NoSupportSunapiFlip();
            ISunapiProfileList = new IDeviceFunction.NoSupportSunapiProflieList();
            ISunapiMediaWisestream = new IDeviceFunction.NoSupportSunapiWisestream();
            ISunapiEventTampering = new IDeviceFunction.NoSupportSunapiTampering();
            ISunapiEventDefocus = new IDeviceFunction.NoSupportSunapiDefocus();
            ISunapiAuxFunctions = new IDeviceFunction.NoSupportSunapiAuxFunctions();
            ISunapiIoTDevice = new IDeviceFunction.NoSupportSunapiIoTDevice();
            // Bypass gets a SUNAPI object only in this class among the three shown.
            ISunapiBypass = new IDeviceFunction.SunapiBypass();
            ISunapiChangeIPAddress = new IDeviceFunction.NoSupportSunapiChangeIPAddress();
            ISunapiDebugLog = new IDeviceFunction.NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new IDeviceFunction.NoSupportSunapiDyingMessage();
            ICloudConnection = new IDeviceFunction.CloudConnection();
        }
    }
}
