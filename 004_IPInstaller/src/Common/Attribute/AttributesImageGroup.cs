using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
	/// <summary>
	/// 해상도 속성 그룹입니다.
	/// </summary>
	[DefaultProperty("Values")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AttributesImageGroup
	{
		/// <summary>
		/// Limits per channel, keyed by channel number. ReadOnly keeps the property grid from
		/// editing the map, and the converter lets it expand. A channel with no key has no reported
		/// limits, so look entries up with TryGetValue rather than the indexer.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, ImageLimit> Limit {get; set; } = new Dictionary<int, ImageLimit>();

		/// <summary>
		/// Support flags per channel, keyed the same way as Limit. A channel can appear in one map
		/// and not the other, so check each map on its own.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, ImageSupport> Support { get; set; } = new Dictionary<int, ImageSupport>();
		/// <summary>
		/// Every member is nullable. Null means the device did not report the value, which is not
		/// the same as zero, so keep null apart from 0 when applying limits.
		/// </summary>
		public class ImageLimit
		{
			// SmartCodec 클라이언트 스펙 상의 최대 개수
			int? _MaxSmartCodecArea;

			// PrivacyMask 클라이언트 스펙 상의 최대 개수
			int? _MaxPrivacyMask;

			// On Screen Display 클라이언트 스펙 상의 최대 개수
			int? _MaxOSDTitles;

			//On Screen Display 클라이언트 스펙 상의 최대 개수
			int? _MaxOSDDates;

			// 사용 가능한 모드
			int? _ViewModes;
			/// <summary>
			/// These wrapped properties behave like the auto-properties below; a getter or setter
			/// can be changed without touching the private field's callers.
			/// </summary>
			public int? MaxSmartCodecArea
			{
				get { return _MaxSmartCodecArea; }
				set { _MaxSmartCodecArea = value; }
			}

			public int? MaxPrivacyMask
			{
				get { return _MaxPrivacyMask; }
				set { _MaxPrivacyMask = value; }
			}

			public int? MaxOSDTitles
			{
				get { return _MaxOSDTitles; }
				set { _MaxOSDTitles = value; }
			}

			public int? MaxOSDDates
			{
				get { return _MaxOSDDates; }
				set { _MaxOSDDates = value; }
			}

			public int? ViewModes
			{
				get { return _ViewModes; }
				set { _ViewModes = value; }
			}

			/// <summary>
			/// IR zone counts are kept apart for ceiling mode, wall mode and the generic case; none
			/// is derived from another.
			/// </summary>
			public int? MaxIRZoneCountInCeilingMode { get; set; }
			public int? MaxIRZoneCountInWallMode { get; set; }
			public int? MaxFocusPreset { get; set; }
			public int? MaxIRZoneCount { get; set; }
		}

		/// <summary>
		/// Each bool? has three states. True means supported, false means reported as unsupported,
		/// and null means not reported. Test with == true so null is not treated as support.
		/// </summary>
		public class ImageSupport
		{
			public bool? Defog { get; set; }
			public bool? ProfileBasedDewarpedView { get; set; }
			public bool? MultiImager { get; set; }
			public bool? Gamma { get; set; }
			public bool? Saturation { get; set; }
			public bool? Sharpness { get; set; }
			public bool? Brightness { get; set; }
			public bool? ResetFocus { get; set; }
			public bool? SimpleFocus { get; set; }

			bool? _FocusAdjust;
			public bool? FocusAdjust
			{
				get { return _FocusAdjust; }
				set { _FocusAdjust = value; }
			}

			bool? _ZoomAdjust;
			public bool? ZoomAdjust
			{
				get { return _ZoomAdjust; }
				set { _ZoomAdjust = value; }
			}
			bool? _IRLED;
			public bool? IRLED
			{
				get { return _IRLED; }
				set { _IRLED = value; }
			}
			public bool? ZoneBasedIRLED { get; set; }
			public bool? DIS { get; set; }
			public bool? P_Iris { get; set; }
			public bool? DayNight { get; set; }
			public bool? FisheyeLens { get; set; }
			public bool? DewarpedView { get; set; }
			public bool? ThermalFeatures { get; set; }
			public bool? PTRZ { get; set; }
			public bool? ViewModesQuadViewPTZ { get; set; }
			/// <summary>
			/// This is a count, not a flag, unlike the other ViewModes members beside it.
			/// </summary>
			public int? ViewModesQuadViewSubViews { get; set; }
			public bool? ViewModesDoublePanoramaPTZ { get; set; }
			public bool? ViewModesPanoramaPTZ { get; set; }
			public bool? ViewModesOverviewPTZ { get; set; }
			public bool? NormalizedOSDRange { get; set; }
			public bool? AutoImageAlignmentSupport { get; set; }

			bool? _imageSettings;
			public bool? ImageSettings
			{
				get { return _imageSettings; }
				set { _imageSettings = value; }
			}

			bool? _iris;
			public bool? Iris
			{
				get { return _iris; }
				set { _iris = value; }
			}

			bool? _IrisFno;
			public bool? Iris_Fno
			{
				get { return _IrisFno; }
				set { _IrisFno = value; }
			}

			bool? _LDC;
			public bool? LDC
			{
				get { return _LDC; }
				set { _LDC = value; }
			}
			public bool? Crop { get; set; }
			public bool? DynamicArea { get; set; }
			public bool? AutoFocus { get; set; }
			public bool? DirectionIndicator { get; set; }
			public bool? OSDArrow { get; set; }
			public bool? Contrast { get; set; }
			public bool? WhiteBalance { get; set; }
			/// <summary>
			/// This has no initializer, so it stays null until assigned. Unlike SsnrMode, callers
			/// must null-check it before enumerating.
			/// </summary>
			public List<String> BackLight { get; set; }

			/// <summary>
			/// 주야전환 임계값 설정
			/// </summary>
			public bool? DayNightSwitchThresholdAdjust { get; set; }

			/// <summary>
			/// XCE 지원 여부
			/// </summary>
			public bool? XCE { get; set; }

			/// <summary>
			/// 연속 초점 조정
			/// </summary>
			public bool? FocusContinuousAdjust { get; set; }

			/// <summary>
			/// 연속 줌 조정
			/// </summary>
			public bool? ZoomContinuousAdjust { get; set; }

			/// <summary>
			/// 플리커 방지 
			/// </summary>
			public bool? AntiFlicker { get; set; }

			/// <summary>
			/// Auto Gain Control
			/// </summary>
			public bool? AGC { get; set; }

			/// <summary>
			/// Shutter Control
			/// </summary>
			public bool? ShutterControl { get; set; }

			/// <summary>
			/// 열 변화 감도 설정 지원 여부
			/// </summary>
			public bool? ThermalVariationSensitivity { get; set; }

			/// <summary>
			/// 초점 프리셋
			/// </summary>
			public bool? FocusPreset { get; set; }
			/// <summary>
			/// This starts empty, so an unreported mode list reads as zero entries, not null.
			/// </summary>
			public List<string> SsnrMode { get; set; } = new List<string>();

			/// <summary>
			/// 영상 대칭 변경 지원 여부
			/// </summary>
			public bool? HorizontalFlip { get; set; }

			/// <summary>
			/// 영상 대칭 변경 지원 여부
			/// </summary>
			public bool? VerticalFlip { get; set; }

			/// <summary>
			/// 영상 회전 변경 지원 여부
			/// </summary>
			public bool? Rotate { get; set; }

			/// <summary>
			/// 통합 Flip 지원 여부
			/// </summary>
			public bool? UnifiedFlip { get; set; }

			/// <summary>
			/// 영상 회전 설정 시 LDC/광각보정 Setting 불가 여부
			/// </summary>
			public bool? RotateAndLDCIncompatible { get; set; }

			/// <summary>
			/// 영상 회전 설정 시 영상 출력 조정 Setting 불가 여부
			/// </summary>
			public bool? RotateAndVideoOutIncompatible { get; set; }

			/// <summary>
			/// Privacy Mask Index 재정렬
			/// </summary>
			public bool? PrivacyIndexReorder { get; set; }

			/// <summary>
			/// 2D SSNR Level 조정 가능 여부
			/// </summary>
			public bool? SSNR2DLevel { get; set; }

			/// <summary>
			/// 3D SSNR Level 조정 가능 여부
			/// </summary>
			public bool? SSNR3DLevel { get; set; }

			/// <summary>
			/// WDR / Defog 비호환 여부
			/// </summary>
			public bool? WDRAndDefogIncompatible { get; set; }
		}
	}
}
