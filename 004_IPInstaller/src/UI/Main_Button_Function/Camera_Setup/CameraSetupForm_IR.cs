/*
 * Handles the IR LED tab: SetIRPage fills the mode list and level range from the device's
 * attributes, GetIRData requests the channel's current IR values with UpdateGetIR as callback, and
 * UpdateGetIR shows them. The level buttons and trackbar are only usable in "Manual" mode on a
 * channel listed in AbleChannel; EnableIR and EnableMode apply that rule after each load and each
 * mode change. Calls from other threads are marshalled through Invoke on the mode box's parent.
 */
namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    using System;

    using IP_Installer.Common;
    using IP_Installer.Common.Value;
    using IP_Installer.Device;

    public partial class CameraSetupForm
    {
        /// <summary>
        /// Disables the mode box and level controls and empties the mode list, on the UI thread.
        /// </summary>
        private void DisableIRPage()
        {
            if (this.comboBoxIRMode.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = this.DisableIRPage;

                this.comboBoxIRMode.Parent.Invoke(callback);
            }
            else
            {
                this.comboBoxIRMode.Enabled = false;
                this.EnableMode(false);
                this.comboBoxIRMode.Items.Clear();
            }
        }

        /// <summary>
        /// Adds the device's IR modes to the mode box, enabling it only when there is at least one,
        /// and sets the trackbar range from the device's min and max level. Items are appended, not
        /// replaced; DisableIRPage is what clears them.
        /// </summary>
        private void SetIRPage()
        {
            if (this.comboBoxIRMode.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = this.SetIRPage;

                this.comboBoxIRMode.Parent.Invoke(callback);
            }
            else
            {
                var irLed = this.device.ImageAttributes.IrLed;
                if (irLed.Mode.Count > 0)
                {
                    foreach (var iter in irLed.Mode)
                    {
                        this.comboBoxIRMode.Items.Add(iter);
                    }

                    this.comboBoxIRMode.Enabled = true;
                }

                this.trackBarIRLevel.Minimum = irLed.MinLevel;
                this.trackBarIRLevel.Maximum = irLed.MaxLevel;
            }
        }

        /// <summary>
        /// With no device nothing is requested and UpdateGetIR is not called.
        /// </summary>
        private void GetIRData()
        {
            RemoteDevice device = this.GetDevice();
            var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetIR);

            if (device != null)
            {
                device.GetIrLedData(callback, this.SelectedChannel());
            }
        }

        public void UpdateGetIR(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.comboBoxIRMode.InvokeRequired)
            {
                var callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateGetIR);

                this.comboBoxIRMode.Parent.Invoke(callback, new[] { device, resultMessage, arg });
            }
            else
            {
                // A failed or empty read disables the whole IR tab.
                if (resultMessage.Equals("Fail") || arg == null)
                {
                    this.DisableIRPage();
                    return;
                }

                var irLed = arg as IrLedData;

                if (irLed != null)
                {
                    // The mode handler is detached while the read mode is selected so the
                    // selection does not call SetIR and send the value back.
                    this.comboBoxIRMode.SelectedIndexChanged -= this.ComboBoxIRModeSelectedIndexChanged;

                    this.comboBoxIRMode.SelectedIndex = this.comboBoxIRMode.FindStringExact(irLed.IrMode);

                    if (device.ImageAttributes.IrLed.AbleChannel.Contains(this.SelectedChannel().ToString()))
                    {
                        if (irLed.IrLevel != null)
                        {
                            // The range is widened to include the read level because assigning
                            // TrackBar.Value outside Minimum..Maximum throws; with range 0..100
                            // and level 120, Maximum becomes 120. IrLevel must be an integer
                            // string or int.Parse throws.
                            int level = int.Parse(irLed.IrLevel);
                            if (level < this.trackBarIRLevel.Minimum)
                            {
                                this.trackBarIRLevel.Minimum = level;
                            }
                            else if (level > this.trackBarIRLevel.Maximum)
                            {
                                this.trackBarIRLevel.Maximum = level;
                            }

                            this.trackBarIRLevel.Value = level;
                        }
                    }
                    else
                    {
                        // EnableIR below may re-enable the trackbar when the mode is "Manual", so
                        // the level controls are disabled again after that call.
                        this.trackBarIRLevel.Enabled = false;
                    }

                    this.EnableIR();

                    if (!device.ImageAttributes.IrLed.AbleChannel.Contains(this.SelectedChannel().ToString()))
                    {
                        this.EnableMode(false);
                    }

                    this.comboBoxIRMode.SelectedIndexChanged += this.ComboBoxIRModeSelectedIndexChanged;

                    // The label is refreshed from the trackbar, which keeps its previous value
                    // when no level was read.
                    this.labelIRLevelValue.Text = this.trackBarIRLevel.Value.ToString();
                }
            }
        }

        /// <summary>
        /// After a user mode change, recomputes the level controls, keeps them locked on a channel
        /// not in AbleChannel, then calls SetIR.
        /// </summary>
        private void ComboBoxIRModeSelectedIndexChanged(object sender, EventArgs e)
        {
            this.EnableIR();

            RemoteDevice device = this.GetDevice();
            if (device != null && !device.ImageAttributes.IrLed.AbleChannel.Contains(this.SelectedChannel().ToString()))
            {
                this.EnableMode(false);
            }

            this.SetIR(null, null);
        }

        /// <summary>
        /// Only "Manual" enables the level controls; with no mode selected the mode box itself is
        /// disabled as well.
        /// </summary>
        private void EnableIR()
        {
            if (this.comboBoxIRMode.SelectedItem == null)
            {
                this.comboBoxIRMode.Enabled = false;
                this.EnableMode(false);
            }
            else
            {
                if (this.comboBoxIRMode.SelectedItem.ToString() == "Manual")
                {
                    this.EnableMode(true);
                }
                else
                {
                    this.EnableMode(false);
                }
            }
        }

        /// <summary>
        /// The level label is not part of this set.
        /// </summary>
        private void EnableMode(bool bEnable)
        {
            this.buttonIRLevelUP.Enabled = this.buttonIRLevelDOWN.Enabled = this.trackBarIRLevel.Enabled = bEnable;
        }
    }
}
