/*
 * Shows the devices behind a list of MAC addresses in a grid and switches each checked device's
 * web access between HTTP and HTTPS, using a client certificate signed with the project CA.
 * SetHTTPS_Setting queues the checked rows. A 500 ms UI timer then takes one row at a time while
 * CertificateManagementForm.SettingProcess is -1 and runs WorkProcess for it on a background
 * thread. WorkProcess picks a path and issues asynchronous device requests: delete certificate,
 * install certificate, set SSL policy and read HTTP info. Every response lands in
 * ResponseCertificateSslAndDot802, which moves the shared numeric SettingProcess state on to the
 * next request. Static success, fail and pass counters are compared with the total on each timer
 * tick to detect the end of a run, and CertificateManagementForm.forceStop aborts pending steps.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using IP_Installer.Device.IDeviceFunction;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    /// <summary>
    /// The grid columns are used by index throughout: 0 select checkbox, 1 IP, 2 MAC, 3 HTTPS
    /// Enable/Disable text, 4 client certificate name, 5 expiry text, 6 result text.
    /// </summary>
    public class CertificateHTTPSForm : Form
    {
        /// <summary>
        /// Used only in auto-renewal mode. It stays false until the device's HTTPS has been
        /// switched off, or found already off. WorkProcess checks it before starting the enable
        /// steps, and the state-202 handler uses it to tell the end of the disable phase from the
        /// end of the whole renewal.
        /// </summary>
        private static bool isRenewal_Disable_Finish = false;
        /// <summary>
        /// Target of the current step: true means HTTPS with the client certificate, false means
        /// plain HTTP. SetHTTPS_Setting sets it, SetSslPolicy overwrites it with whatever it
        /// requests, and states 202 and 260 set it back to true before the enable phase.
        /// </summary>
        private static bool SetEnable = false;
        /// <summary>
        /// Common name chosen in WorkProcess and consumed when state 102 generates the certificate.
        /// </summary>
        private static string ClientCommonName = "";
        /// <summary>
        /// CA password taken in SetHTTPS_Setting and passed to certificate generation; InitData
        /// clears it.
        /// </summary>
        private static string RootPassword = "";
        /// <summary>
        /// Number of checked rows at the start of a run. The timer treats the run as finished when
        /// successCnt + failCnt + passCnt equals it, and a zero value means no run is active.
        /// </summary>
        private static int totalCnt = 0;
        private static int successCnt = 0;
        private static int failCnt = 0;
        private static int passCnt = 0;
        /// <summary>
        /// Rows waiting to be processed. Enqueue and dequeue take httpSettingRequestqueueLock;
        /// Count and Clear are called without it.
        /// </summary>
        private static Queue<GridViewRowInfo> httpSettingRequestQueue = null;

        /// <summary>
        /// MAC addresses to show; a MAC that the device manager cannot resolve gets no row.
        /// </summary>
        private List<string> TargetList;
        /// <summary>
        /// MACs whose device information could not be read. Their rows are filled with "-" and a
        /// fail result, and a later run counts them as pass.
        /// </summary>
        private List<string> TargetFailList;
        /// <summary>
        /// A Windows Forms timer, so WorkTimer_Tick runs on the UI thread and can touch the grid
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer workTimer;
        private CertificateCommonFunction CertFunction;

        /// <summary>
        /// Paths of the generated certificate and key, filled by GenerateClientCertificate through
        /// out parameters and deleted after a successful install in state 104.
        /// </summary>
        private string ClientCrtFile;
        private string ClientKeyFile;

        /// <summary>
        /// True when the form was opened for automatic renewal; it changes row pre-checking, step
        /// delays, result texts and the log category.
        /// </summary>
        bool isAutoRenewal = false;

        private SSLcertificateWrapper certController = SSLcertificateWrapper.Instance;
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Serializes ModifyDataGridViewRow updates of the grid.
        /// </summary>
        private readonly object dataGridViewLock = new object();
        private readonly object httpSettingRequestqueueLock = new object();

        // 작업쓰레드
        private System.Threading.Thread workThread;

        #region ### delegate <-> event  ###
        public delegate void InitFinishEventHandler();
        public delegate void CountEventHandler(int total, int success, int fail, int pass);
        public delegate void ProcessHTTPSEventHandler(int p);

        /// <summary>
        /// Raised to whatever the owner subscribes. The counters and process events below forward
        /// progress to the owning form.
        /// </summary>
        public event InitFinishEventHandler initFinishEventHandler;

        private void InitFinish()
        {
            initFinishEventHandler();
        }

        public event CountEventHandler countEventHandler;

        /// <summary>
        /// Reports the current counters to subscribers; it is called on every dequeue, on
        /// completion and on stop.
        /// </summary>
        private void progressCount(int total, int success, int fail, int pass)
        {
            countEventHandler(total, success, fail, pass);
        }

        public event ProcessHTTPSEventHandler processHTTPSEventHandler;

        /// <summary>
        /// Reports a process or error code to subscribers: SUCCESS at the end of a run, and failure
        /// codes when a run is refused or stopped.
        /// </summary>
        private void SendHTTPSProcess(int process)
        {
            processHTTPSEventHandler(process);
        }
        #endregion


        /// <summary>
        /// Builds the grid from the MAC lists and starts the polling timer. InitializeComponent
        /// must come first because every later step touches the controls, and the rows must exist
        /// before they are sorted by IP. InitData then resets the static state that an earlier
        /// instance may have left behind.
        /// </summary>
        public CertificateHTTPSForm(List<string> macList, List<string> macFailList, bool isRenewal = false)
        {
            InitializeComponent();

           
            CertFunction = new CertificateCommonFunction();
            TargetList = macList;
            TargetFailList = macFailList;

            isAutoRenewal = isRenewal;
            // In renewal mode only the renewal option stays selectable. keepRadioButton is
            // therefore unchecked, so WorkProcess always takes the delete-and-reinstall path,
            // after first switching off HTTPS if it is on.
            if (isAutoRenewal)
            {
                renewalRadioButton.Checked = true;
                newRadioButton.Enabled = false;
                keepRadioButton.Enabled = false;
                renewalRadioButton.Enabled = true;
            }        

            TranslateFormLanguage();

            // 대상 리스트 DataGridView 구성
            AddDataGridViewRow();

            CertFunction.SortGridViewByIP(this.radTargetList);

            InitData();


            // The queue is static, so creating the form replaces the queue seen by any earlier
            // instance.
            httpSettingRequestQueue = new Queue<GridViewRowInfo>();

            // 작업스레드 실행
            this.workTimer = new System.Windows.Forms.Timer();
            // Each tick starts at most one device, so a new device can begin no sooner than 500 ms
            // after the previous one returned SettingProcess to -1.
            this.workTimer.Interval = 500;
            this.workTimer.Tick += new System.EventHandler(WorkTimer_Tick);
            this.workTimer.Start();
        }

        /// <summary>
        /// Returns to the idle state: counters at zero, no stop request, SettingProcess -1 (no
        /// device in progress), and no credentials or file paths. It runs at construction, at the
        /// start of each SetHTTPS_Setting call and when the timer detects a finished run.
        /// </summary>
        private void InitData()
        {
            // Resetting totalCnt to 0 also keeps the timer's completion branch from firing again
            // on the next tick.
            totalCnt = 0;
            successCnt = 0;
            failCnt = 0;
            passCnt = 0;

            CertificateManagementForm.forceStop = false;
            CertificateManagementForm.SettingProcess = -1;

            ClientCommonName = string.Empty;
            RootPassword = string.Empty;
            ClientCrtFile = string.Empty;
            ClientKeyFile = string.Empty;

            isRenewal_Disable_Finish = false;
        }

        /// <summary>
        /// Read by the filter checkboxes so that selection cannot change while rows are still
        /// waiting.
        /// </summary>
        public int GetHttpSettingRequestQueueCount()
        {
            return httpSettingRequestQueue.Count;
        }

        private void EnqueueHttpSettingRequestData(GridViewRowInfo requestData)
        {
            lock (httpSettingRequestqueueLock)
            {
                httpSettingRequestQueue.Enqueue(requestData);
            }
        }

        /// <summary>
        /// Returns null when the queue is empty, which the timer treats as nothing to do.
        /// </summary>
        private GridViewRowInfo DequeueHttpSettingRequestData()
        {
            lock (httpSettingRequestqueueLock)
            {
                if (httpSettingRequestQueue.Count > 0)
                {
                    return httpSettingRequestQueue.Dequeue();
                }
                return null;
            }
        }
       
        /// <summary>
        /// Checks three cases in priority order: the run is finished, a stop was requested while a
        /// device was in progress, or nothing is in progress so the next queued row can start.
        /// </summary>
        private void WorkTimer_Tick(object sender, EventArgs e)
        {
            // 설정 끝난 타이밍
            if ((totalCnt != 0) && (totalCnt == (successCnt + failCnt + passCnt)))
            {
                SetCheckBoxReadOnly(false);
                progressCount(totalCnt, successCnt, failCnt, passCnt);
                SendHTTPSProcess((int)CommonEnum.ErrorCode.SUCCESS);

                InitData();
            }
            // 중지 버튼 클릭
            else if ((CertificateManagementForm.forceStop) && (CertificateManagementForm.SettingProcess != -1))
            {
                SetCheckBoxReadOnly(false);
                CertificateManagementForm.SettingProcess = -1;
                SendHTTPSProcess((int)CommonEnum.ErrorCode.HTTPS_SSL_REQ_FAILED);
                progressCount(totalCnt, successCnt, failCnt, passCnt);
                // TargetInfo 임시 대상 큐 삭제
                httpSettingRequestQueue.Clear();
            }
            else if (CertificateManagementForm.SettingProcess == -1)
            {             
                // 작업 대상 없으면 넘어감
                var row = DequeueHttpSettingRequestData();
                if (row == null)
                    return;

                // Progress is reported before the work starts, so the owner sees the counts as
                // they stood before this device.
                progressCount(totalCnt, successCnt, failCnt, passCnt);
                // 작업 대상 데이터 생성
                try
                {
                    // WorkProcess runs off the UI thread. Its grid writes go through SetResult,
                    // which marshals back to the form's thread.
                    workThread = new System.Threading.Thread(() =>
                    {
                        RemoteDevice device;

                        // The device is looked up again by the MAC in column 2. If the lookup
                        // fails, nothing is started for this row.
                        if ((row.Cells[2] != null) && (row.Cells[2].Value != null))
                        {
                            if (deviceManager.GetDevice((string)row.Cells[2].Value, out device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                            {
                                isRenewal_Disable_Finish = false;
                                // Tag holds the certificate details that ViewCertificate shows, so
                                // it is cleared until this run stores fresh details.
                                row.Tag = null;
                                WorkProcess(device);
                            }
                        }
                    });
                    workThread.IsBackground = true;
                    workThread.Start();
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][WorkTimer_Tick][Exception] " + ex.ToString());
                    Console.WriteLine(ex);
                }
                
            }
        }


        /// <summary>
        /// Chooses the next request for one device and sets SettingProcess to the state that the
        /// response handler expects. It is first called from the worker thread. In renewal and
        /// certificate-switch flows it is called a second time from the response handler, with
        /// SetEnable true and the device data refreshed.
        /// </summary>
        private void WorkProcess(RemoteDevice device)
        {
            // 장비정보 확인
            GridViewRowInfo row = CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress);           

            if (SetEnable)
            {
                // Renewal first switches an HTTPS device to HTTP. The policy response then leads
                // through the info refresh to state 202, which sets isRenewal_Disable_Finish and
                // calls this method again for the enable phase.
                if (isAutoRenewal)
                {
                    if (!isRenewal_Disable_Finish)
                    {
                        if (device.Network.IsHttps.Value)
                        {
                            // 존재하는 인증서를 이용한 갱신이 아닌 경우
                            // 생성할 인증서를 사용중이면 기본 인증서로 바꿔줌
                            Console.WriteLine("--------------------------[Disable Process 시작]--------------------------");

                            CertificateManagementForm.SettingProcess = (int)CommonEnum.ErrorCode.HTTPS_SSL_REQ_SAVE;
                            SendHTTPSProcess(CertificateManagementForm.SettingProcess);
                            SetSslPolicy(device, false);
                            return;
                        }                        
                    }
                }

                // From here the enable phase is running. In renewal mode this flag also makes
                // DeleteCertificateSsl wait 3 s instead of 1 s.
                isRenewal_Disable_Finish = true;
                
                Console.WriteLine("--------------------------[Enable Process 시작]--------------------------");
                Console.WriteLine("device.HostName : " + device.Network.HostName);

                string commonName;

                // 1. Client 인증서 CommonName 등록
                if (Program.DMProject.DataCertificate.ClientCertCommonNameOption == 0)
                {
                    commonName = device.Network.IPAddress;
                }
                else
                {
                    commonName = device.Network.HostName;
                }

                ClientCommonName = commonName;

                CertificateManagementForm.SettingProcess = (int)CommonEnum.ErrorCode.HTTPS_SSL_SET_CA;
                SendHTTPSProcess(CertificateManagementForm.SettingProcess);
                               
               
                bool oldVersion = false;
                string devicCertRegisterName = "";

                // Picks the name the certificate is stored under on the device. A MaxCertificates
                // value above zero (for example 4) gives the newer name; zero or null gives the
                // older name and marks the device as oldVersion. The same choice is repeated
                // wherever the name is needed below.
                if (device.Attributes.Security.Limit.MaxCertificates != null)
                {
                    if (device.Attributes.Security.Limit.MaxCertificates > 0)
                    {
                        devicCertRegisterName = "HV_DM_Client_Certificate";
                    }
                    else
                    {
                        devicCertRegisterName = "DMClientCertificate";
                        oldVersion = true;
                    }
                }
                else
                {
                    devicCertRegisterName = "DMClientCertificate";
                    oldVersion = true;
                }


                // When the user chose to keep an existing certificate and the device already uses
                // the DM certificate, the device is counted as pass without any request. Outside
                // renewal mode this ends the chain at once.
                if (keepRadioButton.Checked)
                {
                    if (CertFunction.IsDmCertInUse(device, oldVersion, devicCertRegisterName))
                    {
                        if (!isAutoRenewal && SetEnable)
                        {
                            CertificateManagementForm.SettingProcess = -1;
                            passCnt++;
                            SetResult(row, MultilingualOperation.GetTransText("Pass"));
                            progressCount(totalCnt, successCnt, failCnt, passCnt);
                            return;
                        }              
                    }                    
                }


                // An empty result means the device has no default certificate to fall back to.
                string defaultCertName = CertFunction.GetDefaultClientCertificateName(device);

                device.Security.SSL.PrintHttpInfo();

                // For new or renewed certificates, a DM certificate that is still in use cannot
                // simply be replaced. The device is first moved off it: to plain HTTP (state 304)
                // for older devices or when no default certificate exists, otherwise to HTTPS with
                // the default certificate (state 303). The response handler then refreshes the
                // info (state 260) and calls WorkProcess again, which this time continues to
                // delete and reinstall.
                if (!keepRadioButton.Checked)
                {
                    if (CertFunction.IsDmCertInUse(device, oldVersion, devicCertRegisterName))
                    {
                        // DM에서 생성한 인증서를 기본 인증서로 바꿔준 다음 업데이트 해줬던 인증서는 삭제
                        // 1.기본으로 돌리기 전에 기본적용되어 있는 인증서 확인(Default, Public)
                        // 2. 기본인증서로 돌리기/ 기본적용되어 있었던 인증서는 삭제 필요

                        Console.WriteLine("Pulic -> DM Client cert 사용중");


                        // (1) HTTPS Public 사용중
                        // 2. 기본 인증서로 돌리기(HTTPS PUBLIC)
                        // 3. 기본 인증서(Public)으로 돌림 > 생성한 인증서 삭제
                        if (oldVersion || string.IsNullOrEmpty(defaultCertName))
                        {
                            // The chain uses state 304 while the owner is sent the
                            // HTTPS_SSL_REQ_SAVE code.
                            CertificateManagementForm.SettingProcess = 304;
                            SendHTTPSProcess((int)CommonEnum.ErrorCode.HTTPS_SSL_REQ_SAVE);
                            SetSslPolicy(device, false);
                        }
                        else
                        {
                            CertificateManagementForm.SettingProcess = 303;
                            this.SetSslPolicy(device, true, defaultCertName);
                        }

                        return;
                    }
                }

                // The DM certificate exists on the device but, at this point, is not in use.
                if (CertFunction.CheckClientCertificate_In_Deivce(device, devicCertRegisterName))
                {
                    Console.WriteLine(device.Network.IPAddress + " 중복된 인증서 존재");

                    // Keep mode applies the existing certificate directly as the HTTPS
                    // certificate, entering the chain at state 300, which the handler follows with
                    // an info refresh.
                    if (keepRadioButton.Checked)
                    {
                        CertificateManagementForm.SettingProcess = 300;
                        SetSslPolicy(device, true, devicCertRegisterName);
                    }
                    else
                    {
                        string privateCertName;

                        if (device.Attributes.Security.Limit.MaxCertificates != null)
                        {
                            if (device.Attributes.Security.Limit.MaxCertificates > 0)
                            {
                                privateCertName = "HV_DM_Client_Certificate";
                            }
                            else
                            {
                                privateCertName = "DMClientCertificate";
                            }
                        }
                        else
                        {
                            privateCertName = "DMClientCertificate";
                        }


                        // The certificate may be deleted only if IEEE 802.1x is not using a
                        // certificate of the same name. If 802.1x uses it, the device fails
                        // without any request; an empty 802.1x value counts as not in use.
                        if (string.IsNullOrEmpty(device.Security.Data802Dot1x.ClientCertificateInUse) || !device.Security.Data802Dot1x.ClientCertificateInUse.Equals(privateCertName))
                        {
                            Console.WriteLine("IEEE 사용중인 Client 인증서 없음");
                            Console.WriteLine("Client 인증서 삭제 요청");

                            // State 102 with a delete request: a successful delete response leads
                            // into certificate generation.
                            CertificateManagementForm.SettingProcess = 102;
                            this.SetResult(row, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Deleting a client certificate"));
                            DeleteCertificateSsl(device, devicCertRegisterName);
                        }
                        else
                        {
                            Console.WriteLine("IEEE Client 인증서 사용중 삭제 실패");
                            CertificateManagementForm.SettingProcess = -1;
                            failCnt++;
                            SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Using Client Certificates with IEEE 802.1x"));
                        }                       
                    }
                }
                else
                {
                    if (device.Attributes.Security.Limit.MaxCertificates != null)
                    {
                        // With no certificate to reuse, a device whose client certificate count
                        // already equals MaxCertificates fails before generation. Example: limit 4
                        // with 4 installed gives a fail.
                        if (((int)device.Attributes.Security.Limit.MaxCertificates) == CertFunction.GetClientCertificateCount(device))
                        {
                            SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Maximum number of client certificate"));
                            CertificateManagementForm.SettingProcess = -1;
                            failCnt++;
                            return;
                        }
                    }

                    Console.WriteLine(device.Network.IPAddress + " 중복된 인증서 없음");

                    // With nothing to delete, the handler is called directly with "Success" in
                    // state 102, which skips the delete and goes straight to generation. The
                    // handler marshals itself onto the UI thread.
                    CertificateManagementForm.SettingProcess = 102;
                    ResponseCertificateSslAndDot802(device, "Success", null);
                }
            }
            else
            {
                // Disable requests need no certificate work: HTTPS is switched off and the
                // response is handled like any other policy response.
                isRenewal_Disable_Finish = true;
                CertificateManagementForm.SettingProcess = (int)CommonEnum.ErrorCode.HTTPS_SSL_REQ_SAVE;
                SendHTTPSProcess(CertificateManagementForm.SettingProcess);
                SetSslPolicy(device, SetEnable);
            }
        }

        // isEnable == true ? HTTPS 설정 / false = HTTP 설정
        public void SetHTTPS_Setting(bool IsEnable)
        {
            // Clears old result texts and resets counters before SetEnable is stored, because
            // InitData does not touch SetEnable.
            CertFunction.InitResult(radTargetList);
            InitData();

            SetEnable = IsEnable;

            // 체크 대상 없을시 리턴
            if (!CertFunction.isChecked(this.radTargetList))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("The selected camera does not exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                CertificateManagementForm.SettingProcess = (int)CommonEnum.ErrorCode.HTTPS_SSL_RES_FAILED;
                SendHTTPSProcess((int)CommonEnum.ErrorCode.HTTPS_SSL_RES_FAILED);
                return;
            }

            if (IsEnable)
            {
                // 루트 패스워드 입력
                if (Program.DMProject.DataCertificate.CaCertPWSave)
                {
                    RootPassword = Program.DMProject.DataCertificate.CaCertPW;
                }
                else
                {
                    // The entered password must equal the saved project CA password; otherwise the
                    // run is refused before any row is queued.
                    RootPassword = CertFunction.EnterPassword();

                    if (!Program.DMProject.DataCertificate.CaCertPW.Equals(RootPassword))
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText("The certificate passwords do not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        CertificateManagementForm.SettingProcess = (int)CommonEnum.ErrorCode.HTTPS_SSL_RES_FAILED;
                        SendHTTPSProcess(CertificateManagementForm.SettingProcess);
                        return;
                    }
                }
            }

            // 컨트롤 모두 비활성화
            SetCheckBoxReadOnly(true);

            // totalCnt counts every checked row, including those that the loop below marks as pass
            // instead of queuing.
            totalCnt = CertFunction.GetCheckedCount(radTargetList);

            foreach (GridViewRowInfo row in this.radTargetList.Rows)
            {
                if ((row.Cells[0] != null) && (row.Cells[0].Value != null) && ((bool)row.Cells[0].Value))
                {
                    if ((row.Cells[2] != null) && (row.Cells[3] != null) && (row.Cells[3].Value != null))
                    {
                        // Both halves require a disable request on a row already showing Disable,
                        // so with either value of isAutoRenewal such a row is counted as pass with
                        // a visible Pass result.
                        if ( (isAutoRenewal && !IsEnable && ((string)row.Cells[3].Value).Equals(MultilingualOperation.GetTransText("Disable"))) ||
                            (!isAutoRenewal && !IsEnable && ((string)row.Cells[3].Value).Equals(MultilingualOperation.GetTransText("Disable"))))
                        {
                            passCnt++;
                            SetResult(row, MultilingualOperation.GetTransText("Pass"));
                        }
                        else if (((string)row.Cells[3].Value).Equals("-"))
                        {
                            passCnt++;
                        }
                        else
                        {
                            // Everything else is queued, including rows already showing Enable
                            // when enabling, so they still go through the certificate work.
                            progressCount(totalCnt, successCnt, failCnt, passCnt);
                            EnqueueHttpSettingRequestData(row);
                        }
                    }
                }
            }
        }

        // 첫 로드 시 초기화
        private void AddDataGridViewRow()
        {
            try
            {
                foreach (string mac in this.TargetList)
                {
                    RemoteDevice device;

                    if (deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        this.radTargetList.BeginUpdate();
                        GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(this.radTargetList.MasterView);
                        rowInfo.AllowResize = false;

                        // IP 입력
                        if (rowInfo.Cells[0] != null)
                            rowInfo.Cells[0].Value = isAutoRenewal;

                        if (rowInfo.Cells[1] != null)
                            rowInfo.Cells[1].Value = device.Network.IPAddress;

                        // MAC 입력
                        if (rowInfo.Cells[2] != null)
                            rowInfo.Cells[2].Value = device.Network.MacAddress;

                        // HTTPS / Client 인증서 / Valid to / Result는 기존 정보, Fail or New인 경우는 Null
                        // 1. HTTPS 정보 입력 ★
                        if (this.TargetFailList.Contains(device.Network.MacAddress))
                        {
                           
                                    if (rowInfo.Cells[3] != null)
                                        rowInfo.Cells[3].Value = "-";
                               
                                    if (rowInfo.Cells[4] != null)
                                        rowInfo.Cells[4].Value = "-";
                               
                                    if (rowInfo.Cells[5] != null)
                                        rowInfo.Cells[5].Value = "-";

                                    if (rowInfo.Cells[6] != null)
                                        rowInfo.Cells[6].Value = MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get device information");
                        
                        }
                        else
                        {
                                    // HTTPS 정보 입력
                                    if (rowInfo.Cells[3] != null)
                                    {
                                        // The HTTPS text written here is compared later with the
                                        // translated Enable and Disable texts by the filters, the
                                        // context menu and the viewer.
                                        bool isHttps = device.Network.IsHttps.Value;
                                        rowInfo.Cells[3].Value = isHttps == true ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");
                                        if ( isHttps == true)
                                        {
                                            // Called only for HTTPS devices, with the name of the
                                            // certificate currently in use.
                                            CertFunction.SetCertificateInfomation(device, rowInfo, CertificateManagementForm.CertType.Client, device.Security.SSL.CertificateInUse);
                                        }
                                    }

                                    // 클라이언트 인증서 정보 입력
                                    if (rowInfo.Cells[4] != null)
                                    {
                                        if (device.Network.IsHttps.Value)
                                        {
                                            // Devices with a positive certificate limit show the
                                            // certificate in use. Others show the public
                                            // certificate name if one is installed, or "-".
                                            if (device.Attributes.Security.Limit.MaxCertificates != null)
                                            {
                                                if (device.Attributes.Security.Limit.MaxCertificates > 0)
                                                {
                                                    rowInfo.Cells[4].Value = device.Security.SSL.CertificateInUse;
                                                }
                                                else
                                                {
                                                    rowInfo.Cells[4].Value = device.Security.SSL.PublicCertificateInstalled ? device.Security.SSL.PublicCertificateName : "-";
                                                }
                                            }
                                            else
                                            {
                                                rowInfo.Cells[4].Value = device.Security.SSL.PublicCertificateInstalled ? device.Security.SSL.PublicCertificateName : "-";
                                            }
                                        }
                                        else
                                        {
                                            rowInfo.Cells[4].Value = "-";
                                        }
                                    }

                            // 유효기간 입력
                            if (rowInfo.Cells[5] != null)
                            {
                                string useClientCertName = device.Security.SSL.CertificateInUse;
                                // The expiry date is looked up in the client certificate list by
                                // the in-use name. The value is written with DateTime.ToString and
                                // later read back with DateTime.Parse in CellFormatting, so both
                                // use the same culture.
                                HttpCertificateData useClientCertData = device.Security.SSL.SearchCertificateData(device.Security.SSL.ClientCertificateList, useClientCertName);

                                // Expiry is shown only if a certificate name is in use, it is
                                // found in the list and HTTPS is on; otherwise "-".
                                if (!string.IsNullOrEmpty(useClientCertName) && (useClientCertData != null))
                                    rowInfo.Cells[5].Value = (!device.Network.IsHttps.Value) ? "-" : useClientCertData.ExpiryDate.ToLocalTime().ToString();
                                else
                                    rowInfo.Cells[5].Value = "-";
                            }

                            // Result 입력
                            if (rowInfo.Cells[6] != null)
                                rowInfo.Cells[6].Value = "-";
                        }

                        this.radTargetList.Rows.Add(rowInfo);
                        this.radTargetList.EndUpdate();
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Rewrites the HTTPS, certificate and expiry cells of one row from the device's latest
        /// data after an info refresh, under dataGridViewLock. Exceptions are logged and swallowed,
        /// so EndUpdate after the catch still runs.
        /// </summary>
        private void ModifyDataGridViewRow(RemoteDevice device)
        {
            lock (dataGridViewLock)
            {
                this.radTargetList.BeginUpdate();

                try
                {
                    GridViewRowInfo row = CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress);

                    if (row != null)
                    {
                        // HTTPS 정보 입력
                        if (row.Cells[3] != null)
                        {
                            bool isHttps = (bool)device.Network.IsHttps;
                            Console.WriteLine(string.Format("isHttps : {0}", isHttps));
                            row.Cells[3].Value = isHttps == true ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");

                            if (isHttps)
                            {
                                // Certificate details are stored under the fixed name
                                // "HV_DM_Client_Certificate" here, whichever name the device uses.
                                CertFunction.SetCertificateInfomation(device, row, CertificateManagementForm.CertType.Client, "HV_DM_Client_Certificate");
                            }
                            else
                            {
                                // With HTTPS off there is nothing for ViewCertificate to show, so
                                // the details are dropped.
                                row.Tag = null;
                            }
                        }

                        // 클라이언트 인증서 정보 입력
                        if (row.Cells[4] != null)
                        {
                            if ((bool)device.Network.IsHttps)
                            {
                                if (device.Attributes.Security.Limit.MaxCertificates != null)
                                {
                                    if (device.Attributes.Security.Limit.MaxCertificates > 0)
                                    {
                                        row.Cells[4].Value = device.Security.SSL.CertificateInUse;
                                    }
                                    else
                                    {
                                        row.Cells[4].Value = device.Security.SSL.PublicCertificateInstalled ? device.Security.SSL.PublicCertificateName : "-";
                                    }
                                }
                                else
                                {
                                    row.Cells[4].Value = device.Security.SSL.PublicCertificateInstalled ? device.Security.SSL.PublicCertificateName : "-";
                                }
                            }
                            else
                            {
                                row.Cells[4].Value = "-";
                            }
                        }

                        // 유효기간 입력
                        if (row.Cells[5] != null)
                        {
                            string useClientCertName = device.Security.SSL.CertificateInUse;

                            // Same rule as when the row was built: a name in use, a matching list
                            // entry and HTTPS on, otherwise "-".
                            if (!string.IsNullOrEmpty(useClientCertName))
                            {
                                HttpCertificateData useClientCertData = device.Security.SSL.SearchCertificateData(device.Security.SSL.ClientCertificateList, useClientCertName);

                                if (useClientCertData != null)
                                {
                                    row.Cells[5].Value = (!(bool)device.Network.IsHttps) ? "-" : useClientCertData.ExpiryDate.ToLocalTime().ToString();
                                }
                                else
                                {
                                    row.Cells[5].Value = "-";
                                }
                            }
                            else
                            {
                                row.Cells[5].Value = "-";
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][ModifyDataGridViewRow][Exception] " + ex.ToString());
                    Console.WriteLine(string.Format("ModifyDataGridViewRow :: {0}", ex));
                }

                this.radTargetList.EndUpdate();
            }
        }

        // 장비 HTTPS 정보 요청
        private void GetDeviceHttpInfo(RemoteDevice device)
        {
            if (CertificateManagementForm.forceStop)
                return;

            TaskUtil.Start(async () =>
            {
                await System.Threading.Tasks.Task.Delay(6000);
                DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                device.GetHttpInfo(callback);
            });
        }

        // HTTPS 설정 요청
        private void SetSslPolicy(RemoteDevice device, bool IsEnable, string certificateInUse = "")
        {
            if (CertificateManagementForm.forceStop)
                return;

            string policy = "";

            if (IsEnable)
            {
                // Enabling prefers the mixed HTTP-and-HTTPS policy when the device lists it,
                // otherwise HTTPS only. Disabling always sends "HTTP".
                if(device.Security.SSL.PolicyList.Contains("HTTPandHTTPSPublic"))
                {
                    policy = "HTTPandHTTPSPublic";
                }
                else
                {
                    policy = "HTTPSPublic";
                }                   
            }
            else
            {
                policy = "HTTP";
            }

            // SetEnable follows the last requested policy, and the state-202 handler uses it to
            // choose between the Enable and Disable result texts.
            SetEnable = IsEnable;

            Console.WriteLine(device.Network.IPAddress + " 장비 HTTP policy=" + policy + " 요청");

            TaskUtil.Start(async () =>
            {
                // 인증서 삭제 -> 설치 작업 직후 SSL 정책을 변경하면 mobile app 0x136 error 발생
                if (isAutoRenewal)
                {
                    if (!device.Network.IsHttps.Value)
                        await System.Threading.Tasks.Task.Delay(3000);
                    else
                        await System.Threading.Tasks.Task.Delay(1000);
                }
                else
                {
                    await System.Threading.Tasks.Task.Delay(1000);
                }

                // The row is looked up again by MAC because the grid may have been resorted since
                // the request was queued.
                GridViewRowInfo row = CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress);
                SetResult(row, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("HTTPS Settings"));

                DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                device.SetSslPolicy(policy, "", certificateInUse, callback);
            });
        }

        // 인증서, 키 삭제
        private void DeleteCertificateSsl(RemoteDevice device, string certName)
        {
            if (CertificateManagementForm.forceStop)
                return;

            Console.WriteLine(device.Network.IPAddress + " 장비 " + certName + " 인증서 삭제 요청");

            TaskUtil.Start(async () =>
            {
                // The longer 3 s wait applies in renewal mode once the disable phase has finished,
                // because a policy change has just been made on the device.
                if (isAutoRenewal && isRenewal_Disable_Finish)
                {
                    await System.Threading.Tasks.Task.Delay(3000);
                }
                else
                {
                    await System.Threading.Tasks.Task.Delay(1000);
                }

                GridViewRowInfo row = CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress);

                DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                FunctionErrorCode result = device.DeleteCertificateSsl(certName, "", callback);

                // A non-Success return is treated as final: the row fails and the chain ends here. A
                // Success return leaves the outcome to ResponseCertificateSslAndDot802.
                if (result != IDeviceFunction.FunctionErrorCode.Success)
                {
                    SetResult(row, result.ToString());
                    CertificateManagementForm.SettingProcess = -1;
                    failCnt++;
                }
            });
        }


        // 인증서, 키 설치
        private void InstallCertificateSsl(RemoteDevice device, string crtFile, string keyFile)
        {
            if (CertificateManagementForm.forceStop)
                return;

            TaskUtil.Start(async () =>
            {
                // Starts as Fail so that the return-value check below treats any path without a
                // successful request as a failure.
                FunctionErrorCode result = FunctionErrorCode.Fail;

                await System.Threading.Tasks.Task.Delay(1000);

                GridViewRowInfo row = CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress);

                DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;

                Console.WriteLine(device.Network.IPAddress + " 장비 Client 인증서, 키 설치 요청");

                if (device.Attributes.Security.Limit.MaxCertificates != null)
                {
                    if (device.Attributes.Security.Limit.MaxCertificates > 0)
                    {
                        result = device.InstallCertificateSsl("HV_DM_Client_Certificate", crtFile, keyFile, "", callback);
                    }
                    else
                    {
                        result = device.InstallCertificateSsl("DMClientCertificate", crtFile, keyFile, "", callback);
                    }
                }
                else
                {
                    result = device.InstallCertificateSsl("DMClientCertificate", crtFile, keyFile, "", callback);
                }                

                // As with delete: a non-Success return fails the row at once, and otherwise state 104
                // waits for the callback.
                if (result != FunctionErrorCode.Success)
                {
                    SetResult(row, result.ToString());
                    CertificateManagementForm.SettingProcess = -1;
                    failCnt++;
                }
            });
        }

        /// <summary>
        /// Single response handler for every device request; it advances one device through the
        /// certificate steps according to CertificateManagementForm.SettingProcess. Calls from
        /// other threads are re-posted to the UI thread with Invoke, so all state changes and grid
        /// writes happen there. A response for a device with no row, or a row without a result
        /// cell, changes nothing.
        /// </summary>
        public void ResponseCertificateSslAndDot802(RemoteDevice device, string resultMessage, object arg)
        {
            Console.WriteLine("[[ResponseDeleteInstallCertificateSsl]]");

            if (radTargetList.InvokeRequired)
            {
                Console.WriteLine("[[ResponseDeleteInstallCertificateSsl]] // InvokeRequired");

                DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                this.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                Console.WriteLine("[[ResponseDeleteInstallCertificateSsl]] // Else");
                GridViewRowInfo row = CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress);

                // 삭제 or 설치 요청의 경우 arg에 장비에서 보내준 설치 여부 명령어가 옴 / 설치 시 crt와 key 파일 명을 보내줌
                // HTTPS 적용/미적용 요청 시 arg null
                string resultSet = "";

                if (arg != null)
                {
                    resultSet = (string)arg;
                }

                Console.WriteLine(device.Network.IPAddress + " 장비 응답 받음! " + resultSet);

                if ((row != null)&&(row.Cells[6] != null))
                {
                    // Success transitions: 102 generate, then 103 install, then 104 enable HTTPS
                    // and go to 300; 300 (or 0) refreshes info as 202; 202 is done; 251 counts a
                    // failure after its refresh; 303 or 304 refresh info as 260, and 260 restarts
                    // WorkProcess.
                    if (resultMessage.Equals("Success"))
                    {
                        Console.WriteLine(string.Format($"Success / process : {CertificateManagementForm.SettingProcess}"));

                        // 삭제 -> 인증서 생성 -> 설치 -> HTTPS 활성화 -> HTTPS Info 불러오기
                        // 생성된 서버 인증서 및 키 설치 완료
                        if (CertificateManagementForm.SettingProcess == 102)
                        {
                            Console.WriteLine("인증서 생성");
                            SetResult(row, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Generating a client certificate"));
                            // Generation is local and synchronous, so on success the handler calls
                            // itself at once in state 103 instead of waiting for a device
                            // response.
                            if (GenerateClientCertificate(device, ClientCommonName, RootPassword, out ClientCrtFile, out ClientKeyFile))
                            {
                                CertificateManagementForm.SettingProcess = 103;
                                ResponseCertificateSslAndDot802(device, "Success", null);                               
                            }
                            else
                            {
                                // A generation failure ends the device's chain with no further
                                // device request.
                                CertificateManagementForm.SettingProcess = -1;
                                failCnt++;

                                SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Generating a client certificate"));

                                CertificateLog(device, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Generating a client certificate"));
                            }                       
                        }
                        // 인증서 생성 성공
                        // 장비 Client 인증서/키 설치 요청
                        else if (CertificateManagementForm.SettingProcess == 103)
                        {
                            Console.WriteLine("인증서 삽입 요청");
                            CertificateManagementForm.SettingProcess = 104;

                            SetResult(row, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Installing client certificate"));

                            InstallCertificateSsl(device, ClientCrtFile, ClientKeyFile);
                        }
                        // 새로운 인증서 삽입 완료
                        // HTTPS Setting => Enable 요청
                        else if (CertificateManagementForm.SettingProcess == 104)
                        {
                            // The local certificate and key files are removed once the device has
                            // accepted them; a delete failure is only logged and does not stop the
                            // enable step.
                            try
                            {
                                if (!string.IsNullOrEmpty(ClientCrtFile) && System.IO.File.Exists(ClientCrtFile))
                                    System.IO.File.Delete(ClientCrtFile);

                                if (!string.IsNullOrEmpty(ClientKeyFile) && System.IO.File.Exists(ClientKeyFile))
                                    System.IO.File.Delete(ClientKeyFile);
                            }
                            catch (Exception ex)
                            {
                                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][ResponseCertificateSslAndDot802][Exception] " + ex.ToString());
                                Console.WriteLine(ex);
                            }

                            Console.WriteLine("HTTPS SET Enable 요청");
                            CertificateManagementForm.SettingProcess = 300;

                            string devicCertRegisterName;

                            // The certificate to enable must be the name it was just installed
                            // under, chosen by the same certificate-limit rule as the install.
                            if (device.Attributes.Security.Limit.MaxCertificates != null)
                            {
                                if (device.Attributes.Security.Limit.MaxCertificates > 0)
                                {
                                    devicCertRegisterName = "HV_DM_Client_Certificate";
                                }
                                else
                                {
                                    devicCertRegisterName = "DMClientCertificate";
                                }
                            }
                            else
                            {
                                devicCertRegisterName = "DMClientCertificate";
                            }

                            SetSslPolicy(device, true, devicCertRegisterName);

                        }
                        // 설정 완료 후 정보 불러오기
                        else if (CertificateManagementForm.SettingProcess == 202)
                        {
                            // 사용할 인증서로 활성화 한 후 사용중이던 인증서를 삭제한 후
                            // 사용할 인증서 정보를 얻어 옴
                            if (isAutoRenewal)
                            {
                                if (!isRenewal_Disable_Finish)
                                {
                                    Console.WriteLine("---------------------[Enable 프로세스 이어서 시작]--------------------");
                                    SetEnable = true;
                                    isRenewal_Disable_Finish = true;
                                    SetResult(CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress), MultilingualOperation.GetTransText("Disable") + " " + MultilingualOperation.GetTransText("Complete"));
                                    this.WorkProcess(device);
                                    return;
                                }
                                else
                                {
                                    SetResult(CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress), SetEnable ? MultilingualOperation.GetTransText("Renewal") + " " + MultilingualOperation.GetTransText("Complete") : MultilingualOperation.GetTransText("Disable") + " " + MultilingualOperation.GetTransText("Complete"));                         
                                    CertificateLog(device, SetEnable ? MultilingualOperation.GetTransText("Renewal") + " " + MultilingualOperation.GetTransText("Complete") : MultilingualOperation.GetTransText("Disable") + " " + MultilingualOperation.GetTransText("Complete"));
                                }
                            }
                            else
                            {
                                SetResult(CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress), SetEnable ? MultilingualOperation.GetTransText("Enable") + " " + MultilingualOperation.GetTransText("Complete") : MultilingualOperation.GetTransText("Disable") + " " + MultilingualOperation.GetTransText("Complete"));
                                CertificateLog(device, SetEnable ? MultilingualOperation.GetTransText("Enable") + " " + MultilingualOperation.GetTransText("Complete") : MultilingualOperation.GetTransText("Disable") + " " + MultilingualOperation.GetTransText("Complete"));
                            }

                            // The row is refreshed from the device data just read, then the device
                            // counts as one success and the queue is released.
                            ModifyDataGridViewRow(device);
                            successCnt++;
                            CertificateManagementForm.SettingProcess = -1;
                        }
                        else if (CertificateManagementForm.SettingProcess == 251)
                        {
                            // Reached after a failed delete or install whose follow-up refresh
                            // succeeded. The row now shows the device's real state, and the device
                            // counts as failed.
                            ModifyDataGridViewRow(device);
                            CertificateManagementForm.SettingProcess = -1;
                            failCnt++;
                        }
                        else if ((CertificateManagementForm.SettingProcess == 0)||(CertificateManagementForm.SettingProcess == 300))
                        {
                            Console.WriteLine(string.Format($"this.SettingProcess == {CertificateManagementForm.SettingProcess}"));
                            // 장비에 Https Info 요청
                            Console.WriteLine("HTTP SET 완료");
                            // The info request is sent with state 202 already set, so its response
                            // is handled as the final step.
                            CertificateManagementForm.SettingProcess = 202;
                            GetDeviceHttpInfo(device);
                            SetResult(row, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Get HTTPS information"));
                        }
                        else if ((CertificateManagementForm.SettingProcess == 303)|| (CertificateManagementForm.SettingProcess == 304))
                        {
                            Console.WriteLine("---------------------[기본 인증서로 변경 -> 정보 가져오기]--------------------");
                            // The device is now off the DM certificate. The info refresh (state
                            // 260) updates the device data before WorkProcess checks it again.
                            CertificateManagementForm.SettingProcess = 260;

                            GetDeviceHttpInfo(device);
                            SetResult(row, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Get HTTPS information"));
                        }
                        else if (CertificateManagementForm.SettingProcess == 260)
                        {
                            // SetEnable may have been set false by a switch to HTTP in state 304,
                            // so it is restored before the enable path runs again.
                            SetEnable = true;
                            WorkProcess(device);
                        }
                    }
                    else
                    {
                        Console.WriteLine(string.Format($"Fail / process : {CertificateManagementForm.SettingProcess}"));

                        // A failed delete or install does not end the chain at once. State 251
                        // first refreshes the device info, so the row shows what the device really
                        // has before the failure is counted.
                        if (CertificateManagementForm.SettingProcess == 102)
                        {
                            SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Deleting a client certificate"));
                            CertificateLog(device, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Deleting a client certificate"));

                            Console.WriteLine("[Fail 이후]HTTPS Info 요청");
                            CertificateManagementForm.SettingProcess = 251;
                            GetDeviceHttpInfo(device);
                        }
                        else if (CertificateManagementForm.SettingProcess == 104)
                        {
                            SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Installing client certificate"));
                            CertificateLog(device, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Installing client certificate"));

                            Console.WriteLine("[Fail 이후]HTTPS Info 요청");
                            CertificateManagementForm.SettingProcess = 251;
                            GetDeviceHttpInfo(device);
                        }
                        else if ((CertificateManagementForm.SettingProcess == 202)||(CertificateManagementForm.SettingProcess == 251)||(CertificateManagementForm.SettingProcess == 260))
                        {
                            SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get HTTPS information"));
                            CertificateLog(device, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get HTTPS information"));
                            CertificateManagementForm.SettingProcess = -1;
                            failCnt++;
                        }
                        else if ((CertificateManagementForm.SettingProcess == 0)||(CertificateManagementForm.SettingProcess == 300)||(CertificateManagementForm.SettingProcess == 303) || (CertificateManagementForm.SettingProcess == 304))
                        {
                            SetResult(row, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("HTTPS Settings"));
                            CertificateLog(device, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("HTTPS Settings"));
                            CertificateManagementForm.SettingProcess = -1;
                            failCnt++;
                        }
                    }
                }
            }
        }

        // 발급된 인증서, 키 파일 불러옴
        private bool GenerateClientCertificate(RemoteDevice device, string commonName, string password ,out string crtFile, out string keyFile)
        {
            crtFile = string.Empty;
            keyFile = string.Empty;

            if (CertificateManagementForm.forceStop)
                return false;

            string tempFilePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\Certificate\\";
            // The common-name option is passed on as the serial type.
            int serialType = Program.DMProject.DataCertificate.ClientCertCommonNameOption;

            if (certController.GenerateClientCert(
                Program.DMProject.DataCertificate.CaCertIssuerName,
                Program.DMProject.DataCertificate.CaCertCommonName,              
                        password, serialType, commonName, device.Network.IPAddress, tempFilePath, Program.DMProject.DataCertificate.ClientCertValidityPeriod))
            {
                string result = tempFilePath + device.Network.IPAddress;

                crtFile = result + ".crt";
                keyFile = result + ".key";

                if (System.IO.File.Exists(crtFile) && System.IO.File.Exists(keyFile))
                {
                    Console.WriteLine("device.HostName : " + device.Network.HostName + " 인증서, 키 발행 성공");
                    Console.WriteLine("[발행 인증서 정보 저장]");

                    string devicCertRegisterName;

                    if (device.Attributes.Security.Limit.MaxCertificates != null)
                    {
                        if (device.Attributes.Security.Limit.MaxCertificates > 0)
                        {
                            devicCertRegisterName = "HV_DM_Client_Certificate";
                        }
                        else
                        {
                            devicCertRegisterName = "DMClientCertificate";                           
                        }
                    }
                    else
                    {
                        devicCertRegisterName = "DMClientCertificate";
                    }

                    // The new certificate's details are stored on the row under the name it will
                    // be installed as, so the viewer can show them.
                    CertFunction.SetCertificateInfomation(device, CertFunction.SearchRowInfo(this.radTargetList, device.Network.MacAddress), CertificateManagementForm.CertType.Client, devicCertRegisterName);

                    return true;
                }
                else
                    Console.WriteLine("클라이언트 인증서 파일 없음");
            }

            return false;
        }

        /// <summary>
        /// Writes text into a row's Result cell from any thread by re-invoking itself on the form's
        /// thread. A null row is ignored, and any exception is swallowed so that a result update
        /// cannot break the calling chain.
        /// </summary>
        private void SetResult(GridViewRowInfo row, string result)
        {
            if (row == null)
                return;

            try
            {
                if (this.InvokeRequired)
                {
                    DelegateCallback2RemoteGridViewRowInfoAndstring resultCallback = new DelegateCallback2RemoteGridViewRowInfoAndstring(SetResult);
                    this.Invoke(resultCallback, row, result);
                }
                else
                {
                    Console.WriteLine("[SetResult] :: " + result);

                    if (row.Cells[6] != null)
                    {
                        radTargetList.BeginUpdate();
                        row.Cells[6].Value = result;
                        radTargetList.EndUpdate();
                    }
                }
            }
            catch
            {
            }
        }

        // Certificate Main Form에서 발행 완료요청 시 WorkTimer를 종료시킴
        public void FormClose()
        {
            if (this.workTimer != null)
            {
                this.workTimer.Stop();
                this.workTimer.Dispose();
                this.workTimer = null;

                Console.WriteLine("[HTTPS FormClose] :: workTimer > null");
            }
        }

        /// <summary>
        /// Commits a checkbox edit as soon as its value changes, so Cells[0].Value already holds
        /// the new state when the selection is read.
        /// </summary>
        private void radTargetList_ValueChanged(object sender, EventArgs e)
        {
            if (radTargetList.ActiveEditor is RadCheckBoxEditor)
            {
                this.radTargetList.EndEdit();
            }
        }        

        /// <summary>
        /// The parameter is the read-only flag: true locks the select column and each row's
        /// checkbox while a run is active, false unlocks them. It marshals to the form's thread
        /// when called from elsewhere.
        /// </summary>
        private void SetCheckBoxReadOnly(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    foreach (GridViewRowInfo row in this.radTargetList.Rows)
                    {
                        if ((radTargetList.Columns[0] != null) && (row.Cells[0] != null))
                        {
                            radTargetList.Columns[0].ReadOnly = isEnable;
                            row.Cells[0].ReadOnly = isEnable;
                        }
                    }
                }));
            }
            else
            {
                foreach (GridViewRowInfo row in this.radTargetList.Rows)
                {
                    if ((radTargetList.Columns[0] != null) && (row.Cells[0] != null))
                    {
                        radTargetList.Columns[0].ReadOnly = isEnable;
                        row.Cells[0].ReadOnly = isEnable;
                    }
                }
            }
        }

        /// <summary>
        /// Grid cell elements are reused between rows, so every path either sets or resets
        /// BackColor. The expiry column is colored by the certificate validity check against the
        /// project alarm-day setting: yellow for warning, red for expired. The result column turns
        /// red when its text contains the translated "Fail : " prefix.
        /// </summary>
        private void radTargetList_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "columnValid" )
            {

                if ( (e.CellElement.Value == null) || ((string)e.CellElement.Value).Equals("-") || (string.IsNullOrEmpty((string)e.CellElement.Value)))
                {
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
                else
                {
                    DateTime certExpirationday;

                    // Parses the text written by DateTime.ToString when the row was filled; "-"
                    // and empty values are filtered out above.
                    certExpirationday = DateTime.Parse((string)e.CellElement.Value);

                    int certExpireAlarmDay = Program.DMProject.DataCertificate.CertExpireAlarmDays;

                    var returnValue = certController.IsCertValid(certExpirationday, certExpireAlarmDay);

                    if (returnValue == SSLcertificateWrapper.CertificateResult.VALID)
                    {
                        e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    }
                    else if (returnValue == SSLcertificateWrapper.CertificateResult.WARNING)
                    {
                        e.CellElement.ToolTipText = MultilingualOperation.GetTransText("The validity period of the certificate is nearing.");
                        e.CellElement.BackColor = Color.Yellow;

                    }
                    else if (returnValue == SSLcertificateWrapper.CertificateResult.EXPIRATION)
                    {
                        e.CellElement.ToolTipText = MultilingualOperation.GetTransText("The certificate validity period has expired.");
                        e.CellElement.BackColor = Color.Red;

                    }
                    else
                    {
                        e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "columnResult")
            {
                if ( (e.CellElement.Value == null) || ((string)e.CellElement.Value).Equals("-") || (string.IsNullOrEmpty((string)e.CellElement.Value)))
                {
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
                else if ((e.Row.Cells[6] != null) && (e.Row.Cells[6].Value != null) && !((string)e.Row.Cells[6].Value).Equals("-") && !string.IsNullOrEmpty((string)e.Row.Cells[6].Value))
                {
                    if (((string)e.Row.Cells[6].Value).Contains(MultilingualOperation.GetTransText("Fail") + " : "))
                    {
                        e.CellElement.BackColor = Color.Red;
                    }
                    else
                    {
                        e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    }
                }
            }
        }

        /// <summary>
        /// Double-clicks on the checkbox column are ignored so that toggling selection does not
        /// open the viewer.
        /// </summary>
        private void radTargetList_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                return;

            ViewCertificate();
        }

        /// <summary>
        /// Opens the certificate viewer only when no device is in progress, the row shows HTTPS
        /// Enable with a certificate name other than "-", and Tag holds the certificate details.
        /// </summary>
        private void ViewCertificate()
        {
            if ((radTargetList.CurrentRow != null) && (CertificateManagementForm.SettingProcess == -1) && (radTargetList.CurrentRow.Cells[3] != null) && (radTargetList.CurrentRow.Cells[3].Value != null) && (radTargetList.CurrentRow.Cells[4] != null) && (radTargetList.CurrentRow.Cells[4].Value != null))
            {
                if (((string)radTargetList.CurrentRow.Cells[3].Value).ToString().Equals(MultilingualOperation.GetTransText("Enable")))
                {
                    if ((!string.IsNullOrEmpty(((string)radTargetList.CurrentRow.Cells[4].Value).ToString())) && (!((string)radTargetList.CurrentRow.Cells[4].Value).ToString().Equals("-")) && (radTargetList.CurrentRow.Tag != null))
                    {
                        using (CertificateViewForm certView = new CertificateViewForm((CertificateInfomation)radTargetList.CurrentRow.Tag))
                        {
                            certView.ShowDialog();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a fresh "View Client certificate" item each time the menu opens, but only for rows
        /// whose HTTPS column shows Enable.
        /// </summary>
        private void radTargetList_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            if ((radTargetList.CurrentRow != null) && (radTargetList.CurrentRow.Cells[3] != null) && (radTargetList.CurrentRow.Cells[3].Value != null))
            {
                if (((string)radTargetList.CurrentRow.Cells[3].Value).ToString().Equals(MultilingualOperation.GetTransText("Enable")))
                {
                    RadMenuItem clientView = new RadMenuItem();
                    clientView.Text = MultilingualOperation.GetTransText("View Client certificate");
                    clientView.Click += ClientView_Click;
                    e.ContextMenu.Items.Add(clientView);
                }
            }
        }

        private void ClientView_Click(object sender, EventArgs e)
        {
            ViewCertificate();
        }

        /// <summary>
        /// Replaces the designer texts with translated ones; column 0 keeps its header checkbox and
        /// no text.
        /// </summary>
        private void TranslateFormLanguage()
        {
            radTargetList.Columns[1].HeaderText = MultilingualOperation.GetTransText("Target IP");
            radTargetList.Columns[2].HeaderText = MultilingualOperation.GetTransText("MAC Address");
            radTargetList.Columns[3].HeaderText = "HTTPS";
            radTargetList.Columns[4].HeaderText = MultilingualOperation.GetTransText("Client certificate");
            radTargetList.Columns[5].HeaderText = MultilingualOperation.GetTransText("Valid To");
            radTargetList.Columns[6].HeaderText = MultilingualOperation.GetTransText("Result");

            enableLabel.Text = MultilingualOperation.GetTransText("Enable : Use HTTPS and apply Device Manager Client certificate.") ?? "";
            existLabel.Text = MultilingualOperation.GetTransText("If Device Manager Client certificate exists in the device.");

            newRadioButton.Text = MultilingualOperation.GetTransText("Install the certificate after deleting the existing certificate") ?? "";
            keepRadioButton.Text = MultilingualOperation.GetTransText("Use an existing certificate");
            renewalRadioButton.Text = MultilingualOperation.GetTransText("Renew an existing certificate");

            checkboxLabel.Text = MultilingualOperation.GetTransText("Device Selection Filter") + " : " + MultilingualOperation.GetTransText("Select the devices for the checked filter.");

            CheckBox_Disable.Text = MultilingualOperation.GetTransText("Disable");
            CheckBox_Enable.Text = MultilingualOperation.GetTransText("Enable");
        }

        /// <summary>
        /// Sets the checkbox of every row showing HTTPS Enable to this filter's state, but only
        /// when idle with an empty queue, so the selection cannot change during a run. Rows showing
        /// Disable or "-" are left alone.
        /// </summary>
        private void CheckBox_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (CertificateManagementForm.SettingProcess == -1 && this.GetHttpSettingRequestQueueCount() == 0)
            {
                foreach (GridViewRowInfo row in radTargetList.Rows)
                {
                    if ((row.Cells[3] != null) && (row.Cells[3].Value != null) && ((string)row.Cells[3].Value).Equals(MultilingualOperation.GetTransText("Enable")) && (row.Cells[0] != null) && (row.Cells[0].Value != null))
                    {
                        row.Cells[0].Value = CheckBox_Enable.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the Enable filter, applied to rows showing Disable.
        /// </summary>
        private void CheckBox_Disable_CheckedChanged(object sender, EventArgs e)
        {
            if (CertificateManagementForm.SettingProcess == -1 && this.GetHttpSettingRequestQueueCount() == 0)
            {
                foreach (GridViewRowInfo row in radTargetList.Rows)
                {
                    if ((row.Cells[3] != null) && (row.Cells[3].Value != null) && ((string)row.Cells[3].Value).Equals(MultilingualOperation.GetTransText("Disable")) && (row.Cells[0] != null) && (row.Cells[0].Value != null))
                    {
                        row.Cells[0].Value = CheckBox_Disable.Checked;
                    }
                }
            }
        }

        private void renewalRadioButton_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes the result to the certificate log under the auto or manual renewal category,
        /// depending on how the form was opened.
        /// </summary>
        private void CertificateLog(RemoteDevice device, string msg)
        {
            if (isAutoRenewal)
                LogManagerSingleton.Instance.WriteCertLog(device.DeviceName, device.Network.MacAddress, device.Network.IPAddress, MultilingualOperation.GetTransText("Auto Certificate Renewal"), msg);
            else
                LogManagerSingleton.Instance.WriteCertLog(device.DeviceName, device.Network.MacAddress, device.Network.IPAddress, MultilingualOperation.GetTransText("Manual Certificate Renewal"), msg);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private RadGridView radTargetList;
        private Label enableLabel;
        private FadingRingWaitingBarIndicatorElement fadingRingWaitingBarIndicatorElement1;
        private RadioButton newRadioButton;
        private RadioButton keepRadioButton;
        private Label existLabel;
        private RadioButton renewalRadioButton;
        private CheckBox CheckBox_Enable;
        private CheckBox CheckBox_Disable;
        private Label checkboxLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the seven grid columns in the index order the code relies on. The names
        /// columnValid and columnResult are matched in CellFormatting. newRadioButton starts
        /// checked, so delete-and-reinstall is the default unless renewal mode selects renewal.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radTargetList = new Telerik.WinControls.UI.RadGridView();
            this.enableLabel = new System.Windows.Forms.Label();
            this.fadingRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.FadingRingWaitingBarIndicatorElement();
            this.newRadioButton = new System.Windows.Forms.RadioButton();
            this.keepRadioButton = new System.Windows.Forms.RadioButton();
            this.existLabel = new System.Windows.Forms.Label();
            this.renewalRadioButton = new System.Windows.Forms.RadioButton();
            this.CheckBox_Enable = new System.Windows.Forms.CheckBox();
            this.CheckBox_Disable = new System.Windows.Forms.CheckBox();
            this.checkboxLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.radTargetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTargetList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // radTargetList
            // 
            this.radTargetList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radTargetList.BackColor = System.Drawing.SystemColors.Control;
            this.radTargetList.Cursor = System.Windows.Forms.Cursors.Default;
            this.radTargetList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radTargetList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radTargetList.Location = new System.Drawing.Point(12, 197);
            // 
            // 
            // 
            this.radTargetList.MasterTemplate.AllowAddNewRow = false;
            this.radTargetList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radTargetList.MasterTemplate.AllowColumnReorder = false;
            this.radTargetList.MasterTemplate.AllowDeleteRow = false;
            this.radTargetList.MasterTemplate.AllowDragToGroup = false;
            this.radTargetList.MasterTemplate.AllowRowResize = false;
            this.radTargetList.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.AllowReorder = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.Checked = Telerik.WinControls.Enumerations.ToggleState.On;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "columnSelectField";
            gridViewCheckBoxColumn1.HeaderCheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.MaxWidth = 28;
            gridViewCheckBoxColumn1.MinWidth = 28;
            gridViewCheckBoxColumn1.Name = "columnSelect";
            gridViewCheckBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.Width = 28;
            gridViewTextBoxColumn1.AllowFiltering = false;
            gridViewTextBoxColumn1.AllowGroup = false;
            gridViewTextBoxColumn1.HeaderText = "Target IP";
            gridViewTextBoxColumn1.MaxWidth = 100;
            gridViewTextBoxColumn1.MinWidth = 100;
            gridViewTextBoxColumn1.Name = "columnIP";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.AllowFiltering = false;
            gridViewTextBoxColumn2.AllowGroup = false;
            gridViewTextBoxColumn2.HeaderText = "MAC";
            gridViewTextBoxColumn2.MaxWidth = 100;
            gridViewTextBoxColumn2.MinWidth = 100;
            gridViewTextBoxColumn2.Name = "columnMAC";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 100;
            gridViewTextBoxColumn3.HeaderText = "HTTPS";
            gridViewTextBoxColumn3.MinWidth = 60;
            gridViewTextBoxColumn3.Name = "columnHTTPS";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 60;
            gridViewTextBoxColumn4.HeaderText = "Client certificate";
            gridViewTextBoxColumn4.MinWidth = 145;
            gridViewTextBoxColumn4.Name = "columnClientCert";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 159;
            gridViewTextBoxColumn5.HeaderText = "Valid to";
            gridViewTextBoxColumn5.MinWidth = 145;
            gridViewTextBoxColumn5.Name = "columnValid";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 159;
            gridViewTextBoxColumn6.HeaderText = "Result";
            gridViewTextBoxColumn6.MinWidth = 100;
            gridViewTextBoxColumn6.Name = "columnResult";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.Width = 133;
            this.radTargetList.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6});
            this.radTargetList.MasterTemplate.EnableGrouping = false;
            this.radTargetList.MasterTemplate.ShowRowHeaderColumn = false;
            this.radTargetList.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.radTargetList.Name = "radTargetList";
            this.radTargetList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // 
            // 
            this.radTargetList.RootElement.ControlBounds = new System.Drawing.Rectangle(0, 0, 240, 150);
            this.radTargetList.Size = new System.Drawing.Size(732, 271);
            this.radTargetList.TabIndex = 110;
            this.radTargetList.ThemeName = "VisualStudio2012Light";
            this.radTargetList.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.radTargetList_CellFormatting);
            this.radTargetList.ValueChanged += new System.EventHandler(this.radTargetList_ValueChanged);
            this.radTargetList.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.radTargetList_CellDoubleClick);
            this.radTargetList.ContextMenuOpening += new Telerik.WinControls.UI.ContextMenuOpeningEventHandler(this.radTargetList_ContextMenuOpening);
            // 
            // enableLabel
            // 
            this.enableLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.enableLabel.Location = new System.Drawing.Point(10, 10);
            this.enableLabel.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.enableLabel.Name = "enableLabel";
            this.enableLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.enableLabel.Size = new System.Drawing.Size(732, 23);
            this.enableLabel.TabIndex = 111;
            this.enableLabel.Text = "* Enable : HTTPS 사용 및 Device Manager Client 인증서 적용";
            this.enableLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fadingRingWaitingBarIndicatorElement1
            // 
            this.fadingRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.fadingRingWaitingBarIndicatorElement1.Name = "fadingRingWaitingBarIndicatorElement1";
            this.fadingRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.fadingRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // newRadioButton
            // 
            this.newRadioButton.AutoEllipsis = true;
            this.newRadioButton.Checked = true;
            this.newRadioButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.newRadioButton.Location = new System.Drawing.Point(28, 61);
            this.newRadioButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.newRadioButton.Name = "newRadioButton";
            this.newRadioButton.Size = new System.Drawing.Size(714, 25);
            this.newRadioButton.TabIndex = 113;
            this.newRadioButton.TabStop = true;
            this.newRadioButton.Text = "기존 인증서 삭제 이후 인증서 설치";
            this.newRadioButton.UseVisualStyleBackColor = true;
            // 
            // keepRadioButton
            // 
            this.keepRadioButton.AutoEllipsis = true;
            this.keepRadioButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.keepRadioButton.Location = new System.Drawing.Point(28, 86);
            this.keepRadioButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.keepRadioButton.Name = "keepRadioButton";
            this.keepRadioButton.Size = new System.Drawing.Size(714, 25);
            this.keepRadioButton.TabIndex = 114;
            this.keepRadioButton.Text = "기존 인증서 사용";
            this.keepRadioButton.UseVisualStyleBackColor = true;
            // 
            // existLabel
            // 
            this.existLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.existLabel.Location = new System.Drawing.Point(10, 36);
            this.existLabel.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.existLabel.Name = "existLabel";
            this.existLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.existLabel.Size = new System.Drawing.Size(732, 23);
            this.existLabel.TabIndex = 115;
            this.existLabel.Text = "* 장치 내 Device Manager Client 인증서 존재하는 경우";
            this.existLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // renewalRadioButton
            // 
            this.renewalRadioButton.AutoEllipsis = true;
            this.renewalRadioButton.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.renewalRadioButton.Location = new System.Drawing.Point(28, 111);
            this.renewalRadioButton.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.renewalRadioButton.Name = "renewalRadioButton";
            this.renewalRadioButton.Size = new System.Drawing.Size(714, 25);
            this.renewalRadioButton.TabIndex = 116;
            this.renewalRadioButton.Text = "기존 인증서 갱신";
            this.renewalRadioButton.UseVisualStyleBackColor = true;
            this.renewalRadioButton.CheckedChanged += new System.EventHandler(this.renewalRadioButton_CheckedChanged);
            // 
            // CheckBox_Enable
            // 
            this.CheckBox_Enable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_Enable.Location = new System.Drawing.Point(123, 169);
            this.CheckBox_Enable.Name = "CheckBox_Enable";
            this.CheckBox_Enable.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.CheckBox_Enable.Size = new System.Drawing.Size(89, 23);
            this.CheckBox_Enable.TabIndex = 117;
            this.CheckBox_Enable.Text = "Enable";
            this.CheckBox_Enable.UseVisualStyleBackColor = true;
            this.CheckBox_Enable.CheckedChanged += new System.EventHandler(this.CheckBox_Enable_CheckedChanged);
            // 
            // CheckBox_Disable
            // 
            this.CheckBox_Disable.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_Disable.Location = new System.Drawing.Point(28, 169);
            this.CheckBox_Disable.Name = "CheckBox_Disable";
            this.CheckBox_Disable.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.CheckBox_Disable.Size = new System.Drawing.Size(89, 23);
            this.CheckBox_Disable.TabIndex = 118;
            this.CheckBox_Disable.Text = "Disable";
            this.CheckBox_Disable.UseVisualStyleBackColor = true;
            this.CheckBox_Disable.CheckedChanged += new System.EventHandler(this.CheckBox_Disable_CheckedChanged);
            // 
            // checkboxLabel
            // 
            this.checkboxLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkboxLabel.Location = new System.Drawing.Point(10, 143);
            this.checkboxLabel.Margin = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.checkboxLabel.Name = "checkboxLabel";
            this.checkboxLabel.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkboxLabel.Size = new System.Drawing.Size(732, 23);
            this.checkboxLabel.TabIndex = 119;
            this.checkboxLabel.Text = "* 장비 선택";
            this.checkboxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CertificateHTTPSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(754, 480);
            this.Controls.Add(this.checkboxLabel);
            this.Controls.Add(this.CheckBox_Disable);
            this.Controls.Add(this.CheckBox_Enable);
            this.Controls.Add(this.renewalRadioButton);
            this.Controls.Add(this.existLabel);
            this.Controls.Add(this.keepRadioButton);
            this.Controls.Add(this.newRadioButton);
            this.Controls.Add(this.enableLabel);
            this.Controls.Add(this.radTargetList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(754, 480);
            this.Name = "CertificateHTTPSForm";
            this.Text = "HTTPS";
            ((System.ComponentModel.ISupportInitialize)(this.radTargetList.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTargetList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
