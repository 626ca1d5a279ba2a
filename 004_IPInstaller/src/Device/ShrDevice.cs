/*
 * Sets up a remote device of the SHR protocol type with the fewest working-named function objects
 * of the three device classes. Those are firmware update, Xns config import and export, a DVR CGI
 * password change, and SUNAPI audio input and output. Every other slot inherited from RemoteDevice
 * receives a NoSupport-named object, including both login slots, both network slots and cloud
 * connection. As in the other device classes, each object is created fresh per instance and
 * assigned once in the constructor.
 */
namespace IP_Installer.Device
{
    class ShrDevice : RemoteDevice
    {
        public ShrDevice()
        {
            DeviceProtocol = CommonEnum.DeviceProtocolType.DeviceShr;

            ILogin = new IDeviceFunction.NoSupportLogin();
            // Firmware update and the SUNAPI audio input and output slots are the only
            // working-named assignments that all three device classes share, each using the same
            // class.
            IUpdateFirmware = new IDeviceFunction.SunapiFirmwareUpdate();
            IUpdateTime = new IDeviceFunction.NoSupportUpdateTime();
            IConfigImport = new IDeviceFunction.XnsConfigImport();
            IConfigExport = new IDeviceFunction.XnsConfigExport();
            ICgiConfigImport = new IDeviceFunction.NoSupportCgiImport();
            ICgiConfigExport = new IDeviceFunction.NoSupportCgiExport();
            IVideoInfo = new IDeviceFunction.NoSupportVideoInfo();
            ISunapiVideoInfo = new IDeviceFunction.NoSupportSunapiVideoInfo();
            // Among the three classes shown, only this one assigns IxnsVideoInfo, and it gets a
            // NoSupport-named object like the other video info slots here.
            IxnsVideoInfo = new IDeviceFunction.NoSupportXNSVideoInfo();
            IAdjustCamera = new IDeviceFunction.NoSupportAdjustCamera();
            // The DVR CGI variant of password change appears only here; NVR2Device uses the plain
            // CGI class for the same slot.
            IChangePassword = new IDeviceFunction.DvrCgiChangePassword();
            INetwork = new IDeviceFunction.NoSupportNetwork();
            ICommandLine = new IDeviceFunction.NoSupportCommandLine();
            IUserAccess = new IDeviceFunction.NoSupportUserAccess();
            IEventSetting = new IDeviceFunction.NoSupportEventSetting();
            ISunapiEventSetting = new IDeviceFunction.NoSupportSunapiEventSetting();
            IMulticast = new IDeviceFunction.NoSupportMulticast();
            ICgiPtz = new IDeviceFunction.NoSupportCgiPtz();
            IPTZConfing = new IDeviceFunction.NoSupportPTZConfig();
            ILanguage = new IDeviceFunction.NoSupportLanguage();
            IProductInfo = new IDeviceFunction.NoSupportProductInfo();
            IMediaVideoSource = new IDeviceFunction.NoSupportMediaVideoSource();
            IMediaAudioInput = new IDeviceFunction.SunapiMediaAudioInput();
            IMediaAudioOutput = new IDeviceFunction.SunapiMediaAudioOutput();
            IMediaVideoProfile = new IDeviceFunction.NoSupportMediaVideoProfile();
            ICapability = new IDeviceFunction.NoSupportCapability();
            IMotionDetection = new IDeviceFunction.NoSupportMotionDetection();
            IImage = new IDeviceFunction.NoSupportIImage();
            IOpenSdk = new IDeviceFunction.NoSupportIOpenSDK();
            // ISunapiNetwork is NoSupport-named here, while IpCamDevice and NVR2Device both
            // install SunapiNetwork, so this type has no working-named network slot at all.
            ISunapiNetwork = new IDeviceFunction.NoSupportSunapiNetwork();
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
            ISunapiChangeIPAddress = new IDeviceFunction.NoSupportSunapiChangeIPAddress();
            ISunapiDebugLog = new IDeviceFunction.NoSupportSunapiDebugLog();
            ISunapiDyingMessage = new IDeviceFunction.NoSupportSunapiDyingMessage();
            // Cloud connection is NoSupport-named only in this class; IpCamDevice and NVR2Device
            // both assign CloudConnection.
            ICloudConnection = new IDeviceFunction.NoSupportCloudConnection();
        }
    }
}
