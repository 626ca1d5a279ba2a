/*
 * Drives a camera's multi-line text overlay (title and date) and its sensor mode from a settings
 * form, and each device answer arrives in a callback that first re-posts itself onto the UI
 * thread. Loading overlays resets the shared caches (oldList as the baseline, deviceOSDList keyed
 * by MAC address, removeList) and fills the grids and combo boxes for the selected channel. It
 * then walks listViewDevice one entry per callback through listview_idx, caching each device's
 * overlays. Saving is a chain: each add/update success advances addUpdate_idx and skips unchanged
 * entries, then AddUpdateAPIFinish starts the removals, which advance remove_idx until the current
 * device is reloaded. Sensor options fill comboBoxSensorMode, the current value is fetched and
 * selected, and a user's change of selection is sent to the device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using IP_Installer.Common;
using IP_Installer.Common.Value;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm
    {
        /// <summary>
        /// Handles the overlay read for the selected device. CheckMulitLineOSD marks a probe read:
        /// a failed probe drops the new OSD tab, a successful one drops the old tab, and either way
        /// the method returns without filling anything. Results other than "Fail" or a null arg
        /// fall through to the request for the next list-view device at the end.
        /// </summary>
        public void GetMultiLineOverlayAPICallback(RemoteDevice device, string resultMessage, object arg)
        {
            // Device callbacks can arrive on a worker thread, so the call is re-posted through the
            // grid's parent with Control.Invoke, which waits for the UI thread to run it, and the
            // worker-thread pass returns.
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.GetMultiLineOverlayAPICallback;
                radTitleGridview.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }
            // A null arg counts as a failure even when resultMessage says "Success".
            if (resultMessage.Equals("Fail") || arg == null)
            {
                if (CheckMulitLineOSD)
                {
                    // Probe failed: the new-style tab is removed and the flag cleared, so later
                    // reads are handled as normal loads.
                    tabControl1.TabPages.RemoveByKey("tabPageOsdNew");
                    CheckMulitLineOSD = false;
                    return;
                }
                DisableOsdNewPage();
                MessageBox.Show(MultilingualOperation.GetTransText("Failed to load camera osd information."), MultilingualOperation.GetTransText("Fail"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else if (resultMessage.Equals("Success") && arg != null)
            {
                if (CheckMulitLineOSD)
                {
                    // Probe succeeded: the old tab is removed instead, with its own thread check
                    // for the tab control.
                    if (tabControl1.InvokeRequired)
                    {
                        tabControl1.Invoke((MethodInvoker)delegate {
                            tabControl1.TabPages.RemoveByKey("tabPageOsd");
                        });
                    }
                    else
                    {
                        tabControl1.TabPages.RemoveByKey("tabPageOsd");
                    }
                    CheckMulitLineOSD = false;
                    return;
                }
                // The as-cast gives null for any other arg type, which skips the cache rebuild but
                // still reaches the header text and the list-view walk below.
                List<CameraMultiLineOverlayData> datas = arg as List<CameraMultiLineOverlayData>;
                List<CameraMultiLineOverlayData> copyDatas = new List<CameraMultiLineOverlayData>();

                if (datas != null && datas.Count > 0)
                {
                    // Restarts the walk over listViewDevice from its first entry; only this path
                    // resets the index.
                    listview_idx = 0;
                    // Each cache is reused and cleared when present, so entries from an earlier
                    // load never mix with this one.
                    if (oldList == null)
                    {
                        oldList = new List<CameraMultiLineOverlayData>();
                    }
                    else
                    {
                        oldList.Clear();
                    }

                    if (deviceOSDList == null)
                    {
                        deviceOSDList = new Dictionary<string, List<CameraMultiLineOverlayData>>();
                    }
                    else
                    {
                        deviceOSDList.Clear();
                    }

                    if (removeList == null)
                    {
                        removeList = new List<CameraMultiLineOverlayData>();
                    }
                    else
                    {
                        removeList.Clear();
                    }
                    // The list is copied with DeepCopyData and sorted by Index, cached under the
                    // device MAC address, then copied again into oldList, which the save chain
                    // uses as the baseline for its no-change checks.
                    copyDatas = DeepCopyData(datas);
                    copyDatas = copyDatas.OrderBy(o => o.Index).ToList();
                    deviceOSDList.Add(device.Network.MacAddress, copyDatas);
                    oldList = DeepCopyData(copyDatas);

                    // The page is filled only when a page setup was requested and the selected
                    // channel supports the overlay; otherwise only the caches above change.
                    if (isSetOsdNewPage)
                    {
                        // AbleChannel holds channel numbers as strings, so the selected channel is
                        // compared in its text form, for example "0".
                        if (device.ImageAttributes.MultiLineOverlay.AbleChannel.Contains(SelectedChannel().ToString()))
                        {
                            // Font size, color and transparency come from the first entry after
                            // sorting, the one with the lowest Index; an empty value hides and
                            // disables its control. Any exception while filling the page ends in
                            // DisableOsdPage and an error box.
                            try
                            {
                                if (sizeComboBox != null)
                                {
                                    if (!String.IsNullOrEmpty(copyDatas[0].FontSize))
                                    {
                                        sizeComboBox.SelectedValue = copyDatas[0].FontSize;
                                        sizeComboBox.Enabled = true;
                                        sizeComboBox.Visible = true;
                                    }
                                    else
                                    {
                                        sizeComboBox.Enabled = false;
                                        sizeComboBox.Visible = false;
                                    }
                                }
                                if (colorComboBox != null)
                                {
                                    if (!String.IsNullOrEmpty(copyDatas[0].OSDColor))
                                    {
                                        colorComboBox.SelectedValue = copyDatas[0].OSDColor;
                                        colorComboBox.Enabled = true;
                                        colorComboBox.Visible = true;
                                    }
                                    else
                                    {
                                        colorComboBox.Enabled = false;
                                        colorComboBox.Visible = false;
                                    }
                                }
                                if (transparencyComboBox != null)
                                {
                                    if (!String.IsNullOrEmpty(copyDatas[0].Transparency))
                                    {
                                        transparencyComboBox.SelectedValue = copyDatas[0].Transparency;
                                        transparencyComboBox.Enabled = true;
                                        transparencyComboBox.Visible = true;
                                    }
                                    else
                                    {
                                        transparencyComboBox.Enabled = false;
                                        transparencyComboBox.Visible = false;
                                    }
                                }

                                SetPositionValues();
                                ((GridViewTextBoxColumn)radTitleGridview.Columns[0]).MaxLength = device.ImageAttributes.MultiLineOverlay.OsdMax == null ? 0 : device.ImageAttributes.MultiLineOverlay.OsdMax.Value;

                                // Entries are visited in Index order. In this method only Title
                                // entries set isPositionUse, so a Date entry hides its position
                                // columns according to the last Title before it, or to the value
                                // left from an earlier call when none came first.
                                foreach (CameraMultiLineOverlayData data in copyDatas)
                                {
                                    if (data.OSDType.Equals("Title"))
                                    {
                                        // When Enable is text, Convert.ToBoolean accepts "true" or
                                        // "false" in any letter case and throws FormatException
                                        // for anything else, which the catch below turns into the
                                        // error box.
                                        Boolean isEnable = Convert.ToBoolean(data.Enable);
                                        titleCheckBox.Checked = isEnable;
                                        // The handler is run directly with null arguments so its
                                        // effects follow the checked state set in code.
                                        TitleCheckBox_CheckedChanged(null, null);
                                        // A title missing either coordinate switches the page to
                                        // no-position mode; the row is still added.
                                        if (string.IsNullOrEmpty(data.PositionX) || string.IsNullOrEmpty(data.PositionY))
                                        {
                                            LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "] string.IsNullOrEmpty(item.PositionX) || string.IsNullOrEmpty(item.PositionY)");
                                            isPositionUse = false;
                                            // Position hide
                                            radTitleGridview.Columns[1].IsVisible = false;
                                            radTitleGridview.Columns[2].IsVisible = false;
                                            AddTitleRow(data);
                                        }
                                        else
                                        {
                                            isPositionUse = true;
                                            AddTitleRow(data);
                                        }
                                    }
                                    else if (data.OSDType.Equals("Date"))
                                    {
                                        Boolean isEnable = Convert.ToBoolean(data.Enable);
                                        timeCheckBox.Checked = isEnable;
                                        radTimeGridview.Enabled = isEnable;
                                        // Without positions the time grid hides its columns 2 and
                                        // 3, one place later than the title grid's 1 and 2.
                                        if (!isPositionUse)
                                        {
                                            LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "] isPositionUse == false");
                                            radTimeGridview.Columns[2].IsVisible = false;
                                            radTimeGridview.Columns[3].IsVisible = false;
                                            AddDateRow(data);
                                        }
                                        else
                                        {
                                            AddDateRow(data);
                                        }
                                    }
                                }
                                // Each grid's enabled state depends on whether an entry of its
                                // type exists at all. Because the date check runs second, a
                                // missing date disables timeCheckBox even when the title branch
                                // has just enabled it.
                                CameraMultiLineOverlayData titleData = GetTitleOverlayData(copyDatas);
                                if (titleData == null)
                                {
                                    radTitleGridview.Enabled = false;
                                    titleCheckBox.Checked = false;
                                }
                                else
                                {
                                    radTitleGridview.Enabled = true;
                                    timeCheckBox.Enabled = true;
                                }
                                CameraMultiLineOverlayData dateData = GetDateOverlayData(copyDatas);
                                if (dateData == null)
                                {
                                    radTimeGridview.Enabled = false;
                                    timeCheckBox.Enabled = false;
                                }
                                else
                                {
                                    timeCheckBox.Enabled = true;
                                }
                                // The combo handlers run with null arguments to apply the values
                                // selected above; each is skipped when its control was never
                                // created.
                                if (sizeComboBox != null)
                                    SizeComboBox_SelectedIndexChanged(null, null);
                                if (colorComboBox != null)
                                    ColorComboBox_SelectedIndexChanged(null, null);
                                if (transparencyComboBox != null)
                                    TransparencyComboBox_SelectedIndexChanged(null, null);
                            }
                            catch (Exception e)
                            {
                                DisableOsdPage();
                                Console.WriteLine(e);
                                MessageBox.Show(MultilingualOperation.GetTransText("Failed to apply camera osd."), MultilingualOperation.GetTransText("Fail"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                // The title column header lists the characters the device accepts: the device
                // language for Korean, Japanese or any name containing "Chinese", then A-Z, a-z,
                // 0~9, then Space or the special characters in parentheses. For example, an
                // English device with "-_" gives "Title overlay [A-Z,a-z,0~9,(-_)]", with "Title
                // overlay" translated.
                if (multiLineOverlayData != null)
                {
                    if (String.IsNullOrEmpty(multiLineOverlayData.SupportedSpecialCharacters))
                    {
                        if (deviceLanguage.Equals("Korean"))
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Korean") + ",A-Z,a-z,0~9,Space]";
                        }
                        else if (deviceLanguage.Equals("Japanese"))
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Japanese") + ",A-Z,a-z,0~9,Space]";
                        }
                        else if (deviceLanguage.Contains("Chinese"))
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Chinese") + ",A-Z,a-z,0~9,Space]";
                        }
                        else
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [A-Z,a-z,0~9,Space]";
                        }
                    }
                    else
                    {
                        if (deviceLanguage.Equals("Korean"))
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Korean") + ",A-Z,a-z,0~9,(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                        }
                        else if (deviceLanguage.Equals("Japanese"))
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Japanese") + ",A-Z,a-z,0~9,(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                        }
                        else if (deviceLanguage.Contains("Chinese"))
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Chinese") + ",A-Z,a-z,0~9,(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                        }
                        else
                        {
                            radTitleGridview.Columns[0].HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [A-Z,a-z,0~9,(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                        }
                    }
                }
            }
            // Requests overlay data for the list-view device at listview_idx, found by its
            // MacAddress sub-item, then advances the index; OtherDeviceMultiLineOverlayAPICallback
            // continues the same walk. A row without that sub-item, or a MAC the device manager
            // cannot resolve, gets no request.
            if (listViewDevice.Items.Count > listview_idx)
            {
                RemoteDevice tmpDevice;
                if (listViewDevice.Items[listview_idx].SubItems["MacAddress"] != null
                && deviceManager.GetDevice(listViewDevice.Items[listview_idx].SubItems["MacAddress"].Text, out tmpDevice, FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success
                && tmpDevice != null)
                {
                    GetMultiLineOverlayData(tmpDevice);
                }
                listview_idx++;
            }
            // Clears the page-setup request so reads arriving later only refresh the caches; the
            // early returns above leave the flag as it was.
            isSetOsdNewPage = false;
        }

        /// <summary>
        /// Handles an overlay read for another device in listViewDevice. A successful list is
        /// sorted by Index and cached under that device's MAC, keeping the first list stored for a
        /// MAC; a failure only shows an error. Either way the walk then requests the next list-view
        /// device.
        /// </summary>
        public void OtherDeviceMultiLineOverlayAPICallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.OtherDeviceMultiLineOverlayAPICallback;
                radTitleGridview.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }
            if (resultMessage.Equals("Fail") || arg == null)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Failed to load camera osd information."), MultilingualOperation.GetTransText("Fail"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (resultMessage.Equals("Success") && arg != null)
            {
                List<CameraMultiLineOverlayData> datas = arg as List<CameraMultiLineOverlayData>;
                if (datas != null && datas.Count > 0)
                {
                    try
                    {
                        // ToList builds a new list but holds the same entry objects as arg, so
                        // unlike the selected device's list this one is not copied.
                        var retVal = datas.OrderBy(o => o.Index).ToList();
                        // An entry already cached for this MAC, such as the selected device's list
                        // stored when the walk began, is kept unchanged.
                        if (!deviceOSDList.ContainsKey(device.Network.MacAddress))
                        {
                            deviceOSDList.Add(device.Network.MacAddress, retVal);
                        }
                        
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }

                }
            }
            // With three list-view rows and every answer handled here: the first callback above
            // requests row 0 and leaves the index at 1; the answers for rows 0, 1 and 2 request
            // rows 1 and 2, then find the index equal to 3, request nothing and leave it at 4.
            if (listview_idx != listViewDevice.Items.Count)
            {
                RemoteDevice tmpDevice;
                if (listViewDevice.Items[listview_idx].SubItems["MacAddress"] != null
                && deviceManager.GetDevice(listViewDevice.Items[listview_idx].SubItems["MacAddress"].Text, out tmpDevice, FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success
                && tmpDevice != null)
                {
                    GetMultiLineOverlayData(tmpDevice);
                }
            }
            listview_idx++;

           
        }

        /// <summary>
        /// Sends one overlay entry to the device as an add or update, or answers the chosen
        /// callback directly when nothing would change. isIndividual picks the callback: the
        /// individual one ends after this entry, the other continues through the selected device's
        /// cached list.
        /// </summary>
        private async void AddUpdateAPIMultiLineOverlayData(RemoteDevice device, CameraMultiLineOverlayData data, Boolean isPreview, Boolean isIndividual = false)
        {
            // isPreview is a static field, so its value is shared by every instance of the form.
            CameraSetupForm.isPreview = isPreview;
            // Because the method is async void, an exception thrown after this await cannot be
            // caught by the caller.
            await Task.Delay(50);

            if (device != null)
            {
                // "Start" in ImagePreview goes with a preview request; an empty string goes with a
                // normal save.
                if (isPreview)
                {
                    data.ImagePreview = "Start";
                }
                else
                {
                    data.ImagePreview = "";
                }

                DelegateCallback3RemoteDeviceAndStringAndObject callback;
                if (isIndividual)
                {
                    callback = AddUpdateAPI_Individual_Callback;
                }
                else
                {
                    callback = AddUpdateAPICallback;
                }

                // 현재 적용되어 있는 값과 동일하면 API 호출 x
                if (!String.IsNullOrEmpty(data.SetType) && data.SetType.Equals("Update") && GetDevice() != null)
                {
                    // The baseline is oldList for the selected device and the cached list for any
                    // other device; entries are matched by Index, and an unchanged match is
                    // reported as a success with "No Value Change" so the chain moves on without a
                    // device call.
                    List<CameraMultiLineOverlayData> datas;
                    if (device.Network.MacAddress.Equals(GetDevice().Network.MacAddress))
                    {
                        datas = oldList;
                    }
                    else
                    {
                        // Stays null when the device was never cached by the overlay walk.
                        datas = null;
                        if (deviceOSDList != null)
                            deviceOSDList.TryGetValue(device.Network.MacAddress, out datas);
                    }
                    CameraMultiLineOverlayData obj = datas == null ? null : SearchMultiLineOverlayByIndex(datas, data.Index);
                    if (obj != null && !IsValueChange(obj, data))
                    {
                        callback(device, "Success", "No Value Change");
                        return;
                    }
                }

                // A title with no text is not sent; it is also reported as a success so the chain
                // does not stall.
                if (String.IsNullOrEmpty(data.OSD) && data.OSDType.Equals("Title"))
                {
                    callback(device, "Success", "No Value OSD");
                    return;
                }

                // Only an immediate Fail from the request is handled here; the outcome of a sent
                // request arrives in the callback.
                if (device.SetCameraMultiLineOverlayData(data, callback, SelectedChannel()) == IDeviceFunction.FunctionErrorCode.Fail)
                {
                    UpdateListView(device, "Fail");
                }
            }
        }

        /// <summary>
        /// Ends a single-entry save. A success goes straight to AddUpdateAPIFinish without touching
        /// addUpdate_idx. A failure logs each string in arg when arg is a string array and marks
        /// the device as failed in the list view.
        /// </summary>
        public void AddUpdateAPI_Individual_Callback(RemoteDevice device, String resultMessage, object arg)
        {
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.AddUpdateAPI_Individual_Callback;
                radTitleGridview.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }
            if (!resultMessage.Equals("Success"))
            {
                if (arg != null)
                {
                    string[] args = arg as string[];
                    Console.WriteLine("[Fail]");
                    IP_Installer.LogManager.LogManagerSingleton.Instance.WriteTempLog("[AddUpdateAPI_Individual_Callback] [Fail]");

                    if (args != null)
                    {
                        foreach (String item in args)
                        {
                            IP_Installer.LogManager.LogManagerSingleton.Instance.WriteTempLog("AddUpdateAPI_Individual_Callback] " + item);
                            Console.WriteLine(item ?? "");
                        }
                    }
                }
                Console.WriteLine("Add/Update_Individual Fail", "OK");
                UpdateListView(device, "Fail");
            }
            else
            {
                AddUpdateAPIFinish(device);
            }
        }

        /// <summary>
        /// Steps the save chain over the selected device's cached list. A failure logs and shows
        /// the strings carried in arg and ends the chain. A success advances addUpdate_idx and
        /// sends the next entry, or skips it when unchanged, or hands over to AddUpdateAPIFinish
        /// when the list ends or ReculsiveVaildTitleCheck returns false.
        /// </summary>
        public void AddUpdateAPICallback(RemoteDevice device, String resultMessage, object arg)
        {
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.AddUpdateAPICallback;
                radTitleGridview.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }
            if (!resultMessage.Equals("Success"))
            {
                StringBuilder errorMessage = new StringBuilder();
                if (arg != null)
                {
                    string[] args = arg as string[];
                    Console.WriteLine("[Fail]");
                    errorMessage.AppendLine("[Fail]");
                    IP_Installer.LogManager.LogManagerSingleton.Instance.WriteTempLog("[AddUpdateAPICallback] [Fail]");

                    if (args != null)
                    {
                        foreach (String item in args)
                        {
                            IP_Installer.LogManager.LogManagerSingleton.Instance.WriteTempLog("AddUpdateAPICallback] " + item);
                            Console.WriteLine(item ?? "");
                            errorMessage.AppendLine(item ?? "");
                        }
                    }
                }
                Console.WriteLine("Add/Update Fail", "OK");
                UpdateListView(device, "Fail");
                // The error box appears only when arg was non-null, since "[Fail]" is appended
                // only then.
                if (!string.IsNullOrEmpty(errorMessage.ToString()))
                {
                    MessageBox.Show(errorMessage.ToString(), MultilingualOperation.GetTransText("Fail"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Without a selected device there is no cached list to continue with, so the chain
                // ends as a failure.
                if (GetDevice() == null)
                {
                    UpdateListView(device, "Fail");
                    MessageBox.Show("Get current device", MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // callbackLock serializes the index step with the removal chain. A Monitor lock is
                // re-entrant, so the recursive skip below, made on the same thread while the lock
                // is held, does not block.
                lock (callbackLock)
                {
                    // The list followed is always the selected device's, even when another device
                    // reported; only the baseline for the no-change test depends on which device
                    // reported.
                    List<CameraMultiLineOverlayData> datas = deviceOSDList[GetDevice().Network.MacAddress];

                    // Example with three cached entries and the chain started at index 0:
                    // successes raise the index to 1 and 2 and send those entries; the third
                    // raises it to 3, which is not below the count, so the save finishes.
                    addUpdate_idx++;
                    if (datas.Count > addUpdate_idx)
                    {
                        // 현재 적용되어 있는 값과 동일하면 API 호출 x
                        if (!String.IsNullOrEmpty(datas[addUpdate_idx].SetType) && datas[addUpdate_idx].SetType.Equals("Update"))
                        {
                            List<CameraMultiLineOverlayData> orgDatas;
                            if (device.Network.MacAddress.Equals(GetDevice().Network.MacAddress))
                            {
                                orgDatas = oldList;
                            }
                            else
                            {
                                orgDatas = deviceOSDList[device.Network.MacAddress];
                            }
                            CameraMultiLineOverlayData obj = SearchMultiLineOverlayByIndex(orgDatas, datas[addUpdate_idx].Index);
                            if (obj != null && !IsValueChange(obj, datas[addUpdate_idx]))
                            {
                                // An unchanged entry is skipped by calling this method again with
                                // a success, which advances the index once more; a run of
                                // unchanged entries recurses once per entry.
                                AddUpdateAPICallback(device, "Success", "No Value Change");
                                return;
                            }
                        }

                        // ReculsiveVaildTitleCheck runs over the whole list before each send; when
                        // it returns false the remaining entries are not sent and the chain goes
                        // to the finish step.
                        if (ReculsiveVaildTitleCheck(datas))
                        {
                            AddUpdateAPIMultiLineOverlayData(device, datas[addUpdate_idx], false);
                        }
                        else
                        {
                            AddUpdateAPIFinish(device);
                        }
                    }
                    else
                    {
                        AddUpdateAPIFinish(device);
                    }
                }

            }
        }

        /// <summary>
        /// Acts only while needUpdate is set. With no pending removals it clears the flag, reloads
        /// the selected device's overlay data and marks the device a success; otherwise it starts
        /// the removal chain at removeList[remove_idx].
        /// </summary>
        private void AddUpdateAPIFinish(RemoteDevice device)
        {
            if (needUpdate)
            {
                if (removeList.Count == 0)
                {
                    needUpdate = false;
                    GetMultiLineOverlayData(GetDevice(), true);
                    UpdateListView(device, "Success");
                }
                else
                {
                    RemoveAPIMultiLineOverlayData(device, removeList[remove_idx], false);
                }
            }
        }

        /// <summary>
        /// Sends one removal request, with the result routed to RemoveAPICallback; an immediate
        /// Fail from the request marks the device as failed in the list view.
        /// </summary>
        private void RemoveAPIMultiLineOverlayData(RemoteDevice device, CameraMultiLineOverlayData data, Boolean isPreview)
        {
            DelegateCallback3RemoteDeviceAndStringAndObject callback = RemoveAPICallback;
            if (device != null)
            {
                if (isPreview)
                {
                    data.ImagePreview = "Start";
                }
                else
                {
                    data.ImagePreview = "";
                }

                if (device.RemoveCameraMultiLineOverlayData(data, callback, SelectedChannel()) == IDeviceFunction.FunctionErrorCode.Fail)
                {
                    UpdateListView(device, "Fail");
                }
            }
        }

        /// <summary>
        /// Steps the removal chain. Any result other than "Fail" counts as success. When a grid row
        /// with the current entry's data Index exists, that row and the device's cached entry are
        /// removed. remove_idx then advances and the next removal is sent. After the last one, a
        /// pending needUpdate triggers the reload and the success mark.
        /// </summary>
        public void RemoveAPICallback(RemoteDevice device, String resultMessage, object arg)
        {
            if (radTitleGridview.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.RemoveAPICallback;
                radTitleGridview.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }
            if (resultMessage.Equals("Fail"))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Failed to remove camera osd."), MultilingualOperation.GetTransText("Fail"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                UpdateListView(device, "Fail");
            }
            else
            {
                lock (callbackLock)
                {
                    GridViewRowInfo obj =
                        SearchRowByDataIndex(removeList[remove_idx].Index);
                    if (obj != null)
                    {
                        RemoveTitleGridViewRow(obj.Index);
                        RemoveDeviceOSDList(device.Network.MacAddress, removeList[remove_idx].Index);
                    }
                    // Example: with two entries and remove_idx starting at 0, the first success
                    // sends entry 1 and the second raises the index to 2, ending the chain.
                    remove_idx++;
                    if (removeList.Count > remove_idx)
                    {
                        RemoveAPIMultiLineOverlayData(device, removeList[remove_idx], false);
                    }
                    else if (needUpdate)
                    {
                        needUpdate = false;
                        GetMultiLineOverlayData(GetDevice(), true);
                        UpdateListView(device, "Success");
                    }
                }


            }
        }

        /// <summary>
        /// Asks the selected device for its sensor options, with SetSensorPage handling the answer;
        /// without a selected device nothing is requested.
        /// </summary>
        private void GetAttributeSensor()
        {
            RemoteDevice device = GetDevice();

            DelegateCallback3RemoteDeviceAndStringAndObject callback = SetSensorPage;
            if (device != null) 
            { 
                device.GetSensorOption(callback);
            } 

        }

        /// <summary>
        /// Fills the sensor mode combo after the options call. Per-channel capture sizes take
        /// priority. Only when that collection is empty and arg is non-null are capture frame rates
        /// listed instead, with a caution about what a change resets. If neither applies, the combo
        /// stays disabled with no caution. Both filling paths then fetch the current value through
        /// GetSensorData.
        /// </summary>
        public void SetSensorPage(RemoteDevice device, string resultMessage, object arg)
        {
            

            if (comboBoxSensorMode.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.SetSensorPage;
                comboBoxSensorMode.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }
            comboBoxSensorMode.Enabled = false;
            labelCaution.Text = "";
            if (device.MediaAttributes.Videosource.SensorCaptureSizeByChannel.Count != 0)
            {
                comboBoxSensorMode.Enabled = true;
                comboBoxSensorMode.Items.Clear();
                // Sizes exist for some channel but none for the selected one, so the items are
                // cleared, the combo is disabled and no current value is fetched.
                if (device.MediaAttributes.Videosource.SensorCaptureSizeByChannel[SelectedChannel()].Count == 0)
                {
                    DisableSensorPage();
                    EnableSensorControl(false);
                    return;
                }

                foreach (string value in device.MediaAttributes.Videosource.SensorCaptureSizeByChannel[SelectedChannel()])
                {
                    comboBoxSensorMode.Items.Add(value);
                }
                GetSensorData();
                

            } else if ( arg != null )
            {
                comboBoxSensorMode.Enabled = true;
                Boolean isUse = false;
                // A frame rate of "50" or "60" selects the longer caution, which also names WDR
                // and shutter mode.
                foreach(string value in device.MediaAttributes.Videosource.SensorCaptureFrameRate)
                {
                    if (value.Equals("50") || value.Equals("60"))
                    {
                        isUse = true;
                    }
                    comboBoxSensorMode.Items.Add(value);
                }
                // The list is still shown but locked when the sensor settings do not cover the
                // selected channel.
                if (!device.ImageAttributes.Sensor.AbleChannel.Contains(SelectedChannel().ToString()))
                {
                    comboBoxSensorMode.Enabled = false;
                }

                if (isUse)
                {
                    labelCaution.Text = "* " + MultilingualOperation.GetTransText("This setting change will reset Framerate, WDR, Shutter mode values to the default.");
                }
                else
                {
                    labelCaution.Text = "* " + MultilingualOperation.GetTransText("This setting change will reset framerate values to the default.");
                }
                GetSensorData();
            }
        }

        /// <summary>
        /// Clears the sensor mode items, re-posting itself to the UI thread first when needed.
        /// </summary>
        private void DisableSensorPage()
        {
            if (comboBoxSensorMode.InvokeRequired)
            {
                DelegateCallbackNoArguments callback = this.DisableSensorPage;
                comboBoxSensorMode.Parent.Invoke(callback);
                return;
            }
            comboBoxSensorMode.Items.Clear();

        }

        /// <summary>
        /// Only ever disables the combo, and only when it has no items; otherwise its Enabled state
        /// is left as it is.
        /// </summary>
        private void EnableSensorControl(Boolean bEnable)
        {
            if (comboBoxSensorMode.Items.Count == 0)
            {
                comboBoxSensorMode.Enabled = false;
            }
        }

        /// <summary>
        /// SelectedIndexChanged handler for the sensor combo; it sends the selection to the
        /// selected device and routes the result to UpdateResult.
        /// </summary>
        private void SetSensor(object sender, EventArgs e)
        {
            RemoteDevice device = GetDevice(); 
            DelegateCallback3RemoteDeviceAndStringAndObject callback = this.UpdateResult;

            if (device != null)
            {
                SetSensorData(device, callback);
            }
        }

        /// <summary>
        /// Without a selection nothing is sent. The selected item's text goes out as the capture
        /// frame rate for the selected channel, whether the list holds capture sizes or frame
        /// rates.
        /// </summary>
        private void SetSensorData(RemoteDevice device, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            SensorData data = new SensorData();
            if (comboBoxSensorMode.SelectedItem != null)
            {
                data.SensorRange = comboBoxSensorMode.SelectedItem.ToString();
            }
            else
            {
                return;
            }



            device.SetMediaVideoSourceSensorCaptureFrameRate(comboBoxSensorMode.SelectedItem.ToString(), callback, SelectedChannel());
        }

        /// <summary>
        /// Requests the current video source settings for the selected channel; UpdateGetSensor
        /// selects the matching item.
        /// </summary>
        private void GetSensorData()
        {
            RemoteDevice device = GetDevice();
            DelegateCallback3RemoteDeviceAndStringAndObject callback = this.UpdateGetSensor;
            if (device != null) 
            {
                device.GetMediaVideosource(callback, SelectedChannel()); 
            }
         
        }

        /// <summary>
        /// Selects the item matching the device's current sensor range. A null result or arg
        /// disables the combo, yet a selection is still made whenever arg is SensorData; a "Fail"
        /// result shows a message and leaves the selection alone.
        /// </summary>
        private void UpdateGetSensor(RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxSensorMode.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = this.UpdateGetSensor;
                comboBoxSensorMode.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
                return;
            }

            if (resultMessage == null || arg == null)
            {
                comboBoxSensorMode.Enabled = false;
            }
            else if (resultMessage.Equals("Fail"))
            {
                CustomMessageBox.Show(this, "Fail", "Close");
                return;
            }

            SensorData data = arg as SensorData;
            if (data != null)
            {
                // SetSensor is detached while the index is set in code, so showing the current
                // value does not send it back to the device. FindStringExact returns -1 when no
                // item matches, which clears the selection.
                comboBoxSensorMode.SelectedIndexChanged -= SetSensor;
                comboBoxSensorMode.SelectedIndex = comboBoxSensorMode.FindStringExact(data.SensorRange);
                comboBoxSensorMode.SelectedIndexChanged += SetSensor;
            }
        }
    }
}
