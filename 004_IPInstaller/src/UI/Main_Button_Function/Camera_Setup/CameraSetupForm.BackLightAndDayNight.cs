/*
 * Fills and drives the camera setup form's backlight and day/night tabs, plus the start of the
 * exposure tab, for the selected channel. Page-building methods fill the combo boxes from the
 * device's capability lists, and the Get methods ask the device for its current settings, which
 * arrive later in an Update callback. Each callback moves itself onto the UI thread, detaches the
 * change handlers, selects the device's values, recomputes which controls are enabled and then
 * reattaches the handlers. After that, each user change sends a Set request built only from
 * enabled controls. The lists must be filled before an Update callback runs, because values are
 * selected by matching text or bound values already in the lists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        #region Backlight

        /// <summary>
        /// Asks the device for the selected channel's backlight settings; the answer comes back
        /// later through UpdateGetBackLight, and when GetDevice returns null nothing is requested
        /// and the page is left as it is.
        /// </summary>
        private void GetBackLightData()
        {
            var device = GetDevice();
            var usercallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetBackLight);

            if (device != null)
                device.GetBackLight(usercallback, SelectedChannel());
        }

        /// <summary>
        /// Each of the three InvokeRequired checks re-runs this method on the parent control's
        /// thread through a blocking Invoke, so the clearing branch only ever runs on the UI thread
        /// whichever thread called it.
        /// </summary>
        private void DisableBackLightPage()
        {
            if (comboBoxBackLightMode.InvokeRequired)
            {
                Common.DelegateCallbackNoArguments dlg = DisableBackLightPage;
                comboBoxBackLightMode.Parent.Invoke(dlg);
            }
            else if (comboBoxWdrLevel.InvokeRequired)
            {
                Common.DelegateCallbackNoArguments dlg = DisableBackLightPage;
                comboBoxWdrLevel.Parent.Invoke(dlg);
            }
            else if (comboBoxBlcLevel.InvokeRequired)
            {
                Common.DelegateCallbackNoArguments dlg = DisableBackLightPage;
                comboBoxBlcLevel.Parent.Invoke(dlg);
            }
            else
            {
                // Handlers come off first because clearing items or nulling a DataSource can raise
                // SelectedIndexChanged, which would otherwise send a SetBackLight request built
                // from half-emptied controls.
                comboBoxWdrLevel.SelectedIndexChanged -= SetBackLight;
                comboBoxWdrControl.SelectedIndexChanged -= SetBackLight;
                comboBoxBlcLevel.SelectedIndexChanged -= SetBackLight;

                comboBoxBackLightMode.Enabled =
                    comboBoxBackLightHlcLevel.Enabled = comboBoxBackLightHlcMaskTone.Enabled = false;

                comboBoxBackLightMode.Items.Clear();
                comboBoxWdrLevel.DataSource = null;
                comboBoxWdrControl.DataSource = null;
                // The BLC combo holds either plain numeric items or a bound list, depending on how
                // SetBackLightPage filled it; WinForms rejects Items.Clear while a DataSource is
                // set, so the bound case is emptied by nulling the source instead.
                if (comboBoxBlcLevel.DataSource != null)
                    comboBoxBlcLevel.DataSource = null;
                else
                    comboBoxBlcLevel.Items.Clear();

                comboBoxBackLightHlcLevel.Items.Clear();
                comboBoxBackLightHlcMaskTone.Items.Clear();

                comboBoxBlcLevel.Enabled =
                    comboBoxWdrLevel.Enabled =
                    comboBoxWdrControl.Enabled = false;
            }
        }

        /// <summary>
        /// Enables only the sub-controls that belong to the selected mode: WDR enables level and
        /// control, BLC enables BLC level, HLC enables HLC level and mask tone, and any other mode
        /// text disables all of them. With no mode selected, the mode combo itself is disabled.
        /// </summary>
        private void EnableBackLight()
        {
            comboBoxBackLightMode.Enabled = true;

            if (comboBoxBackLightMode.SelectedItem == null)
                comboBoxBackLightMode.Enabled = false;
            else
            {
                switch (comboBoxBackLightMode.SelectedItem.ToString())
                {
                    case "WDR":
                        comboBoxWdrLevel.Enabled = true;
                        comboBoxWdrControl.Enabled = true;
                        comboBoxBlcLevel.Enabled = comboBoxBackLightHlcLevel.Enabled =
                            comboBoxBackLightHlcMaskTone.Enabled = false;
                        break;

                    case "BLC":
                        comboBoxBlcLevel.Enabled = true;
                        comboBoxBackLightHlcLevel.Enabled =
                            comboBoxBackLightHlcMaskTone.Enabled =
                                comboBoxWdrLevel.Enabled = comboBoxWdrControl.Enabled = false;
                        break;

                    case "HLC":
                        comboBoxBackLightHlcLevel.Enabled = comboBoxBackLightHlcMaskTone.Enabled = true;
                        comboBoxBlcLevel.Enabled = comboBoxWdrLevel.Enabled = comboBoxWdrControl.Enabled = false;
                        break;

                    default:
                        comboBoxBackLightHlcLevel.Enabled =
                            comboBoxBackLightHlcMaskTone.Enabled =
                                comboBoxBlcLevel.Enabled = comboBoxWdrLevel.Enabled = comboBoxWdrControl.Enabled = false;
                        break;
                }
            }

            // These checks run after the mode switch, so a control the mode would enable still
            // ends up disabled when it has no selection, for example when the device reported a
            // value that is not in its list.
            if (comboBoxWdrLevel.SelectedValue == null)
                comboBoxWdrLevel.Enabled = false;
            if (comboBoxWdrControl.SelectedValue == null)
                comboBoxWdrControl.Enabled = false;
            if (comboBoxBlcLevel.SelectedItem == null)
                comboBoxBlcLevel.Enabled = false;
            // An HLC level with no selection also disables the mask tone, even in HLC mode.
            if (comboBoxBackLightHlcLevel.SelectedItem == null)
                comboBoxBackLightHlcLevel.Enabled = comboBoxBackLightHlcMaskTone.Enabled = false;
            if (comboBoxBackLightHlcLevel.SelectedItem == null)
                comboBoxBackLightHlcLevel.Enabled = false;
        }

        /// <summary>
        /// Uses the form's device field rather than GetDevice, so that field must already be set,
        /// and it must run on the UI thread because nothing here marshals. Items are appended
        /// without clearing, so the page must be emptied by DisableBackLightPage before it is
        /// filled again, or entries repeat.
        /// </summary>
        private void SetBackLightPage()
        {
            // A mode list for this channel in Attributes.Image.Support is used first; only when
            // that is null does the device-wide ModeList fill the mode combo.
            if (device.Attributes.Image.Support[SelectedChannel()].BackLight != null)
            {
                foreach (var element in device.Attributes.Image.Support[SelectedChannel()].BackLight)
                    comboBoxBackLightMode.Items.Add(element);
            }
            else
            {
                foreach (var element in device.ImageAttributes.BackLight.ModeList)
                    comboBoxBackLightMode.Items.Add(element);
            }

            // In detail mode the BLC levels are an inclusive numeric range, so Min 1 and Max 3
            // give the items "1", "2" and "3". Otherwise the named levels are bound as pairs whose
            // Text is the translated label and whose Value is the device string.
            if (device.ImageAttributes.BackLight.IsBlcLevelDetail)
            {
                for (int i = device.ImageAttributes.BackLight.MinBlcLevelDetail;
                    i <= device.ImageAttributes.BackLight.MaxBlcLevelDetail;
                    i++)
                    comboBoxBlcLevel.Items.Add(i.ToString());
            }
            else
            {
                // Every pass of the outer loop rebuilds the same full list and rebinds it, so the
                // combo ends bound to one list holding every BlcLevel entry; an empty BlcLevel
                // binds nothing.
                foreach (var element in device.ImageAttributes.BackLight.BlcLevel)
                {
                    var bindList = new BindingList<object>();

                    foreach (var subElement in device.ImageAttributes.BackLight.BlcLevel)
                        bindList.Add(
                            new MyPair<string, string>(
                                MultiLanguage.MultilingualOperation.GetTransText(subElement), subElement));

                    comboBoxBlcLevel.DataSource = bindList;
                    comboBoxBlcLevel.DisplayMember = "Text";
                    comboBoxBlcLevel.ValueMember = "Value";
                }
            }

            // WDR levels are bound only when the device reports some; with none, the combo has no
            // source, its SelectedValue stays null, and EnableBackLight keeps it disabled.
            if (device.ImageAttributes.BackLight.WdrLevel.Count > 0)
            {
                var bindList = new BindingList<object>();

                foreach (var element in device.ImageAttributes.BackLight.WdrLevel)
                {
                    bindList.Add(
                        new MyPair<string, string>(MultiLanguage.MultilingualOperation.GetTransText(element), element));
                }

                comboBoxWdrLevel.DataSource = bindList;
                comboBoxWdrLevel.DisplayMember = "Text";
                comboBoxWdrLevel.ValueMember = "Value";
            }
            if (device.ImageAttributes.BackLight.WdrControlMode.Count > 0)
            {
                var bindList = new BindingList<object>();

                foreach (var element in device.ImageAttributes.BackLight.WdrControlMode)
                {
                    // Only the four known control modes get a translated label; any other device
                    // value is shown with empty text, while its Value keeps the device string that
                    // is sent back.
                    var str = "";

                    if (element.Equals("AlwaysOn"))
                        str = MultiLanguage.MultilingualOperation.GetTransText("Always On");

                    if (element.Equals("Auto"))
                        str = MultiLanguage.MultilingualOperation.GetTransText("Auto");

                    if (element.Equals("TurnOffInLowLight"))
                        str = MultiLanguage.MultilingualOperation.GetTransText("Turn off in low light");

                    if (element.Equals("TurnOffInBW"))
                        str = MultiLanguage.MultilingualOperation.GetTransText("Turn off in B/W");

                    bindList.Add(new MyPair<string, string>(str, element));
                }

                comboBoxWdrControl.DataSource = bindList;
                comboBoxWdrControl.DisplayMember = "Text";
                comboBoxWdrControl.ValueMember = "Value";
            }
            // The numeric HLC range is used only when its minimum is above 0 and its maximum is at
            // most 100, so Min 1 and Max 5 give "1" to "5". A minimum of 0 falls back to the named
            // HlcLevel list, added as plain items.
            if (device.ImageAttributes.BackLight.MinHlcLevelDetail > 0 &&
                device.ImageAttributes.BackLight.MaxHlcLevelDetail <= 100)
            {
                for (int i = device.ImageAttributes.BackLight.MinHlcLevelDetail;
                    i <= device.ImageAttributes.BackLight.MaxHlcLevelDetail;
                    i++)
                    comboBoxBackLightHlcLevel.Items.Add(i.ToString());
            }
            else
            {
                foreach (var element in device.ImageAttributes.BackLight.HlcLevel)
                    comboBoxBackLightHlcLevel.Items.Add(element);
            }
            // The mask tone is always an inclusive numeric range, and a Min above Max adds no
            // items.
            for (int i = device.ImageAttributes.BackLight.MinHlcMaskTone;
                    i <= device.ImageAttributes.BackLight.MaxHlcMaskTone;
                    i++)
                comboBoxBackLightHlcMaskTone.Items.Add(i.ToString());
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for the backlight sub-controls. It ignores sender
        /// and e, which lets the mode handler call it with nulls, and it reports the device's
        /// answer to UpdateResult.
        /// </summary>
        private void SetBackLight(object sender, EventArgs e)
        {
            var device = GetDevice();
            var usercallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResult);

            if (device != null)
                SetBackLightData(device, usercallback);
        }

        /// <summary>
        /// For mode and the two WDR fields, a control that has a selection but is disabled sends
        /// null, while a control with no selection leaves that field at its BackLightData default.
        /// </summary>
        private void SetBackLightData(Device.RemoteDevice device,
            Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var backLightData = new Common.Value.BackLightData();

            if (comboBoxBackLightMode.SelectedItem != null)
                backLightData.Mode = comboBoxBackLightMode.Enabled ? comboBoxBackLightMode.SelectedItem.ToString() : null;

            if (comboBoxWdrLevel.SelectedValue != null)
                backLightData.WdrLevel = comboBoxWdrLevel.Enabled ? comboBoxWdrLevel.SelectedValue.ToString() : null;

            if (comboBoxWdrControl.SelectedValue != null)
                backLightData.WdrControl = comboBoxWdrControl.Enabled ? comboBoxWdrControl.SelectedValue.ToString() : null;

            // A BLC value counts as a numeric detail level only if its text contains a digit and
            // parses to a value from 1 to 100. A selected "3" sends BlcLevelDetail 3 with BlcLevel
            // null, while a selected "0" fails the range test and is sent as BlcLevel "0" with
            // BlcLevelDetail 0.
            if (comboBoxBlcLevel.Enabled)
            {
                var flag = false;

                if (comboBoxBlcLevel.SelectedItem != null)
                {
                    var str = comboBoxBlcLevel.SelectedItem.ToString();

                    for (int i = 0; i < str.Length; i++)
                    {
                        if (char.IsDigit(str[i]))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag && comboBoxBlcLevel.SelectedItem != null && int.Parse(comboBoxBlcLevel.SelectedItem.ToString()) > 0 && int.Parse(comboBoxBlcLevel.SelectedItem.ToString()) <= 100)
                {
                    backLightData.BlcLevelDetail = int.Parse(comboBoxBlcLevel.SelectedItem.ToString());
                    backLightData.BlcLevel = null;
                }
                else
                {
                    backLightData.BlcLevelDetail = 0;
                    // Plain items have no SelectedValue, so the text of the item is used; a bound
                    // named list supplies the device string from ValueMember.
                    if (comboBoxBlcLevel.SelectedItem != null)
                        backLightData.BlcLevel = (comboBoxBlcLevel.SelectedValue ?? comboBoxBlcLevel.SelectedItem).ToString();
                }
            }

            // Same digit-then-range rule as BLC, but the HLC combo is only ever filled with plain
            // items, so the item text is sent as the named level.
            if (comboBoxBackLightHlcLevel.Enabled)
            {
                var flag = false;

                if (comboBoxBackLightHlcLevel.SelectedItem != null)
                {
                    var str = comboBoxBackLightHlcLevel.SelectedItem.ToString();

                    for (int i = 0; i < str.Length; i++)
                    {
                        if (char.IsDigit(str[i]))
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (flag && comboBoxBackLightHlcLevel.SelectedItem != null && int.Parse(comboBoxBackLightHlcLevel.SelectedItem.ToString()) > 0 && int.Parse(comboBoxBackLightHlcLevel.SelectedItem.ToString()) <= 100)
                {
                    backLightData.HlcLevelDetail = int.Parse(comboBoxBackLightHlcLevel.SelectedItem.ToString());
                    backLightData.HlcLevel = null;
                }
                else
                {
                    backLightData.HlcLevelDetail = 0;
                    if (comboBoxBackLightHlcLevel.SelectedItem != null)
                        backLightData.HlcLevel = comboBoxBackLightHlcLevel.SelectedItem.ToString();
                }
            }
            // The mask tone text is parsed as an integer; when the control is disabled, 0 is sent
            // in its place.
            if (comboBoxBackLightHlcMaskTone.SelectedItem != null)
                backLightData.HlcMaskTone = comboBoxBackLightHlcMaskTone.Enabled ? int.Parse(comboBoxBackLightHlcMaskTone.SelectedItem.ToString()) : 0;

            // The request targets SelectedChannel(), so the channel must not change between
            // reading the controls and this call.
            device.SetBackLight(backLightData, callback, SelectedChannel());
        }

        /// <summary>
        /// The enabled state must be updated before the send, because SetBackLightData nulls or
        /// skips fields by their Enabled flags. Sending first would carry the sub-values of the
        /// previous mode.
        /// </summary>
        private void ComboBoxBackLightModeSelectedIndexChanged(object sender, EventArgs e)
        {
            EnableBackLight();

            SetBackLight(null, null);
        }

		/// <summary>
		/// Runs as the GetBackLight callback, possibly on a worker thread, so it re-invokes itself
		/// on the mode combo's parent thread with the same arguments. A "Fail" message or a null
		/// arg clears and disables the whole page.
		/// </summary>
		public void UpdateGetBackLight(Device.RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxBackLightMode.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject dlg = UpdateGetBackLight;
                comboBoxBackLightMode.Parent.Invoke(dlg, device, resultMessage, arg);
            }
            else
            {
                if (resultMessage.Equals("Fail") || arg == null)
                {
                    DisableBackLightPage();
                    return;
                }

                // If arg is not a BackLightData, this is null and nothing is selected, but the
                // handlers are still reattached below.
                var backlight = arg as Common.Value.BackLightData;

                // Detaching the handlers stops the selections below from being sent straight back
                // to the device as SetBackLight requests; every path after this point reattaches
                // them. Removing a handler that is not attached does nothing, so this also works
                // on the first load.
                comboBoxBackLightMode.SelectedIndexChanged -= ComboBoxBackLightModeSelectedIndexChanged;
                comboBoxBlcLevel.SelectedIndexChanged -= SetBackLight;
                comboBoxWdrLevel.SelectedIndexChanged -= SetBackLight;
                comboBoxWdrControl.SelectedIndexChanged -= SetBackLight;
                comboBoxBackLightHlcLevel.SelectedIndexChanged -= SetBackLight;
                comboBoxBackLightHlcMaskTone.SelectedIndexChanged -= SetBackLight;

                // AbleChannel holds channel indexes as strings, so the selected channel is compared
                // through ToString.
                if (device.ImageAttributes.BackLight.AbleChannel.Contains(SelectedChannel().ToString()))
                {
                    if (backlight != null)
                    {
                        // FindStringExact returns -1 when the device's mode is not in the list,
                        // which clears the selection; EnableBackLight then disables the mode
                        // combo.
                        comboBoxBackLightMode.SelectedIndex = comboBoxBackLightMode.FindStringExact(backlight.Mode);

                        // Selection must match how SetBackLightPage filled the combo: by item text
                        // for the numeric range, and by bound Value for the named list.
                        if (device.ImageAttributes.BackLight.IsBlcLevelDetail)
                            comboBoxBlcLevel.SelectedIndex = comboBoxBlcLevel.FindStringExact(backlight.BlcLevelDetail.ToString());
                        else
                            comboBoxBlcLevel.SelectedValue = backlight.BlcLevel;

                        // WDR values are matched against the bound device strings, not the
                        // translated labels shown; an empty value leaves the current selection in
                        // place.
                        if (!string.IsNullOrEmpty(backlight.WdrLevel))
                            comboBoxWdrLevel.SelectedValue = backlight.WdrLevel;

                        if (!string.IsNullOrEmpty(backlight.WdrControl))
                            comboBoxWdrControl.SelectedValue = backlight.WdrControl;
                        else
                            comboBoxWdrControl.SelectedValue = -1;

                        // The named HLC level is tried first; when it is not in the list, the
                        // numeric detail is tried instead, so a detail level of 4 selects the item
                        // "4".
                        comboBoxBackLightHlcLevel.SelectedIndex = comboBoxBackLightHlcLevel.FindStringExact(backlight.HlcLevel) == -1 ? comboBoxBackLightHlcLevel.FindStringExact(backlight.HlcLevelDetail.ToString()) : comboBoxBackLightHlcLevel.FindStringExact(backlight.HlcLevel);
                        comboBoxBackLightHlcMaskTone.SelectedIndex = comboBoxBackLightHlcMaskTone.FindStringExact(backlight.HlcMaskTone.ToString());

                        // Recomputed only after every selection is made, so the enabled state
                        // follows the device's reported mode and values.
                        EnableBackLight();
                    }
                }
                else
                {
                    // A channel missing from AbleChannel has its backlight page emptied, and every
                    // control is left disabled.
                    DisableBackLightPage();

                    comboBoxBackLightMode.Enabled = false;
                    comboBoxBlcLevel.Enabled = false;
                    comboBoxWdrLevel.Enabled = false;
                    comboBoxWdrControl.Enabled = false;
                    comboBoxBackLightHlcLevel.Enabled = false;
                    comboBoxBackLightHlcMaskTone.Enabled = false;
                }

                comboBoxBackLightMode.SelectedIndexChanged += ComboBoxBackLightModeSelectedIndexChanged;
                comboBoxBlcLevel.SelectedIndexChanged += SetBackLight;
                comboBoxWdrLevel.SelectedIndexChanged += SetBackLight;
                comboBoxWdrControl.SelectedIndexChanged += SetBackLight;
                comboBoxBackLightHlcLevel.SelectedIndexChanged += SetBackLight;
                comboBoxBackLightHlcMaskTone.SelectedIndexChanged += SetBackLight;
            }
        }

        #endregion Backlight

        #region DayNight

        /// <summary>
        /// Fills the four day/night combos from the device-wide DayAndNight attributes on the UI
        /// thread. It appends without clearing, so DisableDayNightPage must empty the lists before
        /// a refill.
        /// </summary>
        private void SetDayNightPage()
        {
            if (comboBoxDayNightMode.InvokeRequired)
            {
                Common.DelegateCallbackNoArguments dlg = SetDayNightPage;
                comboBoxDayNightMode.Parent.Invoke(dlg);
            }
            else
            {
                var attribute = device.ImageAttributes.DayAndNight;

                foreach (var mode in attribute.Mode)
                    comboBoxDayNightMode.Items.Add(mode);

                foreach (var dwellTime in attribute.DwellTime)
                    comboBoxDayNightDwellTime.Items.Add(dwellTime);

                foreach (var duration in attribute.Duration)
                    comboBoxDayNightDuration.Items.Add(duration);

                foreach (var alarmIn in attribute.AlarmIn)
                    comboBoxDayNightAlarmIn.Items.Add(alarmIn);
            }
        }

        /// <summary>
        /// Asks the device for the selected channel's day/night settings; the answer arrives in
        /// UpdateGetDayNight, and nothing is requested when GetDevice returns null.
        /// </summary>
        private void GetDayNightData()
        {
            var device = GetDevice();
            var usercallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetDayNight);

            if (device != null)
                device.GetDayNight(usercallback, SelectedChannel());
        }

        /// <summary>
        /// Only the mode combo is checked for InvokeRequired; when needed, the method re-runs on
        /// its parent's thread and then disables and empties all four combos.
        /// </summary>
        private void DisableDayNightPage()
        {
            if (comboBoxDayNightMode.InvokeRequired)
            {
                Common.DelegateCallbackNoArguments dlg = DisableDayNightPage;
                comboBoxDayNightMode.Parent.Invoke(dlg);
            }
            else
            {
                comboBoxDayNightMode.Enabled = comboBoxDayNightDwellTime.Enabled =
                    comboBoxDayNightDuration.Enabled = comboBoxDayNightAlarmIn.Enabled = false;

                comboBoxDayNightMode.Items.Clear();
                comboBoxDayNightDwellTime.Items.Clear();
                comboBoxDayNightDuration.Items.Clear();
                comboBoxDayNightAlarmIn.Items.Clear();
            }
        }

        /// <summary>
        /// Auto enables dwell time and duration, ExternalBW enables only the alarm input, and any
        /// other mode disables all three sub-controls; with no mode selected, the mode combo is
        /// disabled as well.
        /// </summary>
        private void EnableDayNight()
        {
            comboBoxDayNightMode.Enabled = true;

            if (comboBoxDayNightMode.SelectedItem == null)
                comboBoxDayNightMode.Enabled = false;
            else
            {
                switch (comboBoxDayNightMode.SelectedItem.ToString())
                {
                    case "Auto":
                        comboBoxDayNightDwellTime.Enabled =
                            comboBoxDayNightDuration.Enabled = true;
                        comboBoxDayNightAlarmIn.Enabled = false;

                        break;

                    case "ExternalBW":
                        comboBoxDayNightDwellTime.Enabled =
                            comboBoxDayNightDuration.Enabled = false;
                        comboBoxDayNightAlarmIn.Enabled = true;

                        break;

                    default:
                        comboBoxDayNightDwellTime.Enabled =
                            comboBoxDayNightDuration.Enabled =
                                comboBoxDayNightAlarmIn.Enabled = false;

                        break;
                }
            }

            // Any sub-control left without a selection is disabled whatever the mode allows.
            if (comboBoxDayNightDwellTime.SelectedItem == null)
                comboBoxDayNightDwellTime.Enabled = false;
            if (comboBoxDayNightDuration.SelectedItem == null)
                comboBoxDayNightDuration.Enabled = false;
            if (comboBoxDayNightAlarmIn.SelectedItem == null)
                comboBoxDayNightAlarmIn.Enabled = false;
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for the day/night sub-controls. It sends the current
        /// form state and reports the device's answer to UpdateResult.
        /// </summary>
        private void SetDayNight(object sender, EventArgs e)
        {
            var device = GetDevice();
            var usercallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResult);

            if (device != null)
                SetDayNightData(device, usercallback);
        }

        /// <summary>
        /// All four fields are sent as the selected item's text. A disabled control with a
        /// selection sends null, and a control with no selection leaves its field at the
        /// DayNightData default.
        /// </summary>
        private void SetDayNightData(Device.RemoteDevice device,
            Common.DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            var dayNightData = new Common.Value.DayNightData();

            if (comboBoxDayNightMode.SelectedItem != null)
                dayNightData.Mode = comboBoxDayNightMode.Enabled ? comboBoxDayNightMode.SelectedItem.ToString() : null;
            if (comboBoxDayNightDwellTime.SelectedItem != null)
                dayNightData.DwellTime = comboBoxDayNightDwellTime.Enabled ? comboBoxDayNightDwellTime.SelectedItem.ToString() : null;
            if (comboBoxDayNightDuration.SelectedItem != null)
                dayNightData.Duration = comboBoxDayNightDuration.Enabled ? comboBoxDayNightDuration.SelectedItem.ToString() : null;
            if (comboBoxDayNightAlarmIn.SelectedItem != null)
                dayNightData.AlarmIn = comboBoxDayNightAlarmIn.Enabled ? comboBoxDayNightAlarmIn.SelectedItem.ToString() : null;

            device.SetDayNight(dayNightData, callback, SelectedChannel());
        }

		/// <summary>
		/// GetDayNight callback: it re-invokes itself on the UI thread when needed, and a "Fail"
		/// message or a null arg clears the page without reattaching any handlers.
		/// </summary>
		public void UpdateGetDayNight(Device.RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxDayNightMode.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject dlg = UpdateGetDayNight;
                comboBoxDayNightMode.Parent.Invoke(dlg, device, resultMessage, arg);
            }
            else
            {
                if (resultMessage.Equals("Fail") || arg == null)
                {
                    DisableDayNightPage();
                    return;
                }

                var dayNight = arg as Common.Value.DayNightData;

                // Handlers are detached so that loading the device's values does not trigger
                // SetDayNight requests; both branches below lead to their reattachment.
                comboBoxDayNightMode.SelectedIndexChanged -= ComboBoxDayNightModeSelectedIndexChanged;
                comboBoxDayNightDwellTime.SelectedIndexChanged -= SetDayNight;
                comboBoxDayNightDuration.SelectedIndexChanged -= SetDayNight;
                comboBoxDayNightAlarmIn.SelectedIndexChanged -= SetDayNight;

                // Unlike the backlight path, EnableDayNight runs here even when arg is not a
                // DayNightData, so the enabled state then follows whatever is already selected.
                if (device.ImageAttributes.DayAndNight.AbleChannel.Contains(SelectedChannel()
                        .ToString()))
                {
                    if (dayNight != null)
                    {
                        // A value not found in its list gives index -1, which clears that combo;
                        // EnableDayNight then disables it.
                        comboBoxDayNightMode.SelectedIndex = comboBoxDayNightMode.FindStringExact(dayNight.Mode);
                        comboBoxDayNightDwellTime.SelectedIndex = comboBoxDayNightDwellTime.FindStringExact(dayNight.DwellTime);
                        comboBoxDayNightDuration.SelectedIndex = comboBoxDayNightDuration.FindStringExact(dayNight.Duration);
                        comboBoxDayNightAlarmIn.SelectedIndex = comboBoxDayNightAlarmIn.FindStringExact(dayNight.AlarmIn);
                    }

                    EnableDayNight();
                }
                else
                {
                    DisableDayNightPage();
                }

                comboBoxDayNightMode.SelectedIndexChanged += ComboBoxDayNightModeSelectedIndexChanged;
                comboBoxDayNightDwellTime.SelectedIndexChanged += SetDayNight;
                comboBoxDayNightDuration.SelectedIndexChanged += SetDayNight;
                comboBoxDayNightAlarmIn.SelectedIndexChanged += SetDayNight;
            }
        }

        /// <summary>
        /// The enabled state is updated before sending, for the same reason as the backlight mode
        /// handler: SetDayNightData reads the Enabled flags.
        /// </summary>
        private void ComboBoxDayNightModeSelectedIndexChanged(object sender, EventArgs e)
        {
            EnableDayNight();

            SetDayNight(null, null);
        }

        #endregion DayNight

        #region Exposure

        /// <summary>
        /// Sets the brightness slider range and fills the exposure combos from the device's
        /// Exposure attributes on the UI thread. Shutter, flicker, iris and AGC lists are appended,
        /// so they must be empty before this runs.
        /// </summary>
        private void SetExposurePage()
        {
            if (comboBoxExposureMinShutter.InvokeRequired)
            {
                Common.DelegateCallbackNoArguments dlg = SetExposurePage;
                comboBoxExposureMinShutter.Parent.Invoke(dlg);
            }
            else
            {
                var attribute = device.ImageAttributes.Exposure;

                trackBarExposureBrightness.Minimum = attribute.MinBrightNess;
                trackBarExposureBrightness.Maximum = attribute.MaxBrightNess;

                foreach (var minShutter in attribute.MinimumShutterSpeed)
                    comboBoxExposureMinShutter.Items.Add(minShutter);

                foreach (var maxShutter in attribute.MaximumShutterSpeed)
                    comboBoxExposureMaxShutter.Items.Add(maxShutter);

                foreach (var preferShutter in attribute.PreferShutterSpeed)
                    comboBoxExposurePreferShutter.Items.Add(preferShutter);

                foreach (var antiFlicker in attribute.AntiFlcker)
                    comboBoxExposureAntiFlicker.Items.Add(antiFlicker);

                // A non-empty SsnrMode list is bound as mode pairs; otherwise the SsnrEnable
                // strings are bound. In both cases Value keeps the device string, and any
                // unrecognised value is shown with empty text.
                if (attribute.SsnrMode.Count > 0)
                {
                    var bindList = new BindingList<object>();

                    foreach (var element in attribute.SsnrMode)
                    {
                        var str = "";

                        if (element.Equals("Off"))
                            str = MultiLanguage.MultilingualOperation.GetTransText("OFF");

                        if (element.Equals("Manual"))
                            str = MultiLanguage.MultilingualOperation.GetTransText("ON");

                        if (element.Equals("Auto"))
                            str = MultiLanguage.MultilingualOperation.GetTransText("Wise NR");

                        if (element.Equals("AIAuto"))
                            str = MultiLanguage.MultilingualOperation.GetTransText("Wise NR II");

                        bindList.Add(new MyPair<string, string>(str, element));
                    }

                    comboBoxExposureSsnr.DataSource = bindList;
                    comboBoxExposureSsnr.DisplayMember = "Text";
                    comboBoxExposureSsnr.ValueMember = "Value";
                }
                else
                {
                    var bindList = new BindingList<object>();

                    foreach (var element in attribute.SsnrEnable)
                    {
                        var str = "";

                        if (element.Equals("True"))
                            str = MultiLanguage.MultilingualOperation.GetTransText("Enable");

                        if (element.Equals("False"))
                            str = MultiLanguage.MultilingualOperation.GetTransText("Disable");

                        bindList.Add(new MyPair<string, string>(str, element));
                    }

                    comboBoxExposureSsnr.DataSource = bindList;
                    comboBoxExposureSsnr.DisplayMember = "Text";
                    comboBoxExposureSsnr.ValueMember = "Value";
                }

                // Each level list is an inclusive range, so Min 1 and Max 3 give three items; a
                // Min above Max adds none.
                for (var i = attribute.SsnrLevel.Min; i <= attribute.SsnrLevel.Max; i++)
                    comboBoxExposureSsnrLevel.Items.Add(i.ToString());

                for (var i = attribute.Ssnr2DLevel.Min; i <= attribute.Ssnr2DLevel.Max; i++)
                    comboBoxExposureSsnr2DLevel.Items.Add(i.ToString());

                for (var i = attribute.Ssnr3DLevel.Min; i <= attribute.Ssnr3DLevel.Max; i++)
                    comboBoxExposureSsnr3DLevel.Items.Add(i.ToString());

                foreach (var iris in attribute.Iris)
                    comboBoxExposureIris.Items.Add(iris);

                foreach (var irisFNo in attribute.IrisFNo)
                    comboBoxExposureIrisFNo.Items.Add(irisFNo);

                foreach (var agc in attribute.Agc)
                    comboBoxExposureAgc.Items.Add(agc);

                for (var i = attribute.AGCLevel.Min; i <= attribute.AGCLevel.Max; i++)
                    comboBoxExposureLevelManual.Items.Add(i.ToString());

                for (var i = attribute.AGCMaxGainLevel.Min; i <= attribute.AGCMaxGainLevel.Max; i++)
                    comboBoxExposureLevelMaxGain.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Asks the device for the selected channel's exposure settings, with the answer going to
        /// UpdateGetExposure; when GetDevice returns null, nothing is requested.
        /// </summary>
        private void GetExposureData()
        {
            var device = GetDevice();
            var usercallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetExposure);

            if (device != null)
                device.GetExposure(usercallback, SelectedChannel());
        }

        #endregion Exposure
    }
}
