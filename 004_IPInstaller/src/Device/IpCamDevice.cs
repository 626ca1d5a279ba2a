/*
 * Sets up a remote device of the IP camera protocol type by filling the function slots inherited
 * from RemoteDevice with concrete objects. The constructor tags the device with its protocol
 * value. It then installs, slot by slot, either a CGI- or SUNAPI-named implementation or a
 * NoSupport-named class. Callers reach each feature through the same RemoteDevice property
 * whatever the device type, and the object installed here decides how that feature behaves. Every
 * object is created with new, so each device instance holds its own set.
 */
namespace IP_Installer.Device
{
    class IpCamDevice : RemoteDevice
    {
        public IpCamDevice()
        {
            // The protocol tag is the one value here that marks the device type; NVR2Device and
            // ShrDevice set their own tags and fill the same slots with a different mix of
            // objects.
            DeviceProtocol = CommonEnum.DeviceProtocolType.DeviceIpcam;

            // Login goes through the CGI path here, while ISunapiLogin further down gets a
            // NoSupport-named object; NVR2Device has the opposite pairing, so a change to one of
            // these two slots should be weighed against the other.
            ILogin = new IDeviceFunction.CgiLoginIpCam();
            IUpdateFirmware = new IDeviceFunction.SunapiFirmwareUpdate();
            IUpdateTime = new IDeviceFunction.NoSupportUpdateTime();
            IConfigImport = new IDeviceFunction.NoSupportImport();
            IConfigExport = new IDeviceFunction.NoSupportExport();
            ICgiConfigImport = new IDeviceFunction.NoSupportCgiImport();
            ICgiConfigExport = new IDeviceFunction.NoSupportCgiExport();
            IVideoInfo = new IDeviceFunction.NoSupportVideoInfo();
            ISunapiVideoInfo = new IDeviceFunction.NoSupportSunapiVideoInfo();
            IAdjustCamera = new IDeviceFunction.NoSupportAdjustCamera();
            IChangePassword = new IDeviceFunction.NoSupportChangePassword();
            // Both network slots get working-named objects here, INetwork the CGI variant and
            // ISunapiNetwork the SUNAPI one, whereas NVR2Device fills only the SUNAPI slot.
            INetwork = new IDeviceFunction.CgiNetwork();
            ICommandLine = new IDeviceFunction.NoSupportCommandLine();
            IUserAccess = new IDeviceFunction.NoSupportUserAccess();
            IEventSetting = new IDeviceFunction.NoSupportEventSetting();
            ISunapiEventSetting = new IDeviceFunction.NoSupportSunapiEventSetting();
            IMulticast = new IDeviceFunction.NoSupportMulticast();
            ICgiPtz = new IDeviceFunction.NoSupportCgiPtz();
            // Of the three device classes shown, only this one puts a SUNAPI PTZ configuration
            // object in IPTZConfing.
            IPTZConfing = new IDeviceFunction.SunapiPTZConfig();
            ILanguage = new IDeviceFunction.NoSupportLanguage();
            IProductInfo = new IDeviceFunction.NoSupportProductInfo();
            IMediaVideoSource = new IDeviceFunction.NoSupportMediaVideoSource();
            IMediaAudioInput = new IDeviceFunction.SunapiMediaAudioInput();
            IMediaAudioOutput = new IDeviceFunction.SunapiMediaAudioOutput();
            IMediaVideoProfile = new IDeviceFunction.NoSupportMediaVideoProfile();
            IMediaVideoProfile = new IDeviceFunction.NoSupportMediaVideoProfile();
            ICapability = new IDeviceFunction.NoSupportCapability();
            IMotionDetection = new IDeviceFunction.NoSupportMotionDetection();
            IImage = new IDeviceFunction.NoSupportIImage();
            IOpenSdk = new IDeviceFunction.NoSupportIOpenSDK();
            ISunapiNetwork = new IDeviceFunction.SunapiNetwork();
            ISunapiLog = new IDeviceFunction.NoSupportSunapiLog();
            ILogBackup = new IDeviceFunction.NoSupportLogBackup();
            ISunapiLogin = new IDeviceFunction.NoSupportSunapiLogin();
            ISunapiProfileAccessInfo = new IDeviceFunction.NoSupportSunapiProfileAccessInfo();
            ISecuritySetting = new IDeviceFunction.NoSupportSecuritySetting();
            IDeviceSpec = new IDeviceFunction.NoSupportDeviceSpec();
            ISunapiCameraSetup = new IDeviceFunction.NoSupportSunapiCameraSetup();
            ISunapiSnmpSetting = new IDeviceFunction.NoSupportSunapiSnmpSetting();
            ISunapiFlip = new IDeviceFunction.NoSupportSunapiFlip();
            ISunapiProfileList = new IDeviceFunction.NoSupportSunapiProflieList();
            ISunapiMediaWisestream = new IDeviceFunction.NoSupportSunapiWisestream();
            ISunapiEventTampering = new IDeviceFunction.NoSupportSunapiTampering();
            ISunapiEventDefocus = new IDeviceFunction.NoSupportSunapiDefocus();
            ISunapiAuxFunctions = new IDeviceFunction.NoSupportSunapiAuxFunctions();
            ISunapiIoTDevice = new IDeviceFunction.NoSupportSunapiIoTDevice();
            ISunapiBypass = new IDeviceFunction.NoSupportSunapiBypass();
            // The IP address change, debug log and dying message slots get SUNAPI objects only in
            // this class; NVR2Device and ShrDevice assign NoSupport-named ones.
            ISunapiChangeIPAddress = new IDeviceFunction.SunapiChangeIPAddress();
            ISunapiDebugLog = new IDeviceFunction.SunapiDebugLog();
            ISunapiDyingMessage = new IDeviceFunction.SunapiDyingMessage();
            ICloudConnection = new IDeviceFunction.CloudConnection();
        }
    }
}
