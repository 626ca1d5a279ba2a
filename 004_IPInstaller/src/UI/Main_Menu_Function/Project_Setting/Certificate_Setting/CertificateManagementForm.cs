/*
 * Hosts the HTTPS and IEEE 802.1X certificate tab forms for a list of device MAC addresses and
 * drives their enable/disable runs. The constructor finds devices with no HTTPS/SSL data, builds
 * both child forms, and adds one tab page for each; Load then embeds each form in its page. The
 * child forms report progress codes and result counts through events. Start codes show the waiting
 * bar and lock the buttons. Final codes start a one-second timer, and its third tick unlocks the
 * form. In renewal mode that tick also shows a result popup and closes the form. The static
 * SettingProcess and forceStop fields are shared with other code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using Telerik.WinControls.UI;


using IP_Installer.MultiLanguage;
using IP_Installer.LogManager;
using IP_Installer.Device;
using IP_Installer.CommonEnum;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    // +211213 : 인증서 갱신 시 경고창, 데이터 저장

    public partial class CertificateManagementForm : Form
    {
        /// <summary>
        /// Signature of the event raised once a run or the form's closing has finished; it takes no
        /// arguments.
        /// </summary>
        public delegate void AutoFinishEventHandler();
        /// <summary>
        /// Integer-backed certificate kinds numbered 0 to 3; no code in this class reads them.
        /// </summary>
        public enum CertType : int
        {
            CA_DM = 0,
            CA_Setting = 1,
            Client = 2,
            Client_Key = 3
        }

        // Device 빈 값 검사를 피하기 위한 Machine Mac 리스트
        private List<string> TargetList;
        /// <summary>
        /// MACs from TargetList whose device record has no HTTPS/SSL data. CheckFailTargetList
        /// fills it, and the same list object is then passed to both tab forms.
        /// </summary>
        private List<string> TargetFailList;

        /// <summary>
        /// Child forms embedded as non-top-level controls in tab pages 0 and 1. The tab index
        /// doubles as the selector between them in the button handlers.
        /// </summary>
        private CertificateHTTPSForm HttpsForm;
        private CertificateIEEE802Form IeeeForm;

        /// <summary>
        /// One-second Windows Forms timer started by a final process code; DelayTimer_Tick stops it
        /// on the third tick, so the UI unlocks about three seconds after a run ends.
        /// </summary>
        private Timer delayTimer;
        /// <summary>
        /// Tick counter for delayTimer, reset to 0 whenever the timer stops.
        /// </summary>
        private int delayCnt;

        /// <summary>
        /// Renewal mode: the constructor starts the HTTPS enable run by itself, and a successful
        /// run ends with a popup on the main form and this form closing.
        /// </summary>
        private bool isRenewal = false;


        #region --- Interface & Singleton ---
        /// <summary>
        /// Process-wide singletons: the device store used to look up each MAC, and the certificate
        /// helper used to read the CA issuer name.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private SSLcertificateWrapper certController = SSLcertificateWrapper.Instance;
        #endregion

        
        /// <summary>
        /// Last counts reported by either child form. They feed the status label and the renewal
        /// popup, and buttonEnable_Click resets them to zero.
        /// </summary>
        private int total = 0;
        private int success = 0;
        private int fail = 0;
        private int pass = 0;
        private MainForm _mainform = null;

        /// <summary>
        /// Last process code from the HTTPS form, -1 until its first report; DelayTimer_Tick checks
        /// it against ErrorCode.SUCCESS.
        /// </summary>
        private int HTTPS_process = -1;

        /// <summary>
        /// Response count that TabFormOpen compares with three responses per target.
        /// </summary>
        int ReponseCnt = 0;

        private readonly object responseLock = new object();

        /// <summary>
        /// Last process code from the IEEE form, -1 until its first report; read the same way as
        /// HTTPS_process.
        /// </summary>
        private int IEEE_process = -1;

    
        /// <summary>
        /// Raised after a run finishes and again when the form closes, so a subscriber may be
        /// called more than once.
        /// </summary>
        public event AutoFinishEventHandler _AutoFinishEventHandler;
        /// <summary>
        /// Invokes the event directly, which throws NullReferenceException with no subscriber; each
        /// caller checks the event for null first.
        /// </summary>
        private void AutoFinish() { _AutoFinishEventHandler(); }


        /// <summary>
        /// Takes the target MAC list by reference, an optional main form used for wait dialogs and
        /// popups, and the renewal flag.
        /// </summary>
        public CertificateManagementForm(List<string> macList, MainForm mainform, bool isRenewal = false)
        {
            // The designer controls must exist first, because every following step uses them.
            InitializeComponent();

            // Load and Shown are wired here, not in the designer; Load needs the child forms that
            // SetTabControl creates further down.
            this.Load += CertificateManagementForm_Load;
            this.Shown += CertificateManagementForm_Shown;

            // The main form may be null; every later use of it is guarded except the renewal popup
            // path.
            this._mainform = mainform;
            TargetList = macList;
            TargetFailList = new List<string>();
            this.isRenewal = isRenewal;


            TranslateFormLanguage(); // 20240118 TEMPLATE : 다국어 Text 변경


            // +211227 : RadStatusStrip Init
            radStatusStrip1.SizingGrip = true;
            // A 1-pixel indicator makes the idle waiting bar look empty;
            // SetStatusWaitingbar(false) returns it to this same size.
            statusWaitingbar.WaitingIndicatorSize = new Size(1, 14);
            statusWaitingbar.StretchIndicatorsHorizontally = false;
            statusWaitingbar.Text = "";

            // 실제 개수는 폼 열린 후에 그려지므로 임시적으로 빈 값 넣어줌
            statusLabel.Text = $"{MultilingualOperation.GetTransText("Total")} : {this.total}, {MultilingualOperation.GetTransText("Success")} : {this.success}, {MultilingualOperation.GetTransText("Fail")} : {this.fail}, {MultilingualOperation.GetTransText("Pass")} : {this.pass}";




            // Created stopped; only the process handlers start it.
            delayTimer = new Timer();
            delayTimer.Interval = 1000; // 1초
            delayTimer.Tick += new EventHandler(DelayTimer_Tick);



            // Must run before SetTabControl, because both child forms receive TargetFailList in
            // their constructors.
            CheckFailTargetList();
            // Adds the tab pages, so the tab control has its pages before ExcuteEnableButton below
            // reads SelectedIndex.
            SetTabControl();


            // CA 인증서 설정만 진행
            if (this.isRenewal)
            {
                // Runs during construction, before Load has put the HTTPS form into its tab page.
                ExcuteEnableButton();
            }
        }

        /// <summary>
        /// Puts each child form into its tab page and selects the HTTPS tab. If a page is missing,
        /// it warns and closes the form before the issuer name step runs.
        /// </summary>
        private void CertificateManagementForm_Load(object sender, EventArgs e)
        {
            // Exceptions are logged and not rethrown, so a failure here leaves the form open.
            try
            {
                if (HttpsForm != null)
                {
                    if (tabControl1.TabPages.Count > 0)
                    {
                        // Adding the non-top-level form to the page's Controls makes it
                        // Controls[0], which the resize handlers depend on.
                        tabControl1.TabPages[0].Controls.Add(HttpsForm);
                        tabControl1.SelectedIndex = 0;
                        HttpsForm.Show();
                    }
                    else
                    {
                        MessageBox.Show("[Fail] TabPages.Count = 0", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                        return;
                    }
                }

                if (IeeeForm != null)
                {
                    if (tabControl1.TabPages.Count > 1)
                    {
                        tabControl1.TabPages[1].Controls.Add(IeeeForm);
                        IeeeForm.Show();
                    }
                    else
                    {
                        MessageBox.Show("[Fail] TabPages.Count <= 1", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Close();
                        return;
                    }
                }

                // temp) 잘못 적용한 CA cert같은 경우에 Issuer CN이 비어있는 경우가 있어서 정정해줌
                if (!string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertPath) && !string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertCommonName) && string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertIssuerName))
                {
                    // Reads the issuer common name from the stored CA certificate file and its
                    // password; an empty result leaves the project data unchanged.
                    string issuerName = this.certController.GetIssuerCN(Program.DMProject.DataCertificate.CaCertPath, Program.DMProject.DataCertificate.CaCertPW);
                    if (!string.IsNullOrEmpty(issuerName))
                    {
                        // The in-memory value is always set; it is written to disk only when the
                        // condition below holds.
                        Program.DMProject.DataCertificate.CaCertIssuerName = issuerName;
                        if (Program.DMProject != null && string.IsNullOrEmpty(Program.DMProject.ConfigFilePath))
                        {
                            // 빈값일 경우는 기존 데이터 유지하고 검증
                            Program.DMProject.SaveConfiguration();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the temporary log records the failure; the user sees no message.
                LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][CertificateManagementForm_Load][Exception] {ex.ToString()}");
            }
        }

        /// <summary>
        /// The resize handler is attached only after the form is first shown, so size changes
        /// during construction and layout do not reach tab pages that may still lack their child
        /// control.
        /// </summary>
        private void CertificateManagementForm_Shown(object sender, EventArgs e)
        {
            // 폼이 초기화된 후에 이벤트 핸들러를 등록 >> 폼 사이즈 변경 시
            // tabControl에 들어있는 컨트롤들사이즈 강제 업데이트 로직 추가
            this.SizeChanged += CertificateManagementForm_SizeChanged;
        }

        /// <summary>
        /// Looks up each MAC and records the devices that were found but have no usable security
        /// data. Devices whose lookup returns an error code are skipped and stay out of the fail
        /// list.
        /// </summary>
        private void CheckFailTargetList()
        {
            try
            {
                // Reused as the out target for each lookup; only read when the lookup reports
                // ERR_NULL.
                RemoteDevice deviceInfo = null;
                foreach (string macAddress in this.TargetList)
                {
                    // GetDevice's code is compared as UInt32; ERR_NULL is the value that marks a
                    // found device.
                    UInt32 result = (UInt32)this.deviceManager.GetDevice(macAddress, out deviceInfo);
                    if (result == (UInt32)ErrorCode.ERR_NULL) // 정상 추출
                    {
                        // Because && binds tighter than ||, a device fails if IsHttps has no
                        // value, or if Policy, PublicCertificateName and
                        // ClientCertificateAuthenticationMode are all empty. One non-empty SSL
                        // string with IsHttps set keeps the device out of the list.
                        if (!deviceInfo.Network.IsHttps.HasValue ||
                            string.IsNullOrEmpty(deviceInfo.Security.SSL.Policy) &&
                            string.IsNullOrEmpty(deviceInfo.Security.SSL.PublicCertificateName) &&
                            string.IsNullOrEmpty(deviceInfo.Security.SSL.ClientCertificateAuthenticationMode))
                        {
                            // 값이 없는 Device
                            this.TargetFailList.Add(macAddress);
                        }
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, so a lookup failure aborts the constructor.
                throw;
            }
        }

        /// <summary>
        /// Builds both child forms and one tab page for each, titled with each form's Text; the
        /// form is placed into its page later in Load.
        /// </summary>
        private void SetTabControl()
        {
            try
            {
                #region --- Create ---
                // Only the HTTPS form receives the renewal flag.
                this.HttpsForm = new CertificateHTTPSForm(TargetList, TargetFailList, isRenewal);
                this.HttpsForm.Owner = this;
                // TopLevel must be false before the form can be added as a child control of a tab
                // page.
                this.HttpsForm.TopLevel = false;
                // Both forms' count events go to the same handler, so the status label shows
                // whichever form reported last.
                this.HttpsForm.countEventHandler += HttpsForm_countEventHandler;
                this.HttpsForm.processHTTPSEventHandler += HttpsForm_processHTTPSEventHandler;
                this.HttpsForm.initFinishEventHandler += HTTPS_initFinishEventHandler;


                this.IeeeForm = new CertificateIEEE802Form(TargetList, TargetFailList);
                this.IeeeForm.Owner = this;
                this.IeeeForm.TopLevel = false;
                this.IeeeForm.countEventHandler += HttpsForm_countEventHandler;
                this.IeeeForm.processIEEE802EventHandler += IeeeForm_processIEEE802EventHandler;
                this.IeeeForm.initFinishEventHandler += IeeeForm_initFinishEventHandler;
                #endregion
                #region --- 탭 생성 ---
                // Page order fixes the index mapping the rest of the class relies on: 0 is HTTPS
                // and 1 is IEEE 802.1X.
                this.tabControl1.TabPages.Add(new TabPage(this.HttpsForm.Text));
                this.tabControl1.TabPages.Add(new TabPage(this.IeeeForm.Text));
                #endregion
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Acts only when ReponseCnt equals three responses per target, e.g. 12 for 4 MACs. Outside
        /// renewal it then finishes the main form's wait dialog and shows this form topmost. It
        /// also rebuilds the tabs, and in renewal mode starts the HTTPS enable run.
        /// </summary>
        private void TabFormOpen()
        {
            // Any count other than the full total returns without doing anything.
            if (this.ReponseCnt != (this.TargetList.Count * 3))
            {
                return;
            }

            if (this.ReponseCnt == (this.TargetList.Count * 3))
            {
                Console.WriteLine("[TabFormOpen] :: 응답 수신 모두 완료 >> 폼 띄우기");


                if (!this.isRenewal)
                {
                    if (this._mainform != null)
                    {
                        // Text is built from two translated words joined by a space, then passed
                        // to the main form's wait dialog before the dialog is closed.
                        string text = MultilingualOperation.GetTransText("Loading") + " " + MultilingualOperation.GetTransText("Complete");
                        this._mainform.SetWaitText(text);
                        this._mainform.CloseWaitFormAsync();
                    }

                    base.Show(); this.TopMost = true;
                }

                SetTabControl();

                if (this.isRenewal)
                {
                    ExcuteEnableButton();
                }
            }
        }

        /// <summary>
        /// Does nothing on the first two ticks. On the third (delayCnt 3 &gt; 2) it stops and
        /// resets the timer, then finishes the run. If either tab's last code is SUCCESS in renewal
        /// mode, it shows the result popup and closes the form. It always raises AutoFinish, stops
        /// the waiting bar and re-enables the buttons.
        /// </summary>
        private void DelayTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // With a 1000 ms interval, ticks 1 and 2 fall about one and two seconds after
                // Start, so the body runs about three seconds after the final process code.
                this.delayCnt++;

                if (delayCnt > 2)
                {
                    // Stopping before the body runs keeps a slow popup from letting a fourth tick
                    // repeat the work.
                    delayTimer.Stop();
                    delayCnt = 0;
                    
                    // A Windows Forms timer raises Tick on the thread that created it, so the else
                    // branch below normally runs; both branches do the same work.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                            // Either tab reporting SUCCESS is enough to count the run as
                            // successful.
                            if (HTTPS_process == (int)ErrorCode.SUCCESS || IEEE_process == (int)ErrorCode.SUCCESS)
                            {
                                if (isRenewal)
                                {
                                    // 팝업 띄우기
                                    Notification.NotificationPopup notificationPopup = new Notification.NotificationPopup(this.Name);
                                    // The popup belongs to the main form, so it stays visible
                                    // after this form closes below.
                                    notificationPopup.Owner = this._mainform;
                                    notificationPopup.SetLogDate(DateTime.Now);

                                    StringBuilder sb = new StringBuilder();
                                    sb.AppendLine($"[{MultilingualOperation.GetTransText("Certificate auto-renewal results")}]");

                                    // The manual-renewal hint is added only when at least one
                                    // device failed; otherwise the summary is the last line, added
                                    // with Append.
                                    if (fail > 0)
                                    {
                                        sb.AppendLine($"{MultilingualOperation.GetTransText("Total")}:{this.total}, {MultilingualOperation.GetTransText("Success")}:{this.success}, {MultilingualOperation.GetTransText("Fail")}:{this.fail}");
                                        sb.Append($"{MultilingualOperation.GetTransText("For certificates that fail to renew, please renew manually.")}"); // 수동으로 갱신하여 주세요.
                                    }
                                    else
                                    {
                                        sb.Append($"{MultilingualOperation.GetTransText("Total")}:{this.total}, {MultilingualOperation.GetTransText("Success")}:{this.success}, {MultilingualOperation.GetTransText("Fail")}:{this.fail}");
                                    }

                                    // The popup is shown on the main form's UI thread.
                                    if (_mainform.InvokeRequired)
                                    {
                                        this._mainform.Invoke(new MethodInvoker(delegate ()
                                        {
                                            notificationPopup.ShowPopup(sb.ToString(), Notification.NotificationPopup.InfoType.Static);
                                        }));
                                    }
                                    else
                                    {
                                        notificationPopup.ShowPopup(sb.ToString(), Notification.NotificationPopup.InfoType.Static);
                                    }


                                    // 닫기
                                    this.Close();
                                }                          
                            }

                            // These calls still run after Close above.
                            if (this._AutoFinishEventHandler != null)
                            {
                                this.AutoFinish();
                            }

                            this.SetStatusWaitingbar(false);
                            this.BtnEnable(true);
                        }));
                    }
                    else
                    {
                        // Same logic as the invoked branch above.
                        if (HTTPS_process == (int)ErrorCode.SUCCESS || IEEE_process == (int)ErrorCode.SUCCESS)
                        {
                            // 팝업 띄우기
                            if (isRenewal)
                            {
                                // 팝업 띄우기
                                Notification.NotificationPopup notificationPopup = new Notification.NotificationPopup(this.Name);
                                notificationPopup.Owner = this._mainform;
                                notificationPopup.SetLogDate(DateTime.Now);

                                StringBuilder sb = new StringBuilder();
                                sb.AppendLine($"[{MultilingualOperation.GetTransText("Certificate auto-renewal results")}]");


                                if (fail > 0)
                                {
                                    sb.AppendLine($"{MultilingualOperation.GetTransText("Total")}:{this.total}, {MultilingualOperation.GetTransText("Success")}:{this.success}, {MultilingualOperation.GetTransText("Fail")}:{this.fail}");
                                    sb.Append($"{MultilingualOperation.GetTransText("For certificates that fail to renew, please renew manually.")}"); // 수동으로 갱신하여 주세요.
                                }
                                else
                                {
                                    sb.Append($"{MultilingualOperation.GetTransText("Total")}:{this.total}, {MultilingualOperation.GetTransText("Success")}:{this.success}, {MultilingualOperation.GetTransText("Fail")}:{this.fail}");
                                }


                                if (_mainform.InvokeRequired)
                                {
                                    this._mainform.Invoke(new MethodInvoker(delegate ()
                                    {
                                        notificationPopup.ShowPopup(sb.ToString(), Notification.NotificationPopup.InfoType.Static);
                                    }));
                                }
                                else
                                {
                                    notificationPopup.ShowPopup(sb.ToString(), Notification.NotificationPopup.InfoType.Static);
                                }


                                // 닫기
                                this.Close();
                            }
                        }


                        if (this._AutoFinishEventHandler != null)
                        {
                            this.AutoFinish();
                        }

                        this.SetStatusWaitingbar(false);
                        this.BtnEnable(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and written to the console. The timer has already been
                // stopped, so a failure after that point can leave the buttons disabled.
                LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][DelayTimer_Tick][Exception] {ex.ToString()}");
                Console.WriteLine(ex);
            }
        }

        #region --- Delegate, Event ---
        /// <summary>
        /// Subscribed to the HTTPS form's init-finished event; does nothing.
        /// </summary>
        private void HTTPS_initFinishEventHandler()
        {
        }

        /// <summary>
        /// Maps IEEE form codes to UI state. CAM_REQ_SAVE and CAM_SET_CA start the waiting bar and
        /// lock the buttons. IEEE802_REQ_FAILED and SUCCESS start the delayed finish.
        /// IEEE802_RES_FAILED resets the shared SettingProcess and unlocks the buttons at once.
        /// </summary>
        private void IeeeForm_processIEEE802EventHandler(int process)
        {
            Console.WriteLine($"IEEE Process = {process.ToString()}");
            // Stored before branching, so DelayTimer_Tick sees the latest code even for codes that
            // match no branch.
            IEEE_process = process;

            if (process == (int)ErrorCode.CAM_REQ_SAVE || process == (int)ErrorCode.CAM_SET_CA)
            {
                // SetStatusWaitingbar marshals to the UI thread by itself; BtnEnable does not,
                // hence the explicit Invoke below.
                SetStatusWaitingbar(true);

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        BtnEnable(false);
                    }));
                }
                else
                {
                    BtnEnable(false);
                }
            }
            else if (process == (int)ErrorCode.IEEE802_REQ_FAILED || process == (int)ErrorCode.SUCCESS)
            {
                // delayTimer is null once CloseProcess has run, so a late final code after closing
                // does not restart it.
                if (delayTimer != null)
                {
                    delayTimer.Start();
                }
            }
            else if (process == (int)ErrorCode.IEEE802_RES_FAILED)
            {
                // Resetting to -1 lets the Enable/Disable buttons start a new run; the button
                // handlers proceed only while it is -1.
                SettingProcess = -1;
                // Called without Invoke, unlike the start branch, so this code must arrive on the
                // UI thread.
                this.BtnEnable(true);
            }
        }

        /// <summary>
        /// Subscribed to the IEEE form's init-finished event; does nothing.
        /// </summary>
        private void IeeeForm_initFinishEventHandler()
        {
        }

        /// <summary>
        /// Starts or stops the status-strip waiting bar on the UI thread. Running uses a 50-pixel
        /// indicator and empty text. Stopped uses a 1-pixel indicator, shows the translated
        /// "Finish", and resets the animation. Its IsWaiting state also blocks tab switching.
        /// </summary>
        private void SetStatusWaitingbar(bool isStart)
        {
            if (radStatusStrip1.InvokeRequired)
            {
                radStatusStrip1.Invoke(new MethodInvoker(delegate ()
                {
                    if (isStart)
                    {
                        this.statusWaitingbar.WaitingIndicatorSize = new Size(50, 14);
                        this.statusWaitingbar.Text = ""; // "Processing";
                        this.statusWaitingbar.StartWaiting();
                    }
                    else
                    {
                        this.statusWaitingbar.WaitingIndicatorSize = new Size(1, 14);
                        this.statusWaitingbar.Text = MultilingualOperation.GetTransText("Finish");
                        this.statusWaitingbar.StopWaiting();
                        this.statusWaitingbar.ResetWaiting();
                    }
                }));
            }
            else
            {
                if (isStart)
                {
                    this.statusWaitingbar.WaitingIndicatorSize = new Size(50, 14);
                    this.statusWaitingbar.Text = ""; // "Processing";
                    this.statusWaitingbar.StartWaiting();
                }
                else
                {
                    this.statusWaitingbar.WaitingIndicatorSize = new Size(1, 14);
                    this.statusWaitingbar.Text = MultilingualOperation.GetTransText("Finish");
                    this.statusWaitingbar.StopWaiting();
                    this.statusWaitingbar.ResetWaiting();
                }
            }
        }
        /// <summary>
        /// HTTPS counterpart of the IEEE handler. HTTPS_SSL_REQ_SAVE and HTTPS_SSL_SET_CA lock the
        /// UI, HTTPS_SSL_REQ_FAILED and SUCCESS start the three-tick finish, and
        /// HTTPS_SSL_RES_FAILED resets SettingProcess and unlocks the buttons.
        /// </summary>
        private void HttpsForm_processHTTPSEventHandler(int process)
        {
            // Recorded for DelayTimer_Tick, which treats SUCCESS from either tab as success.
            this.HTTPS_process = process;

            if (process == (int)ErrorCode.HTTPS_SSL_REQ_SAVE || process == (int)ErrorCode.HTTPS_SSL_SET_CA)
            {
                #region --- 프로세스 시작 시 Waiting Bar 작업 start ---
                SetStatusWaitingbar(true);
                #endregion

                #region --- Enable/Disable 설정 전처리 ---
                if (this.InvokeRequired) {
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        BtnEnable(false);
                    }));
                }
                else
                {
                    BtnEnable(false);
                }
                #endregion
            }
            else if (process == (int)ErrorCode.HTTPS_SSL_REQ_FAILED || process == (int)ErrorCode.SUCCESS)
            {
                // Null once the form has closed, so late events are ignored here.
                if (delayTimer != null) 
                {
                    delayTimer.Start();
                }
            }
            else if (process == (int)ErrorCode.HTTPS_SSL_RES_FAILED)
            {
                // Same reset as on the IEEE side, again called without marshalling.
                SettingProcess = -1;
                this.BtnEnable(true);
            }
        }

        /// <summary>
        /// Locks or unlocks Enable and Disable together; Stop and Close are never disabled, so a
        /// run can still be stopped.
        /// </summary>
        private void BtnEnable(bool isEnable)
        {
            this.buttonDisable.Enabled = isEnable;
            this.buttonEnable.Enabled = isEnable;
        }
        #endregion

        /// <summary>
        /// Receives counts from both child forms, stores them in the fields read by the renewal
        /// popup, and rewrites the status label in the same Total/Success/Fail/Pass format the
        /// constructor uses.
        /// </summary>
        private void HttpsForm_countEventHandler(int total, int success, int fail, int pass)
        {
            if (radStatusStrip1.InvokeRequired)
            {
                this.radStatusStrip1.Invoke(new MethodInvoker(delegate ()
                {
                    // The fields are written inside the invoked delegate, so they change only on
                    // the UI thread.
                    this.total = total;
                    this.success = success;
                    this.fail = fail;
                    this.pass = pass;

                    this.statusLabel.Text = $"{MultilingualOperation.GetTransText("Total")} : {total}, {MultilingualOperation.GetTransText("Success")} : {success}, {MultilingualOperation.GetTransText("Fail")} : {fail}, {MultilingualOperation.GetTransText("Pass")} : {pass}";
                }));
            }
            else
            {
                this.total = total;
                this.success = success;
                this.fail = fail;
                this.pass = pass;

                this.statusLabel.Text = $"{MultilingualOperation.GetTransText("Total")} : {total}, {MultilingualOperation.GetTransText("Success")} : {success}, {MultilingualOperation.GetTransText("Fail")} : {fail}, {MultilingualOperation.GetTransText("Pass")} : {pass}";
            }
        }


        #region --- Button events ---
        /// <summary>
        /// Starts a disable run on the selected tab only while SettingProcess is -1; otherwise the
        /// click is ignored without a message.
        /// </summary>
        private void buttonDisable_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 0) // HTTPS 탭
            {
                if(SettingProcess == -1)
                {
                    // Buttons are locked before the call, so a second click cannot start another
                    // run while this one begins.
                    this.BtnEnable(false);
                    this.HttpsForm.SetHTTPS_Setting(false);
                }
            }
            else if (this.tabControl1.SelectedIndex == 1) // IEEE 탭
            {
                if (SettingProcess == -1)
                {
                    this.BtnEnable(false);
                    this.IeeeForm.SetIEEE_Setting(false);
                }
            }
        }

        /// <summary>
        /// Clears the counters first, then starts an enable run on the selected tab. HTTPS needs
        /// SettingProcess to be -1 and an existing CA certificate file. IEEE checks the certificate
        /// only when the project's 802.1X settings use the certificate, and otherwise starts at
        /// once.
        /// </summary>
        private void buttonEnable_Click(object sender, EventArgs e)
        {
            this.total = 0;
            this.success = 0;
            this.fail = 0;
            this.pass = 0;

            if (this.tabControl1.SelectedIndex == 0) // HTTPS 탭
            {
                if (SettingProcess == -1)
                {
                    // An empty path means no certificate is configured; the user is pointed to the
                    // certificate settings and nothing starts.
                    if (String.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertPath))
                    {
                        StringBuilder warning = new StringBuilder();
                        warning.AppendLine(MultilingualOperation.GetTransText("Certificate settings do not exist."));
                        warning.AppendLine($"[{MultilingualOperation.GetTransText("System")}] - [{MultilingualOperation.GetTransText("Certificate Setting")}] {MultilingualOperation.GetTransText("Please proceed with the certificate settings.")}");
                        MessageBox.Show(warning.ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // 인증서 파일 확인 필요. 경로 수정이 필요할 수 있음
                        if (System.IO.File.Exists(Program.DMProject.DataCertificate.CaCertPath))
                        {
                            this.BtnEnable(false);
                            this.HttpsForm.SetHTTPS_Setting(true);
                        }
                        else
                        {
                            MessageBox.Show("The Device Manager's CA Certificate file does not exist.".ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            else if (this.tabControl1.SelectedIndex == 1) // IEEE 탭
            {
                // 인증서 사용하도록 설정된 경우
                if (Program.DMProject.Data802Dot1x.DmCertUse)
                {
                    if (String.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertPath))
                    {
                        StringBuilder warning = new StringBuilder();
                        warning.AppendLine(MultilingualOperation.GetTransText("Certificate settings do not exist."));
                        warning.AppendLine($"[{MultilingualOperation.GetTransText("System")}] - [{MultilingualOperation.GetTransText("Certificate Setting")}] {MultilingualOperation.GetTransText("Please proceed with the certificate settings.")}");
                        MessageBox.Show(warning.ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // 인증서 파일 확인 필요. 경로 수정이 필요할 수 있음
                        if (System.IO.File.Exists(Program.DMProject.DataCertificate.CaCertPath))
                        { 
                            this.BtnEnable(false);
                            this.IeeeForm.SetIEEE_Setting(true);
                        }
                        else
                        {
                            MessageBox.Show("The Device Manager's CA Certificate file does not exist.".ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // 인증서 사용하도록 설정 안된 경우
                    this.BtnEnable(false);
                    this.IeeeForm.SetIEEE_Setting(true);
                }
            }
        }

        /// <summary>
        /// Public entry for renewal mode. It repeats the HTTPS part of the Enable click, minus the
        /// counter reset, and acts only when the HTTPS tab is selected and SettingProcess is -1.
        /// </summary>
        public void ExcuteEnableButton()
        {
            // CA 인증서 갱신 시 Enable 버튼과 동일한 동작 필요
            if (this.tabControl1.SelectedIndex == 0 && SettingProcess == -1) // HTTPS 탭
            {
                // Same empty-path and missing-file checks as buttonEnable_Click; the missing-file
                // message box here shows no warning icon.
                if (String.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertPath))
                {
                    StringBuilder warning = new StringBuilder();
                    warning.AppendLine(MultilingualOperation.GetTransText("Certificate settings do not exist."));
                    warning.AppendLine($"[{MultilingualOperation.GetTransText("System")}] - [{MultilingualOperation.GetTransText("Certificate Setting")}] {MultilingualOperation.GetTransText("Please proceed with the certificate settings.")}");
                    MessageBox.Show(warning.ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // 인증서 파일 확인 필요. 경로 수정이 필요할 수 있음
                    if (System.IO.File.Exists(Program.DMProject.DataCertificate.CaCertPath))
                    {
                        this.BtnEnable(false);
                        this.HttpsForm.SetHTTPS_Setting(true);
                    }
                    else
                    {
                        MessageBox.Show("The Device Manager CA Certificate file does not exist.".ToString(), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Sets only the shared static flag; any running operation must read it, and this class
        /// never sets it back to false.
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            forceStop = true;
        }
        #endregion

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which starts CloseProcess.
            this.Close();
        }

        private void CertificateManagementForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CloseProcess is async void, so this handler returns at its first await and the form
            // closes before the child forms are told to close.
            CloseProcess();
        }

        /// <summary>
        /// Stops and drops the delay timer, sets forceStop, yields for 10 ms, then closes both
        /// child forms, hides the main form's wait dialog and raises AutoFinish.
        /// </summary>
        private async void CloseProcess()
        {
            if (delayTimer != null)
            {
                delayTimer.Stop();
                delayTimer.Dispose();
                // Setting the field to null is what makes the process handlers skip Start after
                // closing.
                delayTimer = null;

            }
            forceStop = true;
            // The await returns control to the caller; the rest runs later as a continuation on
            // the UI thread.
            await Task.Delay(10);

            if (this.HttpsForm != null)
            {
                this.HttpsForm.FormClose();
            }

            if (this.IeeeForm != null)
            {
                this.IeeeForm.FormClose();
            }

            if (_mainform != null)
            {
                _mainform.HideWaitForm();
            }

            if (this._AutoFinishEventHandler != null)
            {
                this.AutoFinish();
            }
        }

        /// <summary>
        /// Cancels tab switching while the waiting bar runs, so the selected index that the button
        /// handlers and resize code rely on cannot change mid-run.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // A negative index has no page to select, so the event passes through.
            if(e.TabPageIndex < 0)
            {
                return;
            }

            if(this.statusWaitingbar.IsWaiting)
            {
                e.Cancel = true;
            }
        }


        #region --- Form Size Changed ---

        /// <summary>
        /// Resizes the selected page's first control, the embedded child form, to the page size;
        /// the page that is not selected is left alone.
        /// </summary>
        private void CertificateManagementForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The page-count check keeps the TabPages index in range; a page without controls
                // would throw on Controls[0] and be logged below.
                if (this.tabControl1.SelectedIndex == 0 && this.tabControl1.TabPages.Count > 0)
                {
                    this.tabControl1.TabPages[0].Controls[0].Size = this.tabControl1.TabPages[0].Size;
                }

                if (this.tabControl1.SelectedIndex == 1 && this.tabControl1.TabPages.Count > 1)
                {
                    this.tabControl1.TabPages[1].Controls[0].Size = this.tabControl1.TabPages[1].Size;
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][CertificateManagementForm_SizeChanged][Exception] {ex.ToString()}");
            }
        }

        /// <summary>
        /// Same resize as on SizeChanged, so a page sized while hidden is corrected when it is
        /// selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.tabControl1.SelectedIndex == 0 && this.tabControl1.TabPages.Count > 0)
                {
                    this.tabControl1.TabPages[0].Controls[0].Size = this.tabControl1.TabPages[0].Size;
                }

                if (this.tabControl1.SelectedIndex == 1 && this.tabControl1.TabPages.Count > 1)
                {
                    this.tabControl1.TabPages[1].Controls[0].Size = this.tabControl1.TabPages[1].Size;
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog($"[{this.Name}][tabControl1_SelectedIndexChanged][Exception] {ex.ToString()}");
            }
        }

        #endregion




        /// <summary>
        /// Static, so the value is shared by every instance and readable from other classes; -1
        /// means no run is in progress for the button handlers here.
        /// </summary>
        public static int SettingProcess = -1;
        /// <summary>
        /// Static stop request set by the Stop button and by closing.
        /// </summary>
        public static bool forceStop = false;

        /// <summary>
        /// Lets callers ask whether a run is in progress, using the same state that blocks tab
        /// switching.
        /// </summary>
        public bool GetStatusWaitingbarIsWaiting()
        {
            return this.statusWaitingbar.IsWaiting;
        }

        /// <summary>
        /// 20240118 TEMPLATE : 다국어 적용
        /// </summary>
        private void TranslateFormLanguage()
        {
            // Replaces the designer's fixed texts with translated ones; the constructor calls it
            // right after InitializeComponent.
            this.Text = MultilingualOperation.GetTransText("Certificate Management");
            this.buttonEnable.Text = MultilingualOperation.GetTransText("Enable");
            this.buttonDisable.Text = MultilingualOperation.GetTransText("Disable");
            this.buttonStop.Text = MultilingualOperation.GetTransText("Stop");
            this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }
    }
}
