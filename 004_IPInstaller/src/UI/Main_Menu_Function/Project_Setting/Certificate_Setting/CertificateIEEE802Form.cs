/*
 * Runs IEEE 802.1X enable and disable jobs on a list of remote devices and shows their progress in
 * a grid. SetIEEE_Setting counts the checked rows, marks rows that are already in the wanted state
 * as Pass, and queues the rest. A one-second WinForms timer takes one queued row whenever the
 * shared CertificateManagementForm.SettingProcess is -1 and starts a background thread for it.
 * That thread, and every device callback after it, step through a numbered state machine in
 * ResponseCertificateSslAndDot802: CA certificate delete or install (100, 101), client certificate
 * handling (102 to 105), RSA key read (200), the 802.1X write (301), and reads of 802.1X, HTTPS
 * and CA data (201 to 203, or 250 and 251 after a failure). A device's run finishes when
 * SettingProcess returns to -1 and successCnt or failCnt goes up, which lets the timer take the
 * next row and finally report the totals through the count and process events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.Language;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;
using System.Reflection;
using System.Threading.Tasks;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    /// <summary>
    /// Embedded form (no border) that lists target devices and applies or removes IEEE 802.1X on
    /// the checked ones, one device at a time. Many counters and flags are static, so every
    /// instance of the form shares them.
    /// </summary>
    public class CertificateIEEE802Form : Form
    {
        /// <summary>
        /// Generates client certificates (GenerateClientCertificate) and rates certificate expiry
        /// for cell colouring (radTargetList_CellFormatting).
        /// </summary>
        private SSLcertificateWrapper certController = SSLcertificateWrapper.Instance;
        /// <summary>
        /// Resolves a MAC address from the grid into a RemoteDevice before that device's work
        /// starts.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Drives the queue. It is created and started in the constructor and stopped by FormClose;
        /// while it runs, each tick moves at most one row from the queue into work.
        /// </summary>
        private System.Windows.Forms.Timer workTimer;
        /// <summary>
        /// Target state chosen by SetIEEE_Setting: true means enable with certificates, false means
        /// disable. The worker thread and the callbacks read it, so it must not change while a run
        /// is in progress.
        /// </summary>
        private static bool SetEnable = false;
        /// <summary>
        /// Common name last used for a generated client certificate: IP address or host name,
        /// depending on ClientCertCommonNameOption.
        /// </summary>
        private static string ClientCommonName = "";
        /// <summary>
        /// Password for the Device Manager root certificate, taken from the project when it is
        /// saved there, or typed by the user; GenerateClientCertificate uses it.
        /// </summary>
        private static string RootPassword = "";

        /// <summary>
        /// Run totals. totalCnt is the number of checked rows; every checked row should finish as
        /// exactly one of success, fail or pass. WorkTimer_Tick compares their sum with totalCnt to
        /// detect the end of the run.
        /// </summary>
        private static int totalCnt = 0;
        private static int successCnt = 0;
        private static int failCnt = 0;
        private static int passCnt = 0;
        /// <summary>
        /// True while a device first needs its in-use certificate fields set before the real work.
        /// State 201 then goes back to WorkProcess instead of finishing the device.
        /// </summary>
        private static bool isChangeUseInCert = false;
        /// <summary>
        /// Serializes ModifyDataGridViewRow so that two callbacks do not refresh grid rows at the
        /// same time.
        /// </summary>
        private readonly object dataGridViewLock = new object();
        /// <summary>
        /// Guards enqueue and dequeue on IEEESettingRequestQueue; the timer tick and
        /// SetIEEE_Setting both touch the queue.
        /// </summary>
        private readonly object IEEESettingRequestqueueLock = new object();
        /// <summary>
        /// Rows still waiting for work. It is static and is re-created by each constructor, so the
        /// form built last owns the queue.
        /// </summary>
        private static Queue<GridViewRowInfo> IEEESettingRequestQueue = null;
        private CertificateCommonFunction CertFunction;

        /// <summary>
        /// MAC addresses given by the caller. TargetFailList holds the ones whose device
        /// information could not be read; their rows get "-" in the status column and are skipped
        /// as passes.
        /// </summary>
        private List<string> TargetList;
        private List<string> TargetFailList;
        /// <summary>
        /// Paths to the client certificate and key files to install. They are filled in state 101
        /// from the SET file settings, or by GenerateClientCertificate in state 102, and read again
        /// in states 103 to 105.
        /// </summary>
        private string ClientCrtFile;
        private string ClientKeyFile;
        /// <summary>
        /// Names given to the device for the CA and client certificates. Set802Dot1x passes them to
        /// newer devices, and the check, delete and install calls use them as well.
        /// </summary>
        private string CaCertName;
        private string CilentCertName;

        /// <summary>
        /// Declared for the owner of the form, but raised by InitFinish, which nothing in this
        /// class calls.
        /// </summary>
        public delegate void InitFinishEventHandler();
        public event InitFinishEventHandler initFinishEventHandler;

        private Thread workThread;
        /// <summary>
        /// Gives the owner the four run counters. It is raised before each device starts, when a
        /// row is queued, and when the run ends.
        /// </summary>
        public delegate void CountEventHandler(int total, int success, int fail, int pass);
        public event CountEventHandler countEventHandler;

        /// <summary>
        /// Reports run state to the owner as an ErrorCode value cast to int: the request type when
        /// a device starts, and SUCCESS, IEEE802_REQ_FAILED or IEEE802_RES_FAILED at the end.
        /// </summary>
        public delegate void ProcessIEEE802EventHandler(int process);
        public event ProcessIEEE802EventHandler processIEEE802EventHandler;

        private IContainer components = null;
        private FadingRingWaitingBarIndicatorElement fadingRingWaitingBarIndicatorElement1;
        private Label enableLabel;
        private RadGridView radTargetList;
        private Label existLabel;
        private RadioButton keepRadioButton;
        private RadioButton newRadioButton;
        private Label checkboxLabel;
        private CheckBox CheckBox_Disable;
        private CheckBox CheckBox_Enable;


        /// <summary>
        /// Raises initFinishEventHandler directly, so a handler must be attached before this is
        /// called.
        /// </summary>
        private void InitFinish()
        {
            initFinishEventHandler();
        }

        /// <summary>
        /// Raises countEventHandler without a null check. The owner must subscribe before
        /// SetIEEE_Setting or the timer raise it.
        /// </summary>
        private void progressCount(int total, int success, int fail, int pass)
        {
            countEventHandler(total, success, fail, pass);
        }

        /// <summary>
        /// Raises processIEEE802EventHandler from the UI thread or from the worker thread,
        /// depending on the caller. Handlers must be attached and must handle being called off the
        /// UI thread.
        /// </summary>
        private void SendIEEEProcess(int process)
        {
            processIEEE802EventHandler(process);
        }

        /// <summary>
        /// IEEE 802.1X 추가
        /// </summary>
        /// <param name="macList"></param>
        /// <param name="macFailList"></param>
        public CertificateIEEE802Form(List<string> macList, List<string> macFailList)
        {
            // Builds the grid columns first; AddDataGridViewRow and TranslateFormLanguage index
            // them from 0 to 6.
            InitializeComponent();

            CertFunction = new CertificateCommonFunction();

            // The keep or replace choice is read only on the Device Manager certificate path.
            // Without that path both radio buttons are disabled, and newRadioButton stays checked
            // from the designer.
            if (!Program.DMProject.Data802Dot1x.DmCertUse)
            {
                newRadioButton.Enabled = false;
                keepRadioButton.Enabled = false;
            }

            TargetList = macList;
            TargetFailList = macFailList;

            TranslateFormLanguage();
            // Rows are added before sorting and before InitData. InitData clears only counters and
            // shared state, not the grid.
            AddDataGridViewRow();

            // Reorders the grid view by IP address, so the visible order can differ from the order
            // of TargetList.
            CertFunction.SortGridViewByIP(radTargetList); // IP 정렬, IListCollectionView에 IP 순서대로 정렬
            // Resets the static counters and CertificateManagementForm.SettingProcess to -1.
            // Without that reset the timer would not dequeue anything.
            InitData();

            // Created before the timer starts, because WorkTimer_Tick dequeues from it on the
            // first tick.
            IEEESettingRequestQueue = new Queue<GridViewRowInfo>();

            // A WinForms timer ticks on the UI thread, so the status checks and the dequeue in
            // WorkTimer_Tick run there; device work is handed to a separate thread.
            workTimer = new System.Windows.Forms.Timer();
            workTimer.Interval = 1000;
            workTimer.Tick += WorkTimer_Tick;
            workTimer.Start();
        }

        /// <summary>
        /// Returns the run to idle: counters at zero, no forced stop, SettingProcess -1 (the value
        /// the timer and the filter checkboxes treat as free), and no certificate names or password
        /// kept from the last run.
        /// </summary>
        private void InitData()
        {
            totalCnt = 0;
            successCnt = 0;
            failCnt = 0;
            passCnt = 0;
            CertificateManagementForm.forceStop = false;
            CertificateManagementForm.SettingProcess = -1;
            ClientCommonName = string.Empty;
            RootPassword = string.Empty;
            CaCertName = string.Empty;
            CilentCertName = string.Empty;
            isChangeUseInCert = false;
        }

        /// <summary>
        /// Read without the queue lock. Used by the filter checkboxes to refuse changes while rows
        /// are still waiting.
        /// </summary>
        public int GetIEEESettingRequestQueueCount()
        {
            return IEEESettingRequestQueue.Count;
        }

        private void EnqueueIEEESettingRequestData(GridViewRowInfo requestData)
        {
            lock (IEEESettingRequestqueueLock)
            {
                IEEESettingRequestQueue.Enqueue(requestData);
            }
        }

        /// <summary>
        /// Returns null when the queue is empty instead of throwing, so the timer can poll it every
        /// second.
        /// </summary>
        private GridViewRowInfo DequeueIEEESettingRequestData()
        {
            lock (IEEESettingRequestqueueLock)
            {
                if (IEEESettingRequestQueue.Count > 0)
                    return IEEESettingRequestQueue.Dequeue();
                else
                    return null;
            }
        }

        /// <summary>
        /// Per-second scheduler. The checks run in order and the first match wins: all passes, all
        /// finished, forced stop, device busy. Only when none of them matches is a row taken from
        /// the queue.
        /// </summary>
        private void WorkTimer_Tick(object sender, EventArgs e)
        {
            // 작업 완료 시
            if (totalCnt != 0 && totalCnt == passCnt)
            {
                // Every checked row was already in the wanted state, so nothing was sent. For
                // example, 3 checked rows that all show Enable with SetEnable true give passCnt 3
                // = totalCnt 3. The owner then gets IEEE802_RES_FAILED, the checkboxes are
                // unlocked, and the state is reset.
                SetCheckBoxReadOnly(false);
                SendIEEEProcess((int)ErrorCode.IEEE802_RES_FAILED);
                progressCount(totalCnt, successCnt, failCnt, passCnt);
                InitData();
                return;
            }
            // 작업 종료 : 성공/실패로 완료된 개수의 합이 전체 개수와 같은 경우
            else if (totalCnt != 0 && totalCnt == (successCnt + failCnt + passCnt))
            {
                // End of run. For example, totalCnt 4 with successCnt 2, failCnt 1 and passCnt 1
                // sums to 4, so the final counts and SUCCESS are sent and everything is reset.
                SetCheckBoxReadOnly(false);
                progressCount(totalCnt, successCnt, failCnt, passCnt);
                SendIEEEProcess((int)ErrorCode.SUCCESS);
                InitData();
                return;
            }
            // 중단 버튼을 눌렀을 경우
            else if (CertificateManagementForm.forceStop && CertificateManagementForm.SettingProcess != -1)
            {
                // Stop requested while a device is in flight. The remaining rows are dropped and
                // SettingProcess is freed. The counters and forceStop stay as they are, so no
                // further rows run until SetIEEE_Setting calls InitData again.
                SendIEEEProcess((int)ErrorCode.IEEE802_REQ_FAILED);
                progressCount(totalCnt, successCnt, failCnt, passCnt);
                // Cleared without IEEESettingRequestqueueLock. This runs on the UI thread, which
                // is also the thread that enqueues.
                IEEESettingRequestQueue.Clear();
                CertificateManagementForm.SettingProcess = -1;
                return;
            }
            else if (CertificateManagementForm.SettingProcess != -1)
            {
                return;
            }

            // Reached only when SettingProcess is -1, which keeps the devices strictly one at a
            // time.
            GridViewRowInfo row = DequeueIEEESettingRequestData();

            if (row == null)
                return;

            // Cleared here, before the thread starts, so a value left by the previous device
            // cannot send state 201 back to WorkProcess.
            isChangeUseInCert = false;
            progressCount(totalCnt, successCnt, failCnt, passCnt);
            try
            {
                // Device lookups and the first requests run off the UI thread. Later steps come
                // back through callbacks that ResponseCertificateSslAndDot802 sends to the UI
                // thread.
                workThread = new Thread(() =>
                {
                    RemoteDevice device;
                    // Column 2 holds the MAC address. If the device can no longer be found, the
                    // thread ends without changing SettingProcess or any counter, so this row is
                    // never counted.
                    if (row.Cells[2] != null && row.Cells[2].Value != null && deviceManager.GetDevice((string)row.Cells[2].Value, out device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        // Clears the certificate details stored on the row. ViewCertificate and
                        // the expiry colouring read the Tag, so nothing is shown for this row
                        // until its details are set again.
                        row.Tag = null;
                        if (SetEnable)
                        {
                            // Tells the owner which kind of request started: CAM_SET_CA when
                            // enabling, CAM_REQ_SAVE when disabling.
                            SendIEEEProcess((int)ErrorCode.CAM_SET_CA);
                        }
                        else
                        {
                            SendIEEEProcess((int)ErrorCode.CAM_REQ_SAVE);
                        }
                        // Devices whose in-use certificate fields are empty or default first go
                        // through GetPWRsaKey (state 200) and a plain 802.1X write. State 201 then
                        // sees isChangeUseInCert and calls WorkProcess for the real work.
                        isChangeUseInCert = CertFunction.IsEmptyOrDefault802DotUseInCert(device);
                        if (isChangeUseInCert)
                        {
                            Console.WriteLine("[isChangeUseInCert] CACertificateInUse, ClientCertificateInUse 공백 적용부터 진행");
                            CertificateManagementForm.SettingProcess = 200;
                            GetPWRsaKey(device);
                        }
                        else
                        {
                            WorkProcess(device);
                        }
                    }
                    return;
                });
                // A background thread does not keep the process alive after the form's application
                // exits.
                workThread.IsBackground = true;
                workThread.Start();
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][WorkTimer_Tick][Exception] " + ex.ToString());
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Chooses the first step for one device. Enabling with Device Manager certificates either
        /// keeps the existing DM root (101) or deletes or installs it (100). Enabling with SET
        /// certificates either uses a default CA (101) or deletes or installs the SET root (100).
        /// Disabling goes straight to the RSA key read (200). Every branch leaves SettingProcess at
        /// a state that ResponseCertificateSslAndDot802 or the failure handling continues, or at -1
        /// after counting a failure.
        /// </summary>
        private void WorkProcess(RemoteDevice device)
        {
            if (SetEnable)
            {
                // Device Manager mode: the CA certificate is the project's own root, identified by
                // its common name.
                if (Program.DMProject.Data802Dot1x.DmCertUse)
                {
                    // 장치 내 DM Root인증서 비교
                    CaCertName = Program.DMProject.DataCertificate.CaCertCommonName;
                    if (CertFunction.CheckCaCertificate_In_Deivce(device, CaCertName))
                    {
                        Console.WriteLine("장치 내 DM Root 인증서 있음");
                        // The keep option skips the CA work and goes on to the client certificate
                        // check by calling the callback directly with Success.
                        if (keepRadioButton.Checked) // Keeping Certification
                        {
                            CertificateManagementForm.SettingProcess = 101;
                            ResponseCertificateSslAndDot802(device, "Success", "");
                        }
                        else
                        {
                            // State 100 plus the delete request: when the delete succeeds, the
                            // callback installs the DM root again (state 100 to 101).
                            CertificateManagementForm.SettingProcess = 100;
                            Console.WriteLine("장치 내 DM Root 인증서 삭제 요청");
                            DeleteCertificateSsl(device, Program.DMProject.DataCertificate.CaCertCommonName, CertificateManagementForm.CertType.CA_DM);
                        }
                    }
                    else // 장치 내 인증서 없음
                    {
                        // A device without the limit attribute is not checked for space. With the
                        // limit, a device that already holds the maximum fails before anything is
                        // sent; for example MaxCACertificates 5 with 5 CA certificates installed.
                        if (device.Attributes.Security.Limit.MaxCACertificates.HasValue)
                        {
                            if (device.Attributes.Security.Limit.MaxCACertificates.Value == CertFunction.GetCaCertificateCount(device))
                            {
                                SetResult(CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress),
                                    $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("Maximum number of CA certificate")}");

                                CertificateManagementForm.SettingProcess = -1;
                                failCnt++;
                                return;
                            }
                        }
                        
                        Console.WriteLine("장치 내 DM Root 인증서 없음");
                        // No delete is needed. The message "Insert DM Root" makes state 100 pick
                        // the DM install right away.
                        CertificateManagementForm.SettingProcess = 100;
                        ResponseCertificateSslAndDot802(device, "Success", "Insert DM Root");
                    }
                }
                else // SET 파일에서 인증서 불러오기
                {
                    // Fixed device-side name for the CA certificate loaded from the SET file path.
                    // State 100 also matches on this name to choose the SET install.
                    CaCertName = "HV_802_Root_Certificate";

                    // No SET CA file set: keep whatever CA the device already uses, or fall back
                    // to a fixed default name, and go straight to the client step (101) without
                    // installing a CA.
                    if (string.IsNullOrEmpty(Program.DMProject.Data802Dot1x.CaCertPath))
                    {
                        Console.WriteLine("[802 세팅] Root 인증서 없음 > Default");
                        if (device.Security.Data802Dot1x.CACertificateInUse != null && device.Security.Data802Dot1x.CACertificateInUse != "")
                        {
                            CaCertName = device.Security.Data802Dot1x.CACertificateInUse;
                        }
                        else
                        {
                            CaCertName = "HTW_rootca";
                        }
                        CertificateManagementForm.SettingProcess = 101;
                        ResponseCertificateSslAndDot802(device, "Success", "");
                    }
                    else
                    {
                        // 장치 내 SET인증서 비교
                        if (CertFunction.CheckCaCertificate_In_Deivce(device, CaCertName))
                        {
                            // A SET root with the same name is already on the device, so it is
                            // deleted first; the state 100 callback then installs the file from
                            // CaCertPath.
                            Console.WriteLine("장치 내 SET Root 인증서 있음");
                            CertificateManagementForm.SettingProcess = 100;
                            Console.WriteLine("장치 내 SET Root 인증서 삭제 요청");
                            DeleteCertificateSsl(device, CaCertName, CertificateManagementForm.CertType.CA_Setting);
                        }
                        else // 장치 내 인증서 없음
                        {
                            // Same capacity check as the DM branch, made before installing a new
                            // SET root.
                            if (device.Attributes.Security.Limit.MaxCACertificates.HasValue)
                            {
                                if (device.Attributes.Security.Limit.MaxCACertificates.Value == CertFunction.GetCaCertificateCount(device))
                                {
                                    SetResult(CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress),
                                        $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("Maximum number of CA certificate")}");

                                    CertificateManagementForm.SettingProcess = -1;
                                    failCnt++;
                                    return;
                                }
                            }
                            
                            // Nothing to delete; the message "Insert SET Root" makes state 100
                            // install the SET CA file.
                            Console.WriteLine("[802 세팅] Root 인증서 삽입");
                            CertificateManagementForm.SettingProcess = 100;
                            ResponseCertificateSslAndDot802(device, "Success", "Insert SET Root");
                        }
                    }
                }
            }
            else
            {
                // Disabling needs no certificate work: it reads the RSA key and then writes 802.1X
                // with Enable false.
                CertificateManagementForm.SettingProcess = 200;
                GetPWRsaKey(device);
            }
        }

        /// <summary>
        /// Fills the grid from TargetList in column order: select, IP, MAC, 802.1X state, client
        /// certificate, CA certificate, result. Devices the manager cannot resolve get no row.
        /// </summary>
        private void AddDataGridViewRow()
        {
            DeviceManagerSingleton deviceManager;
            deviceManager = DeviceManagerSingleton.Instance;
            foreach (string mac in TargetList)
            {
                RemoteDevice device;
                if (deviceManager.GetDevice(mac, out device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    // Begin and end update wrap each row, so the grid redraws once per device
                    // rather than once per cell.
                    radTargetList.BeginUpdate();
                    GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(radTargetList.MasterView);
                    rowInfo.AllowResize = false;

                    // Rows start unchecked. The user, the header checkbox or the Enable/Disable
                    // filters select them.
                    if (rowInfo.Cells[0] != null) rowInfo.Cells[0].Value = false;
                    if (rowInfo.Cells[1] != null) rowInfo.Cells[1].Value = device.Network.IPAddress;
                    if (rowInfo.Cells[2] != null) rowInfo.Cells[2].Value = device.Network.MacAddress;

                    // Devices whose information failed get "-" in columns 3 to 5 and a failure
                    // text. SetIEEE_Setting later counts such checked rows as passes because
                    // column 3 is "-".
                    if (TargetFailList.Contains(device.Network.MacAddress))
                    {
                        if (rowInfo.Cells[3] != null) rowInfo.Cells[3].Value = "-";
                        if (rowInfo.Cells[4] != null) rowInfo.Cells[4].Value = "-";
                        if (rowInfo.Cells[5] != null) rowInfo.Cells[5].Value = "-";
                        if (rowInfo.Cells[6] != null) rowInfo.Cells[6].Value = $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("Get device information")}";
                    }
                    else
                    {
                        // Column 3 holds the translated text of Enable or Disable.
                        // SetIEEE_Setting, the filters, ViewCertificate and the context menu
                        // compare against the same translated strings.
                        bool enable = device.Security.Data802Dot1x.Enable;
                        if (rowInfo.Cells[3] != null) rowInfo.Cells[3].Value = enable == true ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");

                        if (rowInfo.Cells[4] != null)
                        {
                            if (enable)
                            {
                                // A positive MaxCertificates means the device names its client
                                // certificates, so the in-use name is shown. Otherwise, or without
                                // the attribute, only the generic "ClientCertificate" or "-" is
                                // shown, depending on the installed flag.
                                if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
                                {
                                    if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                                        rowInfo.Cells[4].Value = device.Security.Data802Dot1x.ClientCertificateInUse;
                                    else
                                        rowInfo.Cells[4].Value = device.Security.Data802Dot1x.ClientCertificateInstalled ? "ClientCertificate" : "-";
                                }
                                else
                                    rowInfo.Cells[4].Value = device.Security.Data802Dot1x.ClientCertificateInstalled ? "ClientCertificate" : "-";
                            }
                            else
                                rowInfo.Cells[4].Value = "-";
                        }

                        if (rowInfo.Cells[5] != null)
                        {
                            if (enable)
                            {
                                // The same rule for the CA column, using MaxCACertificates,
                                // CACertificateInUse and the generic "CACertificate".
                                if (device.Attributes.Security.Limit.MaxCACertificates.HasValue)
                                {
                                    if (device.Attributes.Security.Limit.MaxCACertificates.Value > 0)
                                        rowInfo.Cells[5].Value = device.Security.Data802Dot1x.CACertificateInUse;
                                    else
                                        rowInfo.Cells[5].Value = device.Security.Data802Dot1x.CACertificateInstalled ? "CACertificate" : "-";
                                }
                                else
                                    rowInfo.Cells[5].Value = device.Security.Data802Dot1x.CACertificateInstalled ? "CACertificate" : "-";
                            }
                            else
                                rowInfo.Cells[5].Value = "-";
                        }

                        // Result text starts as "-", which the CellFormatting handler draws with
                        // the default background.
                        if (rowInfo.Cells[6] != null) rowInfo.Cells[6].Value = "-";
                        // Only rows with 802.1X enabled get certificate details, looked up from
                        // the names now in columns 4 and 5. Disabled rows have no details to view.
                        if (enable)
                            CertFunction.SetCertificateInfomation(device, rowInfo, (string)rowInfo.Cells[4].Value, (string)rowInfo.Cells[5].Value);
                    }

                    radTargetList.Rows.Add(rowInfo);
                    radTargetList.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Refreshes columns 3 to 5 of the device's row from the device object after a step that
        /// changed it; the result column is left to SetResult.
        /// </summary>
        private void ModifyDataGridViewRow(RemoteDevice device)
        {
            lock (dataGridViewLock)
            {
                radTargetList.BeginUpdate();

                try
                {
                    // The row is found by MAC address, so this works after sorting. A device with
                    // no row is ignored.
                    GridViewRowInfo row = CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress);

                    if (row != null)
                    {
                        bool enable = device.Security.Data802Dot1x.Enable;
                        if (row.Cells[3] != null) row.Cells[3].Value = enable == true ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");
                        if (row.Cells[4] != null)
                        {
                            if (enable)
                            {
                                if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
                                {
                                    if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                                        row.Cells[4].Value = device.Security.Data802Dot1x.ClientCertificateInUse;
                                    else
                                        row.Cells[4].Value = device.Security.Data802Dot1x.ClientCertificateInstalled ? "ClientCertificate" : "-";
                                }
                                else
                                    row.Cells[4].Value = device.Security.Data802Dot1x.ClientCertificateInstalled ? "ClientCertificate" : "-";
                            }
                            else
                                row.Cells[4].Value = "-";
                        }

                        if (row.Cells[5] != null)
                        {
                            if (enable)
                            {
                                if (device.Attributes.Security.Limit.MaxCACertificates.HasValue)
                                {
                                    if (device.Attributes.Security.Limit.MaxCACertificates.Value > 0)
                                        row.Cells[5].Value = device.Security.Data802Dot1x.CACertificateInUse;
                                    else
                                        row.Cells[5].Value = device.Security.Data802Dot1x.CACertificateInstalled ? "CACertificate" : "-";
                                }
                                else
                                    row.Cells[5].Value = device.Security.Data802Dot1x.CACertificateInstalled ? "CACertificate" : "-";
                            }
                            else
                                row.Cells[5].Value = "-";
                        }
                        if (enable)
                            CertFunction.SetCertificateInfomation(device, row, (string)row.Cells[4].Value, (string)row.Cells[5].Value);
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][ModifyDataGridViewRow][Exception] " + ex.ToString());
                    Console.WriteLine(String.Format("ModifyDataGridViewRow :: {0}", ex));
                }

                // Placed outside the try so the grid leaves update mode even when the refresh
                // throws.
                radTargetList.EndUpdate();
            }
        }

        /// <summary>
        /// Starts a run: clears the old results and counters, stores the target state, checks the
        /// selection and the root password, then queues each checked row that needs a change. It
        /// returns at once; WorkTimer_Tick does the work.
        /// </summary>
        public void SetIEEE_Setting(bool IsEnable)
        {
            // Result texts from the last run are cleared before anything is counted.
            CertFunction.InitResult(radTargetList);
            InitData();

            // Stored in a static field that the worker thread and the callbacks read while the run
            // lasts.
            SetEnable = IsEnable;

            // With no row checked, the owner gets IEEE802_RES_FAILED and nothing is queued.
            if (!CertFunction.isChecked(radTargetList))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("The selected camera does not exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // SettingProcess is used here only to carry the error code to SendIEEEProcess. It
                // then stays at that code instead of -1 until InitData runs again.
                CertificateManagementForm.SettingProcess = (int)ErrorCode.IEEE802_RES_FAILED;
                SendIEEEProcess(CertificateManagementForm.SettingProcess);
                return;
            }

            // Only enabling with Device Manager certificates needs the root password, for client
            // certificate generation in state 102.
            if (IsEnable && Program.DMProject.Data802Dot1x.DmCertUse) // Device Manager 인증서 사용
            {
                if (Program.DMProject.DataCertificate.CaCertPWSave)
                {
                    RootPassword = Program.DMProject.DataCertificate.CaCertPW;
                }
                else
                {
                    // The typed password must equal the stored one exactly. A mismatch ends the
                    // run before anything is locked or queued.
                    RootPassword = CertFunction.EnterPassword();
                    if (!Program.DMProject.DataCertificate.CaCertPW.Equals(RootPassword))
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText("The certificate passwords do not match."),
                            MultilingualOperation.GetTransText("Warning"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        CertificateManagementForm.SettingProcess = (int)ErrorCode.IEEE802_RES_FAILED;
                        SendIEEEProcess(CertificateManagementForm.SettingProcess);
                        return;
                    }
                }
            }

            // Locks the selection column so the set of rows cannot change while totalCnt and the
            // queue are built.
            SetCheckBoxReadOnly(true);

            // Counts every checked row, including the ones about to be marked Pass, so that
            // success + fail + pass can reach it.
            totalCnt = CertFunction.GetCheckedCount(radTargetList);

            foreach (GridViewRowInfo row in radTargetList.Rows)
            {
                if (row.Cells[0] != null && row.Cells[0].Value != null && (bool)row.Cells[0].Value == true && row.Cells[2] != null && row.Cells[3] != null && row.Cells[3].Value != null)
                {
                    // A row already in the target state is not sent. For example, 5 checked rows
                    // with 2 already Enable, 1 showing "-" and 2 Disable, while enabling: passCnt
                    // 3, 2 rows queued, totalCnt 5.
                    if ((!IsEnable && row.Cells[3].Value.ToString().Equals(MultilingualOperation.GetTransText("Disable"))) || (IsEnable && row.Cells[3].Value.ToString().Equals(MultilingualOperation.GetTransText("Enable"))))
                    {
                        passCnt += 1;
                        SetResult(row, MultilingualOperation.GetTransText("Pass"));
                        continue;
                    }
                    else if (((string)row.Cells[3].Value).Equals("-"))
                    {
                        // Rows whose device information failed are counted as passes but keep
                        // their failure text.
                        passCnt += 1;
                        continue;
                    }

                    // Reported before each enqueue, so the owner sees the totals, with passes, as
                    // they are counted.
                    progressCount(totalCnt, successCnt, failCnt, passCnt);
                    // 인증서 설치할 큐 Enqueue
                    EnqueueIEEESettingRequestData(row);
                }
            }
        }

        /// <summary>
        /// Reads the 802.1X settings back after the write; the response continues state 201. The
        /// 6-second wait is longer than the 1.5 to 2 seconds used by the other requests.
        /// </summary>
        private void GetDeviceIEEEInfo(RemoteDevice device)
        {
            // When a stop was requested, no request and no callback follow. SettingProcess stays
            // non -1 until the timer's stop branch resets it.
            if (CertificateManagementForm.forceStop)
                return;

            // The delay and the request run on a task, so neither the UI thread nor the callback
            // that called this is blocked.
            TaskUtil.Start(async () =>
            {
                await Task.Delay(6000);
                Console.WriteLine("[GetDeviceIEEEInfo] :: " + device.Network.IPAddress + " 장비 요청");
                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                device.Get802Dot1x(callback);
            });
        }

        /// <summary>
        /// Reads HTTPS certificate data after a 1.5-second wait; the response continues state 202
        /// or 251.
        /// </summary>
        private void GetDeviceHttpInfo(RemoteDevice device)
        {
            if (CertificateManagementForm.forceStop)
                return;

            TaskUtil.Start(async () =>
            {
                await Task.Delay(1500);
                Console.WriteLine("[GetDeviceHttpInfo] :: " + device.Network.IPAddress + " 장비 요청");
                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                device.GetHttpInfo(callback);
            });
        }

        /// <summary>
        /// Reads the CA certificate list after a 1.5-second wait; the response continues state 203
        /// or 250.
        /// </summary>
        private void GetCaCertificateInfo(RemoteDevice device)
        {
            if (CertificateManagementForm.forceStop)
                return;

            TaskUtil.Start(async () =>
            {
                await Task.Delay(1500);
                Console.WriteLine("[GetCaCertificateInfo] :: " + device.Network.IPAddress + " 장비 요청");
                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                device.GetCaCertificateInfo(callback);
            });
        }

        /// <summary>
        /// Reads the device's password RSA key after a 2-second wait; a Success response in state
        /// 200 cleans the key and writes 802.1X.
        /// </summary>
        private void GetPWRsaKey(RemoteDevice device)
        {
            if (CertificateManagementForm.forceStop)
                return;

            TaskUtil.Start(async () =>
            {
                await Task.Delay(2000);
                GridViewRowInfo rowInfo = CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress);
                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                device.GetPWRsaKey(callback);
            });
        }

        /// <summary>
        /// Deletes one certificate. For the CA types it deletes from the device's 802.1X interface;
        /// for a client certificate it deletes from the SSL store. The callback continues whatever
        /// state the caller set.
        /// </summary>
        private void DeleteCertificateSsl(RemoteDevice device, string certName, CertificateManagementForm.CertType certType)
        {
            if (CertificateManagementForm.forceStop)
                return;

            Console.WriteLine(device.Network.IPAddress + " 장비 " + certName + " 인증서 삭제 요청");
            TaskUtil.Start(async () =>
            {
                await Task.Delay(1500);
                GridViewRowInfo rowInfo = CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress);
                IDeviceFunction.FunctionErrorCode funcRtn;

                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                // Both CA kinds go through the CA delete call; any other type is treated as a
                // client certificate.
                if (certType == CertificateManagementForm.CertType.CA_DM || certType == CertificateManagementForm.CertType.CA_Setting)
                {
                    SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Deleting a CA certificate"));
                    funcRtn = device.DeleteCACertificate(certName, device.Security.Data802Dot1x.InterfaceName, callback);
                }
                else
                {
                    SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Deleting a client certificate"));
                    funcRtn = device.DeleteCertificateSsl(certName, "", callback);
                }


                // Any result other than Success means no callback will follow, so the
                // failure is counted and SettingProcess is freed here. Otherwise the queue would
                // wait on this device forever.
                if (funcRtn != IDeviceFunction.FunctionErrorCode.Success)
                {
                    SetResult(rowInfo, funcRtn.ToString());
                    CertificateManagementForm.SettingProcess = -1;
                    failCnt++;
                }
            });
        }

        /// <summary>
        /// Installs one certificate file on a 1.5-second delayed task. It picks the file and the
        /// device call from certType and from the device's certificate limits, and the callback
        /// continues from the state set here or by the caller.
        /// </summary>
        private void InstallCertificateSsl(RemoteDevice device, CertificateManagementForm.CertType certType, string clientCrtFile = "", string clientKeyFile = "")
        {
            // When a stop was requested, no request is made; state 101 or 105 then stays set until
            // the timer's stop branch resets it.
            if (CertificateManagementForm.forceStop)
                return;

            Console.WriteLine(device.Network.IPAddress + " 장비 CA 인증서 설치 요청");
            TaskUtil.Start(async () =>
            {
                await Task.Delay(1500);
                GridViewRowInfo rowInfo = CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress);

                Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;

                IDeviceFunction.FunctionErrorCode funcRtn;
                // CA installs need a file on disk. A missing file fails the device directly,
                // because no callback would follow.
                if (certType == CertificateManagementForm.CertType.CA_DM || certType == CertificateManagementForm.CertType.CA_Setting)
                {
                    string path = "";
                    if (certType == CertificateManagementForm.CertType.CA_DM)
                    {
                        // The DM root path has its last three characters replaced with "crt", so a
                        // path ending ".pem" becomes ".crt". That certificate file is expected
                        // next to the project's CA file.
                        path = (Program.DMProject.DataCertificate.CaCertPath);
                        path = path.Substring(0, path.Length - 3) + "crt";
                    }
                    else if (certType == CertificateManagementForm.CertType.CA_Setting)
                    {
                        path = Program.DMProject.Data802Dot1x.CaCertPath;
                    }
                    if (!File.Exists(path))
                    {
                        SetResult(rowInfo, $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("No CA certificate file")}");
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                        return;
                    }
                    Console.WriteLine("Insert Path : " + path);
                    SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Installing CA certificate"));
                    // A positive MaxCACertificates selects the named CA install under CaCertName.
                    // Otherwise the fixed 802.1X slot "CACertificate" is used.
                    if (device.Attributes.Security.Limit.MaxCACertificates.HasValue)
                    {
                        if (device.Attributes.Security.Limit.MaxCACertificates.Value > 0)
                            funcRtn = device.InstallCACertificate(CaCertName, path, device.Security.Data802Dot1x.InterfaceName, callback);
                        else
                            funcRtn = device.Install802Dot1xCertificate("CACertificate", path, "", callback);
                    }
                    else
                        funcRtn = device.Install802Dot1xCertificate("CACertificate", path, "", callback);

                }
                else if (certType == CertificateManagementForm.CertType.Client)
                {
                    // The client branch sets its own next state. The named SSL install sets 105,
                    // so the next step is the RSA key. The fixed slot install sets 104, so the
                    // private key is installed next, as the Client_Key branch.
                    SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Installing client certificate"));
                    if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
                    {
                        if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                        {
                            // Overrides the 105 that state 103 set before calling, with the same
                            // value; the slot branch below sets 104 instead.
                            CertificateManagementForm.SettingProcess = 105;
                            funcRtn = device.InstallCertificateSsl(CilentCertName, clientCrtFile, clientKeyFile, "", callback);
                        }
                        else
                        {
                            CertificateManagementForm.SettingProcess = 104;
                            funcRtn = device.Install802Dot1xCertificate("ClientCertificate", clientCrtFile, "", callback);
                        }

                    }
                    else
                    {
                        CertificateManagementForm.SettingProcess = 104;
                        funcRtn = device.Install802Dot1xCertificate("ClientCertificate", clientCrtFile, "", callback);
                    }
                }
                else
                {
                    // Client_Key installs the key file into the "ClientPrivateKey" slot. It is
                    // reached from state 104 and then leads to state 105.
                    SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Installing client key"));
                    funcRtn = device.Install802Dot1xCertificate("ClientPrivateKey", clientKeyFile, "", callback);
                }

                // A result other than Success ends the device here, since no callback will
                // continue it.
                if (funcRtn != IDeviceFunction.FunctionErrorCode.Success)
                {
                    SetResult(rowInfo, funcRtn.ToString());
                    CertificateManagementForm.SettingProcess = -1;
                    failCnt++;
                }
            });
        }

        /// <summary>
        /// Writes 802.1X settings to the device with Enable set to IsEnable. The response reaches
        /// state 301, which then reads the settings back.
        /// </summary>
        private void Set802Dot1x(RemoteDevice device, bool IsEnable)
        {
            if (CertificateManagementForm.forceStop)
                return;

            Console.WriteLine(String.Format("{0} 장비 IEEE 802.1x Enable={1} 요청", device.Network.IPAddress, IsEnable));
            TaskUtil.Start(async () =>
            {
                await Task.Delay(1500);
                GridViewRowInfo rowInfo = CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress);

                // Starts from the project's 802.1X settings, so the values the user configured go
                // to every device. If DeepCopy returns null, nothing is sent and the state machine
                // stays at 301.
                Common.Data802Dot1x data = Program.DMProject.Data802Dot1x.DeepCopy();
                if (data != null)
                {
                    data.Enable = IsEnable;

                    // During the pre-step for empty in-use fields the result column is not
                    // overwritten here; state 200 has already written a request text.
                    if (!isChangeUseInCert)
                    {
                        string option = IsEnable ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + option + " " + MultilingualOperation.GetTransText("802.1x Settings"));
                    }

                    Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = ResponseCertificateSslAndDot802;
                    // Devices that pass the version check for 2.5.9 get the chosen certificate
                    // names and false. Older ones get the fixed slot names "CACertificate" and
                    // "ClientCertificate" and true.
                    if (device.CheckUpperSunapiVersion("2.5.9"))
                        device.Set802Dot1x(data, Program.DMProject.Data802Dot1x.Interfacename, CaCertName, CilentCertName, false, callback);
                    else
                        device.Set802Dot1x(data, Program.DMProject.Data802Dot1x.Interfacename, "CACertificate", "ClientCertificate", true, callback);
                }
            });
        }

        /// <summary>
        /// Single callback for every device request, and also called directly to skip steps. It
        /// moves SettingProcess one step on Success and on failure writes the row result, counts
        /// the failure or starts the 250/251 refresh. The current SettingProcess decides what a
        /// response means.
        /// </summary>
        public void ResponseCertificateSslAndDot802(RemoteDevice device, string resultMessage, object arg)
        {
            // Device callbacks can arrive on other threads; the call is re-sent to the UI thread
            // so the state machine and the grid run there.
            if (radTargetList.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject m_callback = ResponseCertificateSslAndDot802;
                Invoke(m_callback, device, resultMessage, arg);
                return;
            }
            Console.WriteLine(String.Format("[ResponseCertificateSslAndDot802] :: {0} / process : {1}", resultMessage, CertificateManagementForm.SettingProcess));
            // The row is found by MAC address. If there is no row, or it has no result cell, the
            // response is ignored and SettingProcess is not changed.
            GridViewRowInfo rowInfo = CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress);
            string msg = "";
            // arg must be a string or null; the direct calls pass null or the "Insert ..."
            // messages from WorkProcess.
            if (arg != null)
            {
                msg = (string)arg;
            }
            Console.WriteLine(device.Network.IPAddress + " 장비 응답 받음 :: msg = " + msg);
            if (rowInfo != null && rowInfo.Cells[6] != null)
            {
                // Anything other than "Success" goes to the failure branch below, which checks
                // "LoginFail" first.
                if (resultMessage.Equals("Success"))
                {
                    // State 100 follows a CA delete, or a direct call from WorkProcess with an
                    // insert message. The DM install is chosen when the message asks for it or
                    // CaCertName is the project root's common name. SET is chosen by its message
                    // or fixed name. If neither matches, the state stays at 100.
                    if (CertificateManagementForm.SettingProcess == 100) // DM Root or SET Root
                    {
                        if (msg.Equals("Insert DM Root") || CaCertName.Equals(Program.DMProject.DataCertificate.CaCertCommonName))
                        {
                            Console.WriteLine("DM CA 인증서 삽입 요청");
                            CertificateManagementForm.SettingProcess = 101;
                            InstallCertificateSsl(device, CertificateManagementForm.CertType.CA_DM);
                        }
                        else if (msg.Equals("Insert SET Root")  || CaCertName.Equals("HV_802_Root_Certificate"))
                        {
                            // The SET install reads its file from Data802Dot1x.CaCertPath.
                            Console.WriteLine("SET CA 인증서 삽입 요청");
                            CertificateManagementForm.SettingProcess = 101;
                            InstallCertificateSsl(device, CertificateManagementForm.CertType.CA_Setting);
                        }
                    }
                    else if (CertificateManagementForm.SettingProcess == 101)
                    {
                        // State 101 decides how the client certificate is handled. The file paths
                        // are cleared so that files from the previous device are not installed
                        // again.
                        ClientCrtFile = "";
                        ClientKeyFile = "";
                        Console.WriteLine("클라이언트 인증서 체크");
                        // Device Manager mode: devices with named certificates (a positive
                        // MaxCertificates) use a fixed DM client name, others the generic slot
                        // name. The files are produced later in state 102.
                        if (Program.DMProject.Data802Dot1x.DmCertUse)
                        {
                            if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
                            {
                                if (device.Attributes.Security.Limit.MaxCertificates.Value > 0)
                                {
                                    CilentCertName = "HV_DM_Client_Certificate";
                                }
                                else
                                {
                                    CilentCertName = "ClientCertificate";
                                }
                            }
                            else
                            {
                                CilentCertName = "ClientCertificate";
                            }
                        }
                        else
                        {
                            string itemFileName = Program.DMProject.Data802Dot1x.ClientCertPath;
                            string itemFileName2 = Program.DMProject.Data802Dot1x.ClientKeyPath;
                            // SET mode with either path missing: no client install. The device's
                            // default client certificate name, or an empty name, is used, and the
                            // run jumps straight to 105.
                            if (string.IsNullOrEmpty(itemFileName) ||  string.IsNullOrEmpty(itemFileName2))
                            {
                                Console.WriteLine("SET 인증서 사용 > 클라이언트 인증서 설정 없음");
                                string defaultClientCert = CertFunction.GetDefaultClientCertificateName(device);
                                if (string.IsNullOrEmpty(defaultClientCert))
                                    defaultClientCert = "";
                                CilentCertName = defaultClientCert;
                                CertificateManagementForm.SettingProcess = 105;

                                ResponseCertificateSslAndDot802(device, "Success", null);

                                return;
                            }
                            else 
                            {
                                // Both SET files must exist before their paths are used. If either
                                // is missing, the run takes the same default name route.
                                if (File.Exists(itemFileName) && File.Exists(itemFileName2))
                                {
                                    Console.WriteLine("SET 인증서 사용 > 파일 있음");
                                    CilentCertName = "HV_802_Client_Certificate";
                                    ClientCrtFile = itemFileName;
                                    ClientKeyFile = itemFileName2;
                                }
                                else
                                {
                                    Console.WriteLine("SET 인증서 사용 > 클라이언트 인증서 설정 파일 없음");
                                    string defaultClientCert = CertFunction.GetDefaultClientCertificateName(device);
                                    if (string.IsNullOrEmpty(defaultClientCert))
                                        defaultClientCert = "";
                                    CilentCertName = defaultClientCert;
                                    CertificateManagementForm.SettingProcess = 105;

                                    ResponseCertificateSslAndDot802(device, "Success", null);

                                    return;
                                }
                            }
                        }

                        // A client certificate with the chosen name already on the device is kept
                        // when the keep option is set. Otherwise it is replaced, unless HTTPS is
                        // using a certificate.
                        if (CertFunction.CheckClientCertificate_In_Deivce(device, CilentCertName))
                        {
                            Console.WriteLine("장치 내 클라이언트 인증서 있음");
                            if (keepRadioButton.Checked)
                            {
                                Console.WriteLine("바로 적용");
                                CertificateManagementForm.SettingProcess = 105;
                                ResponseCertificateSslAndDot802(device, "Success", null);
                            }
                            else
                            {
                                // The existing client certificate is deleted only when HTTPS uses
                                // no certificate or a name containing "default"; otherwise the
                                // device fails without a delete.
                                if (string.IsNullOrEmpty(device.Security.SSL.CertificateInUse) || device.Security.SSL.CertificateInUse.Contains("default"))
                                {
                                    Console.WriteLine("HTTPS 사용중인 Client 인증서 없음");
                                    Console.WriteLine("Client 인증서 삭제 요청");
                                    // After the delete, SET files go straight to install (103);
                                    // without files, a new certificate is generated first (102).
                                    if (!string.IsNullOrEmpty(ClientCrtFile) && !string.IsNullOrEmpty(ClientKeyFile))
                                        CertificateManagementForm.SettingProcess = 103;
                                    else
                                        CertificateManagementForm.SettingProcess = 102;

                                    SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Deleting a client certificate"));
                                    DeleteCertificateSsl(device, CilentCertName, CertificateManagementForm.CertType.Client);
                                }
                                else
                                {
                                    Console.WriteLine("HTTPS Client 인증서 사용중 삭제 실패");
                                    CertificateManagementForm.SettingProcess = -1;
                                    failCnt++;
                                    SetResult(rowInfo, $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("Using Client Certificates with HTTPS")}");
                                }
                            }
                        }
                        else // Client Certificate 없음
                        {
                            // No certificate with that name: the device fails if its client
                            // certificate store is full, for example MaxCertificates 4 with 4
                            // installed.
                            if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
                            {
                                if (device.Attributes.Security.Limit.MaxCertificates.Value == CertFunction.GetClientCertificateCount(device))
                                {
                                    SetResult(rowInfo,
                                        $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("Maximum number of client certificate")}");

                                    CertificateManagementForm.SettingProcess = -1;
                                    failCnt++;
                                    return;
                                }
                            }

                            // Device Manager mode generates a new certificate (102); SET mode
                            // installs the files chosen above (103).
                            if (Program.DMProject.Data802Dot1x.DmCertUse)
                            {
                                Console.WriteLine("HTTPS Client 인증서 생성");
                                CertificateManagementForm.SettingProcess = 102;
                                ResponseCertificateSslAndDot802(device, "Success", null);
                            }
                            else
                            {
                                Console.WriteLine("HTTPS Client SET 인증서 삽입");
                                CertificateManagementForm.SettingProcess = 103;
                                ResponseCertificateSslAndDot802(device, "Success", null);
                            }
                        }
                    }
                    else if (CertificateManagementForm.SettingProcess == 102)
                    {
                        // State 102 generates the client certificate locally. It also follows a
                        // successful client delete when no SET files are set.
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Generating a client certificate"));

                        Console.WriteLine("device.HostName : " + device.Network.HostName);
                        string commonName;
                        // Option 0 uses the IP address as the common name; any other value uses
                        // the host name.
                        if (Program.DMProject.DataCertificate.ClientCertCommonNameOption == 0)
                        {
                            commonName = device.Network.IPAddress;
                        }
                        else
                        {
                            commonName = device.Network.HostName;
                        }
                        ClientCommonName = commonName;
                        // Generation fills ClientCrtFile and ClientKeyFile; on failure the device
                        // fails with no request sent.
                        if (!GenerateClientCertificate(device, ClientCommonName, RootPassword, out ClientCrtFile, out ClientKeyFile))
                        {
                            CertificateManagementForm.SettingProcess = -1;
                            failCnt++;
                            SetResult(rowInfo, $"{MultilingualOperation.GetTransText("Fail")} : {MultilingualOperation.GetTransText("Generating a client certificate")}");
                            return;
                        }
                        else
                        {
                            Console.WriteLine("인증서 생성 완료");
                            // Continues at once with a direct call, so the install starts without
                            // waiting for a device response.
                            CertificateManagementForm.SettingProcess = 103;

                            ResponseCertificateSslAndDot802(device, "Success", null);
                        }
                    }
                    else if (CertificateManagementForm.SettingProcess == 103)
                    {
                        // State 103 installs the client certificate; InstallCertificateSsl sets
                        // the final next state, 105 or 104.
                        Console.WriteLine("Client 인증서 삽입 요청");
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Installing client certificate"));
                        CertificateManagementForm.SettingProcess = 105;
                        InstallCertificateSsl(device, CertificateManagementForm.CertType.Client, ClientCrtFile, ClientKeyFile);
                    }
                    else if (CertificateManagementForm.SettingProcess == 104)
                    {
                        // State 104 follows a slot install of the certificate and installs the
                        // matching private key.
                        Console.WriteLine("Client Key 삽입 요청");
                        CertificateManagementForm.SettingProcess = 105;
                        InstallCertificateSsl(device, CertificateManagementForm.CertType.Client_Key, ClientCrtFile, ClientKeyFile);
                    }
                    else if (CertificateManagementForm.SettingProcess == 105)
                    {
                        // Generated files are deleted from disk once installed, but only in Device
                        // Manager mode; SET files stay where they are. A failed delete is logged
                        // and the run goes on.
                        if (Program.DMProject.Data802Dot1x.DmCertUse)
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(ClientCrtFile) && File.Exists(ClientCrtFile))
                                    File.Delete(ClientCrtFile);

                                if (!string.IsNullOrEmpty(ClientKeyFile) && File.Exists(ClientKeyFile))
                                    File.Delete(ClientKeyFile);
                            }
                            catch (Exception ex)
                            {
                                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "][ResponseCertificateSslAndDot802][Exception] " + ex.ToString());
                                Console.WriteLine(ex);
                            }
                        }

                        Console.WriteLine("GetPWRsaKey 요청");
                        // State 200 is reached both here after certificate work and directly when
                        // disabling or in the empty in-use pre-step.
                        CertificateManagementForm.SettingProcess = 200;
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Get PWRsaKey information"));
                        GetPWRsaKey(device);
                    }
                    else if (CertificateManagementForm.SettingProcess == 200)
                    {
                        // Reduces the key to bare base64 by removing the PEM markers, a
                        // "PublicKey=" prefix, newlines and spaces. For example
                        // "PublicKey=-----BEGIN PUBLIC KEY-----\nAB CD\n-----END PUBLIC KEY-----"
                        // becomes "ABCD".
                        if (device.PasswordRsaKey != "")
                        {
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace("PublicKey=", "");
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----BEGIN RSA PUBLIC KEY-----", "");
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----END RSA PUBLIC KEY-----", "");
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----BEGIN PUBLIC KEY-----", "");
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace("-----END PUBLIC KEY-----", "");
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace("\n", "");
                            device.PasswordRsaKey = device.PasswordRsaKey.Replace(" ", "");
                        }
                        string option = SetEnable ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + option + " " + MultilingualOperation.GetTransText("802.1x Settings"));
                        // Set before the request, so the write response is read as state 301.
                        CertificateManagementForm.SettingProcess = 301;
                        Set802Dot1x(device, SetEnable);
                    }
                    else if (CertificateManagementForm.SettingProcess == 201)
                    {
                        // State 201 follows the read-back of 802.1X. After the pre-step it starts
                        // the real work for the same device; otherwise it marks the device
                        // complete and goes on to read HTTPS data.
                        if (isChangeUseInCert)
                        {
                            Console.WriteLine("ClientCertificateInUse, CACertificateInUse 변경 완료");
                            isChangeUseInCert = false;
                            WorkProcess(device);
                        }
                        else
                        {
                            SetResult(CertFunction.SearchRowInfo(radTargetList, device.Network.MacAddress),
                                SetEnable ? $"{MultilingualOperation.GetTransText("Enable")} {MultilingualOperation.GetTransText("Complete")}" : $"{MultilingualOperation.GetTransText("Disable")} {MultilingualOperation.GetTransText("Complete")}");
                            ModifyDataGridViewRow(device);

                            // Read only for the console log.
                            bool searchInUse = device.Security.Data802Dot1x.Enable;
                            Console.WriteLine(searchInUse.ToString());

                            Console.WriteLine("HTTPS Info 요청");
                            // The success count is not raised yet; it waits for the HTTPS read
                            // (202) and the CA read (203).
                            CertificateManagementForm.SettingProcess = 202;
                            GetDeviceHttpInfo(device);
                        }
                    }
                    else if (CertificateManagementForm.SettingProcess == 202)
                    {
                        // State 202 logs the client certificates the device reports and asks for
                        // the CA list.
                        Console.WriteLine("HTTPS 정보 가져오기 성공");
                        foreach (Common.HttpCertificateData cert in device.Security.SSL.ClientCertificateList)
                            Console.WriteLine("Client Cert Name : " + cert.CertificateName);

                        Console.WriteLine("Ca Cert 정보 요청");
                        CertificateManagementForm.SettingProcess = 203;
                        GetCaCertificateInfo(device);
                    }
                    else if (CertificateManagementForm.SettingProcess == 203)
                    {
                        // State 203 is the last success step: the row is refreshed, SettingProcess
                        // is freed and the device counts as a success.
                        Console.WriteLine("Ca Certificate 목록 정보 가져오기 성공");
                        foreach (Common.HttpCertificateData cert in device.Security.SSL.CACertificateList)
                            Console.WriteLine("Ca Cert Name : " + cert.CertificateName);

                        ModifyDataGridViewRow(device);
                        CertificateManagementForm.SettingProcess = -1;
                        successCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 250)
                    {
                        // State 250 is the first refresh after a failure; it logs the CA list and
                        // asks for HTTPS data.
                        Console.WriteLine("Ca Certificate 목록 정보 가져오기 성공");
                        foreach (Common.HttpCertificateData cert2 in device.Security.SSL.CACertificateList)
                            Console.WriteLine("Ca Cert Name : " + cert2.CertificateName);

                        Console.WriteLine("[Fail 이후]HTTPS Info 요청");
                        CertificateManagementForm.SettingProcess = 251;
                        GetDeviceHttpInfo(device);
                    }
                    else if (CertificateManagementForm.SettingProcess == 251)
                    {
                        // State 251 ends a failed device: the row is refreshed with the device's
                        // current certificates and the failure is counted.
                        Console.WriteLine("HTTPS 정보 가져오기 성공");
                        foreach (Common.HttpCertificateData cert in device.Security.SSL.ClientCertificateList)
                            Console.WriteLine("Client Cert Name : " + cert.CertificateName);

                        ModifyDataGridViewRow(device);
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 301)
                    {
                        // State 301 follows a successful 802.1X write and requests the settings
                        // back for state 201.
                        Console.WriteLine("IEEEInfo 요청");
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Request") + " : " + MultilingualOperation.GetTransText("Get IEEE 802.1x information"));
                        CertificateManagementForm.SettingProcess = 201;
                        GetDeviceIEEEInfo(device);
                    }
                }
                else
                {
                    // A login failure ends the device in any state, without a refresh.
                    if (resultMessage.Equals("LoginFail"))
                    {
                        SetResult(rowInfo, $"{MultilingualOperation.GetTransText("Fail")} : LoginFail");
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 100)
                    {
                        // The CA delete or insert step in state 100 failed; the device fails
                        // without a refresh.
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Deleting a CA certificate"));
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 101)
                    {
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Installing CA certificate"));
                        Console.WriteLine(string.Format("[Fail] SettingProcess:{0} / GetCaCertificateInfo 요청", CertificateManagementForm.SettingProcess));
                        // Failures at 101 to 105 first reread the CA list (250) and then
                        // HTTPS info (251), so the row shows the device's real certificates. The
                        // failure is counted only at 251.
                        CertificateManagementForm.SettingProcess = 250;
                        GetCaCertificateInfo(device);
                    }
                    else if (CertificateManagementForm.SettingProcess == 102 || CertificateManagementForm.SettingProcess == 103)
                    {
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Deleting a client certificate"));
                        Console.WriteLine(string.Format("[Fail] SettingProcess:{0} / GetCaCertificateInfo 요청", CertificateManagementForm.SettingProcess));
                        CertificateManagementForm.SettingProcess = 250;
                        GetCaCertificateInfo(device);
                    }
                    else if (CertificateManagementForm.SettingProcess == 104 || CertificateManagementForm.SettingProcess == 105)
                    {
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Installing client certificate"));
                        Console.WriteLine(string.Format("[Fail] SettingProcess:{0} / GetCaCertificateInfo 요청", CertificateManagementForm.SettingProcess));
                        CertificateManagementForm.SettingProcess = 250;
                        GetCaCertificateInfo(device);
                    }
                    else if (CertificateManagementForm.SettingProcess == 200)
                    {
                        // The RSA key could not be read; the device fails and 802.1X is not
                        // written.
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get PWRsaKey information"));
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 201)
                    {
                        // Reading 802.1X back failed, even though the write was accepted; the
                        // device counts as a failure.
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get IEEE 802.1x information"));
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 202 || CertificateManagementForm.SettingProcess == 251)
                    {
                        // An HTTPS read failed, in the success path (202) or in the refresh after
                        // a failure (251); either way the device fails.
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get HTTPS information"));
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 203 || CertificateManagementForm.SettingProcess == 250)
                    {
                        // A CA list read failed, in the success path (203) or in the refresh after
                        // a failure (250).
                        SetResult(rowInfo, MultilingualOperation.GetTransText("Fail") + " : " + MultilingualOperation.GetTransText("Get CA certificate information"));
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                    else if (CertificateManagementForm.SettingProcess == 301)
                    {
                        // The device rejected the 802.1X write.
                        string option = SetEnable ? MultilingualOperation.GetTransText("Enable") : MultilingualOperation.GetTransText("Disable");
                        SetResult(rowInfo, $"{MultilingualOperation.GetTransText("Fail")} : {option} {MultilingualOperation.GetTransText("802.1x Settings")}");
                        CertificateManagementForm.SettingProcess = -1;
                        failCnt++;
                    }
                }
            }
        }

        /// <summary>
        /// Issues a client certificate signed by the project's root and returns true only when both
        /// the .crt and the .key file exist afterwards. The out paths are set whenever the
        /// generator reports success, even when this method then returns false.
        /// </summary>
        private bool GenerateClientCertificate(RemoteDevice device, string commonName, string password, out string crtFile, out string keyFile)
        {
            // The out values start empty, so callers see empty paths when a stop is requested or
            // generation fails.
            crtFile = string.Empty;
            keyFile = string.Empty;

            if (CertificateManagementForm.forceStop)
            {
                return false;
            }

            // Files are written to a Certificate folder next to the running assembly.
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Certificate\\";

            int commonNameOption = Program.DMProject.DataCertificate.ClientCertCommonNameOption;

            // Receives the issuer and root common name, the root password, the common name option
            // and value, the device IP, the output folder and the validity period from the
            // project.
            if (certController.GenerateClientCert(Program.DMProject.DataCertificate.CaCertIssuerName, Program.DMProject.DataCertificate.CaCertCommonName, password, commonNameOption, commonName, device.Network.IPAddress, path, Program.DMProject.DataCertificate.ClientCertValidityPeriod))
            {
                string name = path + device.Network.IPAddress;
                crtFile = name + ".crt";
                keyFile = name + ".key";

                if (File.Exists(crtFile) && File.Exists(keyFile))
                {
                    Console.WriteLine("device.HostName : " + device.Network.HostName + " 인증서, 키 발행 성공");

                    Console.WriteLine("[발행 인증서 정보 저장]");
                    return true;
                }
                else
                {
                    Console.WriteLine("클라이언트 인증서 파일 없음");
                }
            }
            return false;
        }

        /// <summary>
        /// Writes a status text into column 6 of a row from any thread; a null row is ignored.
        /// </summary>
        private void SetResult(GridViewRowInfo row, string result)
        {
            if (row == null)
            {
                return;
            }
            try
            {
                // Worker threads and tasks call this, so it re-sends itself to the UI thread with
                // Invoke and waits for it to finish.
                if (InvokeRequired)
                {
                    Common.DelegateCallback2RemoteGridViewRowInfoAndstring callback = SetResult;
                    Invoke(callback, row, result);
                }
                else
                {
                    Console.WriteLine("[SetResult] :: " + result);

                    if (row.Cells[6] != null)
                    {
                        // Begin and end update let the CellFormatting handler run again, so the
                        // new text gets its colour, such as red for "Fail : ".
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
        /// <summary>
        /// Stops and drops the timer, so no more queued rows start. Requests already sent still
        /// call back into the form.
        /// </summary>
        public void FormClose()
        {
            if (workTimer != null)
            {
                workTimer.Stop();
                workTimer.Dispose();
                workTimer = null;
                Console.WriteLine("[IEEE FormClose] :: workTimer > null");
            }
        }
        /// <summary>
        /// Ends the check box edit as soon as its value changes, so column 0 holds the new bool
        /// before SetIEEE_Setting or the filters read it.
        /// </summary>
        private void radTargetList_ValueChanged(object sender, EventArgs e)
        {
            if (radTargetList.ActiveEditor is RadCheckBoxEditor)
            {
                radTargetList.EndEdit();
            }
        }
        /// <summary>
        /// Locks (true) or unlocks (false) the selection column and each of its cells. It is called
        /// from the UI thread in SetIEEE_Setting and from the timer, and uses Invoke when called
        /// from any other thread.
        /// </summary>
        private void SetCheckBoxReadOnly(bool isEnable)
        {
            if (InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    foreach (GridViewRowInfo row in radTargetList.Rows)
                    {
                        if (radTargetList.Columns[0] != null && row.Cells[0] != null)
                        {
                            radTargetList.Columns[0].ReadOnly = isEnable;
                            row.Cells[0].ReadOnly = isEnable;
                        }
                    }
                }));
                return;
            }
            foreach (GridViewRowInfo row in radTargetList.Rows)
            {
                if (radTargetList.Columns[0] != null && row.Cells[0] != null)
                {
                    radTargetList.Columns[0].ReadOnly = isEnable;
                    row.Cells[0].ReadOnly = isEnable;
                }
            }
        }

        /// <summary>
        /// Double-clicking the client certificate column (4) or the CA certificate column (5) opens
        /// that certificate for the current row; other columns do nothing.
        /// </summary>
        private void radTargetList_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
                return;

            if (e.ColumnIndex == 4)
            {
                ViewCertificate("client");
            }
            else if (e.ColumnIndex == 5)
            {
                ViewCertificate("ca");
            }
        }

        /// <summary>
        /// 인증서 보기
        /// </summary>
        /// <param name="type"> client / ca </param>
        private void ViewCertificate(string type)
        {
            // Opens a certificate only when no device is in progress, the row shows Enable and
            // certificate details are stored on it. Index 0 of the details array is the client
            // certificate and index 1 the CA certificate.
            if (radTargetList.CurrentRow != null)
            {
                if (CertificateManagementForm.SettingProcess == -1
                     && radTargetList.CurrentRow.Cells[3] != null 
                     && radTargetList.CurrentRow.Cells[3].Value != null
                     && radTargetList.CurrentRow.Cells[3].Value.ToString().Equals(MultilingualOperation.GetTransText("Enable"))
                     && radTargetList.CurrentRow.Tag != null)
                {
                    CertificateInfomation[] infomations = radTargetList.CurrentRow.Tag as CertificateInfomation[];
                    CertificateInfomation siginfomation = null;
                    if (infomations != null)
                    {
                        if (type.Equals("client"))
                        {
                            if(infomations[0] != null)
                                siginfomation = infomations[0];
                        }
                        else if (type.Equals("ca"))
                        {
                            if (infomations[1] != null)
                                siginfomation = infomations[1];
                        }

                        if (siginfomation != null)
                        {
                            // Opened as a modal dialog and disposed when it closes.
                            using (CertificateViewForm subForm = new CertificateViewForm(siginfomation))
                            {
                                subForm.ShowDialog();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the two view items only for rows that show Enable; the items call the same
        /// ViewCertificate as a double-click. CurrentRow is dereferenced with no null check, so a
        /// current row must exist here.
        /// </summary>
        private void radTargetList_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            if (radTargetList.CurrentRow.Cells[3] != null
                                && radTargetList.CurrentRow.Cells[3].Value != null
                                && radTargetList.CurrentRow.Cells[3].Value.ToString().Equals(MultilingualOperation.GetTransText("Enable")))
            {
                RadMenuItem viewClient = new RadMenuItem() { Text = MultilingualOperation.GetTransText("View Client certificate") };
                viewClient.Click += ClientView_Click;
                RadMenuItem viewCa = new RadMenuItem() { Text = MultilingualOperation.GetTransText("View CA certificate") };
                viewCa.Click += CaView_Click;

                e.ContextMenu.Items.Add(viewClient);
                e.ContextMenu.Items.Add(viewCa);
            }
        }

        private void ClientView_Click(object sender, EventArgs e)
        {
            ViewCertificate("client");
        }

        private void CaView_Click(object sender, EventArgs e)
        {
            ViewCertificate("ca");
        }

        /// <summary>
        /// Colours the certificate columns by expiry and the result column by failure. Local
        /// background values are reset when they do not apply, because the grid reuses cell
        /// elements between rows.
        /// </summary>
        private void radTargetList_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "columnClientCert" || e.CellElement.ColumnInfo.Name == "columnCaCert")
            {
                // Read as (not null and "-") or empty: a "-" or empty value gets the default
                // background.
                if (e.CellElement.Value != null && ((string)e.CellElement.Value).Equals("-") || string.IsNullOrEmpty((string)e.CellElement.Value))
                {
                    e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
                else
                {
                    // 인증서 유효기간
                    if (e.Row.Tag != null)
                    {
                        // The row Tag is read as an array with the client certificate at 0 and the
                        // CA certificate at 1; any other type resets the colour.
                        CertificateInfomation[] infomations = e.Row.Tag as CertificateInfomation[];
                        if (infomations != null)
                        {
                            try
                            {
                                string validto = "";
                                if (e.CellElement.ColumnInfo.Name == "columnClientCert" && infomations[0] != null)
                                { validto = infomations[0].ValidTo; }
                                else if (e.CellElement.ColumnInfo.Name == "columnCaCert" && infomations[1] != null)
                                { validto = infomations[1].ValidTo; }
                                else
                                { return; }

                                if (string.IsNullOrEmpty(validto)) { return; }
                                // Parsed with the current culture. A date that does not parse
                                // throws, the catch below swallows it, and the cell keeps its
                                // earlier colour.
                                DateTime expireTime = DateTime.Parse(validto);

                                // Project setting for how many days before expiry IsCertValid
                                // reports WARNING (yellow) instead of OK; EXPIRATION gives red.
                                int alarmDays = Program.DMProject.DataCertificate.CertExpireAlarmDays;

                                SSLcertificateWrapper.CertificateResult expireResult = certController.IsCertValid(expireTime, alarmDays);
                                if (expireResult == SSLcertificateWrapper.CertificateResult.OK)
                                {
                                    e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                                }
                                else if (expireResult == SSLcertificateWrapper.CertificateResult.WARNING)
                                {
                                    e.CellElement.ToolTipText = MultilingualOperation.GetTransText("The validity period of the certificate is nearing.");
                                    e.CellElement.BackColor = Color.Yellow;
                                }
                                else if (expireResult == SSLcertificateWrapper.CertificateResult.EXPIRATION)
                                {
                                    e.CellElement.ToolTipText = MultilingualOperation.GetTransText("The certificate validity period has expired.");
                                    e.CellElement.BackColor = Color.Red;
                                }
                                else
                                {
                                    e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                                }
                            }
                            catch
                            {

                            }
                        }
                        else
                        {
                            e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                            return;
                        }
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "columnResult")
            {
                // Result texts containing the translated "Fail" followed by " : " are drawn red;
                // other texts, including Pass, Request and Complete, use the default background.
                if (e.CellElement.Value != null && ((string)e.CellElement.Value).Equals("-") || string.IsNullOrEmpty((string)e.CellElement.Value))
                {
                    e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                }
                else // Pass, 음영 필요 X
                {
                    if (((GridViewCellEventArgsBase)e).Row.Cells[6] != null && ((GridViewCellEventArgsBase)e).Row.Cells[6].Value != null && !((string)((GridViewCellEventArgsBase)e).Row.Cells[6].Value).Equals("-") && !string.IsNullOrEmpty((string)((GridViewCellEventArgsBase)e).Row.Cells[6].Value))
                    {
                        
                        if (((string)((GridViewCellEventArgsBase)e).Row.Cells[6].Value).Contains($"{MultilingualOperation.GetTransText("Fail")} : "))
                        {
                            e.CellElement.BackColor = Color.Red;
                        }
                        else
                        {
                            
                            e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                        }
                    }
                }
            }
        }

        private void TranslateFormLanguage()
        {
            // Column indexes follow the designer order; column 0 is the check box and keeps no
            // text. The 802.1X header is not translated.
            radTargetList.Columns[1].HeaderText = MultilingualOperation.GetTransText("Target IP");
            radTargetList.Columns[2].HeaderText = MultilingualOperation.GetTransText("MAC Address");
            radTargetList.Columns[3].HeaderText = "IEEE 802.1x";
            radTargetList.Columns[4].HeaderText = MultilingualOperation.GetTransText("Client certificate");
            radTargetList.Columns[5].HeaderText = MultilingualOperation.GetTransText("CA certificates");
            radTargetList.Columns[6].HeaderText = MultilingualOperation.GetTransText("Result");

            enableLabel.Text = MultilingualOperation.GetTransText("Enable : Use IEEE 802.1x and apply the set CA and client certificate.") + "\n  " + MultilingualOperation.GetTransText("(If you have not set a certificate to use, it will be set as the default certificate.)");
            existLabel.Text = MultilingualOperation.GetTransText("When using Device Manager's certificate, if Device Manager CA and Client certificates exist in the device.");
            newRadioButton.Text = MultilingualOperation.GetTransText("Install the certificate after deleting the existing certificate");
            keepRadioButton.Text = MultilingualOperation.GetTransText("Use an existing certificate");

            checkboxLabel.Text = MultilingualOperation.GetTransText("Device Selection Filter") + " : " + MultilingualOperation.GetTransText("Select the devices for the checked filter.");
            CheckBox_Disable.Text = MultilingualOperation.GetTransText("Disable");
            CheckBox_Enable.Text = MultilingualOperation.GetTransText("Enable");
        }

        /// <summary>
        /// Checks or unchecks every row that shows Enable to match this filter box. The change is
        /// ignored while a device is in progress or rows are queued, but the box itself still
        /// toggles.
        /// </summary>
        private void CheckBox_Enable_CheckedChanged(object sender, EventArgs e)
        {
            if (CertificateManagementForm.SettingProcess == -1 && GetIEEESettingRequestQueueCount() == 0)
            {
                foreach (GridViewRowInfo row in radTargetList.Rows)
                {
                    if (row.Cells[3] != null && row.Cells[0] != null && row.Cells[3].Value != null && ((string)row.Cells[3].Value).Equals(MultilingualOperation.GetTransText("Enable")))
                    {
                        row.Cells[0].Value = CheckBox_Enable.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the Enable filter, for rows whose column 3 shows the translated Disable.
        /// </summary>
        private void CheckBox_Disable_CheckedChanged(object sender, EventArgs e)
        {
            if (CertificateManagementForm.SettingProcess == -1 && GetIEEESettingRequestQueueCount() == 0)
            {
                foreach (GridViewRowInfo row in radTargetList.Rows)
                {
                    if (row.Cells[3] != null && row.Cells[0] != null && row.Cells[3].Value != null && ((string)row.Cells[3].Value).Equals(MultilingualOperation.GetTransText("Disable")))
                    {
                        row.Cells[0].Value = CheckBox_Disable.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components. The timer is not in that container; FormClose stops
        /// and disposes it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The order of the seven columns added to MasterTemplate sets the cell
        /// indexes 0 to 6 used throughout the form, and column 0 has a header check box that
        /// selects all rows.
        /// </summary>
        private void InitializeComponent()
        {
            GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new GridViewCheckBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            this.fadingRingWaitingBarIndicatorElement1 = new FadingRingWaitingBarIndicatorElement();
            this.enableLabel = new Label();
            this.radTargetList = new RadGridView();
            this.existLabel = new Label();
            this.keepRadioButton = new RadioButton();
            this.newRadioButton = new RadioButton();
            this.checkboxLabel = new Label();
            this.CheckBox_Disable = new CheckBox();
            this.CheckBox_Enable = new CheckBox();
            ((ISupportInitialize)(this.radTargetList)).BeginInit();
            ((ISupportInitialize)(this.radTargetList.MasterTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // fadingRingWaitingBarIndicatorElement1
            // 
            this.fadingRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.fadingRingWaitingBarIndicatorElement1.Name = "fadingRingWaitingBarIndicatorElement1";
            this.fadingRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.fadingRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // enableLabel
            // 
            this.enableLabel.Font = new Font("Tahoma", 9.25F);
            this.enableLabel.Location = new Point(10, 10);
            this.enableLabel.Margin = new Padding(10, 3, 10, 3);
            this.enableLabel.Name = "enableLabel";
            this.enableLabel.Padding = new Padding(5, 0, 0, 0);
            this.enableLabel.Size = new Size(732, 34);
            this.enableLabel.TabIndex = 113;
            this.enableLabel.Text = "* Enable : IEEE 802.1x 사용 및 설정한 CA, Client 인증서 적용 (설정되어 있지 않은 인증서는 기본 인증서로 설정됩니다.)";
            this.enableLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // radTargetList
            // 
            this.radTargetList.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.radTargetList.BackColor = SystemColors.Control;
            this.radTargetList.Cursor = Cursors.Default;
            this.radTargetList.ForeColor = SystemColors.ControlText;
            this.radTargetList.ImeMode = ImeMode.NoControl;
            this.radTargetList.Location = new Point(12, 197);
            // 
            // 
            // 
            this.radTargetList.MasterTemplate.AllowAddNewRow = false;
            this.radTargetList.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.radTargetList.MasterTemplate.AllowColumnReorder = false;
            this.radTargetList.MasterTemplate.AllowDeleteRow = false;
            this.radTargetList.MasterTemplate.AllowDragToGroup = false;
            this.radTargetList.MasterTemplate.AllowRowResize = false;
            this.radTargetList.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            gridViewCheckBoxColumn1.AllowFiltering = false;
            gridViewCheckBoxColumn1.AllowReorder = false;
            gridViewCheckBoxColumn1.AllowSort = false;
            gridViewCheckBoxColumn1.Checked = Telerik.WinControls.Enumerations.ToggleState.On;
            gridViewCheckBoxColumn1.EnableExpressionEditor = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "columnSelectField";
            gridViewCheckBoxColumn1.HeaderCheckBoxAlignment = ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.MaxWidth = 28;
            gridViewCheckBoxColumn1.MinWidth = 28;
            gridViewCheckBoxColumn1.Name = "columnSelect";
            gridViewCheckBoxColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewCheckBoxColumn1.Width = 28;
            gridViewTextBoxColumn1.AllowFiltering = false;
            gridViewTextBoxColumn1.AllowGroup = false;
            gridViewTextBoxColumn1.HeaderText = "Target IP";
            gridViewTextBoxColumn1.MaxWidth = 100;
            gridViewTextBoxColumn1.MinWidth = 100;
            gridViewTextBoxColumn1.Name = "columnIP";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn1.Width = 100;
            gridViewTextBoxColumn2.AllowFiltering = false;
            gridViewTextBoxColumn2.AllowGroup = false;
            gridViewTextBoxColumn2.HeaderText = "MAC";
            gridViewTextBoxColumn2.MaxWidth = 100;
            gridViewTextBoxColumn2.MinWidth = 100;
            gridViewTextBoxColumn2.Name = "columnMAC";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn2.Width = 100;
            gridViewTextBoxColumn3.HeaderText = "IEEE 802.1x";
            gridViewTextBoxColumn3.MinWidth = 70;
            gridViewTextBoxColumn3.Name = "columnIEEE";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn3.Width = 70;
            gridViewTextBoxColumn4.HeaderText = "Client certificate";
            gridViewTextBoxColumn4.MinWidth = 145;
            gridViewTextBoxColumn4.Name = "columnClientCert";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn4.Width = 158;
            gridViewTextBoxColumn5.HeaderText = "CA Certificate";
            gridViewTextBoxColumn5.MinWidth = 145;
            gridViewTextBoxColumn5.Name = "columnCaCert";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn5.Width = 158;
            gridViewTextBoxColumn6.HeaderText = "Result";
            gridViewTextBoxColumn6.MinWidth = 90;
            gridViewTextBoxColumn6.Name = "columnResult";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.TextAlignment = ContentAlignment.MiddleCenter;
            gridViewTextBoxColumn6.Width = 123;
            this.radTargetList.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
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
            this.radTargetList.RightToLeft = RightToLeft.No;
            // 
            // 
            // 
            this.radTargetList.RootElement.ControlBounds = new Rectangle(12, 197, 240, 150);
            this.radTargetList.Size = new Size(732, 271);
            this.radTargetList.TabIndex = 112;
            this.radTargetList.ThemeName = "VisualStudio2012Light";
            this.radTargetList.CellFormatting += new CellFormattingEventHandler(this.radTargetList_CellFormatting);
            this.radTargetList.ValueChanged += new EventHandler(this.radTargetList_ValueChanged);
            this.radTargetList.CellDoubleClick += new GridViewCellEventHandler(this.radTargetList_CellDoubleClick);
            this.radTargetList.ContextMenuOpening += new ContextMenuOpeningEventHandler(this.radTargetList_ContextMenuOpening);
            // 
            // existLabel
            // 
            this.existLabel.Font = new Font("Tahoma", 9.25F);
            this.existLabel.Location = new Point(10, 61);
            this.existLabel.Margin = new Padding(10, 0, 10, 0);
            this.existLabel.Name = "existLabel";
            this.existLabel.Padding = new Padding(5, 0, 0, 0);
            this.existLabel.Size = new Size(732, 23);
            this.existLabel.TabIndex = 118;
            this.existLabel.Text = "* DM 인증서 사용시, 장치 내 DM Root, Client 인증서 존재하는 경우";
            this.existLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // keepRadioButton
            // 
            this.keepRadioButton.AutoEllipsis = true;
            this.keepRadioButton.Font = new Font("Tahoma", 9.25F);
            this.keepRadioButton.Location = new Point(28, 111);
            this.keepRadioButton.Margin = new Padding(3, 0, 3, 3);
            this.keepRadioButton.Name = "keepRadioButton";
            this.keepRadioButton.Size = new Size(714, 25);
            this.keepRadioButton.TabIndex = 117;
            this.keepRadioButton.Text = "기존 인증서 사용";
            this.keepRadioButton.UseVisualStyleBackColor = true;
            // 
            // newRadioButton
            // 
            this.newRadioButton.AutoEllipsis = true;
            this.newRadioButton.Checked = true;
            this.newRadioButton.Font = new Font("Tahoma", 9.25F);
            this.newRadioButton.Location = new Point(28, 86);
            this.newRadioButton.Margin = new Padding(3, 0, 3, 0);
            this.newRadioButton.Name = "newRadioButton";
            this.newRadioButton.Size = new Size(714, 25);
            this.newRadioButton.TabIndex = 116;
            this.newRadioButton.TabStop = true;
            this.newRadioButton.Text = "기존 인증서 삭제 이후 인증서 설치";
            this.newRadioButton.UseVisualStyleBackColor = true;
            // 
            // checkboxLabel
            // 
            this.checkboxLabel.Font = new Font("Tahoma", 9.25F);
            this.checkboxLabel.Location = new Point(10, 143);
            this.checkboxLabel.Margin = new Padding(10, 0, 10, 0);
            this.checkboxLabel.Name = "checkboxLabel";
            this.checkboxLabel.Padding = new Padding(5, 0, 0, 0);
            this.checkboxLabel.Size = new Size(732, 23);
            this.checkboxLabel.TabIndex = 122;
            this.checkboxLabel.Text = "* 장비 선택";
            this.checkboxLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // CheckBox_Disable
            // 
            this.CheckBox_Disable.Font = new Font("Tahoma", 9.25F);
            this.CheckBox_Disable.Location = new Point(28, 169);
            this.CheckBox_Disable.Name = "CheckBox_Disable";
            this.CheckBox_Disable.Padding = new Padding(5, 0, 0, 0);
            this.CheckBox_Disable.Size = new Size(89, 23);
            this.CheckBox_Disable.TabIndex = 121;
            this.CheckBox_Disable.Text = "Disable";
            this.CheckBox_Disable.UseVisualStyleBackColor = true;
            this.CheckBox_Disable.CheckedChanged += new EventHandler(this.CheckBox_Disable_CheckedChanged);
            // 
            // CheckBox_Enable
            // 
            this.CheckBox_Enable.Font = new Font("Tahoma", 9.25F);
            this.CheckBox_Enable.Location = new Point(123, 169);
            this.CheckBox_Enable.Name = "CheckBox_Enable";
            this.CheckBox_Enable.Padding = new Padding(5, 0, 0, 0);
            this.CheckBox_Enable.Size = new Size(89, 23);
            this.CheckBox_Enable.TabIndex = 120;
            this.CheckBox_Enable.Text = "Enable";
            this.CheckBox_Enable.UseVisualStyleBackColor = true;
            this.CheckBox_Enable.CheckedChanged += new EventHandler(this.CheckBox_Enable_CheckedChanged);
            // 
            // CertificateIEEE802Form
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(754, 480);
            this.Controls.Add(this.checkboxLabel);
            this.Controls.Add(this.CheckBox_Disable);
            this.Controls.Add(this.CheckBox_Enable);
            this.Controls.Add(this.existLabel);
            this.Controls.Add(this.keepRadioButton);
            this.Controls.Add(this.newRadioButton);
            this.Controls.Add(this.enableLabel);
            this.Controls.Add(this.radTargetList);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(754, 480);
            this.Name = "CertificateIEEE802Form";
            this.Text = "IEEE 802.1x";
            ((ISupportInitialize)(this.radTargetList.MasterTemplate)).EndInit();
            ((ISupportInitialize)(this.radTargetList)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
