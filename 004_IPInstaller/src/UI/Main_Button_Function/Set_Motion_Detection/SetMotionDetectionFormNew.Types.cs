/*
 * Holds the constants and small nested types that the rest of the partial form class uses. It
 * defines grid column names, column-group names and column widths, default values, tab names, and
 * two private enums. It also declares a public item type with a name and a value. The file
 * contains declarations only, with no logic.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using IP_Installer.Helper.Setter;
using IP_Installer.Setup;
using IP_Installer.Language;
using static IP_Installer.UI.Main_Button_Function.Set_Motion_Detection.SetMotionDetectionFormNew;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    /// <summary>
    /// 모션 감지 설정 폼
    /// </summary>
    public partial class SetMotionDetectionFormNew : Form
    {
        #region Constants
        
        /// <summary>
        /// Grid Column names
        /// </summary>
        private static class ColumnNames
        {
            /// <summary>
            /// Because these are const strings, their values are copied into each place that uses
            /// them, so changing one here changes every use of this constant.
            /// </summary>
            public const string SelectCheck = "SelectCheck";
            public const string Enable = "Enable";
            public const string Sensitivity = "Sensitivity";
            public const string Duration = "Duration";
            public const string Darkness = "Darkness";
            public const string AutoSimpleFocus = "AutoSimpleFocus";
            public const string ObjectTypes = "ObjectTypes";
            public const string ObjectTypeDetails = "ObjectTypeDetails";
            public const string Attributes = "Attributes";
            public const string DetectionShot = "DetectionShot";
            public const string Result = "Result";
        }

        /// <summary>
        /// Grid Column group names
        /// </summary>
        private static class ColumnGroupNames
        {
            /// <summary>
            /// These are the same eight names as in TabNames, plus DeviceInfo. DetectionShot also
            /// appears with the same text in ColumnNames.
            /// </summary>
            public const string DeviceInfo = "DeviceInfo";
            public const string Motion = "Motion";
            public const string Tampering = "Tampering";
            public const string Defocus = "Defocus";
            public const string Object = "Object";
            public const string DetectionShot = "DetectionShot";
            public const string WiseAIObject = "WiseAIObject";
            public const string WiseAIBestShot = "WiseAIBestShot";
            public const string Water = "Water";
        }

        /// <summary>
        /// Grid Column sizes
        /// </summary>
        private static class ColumnSizes
        {
            /// <summary>
            /// MacAddressWidth, IpAddressWidth and WideColumnWidth are all 100. They are separate
            /// constants, so each can be changed on its own.
            /// </summary>
            public const int SelectCheckWidth = 30;
            public const int MacAddressWidth = 100;
            public const int IpAddressWidth = 100;
            public const int StandardColumnWidth = 60;
            public const int WideColumnWidth = 100;
            public const int ResultColumnWidth = 80;
        }

        /// <summary>
        /// WaterRemove types
        /// </summary>
        private enum WaterRemove_Type
        {
            /// <summary>
            /// No values are given, so HeaterOn is 0 and SpinningDryOn is 5. Reordering the members
            /// changes which number each one has.
            /// </summary>
            HeaterOn,
            HeaterOff,
            WiperOn,
            FanOn,
            VibrationOn,
            SpinningDryOn
        }

        /// <summary>
        /// Default values
        /// </summary>
        private static class DefaultValues
        {
            /// <summary>
            /// The three channel values 0, -1 and -2 are all different, so InitialPreviousChannel
            /// never equals DefaultChannel or InvalidChannel.
            /// </summary>
            public const int DefaultChannel = 0;
            public const int InvalidChannel = -1;
            public const int InitialPreviousChannel = -2;
            public const string EmptyString = "";
            public const string NotSupported = "Not Supported";
            /// <summary>
            /// LicensePlate has no space and LicensePlateDisplay has one. VehicleTypesPrefix is
            /// VehiclePrefix followed by ".Types.".
            /// </summary>
            public const string LicensePlate = "LicensePlate";
            public const string LicensePlateDisplay = "License Plate";
            public const string VehiclePrefix = "Vehicle";
            public const string VehicleTypesPrefix = "Vehicle.Types.";
        }

        /// <summary>
        /// Tab names
        /// </summary>
        private static class TabNames
        {
            /// <summary>
            /// Each value matches a ColumnGroupNames entry of the same name, but this class has no
            /// DeviceInfo.
            /// </summary>
            public const string Motion = "Motion";
            public const string Tampering = "Tampering";
            public const string Defocus = "Defocus";
            public const string Object = "Object";
            public const string DetectionShot = "DetectionShot";
            public const string WiseAIObject = "WiseAIObject";
            public const string WiseAIBestShot = "WiseAIBestShot";
            public const string Water = "Water";
        }

        /// <summary>
        /// CheckBox types
        /// </summary>
        private enum CheckBox_Type
        {
            /// <summary>
            /// With implicit numbering, Object is 0 and DetectionShot is 3.
            /// </summary>
            Object,
            Detail,
            WiseAIDetail,
            DetectionShot
        }
        
        #endregion

        /// <summary>
        /// This is a public nested type, unlike the private constants above. Both string properties
        /// stay null until they are set.
        /// </summary>
        public class ComboBoxItem
        {
            public string Name { get; set; }
            public string Value { get; set; }
        }
    }
}
