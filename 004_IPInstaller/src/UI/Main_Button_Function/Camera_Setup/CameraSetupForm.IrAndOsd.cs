/*
 * Runs the IR and on-screen-display tabs of the camera setup form. Control ranges and choices come
 * from the device's attribute limits, and current values are read back from the camera. Most user
 * changes are packed into an IrLedData or CameraOsdData object and sent for the selected channel,
 * with the reply going to UpdateResult. Methods that device callbacks may reach re-enter on the UI
 * thread through Invoke. UpdateGetOsd detaches the change handlers while it fills the page, so
 * loading values does not send them back. The multi-line overlay page is built by SetOsdNewPage
 * and torn down by DisableOsdNewPage or CloseOsdNewPage, which share the edit timer, indices and
 * overlay lists as form state.
 */
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using IP_Installer.Setting;
using IP_Installer.UI.Report;
using IP_Installer.userControl;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;
using Telerik.WinControls.Data;
using Ionic.Zip;
using Telerik.WinControls.Themes;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        #region IR Methods
        /// <summary>
        /// Entry point for sending IR settings. The level buttons and the track bar capture handler
        /// also call it directly with null arguments. Nothing happens when GetDevice returns null.
        /// </summary>
        private void SetIR(object sender, EventArgs e)
        {
            RemoteDevice device = GetDevice();
            // UpdateResult receives the device's reply once the set request completes.
            DelegateCallback3RemoteDeviceAndStringAndObject setCallback = UpdateResult;
            if (device != null)
            {
                SetIRData(device, setCallback);
            }
        }

        /// <summary>
        /// Builds the request from the current control state. A disabled control contributes null
        /// rather than its value: a disabled level bar at 7 sends IrLevel null, while an enabled
        /// one sends "7". IrMode stays unset when nothing is selected in the mode box.
        /// </summary>
        private void SetIRData(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            IrLedData irLedData = new IrLedData();

            if (comboBoxIRMode.SelectedItem != null)
            {
                irLedData.IrMode = comboBoxIRMode.Enabled
                                       ? comboBoxIRMode.SelectedItem.ToString()
                                       : null;
            }

            irLedData.IrLevel = trackBarIRLevel.Enabled
                                    ? trackBarIRLevel.Value.ToString()
                                     : null;

            // The channel is read from SelectedChannel at send time, so the request targets
            // whichever channel is selected when the change is made.
            device.SetIrLedData(irLedData, callback, SelectedChannel());
        }

        /// <summary>
        /// Steps the level down by one and sends at once. At Minimum nothing changes and nothing is
        /// sent; for example, value 0 with minimum 0 is left alone.
        /// </summary>
        private void buttonIRLevelDOWN_Click(object sender, EventArgs e)
        {
            if (trackBarIRLevel.Value > trackBarIRLevel.Minimum)
            {
                trackBarIRLevel.Value--;
                SetIR(null, null);
            }
        }

        /// <summary>
        /// Mirror of the down button: at Maximum the value stays put and no request is made.
        /// </summary>
        private void buttonIRLevelUP_Click(object sender, EventArgs e)
        {
            if (trackBarIRLevel.Value < trackBarIRLevel.Maximum)
            {
                trackBarIRLevel.Value++;
                SetIR(null, null);
            }
        }

        /// <summary>
        /// MouseCaptureChanged fires when the bar releases the mouse, so a drag sends one request
        /// at its end rather than one per intermediate value.
        /// </summary>
        private void TrackBarIrLevelMouseCaptureChanged(object sender, EventArgs e)
        {
            SetIR(null, null);
        }

        /// <summary>
        /// Only the label follows the bar here; sending is left to the capture handler and the
        /// buttons.
        /// </summary>
        private void TrackBarIrLevelValueChanged(object sender, EventArgs e)
        {
            labelIRLevelValue.Text = trackBarIRLevel.Value.ToString();
        }
        #endregion

        #region OSD Methods
        /// <summary>
        /// Greys out the single-line OSD controls and empties the three combo boxes, so SetOsdPage
        /// must run again before the page offers choices. When called off the UI thread, it reposts
        /// itself through Invoke and returns.
        /// </summary>
        private void DisableOsdPage()
        {
            if (comboBoxOsdTitleOverlay.InvokeRequired)
            {
                DelegateCallbackNoArguments delCallbackMethod = DisableOsdPage;
                comboBoxOsdTitleOverlay.Parent.Invoke(delCallbackMethod);
                return;
            }
            comboBoxOsdTitleOverlay.Enabled = false;
            checkBoxOsdCameraTitle.Enabled = false;
            comboBoxOsdTimeDisplay.Enabled = false;
            trackBarOsdTitlePositionX.Enabled = trackBarOsdTitlePositionY.Enabled = false;
            trackBarOsdTimePositionX.Enabled = trackBarOsdTimePositionY.Enabled = false;
            buttonOsdTitlePositionXMinus.Enabled = buttonOsdTitlePositionXPlus.Enabled = false;
            buttonOsdTiltePositionYMinus.Enabled = buttonOsdTiltePositionYPlus.Enabled = false;
            buttonOsdTimePositionXMinus.Enabled = buttonOsdTimePositionXPlus.Enabled = false;
            buttonOsdTimePositionYMinus.Enabled = buttonOsdTimePositionYPlus.Enabled = false;
            // Clearing the items also drops the current selections, so EnableOsd afterwards treats
            // both overlay boxes as having no selection.
            comboBoxOsdTitleOverlay.Items.Clear();
            comboBoxOsdTimeDisplay.Items.Clear();
            comboBoxOsdDateNotation.Items.Clear();
        }

        /// <summary>
        /// Fills the OSD controls from the device's OSD attribute. The title and time lists and the
        /// track bar ranges come from the camera's reported limits, and each group is filled only
        /// when the attribute marks it as supported. Items are added without clearing first, so the
        /// boxes must already be empty, as DisableOsdPage leaves them.
        /// </summary>
        private void SetOsdPage()
        {
            if (comboBoxOsdDateNotation.InvokeRequired)
            {
                DelegateCallbackNoArguments delCallbackMethod = SetOsdPage;
                comboBoxSpecialSharpnessMode.Parent.Invoke(delCallbackMethod);
                return;
            }
            AttributeImageOsd osdAttribute = device.ImageAttributes.Osd;
            if (osdAttribute.UseTilte)
            {
                foreach (string item in osdAttribute.TitleEnable)
                {
                    comboBoxOsdTitleOverlay.Items.Add(item);
                }
                // These ranges are set before any value arrives; SetOsdPosition widens them later
                // if the camera reports a position outside them.
                trackBarOsdTitlePositionX.Minimum = osdAttribute.TitlePositionMinX;
                trackBarOsdTitlePositionX.Maximum = osdAttribute.TitlePositionMaxX;
                trackBarOsdTitlePositionY.Minimum = osdAttribute.TitlePositionMinY;
                trackBarOsdTitlePositionY.Maximum = osdAttribute.TitlePositionMaxY;
            }
            if (osdAttribute.UseTimeDisplay)
            {
                foreach (string item in osdAttribute.TimeEnable)
                {
                    Console.WriteLine(":: Create Time Displaay ComboBox ::");
                    comboBoxOsdTimeDisplay.Items.Add(item);
                }
                foreach (string item in osdAttribute.TimeFormat)
                {
                    comboBoxOsdDateNotation.Items.Add(item);
                }
                
                trackBarOsdTimePositionX.Minimum = osdAttribute.TimePositionMinX;
                trackBarOsdTimePositionX.Maximum = osdAttribute.TimePositionMaxX;
                trackBarOsdTimePositionY.Minimum = osdAttribute.TimePositionMinY;
                trackBarOsdTimePositionY.Maximum = osdAttribute.TimePositionMaxY;
            }
        }

        /// <summary>
        /// Requests the current OSD settings for the selected channel; the answer arrives
        /// asynchronously in UpdateGetOsd.
        /// </summary>
        private void GetOsdData()
        {
            RemoteDevice device = GetDevice();
            DelegateCallback3RemoteDeviceAndStringAndObject getCallback = UpdateGetOsd;
            if (device != null)
            {
                device.GetCameraOsdData(getCallback, SelectedChannel());
            }
        }

        /// <summary>
        /// Applies OSD values read from the camera to the controls. A "Fail" message or null data
        /// shows a message box and leaves the controls as they were.
        /// </summary>
        public void UpdateGetOsd(RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxOsdTitleOverlay.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject delCallbackMethod = UpdateGetOsd;
                comboBoxOsdTitleOverlay.Parent.Invoke(delCallbackMethod, device, resultMessage, arg);
                return;
            }
			
			if (resultMessage.Equals("Fail") || arg == null)
			{
				CustomMessageBox.Show(this, "Fail", "Close");
				return;
			}
			
            #region
            CameraOsdData cameraOsdData = arg as CameraOsdData;
            if (cameraOsdData != null)
            {
                // Change handlers are detached while values are written, so filling the page does
                // not fire SetOsd and send the same values straight back. They are reattached
                // after the block.
                comboBoxOsdTitleOverlay.SelectedIndexChanged -= ComboBoxOsdTitleOverlaySelectedIndexChanged;
                comboBoxOsdTimeDisplay.SelectedIndexChanged -= ComboBoxOsdTimeDisplaySelectedIndexChanged;
                comboBoxOsdDateNotation.SelectedIndexChanged -= ComboBoxOsdDateNotationSelectedIndexChanged;
                textBoxOsdCameraTitle.TextChanged -= TextBoxOsdCameraTitleTextChanged;
                // The selected channel number, as a string, is looked up in the device's list of
                // OSD-capable channels. A channel that is not listed gets the page disabled
                // instead of filled.
                if (device.ImageAttributes.Osd.AbleChannel.Contains(SelectedChannel().ToString()))
                {
                    // FindStringExact returns -1 when the camera's value is not among the items,
                    // which clears the selection. EnableOsd then disables that box and its
                    // dependent controls.
                    comboBoxOsdTitleOverlay.SelectedIndex = comboBoxOsdTitleOverlay.FindStringExact(cameraOsdData.TitleEnable);
                    textBoxOsdCameraTitle.Text = cameraOsdData.Title;
                    SetOsdPosition(trackBarOsdTitlePositionX, cameraOsdData.TitlePositionX);
                    SetOsdPosition(trackBarOsdTitlePositionY, cameraOsdData.TitlePositionY);
                    comboBoxOsdTimeDisplay.SelectedIndex = comboBoxOsdTimeDisplay.FindStringExact(cameraOsdData.TimeEnable);
                    comboBoxOsdDateNotation.SelectedIndex = comboBoxOsdDateNotation.FindStringExact(cameraOsdData.TimeFormat);
                    SetOsdPosition(trackBarOsdTimePositionX, cameraOsdData.TimePositionX);
                    SetOsdPosition(trackBarOsdTimePositionY, cameraOsdData.TimePositionY);
                    // Runs after all values are set, because it derives enabled states from the
                    // selections just made.
                    EnableOsd();
                }
                else
                {
                    DisableOsdPage();
                }
            }
            comboBoxOsdTitleOverlay.SelectedIndexChanged += ComboBoxOsdTitleOverlaySelectedIndexChanged;
            comboBoxOsdTimeDisplay.SelectedIndexChanged += ComboBoxOsdTimeDisplaySelectedIndexChanged;
            comboBoxOsdDateNotation.SelectedIndexChanged += ComboBoxOsdDateNotationSelectedIndexChanged;
            textBoxOsdCameraTitle.TextChanged += TextBoxOsdCameraTitleTextChanged;
            // The four labels are resynchronised with their bars whichever branch ran above,
            // including when the page was disabled.
            labelOsdTitlePositionXValue.Text = trackBarOsdTitlePositionX.Value.ToString();
            labelOsdTitlePositionYValue.Text = trackBarOsdTitlePositionY.Value.ToString();
            labelOsdTimePositionXValue.Text = trackBarOsdTimePositionX.Value.ToString();
            labelOsdTimePositionYValue.Text = trackBarOsdTimePositionY.Value.ToString();
            #endregion
        }

        // The position track bars are widened to take any value the camera reports before Value is
        // set, because setting Value outside Minimum..Maximum throws; for example, with range 0..100
        // and a reported X of 120, Maximum becomes 120 and the bar shows 120. A missing or
        // non-numeric value is skipped.
        private void SetOsdPosition(TrackBar trackBar, string value)
        {
            int position;
            if (int.TryParse(value, out position))
            {
                if (position < trackBar.Minimum)
                    trackBar.Minimum = position;
                else if (position > trackBar.Maximum)
                    trackBar.Maximum = position;
                trackBar.Value = position;
            }
        }

        /// <summary>
        /// Enables or disables the title group as a unit. Disabling also unchecks the title check
        /// box, which makes the text box read-only and keeps SetOsdData from filling Title.
        /// </summary>
        private void EnableCameraTitle(bool bEnable)
        {
            trackBarOsdTitlePositionX.Enabled = textBoxOsdCameraTitle.Enabled =
            trackBarOsdTitlePositionY.Enabled = checkBoxOsdCameraTitle.Enabled = bEnable;
            buttonOsdTitlePositionXMinus.Enabled = buttonOsdTitlePositionXPlus.Enabled =
            buttonOsdTiltePositionYMinus.Enabled = buttonOsdTiltePositionYPlus.Enabled = bEnable;
            if (!checkBoxOsdCameraTitle.Enabled)
            {
                checkBoxOsdCameraTitle.Checked = false;
            }
        }

        /// <summary>
        /// Same for the date and time group; the time display combo box itself is handled by
        /// EnableOsd.
        /// </summary>
        private void EnableCameraDateTime(bool bEnable)
        {
            trackBarOsdTimePositionX.Enabled = comboBoxOsdDateNotation.Enabled = trackBarOsdTimePositionY.Enabled = bEnable;
            buttonOsdTimePositionXMinus.Enabled = buttonOsdTimePositionXPlus.Enabled =
            buttonOsdTimePositionYMinus.Enabled = buttonOsdTimePositionYPlus.Enabled = bEnable;
        }

        /// <summary>
        /// Derives enabled states from the two overlay selections. No selection disables the
        /// overlay box and its group; the item text "False" keeps the box usable but disables its
        /// group; any other item enables the group. For example, choosing "False" for the title
        /// overlay greys out the title text and positions but still lets the user pick another
        /// value.
        /// </summary>
        private void EnableOsd()
        {
            comboBoxOsdTitleOverlay.Enabled = true;
            comboBoxOsdTimeDisplay.Enabled = true;
            if (comboBoxOsdTitleOverlay.SelectedItem == null)
            {
                comboBoxOsdTitleOverlay.Enabled = false;
                EnableCameraTitle(false);
            }
            else if (comboBoxOsdTitleOverlay.SelectedItem.ToString() == "False")
            {
                EnableCameraTitle(false);
            }
            else
            {
                EnableCameraTitle(true);
            }
            if (comboBoxOsdTimeDisplay.SelectedItem == null)
            {
                comboBoxOsdTimeDisplay.Enabled = false;
                EnableCameraDateTime(false);
            }
            else if (comboBoxOsdTimeDisplay.SelectedItem.ToString() == "False")
            {
                EnableCameraDateTime(false);
            }
            else
            {
                EnableCameraDateTime(true);
            }
        }

        /// <summary>
        /// Enabled states are updated before sending, because SetOsdData sends null for any control
        /// that EnableOsd has just disabled.
        /// </summary>
        private void ComboBoxOsdTitleOverlaySelectedIndexChanged(object sender, EventArgs e)
        {
            EnableOsd();
            SetOsd(null, null);
        }

        private void ComboBoxOsdTimeDisplaySelectedIndexChanged(object sender, EventArgs e)
        {
            EnableOsd();
            SetOsd(null, null);
        }

        /// <summary>
        /// Each position button moves its bar by one step within range and sends immediately. At a
        /// limit it does nothing; for example, X at Minimum 0 stays 0 and no request is made.
        /// </summary>
        private void ButtonOsdTitlePositionXMinusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTitlePositionX.Value > trackBarOsdTitlePositionX.Minimum)
            {
                trackBarOsdTitlePositionX.Value--;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTitlePositionXPlusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTitlePositionX.Value < trackBarOsdTitlePositionX.Maximum)
            {
                trackBarOsdTitlePositionX.Value++;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTiltePositionYMinusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTitlePositionY.Value > trackBarOsdTitlePositionY.Minimum)
            {
                trackBarOsdTitlePositionY.Value--;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTiltePositionYPlusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTitlePositionY.Value < trackBarOsdTitlePositionY.Maximum)
            {
                trackBarOsdTitlePositionY.Value++;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTimePositionXMinusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTimePositionX.Value > trackBarOsdTimePositionX.Minimum)
            {
                trackBarOsdTimePositionX.Value--;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTimePositionXPlusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTimePositionX.Value < trackBarOsdTimePositionX.Maximum)
            {
                trackBarOsdTimePositionX.Value++;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTimePositionYMinusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTimePositionY.Value > trackBarOsdTimePositionY.Minimum)
            {
                trackBarOsdTimePositionY.Value--;
                SetOsd(null, null);
            }
        }

        private void ButtonOsdTimePositionYPlusClick(object sender, EventArgs e)
        {
            if (trackBarOsdTimePositionY.Value < trackBarOsdTimePositionY.Maximum)
            {
                trackBarOsdTimePositionY.Value++;
                SetOsd(null, null);
            }
        }

        /// <summary>
        /// The position bars' ValueChanged handlers only refresh their labels; sending happens on
        /// mouse release or from the buttons.
        /// </summary>
        private void TrackBarOsdTitlePositionXValueChanged(object sender, EventArgs e)
        {
            labelOsdTitlePositionXValue.Text = trackBarOsdTitlePositionX.Value.ToString();
        }

        /// <summary>
        /// Sends once when a drag on the title X bar ends.
        /// </summary>
        private void TrackBarOsdTitlePositionXMouseCaptureChanged(object sender, EventArgs e)
        {
            SetOsd(null, null);
        }

        private void TrackBarOsdTitlePositionYValueChanged(object sender, EventArgs e)
        {
            labelOsdTitlePositionYValue.Text = trackBarOsdTitlePositionY.Value.ToString();
        }

        private void TrackBarOsdTitlePositionYMouseCaptureChanged(object sender, EventArgs e)
        {
            SetOsd(null, null);
        }

        private void TrackBarOsdTimePositionXValueChanged(object sender, EventArgs e)
        {
            labelOsdTimePositionXValue.Text = trackBarOsdTimePositionX.Value.ToString();
        }

        private void TrackBarOsdTimePositionXMouseCaptureChanged(object sender, EventArgs e)
        {
            SetOsd(null, null);
        }

        private void TrackBarOsdTimePositionYValueChanged(object sender, EventArgs e)
        {
            labelOsdTimePositionYValue.Text = trackBarOsdTimePositionY.Value.ToString();
        }

        private void TrackBarOsdTimePositionYMouseCaptureChanged(object sender, EventArgs e)
        {
            SetOsd(null, null);
        }

        /// <summary>
        /// Unlike the two overlay boxes, the date notation does not affect other controls, so it
        /// sends without calling EnableOsd.
        /// </summary>
        private void ComboBoxOsdDateNotationSelectedIndexChanged(object sender, EventArgs e)
        {
            SetOsd(null, null);
        }

        /// <summary>
        /// Common send path for every OSD control; nothing is sent when there is no device.
        /// </summary>
        private void SetOsd(object sender, EventArgs e)
        {
            RemoteDevice device = GetDevice();
            DelegateCallback3RemoteDeviceAndStringAndObject setcallback = UpdateResult;
            if (device != null)
            {
                SetOsdData(device, setcallback);
            }
        }

        /// <summary>
        /// While the title check box is ticked, each keystroke sends the whole OSD; otherwise the
        /// text is only held in the box.
        /// </summary>
        private void TextBoxOsdCameraTitleTextChanged(object sender, EventArgs e)
        {
            if (checkBoxOsdCameraTitle.Checked)
            {
                SetOsd(null, null);
            }
        }

        /// <summary>
        /// The check box gates editing: unticking it makes the text read-only, and SetOsdData then
        /// leaves Title unset.
        /// </summary>
        private void CheckBoxOsdCameraTitleCheckedChanged(object sender, EventArgs e)
        {
            textBoxOsdCameraTitle.ReadOnly = !checkBoxOsdCameraTitle.Checked;
        }

        /// <summary>
        /// Builds CameraOsdData with the same rule as IR. Disabled controls give null, combo boxes
        /// without a selection leave their field unset, and positions go as decimal text, so an X
        /// bar at 12 gives "12". Title is filled only while the check box is ticked.
        /// </summary>
        private void SetOsdData(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            CameraOsdData cameraOsdData = new CameraOsdData();
            #region
            Console.WriteLine("::SET OSD ::");
            if (comboBoxOsdTitleOverlay.SelectedItem != null)
            {
                cameraOsdData.TitleEnable = comboBoxOsdTitleOverlay.Enabled
                                                ? comboBoxOsdTitleOverlay.SelectedItem.ToString()
                                                : null;
            }
            if (checkBoxOsdCameraTitle.Checked)
            {
                cameraOsdData.Title = textBoxOsdCameraTitle.Enabled 
                                            ? textBoxOsdCameraTitle.Text 
                                            : null;
            }
            cameraOsdData.TitlePositionX = trackBarOsdTitlePositionX.Enabled
                                               ? trackBarOsdTitlePositionX.Value.ToString()
                                               : null;
            cameraOsdData.TitlePositionY = trackBarOsdTitlePositionY.Enabled
                                               ? trackBarOsdTitlePositionY.Value.ToString()
                                               : null;
            if (comboBoxOsdTimeDisplay.SelectedItem != null)
            {
                cameraOsdData.TimeEnable = comboBoxOsdTimeDisplay.Enabled
                                               ? comboBoxOsdTimeDisplay.SelectedItem.ToString()
                                               : null;
            }
            if (comboBoxOsdDateNotation.SelectedItem != null)
            {
                cameraOsdData.TimeFormat = comboBoxOsdDateNotation.Enabled
                                               ? comboBoxOsdDateNotation.SelectedItem.ToString()
                                               : null;
            }
            cameraOsdData.TimePositionX = trackBarOsdTimePositionX.Enabled
                                              ? trackBarOsdTimePositionX.Value.ToString()
                                              : null;
            cameraOsdData.TimePositionY = trackBarOsdTimePositionY.Enabled
                                              ? trackBarOsdTimePositionY.Value.ToString()
                                              : null;
            device.SetCameraOsdData(cameraOsdData, callback, SelectedChannel());
            #endregion
        }
        #region Multi Line OSD Function
        /// <summary>
        /// Stops and releases the multi-line page's edit timer. It does nothing when there is no
        /// timer, so repeated calls are harmless.
        /// </summary>
        private void CloseOsdNewPage()
        {
            if(cellVaiueTimer != null)
            {
                cellVaiueTimer.Stop();
                cellVaiueTimer.Dispose();
                cellVaiueTimer = null;
            }
        }

        /// <summary>
        /// Tears down the multi-line overlay page: it stops the timer, detaches grid and button
        /// handlers, drops the option combo box references, resets the indices and lists, and
        /// removes all grid rows, columns and option panel controls. Detaching here keeps the next
        /// SetOsdNewPage from subscribing the same handlers a second time.
        /// </summary>
        private void DisableOsdNewPage()
        {
            #region
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallbackNoArguments delCallbackMethod = DisableOsdNewPage;
                radTitleGridview.Parent.Invoke(delCallbackMethod);
                return;
            }

            if (cellVaiueTimer != null)
            {
                cellVaiueTimer.Stop();
                cellVaiueTimer.Dispose();
                cellVaiueTimer = null;
            }

            radTitleGridview.CellBeginEdit -= RadTitleGridview_CellBeginEdit;
            radTitleGridview.CellEndEdit -= RadTitleGridview_CellEndEdit;
            radTitleGridview.ValueChanging -= RadTitleGridview_ValueChanging;
            radTitleGridview.ToolTipTextNeeded -= RadTitleGridview_ToolTipTextNeeded;
            radTitleGridview.CommandCellClick -= radGridView1_CommandCellClick;
            radTitleGridview.CellFormatting -= radTitleGridview_CellFormatting;
            radTitleGridview.CellValueChanged -= RadTitleGridview_CellValueChanged;
            radTimeGridview.CellValueChanged -= RadTimeGridview_CellValueChanged;
            radTimeGridview.ToolTipTextNeeded -= RadTimeGridview_ToolTipTextNeeded;
            radTimeGridview.ValueChanged -= RadTimeGridview_ValueChanged;

            // Only the references are cleared here; the controls themselves leave the panel
            // through the Controls.Clear call at the end.
            this.sizeComboBox = null;
            this.colorComboBox = null;
            this.transparencyComboBox = null;

            isPreview = false;

            DoubleBuffered = false;
            this.addTitleButton.Enabled = false;

            addTitleButton.Click -= AddTitleButton_Click;
            titleCheckBox.CheckedChanged -= TitleCheckBox_CheckedChanged;
            timeCheckBox.CheckedChanged -= TimeCheckBox_CheckedChanged;

            // The indices go back to zero so that a later rebuild starts counting afresh.
            addUpdate_idx = 0;
            remove_idx = 0;

            // The lists are null if the page was never built, hence the checks before clearing.
            if(deviceOSDList !=null)
                deviceOSDList.Clear();   
            if(oldList !=null)
                oldList.Clear();
            if(removeList !=null)
                removeList.Clear();

            radTitleGridview.Rows.Clear();
            radTitleGridview.Columns.Clear();
            radTimeGridview.Rows.Clear();
            radTimeGridview.Columns.Clear();
            tableLayoutPanel1.Controls.Clear();
        #endregion
        }

        /// <summary>
        /// Builds the multi-line overlay page on the UI thread, in a fixed order. First come the
        /// state lists and handlers, then the device language and attributes, then the grids and
        /// option controls. Header translation follows, because it addresses grid columns that
        /// exist only once the grids are built. Then come the position ranges, the initial read
        /// from the camera, and finally the edit timer.
        /// </summary>
        private void SetOsdNewPage()
        {
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallbackNoArguments delCallbackMethod = SetOsdNewPage;
                radTitleGridview.Parent.Invoke(delCallbackMethod);
                return;
            }

            try
            {
                isPreview = false;
                // Fresh collections are created on every build, so nothing from an earlier device
                // or channel carries over.
                deviceOSDList = new Dictionary<string, List<CameraMultiLineOverlayData>>();
                oldList = new List<CameraMultiLineOverlayData>();
                removeList = new List<CameraMultiLineOverlayData>();

                DoubleBuffered = true;
                this.addTitleButton.Enabled = false;
                addTitleButton.Click += AddTitleButton_Click;
                titleCheckBox.CheckedChanged += TitleCheckBox_CheckedChanged;
                timeCheckBox.CheckedChanged += TimeCheckBox_CheckedChanged;
                radTitleGridview.CellBeginEdit += RadTitleGridview_CellBeginEdit;
                radTitleGridview.CellEndEdit += RadTitleGridview_CellEndEdit;

                if (GetDevice() != null)
                {
                    deviceLanguage = GetDevice().DeviceLanguage;

                    RemoteDevice device = this.GetDevice();
                    if (device != null)
                    {
                        multiLineOverlayData = device.ImageAttributes.MultiLineOverlay;
                    }
                }

                listview_idx = 0;
                addUpdate_idx = 0;
                remove_idx = 0;
                isIgnore = false;
                isSetOsdNewPage = true;

                // With more than one entry in the attribute's Index list, the second entry becomes
                // MAX_INDEX. With zero or one entry, MAX_INDEX keeps whatever value it already
                // had.
                if (device.ImageAttributes.MultiLineOverlay.Index.Count > 1)
                {
                    MAX_INDEX = device.ImageAttributes.MultiLineOverlay.Index[1];
                }

                SetTitleGridView();

                SetTimeGridView();

                SetOption();

                MulitLineOverlayTranslateFormLanguage();

                SetPositionValues();

                // Loads the camera's current overlay lines into the grids that were just built.
                GetMultiLineOverlayData(this.GetDevice(), true);

                // The counter starts at -1. CellEndEdit resets it to 0 after each edit, and the
                // tick handler runs every 100 ms.
                cellVaiueTimerCNT = -1;
                cellVaiueTimer = new Timer();
                cellVaiueTimer.Interval = 100;
                cellVaiueTimer.Tick += new EventHandler(CellVaiueTimer_Tick);
                cellVaiueTimer.Start();
            }
            catch
            {

                // Rethrows the caught exception unchanged, keeping its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Saves the first cell's text before editing starts, so CellEndEdit can restore it.
        /// isIgnore stays true until CellEndEdit clears it.
        /// </summary>
        private void RadTitleGridview_CellBeginEdit(object sender, GridViewCellCancelEventArgs e)
        {
            if (e.Row.Cells[0] != null && e.Row.Cells[0].Value != null)
            {
                currentEditText = e.Row.Cells[0].Value.ToString();
            }

            isIgnore = true;
        }

        /// <summary>
        /// Ends an edit: it clears isIgnore, resets the timer counter to 0 and restores the saved
        /// text if the first cell was left blank. For example, editing "Gate 1" to "   " puts "Gate
        /// 1" back, while editing it to "Gate 2" keeps the new text.
        /// </summary>
        private void RadTitleGridview_CellEndEdit(object sender, GridViewCellEventArgs e)
        {
            isIgnore = false;
            cellVaiueTimerCNT = 0;

            if (e.Row.Cells[0] != null && e.Row.Cells[0].Value == null)
            {
                e.Row.Cells[0].Value = currentEditText;
                return;
            }
            else if (string.IsNullOrEmpty(e.Row.Cells[0].Value.ToString().Trim()))
            {
                e.Row.Cells[0].Value = currentEditText;
            }
        }


        /// <summary>
        /// Sets the translated captions of the multi-line page. Grid columns are addressed by
        /// position, columns 1 to 3 of the title grid and 0 to 3 of the time grid, so this depends
        /// on the column order the grid builders create. Title column 0 gets no header here.
        /// </summary>
        private void MulitLineOverlayTranslateFormLanguage()
        {
            titleLabel.Text = MultilingualOperation.GetTransText("Title overlay");
            // A translation containing "&amp;" becomes "&&" after the replace.
            dateTimeLabel.Text = MultilingualOperation.GetTransText("Date & Time overlay").Replace("amp;", "&");
            titleCheckBox.Text = MultilingualOperation.GetTransText("Use");
            timeCheckBox.Text = MultilingualOperation.GetTransText("Use");
            addTitleButton.Text = MultilingualOperation.GetTransText("Add");
            optionLabel.Text = MultilingualOperation.GetTransText("Options (Options)");

            if (radTitleGridview.Columns[1] != null)
            {
                radTitleGridview.Columns[1].HeaderText = MultilingualOperation.GetTransText("Position X");
            }
            if (radTitleGridview.Columns[2] != null)
            {
                radTitleGridview.Columns[2].HeaderText = MultilingualOperation.GetTransText("Position Y");
            }
            if (radTitleGridview.Columns[3] != null)
            {
                radTitleGridview.Columns[3].HeaderText = MultilingualOperation.GetTransText("Delete");
            }

            if (radTimeGridview.Columns[0] != null)
            {
                radTimeGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Weekday overlay");
            }
            if (radTimeGridview.Columns[1] != null)
            {
                radTimeGridview.Columns[1].HeaderText = MultilingualOperation.GetTransText("Format");
            }
            if (radTimeGridview.Columns[2] != null)
            {
                radTimeGridview.Columns[2].HeaderText = MultilingualOperation.GetTransText("Position X");
            }
            if (radTimeGridview.Columns[3] != null)
            {
                radTimeGridview.Columns[3].HeaderText = MultilingualOperation.GetTransText("Position Y");
            }

            // The option labels are checked for null because they may not exist when this runs.
            if (sizeLabel != null)
            {
                sizeLabel.Text = MultilingualOperation.GetTransText("Size");
            }

            if (colorLabel != null)
            {
                colorLabel.Text = MultilingualOperation.GetTransText("Color");
            }

            if (transparencyLabel != null)
            {
                transparencyLabel.Text = MultilingualOperation.GetTransText("Transparency");
            }
        }
        #endregion
        #endregion
    }
}
