/*
 * Converts device enums to and from strings: login states to status text, protocol types to
 * protocol identifier strings and back, and protocol types to group labels. AsString and AsType
 * mirror each other for every named protocol type, so those values survive a round trip. Any other
 * value or string falls back to "UnKnown" or DeviceProtocolType.Unknown.
 */
using System.Text;
using IP_Installer.CommonEnum;

namespace IP_Installer.Common
{
	internal static class DeviceLoginStatusExtension
	{
		/// <summary>
		/// Statuses without a case here fall back to the enum member's own name through ToString,
		/// so every member still displays some text.
		/// </summary>
		public static string AsString(this DeviceLoginStatus status)
		{
			switch (status)
			{
				case DeviceLoginStatus.Ready:
					return "Ready";
				case DeviceLoginStatus.Ok:
					return "Login OK";
				case DeviceLoginStatus.ConnectFail:
					return "Connect Fail";
				case DeviceLoginStatus.LoginFail:
					return "Login Fail";
				default:
					return status.ToString();
			}
		}
	}

	internal static class DeviceProtocolExtension
	{
		/// <summary>
		/// Any type without a case, Unknown included, yields "UnKnown". AsType does not accept that
		/// string and maps it back to Unknown.
		/// </summary>
		public static string AsString(this DeviceProtocolType type)
		{
			switch( type )
			{
				case DeviceProtocolType.DeviceIpcam:
					return "device_ipcam";
				case DeviceProtocolType.DeviceIpcam2:
					return "device_ipcam2";
				case DeviceProtocolType.DeviceNvr2:
					return "device_nvr2";
				case DeviceProtocolType.DeviceShr:
					return "device_shr";
				case DeviceProtocolType.DeviceSpd:
					return "device_spd";
                case DeviceProtocolType.DeviceIOBox:
                    return "device_IOBox";
                case DeviceProtocolType.DeviceNWS:
                    return "device_NWS";
				case DeviceProtocolType.DeviceLEDBox:
					return "device_LEDBox";
				case DeviceProtocolType.DeviceEmergencyBell:
					return "device_EmergencyBell";
				case DeviceProtocolType.DeviceACS:
					return "device_AccessController";
				default:
					return "UnKnown";
			}
		}

		/// <summary>
		/// Matching is exact and case-sensitive. For example, "device_iobox" does not match
		/// "device_IOBox" and yields Unknown.
		/// </summary>
		public static DeviceProtocolType AsType(this string type)
		{
			switch(type)
			{
				case "device_ipcam":
					return DeviceProtocolType.DeviceIpcam;
				case "device_ipcam2":
					return DeviceProtocolType.DeviceIpcam2;
				case "device_nvr2":
					return DeviceProtocolType.DeviceNvr2;
				case "device_shr":
					return DeviceProtocolType.DeviceShr;
				case "device_spd":
					return DeviceProtocolType.DeviceSpd;
                case "device_IOBox":
                    return DeviceProtocolType.DeviceIOBox;
                case "device_NWS":
                    return DeviceProtocolType.DeviceNWS;
				case "device_LEDBox":
					return DeviceProtocolType.DeviceLEDBox;
				case "device_EmergencyBell":
					return DeviceProtocolType.DeviceEmergencyBell;
				case "device_AccessController":
					return DeviceProtocolType.DeviceACS;
				default:
					return DeviceProtocolType.Unknown;
			}
		}

		/// <summary>
		/// This method is not declared with this, so it is called as
		/// DeviceProtocolExtension.AsGroupName(type). Both camera protocol types share one label,
		/// and every type not tested here falls through to "UnKnown".
		/// </summary>
		public static string AsGroupName(DeviceProtocolType type)
		{
			if (type == DeviceProtocolType.DeviceIpcam || type == DeviceProtocolType.DeviceIpcam2)
				return "IP Camera/Encoder";
			if (type == DeviceProtocolType.DeviceNvr2)
				return "NVR";
			if (type == DeviceProtocolType.DeviceShr)
				return "DVR";
			if (type == DeviceProtocolType.DeviceSpd)
				return "Decoder";
            if (type == DeviceProtocolType.DeviceIOBox)
                return "IOBox";
            if (type == DeviceProtocolType.DeviceNWS)
                return "NWSM";
            if (type == DeviceProtocolType.DeviceLEDBox)
				return "LEDBox";
			if (type == DeviceProtocolType.DeviceEmergencyBell)
				return "EmergencyBell";
			if(type == DeviceProtocolType.DeviceACS)
				return "AccessController";

			return "UnKnown";
		}
	}
}
