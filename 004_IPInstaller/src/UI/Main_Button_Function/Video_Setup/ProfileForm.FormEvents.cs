/*
 * Handles the video profile form's grid and button events. A settings button is placed in a row's
 * ViewMode combo cell when that row's device reports channel expansion support, and clicking it
 * opens a video profile management dialog for currentSelectItemMacAddress. Delete walks the
 * checked grid rows, reports fixed or missing profiles as failures, and asks each remaining device
 * to delete the chosen channel and profile, with results coming back through DeletedVideoInfo. A
 * waiting-bar helper locks the channel and profile selectors while work runs, closing the form
 * stops the check timer and empties the request queue, and label and column header text is
 * localized.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.AttributesController;
using IP_Installer.Device.PayloadController;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using IP_Installer.UI.Main_Button_Function.DauAlarm;
using IP_Installer.UI.Main_Button_Function.Error_Code;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using Telerik.WinControls.UI;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileForm : Form
    {
        /// <summary>
        /// Runs each time the grid formats a cell. Because a cell element can be formatted again,
        /// and can show another row or column, this method both adds the VMSetting button and
        /// strips it where it no longer belongs; the final else-if branch clears a VMSetting button
        /// from any combo cell outside the ViewMode column.
        /// </summary>
        private void ProfileGridView_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "ViewMode" && e.CellElement is GridComboBoxCellElement &&
                 e.Row.Cells["MacAddress"].Value != null)
            {
                RemoteDevice device;
                // The device is looked up by the row's MAC address; if the lookup fails, the cell
                // is left exactly as it is.
                if (deviceManager.GetDevice(e.Row.Cells["MacAddress"].Value.ToString(), out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    // GetValueOrDefault turns a null support flag into false, so a device with
                    // unknown support is treated as unsupported and loses the button.
                    if (device.Attributes.System.Support.SupportChannelExpansionFeature.GetValueOrDefault() == true)
                    {
                        // The empty-children check stops repeated formatting passes from stacking
                        // a second button; a cell that already holds any child element gets no
                        // button.
                        if (e.CellElement.Children.Count == 0)
                        {
                            Telerik.WinControls.UI.RadButtonElement radButtonElement = new Telerik.WinControls.UI.RadButtonElement();

                            radButtonElement.AutoSize = false;
                            // This name is what both removal loops match on, so changing it here
                            // leaves old buttons that can no longer be removed.
                            radButtonElement.Name = "VMSetting";
                            radButtonElement.Image = Resources.icon_config;
                            radButtonElement.Size = new Size(22, 22);
                            radButtonElement.Margin = new Padding(0, 3, 0, 0);
                            radButtonElement.ImageAlignment = ContentAlignment.MiddleCenter;
                            radButtonElement.Alignment = ContentAlignment.MiddleLeft;

                            // Element_Click reads nothing from this cell or row; it opens the
                            // dialog for whatever currentSelectItemMacAddress holds at click time.
                            radButtonElement.Click += Element_Click;
                            radButtonElement.BorderElement.AutoSize = false;
                            radButtonElement.BorderElement.BorderThickness = new System.Windows.Forms.Padding(0);

                            // 버튼 배경색을 투명으로 
                            radButtonElement.SetThemeValueOverride(Telerik.WinControls.VisualElement.BackColorProperty, Color.Transparent,
                                "", typeof(Telerik.WinControls.Primitives.FillPrimitive));
                            // A solid fill style together with the transparent back color keeps
                            // the theme from painting a gradient behind the icon.
                            radButtonElement.SetThemeValueOverride(
                                Telerik.WinControls.Primitives.FillPrimitive.GradientStyleProperty,
                                Telerik.WinControls.GradientStyles.Solid, "", typeof(Telerik.WinControls.Primitives.FillPrimitive));

                            // mouse over 
                            radButtonElement.SetThemeValueOverride(
                                                Telerik.WinControls.VisualElement.BackColorProperty, Color.Transparent,
                                                "MouseOver", typeof(Telerik.WinControls.Primitives.FillPrimitive));
                            // The same overrides are repeated for the MouseOver state, so hovering
                            // does not bring back the theme's button background.
                            radButtonElement.SetThemeValueOverride(
                                 Telerik.WinControls.Primitives.FillPrimitive.GradientStyleProperty,
                                 Telerik.WinControls.GradientStyles.Solid, "MouseOver",
                                 typeof(Telerik.WinControls.Primitives.FillPrimitive));
                            e.CellElement.Children.Add(radButtonElement);

                            // The cell's own content is pushed to the right, leaving the left side
                            // free for the button, which is aligned MiddleLeft.
                            e.CellElement.Alignment = ContentAlignment.MiddleRight;

                            return;
                        }
                    }
                    else
                    {
                        // Reached when the device lacks channel expansion support; any VMSetting
                        // button left from an earlier pass is removed so that unsupported devices
                        // show only the combo.
                        if (e.CellElement.Children.Count > 0)
                        {
                            for (int i = 0; e.CellElement.Children.Count > i; i++)
                            {
                                if (e.CellElement.Children[i] is Telerik.WinControls.UI.RadButtonElement && e.CellElement.Children[i].Name == "VMSetting")
                                {
                                    e.CellElement.Children.RemoveAt(i);
                                }
                            }
                            return;
                        }
                    }
                }
            }
            else if (e.CellElement.Children.Count > 0 && e.CellElement is GridComboBoxCellElement)
            {
                // Only buttons named VMSetting are removed, and the column name check keeps a
                // ViewMode cell that reaches this branch from losing its button.
                for (int i = 0; e.CellElement.Children.Count > i; i++)
                {
                    if (e.CellElement.Children[i] is Telerik.WinControls.UI.RadButtonElement && e.CellElement.Children[i].Name == "VMSetting" && e.CellElement.ColumnInfo.Name != "ViewMode")
                    {
                        e.CellElement.Children.RemoveAt(i);
                    }
                }
            }

        }

        /// <summary>
        /// Opens the profile management dialog modally. DataRecevieEvent is subscribed before
        /// ShowDialog, so data the dialog passes back while it is open reaches this form. Any
        /// exception is written to the temp log with the form name and shown to the user as a stack
        /// trace.
        /// </summary>
        private void Element_Click(object sender, EventArgs e)
        {
            try
            {
                VideoProfileManagementForm videoManagementForm = new VideoProfileManagementForm(currentSelectItemMacAddress);
                videoManagementForm.StartPosition = FormStartPosition.CenterParent;
                videoManagementForm.DataPassEvent += DataRecevieEvent;
                videoManagementForm.ShowDialog();
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[" + Name + "][Element_Click][Exception] " + ex.ToString());
                MessageBox.Show(ex.StackTrace, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stops the timer before disposing it and then sets it to null, so other code that checks
        /// checkTimer for null sees it as gone; clearing the queue drops requests that are still
        /// waiting.
        /// </summary>
        private void ProfileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (checkTimer != null)
            {
                checkTimer.Stop();
                checkTimer.Dispose();
                checkTimer = null;
            }
            if (checkRequestQueue != null)
            {
                checkRequestQueue.Clear();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Handles Delete as an async void event handler, so the UI stays responsive between awaits
        /// and any exception not caught inside is not returned to the caller.
        /// </summary>
        private async void btnDelete_Click(object sender, EventArgs e)
        {
            // Channel is the zero-based combo index, while the profile number is the index plus
            // one: selecting the third item (index 2) targets profile 3. With nothing selected the
            // index is -1, which gives profile 0.
            int channel = cbChannel.SelectedIndex;
            int profileNumber = cbProfileNum.SelectedIndex + 1;

            // total is read just after this call; zero produces the "selected camera does not
            // exist" warning and nothing is deleted.
            InitCountText();

            if (total == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("The selected camera does not exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string displayDeleteMessage =
                $"{MultilingualOperation.GetTransText("Number of devices")} : {total}\n" +
                $"{MultilingualOperation.GetTransText("Profile Number")} : {profileNumber}\n\n" +
                $"{MultilingualOperation.GetTransText("Do you want to remove?")}";

            // Nothing is sent to any device unless the user answers Yes to a prompt that shows the
            // device count and the profile number.
            if (MessageBox.Show(displayDeleteMessage, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo).Equals(DialogResult.Yes))
            {
                SetStatusWaitingbar(true);

                // Every grid row is visited, checked or not. Column 0 holds the row's check box
                // value and is cast to bool.
                foreach (GridViewRowInfo rowInfo in ProfileGridView.ChildRows) //grid row
                {
                    // The 100 ms wait happens for every row, including unchecked ones, and each
                    // wait yields control back to the UI thread.
                    await Task.Delay(100);

                    //check row check
                    if (rowInfo.Cells[0].Value != null && (bool)rowInfo.Cells[0].Value)
                    {
                        //find device info
                        if (rowInfo.Cells["MacAddress"].Value != null)
                        {
                            RemoteDevice device;
                            // The row's previous result tag is cleared before the device lookup,
                            // so a row whose lookup fails is left with no old result.
                            ClearRowTag(rowInfo.Cells["MacAddress"].Value.ToString());
                            IDeviceFunction.FunctionErrorCode retVal = deviceManager.GetDevice(rowInfo.Cells["MacAddress"].Value.ToString(), out device, FormType.All);
                            if (retVal.Equals(IDeviceFunction.FunctionErrorCode.Success))
                            {
                                // If the channel or profile key is not in the device's lists, the
                                // KeyNotFoundException is caught and the row is marked as failed
                                // with "Profile does not exist." Other exception types are not
                                // caught here.
                                try
                                {
                                    // 설정 불가한 Fixed Profil 입니다.
                                    if (device.Channel[channel].ProfileList[profileNumber].IsFixedProfile)
                                    {
                                        // A fixed profile cannot be changed, so the row is marked
                                        // failed and the loop moves to the next row without
                                        // sending a request.
                                        SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("Fixed profile"));
                                        continue;
                                    }

                                    // The delete call runs through TaskUtil.Start and the returned
                                    // task is awaited; the outcome is reported later through the
                                    // DeletedVideoInfo callback, not through a return value.
                                    await TaskUtil.Start(() =>
                                    {
                                        Task.Delay(200);
                                        Common.DelegateCallback3RemoteDeviceAndStringAndObject delegateCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(DeletedVideoInfo);
                                        device.DeleteVideoInfo(channel, profileNumber, delegateCallback);
                                    });
                                }
                                catch (KeyNotFoundException) { SetDeviceResult(device, resultType.FAIL, true, "[" + MultilingualOperation.GetTransText("Fail") + "] : " + MultilingualOperation.GetTransText("Profile does not exist.")); }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called from any thread. When called off the UI thread, the work is marshalled through
        /// statusStrip1.Invoke; both branches do the same thing. true disables the channel and
        /// profile selectors so they cannot change during an operation, and it starts the
        /// indicator. false enables them again, shrinks the indicator to 1 pixel wide so it is
        /// effectively hidden, and shows "Finish".
        /// </summary>
        private void SetStatusWaitingbar(bool isStart)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke((MethodInvoker)(() =>
                {
                    if (isStart)
                    {
                        cbChannel.Enabled = false;
                        cbProfileNum.Enabled = false;
                        statusWaitingbar.WaitingIndicatorSize = new Size(50, 14);
                        statusWaitingbar.Text = "";
                        statusWaitingbar.StartWaiting();
                    }
                    else
                    {
                        cbChannel.Enabled = true;
                        cbProfileNum.Enabled = true;
                        statusWaitingbar.WaitingIndicatorSize = new Size(1, 14);//no show
                        statusWaitingbar.Text = MultilingualOperation.GetTransText("Finish");
                        statusWaitingbar.StopWaiting();
                        statusWaitingbar.ResetWaiting();
                    }
                }));
            }
            else
            {
                if (isStart)
                {
                    cbChannel.Enabled = false;
                    cbProfileNum.Enabled = false;
                    statusWaitingbar.WaitingIndicatorSize = new Size(50, 14);
                    statusWaitingbar.Text = "";
                    statusWaitingbar.StartWaiting();
                }
                else
                {
                    cbChannel.Enabled = true;
                    cbProfileNum.Enabled = true;
                    statusWaitingbar.WaitingIndicatorSize = new Size(1, 14);//no show
                    statusWaitingbar.Text = MultilingualOperation.GetTransText("Finish");
                    statusWaitingbar.StopWaiting();
                    statusWaitingbar.ResetWaiting();
                }
            }
        }

        /// <summary>
        /// Every string is a lookup key for MultilingualOperation, so keys must match the
        /// translation table exactly, including the trailing space in the title key. The column
        /// names used as indexers must match the grid's column names.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Video Setup ");
            lbModel.Text = MultilingualOperation.GetTransText("Model Name");
            lbChannel.Text = MultilingualOperation.GetTransText("Channel");
            lbProfileNumber.Text = MultilingualOperation.GetTransText("Profile Number");
            btnDelete.Text = MultilingualOperation.GetTransText("Delete");
            ButtonApply.Text = MultilingualOperation.GetTransText("Add") + " / " + MultilingualOperation.GetTransText("Update");
            btnClose.Text = MultilingualOperation.GetTransText("Close");

            // The status label is built from the current total, success and fail values, so
            // calling this again after the counts change also refreshes the label.
            statusLabel.Text = $"{MultilingualOperation.GetTransText("Total")}:{total}, {MultilingualOperation.GetTransText("Success")}:{success}, {MultilingualOperation.GetTransText("Fail")}:{fail}";

            ProfileGridView.Columns["StatusImage"].HeaderText = MultilingualOperation.GetTransText("Result");
            ProfileGridView.Columns["MacAddress"].HeaderText = MultilingualOperation.GetTransText("MAC Address");
            ProfileGridView.Columns["Model"].HeaderText = MultilingualOperation.GetTransText("Model");
            ProfileGridView.Columns["IpAddress"].HeaderText = MultilingualOperation.GetTransText("IP Address");
            ProfileGridView.Columns["Name"].HeaderText = MultilingualOperation.GetTransText("Name");

            ProfileGridView.Columns["Codec"].HeaderText = MultilingualOperation.GetTransText("Codec");
            ProfileGridView.Columns["ViewMode"].HeaderText = MultilingualOperation.GetTransText("View Mode");
            ProfileGridView.Columns["ProfileType"].HeaderText = MultilingualOperation.GetTransText("Profile Type");

            ProfileGridView.Columns["AudioInput"].HeaderText = MultilingualOperation.GetTransText("Audio In");
            ProfileGridView.Columns["Resolution"].HeaderText = MultilingualOperation.GetTransText("Resolution");
            ProfileGridView.Columns["FrameRate"].HeaderText = MultilingualOperation.GetTransText("Framerate");
            ProfileGridView.Columns["MaxBitrate"].HeaderText = MultilingualOperation.GetTransText("Max Bitrate");
            ProfileGridView.Columns["MegaPixel"].HeaderText = MultilingualOperation.GetTransText("Megapixel");
            ProfileGridView.Columns["ATCMode"].HeaderText = MultilingualOperation.GetTransText("ATC Mode");
            ProfileGridView.Columns["ATCSensitivity"].HeaderText = MultilingualOperation.GetTransText("ATC Sensitivity");
            ProfileGridView.Columns["ATCLimit"].HeaderText = MultilingualOperation.GetTransText("ATC Limit");

            ProfileGridView.Columns["BitrateControl"].HeaderText = MultilingualOperation.GetTransText("Bitrate control");
            ProfileGridView.Columns["CompressionLevel"].HeaderText = MultilingualOperation.GetTransText("Video Compression");
            ProfileGridView.Columns["EncodingPriority"].HeaderText = MultilingualOperation.GetTransText("Encoding priority");
            ProfileGridView.Columns["GOVLength"].HeaderText = MultilingualOperation.GetTransText("GOV Length");
            ProfileGridView.Columns["Profile"].HeaderText = MultilingualOperation.GetTransText("Profile");
            ProfileGridView.Columns["EntropyCoding"].HeaderText = MultilingualOperation.GetTransText("Entropy coding");
            ProfileGridView.Columns["SmartCodec"].HeaderText = MultilingualOperation.GetTransText("Smart codec");
            ProfileGridView.Columns["DynamicGOV"].HeaderText = MultilingualOperation.GetTransText("Dynamic GOV");
            ProfileGridView.Columns["DynamicFPS"].HeaderText = MultilingualOperation.GetTransText("Dynamic FPS");
        }

        /// <summary>
        /// Follows the usual designer dispose pattern: the components container is disposed only
        /// for an explicit dispose call, and base.Dispose then runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
