/*
 * Builds per-profile video capability tables and reads thermal palette limits from device replies,
 * storing both on the shared device object. ReadVideoProfileInfoSunapi scans key=value text lines
 * in a single pass. It first learns codec names from "Channel.0.EncodingType=" lines, then
 * collects per-resolution width, height, frame rate and CBR/VBR bitrate bounds for the profile in
 * currentProfileNumber. GetThermalPaletteSetting walks an XML capability element and copies the
 * minimum and maximum thermal variation sensitivity into the device's image attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
        /// <summary>
        /// Results go into a fresh dictionary that replaces the device's slot for this profile, so
        /// earlier data for the same profile is discarded. A codec line must come before that
        /// codec's profile lines, because each line is matched only against codecs already seen.
        /// </summary>
        private void ReadVideoProfileInfoSunapi(string[] msgs)
        {

            Dictionary<string, Common.VideoSetup.CodecInfoData> codecInfo = new Dictionary<string, Common.VideoSetup.CodecInfoData>();

            string strGeneral = ".General.";
            string videoProfile = "Profile.";


            foreach (string msg in msgs)
            {
                // Only channel 0 is read. Each codec name is added once, and repeated EncodingType
                // lines are ignored.
                if (msg.Contains("Channel.0.EncodingType="))
                {
                    string codec = msg.Substring("Channel.0.EncodingType=".Length);
                    if (!codecInfo.ContainsKey(codec))
                    {
                        Common.VideoSetup.CodecInfoData codecInfoData = new Common.VideoSetup.CodecInfoData();
                        codecInfo.Add(codec, codecInfoData);
                    }
                }

                foreach (string codecKey in codecInfo.Keys)
                {
                    // For profile 1 and codec "H264", the prefix is "Profile.1.H264.General.".
                    // Values are cut at the prefix's length, so the prefix must start the line.
                    string str = videoProfile + currentProfileNumber.ToString() + "." + codecKey + strGeneral;
                    if (msg.Contains(str))
                    {
                        // For "Profile.1.H264.General.1920x1080.Width=1920", the remainder splits
                        // into "1920x1080" and "Width=1920", and the first part names the
                        // resolution.
                        string[] str2 = msg.Substring(str.Length).Split('.');
                        if (str2.Length > 0)
                        {
                            // The dictionary key is lowercased, but resolutionStr below keeps the
                            // original case so that it still matches the line text.
                            string resolutionKey = str2[0].ToLower();


                            if (!codecInfo[codecKey].ResolutionInfoList.ContainsKey(resolutionKey)) // 새로운 해상도 추가할 경우 
                            {
                                Common.VideoSetup.ResolutionInfoData resolutionInfo = new Common.VideoSetup.ResolutionInfoData();
                                codecInfo[codecKey].ResolutionInfoList.Add(resolutionKey, resolutionInfo);
                            }
                            // Each field prefix is the full path up to the field name, so for the
                            // line above, Width receives "1920" as a string.
                            string resolutionStr = str + str2[0] + ".";
                            string widthStr = resolutionStr + "Width=";
                            string heightStr = resolutionStr + "Height=";
                            string maxFpsStr = resolutionStr + "MaxFPS=";

                            string maxCBRTargetBitrateStr = resolutionStr + "MaxCBRTargetBitrate=";
                            string minCBRTargetBitrateStr = resolutionStr + "MinCBRTargetBitrate=";
                            string defaultCBRTargetBitrateStr = resolutionStr + "DefaultCBRTargetBitrate=";

                            string maxVBRTargetBitrateStr = resolutionStr + "MaxVBRTargetBitrate=";
                            string minVBRTargetBitrateStr = resolutionStr + "MinVBRTargetBitrate=";
                            string defaultVBRTargetBitrateStr = resolutionStr + "DefaultVBRTargetBitrate=";

                            // 프로파일에 해당 해상도가 있을 경우 
                            // 해상도 Width
                            if (msg.Contains(widthStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].Width = msg.Substring(widthStr.Length);
                            }
                            // 해상도 Height
                            if (msg.Contains(heightStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].Height = msg.Substring(heightStr.Length);
                            }

                            // 해상도 MaxFps
                            if (msg.Contains(maxFpsStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].MaxFps = msg.Substring(maxFpsStr.Length);
                            }

                            // 최대 비트레이트 CBR
                            if (msg.Contains(maxCBRTargetBitrateStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].MaxCbrBitrate = msg.Substring(maxCBRTargetBitrateStr.Length);
                            }

                            // 최소 비트레이트 CBR
                            if (msg.Contains(minCBRTargetBitrateStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].MinCbrBitrate = msg.Substring(minCBRTargetBitrateStr.Length);
                            }

                            // 디폴트 비트레이트 CBR
                            if (msg.Contains(defaultCBRTargetBitrateStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].DefaultCbrBitrate = msg.Substring(defaultCBRTargetBitrateStr.Length);
                            }

                            // 최대 비트레이트 VBR
                            if (msg.Contains(maxVBRTargetBitrateStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].MaxVbrBitrate = msg.Substring(maxVBRTargetBitrateStr.Length);
                            }

                            // 최소 비트레이트 VBR
                            if (msg.Contains(minVBRTargetBitrateStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].MinVbrBitrate = msg.Substring(minVBRTargetBitrateStr.Length);
                            }

                            // 디폴트 비트레이트 VBR
                            if (msg.Contains(defaultVBRTargetBitrateStr))
                            {
                                codecInfo[codecKey].ResolutionInfoList[resolutionKey].DefaultVbrBitrate = msg.Substring(defaultVBRTargetBitrateStr.Length);
                            }

                        }

                    }
                }
            }



            // currentProfileNumber is 1-based, so profile 1 lands at column 0. The first index is
            // fixed at 0.
            device.ProfileCodecInfoList[0, (currentProfileNumber - 1)] = codecInfo;

        }

		/// <summary>
		/// Turning on backlight, exposure and day/night happens before and regardless of any XML
		/// content. Every child and grandchild visited must carry a "name" attribute, or reading
		/// .Value on the missing attribute throws.
		/// </summary>
		private void GetThermalPaletteSetting(XElement element)
		{
			device.ImageAttributes.BackLight.UseAttribute = true;
			device.ImageAttributes.Exposure.UseAttribute = true;
			device.ImageAttributes.DayAndNight.UseAttribute = true;

			XNamespace ns = element.Name.Namespace;

			foreach (XElement childElement in element.Elements())
			{
				if (childElement.Attribute("name").Value.Equals("set"))
				{
					foreach (XElement childElement2 in childElement.Elements())
					{
						if (childElement2.Attribute("name").Value == "ThermalVariationSensitivity")
						{
							// Only "int" elements in the parent element's namespace below the
							// sensitivity node's children are read. The break keeps just the first
							// one's min and max, and both must parse as integers.
							foreach (XElement el in childElement2.Elements().Descendants(ns + "int"))
							{
								device.ImageAttributes.ThermalColorPalette.MinthermalVariationSensitivity = Int32.Parse(el.Attribute("min").Value.ToString());
								device.ImageAttributes.ThermalColorPalette.MaxthermalVariationSensitivity = Int32.Parse(el.Attribute("max").Value.ToString());
								break;
							}
						}
					}
				}
			}
		}
    }
}
