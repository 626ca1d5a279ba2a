/*
 * Builds, loads and sends the Special (sharpness, gamma, color level, defog, DIS), SSDR and white
 * balance settings of the selected camera channel. Each page is filled from the capability data in
 * device.ImageAttributes. A Get call then asks the device for its current values, and its
 * callback, run on the UI thread, selects them while the change handlers are detached. User
 * changes rebuild a complete data object from the controls' current state and pass it to a Set
 * call, with the result going to UpdateResult. The page builders only append items, so the
 * matching Disable method must clear them before a page is built again, and a page must be built
 * before its values are loaded so that FindStringExact and the track bar ranges can take them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.Net_Helper;
using IP_Installer.userControl;

// AW-2020:APP-640
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup {
    public partial class CameraSetupForm : Form {
        #region fields(7)
        // AW-2020:APP-640 AW-HUM670 HSM-5035,HSM-5036,HSM-5037 관련
        public static int positionX_Maximum = 100;	
        /// <summary>
        /// These bounds, correction factors and flags are static, so one value is shared by every
        /// CameraSetupForm instance and by the nested cell class.
        /// </summary>
        public static int positionX_Minimum = 1;
        public static int positionY_Maximum = 100;
        public static int positionY_Minimum = 1;

        public static long positionX_correction = 1;
        public static long positionY_correction = 1;
        public static bool isPositionUse = true;
        public static bool isPreview = false;

        private static bool isIgnore = false;
        #endregion fields

        #region Methods(81)
        #region Audio
        // AW-2020:APP-640 AW-HUM670 HSM-5035,HSM-5036,HSM-5037 관련
        public partial class positionX_Cell : GridDataCellElement {
            /// <summary>
            /// Grid cell element whose constructor only hands the column and row to
            /// GridDataCellElement; the stack layout, text box and track bar fields below start as
            /// null.
            /// </summary>
            public positionX_Cell(GridViewColumn column, GridRowElement row)
              : base(column, row) {
            }
            private StackLayoutElement stack;
            private RadTextBoxControlElement RadTextBoxElement;
            private RadTrackBarElement RadTrackBarElement;
        }
        #endregion

        #region Initialization

        #region Defog, Special
        private void DisableSpecialPage() {
            if ( comboBoxSpecialSharpnessMode.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( DisableSpecialPage );
                // Invoke blocks until this method has run again on the thread that owns the parent
                // control, and the return keeps the body from also running on the calling thread.
                comboBoxSpecialSharpnessMode.Parent.Invoke ( d );
                return;
            }

            comboBoxSpecialSharpnessMode.Enabled = false;
            comboBoxSpecialSharpnessLevel.Enabled = false;
            comboBoxSpecialGamma.Enabled = false;
            comboBoxSpecialDefog.Enabled = false;
            comboBoxSpecialDis.Enabled = false;
            trackBarSpecialColorLevel.Enabled = false;
            buttonSpecialColorLevelMinus.Enabled = false;
            buttonSpecialColorLevelPlus.Enabled = false;
            labelSpecialColorLevelValue.Enabled = false;

            // SetSpecialPage only appends items, so clearing here keeps a later rebuild from
            // holding every entry twice.
            comboBoxSpecialSharpnessMode.Items.Clear ();
            comboBoxSpecialSharpnessLevel.Items.Clear ();
            comboBoxSpecialGamma.Items.Clear ();
            comboBoxSpecialDefog.Items.Clear ();
            comboBoxSpecialDis.Items.Clear ();
        }

        private void SetSpecialPage() {
            if ( comboBoxSpecialSharpnessMode.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( SetSpecialPage );
                comboBoxSpecialSharpnessMode.Parent.Invoke ( d );
                return;
            }

            // Uses the form's device field, not GetDevice(), so the page is built from the
            // capabilities of whatever device that field holds.
            AttributeImageSpecial special = device.ImageAttributes.Special;

            // Index 0 is "False" and index 1 is "True". EnableSpecial compares the selected text
            // with "False", and UpdateGetSpecial finds the reported mode by exact text, so these
            // strings must match what the device reports.
            comboBoxSpecialSharpnessMode.Items.Add ( "False" );
            comboBoxSpecialSharpnessMode.Items.Add ( "True" );

            // Adds one item per level with both ends included. For example, SharpnessMinLevel 1
            // and SharpnessMaxLevel 15 give 15 items, "1" to "15". If the minimum is above the
            // maximum, no items are added.
            for ( int i = special.SharpnessMinLevel; i <= special.SharpnessMaxLevel; i++ ) {
                comboBoxSpecialSharpnessLevel.Items.Add ( i.ToString () );
            }

            // With a single gamma level the combo stays empty and disabled, and SetSpecialData
            // then sends Gamma as null.
            if ( special.GammaMinLevel == special.GammaMaxLevel ) {
                comboBoxSpecialGamma.Enabled = false;
            } else {
                // Each combo item stands for a gamma of 0.2 + level * 0.05, so level 0 shows 0.2
                // and level 16 shows 1. The device is sent the level of the selected item, not this
                // text, so the order of the items must match the level order.
                for ( int i = special.GammaMinLevel; i <= special.GammaMaxLevel; i++ ) {
                    double gamma = 0.2 + ( i * 0.05 );
                    // ToString uses the current culture, so the shown text may carry a comma as
                    // the decimal separator; only the item index is used when talking to the
                    // device.
                    String gammaString = gamma.ToString () ?? "";
                    comboBoxSpecialGamma.Items.Add ( gammaString.ToString () );
                }

                comboBoxSpecialGamma.Enabled = true;
            }

            // Minimum is set before Maximum. A WinForms TrackBar moves the other bound and clamps
            // Value when a new bound would cross them, so the current value may shift here.
            trackBarSpecialColorLevel.Minimum = special.SaturationMinLevel;
            trackBarSpecialColorLevel.Maximum = special.SaturationMaxLevel;

            // A single saturation level leaves nothing to choose, so the buttons, track bar and
            // label are all disabled; otherwise they are all enabled.
            if ( special.SaturationMinLevel == special.SaturationMaxLevel ) {
                buttonSpecialColorLevelPlus.Enabled = false;
                buttonSpecialColorLevelMinus.Enabled = false;
                trackBarSpecialColorLevel.Enabled = false;
                trackBarSpecialColorLevel.Enabled = false;
                labelSpecialColorLevelValue.Enabled = false;

            } else {
                buttonSpecialColorLevelPlus.Enabled = true;
                buttonSpecialColorLevelMinus.Enabled = true;
                trackBarSpecialColorLevel.Enabled = true;
                trackBarSpecialColorLevel.Enabled = true;
                labelSpecialColorLevelValue.Enabled = true;
            }
            // EnableDefog also sets the sharpness mode combo to this flag, so with DefogUse false
            // that combo starts disabled until EnableSpecial runs.
            EnableDefog ( special.DefogUse );
            if ( special.DefogUse ) {
                foreach ( string defogmode in special.DefogMode ) {
                    comboBoxSpecialDefog.Items.Add ( defogmode );
                }

                // The defog track bar range is loaded only when the device reports defog support;
                // otherwise it keeps its previous bounds.
                trackBarSpecialDefogLevel.Minimum = special.DefogMinLevel;
                trackBarSpecialDefogLevel.Maximum = special.DefogMaxLevel;
            }

            // Without DIS support the combo is not touched here and keeps the Enabled state it
            // already had.
            if ( special.DisEnable ) {
                foreach ( string disMode in special.DisMode ) {
                    comboBoxSpecialDis.Items.Add ( disMode );
                }
                comboBoxSpecialDis.Enabled = true;
            }
        }

        /// <summary>
        /// One chained assignment gives the same flag to five controls: the sharpness mode combo,
        /// the defog level track bar, its plus and minus buttons, and the defog mode combo.
        /// </summary>
        private void EnableDefog(bool bUse) {
            comboBoxSpecialSharpnessMode.Enabled = trackBarSpecialDefogLevel.Enabled = buttonSpecialDefogLevelPlus.Enabled = buttonSpecialDefogLevelMinus.Enabled = comboBoxSpecialDefog.Enabled = bUse;
        }

        /// <summary>
        /// Requests the Special values for the selected channel, and the reply is passed to
        /// UpdateGetSpecial. When GetDevice() returns null, nothing is requested and the page keeps
        /// its current values.
        /// </summary>
        private void GetSpecialData() {
            RemoteDevice device = GetDevice();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateGetSpecial );
            if ( device != null ) {
                device.GetCameraSpecialData(callback, SelectedChannel());
            }
        }

        /// <summary>
        /// May be called from a thread other than the UI thread, so it first re-runs itself through
        /// Invoke with the same three arguments.
        /// </summary>
        public void UpdateGetSpecial( RemoteDevice device, string resultMessage, object arg ) {
            if ( comboBoxSpecialSharpnessMode.InvokeRequired ) {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateGetSpecial );
                comboBoxSpecialSharpnessMode.Parent.Invoke ( d , device , resultMessage , arg );
                return;
            }

            // A "Fail" result or a missing payload shows a message and leaves the controls and
            // their handlers as they are.
            if ( resultMessage.Equals ( "Fail" ) || arg == null ) {
                CustomMessageBox.Show ( this , "Fail" , "Close" );
                return;
            }

            CameraSpecialData data = arg as CameraSpecialData;
            if ( data != null ) {
                // Change handlers are detached while the reported values are written into the
                // controls. Otherwise each SelectedIndex assignment would call SetSpecial and send
                // half-loaded values back to the device.
                comboBoxSpecialSharpnessMode.SelectedIndexChanged -= new EventHandler ( ComboBoxSpecialSharpnessModeSelectedIndexChanged );
                comboBoxSpecialSharpnessLevel.SelectedIndexChanged -= new EventHandler ( SetSpecial );
                comboBoxSpecialGamma.SelectedIndexChanged -= new EventHandler ( SetSpecial );
                comboBoxSpecialDefog.SelectedIndexChanged -= new EventHandler ( ComboBoxSpecialDefogSelectedIndexChanged );
                comboBoxSpecialDis.SelectedIndexChanged -= new EventHandler ( SetSpecial );

                // AbleChannel holds channel numbers as strings, so the selected channel is
                // converted with ToString before the lookup. A channel that is not listed gets the
                // page cleared and disabled instead.
                if ( device.ImageAttributes.Special.AbleChannel.Contains ( SelectedChannel().ToString() )) {
                    // FindStringExact returns -1 when the reported text is not among the items,
                    // and setting SelectedIndex to -1 clears the selection; EnableSpecial then
                    // disables both sharpness combos.
                    comboBoxSpecialSharpnessMode.SelectedIndex = comboBoxSpecialSharpnessMode.FindStringExact ( data.SharpnessMode );
                    comboBoxSpecialSharpnessLevel.SelectedIndex = comboBoxSpecialSharpnessLevel.FindStringExact ( data.SharpnessLevel );

                    // When the device sends no gamma, the combo keeps its previous selection.
                    // int.Parse throws on non-numeric text, and an index outside the item range
                    // throws ArgumentOutOfRangeException.
                    if ( data.Gamma != null ) {
                        // The device reports gamma as a level. The item list starts at
                        // GammaMinLevel, so the combo index is the level minus that minimum.
                        comboBoxSpecialGamma.SelectedIndex = int.Parse ( data.Gamma ) - device.ImageAttributes.Special.GammaMinLevel;
                    }

                    if ( data.ColorLevel != null ) {
                        // TrackBar.Value throws ArgumentOutOfRangeException when the parsed level
                        // lies outside the Minimum and Maximum set by SetSpecialPage.
                        trackBarSpecialColorLevel.Value = int.Parse ( data.ColorLevel );
                    }
                    // This is set even when ColorLevel is null; the label is overwritten from the
                    // track bar value after the handlers are re-attached.
                    labelSpecialColorLevelValue.Text = data.ColorLevel;

                    comboBoxSpecialDefog.SelectedIndex = comboBoxSpecialDefog.FindStringExact ( data.DefogMode );
                    if ( data.DefogLevel != null ) {
                        trackBarSpecialDefogLevel.Value = int.Parse ( data.DefogLevel );
                        labelSpecialDefogLevelValue.Text = data.DefogLevel.ToString ();
                    }

                    comboBoxSpecialDis.SelectedIndex = comboBoxSpecialDis.FindStringExact ( data.Dis );
                    // A reported DIS value that is not in the list disables the combo. With no
                    // selected item, SetSpecialData then leaves Dis unset.
                    if ( comboBoxSpecialDis.SelectedIndex == -1 ) {
                        comboBoxSpecialDis.Enabled = false;
                    }

                    // Runs after all selections are made, because the enabled states it sets
                    // depend on the selected sharpness and defog modes.
                    EnableSpecial ();
                } else {
                    DisableSpecialPage ();
                }
            }

            // Re-attached after loading, so from here on only user changes send values to the
            // device.
            comboBoxSpecialSharpnessMode.SelectedIndexChanged += new EventHandler ( ComboBoxSpecialSharpnessModeSelectedIndexChanged );
            comboBoxSpecialSharpnessLevel.SelectedIndexChanged += new EventHandler ( SetSpecial );
            comboBoxSpecialGamma.SelectedIndexChanged += new EventHandler ( SetSpecial );
            comboBoxSpecialDefog.SelectedIndexChanged += new EventHandler ( ComboBoxSpecialDefogSelectedIndexChanged );
            comboBoxSpecialDis.SelectedIndexChanged += new EventHandler ( SetSpecial );
            // The ValueChanged handlers keep the labels in step during use, and these two lines
            // also cover a reply that left a level null and its label empty.
            labelSpecialColorLevelValue.Text = trackBarSpecialColorLevel.Value.ToString ();
            labelSpecialDefogLevelValue.Text = trackBarSpecialDefogLevel.Value.ToString ();
        }

        /// <summary>
        /// Derives enabled states from the current selections. The sharpness level is enabled only
        /// when the mode is "True", and the defog level controls only for a defog mode other than
        /// "Auto" or "Off".
        /// </summary>
        private void EnableSpecial() {
            comboBoxSpecialSharpnessMode.Enabled = true;
            comboBoxSpecialSharpnessLevel.Enabled = true;

            if ( comboBoxSpecialSharpnessMode.SelectedItem == null ) {
                comboBoxSpecialSharpnessMode.Enabled = comboBoxSpecialSharpnessLevel.Enabled = false;
            } else {
                comboBoxSpecialSharpnessMode.Enabled = true;
                if ( comboBoxSpecialSharpnessMode.SelectedItem.ToString () == "False" ) {
                    comboBoxSpecialSharpnessLevel.Enabled = false;
                } else {
                    comboBoxSpecialSharpnessLevel.Enabled = true;
                }
            }

            // Defog is switched off entirely when no mode is selected, or when the channel marks
            // WDR and defog as incompatible while its backlight compensation mode is "WDR". In the
            // other branch the defog mode combo keeps whatever Enabled state it had.
            if ( comboBoxSpecialDefog.SelectedItem == null || ( device.Attributes.Image.Support[SelectedChannel()].WDRAndDefogIncompatible == true && device.Channel[SelectedChannel()].CamSetup.BackLight.CompensationMode == "WDR" ) ) {
                comboBoxSpecialDefog.Enabled = trackBarSpecialDefogLevel.Enabled = buttonSpecialDefogLevelMinus.Enabled = buttonSpecialDefogLevelPlus.Enabled = false;
            } else {
                switch ( comboBoxSpecialDefog.SelectedItem.ToString () ) {
                    case "Auto":
                    case "Off":
                        trackBarSpecialDefogLevel.Enabled = buttonSpecialDefogLevelMinus.Enabled = buttonSpecialDefogLevelPlus.Enabled = false;
                        break;
                    default:
                        trackBarSpecialDefogLevel.Enabled = buttonSpecialDefogLevelMinus.Enabled = buttonSpecialDefogLevelPlus.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// EnableSpecial runs first because SetSpecialData sends null for every disabled control.
        /// For example, switching the mode to "False" disables the level combo, so SharpnessLevel
        /// goes out as null.
        /// </summary>
        private void ComboBoxSpecialSharpnessModeSelectedIndexChanged( object sender , EventArgs e ) {
            EnableSpecial ();
            SetSpecial ( null , null );
        }

        private void ComboBoxSpecialDefogSelectedIndexChanged( object sender , EventArgs e ) {
            EnableSpecial ();
            SetSpecial ( null , null );
        }

        /// <summary>
        /// Steps the color level by one inside the track bar's range and sends the values. At a
        /// bound nothing changes and nothing is sent. The decrement also fires the ValueChanged
        /// handler that updates the label.
        /// </summary>
        private void ButtonSpecialColorLevelMinusClick( object sender , EventArgs e ) {
            if ( trackBarSpecialColorLevel.Value > trackBarSpecialColorLevel.Minimum ) {
                trackBarSpecialColorLevel.Value--;
                SetSpecial ( null , null );
            }
        }

        private void ButtonSpecialColorLevelPlusClick( object sender , EventArgs e ) {
            if ( trackBarSpecialColorLevel.Value < trackBarSpecialColorLevel.Maximum ) {
                trackBarSpecialColorLevel.Value++;
                SetSpecial ( null , null );
            }
        }

        /// <summary>
        /// Uses the same stepping as the color level buttons, applied to the defog level.
        /// </summary>
        private void ButtonSpecialDefogLevelMinusClick( object sender , EventArgs e ) {
            if ( trackBarSpecialDefogLevel.Value > trackBarSpecialDefogLevel.Minimum ) {
                trackBarSpecialDefogLevel.Value--;
                SetSpecial ( null , null );
            }
        }

        private void ButtonSpecialDefogLevelPlusClick( object sender , EventArgs e ) {
            if ( trackBarSpecialDefogLevel.Value < trackBarSpecialDefogLevel.Maximum ) {
                trackBarSpecialDefogLevel.Value++;
                SetSpecial ( null , null );
            }
        }

        /// <summary>
        /// MouseCaptureChanged fires when the track bar loses mouse capture, which is when a drag
        /// ends, so a drag sends one update instead of one per step.
        /// </summary>
        private void TrackBarSpecialColorLevelMouseCaptureChanged( object sender , EventArgs e ) {
            SetSpecial ( null , null );
        }

        /// <summary>
        /// Only updates the label; sending is left to the buttons and the capture-changed handler.
        /// </summary>
        private void TrackBarSpecialColorLevelValueChanged( object sender , EventArgs e ) {
            labelSpecialColorLevelValue.Text = trackBarSpecialColorLevel.Value.ToString ();
        }

        private void TrackBarSpecialDefogLevelMouseCaptureChanged( object sender , EventArgs e ) {
            SetSpecial ( null , null );
        }

        private void TrackBarSpecialDefogLevelValueChanged( object sender , EventArgs e ) {
            labelSpecialDefogLevelValue.Text = trackBarSpecialDefogLevel.Value.ToString ();
        }

        /// <summary>
        /// Has an event handler signature so it can be attached to SelectedIndexChanged, and other
        /// callers pass null for both arguments. The device's reply goes to UpdateResult.
        /// </summary>
        private void SetSpecial( object sender , EventArgs e ) {
            RemoteDevice device = GetDevice ();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateResult );
            if ( device != null ) {
                SetSpecialData ( device , callback );
            }
        }

        /// <summary>
        /// Builds a full CameraSpecialData from every control, so each send carries all values, not
        /// just the one that changed. A disabled control yields null, and a combo with no selection
        /// leaves its field unset.
        /// </summary>
        private void SetSpecialData( RemoteDevice device , DelegateCallback3RemoteDeviceAndStringAndObject callback ) {
            CameraSpecialData data = new CameraSpecialData ();
            if ( comboBoxSpecialSharpnessMode.SelectedItem != null ) {
                data.SharpnessMode = comboBoxSpecialSharpnessMode.Enabled ? comboBoxSpecialSharpnessMode.SelectedItem.ToString () : null;
            }

            if ( comboBoxSpecialSharpnessLevel.SelectedItem != null ) {
                data.SharpnessLevel = comboBoxSpecialSharpnessLevel.Enabled ? comboBoxSpecialSharpnessLevel.SelectedItem.ToString () : null;
            }

            // Gamma is sent as the level of the selected item, not the displayed text. This
            // mirrors the read in UpdateGetSpecial, which subtracts GammaMinLevel from the level.
            data.Gamma = comboBoxSpecialGamma.Enabled ? ( comboBoxSpecialGamma.SelectedIndex < 0 ? comboBoxSpecialGamma.SelectedIndex : comboBoxSpecialGamma.SelectedIndex + device.ImageAttributes.Special.GammaMinLevel ).ToString () : null;
            // The color level is sent only while its track bar is enabled, which SetSpecialPage
            // decides from the saturation range. In the gamma line above, a combo with no
            // selection has SelectedIndex -1, and "-1" is sent as it is, without adding
            // GammaMinLevel.
            data.ColorLevel = trackBarSpecialColorLevel.Enabled ? trackBarSpecialColorLevel.Value.ToString () : null;

            if ( comboBoxSpecialDefog.SelectedItem != null ) {
                data.DefogMode = comboBoxSpecialDefog.Enabled ? comboBoxSpecialDefog.SelectedItem.ToString () : null;
            }

            // The defog level is sent whenever its track bar is enabled, whatever defog mode is
            // selected.
            data.DefogLevel = trackBarSpecialDefogLevel.Enabled ? trackBarSpecialDefogLevel.Value.ToString () : null;

            if ( comboBoxSpecialDis.SelectedItem != null ) {
                data.Dis = comboBoxSpecialDis.Enabled && comboBoxSpecialDis.Items.Count > 0 ? comboBoxSpecialDis.SelectedItem.ToString () : null;
            }
            // Sends the assembled values for the channel selected at this moment; the outcome goes
            // to the callback passed in.
            device.SetCameraSpecialData ( data , callback , SelectedChannel() );
        }
        #endregion

        #region SSDR

        /// <summary>
        /// Fills the SSDR controls from device.ImageAttributes.Ssdr after both thread checks have
        /// moved the call to the UI thread. Items are appended, so DisableSsdrPage must clear the
        /// lists before this runs again.
        /// </summary>
        private void SetSsdrPage() {
            if ( comboBoxSsdrLevel.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( SetSsdrPage );
                comboBoxSsdrLevel.Parent.Invoke ( d );
                return;
            }

            if ( comboBoxSsdrDRange.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( SetSsdrPage );
                comboBoxSsdrDRange.Parent.Invoke ( d );
                return;
            }

            AttributeImageSsdr ssdr = device.ImageAttributes.Ssdr;
            // The on/off radio buttons follow the device's SSDR Enable capability.
            radioButtonSsdrOn.Enabled = radioButtonSsdrOff.Enabled = ssdr.Enable;  
            // Level items run from MinLevel to MaxLevel inclusive as text, and SetSsdrData parses
            // the selected text back with int.Parse.
            for ( int i = ssdr.MinLevel; i <= ssdr.MaxLevel; i++ ) {
                comboBoxSsdrLevel.Items.Add ( i.ToString () );
            }

            foreach ( string m in ssdr.DynamicRange ) {
                comboBoxSsdrDRange.Items.Add ( m );
            }

            // For a channel not in AbleChannel, the range combo and both radios are disabled; the
            // level combo's state is left to EnableSsdrControl.
            if ( !ssdr.AbleChannel.Contains ( SelectedChannel().ToString () ) ) {
                comboBoxSsdrDRange.Enabled = false;
                radioButtonSsdrOn.Enabled = false;
                radioButtonSsdrOff.Enabled = false;
            }
        }

        /// <summary>
        /// Disables the radios and empties both combos, but leaves the combos' Enabled state
        /// unchanged.
        /// </summary>
        private void DisableSsdrPage() {
            if ( comboBoxSsdrDRange.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( DisableSsdrPage );
                comboBoxSsdrDRange.Parent.Invoke ( d );
                return;
            }

            if ( comboBoxSsdrDRange.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( DisableSsdrPage );
                comboBoxSsdrLevel.Parent.Invoke ( d );
                return;
            }

            radioButtonSsdrOn.Enabled = radioButtonSsdrOff.Enabled = false;
            comboBoxSsdrDRange.Items.Clear ();
            comboBoxSsdrLevel.Items.Clear ();
        }

        /// <summary>
        /// Level and range follow the flag, but the range combo stays disabled when it has no
        /// items, for example when the device lists no dynamic ranges.
        /// </summary>
        private void EnableSsdrControl( bool bEnable ) {
            comboBoxSsdrLevel.Enabled = comboBoxSsdrDRange.Enabled = bEnable;

            if ( comboBoxSsdrDRange.Items.Count == 0 ) {
                comboBoxSsdrDRange.Enabled = false;
            }
        }

        /// <summary>
        /// Requests the SSDR values for the selected channel, and the reply goes to UpdateGetSsdr.
        /// Without a device, nothing is requested.
        /// </summary>
        private void GetSsdrData() {
            RemoteDevice device = GetDevice();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateGetSsdr );
            if ( device != null ) {
                device.GetSsdr(callback, SelectedChannel());

            }
        }

        private void SetSsdr( object sender , EventArgs e ) {
            RemoteDevice device = GetDevice ();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateResult );
            if ( device != null ) {
                SetSsdrData ( device , callback );
            }
        }

        /// <summary>
        /// Enable is taken from the On radio alone. Level is parsed from item text that SetSsdrPage
        /// built from integers. With no selection, Level and DynamicRange keep SsdrData's defaults.
        /// </summary>
        private void SetSsdrData( RemoteDevice device , DelegateCallback3RemoteDeviceAndStringAndObject callback ) {
            SsdrData data = new SsdrData();
            data.Enable = radioButtonSsdrOn.Checked;
            if ( comboBoxSsdrLevel.SelectedItem != null ) {
                data.Level = int.Parse ( comboBoxSsdrLevel.SelectedItem.ToString () );
            }

            if ( comboBoxSsdrDRange.SelectedItem != null ) {
                data.DynamicRange = comboBoxSsdrDRange.SelectedItem.ToString ();
            }
            device.SetSsdr ( data , callback , SelectedChannel() );
        }

        /// <summary>
        /// CheckedChanged fires both when the On button becomes checked and when it becomes
        /// unchecked, so turning SSDR off also comes through here. The control states are updated
        /// before the values are sent.
        /// </summary>
        private void RadioButtonSsdrOnCheckedChanged( object sender , EventArgs e ) {
            EnableSsdrControl ( radioButtonSsdrOn.Checked );
            SetSsdr ( null , null );
        }

        /// <summary>
        /// Moves to the UI thread if any of the four SSDR controls needs it. It then loads the
        /// reply with the change handlers detached, so loading sends nothing back.
        /// </summary>
        private void UpdateGetSsdr( RemoteDevice device , string resultMessage , object arg ) {
            if ( radioButtonSsdrOn.InvokeRequired || radioButtonSsdrOff.InvokeRequired || comboBoxSsdrDRange.InvokeRequired || comboBoxSsdrLevel.InvokeRequired ) {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateGetSsdr );
                radioButtonSsdrOff.Parent.Invoke ( d , device , resultMessage , arg );
                return;
            }

            if ( resultMessage.Equals ( "Fail" ) || arg == null ) {
                CustomMessageBox.Show ( this , "Fail" , "Close" );
                return;
            }

            SsdrData data = arg as SsdrData;
            if ( data != null ) {
                radioButtonSsdrOn.CheckedChanged -= new EventHandler ( RadioButtonSsdrOnCheckedChanged );
                comboBoxSsdrDRange.SelectedIndexChanged -= new EventHandler ( SetSsdr );
                comboBoxSsdrLevel.SelectedIndexChanged -= new EventHandler ( SetSsdr );

                if ( device.ImageAttributes.Ssdr.AbleChannel.Contains ( SelectedChannel().ToString () ) ) {
                    radioButtonSsdrOn.Checked = data.Enable;
                    // Both radios are set explicitly, and because the On handler is detached,
                    // neither assignment triggers a send.
                    radioButtonSsdrOff.Checked = !data.Enable;
                    comboBoxSsdrLevel.SelectedIndex = comboBoxSsdrLevel.FindStringExact ( data.Level.ToString () );
                    comboBoxSsdrDRange.SelectedIndex = comboBoxSsdrDRange.FindStringExact ( data.DynamicRange );

                    // Level and range are enabled only while SSDR is on. For a channel not in
                    // AbleChannel they are disabled and the reported values are not shown.
                    if ( radioButtonSsdrOn.Checked ) {
                        EnableSsdrControl ( true );
                    } else {
                        EnableSsdrControl ( false );
                    }
                } else {
                    EnableSsdrControl ( false );
                }
            }
            comboBoxSsdrDRange.SelectedIndexChanged += new EventHandler ( SetSsdr );
            comboBoxSsdrLevel.SelectedIndexChanged += new EventHandler ( SetSsdr );
            radioButtonSsdrOn.CheckedChanged += new EventHandler ( RadioButtonSsdrOnCheckedChanged );
        }
        #endregion

        #region White balance
        /// <summary>
        /// Has no InvokeRequired check, so it must be called on the UI thread. It appends the
        /// device's white balance modes and sets the red and blue gain ranges that
        /// UpdateGetWhiteBalance later relies on.
        /// </summary>
        private void SetWhiteBalancePage() {
            foreach ( string m in device.ImageAttributes.WhiteBalance.ModeList ) {
                comboBoxWhiteBalanceMode.Items.Add ( m );
            }

            trackBarRedGain.Minimum = device.ImageAttributes.WhiteBalance.MinRedLevel;
            trackBarRedGain.Maximum = device.ImageAttributes.WhiteBalance.MaxRedLevel;
            trackBarBlueGain.Minimum = device.ImageAttributes.WhiteBalance.MinBlueLevel;
            trackBarBlueGain.Maximum = device.ImageAttributes.WhiteBalance.MaxBlueLevel;
        }

        /// <summary>
        /// Requests white balance for the selected channel, and the reply goes to
        /// UpdateGetWhiteBalance.
        /// </summary>
        private void GetWhiteBalanceData() {
            RemoteDevice device = GetDevice();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateGetWhiteBalance );
            if ( device != null ) {
                device.GetWhiteBalance ( callback , SelectedChannel() );
            }
        }

        /// <summary>
        /// Empties the mode list and disables the mode combo, the gain controls and the AWC apply
        /// button.
        /// </summary>
        private void DisableWhiteBalancePage() {
            if ( comboBoxSsdrDRange.InvokeRequired ) {
                DelegateCallbackNoArguments d = new DelegateCallbackNoArguments ( DisableWhiteBalancePage );
                comboBoxWhiteBalanceMode.Parent.Invoke ( d );
                return;
            }

            comboBoxWhiteBalanceMode.Items.Clear ();
            comboBoxWhiteBalanceMode.Enabled = false;
            EnableWhiteBalanceManaual ( false );
            EnableWhiteBalanceAwc ( false );
        }

        /// <summary>
        /// Switches the manual white balance gain controls: both track bars and their plus and
        /// minus buttons.
        /// </summary>
        private void EnableWhiteBalanceManaual( bool bEnable ) {
            buttonRedGainPlus.Enabled = buttonRedGainMinus.Enabled = buttonBlueGainPlus.Enabled = buttonBlueGainMinus.Enabled = bEnable;
            trackBarBlueGain.Enabled = trackBarRedGain.Enabled = bEnable;
        }

        /// <summary>
        /// AWC has only the apply button, which sends its own request.
        /// </summary>
        private void EnableWhiteBalanceAwc( bool bEnable ) {
            buttonWhiteBalanceApply.Enabled = bEnable;
        }

        /// <summary>
        /// The mode combo is always enabled here. "Manual" enables the gain controls, "AWC" enables
        /// the apply button, and any other mode, or no selection, disables both.
        /// </summary>
        private void EnableWhiteBalance() {
            comboBoxWhiteBalanceMode.Enabled = true;
            if ( comboBoxWhiteBalanceMode.SelectedItem != null ) {
                if ( comboBoxWhiteBalanceMode.SelectedItem.ToString ().Equals ( "Manual" ) ) {
                    EnableWhiteBalanceManaual ( true );
                    EnableWhiteBalanceAwc ( false );
                } else if ( comboBoxWhiteBalanceMode.SelectedItem.ToString ().Equals ( "AWC" ) ) {
                    EnableWhiteBalanceManaual ( false );
                    EnableWhiteBalanceAwc ( true );
                } else {
                    EnableWhiteBalanceManaual ( false );
                    EnableWhiteBalanceAwc ( false );
                }
            } else {
                EnableWhiteBalanceManaual ( false );
                EnableWhiteBalanceAwc ( false );
            }
        }

        private void SetWhiteBalance( object sender , EventArgs e ) {
            RemoteDevice device = GetDevice ();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateResult );
            if ( device != null ) {
                SetWhiteBalanceData ( device , callback );
            }
        }

        /// <summary>
        /// Nothing is sent when no mode is selected. Red and blue gains are filled in only for
        /// "Manual", and for other modes they keep WhiteBalanceData's defaults.
        /// </summary>
        private void SetWhiteBalanceData( RemoteDevice device , DelegateCallback3RemoteDeviceAndStringAndObject callback ) {
            WhiteBalanceData data = new WhiteBalanceData();

            if ( comboBoxWhiteBalanceMode.SelectedItem != null ) {
                data.Mode = comboBoxWhiteBalanceMode.SelectedItem.ToString ();
                if ( comboBoxWhiteBalanceMode.SelectedItem.ToString ().Equals ( "Manual" ) ) {
                    data.RedLevel = trackBarRedGain.Value;
                    data.BlueLevel = trackBarBlueGain.Value;
                }
                device.SetWhiteBalance ( data , callback , SelectedChannel() );

            }
        }

        /// <summary>
        /// Sends the AWC apply request for the selected channel without any mode or gain data, and
        /// the result goes to UpdateResult.
        /// </summary>
        private void ButtonWhiteBalanceApplyClick( object sender , EventArgs e ) {
            RemoteDevice device = GetDevice ();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateResult );
            if ( device != null ) {
                device.SetWhiteBalanceAwc ( callback , SelectedChannel() );
            }
        }

        /// <summary>
        /// For a channel not listed in AbleChannel, a mode change neither updates the controls nor
        /// sends anything.
        /// </summary>
        private void ComboBoxWhiteBalanceModeSelectedIndexChanged( object sender , EventArgs e ) {
            if ( device.ImageAttributes.WhiteBalance.AbleChannel.Contains ( SelectedChannel().ToString () ) ) {
                EnableWhiteBalance ();
                SetWhiteBalance ( null , null );
            }
        }

        /// <summary>
        /// Keeps the label in step with the track bar; sending is done by the plus and minus
        /// buttons.
        /// </summary>
        private void TrackBarWhiteBalanceRedGainValueChanged( object sender , EventArgs e ) {
            labelRedGainValue.Text = trackBarRedGain.Value.ToString ();
        }

        private void TrackBarWhiteBalanceBlueGainValueChanged( object sender , EventArgs e ) {
            labelBlueGainValue.Text = trackBarBlueGain.Value.ToString ();
        }

        /// <summary>
        /// Re-runs itself on the UI thread when needed. Unlike the Special and SSDR callbacks, a
        /// failure shows no message and instead disables the whole white balance page.
        /// </summary>
        private void UpdateGetWhiteBalance( RemoteDevice device , string resultMessage , object arg ) {
            if ( comboBoxWhiteBalanceMode.InvokeRequired ) {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject ( UpdateGetWhiteBalance );
                comboBoxWhiteBalanceMode.Parent.Invoke ( d , device , resultMessage , arg );
                return;
            }

            if ( resultMessage.Equals ( "Fail" ) || arg == null ) {
                DisableWhiteBalancePage ();
                return;
            }

            WhiteBalanceData data = arg as WhiteBalanceData;
            if ( data != null ) {
                // The mode handler is detached while the reported mode is selected, so the
                // selection does not send white balance back to the device.
                comboBoxWhiteBalanceMode.SelectedIndexChanged -= new EventHandler ( ComboBoxWhiteBalanceModeSelectedIndexChanged );
                // The mode is selected even for a channel not in AbleChannel, but then the enabled
                // states stay as they were and the gains are not loaded.
                comboBoxWhiteBalanceMode.SelectedIndex = comboBoxWhiteBalanceMode.FindStringExact ( data.Mode );
                if ( device.ImageAttributes.WhiteBalance.AbleChannel.Contains ( SelectedChannel().ToString() )) {
                    EnableWhiteBalance ();

                    // Gains are loaded in every mode, not only "Manual", so they show the device's
                    // last values. TrackBar.Value throws if a gain lies outside the range set in
                    // SetWhiteBalancePage.
                    trackBarRedGain.Value = data.RedLevel;
                    labelRedGainValue.Text = data.RedLevel.ToString ();
                    trackBarBlueGain.Value = data.BlueLevel;
                    labelBlueGainValue.Text = data.BlueLevel.ToString ();
                }
                comboBoxWhiteBalanceMode.SelectedIndexChanged += new EventHandler ( ComboBoxWhiteBalanceModeSelectedIndexChanged );
            }
        }

        /// <summary>
        /// Steps the red gain by one within its range and sends the white balance; at a bound
        /// nothing is sent.
        /// </summary>
        private void ButtonRedGainMinusClick( object sender , EventArgs e ) {
            if ( trackBarRedGain.Value > trackBarRedGain.Minimum ) {
                trackBarRedGain.Value--;
                SetWhiteBalance ( null , null );
            }
        }

        private void ButtonRedGainPlusClick( object sender , EventArgs e ) {
            if ( trackBarRedGain.Value < trackBarRedGain.Maximum ) {
                trackBarRedGain.Value++;
                SetWhiteBalance ( null , null );
            }
        }

        /// <summary>
        /// Uses the same stepping for the blue gain, and each click sends the mode, with both gains
        /// only when the mode is "Manual".
        /// </summary>
        private void ButtonBlueGainMinusClick( object sender , EventArgs e ) {
            if ( trackBarBlueGain.Value > trackBarBlueGain.Minimum ) {
                trackBarBlueGain.Value--;
                SetWhiteBalance ( null , null );
            }
        }

        private void ButtonBlueGainPlusClick( object sender , EventArgs e ) {
            if ( trackBarBlueGain.Value < trackBarBlueGain.Maximum ) {
                trackBarBlueGain.Value++;
                SetWhiteBalance ( null , null );
            }
        }
        #endregion
        #endregion

        #endregion Methods
    }
}
