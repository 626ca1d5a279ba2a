/*
 * Handles clicks on the main window's buttons and menu items, which mostly open a modal dialog for
 * the devices picked in mainGridView. Most handlers run the same guards first:
 * ValidateCheckedCount, LoginOkCheck, DeviceSupport_Check for the feature's FormType, and
 * IsRunningLiveViewDlg. Each handler returns early on the first guard that fails, and the order of
 * short-circuited checks decides which warning the user sees. The MAC list from
 * ListViewCommon.GetMacList is passed to each dialog, and several handlers set _bDetectedLock or
 * store the open dialog in a MainForm field. Exceptions are caught per handler and written to the
 * system exception log so a failing dialog does not take down the main form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using IP_Installer.UI;
using IP_Installer.UI.Control;
using Telerik.WinControls.UI;
using CommonEnum = IP_Installer.CommonEnum;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Opens the CSV device-register import dialog; it is the only dialog here given this form
        /// as its sole constructor argument, and it needs no selected rows or login.
        /// </summary>
        private void RadButtonCSVRegisterClick(object sender, EventArgs e)
        {
            // The lock flag is set before the live-view check, so it stays true even when the
            // handler returns early.
            _bDetectedLock = true;

            if (this.IsRunningLiveViewDlg())
                return;

            try
            {
                UI.Main_Button_Function.DeviceRegister.ImportDeviceRegister csvImportDlg = new UI.Main_Button_Function.DeviceRegister.ImportDeviceRegister(this);
                // csvRegisterDlg refers to the dialog only while ShowDialog blocks and is cleared
                // right after it returns.
                csvRegisterDlg = csvImportDlg;
                csvImportDlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                csvImportDlg.StartPosition = FormStartPosition.CenterParent;
                csvImportDlg.ShowDialog();
                csvRegisterDlg = null;
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Refreshes device status, asking first whether to force a login when the grid holds an
        /// NVR2, SHR or SPD device.
        /// </summary>
        private void RadButtonRefreshClick(object sender, EventArgs e)
        {
            // The right-hand menu panel is hidden before the live-view guard, so it closes even
            // when the refresh is skipped.
            radPanelRightMenu.Visible = false;

            if (this.IsRunningLiveViewDlg())
                return;

            _bDetectedLock = true;
            try
            {
                Cursor = Cursors.WaitCursor;
                // Paired with enableLoadingPanel(false, 1, "Refresh") after the status update,
                // with the same id and label.
                enableLoadingPanel(true, 1, "Refresh");

                // forced login...
                bool checkData = false;
                // Scans every grid row, not just the selected ones, and stops at the first row
                // whose device uses one of the three protocols.
                foreach (GridViewRowInfo row in mainGridView.Rows)
                {
                    if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null)
                    {
                        RemoteDevice device;
                        // Rows whose MAC is not found by the device manager are skipped rather
                        // than treated as matches.
                        if (_deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device) == Device.IDeviceFunction.FunctionErrorCode.Success)
                        {
                            if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2) ||
                                device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) ||
                                device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd))
                            {
                                checkData = true;
                                break;
                            }
                        }
                    }
                }
                // The prompt appears only when checkData is true. If the user answers No, neither
                // branch runs and CheckedStatusUpdate is not called. For example, a grid holding
                // one SHR device plus other cameras shows the prompt; choosing No only clears the
                // selection and hides the loading panel.
                if (checkData && DialogResult.Yes == MessageBox.Show(MultilingualOperation.GetTransText("Do you want to force Login?"), MultilingualOperation.GetTransText("Status Update "), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    CheckedStatusUpdate(true);
                }
                else if (!checkData)
                {
                    // With no NVR2, SHR or SPD device in the grid, the status update runs without
                    // a forced login and without a prompt.
                    CheckedStatusUpdate(false);
                }

                mainGridView.ClearSelection();
                radPanelRightMenu.Visible = false;
                enableLoadingPanel(false, 1, "Refresh");
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                // On an exception the cursor is restored, but the loading panel is left as it is.
                Cursor = Cursors.Arrow;
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the multi-device IP assignment dialog after checking that every selected device
        /// has a password set.
        /// </summary>
        private void RadButtonIpAssignClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || this.IsRunningLiveViewDlg())
                    return;

                // This handler sets the lock flag to false, where the other handlers here set it
                // to true.
                _bDetectedLock = false;

                List<string> macList = ListViewCommon.Instance.GetMacList(mainGridView);
                // An empty MAC list skips the dialog silently, with no message.
                if (macList.Count >= 1)
                {
                    RemoteDevice curRemoteDevice = null;
                    // One device without a password stops the whole operation. For example, with
                    // three MACs selected and the second one lacking a password, one warning is
                    // shown and the dialog never opens.
                    foreach (string macAddr in macList)
                    {
                        _deviceManager.GetDevice(macAddr, out curRemoteDevice);
                        if (curRemoteDevice.IsNoPassword)
                        {
                            MessageBox.Show(
                                MultilingualOperation.GetTransText("Some device password is not set. Set the password."),
                                MultilingualOperation.GetTransText("Warning"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    var ipAssignDlg = new UI.Main_Button_Function.IP_Install.Multi_AssignIPAddress_Form(macList, this);
                    ipAssignDlg.AutoScroll = true;
                    ipAssignDlg.Dock = DockStyle.Fill;
                    // multiAssignDlg refers to the dialog only while it is open and is reset to
                    // null after ShowDialog returns.
                    multiAssignDlg = ipAssignDlg;
                    ipAssignDlg.FormBorderStyle = FormBorderStyle.Sizable;
                    ipAssignDlg.StartPosition = FormStartPosition.CenterParent;
                    ipAssignDlg.ShowDialog();
                    multiAssignDlg = null;
                    Cursor = Cursors.Arrow;
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Runs the firmware status check without a try block, so exceptions from GetFwInfo or
        /// FwStatusCheck propagate to the caller.
        /// </summary>
        private void RadButtonFwStatusCheckClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || this.IsRunningLiveViewDlg())
                return;

            Cursor = Cursors.WaitCursor;
            // GetFwInfo is called before FwStatusCheck, and both run on the UI thread while the
            // wait cursor is shown.
            _ftpManager.GetFwInfo();
            FwStatusCheck();
            Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Opens the firmware upgrade dialog; it has no count or login guard and only refuses while
        /// live view is running.
        /// </summary>
        private void RadButtonFirmwareUpdateClick(object sender, EventArgs e)
        {
            _bDetectedLock = true;

            if (this.IsRunningLiveViewDlg())
                return;

            try
            {
                var firmwareUpdateDlg = new UI.Main_Button_Function.Firmware_Upgrade.FirmwareUpgrade_Form(ListViewCommon.Instance.GetMacList(mainGridView));
                firmwareUpdateDlg.AutoScroll = true;
                firmwareUpdateDlg.FormBorderStyle = FormBorderStyle.Sizable;
                firmwareUpdateDlg.StartPosition = FormStartPosition.CenterParent;
                firmwareUpdateDlg.Dock = DockStyle.Fill;
                // firmwareUpgradeDlg refers to the dialog only for the time ShowDialog blocks.
                this.firmwareUpgradeDlg = firmwareUpdateDlg;
                firmwareUpdateDlg.ShowDialog();
                this.firmwareUpgradeDlg = null;
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
            // Runs after the try/catch, so the status update happens whether or not the dialog
            // threw, but not when the live-view guard returned.
            CheckedStatusUpdate(false);
        }
        /// <summary>
        /// Opens configuration import; it requires a logged-in device and ConfigImport support.
        /// Unlike export, it does not touch the lock flag.
        /// </summary>
        private void RadButtonConfigImportClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.ConfigImport) || this.IsRunningLiveViewDlg())
                return;

            try
            {
                var configImportDlg = new UI.Main_Button_Function.Config_Import.ConfigImportForm(ListViewCommon.Instance.GetMacList(mainGridView));
                configImportDlg.AutoScroll = true;
                configImportDlg.FormBorderStyle = FormBorderStyle.Sizable;
                configImportDlg.StartPosition = FormStartPosition.CenterParent;
                configImportDlg.Dock = DockStyle.Fill;
                // The local variable shadows the field of the same name, so this.configImportDlg
                // is needed to store it in the field.
                this.configImportDlg = configImportDlg;
                configImportDlg.ShowDialog();
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens configuration export after the same four guards as import, and sets the lock flag
        /// only once all of them pass.
        /// </summary>
        private void RadButtonConfigExportClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.ConfigExport) || this.IsRunningLiveViewDlg())
                return;
            _bDetectedLock = true;

            try
            {
                var configExportDlg = new UI.Main_Button_Function.Config_Export.ConfigExport_Form(ListViewCommon.Instance.GetMacList(mainGridView));
                configExportDlg.AutoScroll = true;
                configExportDlg.FormBorderStyle = FormBorderStyle.Sizable;
                configExportDlg.StartPosition = FormStartPosition.CenterParent;
                configExportDlg.Dock = DockStyle.Fill;
                // The field is set before ShowDialog and keeps the reference after the dialog
                // closes.
                this.configExportDlg = configExportDlg;
                configExportDlg.ShowDialog();
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens the time setup dialog for the selected devices when they support TimeSetup.
        /// </summary>
        private void RadButtonTimeSyncClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.TimeSetup) || this.IsRunningLiveViewDlg())
                return;
            _bDetectedLock = true;

            try
            {
                // ShowDialog does not dispose a form when it closes, so the using block disposes
                // it once the dialog returns.
                using (var timeSetup = new UI.Main_Button_Function.Time_Setup.SystemTimeSetupForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    timeSetup.StartPosition = FormStartPosition.CenterParent;
                    timeSetup.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens the user/password dialog; it has no DeviceSupport_Check, so every logged-in
        /// selection is accepted.
        /// </summary>
        private void RadButtonUsersClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || this.IsRunningLiveViewDlg())
                return;
            _bDetectedLock = true;

            try
            {
                using (var userId = new UI.Main_Button_Function.AutoIPConfigure.UserForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    userId.StartPosition = FormStartPosition.CenterParent;
                    userId.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens the video profile dialog, with a separate catch path for null references.
        /// </summary>
        private void RadButtonVideoSetupClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.VideoSetup) || this.IsRunningLiveViewDlg())
                return;
            _bDetectedLock = true;

            try
            {
                using (var profileForm = new UI.Main_Button_Function.Video_Setup.ProfileForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    profileForm.StartPosition = FormStartPosition.CenterParent;
                    profileForm.ShowDialog();
                }
            }
            catch (NullReferenceException ex)
            {
                // The full exception text, stack included, is shown to the user before it is
                // written to the temp log.
                MessageBox.Show(ex.ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] NullReferenceException\n{1}", this.Name, ex));
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception\n{1}", this.Name, ex));
            }
        }

        /// <summary>
        /// 사진 6(비디오 설정) 버튼 누르면 영상 설정창 수정 하여 열리게 함
        /// </summary>
        private void radButtonVideoProfile_Click(object sender, EventArgs e)
        {
            // The Speaker support check runs first, and the video setup handler then repeats its
            // own guards, including DeviceSupport_Check for VideoSetup.
            if (!DeviceSupport_Check(CommonEnum.FormType.Speaker))
                return;

            RadButtonVideoSetupClick(sender, e);
        }
        // 날짜,시간 및 시간대
        private void radButtonDateTime_Click(object sender, EventArgs e)
        {
            // This wrapper passes only after the Speaker check and the TimeSetup checks in
            // RadButtonTimeSyncClick both succeed.
            if (!DeviceSupport_Check(CommonEnum.FormType.Speaker))
                return;

            RadButtonTimeSyncClick(sender, e);
        }
        // 암호 설정..
        private void radButtonUsers_Click(object sender, EventArgs e)
        {
            // After the Speaker check, the users handler adds its count, login and live-view
            // guards.
            if (!DeviceSupport_Check(CommonEnum.FormType.Speaker))
                return;

            RadButtonUsersClick(sender, e);
        }

        /// <summary>
        /// Opens the device setup advance dialog, not the profile dialog, behind the Speaker check.
        /// </summary>
        private void radButtonVideoSetup_Click(object sender, EventArgs e)
        {
            if (!DeviceSupport_Check(CommonEnum.FormType.Speaker))       
                return;

            RadButtonDeviceSetupClick(sender, e);
        }

        /// <summary>
        /// Opens the WiseStream dialog; the live-view guard is checked here before login, so a
        /// running live view blocks it without the login warning.
        /// </summary>
        private void radButtonWiseStreamForm_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || this.IsRunningLiveViewDlg() || !LoginOkCheck())
                    return;

                using (var form = new UI.Main_Button_Function.WiseStream.WiseStreamForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the color palette dialog behind the count, live-view and login guards, with no
        /// device-support check.
        /// </summary>
        private void radButtonColorPalette_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || this.IsRunningLiveViewDlg() || !LoginOkCheck())
                    return;

                using (var form = new UI.Main_Button_Function.ColorPalette.ColorPaletteForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// The panel title is compared with the translated "Recorder" text, so the match holds in
        /// whichever language is active; when it matches, the click does nothing.
        /// </summary>
        private void radButtonAudioSetup_Click(object sender, EventArgs e)
        {
            if (radPanel_rightTitle.Text == MultilingualOperation.GetTransText("Recorder"))
                return;

            // Audio setup then runs its own guards, including the AudioSetup support check.
            RadMenuItemAudioSetupClick(sender, e);
        }

        /// <summary>
        /// This has the same "Recorder" guard as radButtonAudioSetup_Click and opens camera setup.
        /// </summary>
        private void radButtonCameraSetup_Click(object sender, EventArgs e)
        {
            if (radPanel_rightTitle.Text == MultilingualOperation.GetTransText("Recorder"))
                return;

            // Camera setup then applies its own guards, checked against FormType.VideoSetup.
            RadMenuItemCameraSetupClick(sender, e);
        }

        /// <summary>
        /// Opens the advanced device setup dialog; it shares the VideoSetup support check with
        /// video, camera and motion setup.
        /// </summary>
        private void RadButtonDeviceSetupClick(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.VideoSetup) || this.IsRunningLiveViewDlg())
                return;
            _bDetectedLock = true;

            try
            {
                using (var deviceSetup = new UI.Main_Button_Function.Device_Setup.DeviceSetupAdvanceForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    deviceSetup.StartPosition = FormStartPosition.CenterParent;
                    deviceSetup.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }


        //IP 셋업(상세보기 아이콘 클릭 시)
        private void RadButtonAdvanceClick(object sender, EventArgs e)
        {
            if (this.IsRunningLiveViewDlg())
                return;
            _bDetectedLock = true;

            try
            {
                using (var ipSetup = new UI.Main_Button_Function.AdvanceForm.AdvanceForm(ListViewCommon.Instance.GetMacList(mainGridView), this))
                {
                    ipSetup.StartPosition = FormStartPosition.CenterParent;
                    ipSetup.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
            // The status refresh runs after the dialog closes, or after a caught exception, so
            // edited IP data is reloaded into the grid.
            CheckedStatusUpdate(false);
        }
        
        /// <summary>
        /// Opens the diagnosis dialog; only the live-view guard applies, and the lock flag is not
        /// changed.
        /// </summary>
        private void RadButtonDiagnosisClick(object sender, EventArgs e)
        {
            if (this.IsRunningLiveViewDlg())
                return;


            try
            {
                using (var diagnosis = new UI.Main_Button_Function.Diagnosis.Diagnosis(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    diagnosis.StartPosition = FormStartPosition.CenterParent;
                    diagnosis.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the report dialog, passing it the grid's current column visibility so the report
        /// can match what is shown.
        /// </summary>
        private void RadButtonReportClick(object sender, EventArgs e)
        {
            // The visibility map is built before the try and before the guards, so it is filled
            // even when the handler then returns.
            System.Collections.Generic.Dictionary<string, bool > visibleDic = new System.Collections.Generic.Dictionary<string, bool>();
            foreach (GridViewColumn column in mainGridView.Columns)
            {
                // Command columns hold buttons, not data, so they are left out of the map.
                if (column is GridViewCommandColumn)
                    continue;

                // Dictionary.Add throws on a repeated key; because this loop is outside the try,
                // such an exception is not caught by this handler.
                visibleDic.Add(column.Name, column.IsVisible);
                
            }

            try
            {
                if (!ValidateCheckedCount(sender) || this.IsRunningLiveViewDlg())
                    return;

			    UI.Main_Button_Function.Report.ReportForm reportDlg = new UI.Main_Button_Function.Report.ReportForm(ListViewCommon.Instance.GetMacList(mainGridView), visibleDic);
                reportDlg.AutoScroll = true;
                reportDlg.FormBorderStyle = FormBorderStyle.Sizable;
                reportDlg.StartPosition = FormStartPosition.CenterParent;
                reportDlg.Dock = DockStyle.Fill;
                reportDlg.ShowDialog();
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
                // Report failures go to both the system exception log and the temp log, with a
                // "[Main]" prefix.
                LogManagerSingleton.Instance.WriteTempLog("[Main] " + ex.ToString());
            }
        }
        /// <summary>
        /// Opens audio setup; here the guards sit inside the try, so an exception thrown by a guard
        /// is logged too.
        /// </summary>
        private void RadMenuItemAudioSetupClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.AudioSetup) || this.IsRunningLiveViewDlg())
                    return;

                using (var audio = new UI.Main_Button_Function.Audio_Setup.AudioSetupForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    audio.StartPosition = FormStartPosition.CenterParent;
                    audio.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens SSL setup for devices passing the SSL support check.
        /// </summary>
        private void RadMenuItemSslSetupClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.SSL) || this.IsRunningLiveViewDlg())
                    return;

                using (var ssl = new UI.Main_Button_Function.SSL_Setup.SSLSetupForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    ssl.StartPosition = FormStartPosition.CenterParent;
                    ssl.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens SNMP setup for devices passing the SNMP support check.
        /// </summary>
        private void RadMenuItemSnmpSetupClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.SNMP) || this.IsRunningLiveViewDlg())
                    return;
                using (var snmp = new UI.Main_Button_Function.SNMP.SnmpSetupForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    snmp.StartPosition = FormStartPosition.CenterParent;
                    snmp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens the Open SDK dialog for devices passing the OpenSDK support check.
        /// </summary>
        private void RadMenuItemOpenSdkClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.OpenSDK) || this.IsRunningLiveViewDlg())
                    return;

                using (var opensdk = new UI.Main_Button_Function.Open_SDK.NewOpenSDKForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    opensdk.StartPosition = FormStartPosition.CenterParent;
                    opensdk.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the device-log save dialog, storing it in saveDeviceLogDlg while it is shown.
        /// </summary>
        private void RadMenuItemSaveDeviceLogClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.Log) || this.IsRunningLiveViewDlg())
                    return;

                using (var deviceLogSave = new UI.Main_Button_Function.Save_Device_Log.SaveDeviceLogForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    // The field still refers to the form after the using block has disposed it.
                    saveDeviceLogDlg = deviceLogSave;
                    deviceLogSave.StartPosition = FormStartPosition.CenterParent;
                    deviceLogSave.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
        /// <summary>
        /// Opens camera setup; the second constructor argument is 0.
        /// </summary>
        private void RadMenuItemCameraSetupClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.VideoSetup) || this.IsRunningLiveViewDlg())
                    return;

                using (var cameraSetup = new UI.Main_Button_Function.Camera_Setup.CameraSetupForm(ListViewCommon.Instance.GetMacList(mainGridView), 0))
                {
                    cameraSetupDlg = cameraSetup;
                    cameraSetup.StartPosition = FormStartPosition.CenterParent;
                    cameraSetup.ShowDialog();
                }
                // Reset after the using block, so the field is cleared only when ShowDialog
                // returns without throwing.
                cameraSetupDlg = null;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Switches status monitoring on or off and keeps the toggle, tray icon, tray menu items
        /// and timer in step.
        /// </summary>
        private void RadToggleButtonMonitorToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // The branch taken when IsChecked is false turns monitoring on, and the else branch
            // turns it off.
            if (radToggleButtonMonitor.IsChecked == false)
            {
                // Program.GBMonitoring is a static flag, so the new state is visible outside this
                // form.
                Program.GBMonitoring = true;
                radToggleButtonMonitor.Text = " " + MultilingualOperation.GetTransText("ON");
                // Exactly one of the two tray menu items is enabled, always the one that would
                // switch to the other state.
                statusMonitorOnToolStripMenuItem.Enabled = false;
                statusMonitorOffToolStripMenuItem.Enabled = true;

                Tray.Icon = Resources.dalbeRex_installer_StatusOn;
                Tray.Text = MultilingualOperation.GetTransText("Status Monitor") + " " + MultilingualOperation.GetTransText("On");
                radToggleButtonMonitor.Image = Resources.CheckboxFull;
                // 120000 ms gives a check every two minutes.
                StatusMonitorTimer.Interval = 120000;
                // The tick handler is called once directly, so the first check happens now instead
                // of after the first two-minute interval.
                StatusMonitorTimer_Tick(null, null);
                StatusMonitorTimer.Start();
                // Writes a certification log entry with three empty fields and "Status Monitor"
                // plus the translated ON text.
                LogManagerSingleton.Instance.WriteCertLog("", "", "", MultilingualOperation.GetTransText("Status Monitor"), MultilingualOperation.GetTransText("Status Monitor") + MultilingualOperation.GetTransText("ON"));
            }
            else
            {
                Program.GBMonitoring = false;
                radToggleButtonMonitor.Text = " " + MultilingualOperation.GetTransText("OFF");
                statusMonitorOnToolStripMenuItem.Enabled = true;
                statusMonitorOffToolStripMenuItem.Enabled = false;

                Tray.Icon = Resources.dalbeRex_installer_StatusOff;
                Tray.Text = MultilingualOperation.GetTransText("Status Monitor") + " " + MultilingualOperation.GetTransText("Off");
                radToggleButtonMonitor.Image = Resources.CheckboxEmpty;
                // Stopping the timer ends the periodic ticks; the ON branch restarts it with the
                // same interval.
                StatusMonitorTimer.Stop();
                LogManagerSingleton.Instance.WriteCertLog("", "", "", MultilingualOperation.GetTransText("Status Monitor"), MultilingualOperation.GetTransText("Status Monitor") + MultilingualOperation.GetTransText("OFF"));
            }
        }

        //Multicast
        private void RadMenuItemSetMulticastClick1(object sender, EventArgs e)
        {
            if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.SetMulticast) || this.IsRunningLiveViewDlg())
                return;

            try
            {
                using (var multicastDlg = new UI.Main_Button_Function.Set_Multicast.SetMulticastForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    multicastDlg.StartPosition = FormStartPosition.CenterParent;
                    multicastDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the motion detection dialog, which is also given this form; device support is
        /// checked against VideoSetup.
        /// </summary>
        private void RadMenuItemSetMotionDetectionClick(object sender, EventArgs e)
        {
            try
            {
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.VideoSetup) || this.IsRunningLiveViewDlg())
                    return;

                using (var motionDlg = new UI.Main_Button_Function.Set_Motion_Detection.SetMotionDetectionFormNew(ListViewCommon.Instance.GetMacList(mainGridView), this))
                {
                    motionDlg.StartPosition = FormStartPosition.CenterParent;
                    motionDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the 802.1X dialog only when at least one selected device reports the 802.1X
        /// attribute.
        /// </summary>
        private void RadMenuItem802SettingClick(object sender, EventArgs e)
        {
            try
            {
                // Support is first checked against FormType.SSL, and the 802.1X attribute is then
                // checked per device below.
                if (!ValidateCheckedCount(sender) || !LoginOkCheck() || !DeviceSupport_Check(CommonEnum.FormType.SSL) || this.IsRunningLiveViewDlg())
                    return;
                bool _attribute802Dot1x = false;
                // The loop visits every selected MAC without breaking, and one device with the
                // attribute is enough. For example, if two of three devices lack it, the dialog
                // still opens for all three.
                foreach (string macAddress in ListViewCommon.Instance.GetMacList(mainGridView))
                {
                    RemoteDevice _selectdevice;
                    _deviceManager.GetDevice(macAddress, out _selectdevice);
                    if (_selectdevice.SecurityAttributes.Attribute802Dot1x.UseAttribute == true)
                    {
                        _attribute802Dot1x = true;
                    }
                }

                // When no selected device has the attribute, a topmost custom message box is shown
                // and the dialog is not opened.
                if (!_attribute802Dot1x)
                {
                    CustomMsgBox customMsgBox = new CustomMsgBox(MultilingualOperation.GetTransText("Not support device."), MultilingualOperation.GetTransText("Device Manager"), MessageBoxIcon.Asterisk);
                    customMsgBox.SetButtons(new[] { MultilingualOperation.GetTransText("OK") });
                    customMsgBox.TopMost = true;
                    customMsgBox.StartPosition = FormStartPosition.CenterParent;
                    customMsgBox.ShowDialog();
                    return;
                }

                // The MAC list is fetched again here rather than reusing the one used in the loop.
                using (var iEEE = new UI.Main_Button_Function._802_1x._802_1xForm(ListViewCommon.Instance.GetMacList(mainGridView)))
                {
                    iEEE.StartPosition = FormStartPosition.CenterParent;
                    iEEE.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }

        //로그인 모드 일때만 실행
        private bool LoginOkCheck()
        {
            foreach (GridViewRowInfo row in mainGridView.SelectedRows)
            {
                // The status is compared with the untranslated literal "Login OK", and rows with a
                // missing cell or a null value are skipped.
                if (row.Cells["Status"] != null && row.Cells["Status"].Value != null && row.Cells["Status"].Value.Equals("Login OK"))
                {
                    return true;
                }
            }
            // The warning is shown only when no selected row passed, including when nothing is
            // selected.
            MessageBox.Show(MultilingualOperation.GetTransText("Choose Login OK Device."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            return false;
        }
    }
}
