/*
 * Applies one video profile to every checked device row in the profile grid and collects a result
 * for each device. The Apply handler makes two passes over the checked rows. The first pass
 * validates each row and sends nothing if any row fails; the second pass, after the user confirms,
 * sends either an add or an update request per device on a background task. Each device reply
 * arrives on one delegate type, is marshalled back to the UI thread, and then starts the next
 * request in the chain (info, then policy, then read-back), ending in SetDeviceResult. The
 * counters total, success and fail and the AddSuccessList are shared across callbacks under
 * objectLock; SetCountText closes the run once success plus fail reaches total. A separate chain
 * (DeletedVideoInfo, UpdateProfile, CheckDeletedList) confirms profile deletions, and the cell
 * formatter shows read-only and error cells.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Main_Button_Function.Video_Setup.PopupForm;
using IP_Installer.UI.Main_Button_Function.Video_Setup.PresetPanel_;
using IP_Installer.UI.Main_Button_Function.Video_Setup.ProfilePanel_;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using Newtonsoft.Json.Linq;
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Sets each cell's look on every formatting pass. Telerik reuses cell elements while
        /// scrolling, so each branch sets or resets every local back colour, fore colour and font
        /// value; otherwise a red or grey style would carry over to unrelated cells.
        /// </summary>
        void ProfileGridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Columns in onlyReadColumnList always keep the theme's default look, whether or not
            // the cell is read-only.
            if (onlyReadColumnList.Contains(e.CellElement.ColumnInfo.Name))
            {
                e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
            else
            {
                // Other read-only cells get a half-transparent white background and grey text to
                // show they cannot be edited.
                if (e.CellElement.RowInfo.Cells[e.ColumnIndex].ReadOnly == true)
                {
                    e.CellElement.BackColor = Color.FromArgb(128, Color.White);
                    e.CellElement.ForeColor = Color.Gray;
                    e.CellElement.ResetValue(VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
                else
                {
                    e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                    // The row Tag may hold a TagObject whose ErrorColumn lists column names
                    // separated by commas. For example, "Name,ProfileType" turns those two cells
                    // bold red. Names must match exactly, with no trimming, so a space after the
                    // comma would stop the match.
                    TagObject tObject = ProfileGridView.Rows[e.RowIndex].Tag as TagObject;
                    if (tObject != null)
                    {
                        if (!string.IsNullOrEmpty(tObject.ErrorColumn))
                        {
                            string[] strs = tObject.ErrorColumn.Split(',');
                            foreach (string v in strs)
                            {
                                if (e.CellElement.ColumnInfo.Name.Equals(v))
                                {
                                    e.CellElement.ForeColor = Color.Red;
                                    // Builds the bold font from the current family and size so
                                    // that only the style changes.
                                    Font beforeFont = e.CellElement.Font;
                                    e.CellElement.Font = new Font(beforeFont.FontFamily, beforeFont.Size, FontStyle.Bold);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For check box and drop-down editors, ending the edit at once commits the value to the
        /// cell, so Apply reads the new check state or choice without the user leaving the cell.
        /// </summary>
        void ProfileGridView_ValueChanged(object sender, EventArgs e)
        {
            if (ProfileGridView.ActiveEditor is Telerik.WinControls.UI.RadCheckBoxEditor)
            {
                ProfileGridView.EndEdit();
            }
            else if (ProfileGridView.ActiveEditor is Telerik.WinControls.UI.RadDropDownListEditor)
            {
                ProfileGridView.EndEdit();
            }
        }

        /// <summary>
        /// Runs the whole apply. It validates every checked row first, asks for confirmation, and
        /// then sends requests row by row; the replies continue in the callbacks below.
        /// </summary>
        private async void ButtonApply_Click(object sender, EventArgs e)
        {
            // AddSuccessList is filled from device callbacks, so clearing it is done under the
            // same lock.
            lock (objectLock)
            {
                AddSuccessList.Clear();
            }

            // The channel index is zero-based and indexes device.Channel directly. The profile
            // number is one-based, so combo index 0 means profile 1.
            int channel = cbChannel.SelectedIndex;
            int profileNumber = cbProfileNum.SelectedIndex + 1;
            // Resets the counters and recounts total from the checked rows; SetCountText later
            // compares success plus fail against this total.
            InitCountText();

            if (total == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("The selected camera does not exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (GridViewRowInfo row in ProfileGridView.ChildRows)
            {
                // Column 0 is the selection check box. A null value counts as unchecked.
                if (row.Cells[0].Value != null && (bool)row.Cells[0].Value == true)
                {
                    RemoteDevice device;

                    // A row whose MacAddress is not found by deviceManager is skipped in both
                    // passes, although InitCountText has already counted it in total.
                    if (deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // The request counts as an add when the device's cached profile list for
                        // this channel has no entry for the profile number. SetProfileApplyData
                        // returns the offending column text when the row is invalid, and an empty
                        // or null string when it is valid.
                        bool isAdd = !device.Channel[channel].ProfileList.ContainsKey(profileNumber);

                        string strResult = SetProfileApplyData(device, row, isAdd);
                        if (string.IsNullOrEmpty(strResult) == false)
                        {
                            // Stops at the first invalid device, before any request has been sent.
                            MessageBox.Show("[" + device.Network.IPAddress + "] : " + MultilingualOperation.GetTransText("Value is not valid.") + "\nColumn : " + strResult, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
            }

            // The count shown is total, meaning all checked rows, not only the rows whose device
            // was found.
            if (MessageBox.Show(MultilingualOperation.GetTransText("Number of devices") + " : " + total + "\n" + MultilingualOperation.GetTransText("Profile Number") + " : " + profileNumber + "\n\n" + MultilingualOperation.GetTransText("Do you want to Add/Update?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                // The waiting bar stays on until SetCountText sees every device finished or hits
                // an exception.
                SetStatusWaitingbar(true);

                foreach (GridViewRowInfo row in ProfileGridView.ChildRows)
                {
                    // The awaited 100 ms pause spaces out the device requests and returns control
                    // to the message loop between rows, so the form stays responsive.
                    await Task.Delay(100);
                    if (row.Cells[0].Value != null && (bool)row.Cells[0].Value == true)
                    {
                        RemoteDevice device;

                        if (deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success)
                        {
                            // Removes any earlier error tag for this device, so the old red
                            // highlight goes away on the next formatting pass.
                            ClearRowTag(row.Cells["MacAddress"].Value.ToString());

                            // Decides add versus update again from the cached profile list, not
                            // from the first pass.
                            if (!device.Channel[channel].ProfileList.ContainsKey(profileNumber))
                            {
                                await TaskUtil.Start(() =>
                                {
                                    Task.Delay(100);
                                    DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);

                                    // A null Name cell falls back to "DMProfile".
                                    string name = row.Cells["Name"].Value != null ? row.Cells["Name"].Value.ToString() : "DMProfile";
                                    // The reply goes to UpdateSetVideoInfo. For an add, that
                                    // handler reads the new profile number from arg and then sets
                                    // the policy for it.
                                    device.AddVideoInfo(profileNumber, name, channel, 0, callback);
                                });
                            }
                            else
                            {
                                // When CheckProfileTypeChange reports a type change, the policy is
                                // sent first, and the video info follows from
                                // UpdateSetVideoProfilePolicy.
                                if (CheckProfileTypeChange(device, row))
                                {
                                    await TaskUtil.Start(() =>
                                    {
                                        Task.Delay(200);
                                        // Counts policy rounds. With value 1,
                                        // UpdateSetVideoProfilePolicy sends SetVideoInfo, and
                                        // UpdateSetVideoInfo then sends a second policy and raises
                                        // the count to 2, after which the result is read back.
                                        device.ProfileData.SetPolicyCount++;
                                        DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoProfilePolicy);
                                        device.SetVideoProfilePolicy(profileNumber, channel, callback);
                                    });
                                }
                                else
                                {
                                    await TaskUtil.Start(() =>
                                    {
                                        Task.Delay(200);
                                        DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);
                                        // With no type change, only the video info is sent. The
                                        // current SetPolicyCount then decides, in
                                        // UpdateSetVideoInfo, whether a policy round follows or
                                        // the read-back starts.
                                        device.SetVideoInfo(profileNumber, channel, callback);
                                    });
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches all grid rows for the first row whose MacAddress equals mac and clears its Tag.
        /// Rows with a null MacAddress are skipped, and only the first match is changed.
        /// </summary>
        private void ClearRowTag(string mac)
        {
            foreach (GridViewRowInfo row in ProfileGridView.Rows)
            {
                if (row.Cells["MacAddress"].Value != null && mac.Equals(row.Cells["MacAddress"].Value.ToString()))
                {
                    row.Tag = null;
                    break;
                }
            }
        }

        /// <summary>
        /// Sets total to the number of checked rows and clears their status image and its tag.
        /// Unchecked rows keep their previous status.
        /// </summary>
        void InitCountText()
        {
            lock (objectLock)
            {
                total = 0;
                success = 0;
                fail = 0;
            }

            // Counters are reset before counting, so a second Apply starts from zero rather than
            // adding to the last run.
            foreach (GridViewRowInfo row in ProfileGridView.ChildRows)
            {
                if (row.Cells[0].Value != null && (bool)row.Cells[0].Value == true)
                {
                    lock (objectLock)
                    {
                        total++;
                    }

                    row.Cells["StatusImage"].Value = null;
                    row.Cells["StatusImage"].Tag = null;
                }
            }
        }

        /// <summary>
        /// Updates the Total/Success/Fail label and, when every device has reported, ends the run.
        /// It can be called from any thread: off the UI thread it runs the same logic through
        /// Invoke.
        /// </summary>
        void SetCountText()
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        lock (objectLock)
                        {
                            statusLabel.Text = string.Format("{0}:{1}, {2}:{3}, {4}:{5}",
                                      MultilingualOperation.GetTransText("Total"), total, MultilingualOperation.GetTransText("Success"), success, MultilingualOperation.GetTransText("Fail"), fail);

                            // Completion test. For example, with total 3, success 2 and fail 1,
                            // the run is finished, so the dialog, grid refresh and waiting bar
                            // shutdown happen once, on the last report.
                            if (total == (success + fail))
                            {
                                if (AddSuccessList.Count > 0)
                                {
                                    // Shows the devices whose add came back with a different
                                    // profile number than the one selected (see
                                    // UpdateAllVideoInfo), then empties the list so it is not
                                    // shown again.
                                    new ProflieAddResultForm(AddSuccessList, CurrentProfileNumber) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                                    AddSuccessList.Clear();
                                }

                                // Reloads the grid for the current channel and profile so it shows
                                // what the devices now hold.
                                UpdateProfileGridView(CurrentChannelNumber, CurrentProfileNumber, true);
                                SetStatusWaitingbar(false);
                                Task.Delay(1000);
                            }
                        }
                    }));
                }
                else
                {
                    lock (objectLock)
                    {
                        statusLabel.Text = string.Format("{0}:{1}, {2}:{3}, {4}:{5}",
                                  MultilingualOperation.GetTransText("Total"), total, MultilingualOperation.GetTransText("Success"), success, MultilingualOperation.GetTransText("Fail"), fail); if (total == (success + fail))
                        {
                            if (AddSuccessList.Count > 0)
                            {
                                new ProflieAddResultForm(AddSuccessList, CurrentProfileNumber) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                                AddSuccessList.Clear();
                            }

                            UpdateProfileGridView(CurrentChannelNumber, CurrentProfileNumber, true);
                            SetStatusWaitingbar(false);
                            Task.Delay(1000);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Turns the waiting bar off so a failure while closing the run does not leave the
                // form showing as busy.
                SetStatusWaitingbar(false);
                LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][SetCountText][Exception] " + ex.ToString());
            }
        }

        /// <summary>
        /// Handles the reply to SetVideoProfilePolicy. It calls itself again through Invoke on the
        /// UI thread, then decides whether to send video info or to read back the device's
        /// policies.
        /// </summary>
        void UpdateSetVideoProfilePolicy(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoProfilePolicy);
                Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                Console.WriteLine("[" + device.Network.IPAddress + "] UpdateSetVideoProfilePolicy 응답 받음!!!!!!!!!!!");
                if (resultMessage.Equals("Success"))
                {
                    Console.WriteLine("[" + device.Network.IPAddress + "] SetVideoProfilePolicy Success");
                    // For an add, the policy is the last write: the chain is AddVideoInfo, then
                    // policy, then this read-back after one second, handled by UpdateGetVideoInfo.
                    if (device.ProfileData.IsAdd)
                    {
                        TaskUtil.Start(new Action(async () =>
                        {
                            await Task.Delay(1000);
                            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo);
                            device.GetAllProfilePolicy(callback);
                        }));
                    }
                    else
                    {
                        // In an update with a type change, count 1 means only the first policy has
                        // been sent, so the video info is sent next. It reads profile and channel
                        // from the combo boxes at reply time, not from values captured when Apply
                        // started.
                        if (device.ProfileData.SetPolicyCount == 1)
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);
                            device.SetVideoInfo(cbProfileNum.SelectedIndex + 1, cbChannel.SelectedIndex, callback);
                        }
                        else
                        {
                            // Count other than 1 means the final policy round has finished; after
                            // one second all policies are read back for checking.
                            TaskUtil.Start(new Action(async () =>
                            {
                                await Task.Delay(1000);
                                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo);
                                device.GetAllProfilePolicy(callback);
                            }));
                        }
                    }
                }
                else if (resultMessage.Contains("Timeout"))
                {
                    SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : SetVideoProfilePolicy " + MultilingualOperation.GetTransText("Request"));
                }
                else
                {
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : SetVideoProfilePolicy " + MultilingualOperation.GetTransText("Request") + "\n" + resultMessage);
                }
            }
        }

        /// <summary>
        /// Handles the replies of both AddVideoInfo and SetVideoInfo. A "Success" reply must carry
        /// in arg a profile number that parses as an int; the next step depends on IsAdd and
        /// SetPolicyCount.
        /// </summary>
        async void UpdateSetVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoInfo);
                // Marshals through the grid's parent control so the rest runs on the UI thread.
                ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Success"))
                    {
                        int resultProfileNumber = 0;
                        bool IsFail = false;

                        // A null arg, or one that is not a number, makes the reply a failure even
                        // though the message says "Success".
                        if (arg != null)
                        {
                            if (int.TryParse(arg.ToString(), out resultProfileNumber) == false)
                            {
                                IsFail = true;
                            }
                        }
                        else
                        {
                            IsFail = true;
                        }

                        Console.WriteLine("[" + device.Network.IPAddress + "] SetVideoInfo Success");
                        if (IsFail)
                        {
                            SetDeviceResult(device, resultType.FAIL, true, MultilingualOperation.GetTransText("[" + MultilingualOperation.GetTransText("Fail") + "] : No response for profile number"));
                        }
                        else
                        {
                            // For an add, the number the device returned is stored in
                            // ProfileData.ProfileNumber, where UpdateAllVideoInfo later compares
                            // it with the selection. The policy is then set on that returned
                            // number after one second.
                            if (device.ProfileData.IsAdd)
                            {
                                Console.WriteLine(string.Format("[Add] 응답 >> ProfileNumber = {0}", resultProfileNumber));
                                device.ProfileData.ProfileNumber = resultProfileNumber;
                                await Task.Delay(1000);
                                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoProfilePolicy);
                                device.SetVideoProfilePolicy(resultProfileNumber, CurrentChannelNumber, callback);
                            }
                            else
                            {
                                Console.WriteLine(string.Format("[Update] 응답 >> ProfileNumber = {0}", resultProfileNumber));

                                // Count 1 means the policy was sent before the info, so a second
                                // policy round is sent. Raising the count to 2 sends the next
                                // policy reply to the read-back instead of sending info again.
                                if (device.ProfileData.SetPolicyCount == 1)
                                {
                                    Console.WriteLine("[Update] 한번 더 Policy 진행");
                                    device.ProfileData.SetPolicyCount++;
                                    await Task.Delay(1000);
                                    DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSetVideoProfilePolicy);
                                    device.SetVideoProfilePolicy(CurrentProfileNumber, CurrentChannelNumber, callback);
                                }
                                else
                                {
                                    // Otherwise every write is done, and all policies are read
                                    // back after one second.
                                    await TaskUtil.Start(new Action(async () =>
                                    {
                                        await Task.Delay(1000);
                                        DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo);
                                        device.GetAllProfilePolicy(callback);
                                    }));
                                }
                            }
                        }
                    }
                    else if (resultMessage.Contains("Timeout"))
                    {
                        SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : SetVideoInfo " + MultilingualOperation.GetTransText("Request"));
                    }
                    else
                    {
                        SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : SetVideoInfo " + MultilingualOperation.GetTransText("Request") + "\n" + resultMessage);
                    }
                }
                catch (Exception ex)
                {
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : SetVideoInfo " + MultilingualOperation.GetTransText("Request") + "\n" + ex);
                    LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][UpdateSetVideoInfo][Exception] " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// First step of the delete check chain. A successful delete is signalled by the message
        /// "Delete", not "Success"; the handler then reloads all video profile info after one
        /// second and passes it to UpdateProfile.
        /// </summary>
        async void DeletedVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(DeletedVideoInfo);
                ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Delete"))
                    {
                        await Task.Delay(1000);
                        DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateProfile);
                        device.GetAllVideoProfileInfo(callback);
                    }
                    else if (resultMessage.Contains("Timeout"))
                    {
                        SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : " + MultilingualOperation.GetTransText("Delete") + " " + MultilingualOperation.GetTransText("Request"));
                    }
                    else
                    {
                        SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("Delete") + " " + MultilingualOperation.GetTransText("Request") + "\n" + resultMessage);
                    }
                }
                catch (Exception ex)
                {
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("Delete") + " " + MultilingualOperation.GetTransText("Request") + "\n" + ex);
                    LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][DeletedVideoInfo][Exception] " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Second delete step: after the profile info reloads, it reads all profile policies and
        /// passes them to CheckDeletedList.
        /// </summary>
        async void UpdateProfile(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateProfile);
                ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Success"))
                    {
                        await Task.Delay(1000);
                        DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(CheckDeletedList);
                        device.GetAllProfilePolicy(callback);
                    }
                    else if (resultMessage.Contains("Timeout"))
                    {
                        SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : " + MultilingualOperation.GetTransText("Delete") + " " + MultilingualOperation.GetTransText("Request"));
                    }
                    else
                    {
                        SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("Delete") + " " + MultilingualOperation.GetTransText("Request") + "\n" + resultMessage);
                    }
                }
                catch (Exception ex)
                {
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("Delete") + " " + MultilingualOperation.GetTransText("Request") + "\n" + ex);
                    LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][UpdateProfile][Exception] " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Last delete step: the delete counts as done only if the device's cached profile list no
        /// longer holds the selected profile for the selected channel.
        /// </summary>
        void CheckDeletedList(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(CheckDeletedList);
                ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                GridViewRowInfo row = SearchRowInfo(device.Network.MacAddress);

                // If no grid row matches the device's MAC, FAIL_VALUE is reported, and the
                // profile-list check below still runs.
                if (row == null)
                {
                    SetDeviceResult(device, resultType.FAIL_VALUE, true, MultilingualOperation.GetTransText("Value not applied"));
                }
                if (device.Channel[cbChannel.SelectedIndex].ProfileList.ContainsKey(cbProfileNum.SelectedIndex + 1) == false)
                {
                    if (row != null)
                    {
                        // Blanks the row to show that no profile exists. Read-only list columns
                        // and the status image are left alone, Name becomes "-", ProfileType
                        // becomes empty, AudioInput becomes false, and every other column becomes
                        // "-".
                        foreach (GridViewCellInfo cell in row.Cells)
                        {
                            if (onlyReadColumnList.Contains(cell.ColumnInfo.Name))
                            {
                                continue;
                            }

                            switch (cell.ColumnInfo.Name)
                            {
                                case "StatusImage":
                                    continue;
                                case "Name":
                                    cell.Value = "-";
                                    continue;
                                case "ProfileType":
                                    cell.Value = "";
                                    continue;
                                case "AudioInput":
                                    cell.Value = false;
                                    continue;
                            }

                            cell.Value = "-";
                        }
                    }

                    // The null-coalescing fallback keeps the message non-null if the translation
                    // lookup returns null.
                    SetDeviceResult(device, resultType.SUCCESS, true, MultilingualOperation.GetTransText("Success") ?? "");
                }
                else
                {
                    // The profile is still in the device's list after the delete, so the device is
                    // reported as failed.
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("A profile exists."));
                }
            }
        }

        /// <summary>
        /// Handles the policy read-back. After 200 ms, CheckResultProfileData decides whether the
        /// device now holds the requested values: if so, the full video profile info is fetched for
        /// UpdateAllVideoInfo; if not, the device is marked FAIL_VALUE.
        /// </summary>
        async void UpdateGetVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetVideoInfo);
                ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Success"))
                    {
                        await Task.Delay(200);
                        if (CheckResultProfileData(device))
                        {
                            // The method group converts directly to the callback delegate, so no
                            // explicit delegate object is needed here.
                            device.GetAllVideoProfileInfo(UpdateAllVideoInfo);
                            return;
                        }
                        SetDeviceResult(device, resultType.FAIL_VALUE, true, MultilingualOperation.GetTransText("Value not applied"));
                        return;
                    }

                    if (resultMessage.Contains("Timeout"))
                    {
                        SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : Get info");
                    }
                    else
                    {
                        SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : Get info\n" + resultMessage);
                    }
                }
                catch (Exception ex)
                {
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : Get info\n" + ex);
                    LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][UpdateGetVideoInfo][Exception] " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Last step of the add/update chain: it records success or failure for the device after
        /// all video profile info has been reloaded.
        /// </summary>
        void UpdateAllVideoInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (ProfileGridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAllVideoInfo);
                ProfileGridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Success"))
                    {
                        // The selected profile number is read again from the combo box, one-based
                        // as in ButtonApply_Click.
                        int profileNumber = cbProfileNum.SelectedIndex + 1;
                        
                        // An add whose device-assigned number differs from the selection goes into
                        // the result dialog list. For example, selecting index 2 (profile 3) while
                        // the device returns 5 adds the device. The list is shared with other
                        // callbacks, so it is locked.
                        if (device.ProfileData.IsAdd && (profileNumber != device.ProfileData.ProfileNumber))
                        {
                            lock (objectLock)
                            {
                                AddSuccessList.Add(device);
                            }
                        }

                        // Success is reported whether or not the number matched; a mismatch is
                        // shown only through the dialog from SetCountText.
                        SetDeviceResult(device, resultType.SUCCESS, true, MultilingualOperation.GetTransText("Success") ?? "");                        
                    }
                    else if (resultMessage.Contains("Timeout"))
                    {
                        SetDeviceResult(device, resultType.TIMEOUT, true, "[" + MultilingualOperation.GetTransText("Timeout") + "] : Get all info");
                    }
                    else
                    {
                        SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : Get all info\n" + resultMessage);
                    }
                }
                catch (Exception ex)
                {
                    SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : Get all info\n" + ex);
                    LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][UpdateAllVideoInfo][Exception] " + ex.ToString());
                }
            }
        }
    }
}
