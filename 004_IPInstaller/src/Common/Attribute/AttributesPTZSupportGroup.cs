using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
	/// <summary>
	/// PTZ컨트롤 지원여부 속성 그룹입니다.
	/// </summary>
	[DefaultProperty("Values")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AttributesPTZSupportGroup
	{
		/// <summary>
		/// PTZ support per channel, keyed by channel number. A channel with no entry has no
		/// reported PTZ capability.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, PTZSupport> Support { get; set; } = new Dictionary<int, PTZSupport>();
		/// <summary>
		/// PTZ limits per channel, keyed the same way as Support. Look up each map separately.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, PTZLImit> Limit { get; set; } = new Dictionary<int, PTZLImit>();
		/// <summary>
		/// ReadOnly on the class marks every property of this type read-only in the property grid,
		/// in addition to the ReadOnly on Preset.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class PTZSupport
		{
			/// <summary>
			/// Preset 기능 지원여부
			/// </summary>
			[ReadOnly(true)]
			public bool? Preset { get; set; }

			/// <summary>
			/// Like every flag here, null means not reported, not unsupported. Test with == true.
			/// </summary>
			public bool? Swing { get; set; }

			/// <summary>
			/// Group 기능 지원 여부
			/// </summary>
			public bool? Group { get; set; }

			/// <summary>
			/// DigitalZoom 지원여부
			/// </summary>
			public bool? DigitalZoom { get; set; }

			/// <summary>
			/// Trace 기능 지원여부
			/// </summary>
			public bool? Trace { get; set; }

			/// <summary>
			/// PTZ AutoRun 기능 지원여부
			/// </summary>
			public bool? AutoRun { get; set; }

			/// <summary>
			/// PTZ Home 기능 지원여부
			/// </summary>
			public bool? Home { get; set; }

			/// <summary>
			/// Tour 기능 지원여부
			/// </summary>
			public bool? Tour { get; set; }

			/// <summary>
			/// PTZ Preset Rename 기능 지원여부
			/// </summary>
			public bool? PresetRename { get; set; }

			/// <summary>
			/// PTZ Limit 기능 지원여부
			/// </summary>
			public bool? PTZLimit { get; set; }


			/// <summary>
			/// Area zoom 기능 지원여부
			/// </summary>
			public bool? AreaZoom { get; set; }

			/// <summary>
			/// PTZ QueryPan 기능 지원 유무
			/// </summary>
			public bool? QueryPan { get; set; }

			/// <summary>
			/// PTZ QueryTilt 기능 지원 유무
			/// </summary>
			public bool? QueryTilt { get; set; }

			/// <summary>
			/// PTZ QueryZoom 기능 지원 유무
			/// </summary>
			public bool? QueryZoom { get; set; }

			/// <summary>
			/// PTZ QueryFocus 기능 지원 유무
			/// </summary>
			public bool? QueryFocus { get; set; }

			/// <summary>
			/// PTZ QueryIris 기능 지원 유무
			/// </summary>
			public bool? QueryIris { get; set; }

			/// <summary>
			/// PTZ AbsolutePan 기능 지원 유무
			/// </summary>
			public bool? AbsolutePan { get; set; }

			/// <summary>
			/// PTZ AbsoluteTilt 기능 지원 유무
			/// </summary>
			public bool? AbsoluteTilt { get; set; }

			/// <summary>
			/// PTZ AbsoluteZoom 기능 지원 유무
			/// </summary>
			public bool? AbsoluteZoom { get; set; }

			/// <summary>
			/// PTZ AbsoluteFocus 기능 지원 유무
			/// </summary>
			public bool? AbsoluteFocus { get; set; }

			/// <summary>
			/// PTZ AbsoluteIris 기능 지원 유무
			/// </summary>
			public bool? AbsoluteIris { get; set; }

			/// <summary>
			/// PTZ AbsolutePanSpeed 기능 지원 유무
			/// </summary>
			public bool? AbsolutePanSpeed { get; set; }

			/// <summary>
			/// PTZ AbsoluteTiltSpeed 기능 지원 유무
			/// </summary>
			public bool? AbsoluteTiltSpeed { get; set; }

			/// <summary>
			/// PTZ AbsoluteZoomSpeed 기능 지원 유무
			/// </summary>
			public bool? AbsoluteZoomSpeed { get; set; }

			/// <summary>
			/// PTZ ContinuousPan 기능 지원 유무
			/// </summary>
			public bool? ContinuousPan { get; set; }

			/// <summary>
			/// PTZ ContinuousTilt 기능 지원 유무
			/// </summary>
			public bool? ContinuousTilt { get; set; }

			/// <summary>
			/// PTZ ContinuousZoom 기능 지원 유무
			/// </summary>
			public bool? ContinuousZoom { get; set; }

			/// <summary>
			/// PTZ ContinuousFocus 기능 지원 유무
			/// </summary>
			public bool? ContinuousFocus { get; set; }

			/// <summary>
			/// PTZ ContinuousIris 기능 지원 유무
			/// </summary>
			public bool? ContinuousIris { get; set; }

			/// <summary>
			/// PTZ ContinuousPanSpeed 기능 지원 유무
			/// </summary>
			public bool? ContinuousPanSpeed { get; set; }

			/// <summary>
			/// PTZ ContinuousTiltSpeed 기능 지원 유무
			/// </summary>
			public bool? ContinuousTiltSpeed { get; set; }

			/// <summary>
			/// PTZ ContinuousZoomSpeed 기능 지원 유무
			/// </summary>
			public bool? ContinuousZoomSpeed { get; set; }

			/// <summary>
			/// Azimuth 기능 지원 유무
			/// </summary>
			public bool? Azimuth { get; set; }

			/// <summary>
			/// ProfileBasedDigitalPTZ 기능 지원 유무
			/// </summary>
			public bool? ProfileBasedDigitalPTZ { get; set; }

			/// <summary>
			/// Digital Auto Tracking 기능 지원 유무
			/// </summary>
			public bool? DigitalAutoTracking { get; set; }

			/// <summary>
			/// DigitalPTZ 기능 지원 유무
			/// </summary>
			public bool? DigitalPTZ { get; set; }

			/// <summary>
			/// ExternalPTZ 기능 지원 유무
			/// </summary>
			public bool? ExternalPTZ { get; set; }

			/// <summary>
			/// RealPTZ 기능 지원 유무
			/// </summary>
			public bool? RealPTZ { get; set; }

			/// <summary>
			/// ZoomOnly 기능 지원 유무
			/// </summary>
			public bool? ZoomOnly { get; set; }

			/// <summary>
			/// PanTiltOnly 기능 지원 유무
			/// </summary>
			public bool? PanTiltOnly { get; set; }

			/// <summary>
			/// PanZeroPosition 기능 지원 유무
			/// </summary>
			public bool? PanZeroPosition { get; set; }

			/// <summary>
			/// SmartZoom 기능 지원 유무
			/// </summary>
			public bool? SmartZoom { get; set; }

			/// <summary>
			/// PTCorrection 기능 지원 유무
			/// </summary>
			public bool? PTCorrection { get; set; }

			/// <summary>
			/// AIAutoTracking 기능 지원 유무
			/// </summary>
			public bool? AIAutoTracking { get; set; }

			/// <summary>
			/// GlobalPTZMode 기능 지원 유무
			/// </summary>
			public bool? GlobalPTZMode { get; set; }

			/// <summary>
			/// PresetImageConfig 기능 지원 유무
			/// </summary>
			public bool? PresetImageConfig { get; set; }

			/// <summary>
			/// PresetVideoAnalysis 기능 지원 유무
			/// </summary>
			public bool? PresetVideoAnalysis { get; set; }

			/// <summary>
			/// HeaterOn 기능 지원 유무
			/// </summary>
			public bool? HeaterOn { get; set; }

			/// <summary>
			/// HeaterOff 기능 지원 유무
			/// </summary>
			public bool? HeaterOff { get; set; }

			/// <summary>
			/// FanOn 기능 지원 유무
			/// </summary>
			public bool? FanOn { get; set; }

			/// <summary>
			/// WiperOn 기능 지원 유무
			/// </summary>
			public bool? WiperOn { get; set; }

			/// <summary>
			/// VibrationOn 기능 지원 유무
			/// </summary>
			public bool? VibrationOn { get; set; }

			/// <summary>
			/// SpinningDryOn 기능 지원 유무
			/// </summary>
			public bool? SpinningDryOn { get; set; }

			/// <summary>
			/// AuxCmmandUse 기능 지원 유무
			/// </summary>
			public bool? AuxCmmandUse { get; set; }
		}

		/// <summary>
		/// All maxima are nullable, and null means the device gave no limit. The per-group and
		/// per-tour counts are stored separately from the totals and are not checked against them.
		/// </summary>
		public class PTZLImit
		{
			/// <summary>
			/// Preset 기능 최대 지원 개수
			/// </summary>
			public int? MaxPreset { get; set; }

			/// <summary>
			/// Group 기능 최대 지원 개수
			/// </summary>
			public int? MaxGroupCount { get; set; }

			/// <summary>
			/// Tour 최대 지원 개수
			/// </summary>
			public int? MaxTourCount { get; set; }

			/// <summary>
			/// Trace 기능 최대 지원 개수
			/// </summary>
			public int? MaxTraceCount { get; set; }

			/// <summary>
			/// Group당 프리셋 최대 지원 개수
			/// </summary>
			public int? MaxPresetCountPerGroup { get; set; }

			/// <summary>
			/// Tour당 Group 최대 지원 개수
			/// </summary>
			public int? MaxGroupCountPerTour { get; set; }
		}
	}
}
