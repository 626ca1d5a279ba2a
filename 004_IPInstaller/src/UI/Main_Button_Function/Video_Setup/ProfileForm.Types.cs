/*
 * Holds static state shared by ProfileForm and defines a custom grid column and cell for a
 * profile-type field. A profileType_Column makes data rows render a profileType_Cell, which shows
 * the value as a label beside an image button. Clicking that button opens a ProfileTypeSetting
 * window built from the static profileTypeData, ProfileTypeValue, size and flag fields. The chosen
 * result is written back to ProfileTypeValue and to the owning row's cell. These fields are
 * static, so every cell and every ProfileForm instance shares them, and they must hold the wanted
 * values before a button is clicked.
 */
using IP_Installer.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using IP_Installer.Lang;
using IP_Installer.Lang.Video;
using System.Drawing.Drawing2D;
using Mime;
using IP_Installer.Util.Main_Button_Function.Video_Setup;
using static IP_Installer.UI.Main_Button_Function.Video_Setup.ProfileForm;
using ErrorManager;
using IP_Installer.UI.Main_Button_Function.General_Config;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Handed to each ProfileTypeSetting window a cell's button opens.
        /// </summary>
        public static BindingList<string> profileTypeData = new BindingList<string>();
        public static List<string> viewModeType = new List<string>();
        
        /// <summary>
        /// Both start at 0 and are passed unchanged to ProfileTypeSetting; a caller must set them
        /// for a non-zero size.
        /// </summary>
        public static int ProfileTypeColWidth = 0;
        public static int ProfileTypeRowHeight = 0;
        public static string ProfileTypeValue = "";

        /// <summary>
        /// ButtonElement_Click passes these to ProfileTypeSetting in the order Defulat, Record,
        /// DPTZ, which differs from the declaration order here.
        /// </summary>
        public static bool ProfileTypeDefulatFix = false;
        public static bool ProfileTypeDPTZFix = false;
        public static bool ProfileTypeRecordFix = false;

        public static int profileX = 0;
        public static int profileY = 0;

        public static string currentSelectItemMacAddress = string.Empty;

        /// <summary>
        /// Starts null, so it must be created before any use.
        /// </summary>
        private static Queue<String> checkRequestQueue = null;

        /// <summary>
        /// The constructor sets Min to 1, while Max stays 0 until it is assigned, so Max is below
        /// Min by default.
        /// </summary>
        public class TagObject
        {
            public TagObject()
            {
                Min = 1;
            }

            public string Old { get; set; }
            public int Min { get; set; }
            public int Max { get; set; }
            public bool Error { get; set; }
            public String ErrorColumn { get; set; }
            public String RebootColumn { get; set; }
        }

        private enum resultType
        {
            SUCCESS,
            FAIL,
            FAIL_VALUE,
            TIMEOUT,
            REBOOT,
            CLEAR
        }

        /// <summary>
        /// Cell for profileType_Column in data rows: a label with the value plus an icon button
        /// that opens the profile-type editor.
        /// </summary>
        public class profileType_Cell : GridDataCellElement
        {
            private StackLayoutElement stack;
            private RadLabelElement RadLabelElement;
            private RadButtonElement buttonElement;
            public profileType_Cell(GridViewColumn column, GridRowElement row) : base(column, row)
            {
                this.Name = "ProfileTypeLabel";
            }
            /// <summary>
            /// Lays out a horizontal stack in which the label stretches to fill the spare width and
            /// the 22x22 image-only button keeps its fixed size.
            /// </summary>
            protected override void CreateChildElements()
            {
                base.CreateChildElements();
                this.stack = new StackLayoutElement();
                this.stack.Orientation = System.Windows.Forms.Orientation.Horizontal;
                this.stack.StretchHorizontally = true;
                this.stack.Margin = new Padding(3);

                this.RadLabelElement = new RadLabelElement();
                this.RadLabelElement.AutoSize = false;
                this.RadLabelElement.Text = "";
                this.RadLabelElement.Alignment = ContentAlignment.MiddleLeft;
                this.RadLabelElement.TextAlignment = ContentAlignment.MiddleLeft;
                this.RadLabelElement.Size = new Size(80, 20);
                this.RadLabelElement.StretchHorizontally = true;
                this.buttonElement = new RadButtonElement();
                this.buttonElement.AutoSize = false;
                this.buttonElement.Text = "";
                this.buttonElement.TextAlignment = ContentAlignment.MiddleCenter;
                this.buttonElement.Size = new Size(22, 22);
                this.buttonElement.StretchHorizontally = false;
                this.buttonElement.Image = IP_Installer.Properties.Resources.icon_config;
                this.buttonElement.ImageAlignment = ContentAlignment.MiddleCenter;
                this.buttonElement.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
                this.buttonElement.BorderElement.AutoSize = false;
                this.buttonElement.BorderElement.BorderThickness = new Padding(0);
                this.buttonElement.DisplayStyle = Telerik.WinControls.DisplayStyle.Image;
                this.buttonElement.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                this.buttonElement.Click += new System.EventHandler(ButtonElement_Click);

                // Forces a transparent, solid fill in both the normal and MouseOver states, so
                // only the icon shows, even on hover.
                this.buttonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.Transparent, "", typeof(Telerik.WinControls.Primitives.FillPrimitive));
                this.buttonElement.SetThemeValueOverride(Telerik.WinControls.Primitives.FillPrimitive.GradientStyleProperty, Telerik.WinControls.GradientStyles.Solid, "", typeof(Telerik.WinControls.Primitives.FillPrimitive));
                this.buttonElement.SetThemeValueOverride(VisualElement.BackColorProperty, Color.Transparent, "MouseOver", typeof(Telerik.WinControls.Primitives.FillPrimitive));
                this.buttonElement.SetThemeValueOverride(Telerik.WinControls.Primitives.FillPrimitive.GradientStyleProperty, Telerik.WinControls.GradientStyles.Solid, "MouseOver", typeof(Telerik.WinControls.Primitives.FillPrimitive));


                this.stack.Children.Add(this.RadLabelElement);
                this.stack.Children.Add(this.buttonElement);
                this.Children.Add(this.stack);
            }

            private void ButtonElement_Click(object sender, EventArgs e)
            {
                ProfileTypeSetting setting   = new ProfileTypeSetting(profileTypeData, ProfileTypeValue, ProfileTypeColWidth, ProfileTypeRowHeight, ProfileTypeDefulatFix, ProfileTypeRecordFix, ProfileTypeDPTZFix);
                setting.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                // Converts the button's position in the cell to screen coordinates so the window
                // opens at the button.
                setting.Location = this.PointToScreen(new Point(this.buttonElement.Location.X, this.buttonElement.Location.Y));
                // Row and column are captured now, so the callback writes to the row that owned
                // the cell at click time, even if the grid later reuses this cell element for
                // another row.
                GridViewRowInfo ownerRow = this.RowInfo;
                GridViewColumn ownerColumn = this.ColumnInfo;
                setting.ShowResultEvent += new ProfileTypeSetting.ShowResult(delegate (String result)
                {
                    ProfileTypeValue = result;
                    ownerRow.Cells[ownerColumn.Name].Value = result;
                });
                // Show is modeless and returns at once; the value changes only when the window
                // raises ShowResultEvent.
                setting.Show();
            }

            /// <summary>
            /// Stores the result in the shared ProfileTypeValue and puts it on this cell element's
            /// own Value, not on a captured row.
            /// </summary>
            public void ShowResultEvent(String result)
            {
                ProfileTypeValue = result;
                this.Value = ProfileTypeValue;
            }

            /// <summary>
            /// Returning the base type makes the theme style this cell like a standard data cell.
            /// </summary>
            protected override Type ThemeEffectiveType
            {
                get
                {
                    return typeof(GridDataCellElement);
                }
            }

            /// <summary>
            /// Lets the grid reuse this element only for profileType_Column cells inside data rows.
            /// </summary>
            public override bool IsCompatible(GridViewColumn data, object context)
            {
                return data is profileType_Column && context is GridDataRowElement;
            }

            protected override void DisposeManagedResources()
            {               
                base.DisposeManagedResources();
            }

            protected override void UpdateInfoCore()
            {
                base.UpdateInfoCore();
            }

            /// <summary>
            /// Skips cells of any other column type; a null value shows an empty label, and any
            /// other value shows its ToString text.
            /// </summary>
            protected override void SetContentCore(object value)
            {
                if (!(this.ColumnInfo is profileType_Column))
                {
                    return;
                }

                if (value == null)
                {
                    this.RadLabelElement.Text = "";
                }
                else
                {
                    this.RadLabelElement.Text = value.ToString();
                }
            }           
        }

        public class profileType_Column : GridViewDataColumn
        {
            public profileType_Column(string fieldName)
            : base(fieldName)
            {
            }
            /// <summary>
            /// Data rows get profileType_Cell; header, filter and other row types keep the base
            /// cell.
            /// </summary>
            public override Type GetCellType(GridViewRowInfo row)
            {
                if (row is GridViewDataRowInfo)
                {
                    return typeof(profileType_Cell);
                }
                return base.GetCellType(row);
            }
        }
    }
}
