/*
 * Handles the apply side of the motion-detection settings form. It keeps each sensitivity and
 * duration track bar in step with its text box, and it resets and reloads the controls when the
 * user switches tabs or channels. On Apply, it builds a per-tab settings object from the controls
 * and sends it to every checked grid row whose device is found. The selected tab's Name drives
 * every switch, so tab Names must match the case labels exactly. buttonApply_Click disables the
 * controls and re-enables them itself only when successCount plus failCount already equals
 * totalCount. The Water tab gets one generated button row per WaterRemove_Type, and each button
 * reuses the Apply handler, whose sender Name selects the aux command.
 */
using IP_Installer.Common;
using IP_Installer.Packet;
using IP_Installer.HTTP;
using IP_Installer.MultiLanguage;
using IP_Installer.Device;
using IP_Installer.Log;
using IP_Installer.Setting;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using IP_Installer.Report;
using IP_Installer.UI.Sub_Form;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        /// <summary>
        /// Copies a track bar's value into its paired text box. The value is first pulled into
        /// [Minimum, Maximum]. The pair is then found from the selected tab's Name together with
        /// the track bar's Name, so a track bar on a tab other than the selected one updates
        /// nothing. The Object tab has only a duration pair.
        /// </summary>
        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            RadTrackBar trackBar = sender as RadTrackBar;
            if (trackBar != null)
            {
                if (trackBar.Value < trackBar.Minimum)
                {
                    trackBar.Value = trackBar.Minimum;
                }
                if (trackBar.Value > trackBar.Maximum)
                {
                    trackBar.Value = trackBar.Maximum;
                }
                // With no selected tab no pair can be chosen, so nothing is copied.
                if (tabControl1.SelectedTab != null)
                {
                    switch (tabControl1.SelectedTab.Name)
                    {
                        case "Motion":
                            if (trackBar.Name.Equals("motionSensTrackBar"))
                            {
                                // Writing Text here can raise TextBox_TextChanged for the paired
                                // box, which parses the text back and sets this same track bar
                                // again.
                                motionSensTextBox.Text = trackBar.Value.ToString();
                                return;
                            }
                            else if(trackBar.Name.Equals("motionDurationTrackBar"))
                            {
                                motionDurationTextBox.Text = trackBar.Value.ToString();
                                return;
                            } 
                            break;
                        case "Tampering":
                            if (trackBar.Name.Equals("tamperingSensTrackBar"))
                            {
                                tamperingSensTextBox.Text = trackBar.Value.ToString();
                                return;
                            }
                            else if (trackBar.Name.Equals("tamperingDurationTrackBar"))
                            {
                                tamperingDurationTextBox.Text = trackBar.Value.ToString();
                                return;
                            } 
                            break;
                        case "Defocus":
                            if (trackBar.Name.Equals("defocusSensTrackBar"))
                            {
                                defocusSensTextBox.Text = trackBar.Value.ToString();
                                return;
                            }
                            else if(trackBar.Name.Equals("defocusDurationTrackBar"))
                            {
                                defocusDurationTextBox.Text = trackBar.Value.ToString();
                                return;
                            } 
                            break;
                        case "Object":
                            if (trackBar.Name.Equals("objectDurationTrackBar"))
                            {
                                objectDurationTextBox.Text = trackBar.Value.ToString();
                            } 
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Works in the opposite direction to TrackBar_ValueChanged. It finds the track bar paired
        /// with the edited text box on the selected tab, then validates the text. Text that
        /// TextUtils.IsNumeric rejects resets both controls to the track bar's Minimum. Numeric
        /// text outside the range is rewritten to the nearest bound before it is pushed into the
        /// track bar.
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {

            #region value of the text box change
            RadTrackBar track = null;
            TextBox txt = sender as TextBox;
            if (txt != null && tabControl1.SelectedTab != null)
            {
                switch (tabControl1.SelectedTab.Name)
                {
                    case "Motion":
                        if (txt.Name.Equals("motionSensTextBox"))
                        {
                            track = motionSensTrackBar;
                        }
                        else if (txt.Name.Equals("motionDurationTextBox"))
                        {
                            track = motionDurationTrackBar;
                        }
                        break;
                    case "Tampering":
                        if (txt.Name.Equals("tamperingSensTextBox"))
                        {
                            track = tamperingSensTrackBar;
                        }
                        else if (txt.Name.Equals("tamperingDurationTextBox"))
                        {
                            track = tamperingDurationTrackBar;
                        }
                        break;
                    case "Defocus":
                        if (txt.Name.Equals("defocusSensTextBox"))
                        {
                            track = defocusSensTrackBar;
                        }
                        else if (txt.Name.Equals("defocusDurationTextBox"))
                        {
                            track = defocusDurationTrackBar;
                        }
                        break;
                    case "Object":
                        if (txt.Name.Equals("objectDurationTextBox"))
                        {
                           track = objectDurationTrackBar;
                        }
                        break;
                    default:
                        break;
                }

                // A text box with no pair on the selected tab is left exactly as typed.
                if (track != null)
                {
                    // On rejected text both the box and the track bar fall back to Minimum, and
                    // the handler returns without parsing.
                    if (!TextUtils.IsNumeric(txt.Text))
                    { 
                        txt.Text = track.Minimum.ToString();

                        if (track != null)
                        {
                           track.Value = track.Minimum; 
                        }
                        return;
                    }
                    else
                    {
                        int value = int.Parse(txt.Text);
                        if (value > track.Maximum)
                        { 
                            // Rewriting Text re-enters this handler with the bound, so the nested
                            // call also sets the track bar. Example with range 1..100: typing 150
                            // makes the text "100", the nested call sets Value to 100, and this
                            // call then parses "100" again below.
                            txt.Text = track.Maximum.ToString();
                        }
                        if (value < track.Minimum)
                        {
                            txt.Text = track.Minimum.ToString();
                        }

                        if (track != null)
                        {
                            // The text is parsed again rather than reusing value, so the clamped
                            // bound reaches the track bar instead of the typed number.
                            track.Value = int.Parse(txt.Text);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Adds one row to the water-removal group box for the given type, at the panelLocation
        /// chosen by the caller. Control names are built from the enum name with panel_, label_ and
        /// button_ prefixes. The label text is the translation of the enum name without its last
        /// two characters, for example HeaterOn gives the key Heater. Every button created here is
        /// wired to buttonApply_Click, which on the Water tab passes the clicked button's Name to
        /// SetExecuteAuxType.
        /// </summary>
        private void CreateWaterRemove(WaterRemove_Type type, Point panelLocation)
        {
            Panel panel = new Panel();
            panel.Location = panelLocation;
            panel.Name = "panel_" + type.ToString();
            panel.Size = new Size(367, 31);

            Label titleLabel = new Label();
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            titleLabel.Location = new Point(3, 8);
            titleLabel.Name = "label_" + type.ToString();
            titleLabel.Size = new Size(44, 14);
            titleLabel.Text = MultilingualOperation.GetTransText(type.ToString().Substring(0, type.ToString().Length - 2));
            titleLabel.TextAlign = ContentAlignment.TopCenter; 
            titleLabel.Font = new Font("Tahoma", 9.25F);

            panel.Controls.Add(titleLabel);

            // HeaterOn alone gets two buttons, OFF at x=239 and ON at x=154, named
            // button_HeaterOff and button_HeaterOn, so the Apply handler receives a distinct name
            // for each. Every other type gets a single wider Run button named button_ plus the
            // enum name.
            if (type == WaterRemove_Type.HeaterOn)
            {
                Button disableButton = new Button();
                disableButton.Font = new Font("Tahoma", 9F);
                disableButton.Location = new Point(239, 3);
                disableButton.Name = "button_HeaterOff";
                disableButton.Size = new Size(75, 25);
                disableButton.Text = MultilingualOperation.GetTransText("OFF");
                disableButton.UseVisualStyleBackColor = true;
                disableButton.Font = new Font("Tahoma", 9.25F);
                disableButton.Click += new EventHandler(buttonApply_Click);


                Button enableButton = new Button();
                enableButton.Font = new Font("Tahoma", 9F);
                enableButton.Location = new Point(154, 3);
                enableButton.Name = "button_HeaterOn";
                enableButton.Size = new Size(75, 25);
                enableButton.Text = MultilingualOperation.GetTransText("ON");
                enableButton.UseVisualStyleBackColor = true;
                enableButton.Font = new Font("Tahoma", 9.25F);
                enableButton.Click += new EventHandler(buttonApply_Click);

                panel.Controls.Add(disableButton);
                panel.Controls.Add(enableButton);

            }
            else
            {
                Button button = new Button();
                button.Font = new Font("Tahoma", 9F);
                button.Location = new Point(154, 3);
                button.Name = "button_" + type.ToString();
                button.Size = new Size(160, 25);
                button.Text = MultilingualOperation.GetTransText("Run");
                button.UseVisualStyleBackColor = true;
                button.Font = new Font("Tahoma", 9.25F);
                button.Click += new EventHandler(buttonApply_Click);

                panel.Controls.Add(button);
            }

            // The group box does no layout of its own, so rows depend on the caller's
            // panelLocation to stay apart.
            groupBoxWaterRemove.Controls.Add(panel);
        }

        /// <summary>
        /// Reloads per-device settings after the channel changes. When raised off the UI thread,
        /// the handler moves itself onto it. It then ignores a repeat of the channel it last
        /// handled, clears the preview areas of the old channel, and calls finishGetinfo for each
        /// grid row whose device is found and logged in.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (GridView.InvokeRequired || comboBoxChannel.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs function = new
                DelegateCallback2ObjectAndEventArgs(comboBoxChannel_SelectedIndexChanged);
                // Invoking on GridView.Parent runs this same handler again on the UI thread with
                // the original sender and args. The return keeps the off-thread call from touching
                // any control.
                GridView.Parent.Invoke(function, new object[] { sender, e });
                return;
            }

            System.Console.WriteLine("ChannelSelect");

            // Prevent duplicate running of events generated twice
            if (previousChannel == comboBoxChannel.SelectedIndex)
            {
                return;
            }

            // Cleanup the areas created on the existing Video after selecting a new Channel
            DisposePreview();

            foreach (GridViewDataRowInfo dataItem in GridView.Rows)
            {
                if (dataItem.Cells["MacAddress"] != null && dataItem.Cells["MacAddress"].Value != null)
                {
                    RemoteDevice device;
                    // Devices are looked up by the row's MacAddress under the VideoSetup form
                    // type, and any non-zero code skips the row without a message.
                    var errorReturnValue = deviceManager.GetDevice(dataItem.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.VideoSetup);

                    if (errorReturnValue == 0)
                    {
                        if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                        {
                            // renewComponent is cleared before each finishGetinfo call, so every
                            // reload triggered by a channel switch runs with it false.
                            renewComponent = false;
                            finishGetinfo(device);
                        }
                    }
                }
            }

            // Recorded only after the reload loop, and only by the UI-thread pass, so the
            // duplicate check compares against the last channel actually reloaded.
            previousChannel = comboBoxChannel.SelectedIndex;
        }

        /// <summary>
        /// Resets the form when the user switches tabs. It clears every row's result and tags,
        /// reloads each logged-in device's current values for the new tab through setCurrentValue,
        /// then unchecks the tab's radio buttons and check boxes so nothing is applied until the
        /// user chooses again.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (tabControl1.SelectedTab == null)
            {
                return;
            }

            ClearGridViewItem();


            RemoteDevice device = null;
            foreach (GridViewDataRowInfo dataItem in GridView.Rows)
            {
                if (dataItem.Cells["MacAddress"] != null && dataItem.Cells["MacAddress"].Value != null)
                {
                    var errorReturnValue = deviceManager.GetDevice(dataItem.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.VideoSetup);

                    if (errorReturnValue == 0)
                    {
                        CommonEnum.DeviceLoginStatus loginStatus = device.LoginStatus;
                        if (loginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                        {
                            setCurrentValue(device, dataItem);
                        }
                    }
                }
            }

            // A tab whose Name contains Water has no Apply action of its own; its generated
            // buttons act instead.
            if (tabControl1.SelectedTab.Name.Contains("Water"))
            {
                buttonApply.Enabled = false;
            }
            else
            {
                buttonApply.Enabled = true;
            }

            switch (tabControl1.SelectedTab.Name)
            {
                case "Motion":
                    // With both radio buttons unchecked, Enable is left unset when applying, and
                    // ValidationBranchFunction then depends on the sensitivity value.
                    motionEnable.Checked = false;
                    motionDisable.Checked = false;

                    // Raises a track bar value sitting below Minimum up to it, then copies it to
                    // the text box; a value above Maximum is not touched here.
                    motionSensTrackBar.Value = motionSensTrackBar.Value < motionSensTrackBar.Minimum ? motionSensTrackBar.Minimum : motionSensTrackBar.Value;
                    motionSensTextBox.Text = motionSensTrackBar.Value.ToString();
                    
                    // The duration pair is refreshed only while its panel is enabled; a disabled
                    // duration panel keeps its old text.
                    if (motionDurationpanel.Enabled == true)
                    {
                        motionDurationTrackBar.Value = motionDurationTrackBar.Value < motionDurationTrackBar.Minimum ? motionDurationTrackBar.Minimum : motionDurationTrackBar.Value;
                        motionDurationTextBox.Text = motionDurationTrackBar.Value.ToString();
                    }
                    break;
                case "Tampering":
                    tamperingEnable.Checked = false;
                    tamperingDisable.Checked = false;

                    tamperingSensTrackBar.Value = tamperingSensTrackBar.Value < tamperingSensTrackBar.Minimum ? tamperingSensTrackBar.Minimum : tamperingSensTrackBar.Value;
                    tamperingSensTextBox.Text = tamperingSensTrackBar.Value.ToString();
                    if (tamperingDurationpanel.Enabled == true)
                    {
                        tamperingDurationTrackBar.Value = tamperingDurationTrackBar.Value < tamperingDurationTrackBar.Minimum ? tamperingDurationTrackBar.Minimum : tamperingDurationTrackBar.Value;
                        tamperingDurationTextBox.Text = tamperingDurationTrackBar.Value.ToString();
                    }
                    break;
                case "Defocus":
                    defocusEnable.Checked = false;
                    defocusDisable.Checked = false;

                    defocusSensTrackBar.Value = defocusSensTrackBar.Value < defocusSensTrackBar.Minimum ? defocusSensTrackBar.Minimum : defocusSensTrackBar.Value;
                    defocusSensTextBox.Text = defocusSensTrackBar.Value.ToString();

                    if (defocusDurationpanel.Enabled == true)
                    {
                        defocusDurationTrackBar.Value = defocusDurationTrackBar.Value < defocusDurationTrackBar.Minimum ? defocusDurationTrackBar.Minimum : defocusDurationTrackBar.Value;
                        defocusDurationTextBox.Text = defocusDurationTrackBar.Value.ToString();
                    }
                    break;
                case "Object":
                    objectEnable.Checked = false;
                    objectDisable.Checked = false;
                    
                    // The foreach casts every child of objTypeGroupBox to CheckBox, so that group
                    // box must hold only check boxes; any other control would throw
                    // InvalidCastException.
                    foreach (CheckBox control in objTypeGroupBox.Controls)
                    {
                        control.Checked = false;
                    }

                    if (objectDurationpanel.Enabled == true)
                    {
                        objectDurationTrackBar.Value = objectDurationTrackBar.Value < objectDurationTrackBar.Minimum ? objectDurationTrackBar.Minimum : objectDurationTrackBar.Value;
                        objectDurationTextBox.Text = objectDurationTrackBar.Value.ToString();
                    }
                    break;
                case "DetectionShot":
                    // Clears the Detection Shot checkbox
                    foreach (CheckBox control in detectionShotGroupBox.Controls)
                    {
                        control.Checked = false;
                    }

                    break;
                case "WiseAIObject":
                    wiseAIobjectEnable.Checked = false;
                    wiseAIobjectDisable.Checked = false;
                    
                    foreach (CheckBox control in wiseAIobjTypeGroupBox.Controls)
                    {
                        control.Checked = false;
                    }
                    break;
                case "WiseAIBestShot":
                    wiseAIbestShotEnable.Checked = false;
                    wiseAIbestShotDisable.Checked = false;

                    foreach (CheckBox control in wiseAIBestShotObjTypeGroupBox.Controls)
                    {
                        control.Checked = false;
                    }
                    break;
                case "Water":
                    // Fills previewComboBox with one item per row that has both an IP and a MAC
                    // address. The IP address is shown and the MAC address is the item's value.
                    List<ComboBoxItem> comboBoxItems = new List<ComboBoxItem>();
                    foreach (GridViewDataRowInfo dataItem in GridView.Rows)
                    {
                        if (dataItem.Cells["IpAddress"] != null && dataItem.Cells["IpAddress"].Value != null &&
                            dataItem.Cells["MacAddress"] != null && dataItem.Cells["MacAddress"].Value != null)
                        {
                            comboBoxItems.Add(new ComboBoxItem()
                            {
                                Name = dataItem.Cells["IpAddress"].Value.ToString(),
                                Value = dataItem.Cells["MacAddress"].Value.ToString()
                            });
                        }
                    }
                    // A new list is bound on every visit to the tab, replacing the items from an
                    // earlier visit; DisplayMember and ValueMember name properties of
                    // ComboBoxItem.
                    this.previewComboBox.DataSource = comboBoxItems;
                    this.previewComboBox.DisplayMember = "Name";
                    this.previewComboBox.ValueMember = "Value";
                    break;
            }
        }
        /// <summary>
        /// Locks or unlocks the form around an apply: the tab control, the Apply button and each
        /// row's SelectCheck cell. Apply stays disabled on a Water tab even when enable is true,
        /// matching tabControl1_SelectedIndexChanged.
        /// </summary>
        void setComponentEnable(bool enable)
        {
            tabControl1.Enabled = enable;

            if (tabControl1.SelectedTab != null)
            {
                if (tabControl1.SelectedTab.Name.Contains("Water"))
                {
                    buttonApply.Enabled = false;
                }
                else
                {
                    buttonApply.Enabled = enable;
                }
            }

            foreach (GridViewDataRowInfo dataItem in GridView.Rows)
            {
                if (dataItem?.Cells["SelectCheck"] != null)
                {
                    // Making SelectCheck read-only keeps the device selection fixed while the form
                    // is disabled.
                    dataItem.Cells["SelectCheck"].ReadOnly = !enable;
                }
            }
        }

        #region start set function
        /// <summary>
        /// Resets the result state before a new apply or a tab switch. It zeroes both counters,
        /// refreshes the tool strip counts, wipes the Tag of every cell in every row, and blanks
        /// the Result cell. The Result cell's Tag is set to true after the wipe, so it is the one
        /// tag left non-null.
        /// </summary>
        void ClearGridViewItem()
        {
            successCount = failCount = 0;
            
            SetToolStripStateCount();

            foreach (GridViewDataRowInfo dataItem in GridView.Rows)
            {
                foreach (GridViewCellInfo cellInfo in dataItem.Cells)
                {
                    cellInfo.Tag = null;
                }

                if (dataItem?.Cells["Result"] != null)
                {
                    dataItem.Cells["Result"].Value = "";
                    dataItem.Cells["Result"].Tag = true;
                }
                
            }
        }

        /// <summary>
        /// Applies the selected tab's settings to every checked grid row. Order matters: results
        /// are cleared first, and an empty selection or a failed validation stops before anything
        /// is locked. Only then is the form disabled and each checked row's device looked up by MAC
        /// and handed to ApplyBranchFunction. The same handler serves the generated Water buttons,
        /// whose sender supplies the aux command name.
        /// </summary>
        void buttonApply_Click(object sender, EventArgs e)
        {

            ClearGridViewItem();


            // ClearGridViewItem leaves totalCount untouched, so the check still sees the current
            // selection count.
            if (totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!ValidationBranchFunction())
            {
                return;
            }
            if (tabControl1.SelectedTab == null)
            {
                return;
            }
            // Disabling comes only after every early return, so a rejected click never leaves the
            // form locked.
            setComponentEnable(false);

            string macAddress = "";
            foreach (GridViewDataRowInfo dataRow in GridView.Rows)
            {
                if (dataRow.Cells["MacAddress"] != null && dataRow.Cells["MacAddress"].Value != null)
                {
                    macAddress = dataRow.Cells["MacAddress"].Value.ToString();
                }
                if (dataRow.Cells["SelectCheck"] != null && dataRow.Cells["SelectCheck"].Value != null && (bool)dataRow.Cells["SelectCheck"].Value == true && !string.IsNullOrEmpty(macAddress))
                {
                    RemoteDevice device;
                    // Unlike the two reload handlers, this lookup uses FormType.All.
                    var errCode = deviceManager.GetDevice(macAddress, out device, CommonEnum.FormType.All);
                    if (errCode == 0)
                    {
                        // On the Water tab the clicked button's Name is stored through
                        // SetExecuteAuxType before ApplyBranchFunction, whose Water case sends
                        // executeAuxType. The preview is disposed once for each device applied.
                        if (tabControl1.SelectedTab.Name.Equals("Water"))
                        {
                            Button bt = sender as Button;
                            if(bt != null)
                            {
                                SetExecuteAuxType(bt.Name);
                            }

                            DisposePreview();
                        }
                        ApplyBranchFunction(device);
                    }
                    else
                    {
                      
                        // A device that cannot be found is tagged and reported as Fail at once,
                        // without any request.
                        setTag(device, true);
                        
                        SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                    }
                }
            }

            // Re-enables the form here only if the success and fail counts already add up to
            // totalCount at this point; otherwise the form stays disabled when this method
            // returns.
            if (totalCount == failCount + successCount)
            {
                setComponentEnable(true);
            }
            
        }

        /// <summary>
        /// Blocks Apply when a Motion, Tampering or Defocus tab has nothing set, showing a warning
        /// and returning false. Every other tab passes. A null tab also returns false, but shows no
        /// message.
        /// </summary>
        bool ValidationBranchFunction()
        {
            if (tabControl1.SelectedTab == null)
            {
                return false;
            }
            bool isEmptyErrorExistence = false;

            switch (tabControl1.SelectedTab.Name)
            {
                case "Motion":
                    // The error starts as "neither radio button checked". Each later check ANDs
                    // with the current result, so it can only narrow it. Example: nothing checked
                    // and the sensitivity panel visible with value 0 gives true, while value 5
                    // gives false, so a non-zero sensitivity alone is enough to apply.
                    isEmptyErrorExistence = !motionEnable.Checked && !motionDisable.Checked;
                    if (motionTrackPanel.Visible == true)
                    {
                        isEmptyErrorExistence = isEmptyErrorExistence && motionSensTrackBar.Value == 0 ? true : false;
                    }
                    if (motionComboBox.Visible == true)
                    {
                        // When the combo box is visible, the error also needs the combo box to
                        // have no selection (SelectedIndex -1).
                        isEmptyErrorExistence = isEmptyErrorExistence && motionComboBox.SelectedIndex == -1 ? true : false;
                    }
                    break;
                case "Tampering":
                    isEmptyErrorExistence = !tamperingEnable.Checked && !tamperingDisable.Checked;
                    if (tamperingTrackPanel.Visible == true)
                    {
                        isEmptyErrorExistence = isEmptyErrorExistence && tamperingSensTrackBar.Value == 0 ? true : false;
                    }
                    if (tamperingComboBox.Visible == true)
                    {
                        isEmptyErrorExistence = isEmptyErrorExistence && tamperingComboBox.SelectedIndex == -1 ? true : false;
                    }
                    break;
                case "Defocus":
                    // Defocus has no combo box path: the error is neither radio button checked
                    // together with a sensitivity of 0.
                    isEmptyErrorExistence = (!defocusEnable.Checked && !defocusDisable.Checked) && defocusSensTrackBar.Value == 0 ? true : false;
                    break;
                default:
                    break;
            }

            if (isEmptyErrorExistence)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please set the value."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }


            return true;
        }
        // get values of UI and make buffer to send
        void ApplyBranchFunction(RemoteDevice device)
        {
            // Builds the settings object for the selected tab from the controls and sends it to
            // one device on the channel from SelectedChannel(). Enable is copied only when one of
            // the tab's radio buttons is checked, so leaving both unchecked sends the data
            // object's default. The object goes into a form field (detectionData,
            // objectDetectionData, wiseAIObjectData or wiseAIBestShotData) that each call
            // overwrites, so after several devices the field holds the last one built.
            if (tabControl1.SelectedTab == null)
            {
                return;
            }

            switch (tabControl1.SelectedTab.Name)
            {
                case "Motion":
                    detectionData = new DetectionData();
                    
                    if (motionEnable.Checked || motionDisable.Checked)
                    {
                        detectionData.Enable = motionEnable.Checked;
                    }
                   

                    // Devices with Videoanalysis2 take the numeric track bar level. Otherwise,
                    // devices with Videoanalysis take the combo box's selected value as a string,
                    // provided something is selected.
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                       detectionData.SensitivityLevel = (int)motionSensTrackBar.Value;
                       
                    }
                    else if (device.EventAttributes.Videoanalysis.UseAttribute && motionComboBox.SelectedValue != null)
                    {
                        detectionData.Sensitivity = motionComboBox.SelectedValue.ToString();
                    }

                    if (device.EventAttributes.Videoanalysis2.isDuration)
                    {
                        detectionData.Duration = (int)motionDurationTrackBar.Value;
                    }

                    // Only Videoanalysis2 devices receive detectionData directly. The other path
                    // sends SetClearAllArea with just the channel, and detectionData stays in the
                    // field.
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                        device.SetMotionDetection(detectionData, SelectedChannel(), SetRequestCallback);
                    }
                    else
                    {
                        device.SetClearAllArea(SelectedChannel(), SetClearAllAreaCallback);
                    }
                    break;
                case "Tampering":

                    detectionData = new DetectionData();
                    
                    if (tamperingEnable.Checked || tamperingDisable.Checked)
                    {
                        detectionData.Enable = tamperingEnable.Checked;
                    }

                    // Tamperingdetection.SensitivityLevel picks between the track bar level and
                    // the text of the combo box's selected item.
                    if (device.EventAttributes.Tamperingdetection.SensitivityLevel)
                    {
                        detectionData.SensitivityLevel = (int)tamperingSensTrackBar.Value;
                    }
                    else if (tamperingComboBox.SelectedItem != null)
                    {
                        detectionData.Sensitivity = tamperingComboBox.SelectedItem.ToString();
                    }
               
                    if (device.EventAttributes.Tamperingdetection.isDuration)
                    {
                        detectionData.Duration = (int)tamperingDurationTrackBar.Value;
                    }
                    // The dark-image check box is sent only to devices whose attributes report
                    // DarknessDetection; for other devices the field is left at its default.
                    if (device.EventAttributes.Tamperingdetection.DarknessDetection)
                    {
                        detectionData.DarknessDetection = checkBoxDarkImage.Checked;
                    }

                    device.SetTampering(detectionData, SelectedChannel(), SetRequestCallback);

                    break;
                case "Defocus":
                    detectionData = new DetectionData();
                    
                    if (defocusEnable.Checked || defocusDisable.Checked)
                    {
                        detectionData.Enable = defocusEnable.Checked;
                    }
                    // Defocus always sends the track bar level, with no combo box alternative.
                    detectionData.SensitivityLevel = (int)defocusSensTrackBar.Value;
                    
                    if (device.EventAttributes.Defocusdetection.isDuration)
                    {
                        detectionData.Duration = (int)defocusDurationTrackBar.Value;
                    }

                    if(device.EventAttributes.Defocusdetection.AutoSimpleFocus)
                    {
                        // The simple-focus check box is read only when the device reports
                        // AutoSimpleFocus.
                        detectionData.AutoSimpleFocus = checkBoxSimpleFocus.Checked;
                    }

                    device.SetDefocus(detectionData, SelectedChannel(), SetRequestCallback);
                    break;
                case "Object":
                    objectDetectionData = new ObjectDetectionData();
                    if (objectEnable.Checked || objectDisable.Checked)
                    {
                        objectDetectionData.Enable = objectEnable.Checked;
                    }
                        
                    foreach (CheckBox control in this.objTypeGroupBox.Controls)
                    {
                        if (control.Checked)
                        {
                            // A check box whose Name contains Vehicle.Types. goes to the detail
                            // list, and any other goes to the type list. The control's Name itself
                            // is the value sent.
                            if (control.Name.Contains("Vehicle.Types."))
                            {
                                objectDetectionData.ObjectTypeDetailsList.Add(control.Name);
                            }
                            else
                            {
                                objectDetectionData.ObjectTypesList.Add(control.Name);
                            }
                        }
                        
                    }

                    if (device.EventAttributes.Objectdetection.isDuration)
                    {
                        objectDetectionData.Duration = (int)objectDurationTrackBar.Value;
                    }

                    device.SetObjectDection(SelectedChannel(), objectDetectionData, SetRequestCallback);

                    break;
                case "DetectionShot":
                    objectDetectionData = new ObjectDetectionData();
                    string checkedList = "";
                    foreach (CheckBox control in detectionShotGroupBox.Controls)
                    {
                        if (control.Checked == true)
                        {
                            // Builds a comma-separated string of the checked names in control
                            // order, so checked boxes named A and B give "A,B". Only this string
                            // goes to SetBestShot; the ObjectTypesList filled alongside is not
                            // passed.
                            checkedList += ((string.IsNullOrEmpty(checkedList)) ? (control.Name) : ("," + control.Name));
                            objectDetectionData.ObjectTypesList.Add(control.Name);
                        }
                    }

                    device.SetBestShot(SelectedChannel(), checkedList, SetRequestCallback);
                    break;
                case "WiseAIObject":
                    wiseAIObjectData = new WiseAIObjectData
                    {
                        channel = SelectedChannel()
                    };

                    // set enable 
                    if (wiseAIobjectEnable.Checked || wiseAIobjectDisable.Checked)
                    {
                        wiseAIObjectData.enable = wiseAIobjectEnable.Checked;
                    }

                    foreach (CheckBox control in this.wiseAIobjTypeGroupBox.Controls)
                    {
                        if (control.Checked)
                        {
                            // The order of tests matters: names with a Vehicle. prefix are detail
                            // types, while the bare name Vehicle fails that test and reaches the
                            // next branch. Vehicle itself is added as a type only when the device
                            // reports no ObjectTypeDetails for this channel; otherwise only the
                            // checked sub-types are sent for vehicles.
                            if (control.Name.Contains("Vehicle."))
                            {
                                wiseAIObjectData.objectTypesDetail.Add(control.Name);
                            }
                            else if (control.Name.Equals("Vehicle"))
                            {
                                // WiseAIObjectdetection is indexed by the channel number, so
                                // SelectedChannel() must give a valid index into it.
                                if (device.EventAttributes.WiseAIObjectdetection[wiseAIObjectData.channel].ObjectTypeDetails.Count == 0)
                                {
                                    wiseAIObjectData.objectTypes.Add(control.Name);
                                }
                            }
                            else
                            {
                                wiseAIObjectData.objectTypes.Add(control.Name);
                            }
                        }
                    }

                    device.SetWiseAIObjectDetection(wiseAIObjectData, SetRequestCallback);
                    break;
                case "WiseAIBestShot":
                    wiseAIBestShotData = new WiseAIBestShotData
                    {
                        channel = SelectedChannel()
                    };

                    // set enable 
                    if (wiseAIbestShotEnable.Checked || wiseAIbestShotDisable.Checked)
                    {
                        wiseAIBestShotData.enable = wiseAIbestShotEnable.Checked;
                    }

                    foreach (CheckBox control in this.wiseAIBestShotObjTypeGroupBox.Controls)
                    {
                        if (control.Checked)
                        {
                            // Every checked best-shot box is sent by its Name as an object type,
                            // with no detail split.
                            wiseAIBestShotData.objectTypes.Add(control.Name);
                        }
                    }

                    device.SetWiseAIBestShot(wiseAIBestShotData, SetRequestCallback);
                    break;
                case "Water":
                    // executeAuxType was set by buttonApply_Click from the clicked Water button's
                    // Name just before this call.
                    device.SetAuxCommand(executeAuxType, SelectedChannel(), SetRequestCallback);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Receives the reply to the GetFlip request sent from CheckBranchFunction; the body is
        /// empty, so that reply is dropped.
        /// </summary>
        private void GetFlipCallback(RemoteDevice device, string resultMessage, object arg)
        {
        }
        // check values of settings
        void CheckBranchFunction(RemoteDevice device)
        {
            // Reads the selected tab's settings back from one device and routes every reply to
            // CheckCallback. The Motion tab first requests the flip state. It then picks
            // GetVideoAnalysis2 or GetMotionStatus by the same attributes ApplyBranchFunction
            // uses, so a Motion device with neither attribute gets no CheckCallback at all.
            if (tabControl1.SelectedTab == null)
            {
                return;
            }
            switch (tabControl1.SelectedTab.Name)
            {
                case "Motion":
                    device.GetFlip(GetFlipCallback, SelectedChannel());
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                        device.GetVideoAnalysis2(CheckCallback);
                    }
                    else if (device.EventAttributes.Videoanalysis.UseAttribute)
                    {
                        device.GetMotionStatus(CheckCallback);
                    }
                    break;
                case "Tampering":
                    device.GetTampering(CheckCallback);
                    break;
                case "Defocus":
                    device.GetDefocus(CheckCallback);
                    break;
                case "Object":
                    device.GetObjectDetection(CheckCallback);
                    break;
                case "DetectionShot":
                    device.GetMetaImageTransfer(CheckCallback);
                    break;
                case "WiseAIObject":
                    device.GetWiseAIObjectDetection(CheckCallback);
                    break;
                case "WiseAIBestShot":
                    device.GetWiseAIBestShot(CheckCallback);
                    break;
                case "Water":
                    // The Water tab has nothing to read back, so CheckCallback is called at once
                    // with Success and a null argument.
                    CheckCallback(device, "Success", null);
                    break;
                default:
                    break;
            }
        }
        void ApplyWiseAIBestShotAttributes(RemoteDevice device)
        {
            // Follows the WiseAIBestShot case of ApplyBranchFunction, but the types come from
            // wiseAIBestShotAttributesGroupBox. The data goes into its own field, and the reply
            // goes to SetWiseAIBestShotAttributesCallback. Enable is still read from the best-shot
            // radio buttons and, as elsewhere, is set only when one of them is checked.
            wiseAIBestShotAttributesData = new WiseAIBestShotData
            {
                channel = SelectedChannel()
            };

            // set enable 
            if (wiseAIbestShotEnable.Checked || wiseAIbestShotDisable.Checked)
            {
                wiseAIBestShotAttributesData.enable = wiseAIbestShotEnable.Checked;
            }

            foreach (CheckBox control in this.wiseAIBestShotAttributesGroupBox.Controls)
            {
                if (control.Checked)
                {
                    wiseAIBestShotAttributesData.objectTypes.Add(control.Name);
                }
            }

            device.SetWiseAIBestShotAttributes(wiseAIBestShotAttributesData, SetWiseAIBestShotAttributesCallback);
        }
        #endregion
    }
}
