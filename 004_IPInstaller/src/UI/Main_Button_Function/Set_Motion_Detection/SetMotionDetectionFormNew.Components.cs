/*
 * Builds the event-settings tabs of the form for one channel from the capabilities a RemoteDevice
 * reports, and keeps the object-type check boxes consistent while the user edits them.
 * initComponentActivate empties the tab control, detaches the slider and text-box handlers, then
 * re-adds each supported tab and sets its slider range or sensitivity list. It then calls
 * InitWiseAIComponent and InitWaterRemoveComponent for the AI and water-removal tabs and selects
 * the first tab it added. objectTypeListComponent and CreateCheckBox build the object-type check
 * boxes, and the two CheckedChanged handlers keep a Vehicle box and its detail boxes in step.
 * Those handlers share detailCheckBoxList and the detailExecute flag, which stops each from
 * undoing the other.
 */
using IP_Installer.Common.Attribute;
using IP_Installer.Device;
using IP_Installer.Device.Command;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Login;
using IP_Installer.UI.Main;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        private void initComponentActivate(RemoteDevice device)
        {
            Console.WriteLine("InitCompoent");
            // Channel index used directly as the key into every per-channel Support collection
            // below; it stays 0 when the channel combo box is empty, disabled or has nothing
            // selected.
            int value = 0;
            if (comboBoxChannel.Items.Count > 0 && comboBoxChannel.Enabled && comboBoxChannel.SelectedIndex != -1)
            {
                value = SelectedChannel();
            }

            // Every handler is removed before the branches below may add it again, so calling this
            // method repeatedly, for example on each channel change, never stacks duplicate
            // subscriptions; removing a handler that is not attached does nothing.
            this.motionSensTrackBar.ValueChanged -= new System.EventHandler(this.TrackBar_ValueChanged);
            this.motionSensTextBox.TextChanged -= new System.EventHandler(this.TextBox_TextChanged);
            this.motionDurationTrackBar.ValueChanged -= new System.EventHandler(this.TrackBar_ValueChanged);
            this.motionDurationTextBox.TextChanged -= new System.EventHandler(this.TextBox_TextChanged);

            this.tamperingSensTrackBar.ValueChanged -= new System.EventHandler(this.TrackBar_ValueChanged);
            this.tamperingSensTextBox.TextChanged -= new System.EventHandler(this.TextBox_TextChanged);
            this.tamperingDurationTrackBar.ValueChanged -= new System.EventHandler(this.TrackBar_ValueChanged);
            this.tamperingDurationTextBox.TextChanged -= new System.EventHandler(this.TextBox_TextChanged);

            this.defocusSensTrackBar.ValueChanged -= new System.EventHandler(this.TrackBar_ValueChanged);
            this.defocusSensTextBox.TextChanged -= new System.EventHandler(this.TextBox_TextChanged);
            this.defocusDurationTrackBar.ValueChanged -= new System.EventHandler(this.TrackBar_ValueChanged);
            this.defocusDurationTextBox.TextChanged -= new System.EventHandler(this.TextBox_TextChanged);

            // Removing every tab page means only the tabs the current channel supports come back,
            // always in the order Motion, Tampering, Defocus, Object, DetectionShot, WiseAIObject,
            // WiseAIBestShot, Water; selectedTabName keeps the name of the first one added.
            tabControl1.Controls.Clear();
            string selectedTabName = "";

            // Motion Setting
            if (device.EventAttributes.SourceOption.UseAttribute && device.EventAttributes.SourceOption.EventSource.Count > 0)
            {
                // IsSupportMotionDetection is a nullable bool, so null is treated the same as
                // false, and the cast runs only after the null check.
                if (device.Attributes.Eventsource.Support[value].IsSupportMotionDetection != null && (bool)device.Attributes.Eventsource.Support[value].IsSupportMotionDetection)
                {
                    tabControl1.Controls.Add(TabPageMotion);
                    selectedTabName = "Motion";
                    // When the device reports a numeric sensitivity range the slider is used;
                    // otherwise the device's list of sensitivity strings fills the combo box
                    // instead.
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                        // Handlers are attached before Maximum, Minimum and Value are set, so
                        // those assignments can already raise ValueChanged into
                        // TrackBar_ValueChanged.
                        this.motionSensTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                        this.motionSensTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
                        this.motionSensTrackBar.Maximum = device.EventAttributes.Videoanalysis2.SensitivityLevel.Max;
                        this.motionSensTrackBar.Minimum = device.EventAttributes.Videoanalysis2.SensitivityLevel.Min;
                        // Starts at 80 only when 80 lies strictly inside the range, and at Minimum
                        // otherwise; for example Min 1 and Max 100 give 80, while Min 1 and Max 80
                        // give 1, which keeps Value within the slider's range.
                        this.motionSensTrackBar.Value = this.motionSensTrackBar.Maximum <= 80 || this.motionSensTrackBar.Minimum >= 80 ? this.motionSensTrackBar.Minimum : 80;


                        // Without duration support the duration panel is only disabled, and its
                        // handlers stay detached.
                        if (device.EventAttributes.Videoanalysis2.isDuration)
                        {
                            this.motionDurationpanel.Enabled = true;
                            this.motionDurationTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                            this.motionDurationTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
                            this.motionDurationTrackBar.Maximum = device.EventAttributes.Videoanalysis2.Duration.Max;
                            this.motionDurationTrackBar.Minimum = device.EventAttributes.Videoanalysis2.Duration.Min;
                            this.motionDurationTrackBar.Value = device.EventAttributes.Videoanalysis2.Duration.Min;
                        }
                        else
                        {
                            this.motionDurationpanel.Enabled = false;
                        }
                        SetVisibleSensitivityComboBox(motionTrackPanel, motionComboBox, false);
                    }
                    else
                    {
                        // Each item shows the translated text but keeps the raw device string as
                        // its Value, so the value read back is the one the device reported.
                        List<ComboBoxItem> items = new List<ComboBoxItem>();
                        foreach (string sValue in device.EventAttributes.Videoanalysis.Sensitivity)
                        {
                            items.Add(new ComboBoxItem { Name = MultilingualOperation.GetTransText(sValue), Value = sValue });
                        }
                        // Assigning a new DataSource replaces whatever items the previous call
                        // left, so no explicit clearing is needed here.
                        motionComboBox.DataSource = items;
                        motionComboBox.DisplayMember = "Name";
                        motionComboBox.ValueMember = "Value";
                        SetVisibleSensitivityComboBox(motionTrackPanel, motionComboBox, true);
                    }
                }
                else
                {
                    // Even when the motion tab is left out, the slider panel is shown and the
                    // combo box hidden, so the panel state never carries over from a previous
                    // channel.
                    SetVisibleSensitivityComboBox(motionTrackPanel, motionComboBox, false);
                }
            }
            else
            {
                SetVisibleSensitivityComboBox(motionTrackPanel, motionComboBox, false);
            }

            // Tampering Setting
            tamperingComboBox.Items.Clear();
            // Tampering needs only per-channel support; unlike motion, it does not also check the
            // device's event-source option.
            if (device.Attributes.Eventsource.Support[value].IsSupportTamperingDetection != null && (bool)device.Attributes.Eventsource.Support[value].IsSupportTamperingDetection)
            {
                tabControl1.Controls.Add(TabPageTampering);
                // Here SensitivityLevel is a flag, and the range comes from separate
                // SensitivityLevel_Max and SensitivityLevel_Min values.
                if (device.EventAttributes.Tamperingdetection.SensitivityLevel)
                {
                    this.tamperingSensTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                    this.tamperingSensTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
                    
                    this.tamperingSensTrackBar.Maximum = device.EventAttributes.Tamperingdetection.SensitivityLevel_Max;
                    this.tamperingSensTrackBar.Minimum = device.EventAttributes.Tamperingdetection.SensitivityLevel_Min;
                    // Same default rule as the motion slider: 80 if strictly inside the range,
                    // Minimum otherwise.
                    this.tamperingSensTrackBar.Value = this.tamperingSensTrackBar.Maximum <= 80 || this.tamperingSensTrackBar.Minimum >= 80 ? this.tamperingSensTrackBar.Minimum : 80;
    
                    SetVisibleSensitivityComboBox(tamperingTrackPanel, tamperingComboBox, false);
                }
                else
                {
                    // The combo box was cleared above, so this list holds only the sensitivity
                    // strings of the current device, untranslated.
                    foreach (string sValue in device.EventAttributes.Tamperingdetection.Sensitivity)
                    {
                        tamperingComboBox.Items.Add(sValue);
                    }
                    SetVisibleSensitivityComboBox(tamperingTrackPanel, tamperingComboBox, true);
                }

                if (device.EventAttributes.Tamperingdetection.isDuration)
                {
                    this.tamperingDurationpanel.Enabled = true;
                    this.tamperingDurationTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                    this.tamperingDurationTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
                    this.tamperingDurationTrackBar.Maximum = device.EventAttributes.Tamperingdetection.Duration.Max;
                    this.tamperingDurationTrackBar.Minimum = device.EventAttributes.Tamperingdetection.Duration.Min;
                    this.tamperingDurationTrackBar.Value = device.EventAttributes.Tamperingdetection.Duration.Min;
                }
                else
                {
                    this.tamperingDurationpanel.Enabled = false;
                }
                // The dark-image option can be used only when the device reports darkness
                // detection.
                this.darkImagePanel.Enabled = device.EventAttributes.Tamperingdetection.DarknessDetection;
                // Tampering becomes the selected tab only when motion was not added first.
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "Tampering";
                }
            }
            else
            {
                SetVisibleSensitivityComboBox(tamperingTrackPanel, tamperingComboBox, false);
            }

            // Defocus Setting
            if (device.Attributes.Eventsource.Support[value].IsSupportDefocusDetection != null && (bool)device.Attributes.Eventsource.Support[value].IsSupportDefocusDetection)
            {
                // Defocus always uses a slider; there is no combo-box path for it.
                tabControl1.Controls.Add(TabPageDefocus);
                this.defocusSensTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                this.defocusSensTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

                this.defocusSensTrackBar.Maximum = device.EventAttributes.Defocusdetection.Sensitivity_Max;
                this.defocusSensTrackBar.Minimum = device.EventAttributes.Defocusdetection.Sensitivity_Min;
                this.defocusSensTrackBar.Value = this.defocusSensTrackBar.Maximum <= 80 || this.defocusSensTrackBar.Minimum >= 80 ? this.defocusSensTrackBar.Minimum : 80;

                if (device.EventAttributes.Defocusdetection.isDuration)
                {
                    this.defocusDurationpanel.Enabled = true;
                    this.defocusDurationTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                    this.defocusDurationTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
                    this.defocusDurationTrackBar.Maximum = device.EventAttributes.Defocusdetection.Duration.Max;
                    this.defocusDurationTrackBar.Minimum = device.EventAttributes.Defocusdetection.Duration.Min;
                    this.defocusDurationTrackBar.Value = device.EventAttributes.Defocusdetection.Duration.Min;
                }
                else
                {
                    this.defocusDurationpanel.Enabled = false;
                }
                // The auto simple-focus option can be used only when the device reports it.
                this.AutoSimpleFocusPanel.Enabled = device.EventAttributes.Defocusdetection.AutoSimpleFocus;
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "Defocus";
                }
            }

            // detailCheckBoxList is emptied once here, before any group is rebuilt; CreateCheckBox
            // appends detail boxes to it both here and in InitWiseAIComponent, so after this
            // method it holds the detail boxes of both groups.
            detailCheckBoxList.Clear();
            objTypeGroupBox.Controls.Clear();
            // Object Setting
            if (device.Attributes.Eventsource.Support[value].IsSupportObjectDetection != null && (bool)device.Attributes.Eventsource.Support[value].IsSupportObjectDetection)
            {
                tabControl1.Controls.Add(TabPageObject);
                // Object types go into objTypeGroupBox, and Vehicle detail strings become indented
                // sub-boxes under Vehicle.
                objectTypeListComponent(objTypeGroupBox, device.EventAttributes.Objectdetection.ObjectTypes, device.EventAttributes.Objectdetection.ObjectTypeDetails, CheckBox_Type.Object);

                if (device.EventAttributes.Objectdetection.ObjectTypeDetails.Count > 0)
                {
                    // The grid's ObjectTypeDetails column appears only when detail types exist;
                    // InitWiseAIComponent runs later and may set this column again from the WiseAI
                    // object list.
                    GridView.Columns["ObjectTypeDetails"].IsVisible = true;
                }
                else
                {
                    GridView.Columns["ObjectTypeDetails"].IsVisible = false;
                }


                if (device.EventAttributes.Objectdetection.isDuration)
                {
                    this.objectDurationpanel.Enabled = true;
                    this.objectDurationTrackBar.ValueChanged += new System.EventHandler(this.TrackBar_ValueChanged);
                    this.objectDurationTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
                    this.objectDurationTrackBar.Maximum = device.EventAttributes.Objectdetection.Duration.Max;
                    this.objectDurationTrackBar.Minimum = device.EventAttributes.Objectdetection.Duration.Min;
                    this.objectDurationTrackBar.Value = device.EventAttributes.Objectdetection.Duration.Min;
                }
                else
                {
                    this.objectDurationpanel.Enabled = false;
                }
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "Object";
                }
            }
            else
            {
                GridView.Columns["ObjectTypeDetails"].IsVisible = false;
            }

            // Detection Shot Setting
            detectionShotGroupBox.Controls.Clear();
            // AbleChannel holds channel indexes as strings, so the index is compared as text; for
            // example channel 0 matches the entry "0".
            if (device.EventAttributes.MetaimageTransfer.UseAttribute && device.EventAttributes.MetaimageTransfer.AbleChannel.Contains(value.ToString()))
            {
                tabControl1.Controls.Add(TabPageDetectionShot);

                // If the channel's metadata image types include "None", the grid column, the tab,
                // the sixth column group and the group box are all labeled BestShot; otherwise
                // they are all labeled DetectionShot.
                if (device.Attributes.Media.Support[value].MetadataImageType.Contains("None"))
                {
                    GridView.MasterTemplate.Columns["DetectionShot"].HeaderText = MultilingualOperation.GetTransText("BestShot");
                    TabPageDetectionShot.Text = MultilingualOperation.GetTransText("BestShot");
                    ((Telerik.WinControls.UI.ColumnGroupsViewDefinition)GridView.ViewDefinition).ColumnGroups[5].Text = MultilingualOperation.GetTransText("BestShot");
                    groupBoxDetectionShot.Text = MultilingualOperation.GetTransText("BestShot");
                }
                else
                {
                    GridView.MasterTemplate.Columns["DetectionShot"].HeaderText = MultilingualOperation.GetTransText("DetectionShot");
                    TabPageDetectionShot.Text = MultilingualOperation.GetTransText("DetectionShot");
                    ((Telerik.WinControls.UI.ColumnGroupsViewDefinition)GridView.ViewDefinition).ColumnGroups[5].Text = MultilingualOperation.GetTransText("DetectionShot");
                    groupBoxDetectionShot.Text = MultilingualOperation.GetTransText("DetectionShot");
                }

                // No detail list is passed, so only top-level boxes are created, and
                // CreateCheckBox attaches no vehicle handler for the DetectionShot type.
                objectTypeListComponent(detectionShotGroupBox, device.EventAttributes.MetaimageTransfer.ObjectTypes, null, CheckBox_Type.DetectionShot);
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "DetectionShot";
                }
            }

            // Wise AI Object Setting
            if (device.EventAttributes.WiseAIObjectdetection.Count > value && device.EventAttributes.WiseAIObjectdetection[value].UseAttribute)
            {
                tabControl1.Controls.Add(TabPageWiseAIObject);
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "WiseAIObject";
                }
            }

            // Wise AI Macro BestShot Setting
            if (device.EventAttributes.WiseAIBestShot.Count > value && device.EventAttributes.WiseAIBestShot[value].UseAttribute)
            {
                tabControl1.Controls.Add(TabPageWiseAIBestShot);
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "WiseAIBestShot";
                }
            }

            // Called unconditionally; the method does its own per-channel checks and fills only
            // the groups whose tabs were added above.
            InitWiseAIComponent(device);
            // AuxCmmandUse counts only when it holds a boxed true; null or any non-bool value
            // gives false, as does a channel index beyond the list.
            bool isPTZSupport = device.Attributes.PTZSupport.Support.Count > value && device.Attributes.PTZSupport.Support[value].AuxCmmandUse is bool isAuxCommandPossible ? isAuxCommandPossible : false;
            bool isSystemSupport = device.Attributes.System.Support.AuxCommands.Count > value && device.Attributes.System.Support.AuxCommands[value].UseAttribute;
            // The water tab appears when either the PTZ or the system aux-command source supports
            // the channel.
            if (isPTZSupport || isSystemSupport)
            {
                tabControl1.Controls.Add(TabPageWater);
                InitWaterRemoveComponent(device);
                if (string.IsNullOrEmpty(selectedTabName))
                {
                    selectedTabName = "Water";
                }
            }
            // Nothing is selected when no tab was added, which leaves the tab control empty.
            if (!string.IsNullOrEmpty(selectedTabName))
            {
                // TabPages is indexed by each page's Name, so the strings chosen above have to
                // match the tab page names.
                tabControl1.SelectedTab = tabControl1.TabPages[selectedTabName];
            }
        }

        /// <summary>
        /// Fills the WiseAI object and WiseAI best-shot group boxes for the current channel, using
        /// the same channel-index rule and the same count-before-index guards as
        /// initComponentActivate.
        /// </summary>
        private void InitWiseAIComponent(RemoteDevice device)
        {
            int index = 0;
            if (comboBoxChannel.Items.Count > 0 && comboBoxChannel.Enabled && comboBoxChannel.SelectedIndex != -1)
            {
                index = SelectedChannel();
            }

            // Wise AI Object Setting
            if (device.EventAttributes.WiseAIObjectdetection.Count > index && device.EventAttributes.WiseAIObjectdetection[index].UseAttribute)
            {
                // The WiseAI object list can carry detail strings, so Vehicle sub-boxes may appear
                // here and are added to the shared detailCheckBoxList.
                objectTypeListComponent(wiseAIobjTypeGroupBox, device.EventAttributes.WiseAIObjectdetection[index].ObjectTypesList, device.EventAttributes.WiseAIObjectdetection[index].ObjectTypeDetails, CheckBox_Type.Object);

                if (device.EventAttributes.WiseAIObjectdetection[index].ObjectTypeDetails.Count > 0)
                {
                    GridView.Columns["ObjectTypeDetails"].IsVisible = true;
                }
                else
                {
                    GridView.Columns["ObjectTypeDetails"].IsVisible = false;
                }
            }

            // Wise AI Macro BestShot Setting
            if (device.EventAttributes.WiseAIBestShot.Count > index && device.EventAttributes.WiseAIBestShot[index].UseAttribute)
            {
                // Best-shot types get no detail boxes; the optional attributes group is shown and
                // filled only when its own per-channel entry exists and is enabled.
                objectTypeListComponent(wiseAIBestShotObjTypeGroupBox, device.EventAttributes.WiseAIBestShot[index].ObjectTypesList, null, CheckBox_Type.Object);
                if (device.EventAttributes.WiseAIBestShotAttributes.Count > index && device.EventAttributes.WiseAIBestShotAttributes[index].UseAttribute)
                {
                    wiseAIBestShotAttributesGroupBox.Visible = true;
                    objectTypeListComponent(wiseAIBestShotAttributesGroupBox, device.EventAttributes.WiseAIBestShotAttributes[index].ObjectTypesList, null, CheckBox_Type.Object);
                }
                else
                {
                    wiseAIBestShotAttributesGroupBox.Visible = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the rows of the water-removal group for the current channel, one row for each
        /// aux function that either the PTZ or the system command source provides.
        /// </summary>
        private void InitWaterRemoveComponent(RemoteDevice device)
        {
            int value = 0;
            if (comboBoxChannel.Items.Count > 0 && comboBoxChannel.Enabled && comboBoxChannel.SelectedIndex != -1)
            {
                value = SelectedChannel();
            }

            bool isPTZAuxPossible = device.Attributes.PTZSupport.Support.Count > value && device.Attributes.PTZSupport.Support[value].AuxCmmandUse is bool isAuxCommandPossible ? isAuxCommandPossible : false;
            bool isSystemAuxPossible = device.Attributes.System.Support.AuxCommands.Count > value && device.Attributes.System.Support.AuxCommands[value].UseAttribute;

            // Iterates backwards so RemoveAt does not shift controls that have not been visited
            // yet; only children whose Name contains "panel" are removed, and the rest of the
            // group stays.
            for (int i = groupBoxWaterRemove.Controls.Count - 1; i >= 0; i--)
            {
                if (groupBoxWaterRemove.Controls[i].Name.Contains("panel"))
                    groupBoxWaterRemove.Controls.RemoveAt(i);
            }

            // cnt counts the rows already placed, and each new row goes 34 px below the last; with
            // all five functions the rows start at y = 21, 55, 89, 123 and 157.
            int cnt = 0;
            // The heater row needs both an on and an off command from the same source, while the
            // other rows need only an on command.
            if ((isPTZAuxPossible && (device.Attributes.PTZSupport.Support[value].HeaterOn != null && device.Attributes.PTZSupport.Support[value].HeaterOff != null)) || (isSystemAuxPossible && (device.Attributes.System.Support.AuxCommands[value].HeaterOn != null && device.Attributes.System.Support.AuxCommands[value].HeaterOff != null)))
            {
                CreateWaterRemove(WaterRemove_Type.HeaterOn, new Point(17, 21 + (34 * cnt++)));
            }
            if ((isPTZAuxPossible && device.Attributes.PTZSupport.Support[value].WiperOn != null) || (isSystemAuxPossible && device.Attributes.System.Support.AuxCommands[value].WiperOn != null))
            {
                CreateWaterRemove(WaterRemove_Type.WiperOn, new Point(17, 21 + (34 * cnt++)));
            }
            if ((isPTZAuxPossible && device.Attributes.PTZSupport.Support[value].FanOn != null) || (isSystemAuxPossible && device.Attributes.System.Support.AuxCommands[value].FanOn != null))
            {
                CreateWaterRemove(WaterRemove_Type.FanOn, new Point(17, 21 + (34 * cnt++)));
            }
            if ((isPTZAuxPossible && device.Attributes.PTZSupport.Support[value].VibrationOn != null) || (isSystemAuxPossible && device.Attributes.System.Support.AuxCommands[value].VibrationOn != null))
            {
                CreateWaterRemove(WaterRemove_Type.VibrationOn, new Point(17, 21 + (34 * cnt++)));
            }
            if ((isPTZAuxPossible && device.Attributes.PTZSupport.Support[value].SpinningDryOn != null) || (isSystemAuxPossible && device.Attributes.System.Support.AuxCommands[value].SpinningDryOn != null))
            {
                CreateWaterRemove(WaterRemove_Type.SpinningDryOn, new Point(17, 21 + (34 * cnt++)));
            }
        }

        /// <summary>
        /// Collects the 1-based channel numbers that support the feature of the named tab; Support
        /// keys are channel indexes, so keys 0 and 2 supporting motion give [1, 3].
        /// </summary>
        private void setComboBoxChannel(RemoteDevice device, string tabName)
        {
            List<int> channelList = new List<int>();
            switch (tabName)
            {
                case "Motion":
                    foreach (var item in device.Attributes.Eventsource.Support)
                    {
                        if (device.Attributes.Eventsource.Support[item.Key].IsSupportMotionDetection != null && (bool)device.Attributes.Eventsource.Support[item.Key].IsSupportMotionDetection)
                        {
                            channelList.Add(item.Key + 1);
                        }
                    }
                    break;
                case "Tampering":
                    foreach (var item in device.Attributes.Eventsource.Support)
                    {
                        if (device.Attributes.Eventsource.Support[item.Key].IsSupportTamperingDetection != null && (bool)device.Attributes.Eventsource.Support[item.Key].IsSupportTamperingDetection)
                        {
                            channelList.Add(item.Key + 1);
                        }
                    }
                    break;
                case "Defocus":
                    foreach (var item in device.Attributes.Eventsource.Support)
                    {
                        if (device.Attributes.Eventsource.Support[item.Key].IsSupportDefocusDetection != null && (bool)device.Attributes.Eventsource.Support[item.Key].IsSupportDefocusDetection)
                        {
                            channelList.Add(item.Key + 1);
                        }
                    }
                    break;
                case "Object":
                    foreach (var item in device.Attributes.Eventsource.Support)
                    {
                        if (device.Attributes.Eventsource.Support[item.Key].IsSupportObjectDetection != null && (bool)device.Attributes.Eventsource.Support[item.Key].IsSupportObjectDetection)
                        {
                            channelList.Add(item.Key + 1);
                        }
                    }
                    break;
                case "DetectionShot":
                    foreach (var item in device.EventAttributes.MetaimageTransfer.AbleChannel)
                    {
                        // AbleChannel entries are parsed as integers; a non-numeric entry makes
                        // int.Parse throw FormatException.
                        channelList.Add(int.Parse(item) + 1);
                    }
                    break;
                case "WiseAIObject":
                    foreach (var item in device.Attributes.Eventsource.Support)
                    {
                        if (device.Attributes.Eventsource.Support[item.Key].IsSupportWiseAIObjectDetection != null && (bool)device.Attributes.Eventsource.Support[item.Key].IsSupportWiseAIObjectDetection)
                        {
                            channelList.Add(item.Key + 1);
                        }
                    }
                    break;
                case "WiseAIBestShot":
                    foreach (var item in device.Attributes.Eventsource.Support)
                    {
                        if (device.Attributes.Eventsource.Support[item.Key].IsSupportWiseAIBestShot != null && (bool)device.Attributes.Eventsource.Support[item.Key].IsSupportWiseAIBestShot)
                        {
                            channelList.Add(item.Key + 1);
                        }
                    }
                    break;
                case "Water":
                    // The Water case always yields channel 1, and any unknown tab name yields an
                    // empty list.
                    channelList.Add(1);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Lays the boxes out in one column, 18 px apart from y = 20: top-level types at x = 15 and
        /// Vehicle details indented at x = 30. For example, Vehicle, then two details, then Person
        /// gives y = 20, 38, 56 and 74.
        /// </summary>
        private void objectTypeListComponent(GroupBox objGroupBox, List<string> objTypeList, List<string> detailList, CheckBox_Type checkBox_Type = CheckBox_Type.Object)
        {
            try
            {
                int y = 0;
                // Clearing first means a rebuild never leaves boxes from a previous channel in the
                // group.
                objGroupBox.Controls.Clear();

                foreach (string item in objTypeList)
                {
                    // This is a substring test, so any type whose name contains "Vehicle" gets the
                    // caller's box type and the detail boxes that follow; every other type is
                    // always created as Object.
                    if (item.Contains("Vehicle"))
                    {
                        objGroupBox.Controls.Add(CreateCheckBox(item, new Point(15, 20 + (18 * y)), checkBox_Type));
                        y += 1;

                        if (detailList != null)
                        {
                            foreach (string detailItem in detailList)
                            {
                                // "Vehicle.Types.Car" splits into three parts and becomes a Detail
                                // box; "Vehicle.Car" splits into two and becomes a WiseAIDetail
                                // box. Any other shape is skipped and takes no row.
                                string[] arrayItem = detailItem.Split('.');

                                if (arrayItem.Length == 3)
                                {
                                    if (arrayItem[0].Equals("Vehicle") && arrayItem[1].Equals("Types"))
                                    {
                                        // Only the last part is passed; CreateCheckBox puts the
                                        // "Vehicle.Types." prefix back into the control's Name.
                                        objGroupBox.Controls.Add(CreateCheckBox(arrayItem[2], new Point(30, 20 + (18 * y)), CheckBox_Type.Detail));
                                        y++;
                                    }
                                }
                                else if (arrayItem.Length == 2 && arrayItem[0].Equals("Vehicle"))
                                {
                                    objGroupBox.Controls.Add(CreateCheckBox(arrayItem[1], new Point(30, 20 + (18 * y)), CheckBox_Type.WiseAIDetail));
                                    y++;
                                }
                            }
                        }
                    }
                    else
                    {
                        objGroupBox.Controls.Add(CreateCheckBox(item, new Point(15, 20 + (18 * y)), CheckBox_Type.Object));
                        y += 1;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the boxes created so far stay in the group, and the error is
                // only logged together with the form's Name.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][objectTypeListComponent][Exception] {1}", Name, ex));
            }
        }

        /// <summary>
        /// The Name it gives encodes the box's role, so later lookups by name can tell them apart:
        /// types keep their raw name, Detail boxes become "Vehicle.Types.x" and WiseAI detail boxes
        /// become "Vehicle.x".
        /// </summary>
        private CheckBox CreateCheckBox(string name, Point location, CheckBox_Type type)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Font = new Font("Tahoma", 10, FontStyle.Regular, GraphicsUnit.Point, 0);
            checkBox.Location = location;
            checkBox.AutoSize = true;
            checkBox.UseVisualStyleBackColor = true;
            if (type == CheckBox_Type.Object || type == CheckBox_Type.DetectionShot)
            {
                checkBox.Name = name;
            }
            else if (type == CheckBox_Type.Detail)
            {
                checkBox.Name = "Vehicle.Types." + name;
            }
            else if (type == CheckBox_Type.WiseAIDetail)
            {
                checkBox.Name = "Vehicle." + name;
            }

            // "LicensePlate" is looked up under the spaced key "License Plate"; every other name
            // is used as its own translation key.
            if (name.Equals("LicensePlate"))
            {
                checkBox.Text = MultilingualOperation.GetTransText("License Plate");
            }
            else
            {
                checkBox.Text = MultilingualOperation.GetTransText(name);
            }

            // Only an Object box whose name contains "Vehicle" drives its detail boxes; a
            // DetectionShot Vehicle box gets no handler.
            if (type == CheckBox_Type.Object && name.Contains("Vehicle"))
            {
                checkBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            }

            if (type == CheckBox_Type.Detail || type == CheckBox_Type.WiseAIDetail)
            {
                checkBox.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged_detail);
                // Registering here is what lets both handlers below find every detail box without
                // searching the groups.
                detailCheckBoxList.Add(checkBox);
            }

            return checkBox;
        }

        /// <summary>
        /// Keeps the Vehicle box in line with its details: checking any detail checks Vehicle, and
        /// unchecking the last checked detail unchecks it.
        /// </summary>
        private void CheckBox_CheckedChanged_detail(object sender, EventArgs e)
        {
            // detailExecute is true while this handler runs, so the Vehicle change it causes does
            // not make CheckBox_CheckedChanged copy Vehicle's state back onto every detail box.
            detailExecute = true;
            CheckBox detailChk = sender as CheckBox;
            GroupBox targetGroupBox = null;
            if (tabControl1.SelectedTab != null)
            {
                // The parent Vehicle box is looked up in the group of the selected tab; any other
                // tab, or no selected tab, ends the handler.
                switch (tabControl1.SelectedTab.Name)
                {
                    case "Object":
                        targetGroupBox = objTypeGroupBox;
                        break;
                    case "WiseAIObject":
                        targetGroupBox = wiseAIobjTypeGroupBox;
                        break;
                }
            }
            // The flag is reset before this early return; otherwise CheckBox_CheckedChanged would
            // stay blocked for later user clicks.
            if (targetGroupBox == null || targetGroupBox.Controls["Vehicle"] == null || detailChk == null) { detailExecute = false; return; }
            CheckBox vehicleChk = targetGroupBox.Controls["Vehicle"] as CheckBox;

            if (detailChk.Checked && !vehicleChk.Checked)
            {
                vehicleChk.Checked = true;
            }
            else if (!detailChk.Checked && vehicleChk.Checked)
            {
                // cnt stays true only when no registered detail box is checked; the list can hold
                // detail boxes from both the Object and the WiseAI groups.
                bool cnt = true;
                foreach (CheckBox chktmp in detailCheckBoxList)
                {
                    if (chktmp.Checked)
                    {
                        cnt = false;
                        break;
                    }
                }
                if (cnt) { vehicleChk.Checked = false; }
            }
            detailExecute = false;
        }

        /// <summary>
        /// When the user toggles Vehicle, every detail box takes Vehicle's state. Each of those
        /// changes runs CheckBox_CheckedChanged_detail, which then finds Vehicle already matching
        /// and changes nothing more.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox vehicleChk = sender as CheckBox;
            if (vehicleChk == null) { return; }
            // Skipped while a detail change is driving Vehicle, so a single detail click does not
            // set all details at once.
            if (detailCheckBoxList.Count > 0 && !detailExecute) {
                foreach (CheckBox detailChk in detailCheckBoxList)
                {
                    detailChk.Checked = vehicleChk.Checked;
                }
            }
        }

        /// <summary>
        /// Shows exactly one sensitivity control: true shows the combo box and hides the slider
        /// panel, and false does the reverse.
        /// </summary>
        private void SetVisibleSensitivityComboBox(Panel trackPanel, ComboBox comboBox, bool isVisible)
        {
            comboBox.Visible = isVisible;
            trackPanel.Visible = !isVisible;
        }
    }
}
