/*
 * Fills the video profile grid for one channel and one profile number from each row's device, and
 * keeps the grid in step with the model, channel and profile combo boxes.
 * cbModel_SelectedIndexChanged filters the rows by model and refills the channel and profile
 * combos. cbChannel_SelectedIndexChanged and cbProfileNum_SelectedIndexChanged reload the grid
 * through UpdateProfileGridView, with the edit handler detached while they do.
 * UpdateProfileGridView writes each row's cells, hides or shows columns by what the devices
 * support, and stores the loaded values in cell tags as a baseline for later edits. When a combo
 * cell's editor opens, ComboBoxDynamicListUp builds its choices from the same device data, using
 * cbChannel's index as the channel.
 */
using IP_Installer.Common.VideoSetup;
using IP_Installer.Data_Layer.Interface.Main_Button_Function.Video_Setup.Model;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Telerik.WinControls.Data;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Loads profile pf of channel ch into every row of the grid from that row's device. With
        /// isRefresh true, rows already showing a non-OK status are skipped and status images are
        /// kept. With isRefresh false, each row's error note is cleared and its status image
        /// removed, unless a reboot note is pending. A row whose device lacks the channel or the
        /// profile gets placeholder values instead.
        /// </summary>
        private void UpdateProfileGridView(int ch = 0, int pf = 1, bool isRefresh = false)
        {
            try
            {
                // Recorded before any row is touched, so the form's current channel and profile
                // stay set even if a row later throws.
                this.CurrentChannelNumber = ch;
                this.CurrentProfileNumber = pf;
                // In RadGridView, ChildRows holds the rows that pass the current filter, so after
                // the model filter set in cbModel_SelectedIndexChanged only rows of that model are
                // reloaded.
                for (int i = 0; i < this.ProfileGridView.ChildRows.Count; i++)
                {
                    // Rows with no MAC address have no device to read and are left exactly as they
                    // are.
                    if (this.ProfileGridView.ChildRows[i].Cells["MacAddress"].Value != null)
                    {
                        RemoteDevice remoteDevice;
                        // The device is looked up by the row's MAC address; if the lookup fails
                        // the whole row, including its check box, is left unchanged.
                        if (this.deviceManager.GetDevice(this.ProfileGridView.ChildRows[i].Cells["MacAddress"].Value.ToString(), out remoteDevice, CommonEnum.FormType.All) == IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success)
                        {
                            // Every row that has a device loses its selection, even one that the
                            // refresh check below then skips.
                            this.ProfileGridView.ChildRows[i].Cells["SelectCheck"].Value = false;
                            // Set only in the non-refresh path, when the row's tag carries a
                            // reboot note; it keeps that row's status image and its MegaPixel
                            // value from being overwritten.
                            bool flag = false;
                            if (isRefresh)
                            {
                                // CompareImages compares pixels, not references, so an OK image on
                                // the cell counts as OK even when it is a different Bitmap object
                                // from Resources.OK.
                                if (this.ProfileGridView.ChildRows[i].Cells["StatusImage"].Value != null && !ProfileForm.CompareImages((Bitmap)this.ProfileGridView.ChildRows[i].Cells["StatusImage"].Value, Resources.OK))
                                {
                                    // During a refresh, a row that already shows a status image
                                    // other than OK is skipped here. Later rows are still
                                    // updated, and that row's error stays on screen.
                                    continue;
                                }
                            }
                            else
                            {
                                // The row tag holds per-row notes; a row without a TagObject tag
                                // has no notes, so its status image is always cleared.
                                ProfileForm.TagObject tagObject = this.ProfileGridView.ChildRows[i].Tag as ProfileForm.TagObject;
                                if (tagObject != null)
                                {
                                    // The error note is dropped on every non-refresh load, while
                                    // the reboot note is kept and only tested.
                                    tagObject.ErrorColumn = string.Empty;
                                    if (!string.IsNullOrEmpty(tagObject.RebootColumn))
                                    {
                                        flag = true;
                                    }
                                }
                                // A row with a pending reboot note keeps its status image, so the
                                // reboot hint stays visible after switching channel or profile.
                                if (!flag)
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["StatusImage"].Value = null;
                                }
                            }
                            // Both the channel key and the profile key must exist; otherwise the
                            // placeholder branch at the end of this row fills the cells with "-".
                            if (remoteDevice.Channel.ContainsKey(ch) && remoteDevice.Channel[ch].ProfileList.ContainsKey(pf))
                            {
                                this.ProfileGridView.ChildRows[i].Cells["Name"].Value = remoteDevice.Channel[ch].ProfileList[pf].Name;
                                this.ProfileGridView.ChildRows[i].Cells["Codec"].Value = remoteDevice.Channel[ch].ProfileList[pf].Codec;
                                this.ProfileGridView.ChildRows[i].Cells["ViewMode"].Value = remoteDevice.Channel[ch].ProfileList[pf].ViewModeType;
                                // Column visibility is grid-wide but set here once per row, so the
                                // last row in ChildRows that reaches this point decides. Dewarped
                                // view must be true (null counts as false) and the device must
                                // list more than two view modes; with dewarping and three view
                                // modes the column shows, with two it is hidden.
                                bool? isSupportCamnet = remoteDevice.Attributes.Image.Support[ch].DewarpedView;
                                if ((isSupportCamnet.GetValueOrDefault() & isSupportCamnet.HasValue ? remoteDevice.MediaAttributes.Videoprofile.ViewModeType.Count > 2 : false))
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["ViewMode"].IsVisible = true;
                                }
                                else
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["ViewMode"].IsVisible = false;
                                }

                                // The profile type cell is a list of roles, each ending in ';', in
                                // a fixed order. For a profile that is both the default and the
                                // recording profile the cell reads "Default;Edge Recording;". A
                                // null policy value never matches pf.
                                string str = "";
                                int? defaultProfile = remoteDevice.Channel[ch].Profilepolicy.DefaultProfile;
                                if (defaultProfile.GetValueOrDefault() == pf & defaultProfile.HasValue)
                                {
                                    str = string.Concat(str, "Default;");
                                }
                                int? recordProfile = remoteDevice.Channel[ch].Profilepolicy.RecordProfile;
                                if (recordProfile.GetValueOrDefault() == pf & recordProfile.HasValue)
                                {
                                    str = string.Concat(str, "Edge Recording;");
                                }
                                int? profilepolicy = remoteDevice.Channel[ch].Profilepolicy.EventProfile;
                                if (profilepolicy.GetValueOrDefault() == pf & profilepolicy.HasValue)
                                {
                                    str = string.Concat(str, "Event;");
                                }
                                // Frame Lock is added only if the device lists any
                                // fixed-frame-rate entries at all and this profile's flag is true;
                                // a null flag counts as false.
                                if (remoteDevice.MediaAttributes.Videoprofile.IsFixedFrameRateProfile.Count > 0)
                                {
                                    isSupportCamnet = remoteDevice.Channel[ch].ProfileList[pf].IsFixedFrameRateProfile;
                                    if (isSupportCamnet.GetValueOrDefault() & isSupportCamnet.HasValue)
                                    {
                                        str = string.Concat(str, "Frame Lock;");
                                    }
                                }
                                // DigitalPTZ has no device-level gate: a true flag on the profile
                                // is enough.
                                isSupportCamnet = remoteDevice.Channel[ch].ProfileList[pf].IsDigitalPTZProfile;
                                if (isSupportCamnet.HasValue)
                                {
                                    isSupportCamnet = remoteDevice.Channel[ch].ProfileList[pf].IsDigitalPTZProfile;
                                    if (isSupportCamnet.Value)
                                    {
                                        str = string.Concat(str, "DigitalPTZ;");
                                    }
                                }

                                // VoIP, like Frame Lock, needs a non-empty device list as well as
                                // a true flag on the profile.
                                if (remoteDevice.MediaAttributes.Videoprofile.IsVoIPProfile.Count > 0)
                                {
                                    isSupportCamnet = remoteDevice.Channel[ch].ProfileList[pf].IsVoIPProfile;
                                    if (isSupportCamnet.HasValue)
                                    {
                                        isSupportCamnet = remoteDevice.Channel[ch].ProfileList[pf].IsVoIPProfile;
                                        if (isSupportCamnet.Value)
                                        {
                                            str = string.Concat(str, "VoIP;");
                                        }
                                    }
                                }
                                this.ProfileGridView.ChildRows[i].Cells["ProfileType"].Value = str;
                                // A default profile's view mode is locked only when the ViewMode
                                // column is visible; in every other case the cell is made editable
                                // again, since a row can change role between loads.
                                if (this.ProfileGridView.ChildRows[i].Cells["ViewMode"] != null && this.ProfileGridView.MasterTemplate.Columns["ViewMode"].IsVisible && str.Contains("Default"))
                                {
                                    this.setProfileTypeFix(remoteDevice);
                                    this.ProfileGridView.ChildRows[i].Cells["ViewMode"].ReadOnly = true;
                                }
                                else
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["ViewMode"].ReadOnly = false;
                                }
                                this.ProfileGridView.ChildRows[i].Cells["AudioInput"].Value = remoteDevice.Channel[ch].ProfileList[pf].IsAudioInputEnable;
                                this.ProfileGridView.ChildRows[i].Cells["Resolution"].Value = remoteDevice.Channel[ch].ProfileList[pf].Resolution;
                                this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Value = remoteDevice.Channel[ch].ProfileList[pf].FrameRate;
                                this.ProfileGridView.ChildRows[i].Cells["MaxBitrate"].Value = remoteDevice.Channel[ch].ProfileList[pf].Bitrate;
                                // The MegaPixel value comes from the device's sensor capture data,
                                // not from the profile, so it is the same for every profile of
                                // that device. If that data is missing or of another type the cell
                                // shows "-".
                                if (remoteDevice.MediaAttributes.Videosource.SensorCaptureSize.Count > 0)
                                {
                                    if (!flag)
                                    {
                                        var SensorCaptureData = remoteDevice.SensorCaptureData as SensorCaptureData;
                                        this.ProfileGridView.ChildRows[i].Cells["MegaPixel"].Value = (SensorCaptureData == null ? "-" : SensorCaptureData.CurrentMode);
                                    }
                                    this.ProfileGridView.MasterTemplate.Columns["MegaPixel"].IsVisible = true;
                                }
                                else
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["MegaPixel"].IsVisible = false;
                                }
                                // The ATC mode column is shown when the device lists any ATC mode;
                                // the cell's Tag is set to the shown value as the unedited
                                // baseline.
                                if (remoteDevice.MediaAttributes.Videoprofile.ATCMode.Count > 0)
                                {
                                    string value = (string.IsNullOrEmpty(remoteDevice.Channel[ch].ProfileList[pf].ATCTrigger) ? "-" : remoteDevice.Channel[ch].ProfileList[pf].ATCTrigger);
                                    // The cell shows the mode for a Network trigger and the event
                                    // type for an Event trigger. Any other trigger, including "-",
                                    // shows "-".
                                    if (value.Equals("Network"))
                                    {
                                        this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value = (string.IsNullOrEmpty(remoteDevice.Channel[ch].ProfileList[pf].ATCMode) ? "-" : remoteDevice.Channel[ch].ProfileList[pf].ATCMode);
                                        this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Tag = this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value;
                                    }
                                    else if (value.Equals("Event"))
                                    {
                                        this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value = (string.IsNullOrEmpty(remoteDevice.Channel[ch].ProfileList[pf].ATCEventType) ? "-" : remoteDevice.Channel[ch].ProfileList[pf].ATCEventType);
                                        this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Tag = this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value;
                                    }
                                    else
                                    {
                                        this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value = "-";
                                        this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Tag = this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value;
                                    }
                                    this.ProfileGridView.MasterTemplate.Columns["ATCMode"].IsVisible = true;
                                }
                                else
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["ATCMode"].IsVisible = false;
                                }
                                // An empty or null sensitivity shows as "-", so the cell never
                                // holds an empty string.
                                if (remoteDevice.MediaAttributes.Videoprofile.ATCSensitivity.Count > 0)
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].Value = (string.IsNullOrEmpty(remoteDevice.Channel[ch].ProfileList[pf].ATCSensitivity) ? "-" : remoteDevice.Channel[ch].ProfileList[pf].ATCSensitivity);
                                    this.ProfileGridView.MasterTemplate.Columns["ATCSensitivity"].IsVisible = true;
                                }
                                else
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["ATCSensitivity"].IsVisible = false;
                                }
                                // The limit column needs both bounds from the device; with only
                                // one of them the column is hidden and the cell keeps its previous
                                // value.
                                if (!remoteDevice.MediaAttributes.Videoprofile.MinATCLimit.HasValue || !remoteDevice.MediaAttributes.Videoprofile.MaxATCLimit.HasValue)
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["ATCLimit"].IsVisible = false;
                                }
                                else
                                {
                                    GridViewCellInfo item = this.ProfileGridView.ChildRows[i].Cells["ATCLimit"];
                                    int? aTCLimit = remoteDevice.Channel[ch].ProfileList[pf].ATCLimit;
                                    string str1 = (aTCLimit.HasValue ? aTCLimit.Value.ToString() : "-");
                                    item.Value = str1;
                                    this.ProfileGridView.MasterTemplate.Columns["ATCLimit"].IsVisible = true;
                                }
                                this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].Value = remoteDevice.Channel[ch].ProfileList[pf].BitrateControlType;
                                this.ProfileGridView.ChildRows[i].Cells["CompressionLevel"].Value = remoteDevice.Channel[ch].ProfileList[pf].CompressionLevel;
                                this.ProfileGridView.ChildRows[i].Cells["EncodingPriority"].Value = remoteDevice.Channel[ch].ProfileList[pf].PriorityType;
                                this.ProfileGridView.ChildRows[i].Cells["GOVLength"].Value = remoteDevice.Channel[ch].ProfileList[pf].GOVLength;
                                this.ProfileGridView.ChildRows[i].Cells["Profile"].Value = remoteDevice.Channel[ch].ProfileList[pf].Profile;
                                this.ProfileGridView.ChildRows[i].Cells["EntropyCoding"].Value = remoteDevice.Channel[ch].ProfileList[pf].EntropyCoding;
                                // Smart codec is shown only when the channel's limit has a
                                // positive maximum area; 0 or null hides it. The cell holds
                                // translated text, matching the two choices ComboBoxDynamicListUp
                                // offers.
                                int? maxSmartCodecArea = remoteDevice.Attributes.Image.Limit[ch].MaxSmartCodecArea;
                                if (maxSmartCodecArea.GetValueOrDefault() > 0 & maxSmartCodecArea.HasValue)
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["SmartCodec"].Value = (remoteDevice.Channel[ch].ProfileList[pf].SmartCodecEnable ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable"));
                                    this.ProfileGridView.MasterTemplate.Columns["SmartCodec"].IsVisible = true;
                                }
                                else
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["SmartCodec"].IsVisible = false;
                                }
                                // The cell holds either a number or the translated "Disable" text;
                                // ComboBoxDynamicListUp offers the same mix, with "Disable" first
                                // and then the numeric range.
                                if (remoteDevice.Channel[ch].ProfileList[pf].DynamicGOVEnable)
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicGOV"].Value = remoteDevice.Channel[ch].ProfileList[pf].DynamicGOVLength;
                                }
                                else
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicGOV"].Value = MultilingualOperation.GetTransText("Disable");
                                }
                                if (remoteDevice.Channel[ch].ProfileList[pf].DynamicFPSEnable)
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicFPS"].Value = remoteDevice.Channel[ch].ProfileList[pf].MinDynamicFPS;
                                }
                                else
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicFPS"].Value = MultilingualOperation.GetTransText("Disable");
                                }
                                // A TagObject already on the Name cell is reused, so fields not
                                // set here keep their earlier values. Old records the loaded name
                                // for later comparison.
                                ProfileForm.TagObject nameTag = this.ProfileGridView.ChildRows[i].Cells["Name"].Tag == null ? new ProfileForm.TagObject() : this.ProfileGridView.ChildRows[i].Cells["Name"].Tag as ProfileForm.TagObject;
                                nameTag.Old = this.ProfileGridView.ChildRows[i].Cells["Name"].Value != null ? this.ProfileGridView.ChildRows[i].Cells["Name"].Value.ToString() : "";
                                ProfileForm.TagObject nameTag2 = nameTag;
                                // With no maximum name length from the device, Max becomes 0.
                                int? nullable2 = remoteDevice.MediaAttributes.Videoprofile.MaxNameLength;
                                int maxNameLength = 0;
                                nameTag2.Max = (nullable2.HasValue ? nullable2.Value : maxNameLength);
                                this.ProfileGridView.ChildRows[i].Cells["Name"].Tag = nameTag;
                                // Plain tags record the loaded value of each cell, so a later edit
                                // can be checked against what the device returned.
                                this.ProfileGridView.ChildRows[i].Cells["Codec"].Tag = this.ProfileGridView.ChildRows[i].Cells["Codec"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["ProfileType"].Tag = this.ProfileGridView.ChildRows[i].Cells["ProfileType"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["Resolution"].Tag = this.ProfileGridView.ChildRows[i].Cells["Resolution"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].Tag = this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["Profile"].Tag = this.ProfileGridView.ChildRows[i].Cells["Profile"].Value;
                                // Only Old is set on the FrameRate tag here; its Min and Max,
                                // which ComboBoxDynamicListUp reads to build the frame rate list,
                                // are not set in this method.
                                ProfileForm.TagObject frameRateTag = this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Tag == null ? new ProfileForm.TagObject() : this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Tag as ProfileForm.TagObject;
                                frameRateTag.Old = this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Value != null ? this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Value.ToString() : "";
                                this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Tag = frameRateTag;
                                this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Tag = this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].Tag = this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].Value;
                                // The ATCLimit tag keeps the loaded text plus the device bounds,
                                // each defaulting to 0 when absent; with bounds 1 and 100 the tag
                                // holds Min 1 and Max 100 and Old as shown.
                                ProfileForm.TagObject aTCLeveLTag = this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Tag == null ? new ProfileForm.TagObject() : this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Tag as ProfileForm.TagObject;
                                aTCLeveLTag.Old = (this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Value != null ? this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Value.ToString() : "");
                                ProfileForm.TagObject tagObject1 = aTCLeveLTag;
                                int? minATCLimit = remoteDevice.MediaAttributes.Videoprofile.MinATCLimit;
                                int num2 = 0;
                                tagObject1.Min = (minATCLimit.HasValue ? minATCLimit.Value : num2);
                                ProfileForm.TagObject tagObject2 = aTCLeveLTag;
                                int? maxATCLimit = remoteDevice.MediaAttributes.Videoprofile.MaxATCLimit;
                                int num3 = 0;
                                tagObject2.Max = (maxATCLimit.HasValue ? maxATCLimit.Value : num3);
                                this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Tag = aTCLeveLTag;
                                // These run after every cell and tag of the row holds the newly
                                // loaded profile, with the row itself passed in.
                                this.SetFrameRate(remoteDevice, this.ProfileGridView.ChildRows[i], false);
                                this.SetMAXBitRate(remoteDevice, this.ProfileGridView.ChildRows[i], false);
                                this.SetItemReadOnly(this.ProfileGridView.ChildRows[i]);
                            }
                            else
                            {
                                // A missing channel is an error: the row is marked and fully
                                // locked. A channel that exists without profile pf is only empty,
                                // so its cells stay editable.
                                if (!remoteDevice.Channel.ContainsKey(ch))
                                {
                                    this.ProfileGridView.ChildRows[i].Cells["StatusImage"].Value = Resources.Error;
                                    this.ProfileGridView.ChildRows[i].Cells["StatusImage"].Tag = "Not exists Channel";
                                    this.ProfileGridView.ChildRows[i].Cells["SelectCheck"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["Name"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["Codec"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["ViewMode"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["ProfileType"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["AudioInput"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["Resolution"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["FrameRate"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["MaxBitrate"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["ATCMode"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["CompressionLevel"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["EncodingPriority"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["GOVLength"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["Profile"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["EntropyCoding"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["SmartCodec"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicGOV"].ReadOnly = true;
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicFPS"].ReadOnly = true;                                   
                                }
                                else
                                {
                                    // This reverses a lock left by an earlier load of a channel
                                    // that did not exist.
                                    this.ProfileGridView.ChildRows[i].Cells["SelectCheck"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["Name"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["Codec"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["ViewMode"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["ProfileType"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["AudioInput"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["Resolution"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["FrameRate"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["MaxBitrate"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["ATCMode"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["CompressionLevel"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["EncodingPriority"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["GOVLength"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["Profile"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["EntropyCoding"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["SmartCodec"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicGOV"].ReadOnly = false;
                                    this.ProfileGridView.ChildRows[i].Cells["DynamicFPS"].ReadOnly = false;
                                }                                
                                // Placeholders for the missing profile; ProfileType is empty
                                // rather than "-", so the "Default" test and the role lists see no
                                // roles.
                                this.ProfileGridView.ChildRows[i].Cells["Name"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["Codec"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["ViewMode"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["ProfileType"].Value = "";
                                this.ProfileGridView.ChildRows[i].Cells["AudioInput"].Value = false;
                                this.ProfileGridView.ChildRows[i].Cells["Resolution"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["MaxBitrate"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["CompressionLevel"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["EncodingPriority"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["GOVLength"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["Profile"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["EntropyCoding"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["SmartCodec"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["DynamicGOV"].Value = "-";
                                this.ProfileGridView.ChildRows[i].Cells["DynamicFPS"].Value = "-";
                                // Unlike the loaded branch, the MegaPixel Tag is set here too, so
                                // the baseline matches the shown value.
                                if (remoteDevice.MediaAttributes.Videosource.SensorCaptureSize.Count > 0)
                                {
                                    if (!flag)
                                    {
                                        var SensorCaptureData = remoteDevice.SensorCaptureData as SensorCaptureData;
                                        this.ProfileGridView.ChildRows[i].Cells["MegaPixel"].Value = (SensorCaptureData == null ? "-" : SensorCaptureData.CurrentMode);
                                        this.ProfileGridView.ChildRows[i].Cells["MegaPixel"].Tag = this.ProfileGridView.ChildRows[i].Cells["MegaPixel"].Value;
                                    }
                                    this.ProfileGridView.MasterTemplate.Columns["MegaPixel"].IsVisible = true;
                                }
                                else
                                {
                                    this.ProfileGridView.MasterTemplate.Columns["MegaPixel"].IsVisible = false;
                                }

                                // Name always holds "-" at this point, so Old becomes "-"; Max is
                                // left as any earlier load set it.
                                ProfileForm.TagObject nameTag = this.ProfileGridView.ChildRows[i].Cells["Name"].Tag == null ? new ProfileForm.TagObject() : this.ProfileGridView.ChildRows[i].Cells["Name"].Tag as ProfileForm.TagObject;
                                nameTag.Old = this.ProfileGridView.ChildRows[i].Cells["Name"].Value.ToString();
                                this.ProfileGridView.ChildRows[i].Cells["Name"].Tag = nameTag;
                                this.ProfileGridView.ChildRows[i].Cells["Codec"].Tag = this.ProfileGridView.ChildRows[i].Cells["Codec"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["ProfileType"].Tag = this.ProfileGridView.ChildRows[i].Cells["ProfileType"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["Resolution"].Tag = this.ProfileGridView.ChildRows[i].Cells["Resolution"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].Tag = this.ProfileGridView.ChildRows[i].Cells["BitrateControl"].Value;
                                this.ProfileGridView.ChildRows[i].Cells["Profile"].Tag = this.ProfileGridView.ChildRows[i].Cells["Profile"].Value;
                                ProfileForm.TagObject frameRateTag = this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Tag == null ? new ProfileForm.TagObject() : this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Tag as ProfileForm.TagObject;
                                frameRateTag.Old = "-";
                                this.ProfileGridView.ChildRows[i].Cells["FrameRate"].Tag = frameRateTag;
                                // Null ATC tags mark that there is no loaded baseline for these
                                // cells.
                                this.ProfileGridView.ChildRows[i].Cells["ATCMode"].Tag = null;
                                this.ProfileGridView.ChildRows[i].Cells["ATCSensitivity"].Tag = null;
                                this.ProfileGridView.ChildRows[i].Cells["ATCLimit"].Tag = null;
                            }
                        }
                    }
                }
                // Runs once after every row is processed; it is skipped if any row throws.
                this.InitCountText();
            }
            catch (Exception exception)
            {
                // One catch wraps the whole loop, so an exception in a row stops the reload there:
                // later rows keep their old values and only the log records it.
                LogManagerSingleton.Instance.WriteTempLog(string.Concat(string.Concat(string.Concat("[", this.Name), "][UpdateProfileGridView][Exception] "), exception.ToString()));
            }
        }

        /// <summary>
        /// Two bitmaps are equal when they have the same size and every pixel has the same Color; a
        /// size mismatch returns false at once.
        /// </summary>
        private static bool CompareImages(Bitmap image1, Bitmap image2)
        {
            if (image1.Width != image2.Width || image1.Height != image2.Height)
            {
                return false;
            }
            // GetPixel is called once per pixel of each image, so a 16x16 pair costs 512 calls;
            // the first differing pixel ends the scan.
            for (int i = 0; i < image1.Width; i++)
            {
                for (int j = 0; j < image1.Height; j++)
                {
                    if (image1.GetPixel(i, j) != image2.GetPixel(i, j))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The choice list is built before the tooltip is set; ComboBoxDynamicListUp does nothing
        /// for cells that are not combo cells.
        /// </summary>
        private void ProfileGridView_CellEditorInitialized(object sender, GridViewCellEventArgs e)
        {
            this.ComboBoxDynamicListUp(e);
            this.TextBoxEditToolTip(e);
        }

        /// <summary>
        /// Gives a combo cell's editor the choices the row's device offers for the row's codec,
        /// view mode and profile type; numbers stay numbers, as the cells hold them.
        /// </summary>
        private void ComboBoxDynamicListUp(GridViewCellEventArgs e)
        {
            // The method returns without changes unless the column is a combo column with a
            // drop-down editor and the row's MAC address resolves to a device.
            GridViewComboBoxColumn column = e.Column as GridViewComboBoxColumn;
            RemoteDevice device;
            if (column == null || !(e.ActiveEditor is RadDropDownListEditor) || e.Row.Cells["MacAddress"].Value == null
                || deviceManager.GetDevice(e.Row.Cells["MacAddress"].Value.ToString(), out device) != IP_Installer.Device.IDeviceFunction.FunctionErrorCode.Success)
                return;
            // mp holds the settings the device gives for the row's current codec, or null when
            // that codec is not listed; columns that depend on it then get an empty list.
            var vp = device.MediaAttributes.Videoprofile;
            string codec = Convert.ToString(e.Row.Cells["Codec"].Value), viewMode = Convert.ToString(e.Row.Cells["ViewMode"].Value);
            string profileType = Convert.ToString(e.Row.Cells["ProfileType"].Value);
            var mp = vp.CodecProperty.ContainsKey(codec) ? vp.CodecProperty[codec] : null;
            // range gives every whole number from min to max inclusive, so 1 and 30 give 30 items;
            // a missing bound or max below min gives none.
            Func<int?, int?, IEnumerable<object>> range = (min, max) => min.HasValue && max.HasValue && max >= min ? Enumerable.Range(min.Value, max.Value - min.Value + 1).Cast<object>() : new object[0];
            IEnumerable<object> items = new object[0];
            // Columns not listed here get an empty list.
            switch (column.Name)
            {
                case "Codec": items = vp.CodecProperty.Keys; break;
                case "ViewMode": items = vp.ViewModeType; break;
                case "Resolution":
                    // Same keys as SetResolutionDefault: "Codec.Resolution" for Overview, else "Codec.ViewMode.Resolution".
                    var support = device.Attributes.Media.Support[cbChannel.SelectedIndex];
                    // DigitalPTZ is tested before VoIP, so a profile with both roles takes its
                    // resolutions from the DPTZ list.
                    IEnumerable<string> keys = profileType.Contains("DigitalPTZ") ? support.DPTZList.Keys : profileType.Contains("VoIP") ? (IEnumerable<string>)support.VOIPList.Keys : support.GeneralList.Keys;
                    // For codec "H264", view mode "Overview" gives prefix "H264." and key
                    // "H264.1920x1080" yields "1920x1080", while "H264.Quad.1280x720" is dropped
                    // because the rest still holds a dot. View mode "Quad" gives prefix
                    // "H264.Quad.", which yields "1280x720". An empty view mode yields nothing.
                    string prefix = codec + "." + (viewMode == "Overview" ? "" : viewMode + ".");
                    items = keys.Where(k => !string.IsNullOrEmpty(viewMode) && k.StartsWith(prefix) && !k.Substring(prefix.Length).Contains('.')).Select(k => k.Substring(prefix.Length));
                    break;
                case "FrameRate":
                    TagObject tag = e.Row.Cells["FrameRate"].Tag as TagObject;
                    if (tag != null) items = range(tag.Min, tag.Max);
                    break;
                // With no sensor capture data the list is empty.
                case "MegaPixel": items = (device.SensorCaptureData as SensorCaptureData)?.MegaModeList ?? new List<string>(); break;
                case "ATCMode": items = vp.ATCMode; break;
                case "ATCSensitivity": items = vp.ATCSensitivity; break;
                case "BitrateControl": if (mp != null) items = mp.BitrateControlType; break;
                case "EncodingPriority": if (mp != null) items = mp.PriorityType; break;
                case "Profile": if (mp != null) items = mp.Profile; break;
                case "EntropyCoding": if (mp != null) items = mp.EntropyCoding; break;
                case "SmartCodec": items = new object[] { MultilingualOperation.GetTransText("Enable"), MultilingualOperation.GetTransText("Disable") }; break;
                // With a minimum of 2 and a maximum of 4 the list is "Disable", 2, 3, 4; the
                // numbers stay ints, as UpdateProfileGridView stores them in the cell.
                case "DynamicGOV": if (mp != null) items = new object[] { MultilingualOperation.GetTransText("Disable") }.Concat(range(mp.MinDynamicGOVLength, mp.MaxDynamicGOVLength)); break;
                case "DynamicFPS": if (mp != null) items = new object[] { MultilingualOperation.GetTransText("Disable") }.Concat(range(mp.MinMinDynamicFPS, mp.MaxMinDynamicFPS)); break;
            }
            // The list is set on the column, which all rows share, and is rebuilt each time an
            // editor opens, so each row sees its own device's choices.
            column.DataSource = items.ToList();
        }

        /// <summary>
        /// Keeps the row's resolution valid for its codec, view mode and profile type: a value
        /// missing from the allowed list is replaced by the list's first entry, and no allowed
        /// value at all gives "-".
        /// </summary>
        private void SetResolutionDefault(RemoteDevice device, GridViewRowInfo row)
        {
            // With no codec the resolution is not touched at all.
            if (row.Cells["Codec"].Value != null)
            {
                List<string> strs = new List<string>();
                string str = row.Cells["Codec"].Value.ToString();
                string str1 = (row.Cells["ViewMode"].Value == null ? "" : row.Cells["ViewMode"].Value.ToString());
                if (!string.IsNullOrEmpty(str1))
                {
                    string str2;
                    List<string> strs1;
                    // The list is chosen the same way as in ComboBoxDynamicListUp: DigitalPTZ
                    // first, then VoIP, then the general list, for the channel at cbChannel's
                    // index.
                    if (row.Cells["ProfileType"].Value != null && row.Cells["ProfileType"].Value.ToString().Contains("DigitalPTZ"))
                    {
                        strs1 = new List<string>(device.Attributes.Media.Support[this.cbChannel.SelectedIndex].DPTZList.Keys);
                    }
                    else if (row.Cells["ProfileType"].Value != null && row.Cells["ProfileType"].Value.ToString().Contains("VoIP"))
                    {
                        strs1 = new List<string>(device.Attributes.Media.Support[this.cbChannel.SelectedIndex].VOIPList.Keys);
                    }
                    else
                    {
                        strs1 = new List<string>(device.Attributes.Media.Support[this.cbChannel.SelectedIndex].GeneralList.Keys);
                    }
                    foreach (string str3 in strs1)
                    {
                        // This first test checks only the codec text, with no dot after it; the
                        // split and prefix tests below decide the match.
                        if (!str3.StartsWith(str))
                        {
                            continue;
                        }
                        string[] strArrays = str3.Split(new char[] { '.' });
                        // For Overview only two-part keys count: "H264.1920x1080" gives
                        // "1920x1080", while any key with a view mode part is skipped.
                        if (str1 == "Overview")
                        {
                            if (strArrays.Length != 2)
                            {
                                continue;
                            }
                            strs.Add(strArrays[1]);
                        }
                        else
                        {
                            // For other view modes the key needs the "codec.viewmode." prefix and
                            // exactly one part after it: "H264.Quad.1280x720" gives "1280x720".
                            if (strArrays.Length < 3)
                            {
                                continue;
                            }
                            str2 = string.Concat(str, ".", str1, ".");
                            if (!str3.StartsWith(str2))
                            {
                                continue;
                            }
                            string str4 = str3.Replace(str2, "");
                            if (str4.Contains('.'))
                            {
                                continue;
                            }
                            strs.Add(str4);
                        }

                    }
                }
                // An empty list, which includes an empty view mode, sets "-". A current value
                // already in the list is kept; for example, "1280x720" stays when allowed, and "-"
                // is replaced by the first entry.
                if (strs.Count <= 0)
                {
                    row.Cells["Resolution"].Value = "-";
                }
                else if (row.Cells["Resolution"] == null || row.Cells["Resolution"].Value == null || row.Cells["Resolution"].Value.ToString().Equals("-") || !strs.Contains(row.Cells["Resolution"].Value.ToString()))
                {
                    row.Cells["Resolution"].Value = strs[0];
                }
            }
        }

        private void cbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any earlier filter is cleared first, so with no model selected every row is shown
            // again.
            FilterDescriptorCollection filterDescriptorCollection = this.ProfileGridView.FilterDescriptors;
            filterDescriptorCollection.Clear();

            if (cbModel.SelectedItem != null)
            {
                CompositeFilterDescriptor compositeFilterDescriptor = new CompositeFilterDescriptor();

                // Only rows whose Model cell equals the chosen model text pass, and only those
                // appear in ChildRows for later reloads.
                compositeFilterDescriptor.FilterDescriptors.Add(new FilterDescriptor("Model", FilterOperator.IsEqualTo, this.cbModel.SelectedItem.ToString()));
                this.ProfileGridView.FilterDescriptors.Add(compositeFilterDescriptor);
            }

            this.cbChannel.Items.Clear();

            int maxChannel = 0;
            if (cbModel.SelectedItem != null)
            {
                // modelList maps a model name to its channel count; an unknown model counts as 0
                // channels and leaves the channel combo empty.
                maxChannel = modelList.ContainsKey(this.cbModel.SelectedItem.ToString()) ? modelList[this.cbModel.SelectedItem.ToString()] : 0;
            }
            
            if (maxChannel > 0)
            {
                Enumerable.Range(1, maxChannel).ToList().ForEach(i => cbChannel.Items.Add(i));
                // Setting the index after the combo was cleared raises its SelectedIndexChanged
                // event.
                this.cbChannel.SelectedIndex = 0;
            }
            // Only a single-channel model disables the channel combo; an empty combo stays
            // enabled.
            this.cbChannel.Enabled = cbChannel.Items.Count == 1 ? false : true;

            this.cbProfileNum.Items.Clear();
            // Profile numbers 1 to 10 are offered for every model; index 0 stands for profile 1.
            Enumerable.Range(1, 10).ToList().ForEach(i => cbProfileNum.Items.Add(i));
            this.cbProfileNum.SelectedIndex = 0;
        }

        private void cbChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The channel index and the one-based profile number are passed exactly as
            // UpdateProfileGridView expects them.
            // The loaded values are no user edits, so the edit handler (which resets the frame rate and bitrate to their defaults) is detached meanwhile.
            ProfileGridView.CellValueChanged -= ProfileGridView_CellValueChanged;
            this.UpdateProfileGridView(this.cbChannel.SelectedIndex, this.cbProfileNum.SelectedIndex + 1, false);
            ProfileGridView.CellValueChanged += ProfileGridView_CellValueChanged;
        }

        private void cbProfileNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same detach, reload and reattach as for the channel combo; UpdateProfileGridView
            // catches its own exceptions, so the edit handler is always attached again.
            ProfileGridView.CellValueChanged -= ProfileGridView_CellValueChanged;
            this.UpdateProfileGridView(this.cbChannel.SelectedIndex, this.cbProfileNum.SelectedIndex + 1, false);
            ProfileGridView.CellValueChanged += ProfileGridView_CellValueChanged;
        }
    }
}
