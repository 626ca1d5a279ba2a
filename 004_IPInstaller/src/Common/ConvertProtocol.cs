using IP_Installer.CommonEnum;

namespace IP_Installer.Common
{
    /// <summary>
    /// Model names as the register screens list them ("Elmebex Camera", "Quavilor NVR", "IOBox", ...)
    /// turned into the plain type name and the protocol the device classes use.
    /// </summary>
    public static class ConvertProtocol
    {
        /// <summary>"Elmebex Camera" gives "Camera"; a name without the brand comes back as given.</summary>
        public static string RemoveElmebexString(string modelName)
        {
            return modelName.StartsWith("Elmebex ") ? modelName.Substring("Elmebex ".Length) : modelName;
        }

        /// <summary>The protocol of a model name, brand or not; Unknown for a name no device class takes.</summary>
        public static DeviceProtocolType ProtocolType(string modelName)
        {
            string name = modelName.Contains(" ") ? modelName.Substring(modelName.LastIndexOf(' ') + 1) : modelName;
            switch (name)
            {
                case "Camera":
                case "Encoder":
                case "Camera/Encoder":
                    return DeviceProtocolType.DeviceIpcam2;
                case "Recorder":
                case "NVR":
                    return DeviceProtocolType.DeviceNvr2;
                case "DVR":
                    return DeviceProtocolType.DeviceShr;
                case "Decoder":
                    return DeviceProtocolType.DeviceSpd;
                case "IOBox":
                    return DeviceProtocolType.DeviceIOBox;
                case "LEDBox":
                    return DeviceProtocolType.DeviceLEDBox;
                case "NetworkSpeaker":
                    return DeviceProtocolType.DeviceNWS;
                case "NetworkMic":
                case "NWSM":
                    return DeviceProtocolType.DeviceNWM;
                case "EmergencyBell":
                    return DeviceProtocolType.DeviceEmergencyBell;
                case "AccessController":
                    return DeviceProtocolType.DeviceACS;
                default:
                    return DeviceProtocolType.Unknown;
            }
        }
    }
}
