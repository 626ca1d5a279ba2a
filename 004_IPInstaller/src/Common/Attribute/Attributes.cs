/*
 * Defines the top-level capability tree. Attributes holds six group objects, and the system group
 * splits further into product properties, support flags and limits. Every group is created by a
 * property initializer, so a fresh tree can be walked without null checks until a setter assigns
 * null. The System.ComponentModel attributes control how a property grid shows the tree: each
 * group expands into its members and is displayed as read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace IP_Installer.Common.Attribute
{
    public class Attributes
    {
        #region Member field

        /// <summary>
        /// ReadOnly(true) only tells designers such as a PropertyGrid not to let the user edit the
        /// value; the C# setter still works, so code can replace a group. ExpandableObjectConverter
        /// lets the grid open the group and show its properties as child rows.
        /// </summary>
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AttributesSystemGroup System { get; set; } = new AttributesSystemGroup();
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AttributesImageGroup Image { get; set; } = new AttributesImageGroup();
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AttributesPTZSupportGroup PTZSupport { get; set; } = new AttributesPTZSupportGroup();
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AttributesMediaGroup Media { get; set; } = new AttributesMediaGroup();
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AttributesSecurityGroup Security { get; set; } = new AttributesSecurityGroup();
        [ReadOnly(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public AttributesEventsourceGroup Eventsource { get; set; } = new AttributesEventsourceGroup();
        #endregion
    }
    public class AttributesSystemGroup
    {
        #region Property
        /// <summary>
        /// The three parts are created together with the group, so System.Property, System.Support
        /// and System.Limit can be used right after construction.
        /// </summary>
        public SysytemProperty Property { get; set; } = new SysytemProperty();
        public SysytemSupport Support { get; set; } = new SysytemSupport();
        public SysytemLimit Limit { get; set; } = new SysytemLimit();
        #endregion



        #region 1 Product
        public class SysytemProperty
        {
            #region Version
            public bool? MicomVersion { get; set; }
            public bool? ISPVersion { get; set; }
            public bool? PTZBoardVersion { get; set; }
            public bool? InterfaceBoardVersion { get; set; }
            public bool? TrackingVersion { get; set; }
            public bool? BootLoaderVersion { get; set; }
            #endregion

            public string ModelName { get; set; }
            public string ONVIFVersion { get; set; }
            public string SUNAPIVersion { get; set; }
            public string FirmwareVersion { get; set; }

            /// <summary>
            /// ModelType has no initializer, unlike every other collection in these attribute
            /// classes. It reads null until assigned, so callers must check it before iterating.
            /// </summary>
            public List<string> ModelType { get; set; }
        }
        public class SysytemSupport
        {
            #region Settings
            /// <summary>
            /// Each support entry is a three-state bool?, so true, false and never-set are distinct
            /// values.
            /// </summary>
            public bool? GlobalConfiguration { get; set; }
            #endregion
            #region System
            public bool? RS422 { get; set; }
            #endregion
            #region Maintenance
            public bool? ConfigRestore { get; set; }
            public bool? ConfigBackup { get; set; }
            public bool? FWUpdate { get; set; }
            public bool? Shutdown { get; set; }
            public bool? Restart { get; set; }
            #endregion
            #region Otipmized Feature
            public bool? GPS { get; set; }
            public bool? AutoBackup { get; set; }
            public bool? DigitalSignage { get; set; }
            public bool? OpenSDK { get; set; }
            public bool? FreeStyleSplitMode { get; set; }
            public bool? SDCardEncryption { get; set; }
            public bool? FullDuplex { get; set; }
            public bool? OneOpenAppPerChannel { get; set; }
            #endregion
            #region AUX list
            /// <summary>
            /// Keyed by an int, with each entry holding one set of AUX command flags. The map
            /// starts empty, and the standard Dictionary throws on Add with a duplicate key.
            /// </summary>
            public Dictionary<int, AuxCommands> AuxCommands { get; set; } = new Dictionary<int, AuxCommands>();
            #endregion
            public bool? SupportChannelExpansionFeature { get; set; }
            public bool? LogServer { get; set; }
            public bool? AIFeatures { get; set; }
            public bool? AIEngine { get; set; }
            public bool? Stratocast { get; set; }
            public bool? HybridThermal { get; set; }
            public bool? ManufacturerChange { get; set; }
            public bool? VirtualCropChannel { get; set; }
            public bool? MultiLanguageEventSchema { get; set; }
            public bool? LiveEventDisplay { get; set; }
            public bool? PowerMode { get; set; }
        }
        /// <summary>
        /// Every member is a bool?, so each command flag can also be left unset.
        /// </summary>
        public class AuxCommands : BaseAttribute
        {
            public bool? HeaterOn { get; set; }
            public bool? HeaterOff { get; set; }
            public bool? FanOn { get; set; }
            public bool? WiperOn { get; set; }
            public bool? VibrationOn { get; set; }
            public bool? SpinningDryOn { get; set; }
        }

        public class SysytemLimit
        {
            public int? MaxHDMIOut { get; set; }
            /// <summary>
            /// MaxChannel is the only non-nullable limit here and defaults to 1, so readers get 1
            /// rather than null before anything assigns it. Every other limit in this class is null
            /// until set.
            /// </summary>
            public int MaxChannel { get; set; } = 1;
            public int? NICCount { get; set; }

            public int? MaxPOS { get; set; }

            public int? MaxVGAOut { get; set; }

            public int? MaxHDMIIn { get; set; }
            public int? MaxLiveSession { get; set; }
            public int? MaxSearchSession { get; set; }
            public int? MaxBackupSession { get; set; }
            public int? OpenSDKMaxApps { get; set; }
            public int? MaxAnalog { get; set; }
            public int? MaxVGASpotCount { get; set; }
            public int? MaxAnalogSpotCount { get; set; }
            public int? ChannelExpansionLimit { get; set; }
        }
        #endregion
    }
}
