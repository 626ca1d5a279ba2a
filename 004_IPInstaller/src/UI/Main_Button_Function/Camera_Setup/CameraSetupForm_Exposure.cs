/*
 * Drives the exposure tab: UpdateGetExposure loads an ExposureData read from the device into the
 * controls, SetExposure and the brightness handlers send the current state back through
 * device.SetExposure, and EnableExposure recomputes which controls are usable. Enabled state is
 * data, not only presentation: SetExposureData sends null or 0 for every disabled control, so
 * EnableExposure must run before each send. While read values are loaded, the change handlers are
 * detached so filling the controls does not echo settings back. Calls arriving off the UI thread
 * are marshalled through Invoke on a control's parent.
 */
namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    using IP_Installer.Common;
    using IP_Installer.Common.Value;
    using IP_Installer.Device;

    public partial class CameraSetupForm
    {
        /// <summary>
        /// Recomputes the Enabled flag of each exposure control from the device's capability
        /// attributes, the selected channel's current setup and the current selections. Later
        /// blocks overwrite earlier ones, so order matters: the AGC selection is applied first,
        /// then the SSNR selection, then anti-flicker, and finally boxes with no selection are
        /// disabled. Several branches only set a flag one way and otherwise leave it as it was.
        /// </summary>
        private void EnableExposure(RemoteDevice device)
        {
            this.buttonExposureMinus.Enabled = true;
            this.trackBarExposureBrightness.Enabled = true;
            this.buttonExposurePlus.Enabled = true;
            this.labelExposureBrightnessValue.Enabled = true;
            this.comboBoxExposureIris.Enabled = true;

            // An iris box with no selection disables both iris boxes; the FNo box is only usable
            // when the iris mode is something other than "Auto".
            if (this.comboBoxExposureIris.SelectedItem == null)
            {
                this.comboBoxExposureIris.Enabled = this.comboBoxExposureIrisFNo.Enabled = false;
            }
            else if (this.comboBoxExposureIris.SelectedItem.ToString() == "Auto")
            {
                this.comboBoxExposureIrisFNo.Enabled = false;
            }
            else
            {
                this.comboBoxExposureIrisFNo.Enabled = true;
            }

            // The prefer shutter box needs the device to offer prefer shutter speeds; the AI
            // checkbox needs AI support and is also kept off while the channel's backlight
            // compensation mode is "WDR".
            this.comboBoxExposurePreferShutter.Enabled = device.ImageAttributes.Exposure.PreferShutterSpeed.Count > 0;

            this.checkBoxPreferShutterAI.Enabled = device.ImageAttributes.Exposure.IsPreferShutterAISupportEnable && device.Channel[this.SelectedChannel()].CamSetup.BackLight.CompensationMode != "WDR";
            // The SSNR box is usable if the device reports either SSNR enable values or SSNR
            // modes.
            this.comboBoxExposureSsnr.Enabled = device.ImageAttributes.Exposure.SsnrEnable.Count > 0 || device.ImageAttributes.Exposure.SsnrMode.Count > 0;
            // The single SSNR level excludes the separate 2D/3D levels: a channel supporting
            // either 2D or 3D level (a null support flag counts as false) gets this box disabled.
            // Otherwise it is enabled only when both current 2D and 3D levels are 0 and the
            // current SSNR level is above 0; if all three are 0 the box keeps its previous Enabled
            // state.
            if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault() || device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault())
            {
                this.comboBoxExposureSsnrLevel.Enabled = false;
            }
            else if (device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR2DLevel == 0 && device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR3DLevel == 0)
            {
                if (device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNRLevel > 0)
                {
                    this.comboBoxExposureSsnrLevel.Enabled = true;
                }
            }
            else
            {
                this.comboBoxExposureSsnrLevel.Enabled = false;
            }

            // Each of the 2D and 3D level boxes is usable when the channel supports it or already
            // holds a non-zero level of that kind.
            this.comboBoxExposureSsnr2DLevel.Enabled = device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault() || device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR2DLevel > 0;
            this.comboBoxExposureSsnr3DLevel.Enabled = device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault() || device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR3DLevel > 0;

            // Defaults from the device attributes; the switch below narrows them by the chosen AGC
            // mode.
            this.comboBoxExposureAgc.Enabled = device.ImageAttributes.Exposure.Agc.Count > 0;
            this.comboBoxExposureLevelManual.Enabled = device.ImageAttributes.Exposure.AGCLevel.UseAttribute;
            this.comboBoxExposureLevelMaxGain.Enabled = device.ImageAttributes.Exposure.AGCMaxGainLevel.UseAttribute;

            // No AGC selection disables the AGC box but leaves the level boxes as set just above.
            if (this.comboBoxExposureAgc.SelectedItem == null)
            {
                this.comboBoxExposureAgc.Enabled = false;
            }
            else
            {
                switch (this.comboBoxExposureAgc.SelectedItem.ToString())
                {
                    // AGC "Off" leaves the SSNR box and both gain-level boxes off. The SSNR level
                    // box is turned off only when the channel lists no SSNR modes, and the 2D/3D
                    // boxes only when the channel supports them, so other cases keep the flags
                    // computed above.
                    case "Off":
                        this.comboBoxExposureSsnr.Enabled = false;
                        if (device.Attributes.Image.Support[this.SelectedChannel()].SsnrMode.Count == 0)
                        {
                            this.comboBoxExposureSsnrLevel.Enabled = false;
                        }

                        if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault())
                        {
                            this.comboBoxExposureSsnr2DLevel.Enabled = false;
                        }

                        if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault())
                        {
                            this.comboBoxExposureSsnr3DLevel.Enabled = false;
                        }

                        if (device.ImageAttributes.Exposure.AGCLevel.UseAttribute)
                        {
                            this.comboBoxExposureLevelManual.Enabled = false;
                        }

                        if (device.ImageAttributes.Exposure.AGCMaxGainLevel.UseAttribute)
                        {
                            this.comboBoxExposureLevelMaxGain.Enabled = false;
                        }

                        break;
                    // In "Manual" only the manual level box can be on and in "MaxGain" only the
                    // max-gain box; each still needs its attribute to be used by the device.
                    case "Manual":
                        this.comboBoxExposureLevelMaxGain.Enabled = false;
                        if (device.ImageAttributes.Exposure.AGCLevel.UseAttribute)
                        {
                            this.comboBoxExposureLevelManual.Enabled = true;
                        }

                        break;
                    case "MaxGain":
                        this.comboBoxExposureLevelManual.Enabled = false;
                        if (device.ImageAttributes.Exposure.AGCMaxGainLevel.UseAttribute)
                        {
                            this.comboBoxExposureLevelMaxGain.Enabled = true;
                        }

                        break;
                    // These three AGC modes use neither level box.
                    case "Low":
                    case "Medium":
                    case "High":
                        this.comboBoxExposureLevelManual.Enabled = false;
                        this.comboBoxExposureLevelMaxGain.Enabled = false;
                        break;

                    // Any other AGC mode re-enables SSNR and restores the level boxes by the same
                    // support rules as above, except that the single level box here depends on the
                    // channel's SSNR mode list rather than on the current levels.
                    default:
                        this.comboBoxExposureSsnr.Enabled = true;
                        if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault() || device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault())
                        {
                            this.comboBoxExposureSsnrLevel.Enabled = false;
                        }
                        else if (device.Attributes.Image.Support[this.SelectedChannel()].SsnrMode.Count > 0)
                        {
                            this.comboBoxExposureSsnrLevel.Enabled = true;
                        }

                        if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault() || device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR2DLevel > 0)
                        {
                            this.comboBoxExposureSsnr2DLevel.Enabled = true;
                        }

                        if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault() || device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR3DLevel > 0)
                        {
                            this.comboBoxExposureSsnr3DLevel.Enabled = true;
                        }

                        break;
                }
            }

            // The SSNR pass comes after AGC so it overrides it. SelectedValue is read because this
            // box is data-bound (DisableExposurePage clears its DataSource); "Off" and "False"
            // both mean SSNR is off, which turns off all three level boxes.
            if (this.comboBoxExposureSsnr.SelectedItem == null)
            {
                this.comboBoxExposureSsnr.Enabled = this.comboBoxExposureSsnrLevel.Enabled = false;
            }
            else if (this.comboBoxExposureSsnr.SelectedValue != null)
            {
                switch (this.comboBoxExposureSsnr.SelectedValue.ToString())
                {
                    case "Off":
                    case "False":
                        this.comboBoxExposureSsnrLevel.Enabled = false;
                        this.comboBoxExposureSsnr2DLevel.Enabled = false;
                        this.comboBoxExposureSsnr3DLevel.Enabled = false;
                        break;

                    // For an SSNR value that is on, the level boxes are recomputed only when an
                    // AGC mode is selected and it is not "Off"; with AGC "Off" the flags from the
                    // AGC pass stay. The rules match those at the top of the method, with the
                    // single level also requiring the channel to list SSNR modes.
                    default:
                        if (this.comboBoxExposureAgc.SelectedItem != null && !this.comboBoxExposureAgc.SelectedItem.ToString().Equals("Off"))
                        {
                            this.comboBoxExposureSsnr.Enabled = true;
                            if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault() || device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault())
                            {
                                this.comboBoxExposureSsnrLevel.Enabled = false;
                            }
                            else if (device.Attributes.Image.Support[this.SelectedChannel()].SsnrMode.Count > 0)
                            {
                                if (device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR2DLevel == 0 && device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR3DLevel == 0)
                                {
                                    if (device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNRLevel > 0)
                                    {
                                        this.comboBoxExposureSsnrLevel.Enabled = true;
                                    }
                                }
                                else
                                {
                                    this.comboBoxExposureSsnrLevel.Enabled = false;
                                }
                            }

                            if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR2DLevel.GetValueOrDefault() || device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR2DLevel > 0)
                            {
                                this.comboBoxExposureSsnr2DLevel.Enabled = true;
                            }

                            if (device.Attributes.Image.Support[this.SelectedChannel()].SSNR3DLevel.GetValueOrDefault() || device.Channel[this.SelectedChannel()].CamSetup.Exposure.SSNR3DLevel > 0)
                            {
                                this.comboBoxExposureSsnr3DLevel.Enabled = true;
                            }
                        }

                        break;
                }
            }

            // Anti-flicker governs the shutter controls: "Off" makes the min and max shutter boxes
            // usable and re-applies the device checks for the prefer controls; any other value
            // locks the shutter boxes, the prefer shutter box and the AI checkbox. With no
            // anti-flicker selection the shutter boxes keep their previous state.
            this.comboBoxExposureAntiFlicker.Enabled = true;

            if (this.comboBoxExposureAntiFlicker.SelectedItem == null)
            {
                this.comboBoxExposureAntiFlicker.Enabled = false;
            }
            else
            {
                switch (this.comboBoxExposureAntiFlicker.SelectedItem.ToString())
                {
                    case "Off":
                        this.comboBoxExposureMaxShutter.Enabled = this.comboBoxExposureMinShutter.Enabled = true;
                        if (device.ImageAttributes.Exposure.PreferShutterSpeed.Count > 0)
                        {
                            this.comboBoxExposurePreferShutter.Enabled = true;
                        }

                        if (device.ImageAttributes.Exposure.IsPreferShutterAISupportEnable && device.Channel[this.SelectedChannel()].CamSetup.BackLight.CompensationMode != "WDR")
                        {
                            this.checkBoxPreferShutterAI.Enabled = true;
                        }

                        break;
                    default:
                        this.comboBoxExposureMaxShutter.Enabled = this.comboBoxExposureMinShutter.Enabled = false;
                        if (device.ImageAttributes.Exposure.PreferShutterSpeed.Count > 0)
                        {
                            this.comboBoxExposurePreferShutter.Enabled = false;
                        }

                        if (device.ImageAttributes.Exposure.IsPreferShutterAISupportEnable)
                        {
                            this.checkBoxPreferShutterAI.Enabled = false;
                        }

                        break;
                }
            }

            // Final pass: a shutter or FNo box with nothing selected ends up disabled, whatever
            // the branches above set.
            if (this.comboBoxExposureMinShutter.SelectedItem == null)
            {
                this.comboBoxExposureMinShutter.Enabled = false;
            }

            if (this.comboBoxExposureMaxShutter.SelectedItem == null)
            {
                this.comboBoxExposureMaxShutter.Enabled = false;
            }

            if (this.comboBoxExposureIrisFNo.SelectedItem == null)
            {
                this.comboBoxExposureIrisFNo.Enabled = false;
            }
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for the exposure combo boxes, also called with null
        /// sender and args by the brightness buttons, the trackbar and the AI checkbox. A change to
        /// the min or max shutter first rebuilds the prefer shutter list; then the enable rules are
        /// re-run and the whole exposure state is sent for the selected channel, with the result
        /// reported to UpdateResult.
        /// </summary>
        private void SetExposure(object sender, EventArgs e)
        {
            RemoteDevice device = this.GetDevice();

            var control = sender as ComboBox;
            if (control != null)
            {
                // The boxes are matched by their Name strings, so renaming either shutter box
                // stops this rebuild from running.
                if (control.Name.Equals("comboBoxExposureMinShutter") || control.Name.Equals("comboBoxExposureMaxShutter"))
                {
                    if (device.ImageAttributes.Exposure.PreferShutterSpeed.Count > 0)
                    {
                        // The current prefer choice is saved before the list is cleared so it can
                        // be restored if it still lies inside the new range.
                        var back = this.comboBoxExposurePreferShutter.SelectedItem != null ? this.comboBoxExposurePreferShutter.SelectedItem.ToString() : null;
                        this.comboBoxExposurePreferShutter.Items.Clear();
                        List<string> shutters = device.ImageAttributes.Exposure.PreferShutterSpeed.Select(item => string.Copy(item)).ToList();
                        // If a shutter box has no selection its index stays 0. IndexOf returns -1
                        // when a value is not in PreferShutterSpeed, and the loop then either adds
                        // nothing or starts from the first speed.
                        int start = 0;
                        int end = 0;

                        if (this.comboBoxExposureMinShutter.SelectedItem != null)
                        {
                            start = shutters.IndexOf(this.comboBoxExposureMinShutter.SelectedItem.ToString());
                        }

                        if (this.comboBoxExposureMaxShutter.SelectedItem != null)
                        {
                            end = shutters.IndexOf(this.comboBoxExposureMaxShutter.SelectedItem.ToString());
                        }

                        // The list becomes the inclusive slice of the device's speeds between the
                        // selected min and max. With speeds [A, B, C, D, E], min B and max D give
                        // start 1 and end 3, so B, C and D are added.
                        for (int i = Math.Max(start, 0); i <= end; i++)
                        {
                            this.comboBoxExposurePreferShutter.Items.Add(shutters[i]);
                        }

                        // The selection falls back in order: the saved choice, then "1/200", then
                        // the max shutter value; if none is in the list, nothing is selected.
                        // Setting a new SelectedIndex raises the prefer box's
                        // SelectedIndexChanged, which calls SetExposure again while that handler
                        // is attached.
                        if (back != null && this.comboBoxExposurePreferShutter.Items.Contains(back))
                        {
                            this.comboBoxExposurePreferShutter.SelectedIndex = this.comboBoxExposurePreferShutter.FindStringExact(back);
                        }
                        else if (this.comboBoxExposurePreferShutter.Items.Contains("1/200"))
                        {
                            this.comboBoxExposurePreferShutter.SelectedIndex = this.comboBoxExposurePreferShutter.FindStringExact("1/200");
                        }
                        else if (this.comboBoxExposureMaxShutter.SelectedItem != null)
                        {
                            this.comboBoxExposurePreferShutter.SelectedIndex = this.comboBoxExposurePreferShutter.FindStringExact(this.comboBoxExposureMaxShutter.SelectedItem.ToString());
                        }
                    }
                }
            }

            var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateResult);

            // EnableExposure runs before the data is built because SetExposureData reads each
            // control's Enabled flag to decide what to send.
            if (device != null)
            {
                this.EnableExposure(device);
                this.SetExposureData(device, callback);
            }
        }

        /// <summary>
        /// Builds an ExposureData from the controls and sends it with device.SetExposure for the
        /// selected channel; the callback receives the result. A control with no selection leaves
        /// its field unassigned. A control with a selection that is disabled contributes null for
        /// text fields or 0 for numeric ones, so disabled settings go out cleared rather than as
        /// their displayed value.
        /// </summary>
        private void SetExposureData(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var exposureData = new ExposureData();
            exposureData.Brightness = this.trackBarExposureBrightness.Value;

            if (this.comboBoxExposureMinShutter.SelectedItem != null)
            {
                exposureData.MinShutter = this.comboBoxExposureMinShutter.Enabled ? this.comboBoxExposureMinShutter.SelectedItem.ToString() : null;
            }

            if (this.comboBoxExposureMaxShutter.SelectedItem != null)
            {
                exposureData.MaxShutter = this.comboBoxExposureMaxShutter.Enabled ? this.comboBoxExposureMaxShutter.SelectedItem.ToString() : null;
            }

            if (this.comboBoxExposurePreferShutter.SelectedItem != null)
            {
                exposureData.PreferShutter = this.comboBoxExposurePreferShutter.Enabled ? this.comboBoxExposurePreferShutter.SelectedItem.ToString() : null;
            }

            // The AI flag is only assigned when the device supports it.
            if (device.ImageAttributes.Exposure.IsPreferShutterAISupportEnable)
            {
                exposureData.PreferShutterAISupportEnable = this.checkBoxPreferShutterAI.Checked;
            }

            if (this.comboBoxExposureAntiFlicker.SelectedItem != null)
            {
                exposureData.AntiFlicker = this.comboBoxExposureAntiFlicker.Enabled ? this.comboBoxExposureAntiFlicker.SelectedItem.ToString() : null;
            }

            // The SSNR value goes to SsnrMode when the device reports SSNR modes and to Ssnr
            // otherwise, never to both.
            if (this.comboBoxExposureSsnr.SelectedItem != null && this.comboBoxExposureSsnr.SelectedValue != null)
            {
                if (device.ImageAttributes.Exposure.SsnrMode.Count > 0)
                {
                    exposureData.SsnrMode = this.comboBoxExposureSsnr.Enabled ? this.comboBoxExposureSsnr.SelectedValue.ToString() : null;
                }
                else
                {
                    exposureData.Ssnr = this.comboBoxExposureSsnr.Enabled ? this.comboBoxExposureSsnr.SelectedValue.ToString() : null;
                }
            }

            // Level boxes hold numeric text; int.Parse throws FormatException if the selected item
            // is not an integer string, and a disabled box is sent as 0.
            if (this.comboBoxExposureSsnrLevel.SelectedItem != null)
            {
                exposureData.SsnrLevel = int.Parse(this.comboBoxExposureSsnrLevel.Enabled ? this.comboBoxExposureSsnrLevel.SelectedItem.ToString() : "0");
            }

            if (this.comboBoxExposureSsnr2DLevel.SelectedItem != null)
            {
                exposureData.SSNR2DLevel = int.Parse(this.comboBoxExposureSsnr2DLevel.Enabled ? this.comboBoxExposureSsnr2DLevel.SelectedItem.ToString() : "0");
            }

            if (this.comboBoxExposureSsnr3DLevel.SelectedItem != null)
            {
                exposureData.SSNR3DLevel = int.Parse(this.comboBoxExposureSsnr3DLevel.Enabled ? this.comboBoxExposureSsnr3DLevel.SelectedItem.ToString() : "0");
            }

            if (this.comboBoxExposureIris.SelectedItem != null)
            {
                exposureData.Iris = this.comboBoxExposureIris.Enabled ? this.comboBoxExposureIris.SelectedItem.ToString() : null;
            }

            if (this.comboBoxExposureIrisFNo.SelectedItem != null)
            {
                exposureData.IrisFNo = this.comboBoxExposureIrisFNo.Enabled ? this.comboBoxExposureIrisFNo.SelectedItem.ToString() : null;
            }

            if (this.comboBoxExposureAgc.SelectedItem != null)
            {
                exposureData.Agc = this.comboBoxExposureAgc.Enabled ? this.comboBoxExposureAgc.SelectedItem.ToString() : null;
            }

            if (this.comboBoxExposureLevelManual.SelectedItem != null)
            {
                exposureData.AGCLevel = int.Parse(this.comboBoxExposureLevelManual.Enabled ? this.comboBoxExposureLevelManual.SelectedItem.ToString() : "0");
            }

            if (this.comboBoxExposureLevelMaxGain.SelectedItem != null)
            {
                exposureData.AGCMaxGainLevel = int.Parse(this.comboBoxExposureLevelMaxGain.Enabled ? this.comboBoxExposureLevelMaxGain.SelectedItem.ToString() : "0");
            }

            device.SetExposure(exposureData, callback, this.SelectedChannel());
        }

        /// <summary>
        /// Resets the exposure tab for a channel that cannot use it: disables every control and
        /// empties every list. Called off the UI thread, it re-invokes itself synchronously through
        /// the parent of the min shutter box.
        /// </summary>
        private void DisableExposurePage()
        {
            if (this.comboBoxExposureMinShutter.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = this.DisableExposurePage;

                this.comboBoxExposureMinShutter.Parent.Invoke(callback);
            }
            else
            {
                this.buttonExposureMinus.Enabled = false;
                this.trackBarExposureBrightness.Enabled = false;
                this.buttonExposurePlus.Enabled = false;
                this.comboBoxExposureMinShutter.Enabled = false;
                this.comboBoxExposureMaxShutter.Enabled = false;
                this.comboBoxExposurePreferShutter.Enabled = false;
                this.checkBoxPreferShutterAI.Enabled = false;
                this.comboBoxExposureAntiFlicker.Enabled = false;
                this.comboBoxExposureSsnr.Enabled = false;
                this.comboBoxExposureSsnrLevel.Enabled = false;
                this.comboBoxExposureSsnr2DLevel.Enabled = false;
                this.comboBoxExposureSsnr3DLevel.Enabled = false;
                this.comboBoxExposureIris.Enabled = false;
                this.comboBoxExposureIrisFNo.Enabled = false;
                this.comboBoxExposureAgc.Enabled = false;
                this.comboBoxExposureLevelManual.Enabled = false;
                this.comboBoxExposureLevelMaxGain.Enabled = false;

                this.comboBoxExposureMinShutter.Items.Clear();
                this.comboBoxExposureMaxShutter.Items.Clear();
                this.comboBoxExposurePreferShutter.Items.Clear();
                this.comboBoxExposureAntiFlicker.Items.Clear();
                // The SSNR box is data-bound, so it is emptied by dropping its DataSource;
                // SetExposure is detached first because that change alters the selection and would
                // otherwise send settings. It is not reattached here; UpdateGetExposure reattaches
                // it after calling this method.
                this.comboBoxExposureSsnr.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureSsnr.DataSource = null;
                this.comboBoxExposureSsnrLevel.Items.Clear();
                this.comboBoxExposureSsnr2DLevel.Items.Clear();
                this.comboBoxExposureSsnr3DLevel.Items.Clear();
                this.comboBoxExposureIris.Items.Clear();
                this.comboBoxExposureIrisFNo.Items.Clear();
                this.comboBoxExposureAgc.Items.Clear();
                this.comboBoxExposureLevelManual.Items.Clear();
                this.comboBoxExposureLevelMaxGain.Items.Clear();
            }
        }

        /// <summary>
        /// Callback for an exposure read that shows the device's values in the controls. It
        /// re-invokes itself on the UI thread when needed, returns without touching the controls on
        /// a "Fail" result or missing data, and otherwise loads values only if the selected channel
        /// is in the device's AbleChannel list, disabling the tab if not.
        /// </summary>
        private void UpdateGetExposure(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.comboBoxExposureAgc.InvokeRequired)
            {
                var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetExposure);
                this.comboBoxExposureAgc.Parent.Invoke(callback, new[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Fail") || arg == null)
                {
                    return;
                }

                var exposureData = arg as ExposureData;

                // Detaching the handlers stops each programmatic selection below from calling
                // SetExposure and writing the just-read values back to the device. Pairing these
                // removals with the additions at the end keeps a single subscription across
                // repeated refreshes.
                this.comboBoxExposureMinShutter.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureMaxShutter.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposurePreferShutter.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureAntiFlicker.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureSsnr.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureSsnrLevel.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureSsnr2DLevel.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureSsnr3DLevel.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureIris.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureIrisFNo.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureAgc.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureLevelManual.SelectedIndexChanged -= this.SetExposure;
                this.comboBoxExposureLevelMaxGain.SelectedIndexChanged -= this.SetExposure;
                this.checkBoxPreferShutterAI.CheckedChanged -= this.checkBoxPreferShutterAI_CheckedChanged;

                // AbleChannel holds channel numbers as strings, so the channel index is converted
                // with ToString before the lookup.
                if (device.ImageAttributes.Exposure.AbleChannel.Contains(this.SelectedChannel().ToString()) && exposureData != null)
                {
                    this.trackBarExposureBrightness.Value = exposureData.Brightness;
                    this.labelExposureBrightnessValue.Text = exposureData.Brightness.ToString();

                    // FindStringExact returns -1 when the device value is not in the list, which
                    // leaves the box with no selection; EnableExposure then disables such shutter
                    // boxes.
                    this.comboBoxExposureMinShutter.SelectedIndex = this.comboBoxExposureMinShutter.FindStringExact(exposureData.MinShutter);
                    this.comboBoxExposureMaxShutter.SelectedIndex = this.comboBoxExposureMaxShutter.FindStringExact(exposureData.MaxShutter);

                    if (device.ImageAttributes.Exposure.PreferShutterSpeed.Count > 0)
                    {
                        // The prefer list is rebuilt from the device's min..max slice as in
                        // SetExposure, but from the read values directly: a min that is not found
                        // starts the slice at the first speed, and a max that is not found adds
                        // nothing.
                        this.comboBoxExposurePreferShutter.Items.Clear();
                        List<string> shutters = device.ImageAttributes.Exposure.PreferShutterSpeed.Select(item => string.Copy(item)).ToList();
                        int start = shutters.IndexOf(exposureData.MinShutter);
                        int end = shutters.IndexOf(exposureData.MaxShutter);
                        for (int i = Math.Max(start, 0); i <= end; i++)
                        {
                            this.comboBoxExposurePreferShutter.Items.Add(shutters[i]);
                        }

                        this.comboBoxExposurePreferShutter.SelectedIndex = this.comboBoxExposurePreferShutter.FindStringExact(exposureData.PreferShutter);
                    }

                    // A missing AI flag shows as unchecked.
                    this.checkBoxPreferShutterAI.Checked = exposureData.PreferShutterAISupportEnable ?? false;

                    this.comboBoxExposureAntiFlicker.SelectedIndex = this.comboBoxExposureAntiFlicker.FindStringExact(exposureData.AntiFlicker);
                    // SSNR is set by SelectedValue because the box is data-bound; a non-empty
                    // SsnrMode takes precedence over Ssnr.
                    if (!string.IsNullOrEmpty(exposureData.SsnrMode))
                    {
                        this.comboBoxExposureSsnr.SelectedValue = exposureData.SsnrMode;
                    }
                    else
                    {
                        this.comboBoxExposureSsnr.SelectedValue = exposureData.Ssnr;
                    }

                    // Each level box is only touched when the device uses that attribute; the
                    // 2D/3D and AGC levels are also skipped when the read value is null, keeping
                    // the previous selection.
                    if (device.ImageAttributes.Exposure.SsnrLevel.UseAttribute)
                    {
                        this.comboBoxExposureSsnrLevel.SelectedIndex = this.comboBoxExposureSsnrLevel.FindStringExact(exposureData.SsnrLevel.ToString());
                    }

                    if (device.ImageAttributes.Exposure.Ssnr2DLevel.UseAttribute)
                    {
                        if (exposureData.SSNR2DLevel != null)
                        {
                            this.comboBoxExposureSsnr2DLevel.SelectedIndex = this.comboBoxExposureSsnr2DLevel.FindStringExact(exposureData.SSNR2DLevel.ToString());
                        }
                    }

                    if (device.ImageAttributes.Exposure.Ssnr3DLevel.UseAttribute)
                    {
                        if (exposureData.SSNR3DLevel != null)
                        {
                            this.comboBoxExposureSsnr3DLevel.SelectedIndex = this.comboBoxExposureSsnr3DLevel.FindStringExact(exposureData.SSNR3DLevel.ToString());
                        }
                    }

                    this.comboBoxExposureIris.SelectedIndex = this.comboBoxExposureIris.FindStringExact(exposureData.Iris);
                    this.comboBoxExposureIrisFNo.SelectedIndex = this.comboBoxExposureIrisFNo.FindStringExact(exposureData.IrisFNo);

                    this.comboBoxExposureAgc.SelectedIndex = this.comboBoxExposureAgc.FindStringExact(exposureData.Agc);

                    if (device.ImageAttributes.Exposure.AGCLevel.UseAttribute)
                    {
                        if (exposureData.AGCLevel != null)
                        {
                            this.comboBoxExposureLevelManual.SelectedIndex = this.comboBoxExposureLevelManual.FindStringExact(exposureData.AGCLevel.ToString());
                        }
                    }

                    if (device.ImageAttributes.Exposure.AGCMaxGainLevel.UseAttribute)
                    {
                        if (exposureData.AGCMaxGainLevel != null)
                        {
                            this.comboBoxExposureLevelMaxGain.SelectedIndex = this.comboBoxExposureLevelMaxGain.FindStringExact(exposureData.AGCMaxGainLevel.ToString());
                        }
                    }

                    // Enabled flags are recomputed only after all selections are set, since
                    // EnableExposure reads those selections.
                    this.EnableExposure(device);
                }
                else
                {
                    this.DisableExposurePage();
                }

                this.comboBoxExposureMinShutter.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureMaxShutter.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposurePreferShutter.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureAntiFlicker.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureSsnr.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureSsnrLevel.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureSsnr2DLevel.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureSsnr3DLevel.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureIris.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureIrisFNo.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureAgc.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureLevelManual.SelectedIndexChanged += this.SetExposure;
                this.comboBoxExposureLevelMaxGain.SelectedIndexChanged += this.SetExposure;
                this.checkBoxPreferShutterAI.CheckedChanged += this.checkBoxPreferShutterAI_CheckedChanged;
            }
        }

        /// <summary>
        /// Steps the brightness by one within the trackbar's range and sends at once; at the limit
        /// the click sends nothing.
        /// </summary>
        private void ButtonExposureMinusClick(object sender, EventArgs e)
        {
            if (this.trackBarExposureBrightness.Value > this.trackBarExposureBrightness.Minimum)
            {
                this.trackBarExposureBrightness.Value--;
                this.SetExposure(null, null);
            }
        }

        private void ButtonExposurePlusClick(object sender, EventArgs e)
        {
            if (this.trackBarExposureBrightness.Value < this.trackBarExposureBrightness.Maximum)
            {
                this.trackBarExposureBrightness.Value++;
                this.SetExposure(null, null);
            }
        }

        /// <summary>
        /// Only updates the label; a value change alone sends nothing to the device.
        /// </summary>
        private void TrackBarExposureBrightnessValueChanged(object sender, EventArgs e)
        {
            this.labelExposureBrightnessValue.Text = this.trackBarExposureBrightness.Value.ToString();
        }

        /// <summary>
        /// Sending is tied to mouse capture changes, so a drag does not send every intermediate
        /// value.
        /// </summary>
        private void TrackBarExposureBrightnessMouseCaptureChanged(object sender, EventArgs e)
        {
            this.SetExposure(null, null);
        }

        /// <summary>
        /// Toggling the AI checkbox resends the whole exposure state.
        /// </summary>
        private void checkBoxPreferShutterAI_CheckedChanged(object sender, EventArgs e)
        {
            this.SetExposure(null, null);
        }
    }
}
