/*
 * Holds a device's media capabilities as nullable values, where null means a value was never
 * filled in, which differs from zero or false. AttributesMediaGroup keeps two int-keyed
 * dictionaries, one of MediaLimit counts and one of MediaSupport flags. Each MediaSupport in turn
 * holds string-keyed dictionaries of General, Record, Event, DPTZ, VOIP and Compression range
 * records. Besides storage the types have no logic other than one lazily created list, so callers
 * read and write them directly. The ReadOnly and ExpandableObjectConverter attributes make a
 * property grid show these objects as expandable rows that cannot be edited there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace IP_Installer.Common.Attribute
{
	/// <summary>
	/// 미디어 속성 그룹입니다.
	/// </summary>
	[DefaultProperty("Values")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AttributesMediaGroup
	{
		/// <summary>
		/// Each instance starts with its own empty dictionary; the setter swaps in a whole new
		/// dictionary, so entries added to the old one are not carried over.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, MediaLimit> Limit { get; set; } = new Dictionary<int, MediaLimit>();

		/// <summary>
		/// Filled independently of Limit: nothing keeps the two key sets in step, so a key present
		/// in one dictionary may be missing from the other.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, MediaSupport> Support { get; set; } = new Dictionary<int, MediaSupport>();
		/// <summary>
		/// Every field stays null until set. Under C# lifted comparison a null count is never
		/// greater than anything, so with MaxProfile null the test MaxProfile &gt; 0 is false,
		/// while MaxProfile.GetValueOrDefault() gives 0.
		/// </summary>
		public class MediaLimit
		{
			int? _MaxAudioInput;

			int? _MaxAudioOutput;

			int? _MaxProfile;

			/// <summary>
			/// Stored as text, not as numbers, so it must be parsed before it can be compared with
			/// a General entry's Width or Height.
			/// </summary>
			string _MaxResolution;
			public int? MaxAudioInput
			{
				get { return _MaxAudioInput;  }
				set {  _MaxAudioInput = value; }
			}

			public int? MaxAudioOutput
			{
				get { return _MaxAudioOutput; }
				set { _MaxAudioOutput = value; }
			}

			public int? MaxProfile
			{
				get { return _MaxProfile; }
				set { _MaxProfile = value; }
			}

			public string MaxResolution
			{
				get { return _MaxResolution; }
				set { _MaxResolution = value; }
			}
		}

		/// <summary>
		/// Each flag has three states: true, false and null. A test like WiseStream == true treats
		/// null as unsupported, while WiseStream != false treats null as supported, so the form of
		/// the check decides what an unset flag means.
		/// </summary>
		public class MediaSupport
		{
			public bool? WiseStream { get; set; }
			/// <summary>
			/// These lists start empty for each new instance, so enumerating them on a fresh object
			/// yields no items instead of throwing; their setters still accept any list.
			/// </summary>
			public List<string> H264Profile { get; set; } = new List<string>();
			public List<string> H265Profile { get; set; } = new List<string>();
			public List<string> EventProfileSupportedCodecs { get; set; } = new List<string>();
			/// <summary>
			/// Left null until the getter below first reads it.
			/// </summary>
			List<String> noRecordProfileLimitation;
			/// <summary>
			/// This getter, unlike the auto-property lists, creates an empty list whenever the
			/// backing field is null. Reading it therefore never returns null: after a caller
			/// assigns null, the next read stores and returns a new, empty list.
			/// </summary>
			public List<String> NoRecordProfileLimitation
			{
				get
				{
					if (noRecordProfileLimitation == null)
					{
						noRecordProfileLimitation = new List<string>();

						return noRecordProfileLimitation;
					}

					return noRecordProfileLimitation;
				}
				set
				{
					noRecordProfileLimitation = value;
				}
			}

			/// <summary>
			/// Metadata 전송 방식         
			/// </summary>
			public List<string> MetadataImageType { get; set; } = new List<string>();

			/// <summary>
			/// Static Profile 에서 GOV Length 지원
			/// </summary>
			public bool? DynamicGOV { get; set; }

			/// <summary>
			/// Static Profile 에서 FPS 지원
			/// </summary>
			public bool? DynamicFPS { get; set; }

			/// <summary>
			/// SUNAPI 프로토콜 사용
			/// </summary>
			public bool? ProtocolSUNAPI { get; set; }

			/// <summary>
			/// 채널 스피커 출력 설정 UI 지원 여부
			/// </summary>
			public bool? ChannelAudioOutput { get; set; }

			/// <summary>
			/// 장치 스피커 출력 설정 UI 지원 여부
			/// </summary>
			public bool? DeviceAudioOutput { get; set; }

			/// <summary>
			/// 오디오 출력 N:N 지원 여부
			/// </summary>
			public bool? MultiAudioOutput { get; set; }

			/// <summary>
			/// 오디오 입력 지원 여부
			/// </summary>
			public bool? AudioIn { get; set; }

			/// <summary>
			/// 비디오 출력 지원 여부
			/// </summary>
			public bool? VideoOut { get; set; }

			/// <summary>
			/// ATC 지원 여부
			/// </summary>
			public bool? ATC { get; set; }

			/// <summary>
			/// 해상도 설정 화면에서 Video Crop 지윈 여부
			/// </summary>
			public bool? Crop { get; set; }

			/// <summary>
			/// Video Encoding Type
			/// </summary>
			public string VideoEncodingType { get; set; }

			/// <summary>
			/// Audio Encoding Type
			/// </summary>
			public string AudioEncodingType { get; set; }

			/// <summary>
			/// ActiSight 비디오 설정 화면 지원 여부
			/// </summary>
			public bool? VideoSetting { get; set; }

			/// <summary>
			/// 정확한 타임스탬프 사용여부
			/// </summary>
			public bool? ExactTimeStamp { get; set; }

			/// <summary>
			/// Live 프로파일 구분 여부
			/// </summary>
			public bool? Live { get; set; }

			/// <summary>
			/// 고정 프로파일 웹 뷰어에서 코덱 전환을 지원하는지 여부
			/// </summary>
			public bool? FixedProfileCodecChange { get; set; }

			/// <summary>
			/// Sensor Mode
			/// </summary>
			public bool? SensorCaptureMode { get; set; }

			/// <summary>
			/// Sensor Mode
			/// </summary>
			public bool? GlobalSensorMode { get; set; }

			public bool? MetadataShare { get; set; }


            public bool? ProfileAddByIndex { get; set; }

			/// <summary>
			/// These dictionaries use the default string comparer, so keys are case-sensitive, and
			/// the key used to fill an entry must match exactly when it is read back.
			/// </summary>
			public Dictionary<string, General> GeneralList { get; set; } = new Dictionary<string, General>();
			public Dictionary<string, Record> RecordList { get; set; } = new Dictionary<string, Record>();
			public Dictionary<string, Event> EventList { get; set; } = new Dictionary<string, Event>();
			public Dictionary<string, DPTZ> DPTZList { get; set; } = new Dictionary<string, DPTZ>();

			/// <summary>
			/// Digital PTZ 지원 정보
			/// </summary>
			public Dictionary<string, bool> DigitalPTZSupportedList { get; set; } = new Dictionary<string, bool>();

			/// <summary>
			/// Keyed by string like the other range dictionaries and filled on its own, so a key
			/// can exist here and not in GeneralList.
			/// </summary>
			public Dictionary<string, VOIP> VOIPList { get; set; } = new Dictionary<string, VOIP>();

			public List<string> VoipPossibleType { get; set; } = new List<string>();

			public Dictionary<string, Compression> CompressionList { get; set; } = new Dictionary<string, Compression>();
		}

		/// <summary>
		/// One entry holds a resolution plus FPS, CBR and VBR bitrate ranges, each given as a min,
		/// max and default. The setters store values as given and check no order among them, so an
		/// entry with MinFPS 30 and MaxFPS 15 is accepted as is.
		/// </summary>
		public class General
		{
			int? width;
			public int? Width
			{
				get { return width; }
				set { width = value; }
			}

			int? height;
			public int? Height
			{
				get { return height; }
				set { height = value; }
			}

			int? maxFPS;
			public int? MaxFPS
			{
				get { return maxFPS; }
				set { maxFPS = value; }
			}

			int? minFPS;
			public int? MinFPS
			{
				get { return minFPS; }
				set { minFPS = value; }
			}

			int? defaultFPS;
			public int? DefaultFPS
			{
				get { return defaultFPS; }
				set { defaultFPS = value; }
			}

			int? maxCBRTargetBitrate;
			public int? MaxCBRTargetBitrate
			{
				get { return maxCBRTargetBitrate; }
				set { maxCBRTargetBitrate = value; }
			}

			int? minCBRTargetBitrate;
			public int? MinCBRTargetBitrate
			{
				get { return minCBRTargetBitrate; }
				set { minCBRTargetBitrate = value; }
			}

			int? defaultCBRTargetBitrate;
			public int? DefaultCBRTargetBitrate
			{
				get { return defaultCBRTargetBitrate; }
				set { defaultCBRTargetBitrate = value; }
			}

			int? maxVBRTargetBitrate;
			public int? MaxVBRTargetBitrate
			{
				get { return maxVBRTargetBitrate; }
				set { maxVBRTargetBitrate = value; }
			}

			int? minVBRTargetBitrate;
			public int? MinVBRTargetBitrate
			{
				get { return minVBRTargetBitrate; }
				set { minVBRTargetBitrate = value; }
			}

			int? defaultVBRTargetBitrate;
			public int? DefaultVBRTargetBitrate
			{
				get { return defaultVBRTargetBitrate; }
				set { defaultVBRTargetBitrate = value; }
			}

			int? frameLockMaxFPS;
			public int? FrameLockMaxFPS
			{
				get { return frameLockMaxFPS; }
				set { frameLockMaxFPS = value; }
			}
			/// <summary>
			/// A string rather than a bool, so it can hold any text and must be checked with a
			/// string comparison; null means it was never set.
			/// </summary>
			string isTruncated;
			public string IsTruncated
			{
				get { return isTruncated; }
				set { isTruncated = value; }
			}
		}

		/// <summary>
		/// Holds the same ranges as General but has no Width, Height or IsTruncated, so a record
		/// entry carries no resolution of its own.
		/// </summary>
		public class Record
		{
			int? maxFPS;
			public int? MaxFPS
			{
				get { return maxFPS; }
				set { maxFPS = value; }
			}

			int? minFPS;
			public int? MinFPS
			{
				get { return minFPS; }
				set { minFPS = value; }
			}

			int? defaultFPS;
			public int? DefaultFPS
			{
				get { return defaultFPS; }
				set { defaultFPS = value; }
			}

			int? maxCBRTargetBitrate;
			public int? MaxCBRTargetBitrate
			{
				get { return maxCBRTargetBitrate; }
				set { maxCBRTargetBitrate = value; }
			}

			int? minCBRTargetBitrate;
			public int? MinCBRTargetBitrate
			{
				get { return minCBRTargetBitrate; }
				set { minCBRTargetBitrate = value; }
			}

			int? defaultCBRTargetBitrate;
			public int? DefaultCBRTargetBitrate
			{
				get { return defaultCBRTargetBitrate; }
				set { defaultCBRTargetBitrate = value; }
			}

			int? maxVBRTargetBitrate;
			public int? MaxVBRTargetBitrate
			{
				get { return maxVBRTargetBitrate; }
				set { maxVBRTargetBitrate = value; }
			}

			int? minVBRTargetBitrate;
			public int? MinVBRTargetBitrate
			{
				get { return minVBRTargetBitrate; }
				set { minVBRTargetBitrate = value; }
			}

			int? defaultVBRTargetBitrate;
			public int? DefaultVBRTargetBitrate
			{
				get { return defaultVBRTargetBitrate; }
				set { defaultVBRTargetBitrate = value; }
			}

			int? frameLockMaxFPS;
			public int? FrameLockMaxFPS
			{
				get { return frameLockMaxFPS; }
				set { frameLockMaxFPS = value; }
			}
		}

		/// <summary>
		/// Holds FPS bounds only; event entries store no bitrate values.
		/// </summary>
		public class Event
		{
			int? maxFPS;
			public int? MaxFPS
			{
				get { return maxFPS; }
				set { maxFPS = value; }
			}

			int? minFPS;
			public int? MinFPS
			{
				get { return minFPS; }
				set { minFPS = value; }
			}

			int? defaultFPS;
			public int? DefaultFPS
			{
				get { return defaultFPS; }
				set { defaultFPS = value; }
			}
		}

		/// <summary>
		/// Holds a maximum FPS and the CBR bitrate range only, with no minimum or default FPS and
		/// no VBR values.
		/// </summary>
		public class DPTZ
		{
			int? maxFPS;
			public int? MaxFPS
			{
				get { return maxFPS; }
				set { maxFPS = value; }
			}

			int? maxCBRTargetBitrate;
			public int? MaxCBRTargetBitrate
			{
				get { return maxCBRTargetBitrate; }
				set { maxCBRTargetBitrate = value; }
			}

			int? minCBRTargetBitrate;
			public int? MinCBRTargetBitrate
			{
				get { return minCBRTargetBitrate; }
				set { minCBRTargetBitrate = value; }
			}

			int? defaultCBRTargetBitrate;
			public int? DefaultCBRTargetBitrate
			{
				get { return defaultCBRTargetBitrate; }
				set { defaultCBRTargetBitrate = value; }
			}
		}

		/// <summary>
		/// Like General it has Width and Height, but it has no MinFPS, FrameLockMaxFPS or
		/// IsTruncated.
		/// </summary>
		public class VOIP
		{
			int? width;
			public int? Width
			{
				get { return width; }
				set { width = value; }
			}

			int? height;
			public int? Height
			{
				get { return height; }
				set { height = value; }
			}

			int? maxFPS;
			public int? MaxFPS
			{
				get { return maxFPS; }
				set { maxFPS = value; }
			}

			int? defaultFPS;
			public int? DefaultFPS
			{
				get { return defaultFPS; }
				set { defaultFPS = value; }
			}

			int? maxCBRTargetBitrate;
			public int? MaxCBRTargetBitrate
			{
				get { return maxCBRTargetBitrate; }
				set { maxCBRTargetBitrate = value; }
			}

			int? minCBRTargetBitrate;
			public int? MinCBRTargetBitrate
			{
				get { return minCBRTargetBitrate; }
				set { minCBRTargetBitrate = value; }
			}

			int? defaultCBRTargetBitrate;
			public int? DefaultCBRTargetBitrate
			{
				get { return defaultCBRTargetBitrate; }
				set { defaultCBRTargetBitrate = value; }
			}

			int? maxVBRTargetBitrate;
			public int? MaxVBRTargetBitrate
			{
				get { return maxVBRTargetBitrate; }
				set { maxVBRTargetBitrate = value; }
			}

			int? minVBRTargetBitrate;
			public int? MinVBRTargetBitrate
			{
				get { return minVBRTargetBitrate; }
				set { minVBRTargetBitrate = value; }
			}

			int? defaultVBRTargetBitrate;
			public int? DefaultVBRTargetBitrate
			{
				get { return defaultVBRTargetBitrate; }
				set { defaultVBRTargetBitrate = value; }
			}
		}

		/// <summary>
		/// Holds an integer level range with a default. As in the other records, null means not
		/// set, and no order among the three values is checked.
		/// </summary>
		public class Compression
		{
			int? maxCompressionLevel;
			public int? MaxCompressionLevel
			{
				get { return maxCompressionLevel; }
				set { maxCompressionLevel = value; }
			}

			int? minCompressionLevel;
			public int? MinCompressionLevel
			{
				get { return minCompressionLevel; }
				set { minCompressionLevel = value; }
			}

			int? defaultCompressionLevel;
			public int? DefaultCompressionLevel
			{
				get { return defaultCompressionLevel; }
				set { defaultCompressionLevel = value; }
			}
		}
	}
}
