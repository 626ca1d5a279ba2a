/*
 * Describes which event sources are offered and how each can be tuned. AttributeEventSources
 * gathers one object per source plus three lists of Wise AI entries, and these hold option lists,
 * flags and min/max bounds. Every object- and list-valued member is created on construction, so
 * the whole tree can be read without null checks until something assigns null. The
 * ExpandableObjectConverter attributes let editors built on System.ComponentModel, such as a
 * property grid, expand the nested objects in place. NumRange is the shared min/max holder, and
 * its Clear resets both ends to 0.
 */
using IP_Installer.Common.Attribute;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
    /// <summary>
    /// SourceOption
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeEventSources
    {
        /// <summary>
        /// Single-instance sources are created here; the three WiseAI lists below start empty and
        /// can hold several entries each.
        /// </summary>
        public AttributeVideoanalysis Videoanalysis { get; set; } = new AttributeVideoanalysis();

        public AttributeVideoanalysis2 Videoanalysis2 { get; set; } = new AttributeVideoanalysis2();

        public AttributeFacedetection Facedetection { get; set; } = new AttributeFacedetection();

        public AttributeTamperingdetection Tamperingdetection { get; set; } = new AttributeTamperingdetection();

        public AttributeAudiodetection Audiodetection { get; set; } = new AttributeAudiodetection();

        public AttributeFogdetection Fogdetection { get; set; } = new AttributeFogdetection();

        public AttributeDefocusdetection Defocusdetection { get; set; } = new AttributeDefocusdetection();

        public AttributeObjectdetection Objectdetection { get; set; } = new AttributeObjectdetection();

        public List<AttributeWiseAIObjectdetection> WiseAIObjectdetection { get; set; } = new List<AttributeWiseAIObjectdetection>();

        public List<AttributeWiseAIBestShot> WiseAIBestShot { get; set; } = new List<AttributeWiseAIBestShot>();

        public List<AttributeWiseAIBestShotAttributes> WiseAIBestShotAttributes { get; set; } = new List<AttributeWiseAIBestShotAttributes>();

        public AttributeMetaimageTransfer MetaimageTransfer { get; set; } = new AttributeMetaimageTransfer();

        public AttributePeopleCount PeopleCount { get; set; } = new AttributePeopleCount();

        public AttributeQueueManagement QueueManagement { get; set; } = new AttributeQueueManagement();

        public AttributeHeatmap Heatmap { get; set; } = new AttributeHeatmap();

        public AttributeSourceoptions SourceOption { get; set; } = new AttributeSourceoptions();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeVideoanalysis : BaseAttribute
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> DetectionType { get; set; } = new List<string>();

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> Sensitivity { get; set; } = new List<string>();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeVideoanalysis2 : BaseAttribute
    {
        /// <summary>
        /// isDuration is separate from Duration, which starts with Min and Max at 0 and keeps its
        /// values whether the flag is true or false.
        /// </summary>
        public bool isDuration { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> DetectionType { get; set; } = new List<string>();

        /// <summary>
        /// Here SensitivityLevel is a NumRange min/max pair, unlike in AttributeTamperingdetection,
        /// where it is a bool.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public NumRange SensitivityLevel { get; set; } = new NumRange();

        public NumRange Duration { get; set; } = new NumRange();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeFacedetection : BaseAttribute
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> Sensitivity { get; set; } = new List<string>();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeTamperingdetection : BaseAttribute
    {
        /// <summary>
        /// SensitivityLevel is a bool flag here; the numeric bounds are in SensitivityLevel_Min and
        /// SensitivityLevel_Max, which start at 0, and the Sensitivity list holds named options.
        /// </summary>
        public bool SensitivityLevel { get; set; }

        public int SensitivityLevel_Min { get; set; }
        public int SensitivityLevel_Max { get; set; }

        public List<string> Sensitivity { get; set; } = new List<string>();

        public bool isDuration { get; set; }

        public List<string> ThresholdLevel { get; set; } = new List<string>();

        public bool DarknessDetection { get; set; }

        public NumRange Duration { get; set; } = new NumRange();
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeDefocusdetection : BaseAttribute
    {
        /// <summary>
        /// These sensitivity bounds are plain ints rather than a NumRange, so NumRange.Clear does
        /// not reset them.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public int Sensitivity_Min { get; set; }
        public int Sensitivity_Max { get; set; }

        public bool isDuration { get; set; }

        public NumRange Duration { get; set; } = new NumRange();

        public bool AutoSimpleFocus { get; set; }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class AttributeObjectdetection : BaseAttribute
    {
        public bool isDuration { get; set; }

        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> ObjectTypes { get; set; } = new List<string>();

        /// <summary>
        /// Nothing here ties an entry in ObjectTypeDetails to an entry in ObjectTypes.
        /// </summary>
        public List<string> ObjectTypeDetails { get; set; } = new List<string>();

        public NumRange Duration { get; set; } = new NumRange();
    }

    /// <summary>
    /// $Media$/MulitEventSource/MetaimageTransfer
    /// </summary>
    public class AttributeMetaimageTransfer : BaseAttribute
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<string> ObjectTypes { get; set; } = new List<string>();
    }

    /// <summary>
    /// $Media$/MulitEventSource/AudioDetection
    /// </summary>
    public class AttributeAudiodetection : BaseAttribute
    {
    }

    /// <summary>
    /// This class and the three after it add no members, so each carries only what BaseAttribute
    /// declares.
    /// </summary>
    public class AttributeFogdetection : BaseAttribute
    {
    }

    public class AttributePeopleCount : BaseAttribute
    {
    }

    public class AttributeHeatmap : BaseAttribute
    {
    }

    public class AttributeQueueManagement : BaseAttribute
    {
    }

    /// <summary>
    /// Holds four independent string lists that start empty and are not checked against each other
    /// here.
    /// </summary>
    public class AttributeSourceoptions : BaseAttribute
    {
        public List<string> EventSource { get; set; } = new List<string>();
        public List<string> EventAction { get; set; } = new List<string>();

        public List<string> ObjectTypes { get; set; } = new List<string>();
        public List<string> ObjectTypeDetails { get; set; } = new List<string>();
    }

    /// <summary>
    /// The duration bounds here are two plain ints starting at 0 rather than a NumRange, and the
    /// type list is named ObjectTypesList rather than ObjectTypes.
    /// </summary>
    public class AttributeWiseAIObjectdetection : BaseAttribute
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public bool Enable { get; set; }

        public int DurationMax { get; set; }
        public int DurationMin { get; set; }

        public List<string> ObjectTypesList { get; set; } = new List<string>();

        public List<string> ObjectTypeDetails { get; set; } = new List<string>();
    }

    public class AttributeWiseAIBestShot : BaseAttribute
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public bool Enable { get; set; }

        public List<string> ObjectTypesList { get; set; } = new List<string>();
    }

    public class AttributeWiseAIBestShotAttributes : BaseAttribute
    {
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public bool Enable { get; set; }

        public List<string> ObjectTypesList { get; set; } = new List<string>();
    }

    /// <summary>
    /// Min and Max are public fields, not properties, and are set directly; nothing keeps Min at or
    /// below Max, so Max 5 with Min 10 is stored as is.
    /// </summary>
    public class NumRange : BaseAttribute
    {
        public int Max;
        public int Min;

        /// <summary>
        /// Returns the range to the state of a freshly created NumRange, so Min 3 and Max 30 become
        /// Min 0 and Max 0.
        /// </summary>
        public void Clear()
        {
            Max = 0;
            Min = 0;
        }
    }
}
