using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
	/// <summary>
	/// 이벤트 소스 속성 그룹입니다.
	/// </summary>
	[DefaultProperty("Values")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AttributesEventsourceGroup
	{
		/// <summary>
		/// Event source limits per channel, keyed by channel number. A missing key means nothing
		/// was reported.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, EventsourceLimit> Limit { get; set; } = new Dictionary<int, EventsourceLimit>();
		/// <summary>
		/// Keyed like Limit. A channel may appear in only one of the two maps.
		/// </summary>
		[ReadOnly(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public Dictionary<int, EventsourceSupport> Support{ get; set; } = new Dictionary<int, EventsourceSupport>();
		/// <summary>
		/// The ROI bounds are stored independently. Min is not checked against max, so validate a
		/// rectangle against both before use.
		/// </summary>
		public class EventsourceLimit
		{
			/// <summary>
			/// ROI 설정 가능 영역 X축 최소값
			/// </summary>
			public int? ROICoordinateMinX { get; set; }

			/// <summary>
			/// ROI 설정 가능 영역 Y축 최소값
			/// </summary>
			public int? ROICoordinateMinY { get; set; }

			/// <summary>
			/// ROI 설정 가능 영역 X축 최대값
			/// </summary>
			public int? ROICoordinateMaxX { get; set; }

			/// <summary>
			/// ROI 설정 가능 영역 Y축 최대값
			/// </summary>
			public int? ROICoordinateMaxY { get; set; }

			/// <summary>
			/// ROI 설정 최대 개수
			/// </summary>
			public int? MaxROI { get; set; }
		}
		/// <summary>
		/// Null detection flags mean not reported. Only == true should enable a feature.
		/// </summary>
		public class EventsourceSupport
		{
			List<String> rOIType;
			public List<String> ROIType
			{
				// The getter never returns null. If null was assigned, the next read creates a new
				// empty list.
				get
				{
					if (rOIType == null)
					{
						rOIType = new List<string>();

						return rOIType;
					}

					return rOIType;
				}
				set
				{
					// Null is stored as given here and only replaced on the next get.
					rOIType = value;
				}
			}

			/// <summary>
			/// 모션감지 설정 지원 여부
			/// </summary>
			public bool? IsSupportMotionDetection { get; set; }

			/// <summary>
			/// 차폐감지 설정 지원 여부
			/// </summary>
			public bool? IsSupportTamperingDetection { get; set; }
			/// <summary>
			/// 포커스 감지 설정 지원 여부
			/// </summary>
			public bool? IsSupportDefocusDetection { get; set; }

			/// <summary>
			/// 객체감지 설정 지원 여부
			/// </summary>
			public bool? IsSupportObjectDetection { get; set; }

			/// <summary>
			/// WiseAI 객체감지 지원 여부
			/// </summary>
			public bool? IsSupportWiseAIObjectDetection { get; set; }

			/// <summary>
			/// WiseAI BestShot 지원 여부
			/// </summary>
			public bool? IsSupportWiseAIBestShot { get; set; }

			/// <summary>
			/// WiseAI BestShot의 속성 주입 설정 지원 여부
			/// </summary>
			public bool? IsSupportWiseAIBestShotAttributes { get; set; }
			
		}
	}

}
