/*
 * Handles the main window's button, menu and context-menu events for a grid of discovered devices.
 * Most device handlers run the same guards first: something is selected, the selected devices are
 * logged in, no live-view window is open, and the device type supports the requested form. If the
 * guards pass, they open a modal dialog built from the MAC addresses of the selected rows.
 * DeviceSupport_Check maps a form type to the protocols or model types that cannot use it, and
 * warns before returning false. Other members select, clear or invert grid rows, refresh firmware
 * status, and export the selected devices to the project configuration before starting an external
 * executable. The rest reapply the saved column visibility and order.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Control;
using IP_Installer.UI.Main_Button_Function.CloudConnector;
using IP_Installer.UI.Main_Button_Function.Focus_Setup;
using IP_Installer.UI.Main_Button_Function.HostConnection;
using IP_Installer.UI.Main_Button_Function.IP_Port;
using IP_Installer.UI.Main_Button_Function.NVR_Setup;
using IP_Installer.UI.Main_Button_Function.Offline_Device_Setup;
using IP_Installer.UI.Main_Button_Function.Product_Info;
using IP_Installer.UI.Main_Button_Function.Restart;
using IP_Installer.UI.Main_ContextMenu_Function.Live_Video_View;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Column_Setting;
using static IP_Installer.UI.Program;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Path = System.IO.Path;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Decides whether the selection may open the form of the given type. With exactly one row,
        /// it looks that device up and rejects it when its protocol or model type is on the list
        /// for that type; form types not named in any branch pass. With zero or several rows, it
        /// checks only rows whose Status reads "Login OK". Here it returns true as soon as one is
        /// found, and false only when such rows exist and every one reports DeviceNotFound.
        /// </summary>
        private bool DeviceSupport_Check(CommonEnum.FormType type = CommonEnum.FormType.All)
        {
            RemoteDevice device;
            // Starts true, so a row without a MAC or a form type with no rule passes.
            bool bCheck = true;

            if (mainGridView.SelectedRows.Count == 1)
            {
                if (mainGridView.SelectedRows[0].Cells["MacAddress"] != null && mainGridView.SelectedRows[0].Cells["MacAddress"].Value != null)
                {
                    // The form type is passed to the lookup as well as being used for the checks
                    // below.
                    _deviceManager.GetDevice(mainGridView.SelectedRows[0].Cells["MacAddress"].Value.ToString(), out device, type);

                    if (type == CommonEnum.FormType.ConfigExport || type == CommonEnum.FormType.ConfigImport)
                    {
                        // These two form types are filtered by the ModelType string. "IOBox" and
                        // "LEDBox" must match exactly, while "NWSM" and "NWM" match anywhere in
                        // the string.
                        if (device.ModelType == "IOBox" || device.ModelType.Contains("NWSM") || device.ModelType.Contains("NWM") || device.ModelType == "LEDBox")
                        {
                            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bCheck = false;
                        }
                    }
                    else if (type == CommonEnum.FormType.Speaker)
                    {
                        if (device.ModelType.Contains("NWSM") || device.ModelType.Contains("NWM"))
                        {
                            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bCheck = false;
                        }
                    }
                    else if (type == CommonEnum.FormType.VideoSetup || type == CommonEnum.FormType.SetMulticast)
                    {
                        // Video setup and multicast reject the widest set: seven protocols.
                        if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNWS) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) ||
                        device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceLEDBox) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNWM) ||
                        device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceIOBox) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceACS))
                        {
                            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bCheck = false;
                        }
                    }
                    else if (type == CommonEnum.FormType.AudioSetup)
                    {
                        if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceACS))
                        {
                            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bCheck = false;
                        }
                    }
                    else if (type == CommonEnum.FormType.SSL || type == CommonEnum.FormType.OpenSDK || type == CommonEnum.FormType.Log)
                    {
                        // SSL, OpenSDK and Log share one list of rejected protocols.
                        if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNWS) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr)
                       || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNWM) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd))
                        {
                            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bCheck = false;
                        }
                    }
                    else if (type == CommonEnum.FormType.SNMP)
                    {
                        if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd)
                       || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceLEDBox))
                        {
                            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            bCheck = false;
                        }
                    }
                }
            }
            else
            {
                // The count here is zero or more than one. With zero rows the loop never runs, so
                // the result stays true.
                foreach (GridViewRowInfo item in this.mainGridView.SelectedRows)
                {
                    if (item.Cells["Status"] != null && item.Cells["Status"].Value != null && item.Cells["Status"].Value.ToString().Equals("Login OK") && item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null)
                    {
                        // Any return code other than DeviceNotFound counts as found. For example,
                        // with row A not found and then row B found, bCheck becomes false and then
                        // true, and the loop breaks on B.
                        if (_deviceManager.GetDevice(item.Cells["MacAddress"].Value.ToString(), out device, type) == IDeviceFunction.FunctionErrorCode.DeviceNotFound)
                        {
                            bCheck = false;
                        }
                        else
                        {
                            bCheck = true;
                            break;
                        }
                    }
                }

                // Only the multi-row path warns here; the single-row path already warned inside
                // its branch.
                if (!bCheck)
                {
                    System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Not support Device"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
            return bCheck;
        }

        /// <summary>
        /// Refreshes the FwStatus cell of the selected rows by comparing each logged-in device's
        /// firmware version through the FTP manager. When called off the UI thread, it re-invokes
        /// itself on the grid's thread and returns, because grid cells and message boxes are
        /// touched below.
        /// </summary>
        private void FwStatusCheck()
        {
            if (this.mainGridView.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(FwStatusCheck);
                this.mainGridView.Invoke(mi);
                return;
            }

            RemoteDevice device = null;
            bool fwForceCheck = false;
            bool check = false;

            // This first pass only decides whether to ask the force question. It stops at the
            // first selected device that is Ready and uses the Nvr2, Shr or Spd protocol.
            foreach (GridViewRowInfo item in this.mainGridView.SelectedRows)
            {
                if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null)
                {
                    if (_deviceManager.GetDevice(item.Cells["MacAddress"].Value.ToString(), out device)
                        .Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ready))
                        {
                            if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd))
                            {
                                check = true;
                                break;
                            }
                        }
                    }
                }
            }

            // The prompt appears only when such a device exists; otherwise fwForceCheck stays
            // false.
            if (check && DialogResult.Yes == System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Do you want to force Login?"), "Firmware " + MultilingualOperation.GetTransText("Status Update"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question))
            {
                fwForceCheck = true;
            }

            foreach (GridViewRowInfo item in this.mainGridView.SelectedRows)
            {
                if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null)
                {
                    if (_deviceManager.GetDevice(item.Cells["MacAddress"].Value.ToString(), out device)
                        .Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        // Without consent, Ready devices of those three protocols are skipped.
                        // With consent, they fall through to the Ok test below.
                        if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ready) && (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) || device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd)))
                        {
                            if (!fwForceCheck)
                                continue;
                        }

                        // Only devices whose login status is Ok get a new firmware status. The
                        // result is stored on the device and copied into the cell when the grid
                        // has that column.
                        if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                        {
                            device.FirmwareStatus = _ftpManager.CompareVersion(device.DeviceName, device.FirmwareVersion);
                            if (item.Cells["FwStatus"] != null)
                            {
                                item.Cells["FwStatus"].Value = device.FirmwareStatus;
                            }
                        }
                    }
                }

            }
            // This confirmation is shown even when no row was updated.
            System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Firmware status information has been updated."), MultilingualOperation.GetTransText("Firmware") + " " + MultilingualOperation.GetTransText("Information"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        #region Context Menu Event

        private void RadButtonSelectAllClick(object sender, EventArgs e)
        {
            SelectAllListViewItems();

        }

        private void SelectAllListViewItems()
        {
            mainGridView.SelectAll();
            mainGridView.Focus();
        }

        private void RadButtonClearClick(object sender, EventArgs e)
        {
            radPanelRightMenu.Visible = false;
            buttonShowRightMenu.Visible = true;
            ClearListViewItems();
        }

        private void ClearListViewItems()
        {
            mainGridView.ClearSelection();
        }

        private void RadButtonReverseClick(object sender, EventArgs e)
        {
            ReverseListViewItems();
        }

        /// <summary>
        /// Inverts the selection of every row while keeping the vertical scroll position.
        /// </summary>
        private void ReverseListViewItems()
        {
            var scrollbar = mainGridView.TableElement.VScrollBar;
            int val = scrollbar.Value;
            // The largest value the scrollbar can reach is Maximum - LargeChange + 1. For example,
            // Maximum 100 and LargeChange 20 give 81, so isBottom records that the view sat at the
            // very end.
            bool isBottom = val == scrollbar.Maximum - scrollbar.LargeChange + 1;

            mainGridView.TableElement.UpdateView();
            // BeginUpdate and EndUpdate batch the per-row selection changes into one refresh.
            mainGridView.BeginUpdate();
            foreach (GridViewRowInfo item in mainGridView.Rows)
            {
                if (item.IsSelected)
                {
                    item.IsSelected = false;
                }
                else
                {
                    item.IsSelected = true;
                }
            }
            mainGridView.EndUpdate();

            // A position of 0 needs no restore. At the bottom, the end value is recomputed from
            // the scrollbar's current Maximum and LargeChange, so the view stays pinned to the
            // last row.
            if (val > 0)
            {
                if (isBottom)
                {
                    val = scrollbar.Maximum - scrollbar.LargeChange + 1;
                }

                if (mainGridView.TableElement != null)
                {
                    mainGridView.TableElement.VScrollBar.Value = val;
                }
            }
        }

        /// <summary>
        /// Returns false with an explanation when nothing is selected. A control sender gets a
        /// tooltip 10 pixels above it that hides after 2000 ms; any other sender, including the
        /// null sent by SwitchToFormIPnPort, gets a message box.
        /// </summary>
        private bool ValidateCheckedCount(object sender)
        {
            if (mainGridView.SelectedRows.Count <= 0)
            {
                toolTipSelectDevice.ToolTipTitle = MultilingualOperation.GetTransText("No device selected");

                if (sender is IWin32Window)
                    toolTipSelectDevice.Show(MultilingualOperation.GetTransText("Choose one or more devices"), (IWin32Window)sender, 0, -10, 2000);
                else
                    System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Choose one or more devices"), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                return false;
            }

            return true;
        }

        #endregion

        #region Main Button Event

        private void CloseLiveViewDialog()
        {
            // Closes each tracked live-view window. The dictionary is keyed by device id, the same
            // key DestroyLiveViewDialog removes by.
            foreach (KeyValuePair<int, LiveViewer_Form> kvp in liveVideoViewDlgList)
            {
                kvp.Value.Close();
            }
        }

        /// <summary>
        /// Returns true, after warning, while any live-view window is still tracked; the handlers
        /// below treat true as a reason to stop.
        /// </summary>
        public bool IsRunningLiveViewDlg()
        {
            if (liveVideoViewDlgList.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Please close all Live view."), MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }

        public void DestroyLiveViewDialog(int deviceId)
        {
            // Remove does nothing when deviceId is not in the dictionary.
            liveVideoViewDlgList.Remove(deviceId);
        }

        /// <summary>
        /// Guards run in order: selection, login, support, then live view. Because of
        /// short-circuiting, only the first failing check shows its message. This handler checks
        /// support with the SSL form type.
        /// </summary>
        private void radButtonIPnPort_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck())
                    return;

                if (!DeviceSupport_Check(CommonEnum.FormType.SSL) || IsRunningLiveViewDlg())
                    return;

                // _bDetectedLock is set here and is not cleared in this method.
                _bDetectedLock = true;
                List<string> nMacList = ListViewCommon.Instance.GetMacList(mainGridView);
                // The dialog opens only when the MAC list has at least one entry, but the status
                // update below runs either way.
                if (nMacList.Count >= 1)
                {
                    // The dialog is kept in the setHostnameDlg field instead of being disposed
                    // when the handler ends.
                    setHostnameDlg = new IP_Port_Form_Extend(nMacList);
                    setHostnameDlg.StartPosition = FormStartPosition.CenterParent;
                    setHostnameDlg.ShowDialog();
                }
                CheckedStatusUpdate(false);
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the same steps as radButtonIPnPort_Click. SwitchToFormIPnPort calls it with a null
        /// sender, so an empty selection is reported by message box.
        /// </summary>
        private void radButtonIPnPort_Extend_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck())
                    return;

                if (!DeviceSupport_Check(CommonEnum.FormType.SSL) || IsRunningLiveViewDlg())
                    return;

                _bDetectedLock = true;
                List<string> nMacList = ListViewCommon.Instance.GetMacList(mainGridView);
                if (nMacList.Count >= 1)
                {
                    setHostnameDlg = new IP_Port_Form_Extend(nMacList);
                    setHostnameDlg.StartPosition = FormStartPosition.CenterParent;
                    setHostnameDlg.ShowDialog();
                }
                CheckedStatusUpdate(false);
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        public void SwitchToFormIPnPort()
        {
            // Closes and disposes the multi-assign dialog if it is still alive, and clears the
            // field so later checks see no dialog.
            if (multiAssignDlg != null && !multiAssignDlg.IsDisposed)
            {
                multiAssignDlg.Close();
                multiAssignDlg.Dispose();
                multiAssignDlg = null;
            }

            // It opens once the released dialog's modal loop has ended, not nested inside it.
            BeginInvoke((Action)(() => radButtonIPnPort_Extend_Click(null, null)));
        }

        private void RadMenuItemIotDeviceClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck())
                    return;

                if (!DeviceSupport_Check(CommonEnum.FormType.SetMulticast) || IsRunningLiveViewDlg())
                    return;

                // The using block disposes the form after ShowDialog returns, because a modally
                // shown form is only hidden when closed. This handler checks support with the
                // SetMulticast type.
                using (UI.Main_Button_Function.Iot_Device_List.IotDevice networkForm = new UI.Main_Button_Function.Iot_Device_List.IotDevice(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    networkForm.StartPosition = FormStartPosition.CenterParent;
                    networkForm.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }

        }

        private void RadMenuItemNvrBypassClick(object sender, EventArgs e)
        {
            try
            {
                // No support check runs here. An information note about bypass-capable NVRs is
                // shown before the dialog opens.
                if (!ValidateCheckedCount(sender) || IsRunningLiveViewDlg() || !LoginOkCheck())
                    return;

                using (UI.Main_Button_Function.NVR_Setup.NvrFWBypass nvrByPass = new UI.Main_Button_Function.NVR_Setup.NvrFWBypass(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    System.Windows.Forms.MessageBox.Show("This function only works with NVR with Bypass function. \n Supports specific project models among PoE NVRs.", MultilingualOperation.GetTransText("Information"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    nvrByPass.StartPosition = FormStartPosition.CenterParent;
                    nvrByPass.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }

        }

        private void RadMenuItemNVRSetupClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || IsRunningLiveViewDlg() || !LoginOkCheck())
                    return;

                // Accepts only a single selected row; any other count gets a warning. The dialog
                // opens only when that device is found, its login status is Ok and its protocol is
                // Nvr2; every other case ends silently.
                if (mainGridView.SelectedRows.Count == 1)
                {
                    RemoteDevice device = null;
                    GridViewRowInfo selectedRow = mainGridView.SelectedRows[0];
                    if (selectedRow.Cells["MacAddress"] != null && selectedRow.Cells["MacAddress"].Value != null)
                    {
                        if (_deviceManager.GetDevice(selectedRow.Cells["MacAddress"].Value.ToString(), out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                            {
                                if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2))
                                {
                                    // The dialog is kept in the nvrSetupDlg field and is not
                                    // disposed here.
                                    nvrSetupDlg = new NVRSetup(_deviceManager, device);
                                    nvrSetupDlg.StartPosition = FormStartPosition.CenterParent;
                                    nvrSetupDlg.ShowDialog();
                                }
                            }
                        }
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("한개의 장비만 선택 하세요.", MultilingualOperation.GetTransText("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }

        }

        private void radButtonFocusSetup_Click(object sender, EventArgs e)
        {
            try
            {
                // Focus setup runs no support check. Product info, auto IP and restart check with
                // the Speaker type, which rejects model types containing "NWSM" or "NWM".
                if (!ValidateCheckedCount(sender) || IsRunningLiveViewDlg() || !LoginOkCheck())
                    return;

                using (FocusSetupForm focusDialog = new FocusSetupForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    focusDialog.StartPosition = FormStartPosition.CenterParent;
                    focusDialog.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void radButtonProductInfo_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || IsRunningLiveViewDlg() || !DeviceSupport_Check(CommonEnum.FormType.Speaker) || !LoginOkCheck())
                    return;

                using (ProductInformationForm prdInfoForm = new ProductInformationForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    prdInfoForm.StartPosition = FormStartPosition.CenterParent;
                    prdInfoForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void radButtonAutoIPConfig_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || IsRunningLiveViewDlg() || !DeviceSupport_Check(CommonEnum.FormType.Speaker) || !LoginOkCheck())
                    return;

                using (UI.Main_Button_Function.AutoIPConfigure.AutoIPConfigureForm AiFrom = new UI.Main_Button_Function.AutoIPConfigure.AutoIPConfigureForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    AiFrom.StartPosition = FormStartPosition.CenterParent;
                    AiFrom.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void radButtonRestart_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || IsRunningLiveViewDlg() || !DeviceSupport_Check(CommonEnum.FormType.Speaker) || !LoginOkCheck())
                    return;

                using (RestartForm reboot = new RestartForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    reboot.StartPosition = FormStartPosition.CenterParent;
                    reboot.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void radMenuItemOfflineDevice_Click(object sender, EventArgs e)
        {
            // The lock is set before the live-view check, so it stays set even when that check
            // ends the handler.
            _bDetectedLock = true;
            if (IsRunningLiveViewDlg())
                return;

            try
            {
                // The offline form receives this window. The field is cleared and the cursor reset
                // once the dialog returns.
                offLineDeviceForm = new OfflineDeviceForm(this);
                offLineDeviceForm.StartPosition = FormStartPosition.CenterParent;
                offLineDeviceForm.ShowDialog();
                offLineDeviceForm = null;
                this.Cursor = Cursors.Arrow;

            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        #endregion

        #region Right Panel Menu

        private void RadButtonUserAccessListClick(object sender, EventArgs e)
        {
            // The right-panel handlers skip the selection and login checks. DeviceSupport_Check
            // passes when nothing is selected, so an empty selection is not stopped here.
            if (IsRunningLiveViewDlg() || !DeviceSupport_Check(CommonEnum.FormType.SetMulticast))
                return;

            try
            {
                using (IP_Installer.UI.Main_ContextMenu_Function.User_Access_List.UserAccessListForm listpage = new IP_Installer.UI.Main_ContextMenu_Function.User_Access_List.UserAccessListForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    listpage.StartPosition = FormStartPosition.CenterParent;
                    listpage.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void RadButtonCloudConnectorClick(object sender, EventArgs e)
        {
            // Cloud connector and host communication both check support with the Speaker type.
            if (IsRunningLiveViewDlg() || !DeviceSupport_Check(CommonEnum.FormType.Speaker))
                return;

            try
            {
                using (CloudConnector connecterForm = new CloudConnector(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    connecterForm.StartPosition = FormStartPosition.CenterParent;
                    connecterForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void radButtonHostCommunicationClick(object sender, EventArgs e)
        {
            if (IsRunningLiveViewDlg() || !DeviceSupport_Check(CommonEnum.FormType.Speaker))
                return;

            try
            {
                using (HostCommunication connecterForm = new HostCommunication(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    connecterForm.StartPosition = FormStartPosition.CenterParent;
                    connecterForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        private void AlvaLixToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Writes the selected devices into the project configuration and then starts an
            // external executable. The list is cleared first, so a failed login check leaves it
            // empty.
            DMProject.WDDeviceList.Clear();
            if (!LoginOkCheck())
                return;

            Encription encryption = new Encription("ENCRYPTION_KEY_PLACEHOLDER");

            // The MAC list is rebuilt from the grid for every loop test and every lookup; each
            // call reads the same selection.
            for (int i = 0; i < ListViewCommon.Instance.GetMacList(mainGridView).Count; i++)
            {
                RemoteDevice device;
                _deviceManager.GetDevice(ListViewCommon.Instance.GetMacList(mainGridView)[i], out device);

                // Each entry joins seven fields with commas: IP address, encrypted password, HTTP,
                // HTTPS and RTSP values, the IsHttps flag, and MAC address. Only the password is
                // encrypted.
                DMProject.WDDeviceList.Add(device.Network.IPAddress + "," + encryption.EncryptXml(device.Password) + "," + device.Network.Http + "," + device.Network.Https + "," + device.Network.Rtsp + "," + device.Network.IsHttps + "," + device.Network.MacAddress);
            }

            // The configuration is saved only when at least one device was added.
            if (DMProject.WDDeviceList.Count > 0)
                DMProject.SaveConfiguration();

            try
            {
                Process _proc = new Process();
                // The first candidate is a subfolder beside the running assembly, and it wins when
                // both candidates exist.
                string filePath
                    = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "AlvaLix", "AlvaLix.exe");
                // The second candidate is one level up. BaseDirectory ends in a separator, so the
                // inner GetDirectoryName only trims it and the outer one gives the parent; for
                // example, D:\App\bin\ becomes D:\App\bin and then D:\App.
                string filePathAlt
                    = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory)), "AlvaLix", "AlvaLix.exe");

                if (!new FileInfo(filePath).Exists)
                {
                    if (!new FileInfo(filePathAlt).Exists)
                    {
                        System.Windows.Forms.MessageBox.Show("No file : AlvaLix.exe", MultilingualOperation.GetTransText("Fail"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                    else
                        filePath = filePathAlt;
                }

                _proc.StartInfo = new ProcessStartInfo(filePath);
                _proc.StartInfo.CreateNoWindow = false;
                // The project password and config file path go to the detector as one
                // space-separated argument string. Each part is quoted, so a password or path
                // containing spaces stays a single argument; trailing backslashes are doubled so
                // they don't escape the closing quote.
                _proc.StartInfo.Arguments = "\"pass:" + System.Text.RegularExpressions.Regex.Replace(DMProject.Password, @"\\+$", "$0$0") + "\" \"" + DMProject.ConfigFilePath + "\"";
                // For a password ending in a backslash, such as ab\, the argument becomes
                // "pass:ab\\", which a standard command-line parser reads back as pass:ab\. Any
                // exception while locating or starting the process is discarded without logging.
                _proc.Start();
            }
            catch (Exception) { }
        }
        #endregion

        #region Main Menu

        private void radButtonSetColumn_Click(object sender, EventArgs e)
        {
            try
            {
                // The column dialog is shown modally. Only when its isSave flag is set is the grid
                // emptied and rebuilt; the cursor is restored either way.
                ModifyColumnForm columnForm = new ModifyColumnForm(mainGridView);
                // Form 위치는 MainForm 항상 가운데에 있어야 함
                columnForm.StartPosition = FormStartPosition.CenterParent;
                columnForm.ShowDialog();

                if (columnForm.isSave)
                {
                    // Device 리스트 초기화
                    ClearGridViewDevice();
                    // The path box, tree counts and status bar are reset to match the now-empty
                    // grid.
                    textBox_fullPath.Text = "All Devices";
                    SetTreeviewStatusCount();
                    SetToolStripStatusLabel();

                    // Arp 캐시 지우기
                    Arp.Execute_ArpDelete();

                    // 언어 전환 적용
                    TranslateFormLanguage();
                    // Saved columns are applied last, after the language switch.
                    SetMainColumns();
                }

                this.Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Shows and orders the grid's columns as Column Setting saved them; names the grid lacks are skipped.
        /// </summary>
        private void SetMainColumns()
        {
            foreach (ColumnInfo info in GUserInfo.MainColumnList)
            {
                GridViewDataColumn column = mainGridView.Columns[info.Name];
                if (column == null)
                    continue;
                column.IsVisible = info.IsCheck;
                // The move target is clamped to the last index; for example, with 10 columns a
                // saved index of 12 moves the column to 9. Columns are moved in list order, so a
                // later move can shift a column already placed.
                mainGridView.Columns.Move(column.Index, Math.Min(info.Index, mainGridView.Columns.Count - 1));
            }
        }
        #endregion
    }
}
