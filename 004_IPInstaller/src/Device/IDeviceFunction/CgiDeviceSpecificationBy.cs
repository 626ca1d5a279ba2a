/*
 * Reads a camera's video profile capability XML into device.MediaAttributes.Videoprofile. It walks
 * each top-level element whose name attribute is "add/update", then each child item under it.
 * Items whose name starts with a codec prefix go to that codec's entry in CodecProperty; every
 * item is also matched by its full name against the general profile settings. The EncodingType
 * item creates the CodecProperty entries, so codec-prefixed items are stored only if EncodingType
 * came earlier in the document or a previous call already added that codec. Any exception marks
 * the profile as unusable but keeps the values already written.
 */
using IP_Installer.Common.Attribute;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace IP_Installer.Device.IDeviceFunction
{
    // AnyCgi 기반 카메라를 위한 spec 정보 처리
    public partial class CgiDeviceSpecification : IDeviceSpec
    {
		/// <summary>
		/// Parses one capability response. Entry lists are cleared and refilled, int ranges take
		/// min and max from the first matching int element, and bool capabilities store the
		/// element's "true" and "false" attribute texts in that order.
		/// </summary>
		private void GetVideoProfile_YCM(XElement rootElement)
		{
			// Set before parsing so a successful run leaves the flag on; the catch block turns it
			// off again on any failure.
			device.MediaAttributes.Videoprofile.UseAttribute = true;
			try
			{
				// Every lookup below uses the root's namespace, so the nested entry, int, bool and
				// string elements must share that namespace or they are not found.
				XNamespace ns = rootElement.Name.Namespace;
				// A top-level element with no name attribute throws a NullReferenceException here,
				// which ends the whole parse through the outer catch.
				foreach (var e in rootElement.Elements())
				{
					if (e.Attribute("name").Value.Equals("add/update"))
					{
						foreach (var e1 in e.Elements())
						{
							// Stays empty for names with no known codec prefix, and then the codec
							// switch is skipped. The general switch below still runs for every
							// item.
							string Codec = "";
							if (e1.Attribute("name").Value.StartsWith("MJPEG")) Codec = "MJPEG";
							else if (e1.Attribute("name").Value.StartsWith("H264")) Codec = "H264";
							else if (e1.Attribute("name").Value.StartsWith("H265")) Codec = "H265";
							else if (e1.Attribute("name").Value.StartsWith("MPEG4")) Codec = "MPEG4";

							// A codec prefix alone is not enough: the codec must already be a key
							// in CodecProperty, which is filled by the EncodingType case further
							// down.
							if (!string.IsNullOrEmpty(Codec) && device.MediaAttributes.Videoprofile.CodecProperty.ContainsKey(Codec))
							{
								var codec = device.MediaAttributes.Videoprofile.CodecProperty[Codec];
								string key = e1.Attribute("name").Value;
								// Drops the prefix and the one separator character after it. For
								// example "H264.PriorityType" has length 17, so Substring(5, 12)
								// gives "PriorityType". A name that is exactly "H264" gives a
								// negative length and throws, which aborts the parse.
								key = key.Substring(Codec.Length + 1, key.Length - Codec.Length - 1);
								switch (key)
								{
									case "PriorityType":
										// Elements().Descendants() searches below each child of
										// the item, not the item itself. The matched entry
										// elements must therefore sit at least two levels under
										// e1.
										codec.PriorityType.Clear();
										foreach (var entry in e1.Elements().Descendants(ns + "entry"))
										{
											// Ends the list at the first entry without a value
											// attribute rather than skipping it. Any entries after
											// that one are not stored.
											if (entry.Attribute("value") == null) break;
											codec.PriorityType.Add(entry.Attribute("value").Value);
										}
										break;
									case "BitrateControlType":
										codec.BitrateControlType.Clear();
										foreach (var entry in e1.Elements().Descendants(ns + "entry"))
										{
											if (entry.Attribute("value") == null) break;
											codec.BitrateControlType.Add(entry.Attribute("value").Value);
										}
										break;
									case "GOVLength":
										// Only the first int element is read, because of the break
										// inside the loop. A missing min or max becomes 0, and
										// non-numeric text makes int.Parse throw.
										foreach (var number in e1.Elements().Descendants(ns + "int"))
										{
											codec.MinGOVLength = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
											codec.MaxGOVLength = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
											break;
										}
										break;
									case "Profile":
										codec.Profile.Clear();
										foreach (var entry in e1.Elements().Descendants(ns + "entry"))
										{
											if (entry.Attribute("value") == null) break;
											codec.Profile.Add(entry.Attribute("value").Value);
										}
										break;
									case "EntropyCoding":
										codec.EntropyCoding.Clear();
										foreach (var entry in e1.Elements().Descendants(ns + "entry"))
										{
											if (entry.Attribute("value") == null) break;
											codec.EntropyCoding.Add(entry.Attribute("value").Value);
										}
										break;
									case "SmartCodecEnable":
										codec.SmartCodecEnable.Clear();
										// Stores two strings from the first bool element, first
										// the "true" attribute text and then the "false" one. If
										// either attribute is missing, the parse aborts.
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											codec.SmartCodecEnable.Add(entry.Attribute("true").Value.ToString());
											codec.SmartCodecEnable.Add(entry.Attribute("false").Value.ToString());
											break;
										}
										break;
									case "DynamicFPSEnable":
										codec.DynamicFPSEnable.Clear();
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											codec.DynamicFPSEnable.Add(entry.Attribute("true").Value.ToString());
											codec.DynamicFPSEnable.Add(entry.Attribute("false").Value.ToString());
											break;
										}
										break;
									case "MinDynamicFPS":
										foreach (var number in e1.Elements().Descendants(ns + "int"))
										{
											codec.MinMinDynamicFPS = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
											codec.MaxMinDynamicFPS = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
											break;
										}
										break;
									case "DynamicGOVEnable":
										codec.DynamicGOVEnable.Clear();
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											codec.DynamicGOVEnable.Add(entry.Attribute("true").Value.ToString());
											codec.DynamicGOVEnable.Add(entry.Attribute("false").Value.ToString());
											break;
										}
										break;
									case "DynamicGOVLength":
										foreach (var number in e1.Elements().Descendants(ns + "int"))
										{
											codec.MinDynamicGOVLength = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
											codec.MaxDynamicGOVLength = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
											break;
										}
										break;
								}
							}

							// Matched on the full item name, so codec items such as "H264.Profile"
							// never match "Profile" here.
							switch (e1.Attribute("name").Value)
							{
								case "Profile":
									foreach (var number in e1.Elements().Descendants(ns + "int"))
									{
										device.MediaAttributes.Videoprofile.MinProfile = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
										device.MediaAttributes.Videoprofile.MaxProfile = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
										break;
									}
									break;
								case "Name":
									foreach (var number in e1.Elements().Descendants(ns + "string"))
									{
										// Requires a maxlen attribute holding an integer.
										// Otherwise the exception ends the whole parse.
										device.MediaAttributes.Videoprofile.MaxNameLength = int.Parse(number.Attribute("maxlen").Value);
										break;
									}
									break;
								case "ATCTrigger":
									// When request is false, these ATC lists are not cleared and
									// keep the values from an earlier call. The Is*Profile cases
									// below clear their list before checking request.
									if (bool.Parse(e1.Attribute("request").Value.ToString()))
									{
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.ATCTrigger.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											device.MediaAttributes.Videoprofile.ATCTrigger.Add(element.Attribute("value").Value);
										}
									}
									break;
								case "ATCEventType":
									if (bool.Parse(e1.Attribute("request").Value.ToString()))
									{
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.ATCEventType.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											device.MediaAttributes.Videoprofile.ATCEventType.Add(element.Attribute("value").Value);
										}
									}
									break;
								case "ATCMode":
									if (bool.Parse(e1.Attribute("request").Value.ToString()))
									{
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.ATCMode.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											device.MediaAttributes.Videoprofile.ATCMode.Add(element.Attribute("value").Value);
										}
									}
									break;
								case "ATCSensitivity":
									if (bool.Parse(e1.Attribute("request").Value.ToString()))
									{
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.ATCSensitivity.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											device.MediaAttributes.Videoprofile.ATCSensitivity.Add(element.Attribute("value").Value);
										}
									}
									break;
								case "ATCLimit":
									if (bool.Parse(e1.Attribute("request").Value.ToString()))
									{
										foreach (var number in e1.Elements().Descendants(ns + "int"))
										{
											device.MediaAttributes.Videoprofile.MinATCLimit = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
											device.MediaAttributes.Videoprofile.MaxATCLimit = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
											break;
										}
									}
									break;
								case "RTPMulticastEnable":
									// The list is cleared even when no bool element follows, so it
									// ends up empty in that case.
									device.MediaAttributes.Videoprofile.RtpMulticastEnable.Clear();
									foreach (var entry in e1.Elements().Descendants(ns + "bool"))
									{
										device.MediaAttributes.Videoprofile.RtpMulticastEnable.Add(entry.Attribute("true").Value.ToString());
										device.MediaAttributes.Videoprofile.RtpMulticastEnable.Add(entry.Attribute("false").Value.ToString());
										break;
									}
									break;
								case "RTPMulticastType":
									device.MediaAttributes.Videoprofile.RtpMulticastType.Clear();
									// Unlike the other entry lists, this one has no check for a
									// missing value attribute. Such an entry throws and aborts the
									// parse.
									foreach (var entry in e1.Elements().Descendants(ns + "entry"))
									{
										device.MediaAttributes.Videoprofile.RtpMulticastType.Add(entry.Attribute("value").Value.ToString());
									}
									break;
								case "RTPMulticastAddress":
									// Keeps the formatInfo text of the first string element. The
									// property is left unchanged if no string element is found.
									foreach (var entry in e1.Elements().Descendants(ns + "string"))
									{
										device.MediaAttributes.Videoprofile.RtpMulticastAddress = entry.Attribute("formatInfo").Value;
										break;
									}
									break;
								case "RTPMulticastAddressIPv6":
									foreach (var entry in e1.Elements().Descendants(ns + "string"))
									{
										device.MediaAttributes.Videoprofile.RtpMulticastAddressIPv6 = entry.Attribute("formatInfo").Value;
										break;
									}
									break;
								case "RTPMulticastPort":
									foreach (var number in e1.Elements().Descendants(ns + "int"))
									{
										device.MediaAttributes.Videoprofile.MinRTPMulticastPort = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
										device.MediaAttributes.Videoprofile.MaxRTPMulticastPort = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
										break;
									}
									break;
								case "RTPMulticastTTL":
									foreach (var number in e1.Elements().Descendants(ns + "int"))
									{
										device.MediaAttributes.Videoprofile.MinRTPMulticastTTL = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
										device.MediaAttributes.Videoprofile.MaxRTPMulticastTTL = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
										break;
									}
									break;
								case "EncodingType":
									{
										// This is the only case that adds codecs to CodecProperty.
										// The codec switch above depends on it.
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.EncodingType.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											// Failures for a single entry are swallowed here, so
											// one bad entry does not stop the remaining entries or
											// reset UseAttribute.
											try
											{
												device.MediaAttributes.Videoprofile.EncodingType.Add(element.Attribute("value").Value);
												// The existing Property is kept if the codec is
												// already present, so per-codec settings from an
												// earlier call survive a new EncodingType list.
												if (!device.MediaAttributes.Videoprofile.CodecProperty.ContainsKey(element.Attribute("value").Value))
												{
													device.MediaAttributes.Videoprofile.CodecProperty.Add(element.Attribute("value").Value, new AttributeVideoprofile.Property());
												}
											}
											catch
											{
											}
										}
									}
									break;
								case "Resolution":
									{
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.Resolution.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											device.MediaAttributes.Videoprofile.Resolution.Add(element.Attribute("value").Value);
										}
									}
									break;
								case "FrameRate":
									foreach (var number in e1.Elements().Descendants(ns + "int"))
									{
										device.MediaAttributes.Videoprofile.MinFrameRate = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
										device.MediaAttributes.Videoprofile.MaxFrameRate = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
										break;
									}
									break;
								case "CompressionLevel":
									foreach (var number in e1.Elements().Descendants(ns + "int"))
									{
										device.MediaAttributes.Videoprofile.MinCompressionLevel = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
										device.MediaAttributes.Videoprofile.MaxCompressionLevel = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
										break;
									}
									break;
								case "Bitrate":
									foreach (var number in e1.Elements().Descendants(ns + "int"))
									{
										device.MediaAttributes.Videoprofile.MinBitrate = int.Parse(number.Attribute("min") == null ? "0" : number.Attribute("min").Value.ToString());
										device.MediaAttributes.Videoprofile.MaxBitrate = int.Parse(number.Attribute("max") == null ? "0" : number.Attribute("max").Value.ToString());
										break;
									}
									break;
								case "IsFixedFrameRateProfile":
									// A missing request attribute, or text other than true or
									// false, throws before the list is cleared.
									bool IsFixedFrameRateProfile = bool.Parse(e1.Attribute("request").Value.ToString());
									device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Clear();
									if (IsFixedFrameRateProfile)
									{
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Add(entry.Attribute("true").Value.ToString());
											device.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Add(entry.Attribute("false").Value.ToString());
											break;
										}
									}
									break;
								case "IsDigitalPTZProfile":
									bool IsDigitalPTZProfile = bool.Parse(e1.Attribute("request").Value.ToString());
									device.MediaAttributes.Videoprofile.IsDigitalPTZProfile.Clear();
									if (IsDigitalPTZProfile)
									{
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											device.MediaAttributes.Videoprofile.IsDigitalPTZProfile.Add(entry.Attribute("true").Value.ToString());
											device.MediaAttributes.Videoprofile.IsDigitalPTZProfile.Add(entry.Attribute("false").Value.ToString());
											break;
										}
									}
									break;
								case "IsVoIPProfile":
									bool IsVoIPProfile = bool.Parse(e1.Attribute("request").Value.ToString());
									device.MediaAttributes.Videoprofile.IsVoIPProfile.Clear();
									if (IsVoIPProfile)
									{
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											device.MediaAttributes.Videoprofile.IsVoIPProfile.Add(entry.Attribute("true").Value.ToString());
											device.MediaAttributes.Videoprofile.IsVoIPProfile.Add(entry.Attribute("false").Value.ToString());
											break;
										}
									}
									break;
								case "AudioInputEnable":
									bool AudioInputEnable = bool.Parse(e1.Attribute("request").Value.ToString());
									device.MediaAttributes.Videoprofile.IsAudioInputEnable.Clear();
									if (AudioInputEnable)
									{
										foreach (var entry in e1.Elements().Descendants(ns + "bool"))
										{
											device.MediaAttributes.Videoprofile.IsAudioInputEnable.Add(entry.Attribute("true").Value.ToString());
											device.MediaAttributes.Videoprofile.IsAudioInputEnable.Add(entry.Attribute("false").Value.ToString());
											break;
										}
									}
									break;
								case "ViewModeType":
									{
										IEnumerable<XElement> Elements = e1.Elements().Descendants(ns + "entry");
										device.MediaAttributes.Videoprofile.ViewModeType.Clear();
										foreach (var element in Elements)
										{
											if (element.Attribute("value") == null) break;
											device.MediaAttributes.Videoprofile.ViewModeType.Add(element.Attribute("value").Value);
										}
									}
									break;
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// Lists cleared or refilled before the failure point stay in that state. Callers
				// should check UseAttribute rather than the contents of those lists.
				device.MediaAttributes.Videoprofile.UseAttribute = false;
				Console.WriteLine(e);
			}
		}
	}
}
