/*
 * Drives the main form's right-hand command panel: it restyles the Telerik drop-down buttons and
 * plain panel buttons as the mouse presses, enters, hovers and leaves, and when their enabled
 * state changes, and it handles the Search, device credential, certificate management and device
 * registration clicks. The styling handlers pick an icon by control name and recolour text, fill
 * and border primitives found at fixed child indexes of each control's element tree. Search resets
 * discovery state, broadcasts, waits on a modal progress form, then starts two background tasks
 * that share the threadRun flag: one shows a loading panel for about 0.7 s and the other animates
 * its text while the flag holds. The credential and certificate handlers first check the selection
 * count and any running live-view dialog, then collect MAC addresses of the selected grid rows by
 * their Status cell before opening their modal forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.Primitives;
using IP_Installer.WCF;
using System.Net.NetworkInformation;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.PassData;
using IP_Installer.Device;
using System.Threading.Tasks;
using IP_Installer.WindowCommon;
using IP_Installer.Common.Log;
using IP_Installer.Common.UDP_Protocol;
using System.Timers;
using IP_Installer.MultiLanguage;
using IP_Installer.Common.ConfigManagement;
using IP_Installer.Common.ExportToExcel;
using IP_Installer.Common.Settings;
using IP_Installer.Device.Paremeters;
using IP_Installer.Device.VideoCampera;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.UPnP;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.Video;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Alarm.MotionDetection;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Alarm.Alarm.Video_Analytics;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Camera.Preset;
using System.Xml.Linq;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Camera.Image;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Camera.Exposure;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.System.Information;
using IP_Installer.UI.Main_Button_Function.Save_Password;
using IP_Installer.UI.Main_Button_Function.Show_Firmware;
using IP_Installer.UI.Main_Button_Function.Backup_Restore;
using IP_Installer.UI.Main_Button_Function.Backup_Restore.Backup;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.System.IEEE8021x;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.Ethernet;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.Multicast;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.Network;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.Name;
using IP_Installer.Device.DeviceParser;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.BasicSetting.Date_Time;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Alarm.NetworkCheck;
using Newtonsoft.Json;
using IP_Installer.UpgradeManagement;
using Ionic.Zip;
using FlyleafLib.MediaPlayer;
using IP_Installer.UI.Main_Button_Function.Save_As_Excel;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Event_Handler;
using IP_Installer.Common.SmtpMail;
using IP_Installer.Device.DeviceReset;
using IP_Installer.Device.DeviceReboot;
using IP_Installer.Security;
using IP_Installer.UI.Main_Button_Function.CameraAndRecorder_Config.Camera.Focus;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using Telerik.WinControls.ChartView;
using Telerik.WinControls.Styles;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Contexts;
using Telerik.WinControls.TreeView.Extensions;
using IP_Installer.FlyleafLibUtil;

namespace IP_Installer
{
    public partial class MainForm : Form
    {
        #region private function

        /// <summary>
        /// Pressed look: only the four named buttons get a "_press" icon, and any other sender
        /// keeps its image. The caption turns to blue (40,158,218).
        /// </summary>
        private void radDropDown_MouseDown(object sender, MouseEventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "radDropDownDeviceRegister":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_add_device_press;
                    break;
                case "radDropDownButtonFW":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_fw_press;
                    break;
                case "radDropDownButtonConfig":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_config_press;
                    break;
                case "radDropDownDeviceCredential":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_login_press;
                    break;
            }
            if (((RadDropDownButton)sender).RootElement != null)
            {
                // The caption is found by this fixed index path (0,1,1,1,1) and then cast to
                // TextPrimitive. The other handlers use the same layout, so a theme or template
                // that reorders the element tree will throw here.
                var textPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[1].Children[1];
                ((TextPrimitive)textPrimitive).ForeColor = Color.FromArgb(40, 158, 218);
            }
            ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Hover look on entry: the "_over" icon, caption (96,151,185), fill (205,230,247) and
        /// border (146,192,224). Both the border element and the inner element are forced visible.
        /// </summary>
        private void radDropDown_MouseEnter(object sender, EventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "radDropDownDeviceRegister":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_add_device_over;
                    break;
                case "radDropDownButtonFW":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_fw_over;
                    break;
                case "radDropDownButtonConfig":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_config_over;
                    break;
                case "radDropDownDeviceCredential":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_login_over;
                    break;
            }
            if (((RadDropDownButton)sender).RootElement != null)
            {
                // The caption sits at path 0,1,1,1,1. The fill on the next line is its sibling
                // branch 0,1,1,0, and the border is 0,0.
                var textPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[1].Children[1];
                ((TextPrimitive)textPrimitive).ForeColor = Color.FromArgb(96, 151, 185);
                var fillPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[0];
                ((FillPrimitive)fillPrimitive).BackColor = Color.FromArgb(205, 230, 247);
                var borderPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[0];
                ((BorderPrimitive)borderPrimitive).ForeColor = Color.FromArgb(146, 192, 224);

            }

            ((RadDropDownButton)sender).RootElement.Children[0].Children[0].Visibility = ElementVisibility.Visible;
            ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Applies exactly the same icon and colours as radDropDown_MouseEnter. The two handlers
        /// must be edited together, or the hover look will change depending on which event fired
        /// last.
        /// </summary>
        private void radDropDown_MouseHover(object sender, EventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "radDropDownDeviceRegister":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_add_device_over;
                    break;
                case "radDropDownButtonFW":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_fw_over;
                    break;
                case "radDropDownButtonConfig":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_config_over;
                    break;
                case "radDropDownDeviceCredential":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_login_over;
                    break;
            }
            if (((RadDropDownButton)sender).RootElement != null)
            {
                var textPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[1].Children[1];
                ((TextPrimitive)textPrimitive).ForeColor = Color.FromArgb(96, 151, 185);
                var fillPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[0];
                ((FillPrimitive)fillPrimitive).BackColor = Color.FromArgb(205, 230, 247);
                var borderPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[0];
                ((BorderPrimitive)borderPrimitive).ForeColor = Color.FromArgb(146, 192, 224);
            }

            ((RadDropDownButton)sender).RootElement.Children[0].Children[0].Visibility = ElementVisibility.Visible;
            ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Resting look: the plain icon, black caption, near-white fill (253,253,253) and grey
        /// border (171,171,171). These values match the enabled branch of
        /// radDropDown_EnabledChanged, so leaving the button and re-enabling it give the same
        /// appearance.
        /// </summary>
        private void radDropDown_MouseLeave(object sender, EventArgs e)
        {
            switch (((Control)sender).Name)
            {
                case "radDropDownDeviceRegister":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_add_device;
                    break;
                case "radDropDownButtonFW":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_fw;
                    break;
                case "radDropDownButtonConfig":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_config;
                    break;
                case "radDropDownDeviceCredential":
                    ((RadDropDownButton)sender).Image = Properties.Resources.icon_login;
                    break;
            }
            if (((RadDropDownButton)sender).RootElement != null)
            {
                var textPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[1].Children[1];
                ((TextPrimitive)textPrimitive).ForeColor = Color.Black;
                var fillPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[0];
                ((FillPrimitive)fillPrimitive).BackColor = Color.FromArgb(253, 253, 253);
                var borderPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[0];
                ((BorderPrimitive)borderPrimitive).ForeColor = Color.FromArgb(171, 171, 171);
            }

            ((RadDropDownButton)sender).RootElement.Children[0].Children[0].Visibility = ElementVisibility.Visible;
            ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Chooses between the resting look and a dimmed look from the button's new Enabled value.
        /// In both branches the border and the inner element stay visible.
        /// </summary>
        private void radDropDown_EnabledChanged(object sender, EventArgs e)
        {
            if (((RadDropDownButton)sender).Enabled)
            {
                switch (((Control)sender).Name)
                {
                    case "radDropDownDeviceRegister":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_add_device;
                        break;
                    case "radDropDownButtonFW":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_fw;
                        break;
                    case "radDropDownButtonConfig":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_config;
                        break;
                    case "radDropDownDeviceCredential":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_login;
                        break;
                }
                if (((RadDropDownButton)sender).RootElement != null)
                {
                    var textPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[1].Children[1];
                    ((TextPrimitive)textPrimitive).ForeColor = Color.Black;
                    var fillPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[0];
                    ((FillPrimitive)fillPrimitive).BackColor = Color.FromArgb(253, 253, 253);
                    var borderPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[0];
                    ((BorderPrimitive)borderPrimitive).ForeColor = Color.FromArgb(171, 171, 171);
                }

                ((RadDropDownButton)sender).RootElement.Children[0].Children[0].Visibility = ElementVisibility.Visible;
                ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Visibility = ElementVisibility.Visible;
            }
            else
            {
                // Disabled branch: the "_dim" icon, light grey caption (190,190,190), the same
                // near-white fill and a white border, so the frame blends into the background.
                switch (((Control)sender).Name)
                {
                    case "radDropDownDeviceRegister":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_add_device_dim;
                        break;
                    case "radDropDownButtonFW":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_fw_dim;
                        break;
                    case "radDropDownButtonConfig":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_config_dim;
                        break;
                    case "radDropDownDeviceCredential":
                        ((RadDropDownButton)sender).Image = Properties.Resources.icon_login_dim;
                        break;
                }
                if (((RadDropDownButton)sender).RootElement != null)
                {
                    var textPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[1].Children[1];
                    ((TextPrimitive)textPrimitive).ForeColor = Color.FromArgb(190, 190, 190);
                    var fillPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[1].Children[1].Children[0];
                    ((FillPrimitive)fillPrimitive).BackColor = Color.FromArgb(253, 253, 253);
                    var borderPrimitive = ((RadElement)((RadDropDownButton)sender).RootElement).Children[0].Children[0];
                    ((BorderPrimitive)borderPrimitive).ForeColor = Color.White;
                }

                ((RadDropDownButton)sender).RootElement.Children[0].Children[0].Visibility = ElementVisibility.Visible;
                ((RadDropDownButton)sender).RootElement.Children[0].Children[1].Children[1].Visibility = ElementVisibility.Visible;
            }

        }

        /// <summary>
        /// Hover look for the plain right-panel RadButtons: the caption turns red and the fill
        /// stays transparent. The fill is ButtonElement.Children[0], but the caption is reached
        /// from RootElement along path 0,1,1.
        /// </summary>
        private void radRightPanelButton_MouseEnter(object sender, EventArgs e)
        {
            if (((RadButton)sender).RootElement != null)
            {
                var fillPrimitive = ((RadElement)((RadButton)sender).ButtonElement).Children[0];
                ((FillPrimitive)fillPrimitive).BackColor = Color.Transparent;
                var textPrimitive = ((RadElement)((RadButton)sender).RootElement).Children[0].Children[1].Children[1];
                ((TextPrimitive)textPrimitive).ForeColor = Color.Red;
            }

            ((RadButton)sender).ButtonElement.Children[0].Visibility = ElementVisibility.Visible;
            ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Restores the caption to dark grey (68,68,68) and keeps the fill transparent. This is the
        /// counterpart of radRightPanelButton_MouseEnter.
        /// </summary>
        private void radRightPanelButton_MouseLeave(object sender, EventArgs e)
        {

            if (((RadButton)sender).RootElement != null)
            {
                var fillPrimitive = ((RadElement)((RadButton)sender).ButtonElement).Children[0];
                ((FillPrimitive)fillPrimitive).BackColor = Color.Transparent;
                var textPrimitive = ((RadElement)((RadButton)sender).RootElement).Children[0].Children[1].Children[1];
                ((TextPrimitive)textPrimitive).ForeColor = Color.FromArgb(68, 68, 68);
            }

            ((RadButton)sender).ButtonElement.Children[0].Visibility = ElementVisibility.Visible;
            ((RadButton)sender).ButtonElement.Children[1].Visibility = ElementVisibility.Visible;
        }

        /// <summary>
        /// Spins until MS milliseconds have passed, calling Application.DoEvents on every pass, and
        /// returns the time at which it stopped. With MS = 700 it loops until DateTime.Now goes
        /// past start + 700 ms. With a negative MS the deadline is already past, so the loop body
        /// never runs.
        /// </summary>
        private  static DateTime Delay(int MS)
        {
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);
            // The >= test means the loop exits only once the clock is strictly later than the
            // deadline.
            while (AfterWards >= ThisMoment)
            {
                Application.DoEvents();
                ThisMoment = DateTime.Now;
            }
            return DateTime.Now;
        }

        #endregion

        /// <summary>
        /// Search: refuses to run while a live-view dialog is open. It then clears filter and
        /// detection state, runs a fresh discovery behind a modal progress form, and finally shows
        /// an animated loading panel from background tasks.
        /// </summary>
        private void RadButtonSearchClick(object sender, EventArgs e)
        {
            if (IsRunningLiveViewDlg())
            {
                return;
            }


            
            ThreadGetNetworkState();

            // Both flags are cleared for the new discovery. The credential and register handlers
            // below set _bDetectedLock back to true.
            _bDetectedLock = false;
            _bNew = false;

            // A new list is created on every search, so MAC addresses gathered during the previous
            // search are dropped.
            updateDeviceMacList = new List<string>();

            try
            {
                // Search(null) clears any pending search text before the search row is hidden.
                mainGridView.MasterView.TableSearchRow.Search(null);
                // Force filter to close.
                if (mainGridView.MasterView.TableSearchRow.IsVisible)
                {
                    mainGridView.MasterView.TableSearchRow.IsVisible = false;
                }
                radPanelRightMenu.Visible = false;

                Console.WriteLine(string.Format("[{0}]---------------------------------- [New Discovery] ----------------------------------",DateTime.Now));

                // The order matters: Init first, then StartListening with the search time, then
                // Send, then the timer and the modal progress form.
                Discovery.Init();
                
                int nSearchTime = 10;


                // SearchTime from the user settings replaces the default of 10 seconds. If it
                // cannot be parsed, the default of 10 is kept and passed to StartListening.
                int nUserSearchTime;
                // For example, a SearchTime of "15" makes the listener run for 15; an empty or
                // non-numeric value leaves it at 10.
                if (int.TryParse(UI.Program.GUserInfo.SearchTime, out nUserSearchTime))
                {
                    nSearchTime = nUserSearchTime;
                    Console.WriteLine(string.Format("search time = {0}",nSearchTime));
                }

                Discovery.StartListening(nSearchTime);

                Discovery.Send(6);
                // SearchTimer runs only while the progress form is open. ShowDialog blocks on the
                // next line until the form closes, and then the timer is stopped.
                SearchTimer.Start();

                using (ProgressForm searchForm = new ProgressForm()) searchForm.ShowDialog();
                SearchTimer.Stop();

                // The wait cursor covers only the starting of the two tasks. The cursor goes back
                // to an arrow at the end of the try block without waiting for the tasks to finish.
                Cursor = Cursors.WaitCursor;
                // Start Load panel

                Task.Factory.StartNew(new Action(() =>
                {
                    threadRun = true;

                    //loading 위치잡기
                    Point loading = new Point();
                    loading = radPanel_Loading.Location;


                    // The panel is centred on whichever form is active. For example, a 1200x800
                    // form and a 300x100 panel give the location (450, 350). When no form is
                    // active, none of the panel steps run.
                    if (Form.ActiveForm != null)
                    {
                        loading.X = Form.ActiveForm.Size.Width / 2 - radPanel_Loading.Size.Width / 2;
                        loading.Y = Form.ActiveForm.Size.Height / 2 - radPanel_Loading.Size.Height / 2;

                        // These controls belong to the UI thread, so each change is posted with
                        // BeginInvoke rather than set directly from the task.
                        this.radPanel_Loading.BeginInvoke(new Action(() => { this.radPanel_Loading.Location = loading; }));
                        this.radPanel_Loading.BeginInvoke(new Action(() => { this.radPanel_Loading.Visible = true; }));
                        // Keeps the panel's current colour but gives it an alpha of 105, which
                        // makes it semi-transparent.
                        this.radPanel_Loading.BeginInvoke(new Action(() => { this.radPanel_Loading.BackColor = Color.FromArgb(105, this.radPanel_Loading.BackColor); }));
                        this.radTrackBar1.BeginInvoke(new Action(() => { this.radTrackBar1.Enabled = false; }));
                        this.radWaitingBar1.BeginInvoke(new Action(() => { this.radWaitingBar1.StartWaiting(); }));
                        MainForm.Delay(700); // 광역 패킷 때문에 Gridview, Log에 패킷이 갱신되는 것에
                                             // 혼동을 느낄 수 있어 0.7초 딜레이 추가
                        this.radWaitingBar1.BeginInvoke(new Action(() => { this.radWaitingBar1.StopWaiting(); }));
                        this.radPanel_Loading.BeginInvoke(new Action(() => { this.radPanel_Loading.Visible = false; }));
                        this.radTrackBar1.BeginInvoke(new Action(() => { this.radTrackBar1.Enabled = true; }));
                        // Clearing the flag ends the label loop after its current 500 ms wait and
                        // one last text update.
                        threadRun = false;
                    }
                }));

                // StartNew with an async lambda returns a task that wraps the inner task. Neither
                // task is awaited, so this handler returns at once.
                Task.Factory.StartNew(async () =>
                {
                    int text = 0;

                    while (threadRun)
                    {
                        string labelText;

                        await Task.Delay(500);

                        // Every 500 ms the caption cycles through three, four, then two dots and
                        // starts again.
                        switch (text)
                        {
                            case 0:
                                labelText = "     Loading...";
                                text = 1;
                                break;
                            case 1:
                                labelText = "     Loading....";
                                text = 2;
                                break;
                            default:
                                labelText = "     Loading..";
                                text = 0;
                                break;
                        }


                        // labelText is declared inside the loop, so each posted update captures
                        // its own value rather than a shared variable.
                        this.radPanel_Loading.BeginInvoke(new Action(() => { this.radPanel_Loading.Text = labelText; }));
                    }
                });

                Cursor = Cursors.Arrow;

            }
            catch (Exception ex)
            {
                // Any exception during the search setup is only written to the log, and the user
                // sees no message.
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }

        }

        /// <summary>
        /// The unauthenticated-device link opens the same flow as the credential button.
        /// </summary>
        private void linkLabelUnAuth_Click(object sender, EventArgs e)
        {
            RadButtonDeviceCredentialClick(sender, e);
        }

        /// <summary>
        /// Opens the device login form for the selected rows. Depending on their Status, it either
        /// sets an initial password or logs in with existing credentials.
        /// </summary>
        private void RadButtonDeviceCredentialClick(object sender, EventArgs e)
        {
            if ((!ValidateCheckedCount(sender)) || IsRunningLiveViewDlg())
            {
                return;
            }

            // Set after the validation return, so the lock is set only when the login flow
            // actually proceeds.
            _bDetectedLock = true;


            try
            {
                int needPwCnt = 0;
                List<string> needPwMacs = new List<string>();
                List<string> macs = new List<string>();
                foreach (GridViewRowInfo item in mainGridView.SelectedRows)
                {
                    // Rows whose Status is exactly "Need PW" are counted, and their MACs go to
                    // needPwMacs. Every other row with a readable MAC goes to macs.
                    if (item.Cells["Status"] != null && item.Cells["Status"].Value != null && item.Cells["Status"].Value.ToString().Equals("Need PW"))
                    {
                        needPwCnt++;
                        if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null && item.Cells["MacAddress"].Value.ToString() != null)
                        {
                            needPwMacs.Add(item.Cells["MacAddress"].Value.ToString());
                        }
                            
                    }
                    else if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null && item.Cells["MacAddress"].Value.ToString() != null)
                    {
                        macs.Add(item.Cells["MacAddress"].Value.ToString());
                    }
                }
                // If every selected row needs a password, the password-setup form opens without
                // asking. If only some do, a Yes/No prompt decides. For example, with 3 rows
                // selected and 1 needing a password, the prompt reads "1 devices require…"; Yes
                // opens setup for that one MAC, and No opens login for the other two.
                if ((needPwCnt == mainGridView.SelectedRows.Count) || (needPwCnt > 0 && needPwMacs.Count > 0 && DialogResult.Yes == MessageBox.Show(string.Format("{0} " + MultilingualOperation.GetTransText("devices require initial password settings. Do you want to set it now?"), needPwCnt), MultilingualOperation.GetTransText("Initialize password"), MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                {
                    using (UI.Main_Button_Function.Save_Password.DeviceLoginForm login_form = new UI.Main_Button_Function.Save_Password.DeviceLoginForm(needPwMacs, true, this) { AutoScroll = true, StartPosition = FormStartPosition.CenterParent })
                    {
                        login_form.ShowDialog();
                        Cursor = Cursors.Arrow;
                    }
                }
                else
                {
                    using (UI.Main_Button_Function.Save_Password.DeviceLoginForm login_form = new UI.Main_Button_Function.Save_Password.DeviceLoginForm(macs, false, this) { AutoScroll = true, StartPosition = FormStartPosition.CenterParent })
                    {
                        login_form.ShowDialog();
                        Cursor = Cursors.Arrow;
                    }
                }

                // Runs after either form closes, so it runs whichever branch was taken.
                CheckedStatusUpdate(false);
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }

        }

        /// <summary>
        /// Opens certificate management for the selected devices that are logged in and whose
        /// protocol type supports it. Before the form opens, the handler reads each device's
        /// network, HTTP, CA certificate and IEEE 802.1x information.
        /// </summary>
        private void RadButtonCertificateManagementClick(object sender, EventArgs e)
        {
            if ((!ValidateCheckedCount(sender)) || IsRunningLiveViewDlg())
            {
                return;
            }


            //인증서는 무조건 IEEE 802.1x 얻어옴
            ShowWaitForm(MultilingualOperation.GetTransText("Loading"));
            // The device singleton is used twice: once to filter the selected rows, and once more
            // to look up each device for the reads.
            DeviceManagerSingleton dms = DeviceManagerSingleton.Instance;

            List<string> ieee802Macs = new List<string>();
            foreach (GridViewRowInfo item in mainGridView.SelectedRows)
            {
                // Only rows whose Status is "Login OK" are considered. The MAC cell's value is
                // read before the null check on the cell itself, so the order of these tests
                // matters.
                if (item.Cells["Status"] != null && item.Cells["Status"].Value != null && item.Cells["MacAddress"].Value != null && item.Cells["Status"].Value.ToString().Equals("Login OK") && item.Cells["MacAddress"] != null)
                {
                    RemoteDevice device;
                    string mac = item.Cells["MacAddress"].Value.ToString();
                    if (dms.GetDevice(mac, out device, FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // Devices whose protocol type is Nvr2, Shr, Spd, NWM or NWS are left out
                        // of the list. Every other type that GetDevice finds is kept.
                        if(device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNvr2) == false &&
                            device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr) == false &&
                            device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceSpd) == false &&
                            device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNWM) == false &&
                            device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceNWS)== false
                            )
                        {
                            ieee802Macs.Add(mac);
                        }
                    }
                    
                }
            }

            try
            {
                RemoteDevice remoteDevice = null;
                // Each device is fetched again here, and the four info types are queued before its
                // status request runs.
                foreach (string mac in ieee802Macs)
                {
                    if (dms.GetDevice(mac, out remoteDevice, FormType.All) == Device.IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // The queue order is Network, Http, CaCertificate, then IEEE802Dot1x.
                        DeviceThreadRepeatAdd(remoteDevice, InfoType.Network, 0);
                        DeviceThreadRepeatAdd(remoteDevice, InfoType.Http, 0);
                        DeviceThreadRepeatAdd(remoteDevice, InfoType.CaCertificate, 0);

                        DeviceThreadRepeatAdd(remoteDevice, InfoType.IEEE802Dot1x, 0);

                        // Off the UI thread: the reads' Digest requests resume on it, and it waits here.
                        Task.Run(() => RequestStatusInfo(remoteDevice)).Wait();
                    }
                }
                // The wait form is hidden before the modal certificate form opens, since
                // ShowDialog blocks until that form is closed.
                HideWaitForm();
                // Receives only the filtered MAC list. A MAC that was filtered out by Status or
                // protocol type never reaches the form.
                using (CertificateManagementForm certificateManagement = new CertificateManagementForm(ieee802Macs, this/*메인폼의 핸들러를 넘겨준다*/, false))
                {
                    certificateManagement.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // A failure is written both to the console and to the exception log.
                Console.WriteLine(string.Format("CertificateManagementForm : {0}", ex.ToString()));
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());

            }

        }

        

        /// <summary>
        /// Opens the modal device registration dialog, and sets the detection lock first.
        /// </summary>
        private void RadButtonDeviceRegisterClick(object sender, EventArgs e)
        {
            // Set before the live-view check, so the lock stays true even when the handler returns
            // early.
            _bDetectedLock = true;
            if (IsRunningLiveViewDlg())
            {
                return;
            }


            try
            {
                UI.Main_Button_Function.DeviceRegister.DeviceRegister DevReg = new UI.Main_Button_Function.DeviceRegister.DeviceRegister(this);

                // deviceRegisterDlg refers to the dialog only while it is shown. It is set to null
                // again once the dialog has been disposed.
                deviceRegisterDlg = DevReg;
                DevReg.FormBorderStyle = FormBorderStyle.FixedDialog;
                // Set the start position of the form
                DevReg.StartPosition = FormStartPosition.CenterParent;
                
                // ShowDialog blocks until registration is closed. Only then are Dispose, the field
                // reset and the cursor reset reached; an exception skips them and goes to the log.
                DevReg.ShowDialog();
                DevReg.Dispose();
                deviceRegisterDlg = null;
                Cursor = Cursors.Arrow;
            }
            catch (Exception ex)
            {
                SystemExceptionHandler.Instance.CurrentLog(ex.ToString());
            }
        }
    }
}
