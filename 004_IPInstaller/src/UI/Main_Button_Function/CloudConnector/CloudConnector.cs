/*
 * Shows the devices named by a MAC list in a grid, reads each one's "CloudConnector" app status
 * and cloud organization settings, and in Apply mode writes an Org ID and short name to the
 * checked devices and then reads them back to verify. StartDeviceProcessQueue builds a queue of
 * DeviceProcessInfo items, and ProcessQueueAsync takes them one at a time. For each item,
 * ProcessDeviceAsync starts a chain of device calls. Their callbacks move to the UI thread through
 * BeginInvoke, update the grid, and end in CompleteDeviceProcess, which releases the queue to the
 * next device. Each row's Tag holds a CloudConnectState that the cell formatting and tooltip
 * handlers read. The Info pass runs when the form loads and on refresh; Apply validates the text
 * boxes first and only processes rows that an earlier pass filled in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Text.RegularExpressions;
using IP_Installer.LogManager;
using IP_Installer.Device.IDeviceFunction;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Threading;

namespace IP_Installer.UI.Main_Button_Function.CloudConnector
{
    public class CloudConnector : Form
    {
        /// <summary>
        /// Shared device registry. Every lookup in this form goes by MAC address with FormType.All
        /// and also checks that the device's LoginStatus is Ok.
        /// </summary>
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// MACs handed to the constructor. The grid only gets rows for devices that are logged in,
        /// but the Info pass enqueues every entry here, and ProcessDeviceAsync fails the ones that
        /// can't be reached.
        /// </summary>
        private List<string> _macList;
        
        // 큐 기반 처리를 위한 필드
        private readonly Queue<DeviceProcessInfo> _deviceQueue = new Queue<DeviceProcessInfo>();
        /// <summary>
        /// Guards the queue and the processed counter while the queue is rebuilt and while items
        /// are dequeued.
        /// </summary>
        private readonly object _queueLock = new object();
        /// <summary>
        /// Replaced on every start. It is cancelled when a new run starts and when the form closes.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// The running queue loop. The next start awaits it after cancelling, so two loops don't
        /// drain the same queue.
        /// </summary>
        private Task _queueProcessingTask;
        /// <summary>
        /// Totals read only by UpdateProgress.
        /// </summary>
        private int _totalDeviceCount;
        private int _processedDeviceCount;

        private System.ComponentModel.IContainer components = null;
        private RadGridView GridView_Device;
        private GroupBox groupBox1;
        private Label lbOrgShortNae;
        private Label lbOrgID;
        private TextBox txtOrgShortName;
        private TextBox txtOrgID;
        private Button buttonCancel;
        private Button buttonApply;
        private Button refreshButton;
        
        // 각 장비의 처리 상태를 추적하는 클래스
        public class DeviceProcessInfo
        {
            /// <summary>
            /// Key used by GetRowByMac to find this device's grid row each time a callback arrives.
            /// </summary>
            public string MacAddress { get; set; }
            public DeviceProcessState State { get; set; }
            /// <summary>
            /// Chooses the Apply or Info branch in ProcessDeviceAsync and in the callback handlers,
            /// and decides whether step texts appear in colResult.
            /// </summary>
            public bool IsApplyMode { get; set; }
            /// <summary>
            /// Set by UpdateSetInfo_Queue after a successful write. The next cloud read in
            /// UpdateAPPInfo_Queue then verifies the values instead of writing them again.
            /// </summary>
            public bool IsSettingCompleted { get; set; }
            public DateTime LastUpdateTime { get; set; }
            /// <summary>
            /// One counter shared by the cloud-read retries (up to 5) and the status-check retries
            /// (up to 2). Retries used on the first also count against the second.
            /// </summary>
            public int RetryCount { get; set; }
            public string ErrorMessage { get; set; }
            /// <summary>
            /// ProcessDeviceAsync awaits this after the first device reply. The queue moves to the
            /// next device only when CompleteDeviceProcess sets it, so every path that ends a
            /// device must reach that method.
            /// </summary>
            public TaskCompletionSource<bool> CompletionSource { get; set; }

            public DeviceProcessInfo(string macAddress, bool isApplyMode)
            {
                MacAddress = macAddress;
                State = DeviceProcessState.Pending;
                IsApplyMode = isApplyMode;
                IsSettingCompleted = false;
                LastUpdateTime = DateTime.Now;
                RetryCount = 0;
                ErrorMessage = string.Empty;
                // A fresh source per item. Setting it a second time throws, and the catch in
                // CompleteDeviceProcess absorbs that.
                CompletionSource = new TaskCompletionSource<bool>();
            }
        }

        /// <summary>
        /// Lives in a grid row's Tag. Null flags mean the value is not known or was not checked,
        /// and only true values turn cells red or disable the checkbox.
        /// </summary>
        public class CloudConnectState
        {
            /// <summary>
            /// False once the app is found missing, which makes the formatting handler disable the
            /// row's checkbox. Set true when the device reports an Org ID.
            /// </summary>
            public bool? isSupport { get; set; }
            /// <summary>
            /// True when the Org ID read from the device differs from the text box. Computed only
            /// in Apply mode and reset to null on every successful read.
            /// </summary>
            public bool? isError_ID { get; set; }
            public bool? isError_ShortName { get; set; }
            /// <summary>
            /// The failure message shown as a tooltip over an AppStatus cell that reads "Fail".
            /// </summary>
            public string appStatusToolTip { get; set; }
            /// <summary>
            /// Mirror of the item's current step, copied by UpdateGridViewState.
            /// </summary>
            public DeviceProcessState ProcessState { get; set; }
        }

        /// <summary>
        /// Steps one device passes through. GetStateDisplayMessage turns each step into colResult
        /// text, and Pending maps to an empty string.
        /// </summary>
        public enum DeviceProcessState
        {
            Pending,
            GettingAppInfo,
            StartingApp,
            CheckingAppRunning,
            GettingCloudInfo,
            SettingCloudConnection,
            CheckingStatus,
            Completed,
            Failed
        }

        /// <summary>
        /// InitializeComponent has to run first, because the translation and the grid setup both
        /// use the controls it creates.
        /// </summary>
        public CloudConnector(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            try
            {
                // Assigned before InitGridView, which builds the rows by walking this list.
                _macList = macList;
                InitGridView(GridView_Device);
            }
            catch (Exception ex)
            {
                // A failure while building the grid is only logged, so the form still opens with
                // whatever rows were added.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception : {1}", this.Name, ex));
            }
        }

        /// <summary>
        /// 큐 기반 장비 처리 시작
        /// </summary>
        /// <param name="isApplyMode">Apply 모드 여부</param>
        private async void StartDeviceProcessQueue(bool isApplyMode)
        {
            // 이전 처리가 진행 중인 경우 취소
            if (_cancellationTokenSource != null)
            {
                // Cancelling is not enough by itself. Awaiting the old loop lets it exit before
                // the queue below is cleared. That await can last until the device in progress
                // completes, because the wait on its CompletionSource does not watch the token.
                _cancellationTokenSource.Cancel();
                if (_queueProcessingTask != null)
                {
                    try
                    {
                        await _queueProcessingTask;
                    }
                    catch (OperationCanceledException)
                    {
                        // 취소된 작업은 정상적인 상황
                    }
                }
            }

            // The new token is created before the loop starts, so ProcessQueueAsync and the mode
            // handlers see this run's token.
            _cancellationTokenSource = new CancellationTokenSource();
            
            // 큐 초기화
            lock (_queueLock)
            {
                // Leftover items from a cancelled run are dropped, and the counter restarts at
                // zero.
                _deviceQueue.Clear();
                _processedDeviceCount = 0;

                // Apply takes rows that are checked and have an AppStatus value, so a row only
                // qualifies after an Info pass read it. For example, a checked "Running" row, a
                // checked row never read, and an unchecked "Stopped" row give one queued item.
                if (isApplyMode)
                {
                    // Apply 모드: 선택된 장비 중 AppStatus가 있는 장비만 처리
                    foreach (GridViewDataRowInfo row in GridView_Device.Rows)
                    {
                        // The checkbox cell can hold null until it is first set, so the null test
                        // comes before the bool cast.
                        if (row.Cells["cbSelect"].Value != null &&
                            (bool)row.Cells["cbSelect"].Value == true &&
                            row.Cells["AppStatus"] != null &&
                            row.Cells["AppStatus"].Value != null)
                        {
                            // The MAC comes from the row and not from _macList, so only devices
                            // shown in the grid can reach Apply.
                            string macAddr = row.Cells["MacAddress"].Value.ToString();
                            _deviceQueue.Enqueue(new DeviceProcessInfo(macAddr, true));
                        }
                    }
                }
                else
                {
                    // Info 모드 또는 Retry: macList의 모든 장비 처리
                    foreach (string mac in _macList)
                    {
                        // Every listed MAC is queued, including devices that got no row.
                        // ProcessDeviceAsync fails those quickly, so they don't hold up the queue.
                        _deviceQueue.Enqueue(new DeviceProcessInfo(mac, false));
                    }
                }

                // Read by UpdateProgress. For example, four queued devices make the total 4.
                _totalDeviceCount = _deviceQueue.Count;
            }

            // UI 업데이트
            UpdateUIForProcessing(true);

            // 비동기 큐 처리 시작
            _queueProcessingTask = ProcessQueueAsync(_cancellationTokenSource.Token);
        }

        /// <summary>
        /// 큐에서 장비를 하나씩 가져와서 순차 처리
        /// </summary>
        private async Task ProcessQueueAsync(CancellationToken cancellationToken)
        {
            // The token is checked once per device, between items. A device already started keeps
            // running through its callbacks.
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    DeviceProcessInfo deviceInfo = null;

                    // 큐에서 다음 장비 가져오기
                    lock (_queueLock)
                    {
                        // An empty queue ends the loop normally, and the finally block restores
                        // the buttons and cursor.
                        if (_deviceQueue.Count == 0)
                        {
                            break; // 큐가 비어있으면 종료
                        }
                        // Dequeued under the lock, but processed outside it, so the lock is never
                        // held across an await.
                        deviceInfo = _deviceQueue.Dequeue();
                    }

                    if (deviceInfo != null)
                    {
                        // 실제 장비 처리 시작
                        await ProcessDeviceAsync(deviceInfo, cancellationToken);
                        
                        // 완료된 처리 카운트 증가
                        _processedDeviceCount++;
                        
                        // 처리 완료된 장비 수 UI 업데이트
                        this.BeginInvoke(new Action(() => UpdateProgress()));
                        
                        // 다음 처리 전 짧은 대기
                        await Task.Delay(50, cancellationToken);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                // 사용자 취소로 인한 정상 종료
                this.BeginInvoke(new Action(() =>
                {
                    // Restores the buttons at once on cancel. The finally block posts the same
                    // update again.
                    UpdateUIForProcessing(false);
                }));
            }
            catch (Exception ex)
            {
                // Any other exception is logged, and the remaining queued devices are not
                // processed.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[ProcessQueueAsync] Exception : {0}", ex));
            }
            finally
            {
                // 항상 전체 처리 완료 후 UI 업데이트
                this.BeginInvoke(new Action(() =>
                {
                    // Runs on every exit path, so Apply and refresh are enabled again and the
                    // cursor is reset.
                    UpdateUIForProcessing(false);
                }));
            }
        }

        /// <summary>
        /// 단일 장비를 처리 완료까지 진행
        /// </summary>
        private async Task ProcessDeviceAsync(DeviceProcessInfo deviceInfo, CancellationToken cancellationToken)
        {
            try
            {
                RemoteDevice device;

                // The device is looked up again at processing time, because it may have logged out
                // since the grid was built. A failed lookup or a login status other than Ok ends
                // the device without touching it.
                if (!_deviceManager.GetDevice(deviceInfo.MacAddress, out device, CommonEnum.FormType.All)
                    .Equals(FunctionErrorCode.Success) || !device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                {
                    // In Apply mode this shows "Fail : Device not available" in colResult.
                    CompleteDeviceProcess(deviceInfo, false, "Device not available");
                    return;
                }

                // 상태 업데이트: 앱 정보 가져오기 시작
                await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.GettingAppInfo);

                // Both mode handlers return once the first device reply arrives. The later steps
                // continue in callbacks on other threads, which is why the completion signal is
                // awaited afterwards.
                if (deviceInfo.IsApplyMode)
                {
                    // Apply 모드 처리
                    await ProcessApplyModeAsync(device, deviceInfo, cancellationToken);
                }
                else
                {
                    // Info 모드 처리
                    await ProcessInfoModeAsync(device, deviceInfo, cancellationToken);
                }

                // 완료 신호 대기 (타임아웃 없이 대기)
                await deviceInfo.CompletionSource.Task;
            }
            catch (OperationCanceledException)
            {
                // Reached only when an await that watches the token throws, such as the delay in
                // ProcessInfoModeAsync.
                CompleteDeviceProcess(deviceInfo, false, "Cancelled");
            }
            catch (Exception ex)
            {
                // Any other failure is logged and also ends the device, so the queue keeps going.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[ProcessDeviceAsync] Exception : {0}", ex));
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// Apply 모드 장비 처리
        /// </summary>
        private async Task ProcessApplyModeAsync(RemoteDevice device, DeviceProcessInfo deviceInfo, CancellationToken cancellationToken)
        {
            // Grid rows are read through InvokeAsync because this code can resume off the UI
            // thread.
            GridViewDataRowInfo row = null;
            // Looked up by the MAC the device reports, which matches the MacAddress cell written
            // from the same property in InitGridView.
            await InvokeAsync(() => row = GetRowByMac(GridView_Device, device.Network.MacAddress));

            // No row, or no AppStatus yet, ends the device as failed.
            if (row?.Cells["AppStatus"]?.Value == null)
            {
                CompleteDeviceProcess(deviceInfo, false, "App status not available");
                return;
            }

            string status = "";
            // The raw status text written by UpdateCloudAppCheck_Queue is read back here.
            await InvokeAsync(() => status = row.Cells["AppStatus"].Value.ToString());

            // Compares against the device's own status strings. The translated "Not installed" and
            // "Fail" texts match none of the three, so they fall to the final branch.
            if (status.Equals("Installed") || status.Equals("Stopped"))
            {
                // 앱 시작 필요
                await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.StartingApp);
                // After the start succeeds, StartOpenSdkCallback_Queue re-reads the app info to
                // confirm the app is running before any cloud settings are read.
                await StartOpenSdkAsync(device, deviceInfo, cancellationToken);
            }
            else if (status.Equals("Running"))
            {
                // 바로 cloud connection 설정
                await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.GettingCloudInfo);
                // An app that is already running goes straight to the cloud read, whose handler
                // writes the settings and then verifies them.
                await GetCloudConnectionAsync(device, deviceInfo, cancellationToken);
            }
            else
            {
                // For example, a row left with "Fail" from the Info pass ends here with "Invalid
                // app status".
                CompleteDeviceProcess(deviceInfo, false, "Invalid app status");
            }
        }

        /// <summary>
        /// Info 모드 장비 처리
        /// </summary>
        private async Task ProcessInfoModeAsync(RemoteDevice device, DeviceProcessInfo deviceInfo, CancellationToken cancellationToken)
        {
            // The only token-aware wait in Info mode. Cancelling during it ends the device as
            // "Cancelled".
            await Task.Delay(100, cancellationToken);
            // The app status read starts the Info chain. A running app continues into the cloud
            // read, and then the status check.
            await GetOpenSdkInfoAsync(device, deviceInfo, cancellationToken);
        }

        /// <summary>
        /// 장비 테이블 상태 업데이트
        /// </summary>
        private async Task UpdateDeviceStateAsync(DeviceProcessInfo deviceInfo, DeviceProcessState newState)
        {
            // The state is stored on the calling thread, and the grid is refreshed synchronously
            // through InvokeAsync, so the caller resumes only after the row shows the new step.
            deviceInfo.State = newState;
            deviceInfo.LastUpdateTime = DateTime.Now;
            // UI 업데이트 (메인 스레드에서)
            await InvokeAsync(() => UpdateGridViewState(deviceInfo));
        }

        /// <summary>
        /// 진행률 업데이트
        /// </summary>
        private void UpdateProgress()
        {
            // Guards against dividing by zero when the queue was empty.
            if (_totalDeviceCount > 0)
            {
                var percentage = (double)_processedDeviceCount / _totalDeviceCount * 100;
                Console.WriteLine($"Progress: {_processedDeviceCount}/{_totalDeviceCount} ({percentage:F1}%)");
            }
        }

        /// <summary>
        /// UI 상태 업데이트
        /// </summary>
        private void UpdateUIForProcessing(bool isProcessing)
        {
            // UI 업데이트 (메인 스레드에서)
            if (buttonApply != null)
            {
                // Only Apply and refresh are locked during processing. Close stays available.
                buttonApply.Enabled = !isProcessing;
            }
            if (refreshButton != null)
            {
                refreshButton.Enabled = !isProcessing;
            }
            // Wait cursor while processing and the default cursor otherwise.
            this.Cursor = isProcessing ? Cursors.WaitCursor : Cursors.Default;
        }

        /// <summary>
        /// OpenSDK 정보 조회 (비동기)
        /// </summary>
        private async Task GetOpenSdkInfoAsync(RemoteDevice device, DeviceProcessInfo deviceInfo, CancellationToken cancellationToken)
        {
            // Bridges the device callback to an await. It only signals that a reply arrived, while
            // the device's outcome travels through its CompletionSource.
            var tcs = new TaskCompletionSource<bool>();

            try
            {
                // The reply is handed to a pool thread so the device library's callback returns at
                // once. The handler then posts its grid work to the UI thread.
                FunctionErrorCode result = device.GetOpenSdkInfo((RemoteDevice dev, string msg, object arg) =>
                {
                    // 콜백을 별도 스레드에서 처리하여 비동기성 보장
                    Task.Run(() => UpdateCloudAppCheck_Queue(dev, msg, arg, deviceInfo));
                    // Lets this method return, after which ProcessDeviceAsync waits on the
                    // completion signal.
                    tcs.SetResult(true);
                });
                // A device that doesn't serve the call (a recorder) never calls back: its row is
                // marked as failed and the device ended, so the queue goes on.
                if (!result.Equals(FunctionErrorCode.Success))
                {
                    // The handler posts its work to the UI thread itself. The error code's name is
                    // not "Success", so the row gets "Fail" with that name as its tooltip.
                    UpdateCloudAppCheck_Queue(device, result.ToString(), null, deviceInfo);
                    return;
                }
                // Waits only for the device's reply, not for the work it starts.
                await tcs.Task;
            }
            catch (Exception ex)
            {
                // A throwing device call ends the device with the exception message.
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// OpenSDK 시작 (비동기)
        /// </summary>
        private async Task StartOpenSdkAsync(RemoteDevice device, DeviceProcessInfo deviceInfo, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<bool>();

            try
            {
                // Starts the app by its name on the device. The reply goes to
                // StartOpenSdkCallback_Queue.
                FunctionErrorCode result = device.StartOpenSdk("CloudConnector", (RemoteDevice dev, string msg, object arg) =>
                {
                    // 콜백을 별도 스레드에서 처리하여 비동기성 보장
                    Task.Run(() => StartOpenSdkCallback_Queue(dev, msg, arg, deviceInfo));
                    tcs.SetResult(true);
                });
                if (!result.Equals(FunctionErrorCode.Success))
                {
                    // A refused call ends the device, and the error code's name becomes the
                    // colResult message in Apply mode.
                    CompleteDeviceProcess(deviceInfo, false, result.ToString());
                    return;
                }
                await tcs.Task;
            }
            catch (Exception ex)
            {
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// 클라우드 연결 정보 조회 (비동기)
        /// </summary>
        private async Task GetCloudConnectionAsync(RemoteDevice device, DeviceProcessInfo deviceInfo, CancellationToken cancellationToken)
        {
            var tcs = new TaskCompletionSource<bool>();

            try
            {
                // Used by four paths: Apply with a running app, Info after a running app is found,
                // the "-1" retry, and the re-read after a write. All replies go to
                // UpdateAPPInfo_Queue, which tells them apart by IsApplyMode and
                // IsSettingCompleted.
                FunctionErrorCode result = device.GetCloudConnection((RemoteDevice dev, string msg, object arg) =>
                {
                    // 콜백을 별도 스레드에서 처리하여 비동기성 보장
                    Task.Run(() => UpdateAPPInfo_Queue(dev, msg, arg, deviceInfo));
                    tcs.SetResult(true);
                });
                if (!result.Equals(FunctionErrorCode.Success))
                {
                    // A refused call ends the device with the error code's name.
                    CompleteDeviceProcess(deviceInfo, false, result.ToString());
                    return;
                }
                await tcs.Task;
            }
            catch (Exception ex)
            {
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        #region 큐 기반 콜백 메서드들

        /// <summary>
        /// OpenSDK 정보 조회 완료 콜백 (큐 기반)
        /// </summary>
        public void UpdateCloudAppCheck_Queue(RemoteDevice device, string resultMessage, object arg, DeviceProcessInfo deviceInfo)
        {
            // The catch covers only the call that posts the work. Exceptions thrown inside the
            // posted delegate surface on the UI thread.
            try
            {
                // Everything below runs on the UI thread, because it reads and writes grid rows.
                this.BeginInvoke(new Action(() =>
                {
                    // Null when the device has no row, and then every grid write below is skipped.
                    GridViewDataRowInfo row = GetRowByMac(GridView_Device, device.Network.MacAddress);

                    // Gives the row a CloudConnectState so the casts below and the formatting
                    // handler find one.
                    if (row != null && row.Tag == null)
                    {
                        CloudConnectState cloudConnectState1 = new CloudConnectState();
                        row.Tag = cloudConnectState1;
                    }

                    // Only the exact text "Success" counts as a good reply. Any other text,
                    // including an error code name, takes the failure branch.
                    if (resultMessage.Equals("Success"))
                    {
                        // With no row, the grid updates are skipped but the device still completes
                        // further down.
                        if (row != null)
                        {
                            // The app list is keyed by app name. If the key is missing, the app is
                            // treated as not installed.
                            if (device.OpenSDK.AppList.ContainsKey("CloudConnector"))
                            {
                                if (row.Cells["AppStatus"] != null)
                                {
                                    // The raw status is stored so that ProcessApplyModeAsync can
                                    // compare it with "Installed", "Stopped" and "Running".
                                    row.Cells["AppStatus"].Value = device.OpenSDK.AppList["CloudConnector"].Status;
                                }
                                if (row.Cells["AppVersion"] != null)
                                {
                                    row.Cells["AppVersion"].Value = device.OpenSDK.AppList["CloudConnector"].Version;
                                }

                                // Running returns before CompleteDeviceProcess, so the device
                                // stays open and continues into the cloud info read. Any other
                                // status completes the device further down: as a success in Info
                                // mode, as a failure in Apply mode.
                                if (device.OpenSDK.AppList["CloudConnector"].Status.Equals("Running"))
                                {
                                    // 앱이 실행 중이면 cloud info 조회로 진행
                                    Task.Run(async () =>
                                    {
                                        // Runs off the UI thread so this posted delegate can
                                        // return, and the grid shows the new step before the read.
                                        await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.GettingCloudInfo);

                                        // CancellationToken.None means that cancelling the queue
                                        // does not stop this chain once it has started.
                                        await GetCloudConnectionAsync(device, deviceInfo, CancellationToken.None);
                                    });
                                    return;
                                }
                            }
                            else
                            {
                                // CloudConnector 앱이 설치되지 않음
                                if (row.Cells["AppStatus"] != null)
                                {
                                    // The translated text makes the formatting handler show the
                                    // cell in red bold, and Apply will not accept it as a status.
                                    row.Cells["AppStatus"].Value = MultilingualOperation.GetTransText("Not installed");
                                }

                                // Safe to cast, because the Tag was set at the top of this
                                // delegate for any row found.
                                CloudConnectState cloudConnectState2 = (CloudConnectState)row.Tag;
                                // Makes the formatting handler disable this row's checkbox cell.
                                cloudConnectState2.isSupport = false;
                                row.Tag = cloudConnectState2;

                                // Unchecked and read-only, so neither the header toggle nor Apply
                                // will pick this row. EndEdit commits the value to the cell.
                                if (row.Cells["cbSelect"] != null)
                                {
                                    row.Cells["cbSelect"].ReadOnly = true;
                                    row.Cells["cbSelect"].Value = false;
                                    row.Cells["cbSelect"].EndEdit();
                                }
                            }
                        }

                        // 조회 모드일 때는 여기서 완료. In Apply mode this is the read after the app's
                        // start, and an app that is still not running fails the device.
                        CompleteDeviceProcess(deviceInfo, !deviceInfo.IsApplyMode, MultilingualOperation.GetTransText("CloudConnector app launch failed"));
                    }
                    else
                    {
                        if (row != null)
                        {
                            // The Tag was ensured above, so the check for null only guards rows
                            // that were not found.
                            CloudConnectState cloudConnectState = (CloudConnectState)row.Tag;
                            if (cloudConnectState != null)
                            {
                                // Keeps the reply text for the AppStatus tooltip, because the cell
                                // itself shows only "Fail".
                                cloudConnectState.appStatusToolTip = resultMessage;
                                row.Tag = cloudConnectState;
                            }
                            if (row.Cells["AppStatus"] != null)
                            {
                                row.Cells["AppStatus"].Value = MultilingualOperation.GetTransText("Fail");
                            }
                        }
                        // A failed read ends the device in both modes, and Info-mode failures
                        // appear only in AppStatus.
                        CompleteDeviceProcess(deviceInfo, false, resultMessage);
                    }
                }));
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("{0} Exception : {1}", this.Name, ex));
                // Ends the device when posting the work fails, so the queue is not left waiting.
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// OpenSDK 시작 완료 콜백 (큐 기반)
        /// </summary>
        public void StartOpenSdkCallback_Queue(RemoteDevice device, string resultMessage, object arg, DeviceProcessInfo deviceInfo)
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    // The row is needed both for the check below and to find the device's place in
                    // the grid.
                    GridViewDataRowInfo row = GetRowByMac(GridView_Device, device.Network.MacAddress);
                    
                    // Work goes ahead only when the row and its colResult cell exist.
                    if (row?.Cells["colResult"] != null)
                    {
                        // A successful start is confirmed by reading the app info again. If the
                        // app still does not report "Running", that read fails the device in Apply
                        // mode.
                        if (resultMessage.Equals("Success"))
                        {
                            // 앱 시작 성공
                            Task.Run(async () =>
                            {
                                // Runs on a pool thread. This step's text, "Checking
                                // CloudConnector app running", appears in colResult before the
                                // re-read.
                                await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.CheckingAppRunning);

                                // 실행 상태 다시 확인
                                await GetOpenSdkInfoAsync(device, deviceInfo, CancellationToken.None);
                            });
                        }
                        else
                        {
                            // 앱 시작 실패
                            CompleteDeviceProcess(deviceInfo, false,
                                MultilingualOperation.GetTransText("CloudConnector app launch failed"));
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception : {1}", this.Name, ex));
                // Ends the device when posting the work fails.
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// 클라우드 연결 정보 조회 완료 콜백 (큐 기반)
        /// </summary>
        public void UpdateAPPInfo_Queue(RemoteDevice device, string resultMessage, object arg, DeviceProcessInfo deviceInfo)
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Null when the device has no row. The whole success branch is then skipped,
                    // except the Info-mode status check below.
                    GridViewDataRowInfo row = GetRowByMac(GridView_Device, device.Network.MacAddress);

                    // Makes sure a Tag exists before it is cast below, as in
                    // UpdateCloudAppCheck_Queue.
                    if (row != null && row.Tag == null)
                    {
                        CloudConnectState cloudConnectState1 = new CloudConnectState();
                        row.Tag = cloudConnectState1;
                    }

                    // Only "Success" counts as a good read. A reply of "-1" is retried further
                    // down, and any other reply fails the device.
                    if (resultMessage == "Success")
                    {
                        if (row != null)
                        {
                            CloudConnectState cloudConnectState = (CloudConnectState)row.Tag;
                            // Cleared on every good read, so earlier red marks go away unless the
                            // Apply comparison below sets them again.
                            cloudConnectState.isError_ID = null;
                            cloudConnectState.isError_ShortName = null;

                            // A device with no Org ID keeps the cell's previous value and leaves
                            // isSupport unchanged.
                            if (device.CloudConnection.OrgID != null)
                            {
                                cloudConnectState.isSupport = true;
                                if (row.Cells["OrgID"] != null)
                                {
                                    row.Cells["OrgID"].Value = device.CloudConnection.OrgID;
                                }
                            }
                            if (row.Cells["OrgShortname"] != null)
                            {
                                // A missing short name is shown as an empty string. This also
                                // keeps the cell non-null for the ToString in the Apply
                                // comparison.
                                row.Cells["OrgShortname"].Value = device.CloudConnection.OrgShortName ?? "";
                            }
                            if (row.Cells["Claimed"] != null)
                            {
                                // Claimed and the MQTT link state are shown through the Converter
                                // helpers.
                                row.Cells["Claimed"].Value = Converter.EnableYseOrNo(device.CloudConnection.Claimed);
                            }
                            if (row.Cells["CloudConnection"] != null)
                            {
                                row.Cells["CloudConnection"].Value = Converter.Enable(device.CloudConnection.MqttConnection);
                            }

                            if (deviceInfo.IsApplyMode)
                            {
                                // Apply 모드: 설정 진행
                                if (row.Cells["OrgID"] != null)
                                {
                                    // Compares what the device just reported with the text box.
                                    // IsPossibleOrg has already rejected text with spaces, so the
                                    // untrimmed text here matches the trimmed value that is
                                    // written.
                                    cloudConnectState.isError_ID = !(row.Cells["OrgID"].Value ?? "").ToString().Equals(txtOrgID.Text);
                                }
                                if (row.Cells["OrgShortname"] != null)
                                {
                                    // For example, a text box holding "abc123" and a device
                                    // reporting "abc123" give false, while "xyz789" gives true and
                                    // turns the cell red.
                                    cloudConnectState.isError_ShortName = !row.Cells["OrgShortname"].Value.ToString().Equals(txtOrgShortName.Text);
                                }

                                // SetCloudConnection이 완료된 후의 검증인지 확인
                                if (deviceInfo.IsSettingCompleted)
                                {
                                    // 설정 완료 후 검증 - 결과에 따라 성공/실패 판단
                                    Console.WriteLine($"[{device.Network.IPAddress}] Verifying configuration after setting...");
                                    
                                    // Either flag being true fails the device. For example, after
                                    // writing "abc123", a read-back of "abc123" passes, but a
                                    // stale value fails.
                                    if ((cloudConnectState.isError_ID.HasValue && cloudConnectState.isError_ID.Value) ||
                                        (cloudConnectState.isError_ShortName.HasValue && cloudConnectState.isError_ShortName.Value))
                                    {
                                        // 설정이 제대로 되지 않음
                                        Console.WriteLine($"[{device.Network.IPAddress}] Configuration verification failed");
                                        // Ends the device as failed, and in Apply mode colResult
                                        // shows "Fail" followed by this text.
                                        CompleteDeviceProcess(deviceInfo, false, "Configuration verification failed - values do not match");
                                    }
                                    else
                                    {
                                        // 설정이 성공적으로 완료됨
                                        Console.WriteLine($"[{device.Network.IPAddress}] Configuration verification successful");
                                        // Ends the device with success, so colResult shows the
                                        // translated "Success".
                                        CompleteDeviceProcess(deviceInfo, true, "Configuration completed successfully");
                                    }
                                }
                                else
                                {
                                    // 설정이 아직 완료되지 않은 상태 - 새로 설정 진행
                                    Console.WriteLine($"[{device.Network.IPAddress}] Starting configuration setting...");
                                    
                                    // On the first read the values are always written, even when
                                    // they already match. The match only decides success after the
                                    // write and re-read.
                                    Task.Run(async () =>
                                    {
                                        try
                                        {
                                            // Shows "Setting cloud connection" in colResult before
                                            // the write starts.
                                            await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.SettingCloudConnection);

                                            // Completes when the write's reply arrives. The
                                            // device's outcome comes later, from the verification
                                            // read.
                                            var tcs = new TaskCompletionSource<bool>();

                                            // Trimmed text from the boxes, which Apply has already
                                            // checked with IsPossibleOrg.
                                            CloudConnectionObject cloudConnectionObject = new CloudConnectionObject
                                            {
                                                OrgID = txtOrgID.Text.Trim(),
                                                OrgShortName = txtOrgShortName.Text.Trim()
                                            };

                                            // The reply goes to UpdateSetInfo_Queue, which sets
                                            // IsSettingCompleted and starts the verification read.
                                            device.SetCloudConnection(cloudConnectionObject, (RemoteDevice dev, string msg, object obj) =>
                                            {
                                                UpdateSetInfo_Queue(dev, msg, obj, deviceInfo);
                                                tcs.SetResult(true);
                                            });

                                            // Waits for the write's reply.
                                            await tcs.Task;
                                        }
                                        catch (Exception ex)
                                        {
                                            // Ends the device if building or sending the write
                                            // throws.
                                            CompleteDeviceProcess(deviceInfo, false, ex.Message);
                                        }
                                    });
                                }
                            }
                            else
                            {
                                // Info 모드: 여기서 완료
                                CompleteDeviceProcess(deviceInfo, true);
                            }

                            // Stores the same object back. The flags computed above are what the
                            // formatting handler reads on the next repaint.
                            row.Tag = cloudConnectState;
                        }

                        // In Info mode the device was already completed above, so the queue can
                        // move on while this status check runs. When the check's handler completes
                        // the same item again, SetResult throws and is absorbed, but the grid
                        // update it posted still happens.
                        if (!deviceInfo.IsApplyMode)
                        {
                            // Info 모드에서는 연결 상태 확인 진행
                            Task.Run(async () =>
                            {
                                try
                                {
                                    // Records the step. In Info mode it is not shown in colResult.
                                    await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.CheckingStatus);

                                    // Signals when the status reply arrives.
                                    var tcs = new TaskCompletionSource<bool>();

                                    // The reply goes to UpdateStatusInfo_Queue, which refreshes
                                    // Claimed and CloudConnection and may retry.
                                    device.GetCloudConnectionStatus((RemoteDevice dev, string msg, object obj) =>
                                    {
                                        UpdateStatusInfo_Queue(dev, msg, obj, deviceInfo);
                                        tcs.SetResult(true);
                                    });

                                    // Waits only for the status reply.
                                    await tcs.Task;
                                }
                                catch (Exception ex)
                                {
                                }
                            });
                        }
                    }
                    else
                    {
                        // A reply of "-1" is the only one retried. Any other failure text ends the
                        // device at once.
                        if (resultMessage == "-1")
                        {
                            // 재시도 로직을 Task로 비동기 처리
                            if (deviceInfo.RetryCount < 5)
                            {
                                // Incremented before the retry is scheduled. The status check
                                // later reads the same counter.
                                deviceInfo.RetryCount++;
                                Task.Run(async () =>
                                {
                                    // A fixed two-second pause before asking the device again.
                                    await Task.Delay(2000); // 2초 대기
                                    // Sends the retry through the same method, so its reply comes
                                    // back to this handler with the updated RetryCount.
                                    await GetCloudConnectionAsync(device, deviceInfo, CancellationToken.None);
                                });
                                // Returns without completing the device, so the queue keeps
                                // waiting on this device through the retries.
                                return; // 재시도 중이므로 여기서 리턴
                            }
                            else
                            {
                                // Retries are used up. The message names the read that failed.
                                CompleteDeviceProcess(deviceInfo, false, MultilingualOperation.GetTransText("Get CloudConnector DeviceConfig information"));
                            }
                        }
                        else
                        {
                            // Any reply other than "Success" or "-1" fails at once, with no retry.
                            CompleteDeviceProcess(deviceInfo, false, MultilingualOperation.GetTransText("Get CloudConnector DeviceConfig information"));
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Logs and ends the device when posting the work fails.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception : {1}", this.Name, ex));
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// 클라우드 연결 설정 완료 콜백 (큐 기반)
        /// </summary>
        public void UpdateSetInfo_Queue(RemoteDevice device, string resultMessage, object arg, DeviceProcessInfo deviceInfo)
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Only the exact text "Success" counts as a completed write.
                    if (resultMessage == "Success")
                    {
                        // 설정 완료 후 최종 상태 확인
                        Console.WriteLine($"[{device.Network.IPAddress}] SetCloudConnection successful, marking as setting completed");
                        // Set on the UI thread before the re-read, so the next UpdateAPPInfo_Queue
                        // call takes the verification branch instead of writing again.
                        deviceInfo.IsSettingCompleted = true;
                        
                        // Runs off the UI thread so this posted delegate can return before the
                        // re-read starts.
                        Task.Run(async () =>
                        {
                            // Shows "Checking Org ID, Short name" in colResult during the
                            // verification read.
                            await UpdateDeviceStateAsync(deviceInfo, DeviceProcessState.CheckingStatus);

                            Console.WriteLine($"[{device.Network.IPAddress}] Getting cloud connection for verification...");
                            // Reads the values back. UpdateAPPInfo_Queue compares them with the
                            // text boxes and completes the device.
                            await GetCloudConnectionAsync(device, deviceInfo, CancellationToken.None);
                        });
                    }
                    else
                    {
                        Console.WriteLine($"[{device.Network.IPAddress}] SetCloudConnection failed: {resultMessage}");
                        // A failed write ends the device, and colResult shows "Fail" followed by
                        // the translated action name.
                        CompleteDeviceProcess(deviceInfo, false, MultilingualOperation.GetTransText("Set Org ID, Short name"));
                    }
                }));
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception : {1}", this.Name, ex));
                // Ends the device when posting the work fails.
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }

        /// <summary>
        /// 클라우드 연결 상태 확인 완료 콜백 (큐 기반)
        /// </summary>
        public void UpdateStatusInfo_Queue(RemoteDevice device, string resultMessage, object arg, DeviceProcessInfo deviceInfo)
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    // Without a row this reply changes nothing and completes nothing.
                    var row = GetRowByMac(GridView_Device, device.Network.MacAddress);

                    if (row != null)
                    {
                        if (resultMessage == "Success")
                        {
                            // Indexes the cells without null checks. Both columns are always
                            // created in InitGridView.
                            row.Cells["Claimed"].Value = Converter.EnableYseOrNo(device.CloudConnection.Claimed);
                            row.Cells["CloudConnection"].Value = Converter.Enable(device.CloudConnection.MqttConnection);

                            // In Info mode this is the second completion of the same item, so only
                            // its grid update has an effect.
                            CompleteDeviceProcess(deviceInfo, true);
                        }
                        else
                        {
                            // 상태 확인 실패 시 재시도
                            if (deviceInfo.RetryCount < 2)
                            {
                                deviceInfo.RetryCount++;
                                Task.Run(async () =>
                                {
                                    try
                                    {
                                        var tcs = new TaskCompletionSource<bool>();

                                        // The retry sends its reply back to this handler, so the
                                        // retry limit is checked again on each failure.
                                        device.GetCloudConnectionStatus((RemoteDevice dev, string msg, object obj) =>
                                        {
                                            UpdateStatusInfo_Queue(dev, msg, obj, deviceInfo);
                                            tcs.SetResult(true);
                                        });

                                        await tcs.Task;
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                });
                            }
                            else
                            {
                                // The re-checks are used up, so the device is marked failed.
                                CompleteDeviceProcess(deviceInfo, false, MultilingualOperation.GetTransText("Get CloudConnector DeviceStatus information"));
                            }
                        }
                    }
                }));
            }
            catch (Exception ex)
            {
                // Logs and ends the device when posting the work fails.
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}] Exception : {1}", this.Name, ex));
                CompleteDeviceProcess(deviceInfo, false, ex.Message);
            }
        }
        #endregion

        #region 헬퍼 메서드들
        
        /// <summary>
        /// UI 스레드에서 장비 상태 업데이트
        /// </summary>
        private void UpdateGridViewState(DeviceProcessInfo deviceInfo)
        {
            // Must run on the UI thread. Callers go through InvokeAsync or BeginInvoke.
            GridViewDataRowInfo row = GetRowByMac(GridView_Device, deviceInfo.MacAddress);
            // Rows that have never been read have no Tag, and then nothing is updated.
            var cloudConnectState = row?.Tag as CloudConnectState;
            if (cloudConnectState != null)
            {
                // Copies the step into the row's state object.
                cloudConnectState.ProcessState = deviceInfo.State;

                // colResult에 상태 표시
                if (deviceInfo.IsApplyMode && row.Cells["colResult"] != null)
                {
                    // Only Apply shows the step text in colResult. Info mode leaves the column as
                    // it is.
                    string stateMessage = GetStateDisplayMessage(deviceInfo.State);
                    row.Cells["colResult"].Value = stateMessage;
                }
            }
        }

        /// <summary>
        /// Maps a step to translated colResult text. Pending, and any value not listed, shows as an
        /// empty string.
        /// </summary>
        private string GetStateDisplayMessage(DeviceProcessState state)
        {
            switch (state)
            {
                case DeviceProcessState.GettingAppInfo:
                    return MultilingualOperation.GetTransText("Getting app information");
                case DeviceProcessState.StartingApp:
                    return MultilingualOperation.GetTransText("Starting CloudConnector app");
                case DeviceProcessState.CheckingAppRunning:
                    return MultilingualOperation.GetTransText("Checking CloudConnector app running");
                case DeviceProcessState.GettingCloudInfo:
                    return MultilingualOperation.GetTransText("Getting cloud information");
                case DeviceProcessState.SettingCloudConnection:
                    return MultilingualOperation.GetTransText("Setting cloud connection");
                case DeviceProcessState.CheckingStatus:
                    return MultilingualOperation.GetTransText("Checking Org ID, Short name");
                case DeviceProcessState.Completed:
                    return MultilingualOperation.GetTransText("Success");
                case DeviceProcessState.Failed:
                    return MultilingualOperation.GetTransText("Fail");
                default:
                    return "";                           
            }
        }

        /// <summary>
        /// 장비 처리 완료
        /// </summary>
        private void CompleteDeviceProcess(DeviceProcessInfo deviceInfo, bool success, string message = "")
        {
            // The grid update is posted before the completion signal is set, so the queue can move
            // on before the row repaints. A second call for the same item throws at SetResult and
            // is absorbed by the catch, and the first result stands.
            try
            {
                // Success becomes Completed and anything else becomes Failed, which shows as
                // "Success" or "Fail" through GetStateDisplayMessage.
                deviceInfo.State = success ? DeviceProcessState.Completed : DeviceProcessState.Failed;
                // The message is stored even on success, but it is shown only for Apply-mode
                // failures.
                deviceInfo.ErrorMessage = message;

                // 메인 스레드에서 UI 업데이트
                this.BeginInvoke(new Action(() =>
                {
                    // Writes the final state first, so the failure text below replaces the plain
                    // "Fail".
                    UpdateGridViewState(deviceInfo);

                    // 실패한 경우 결과 메시지 설정
                    if (!success && deviceInfo.IsApplyMode)
                    {
                        // Looks the row up again by MAC, because this runs later on the UI thread.
                        GridViewDataRowInfo row = GetRowByMac(GridView_Device, deviceInfo.MacAddress);
                        if (row?.Cells["colResult"] != null)
                        {
                            // For example, "Fail : Invalid app status". The formatting handler
                            // turns any colResult containing the translated "Fail" red.
                            row.Cells["colResult"].Value = $"{MultilingualOperation.GetTransText("Fail")} : {message}";
                        }
                    }
                }));

                // 완료 신호 보내기
                deviceInfo.CompletionSource?.SetResult(success);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// UI 스레드에서 액션 실행
        /// </summary>
        private async Task InvokeAsync(Action action)
        {
            // Off the UI thread, the blocking Invoke runs on a pool thread and is awaited, so the
            // caller's thread is not blocked. On the UI thread the action runs inline.
            if (this.InvokeRequired)
            {
                await Task.Run(() => this.Invoke(action));
            }
            else
            {
                action();
            }
        }
        #endregion

        #region 기존 메서드들
        private void GetCloudAppCheck(bool isRefresh = false)
        {
            // Loading and refreshing both run the Info pass over every MAC in _macList.
            StartDeviceProcessQueue(false);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Clears old results first. If validation then fails, the cleared column stays empty
            // and nothing is queued.
            ClearGridViewItem();

            // Stops at the first invalid field, after IsPossibleOrg has shown its warning.
            if (!IsPossibleOrg())
                return;

            // Only rows that are checked and have an AppStatus from an earlier pass are processed.
            StartDeviceProcessQueue(true);
        }

        /// <summary>
        /// Each column's Name is the string key used by every cell lookup in this form. Renaming a
        /// column breaks those lookups without any error.
        /// </summary>
        private void InitGridView(RadGridView gridView)
        {
            try
            {
                // The first column, holding the row's selection state that Apply reads.
                GridViewCheckBoxColumn cbSelect = new GridViewCheckBoxColumn();
                cbSelect.Name = "cbSelect";
                cbSelect.HeaderText = "";
                cbSelect.MinWidth = 30;
                cbSelect.MaxWidth = 30;
                // The header checkbox does not tick rows by itself.
                // GridView_HeaderCellToggleStateChanged sets each row and skips read-only cells.
                cbSelect.EnableHeaderCheckBox = true;
                cbSelect.ShouldCheckDataRows = false;
                gridView.MasterTemplate.Columns.Add(cbSelect);

                GridViewTextBoxColumn name = new GridViewTextBoxColumn();
                name.Name = "colName";
                name.HeaderText = MultilingualOperation.GetTransText("Name");
                name.TextAlignment = ContentAlignment.MiddleCenter;
                name.Width = 100;
                name.AllowResize = true;
                name.ReadOnly = true;
                // The name column is filled in but hidden.
                name.IsVisible = false;
                gridView.MasterTemplate.Columns.Add(name);

                GridViewTextBoxColumn macAddress = new GridViewTextBoxColumn();
                macAddress.Name = "MacAddress";
                macAddress.HeaderText = MultilingualOperation.GetTransText("MAC Address");
                macAddress.TextAlignment = ContentAlignment.MiddleCenter;
                macAddress.Width = 100;
                macAddress.AllowResize = true;
                macAddress.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(macAddress);

                GridViewTextBoxColumn Model = new GridViewTextBoxColumn();
                Model.Name = "Model";
                Model.HeaderText = MultilingualOperation.GetTransText("Model");
                Model.TextAlignment = ContentAlignment.MiddleCenter;
                Model.AllowResize = true;
                Model.ReadOnly = true;
                Model.Width = 100;
                gridView.MasterTemplate.Columns.Add(Model);

                GridViewTextBoxColumn ipAddress = new GridViewTextBoxColumn();
                ipAddress.Name = "IpAddress";
                ipAddress.HeaderText = MultilingualOperation.GetTransText("IP Address");
                ipAddress.TextAlignment = ContentAlignment.MiddleCenter;
                ipAddress.Width = 90;
                ipAddress.AllowResize = true;
                ipAddress.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(ipAddress);

                GridViewTextBoxColumn appStatus = new GridViewTextBoxColumn();
                appStatus.Name = "AppStatus";
                appStatus.HeaderText = MultilingualOperation.GetTransText("App status");
                appStatus.TextAlignment = ContentAlignment.MiddleCenter;
                appStatus.Width = 70;
                appStatus.AllowResize = true;
                appStatus.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(appStatus);

                GridViewTextBoxColumn appVersion = new GridViewTextBoxColumn();
                appVersion.Name = "AppVersion";
                appVersion.HeaderText = MultilingualOperation.GetTransText("App version");
                appVersion.TextAlignment = ContentAlignment.MiddleCenter;
                appVersion.Width = 70;
                appVersion.AllowResize = true;
                appVersion.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(appVersion);

                GridViewTextBoxColumn orgID = new GridViewTextBoxColumn();
                orgID.Name = "OrgID";
                orgID.HeaderText = MultilingualOperation.GetTransText("Org ID");
                orgID.TextAlignment = ContentAlignment.MiddleCenter;
                orgID.Width = 200;
                orgID.AllowResize = true;
                orgID.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(orgID);

                GridViewTextBoxColumn orgShortname = new GridViewTextBoxColumn();
                orgShortname.Name = "OrgShortname";
                orgShortname.HeaderText = MultilingualOperation.GetTransText("Org Short name");
                orgShortname.TextAlignment = ContentAlignment.MiddleCenter;
                orgShortname.Width = 80;
                orgShortname.AllowResize = true;
                orgShortname.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(orgShortname);

                GridViewTextBoxColumn cloudConnection = new GridViewTextBoxColumn();
                cloudConnection.Name = "CloudConnection";
                cloudConnection.HeaderText = MultilingualOperation.GetTransText("Cloud Connection");
                cloudConnection.TextAlignment = ContentAlignment.MiddleCenter;
                cloudConnection.Width = 80;
                cloudConnection.AllowResize = true;
                cloudConnection.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(cloudConnection);

                GridViewTextBoxColumn Claimed = new GridViewTextBoxColumn();
                Claimed.Name = "Claimed";
                Claimed.HeaderText = MultilingualOperation.GetTransText("Claimed");
                Claimed.TextAlignment = ContentAlignment.MiddleCenter;
                Claimed.Width = 70;
                Claimed.AllowResize = true;
                Claimed.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(Claimed);

                GridViewTextBoxColumn result = new GridViewTextBoxColumn();
                result.Name = "colResult";
                result.HeaderText = MultilingualOperation.GetTransText("Result");
                result.TextAlignment = ContentAlignment.MiddleCenter;
                result.Width = 67;
                result.AllowResize = true;
                result.ReadOnly = true;
                gridView.MasterTemplate.Columns.Add(result);

                // Taller header row so wrapped header text fits.
                gridView.TableElement.TableHeaderHeight = 40;

                gridView.MultiSelect = false;
                gridView.AllowCellContextMenu = true;
                gridView.AllowColumnHeaderContextMenu = false;
                gridView.ShowFilteringRow = false;
                // Columns stretch to fill the grid width, and the Width values act as proportions.
                gridView.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

                // Adds a row only for devices that are found and logged in. Other MACs get no row,
                // but they are still queued by the Info pass.
                foreach (string mac in _macList)
                {
                    RemoteDevice device = null;
                    if (_deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All)
                        .Equals(FunctionErrorCode.Success))
                    {
                        if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                        {
                            GridViewDataRowInfo newRow = new GridViewDataRowInfo(GridView_Device.MasterView);

                            // New rows start checked and editable until an Info pass finds the app
                            // missing.
                            newRow.Cells["cbSelect"].Value = true;
                            newRow.Cells["cbSelect"].ReadOnly = false;
                            newRow.Cells["colName"].Value = device.Name;
                            newRow.Cells["MacAddress"].Value = device.Network.MacAddress;
                            newRow.Cells["IpAddress"].Value = device.Network.IPAddress;
                            newRow.Cells["Model"].Value = device.DeviceName;
                            // AppStatus is left null here, which keeps a row out of Apply until an
                            // Info pass fills it.
                            newRow.Cells["colResult"].Value = "";

                            gridView.Rows.Add(newRow);
                        }
                    }
                }
                // Tooltips come from GridView_ToolTipTextNeeded.
                gridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded;
            }
            catch (Exception ex)
            {
                // Setup errors only go to the console, so the grid may end up partly built.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Wired in CloudConnector_Load. It sets every row from the header checkbox's new state.
        /// </summary>
        private void GridView_HeaderCellToggleStateChanged(object sender, GridViewHeaderCellEventArgs e)
        {
            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                // Read-only cells mark rows without the app. They are forced unchecked whatever
                // the header shows.
                if (row.Cells["cbSelect"].ReadOnly == true)
                {
                    row.Cells["cbSelect"].Value = false;
                    continue;
                }
                // On checks a row and any other state unchecks it.
                row.Cells["cbSelect"].Value =
                    e.State == Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        private void ClearGridViewItem()
        {
            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                if (row.Cells["AppStatus"] != null)
                {
                    row.Cells["AppStatus"].Tag = false;
                }
                if (row.Cells["colResult"] != null)
                {
                    // Empties the result text before an Apply run. AppStatus values are kept,
                    // because Apply's row filter needs them.
                    row.Cells["colResult"].Value = "";
                }
            }
        }

        private bool IsPossibleOrg()
        {
            bool ret = true;

            // Accepts a hex ID in 8-4-4-4-12 groups, such as 12345678-9abc-def0-1234-56789abcdef0.
            string orgIdPattern = @"^[A-Fa-f0-9]{8}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{4}-[A-Fa-f0-9]{12}$";  //영문자, 숫자, -
            // Letters and digits only, and the length must be 6 to 12. For example, "abc12" fails
            // on length and "abc123" passes.
            string orgShortNamePattern = @"^[A-Za-z0-9]+$";  //영문자, 숫자

            // The ID is checked first, and because of the else-if only one warning appears per
            // click.
            if (!Regex.IsMatch(txtOrgID.Text, orgIdPattern))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Org ID format is incorrect."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = false;
            }
            else if (!Regex.IsMatch(txtOrgShortName.Text, orgShortNamePattern) ||
                txtOrgShortName.Text.Length < 6 || txtOrgShortName.Text.Length > 12)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Org short name format is incorrect."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ret = false;
            }

            // False after a warning has been shown, and true only when both fields pass.
            return ret;
        }

        /// <summary>
        /// Linear scan that returns the first row whose MacAddress cell equals the given string, or
        /// null if none does. Callers check for null before touching cells.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo row in gridView.Rows)
            {
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null && row.Cells["MacAddress"].Value.Equals(mac))
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// Telerik reuses cell elements across rows, so each branch resets the styles it may have
        /// set before applying new ones.
        /// </summary>
        private void GridView_Device_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            RemoteDevice _device;

            // The checkbox cell is disabled only when the row's state says the app is not
            // supported.
            if (e.CellElement.ColumnInfo.Name == "cbSelect")
            {
                // The device is looked up on every repaint, so a device that has logged out no
                // longer gets the disabled look.
                if (_deviceManager.GetDevice(e.Row.Cells["MacAddress"].Value.ToString(), out _device, CommonEnum.FormType.All)
                    .Equals(FunctionErrorCode.Success))
                {
                    if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) && e.Row.Tag != null)
                    {
                        var cloudConnectState = (CloudConnectState)e.Row.Tag;
                        if (cloudConnectState.isSupport.HasValue && cloudConnectState.isSupport == false)
                        {
                            ((RadElement)e.CellElement).Enabled = false;
                        }
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name.Equals("OrgID") ||
                e.CellElement.ColumnInfo.Name.Equals("OrgShortname"))
            {
                // Clears red bold from a previous row before the error flags are checked.
                e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Style);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Style);
                e.CellElement.ResetValue(VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Style);

                if (_deviceManager.GetDevice(e.Row.Cells["MacAddress"].Value.ToString(), out _device, CommonEnum.FormType.All)
                    .Equals(FunctionErrorCode.Success))
                {
                    if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) && e.Row.Tag != null)
                    {
                        CloudConnectState cloudConnectState = (CloudConnectState)e.Row.Tag;

                        // Each of the two columns turns red bold only on its own flag, and a null
                        // flag leaves it plain.
                        if ((e.CellElement.ColumnInfo.Name.Equals("OrgID") &&
                                (cloudConnectState.isError_ID.HasValue &&
                                cloudConnectState.isError_ID.Value == true)) ||
                            (e.CellElement.ColumnInfo.Name.Equals("OrgShortname") &&
                                (cloudConnectState.isError_ShortName.HasValue &&
                                cloudConnectState.isError_ShortName.Value == true)))
                        {
                            e.CellElement.ForeColor = Color.Red;
                            Font f = e.CellElement.Font;
                            e.CellElement.Font = new System.Drawing.Font(f.FontFamily, f.Size, FontStyle.Bold);
                        }
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name.Equals("AppStatus") || e.CellElement.ColumnInfo.Name.Equals("colResult"))
            {
                // Clears the previous styling of a reused element before the text checks.
                e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Style);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Style);
                e.CellElement.ResetValue(VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Style);

                if (e.RowIndex != -1 && GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name] != null &&
                    GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Value != null)
                {
                    string strValue = GridView_Device.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Value.ToString();

                    // AppStatus turns red on exactly "Not installed" or "Fail". colResult turns
                    // red whenever its text contains "Fail", which also covers "Fail : message".
                    if ((e.CellElement.ColumnInfo.Name.Equals("AppStatus") && !String.IsNullOrEmpty(strValue) &&
                        (strValue.Equals(MultilingualOperation.GetTransText("Not installed")) ||
                        strValue.Equals(MultilingualOperation.GetTransText("Fail")))) ||
                        (e.CellElement.ColumnInfo.Name.Equals("colResult") && !String.IsNullOrEmpty(strValue) &&
                        (strValue.Contains(MultilingualOperation.GetTransText("Fail")))))
                    {
                        e.CellElement.ForeColor = Color.Red;
                        Font f = e.CellElement.Font;
                        e.CellElement.Font = new System.Drawing.Font(f.FontFamily, f.Size, FontStyle.Bold);
                    }
                }
            }
            else
            {
                // The remaining columns get their fill and gradient reset, so colors from a reused
                // element don't carry over.
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Style);
                e.CellElement.ResetValue(VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Style);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Style);
            }
        }

        private void GridView_Device_ValueChanged(object sender, EventArgs e)
        {
            // Ends a checkbox edit at once, so the Value that Apply and the header toggle read is
            // already committed.
            if (GridView_Device.ActiveEditor is RadCheckBoxEditor)
            {
                GridView_Device.EndEdit();
            }
        }

        private void GridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            var cell = sender as GridDataCellElement;
            if (cell != null)
            {
                // These columns can hold long text, so the full value is shown as a tooltip.
                if (cell.ColumnInfo.Name == "colResult" || cell.ColumnInfo.Name == "OrgID" || cell.ColumnInfo.Name == "OrgShortname" ||
                    cell.ColumnInfo.Name == "AppVersion" || cell.ColumnInfo.Name == "CloudConnection" || cell.ColumnInfo.Name == "Claimed")
                {
                    if (cell.Value != null)
                    {
                        e.ToolTipText = cell.Value.ToString();
                    }
                }
                else if (cell.ColumnInfo.Name == "AppStatus")
                {
                    // For a failed AppStatus, the tooltip shows the stored failure reason in place
                    // of the cell text.
                    if (cell.Value != null && cell.Value.ToString().Equals(MultilingualOperation.GetTransText("Fail")))
                    {
                        // A Tag is always set on rows whose AppStatus reads "Fail", but the null
                        // check keeps the cast safe anyway.
                        CloudConnectState cloudConnectState = (CloudConnectState)cell.RowInfo.Tag;
                        if (cloudConnectState != null)
                        {
                            e.ToolTipText = cloudConnectState.appStatusToolTip;
                        }
                    }
                }
            }
        }

        private void CloudConnector_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in InitializeComponent. The Info pass starts when the
            // form loads.
            GridView_Device.HeaderCellToggleStateChanged += GridView_HeaderCellToggleStateChanged;

            GetCloudAppCheck();
        }

        private void TranslateFormLanguage()
        {
            // Replaces the designer's English labels with translated text.
            lbOrgID.Text = MultilingualOperation.GetTransText("Org ID");
            lbOrgShortNae.Text = MultilingualOperation.GetTransText("Org Short name");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            buttonCancel.Text = MultilingualOperation.GetTransText("Close");
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing runs OnFormClosed, which cancels the queue.
            this.Close();
        }

        private void CloudConnector_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form the same way as the Close button.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // Runs the Info pass again. The argument passed here is ignored by GetCloudAppCheck.
            GetCloudAppCheck(true);
        }

        // 폼 닫힐 때 정리
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the queue loop at its next token check. Chains already started with
            // CancellationToken.None keep running.
            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
                // Disposed after cancelling, so nothing else can use this token source afterwards.
                _cancellationTokenSource.Dispose();
            }
            base.OnFormClosed(e);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container only when disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires cell formatting, value-changed, the button clicks, Load and
        /// KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CloudConnector));
            this.GridView_Device = new Telerik.WinControls.UI.RadGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbOrgShortNae = new System.Windows.Forms.Label();
            this.lbOrgID = new System.Windows.Forms.Label();
            this.txtOrgShortName = new System.Windows.Forms.TextBox();
            this.txtOrgID = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridView_Device
            // 
            this.GridView_Device.AllowDrop = true;
            this.GridView_Device.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridView_Device.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GridView_Device.Location = new System.Drawing.Point(12, 41);
            // 
            // 
            // 
            this.GridView_Device.MasterTemplate.AllowAddNewRow = false;
            this.GridView_Device.MasterTemplate.AllowColumnChooser = false;
            this.GridView_Device.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.GridView_Device.MasterTemplate.AllowColumnReorder = false;
            this.GridView_Device.MasterTemplate.AllowDeleteRow = false;
            this.GridView_Device.MasterTemplate.AllowDragToGroup = false;
            this.GridView_Device.MasterTemplate.AllowRowResize = false;
            this.GridView_Device.MasterTemplate.AutoExpandGroups = true;
            this.GridView_Device.MasterTemplate.EnableFiltering = true;
            this.GridView_Device.MasterTemplate.EnableGrouping = false;
            this.GridView_Device.MasterTemplate.ShowRowHeaderColumn = false;
            this.GridView_Device.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.GridView_Device.Name = "GridView_Device";
            // 
            // 
            // 
            this.GridView_Device.RootElement.ControlBounds = new System.Drawing.Rectangle(12, 41, 240, 150);
            this.GridView_Device.Size = new System.Drawing.Size(964, 371);
            this.GridView_Device.TabIndex = 48;
            this.GridView_Device.ThemeName = "VisualStudio2012Light";
            this.GridView_Device.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.GridView_Device_ViewCellFormatting);
            this.GridView_Device.ValueChanged += new System.EventHandler(this.GridView_Device_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.lbOrgShortNae);
            this.groupBox1.Controls.Add(this.lbOrgID);
            this.groupBox1.Controls.Add(this.txtOrgShortName);
            this.groupBox1.Controls.Add(this.txtOrgID);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.groupBox1.Location = new System.Drawing.Point(13, 418);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(963, 102);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Organization";
            // 
            // lbOrgShortNae
            // 
            this.lbOrgShortNae.AutoSize = true;
            this.lbOrgShortNae.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbOrgShortNae.Location = new System.Drawing.Point(18, 65);
            this.lbOrgShortNae.Name = "lbOrgShortNae";
            this.lbOrgShortNae.Size = new System.Drawing.Size(97, 16);
            this.lbOrgShortNae.TabIndex = 3;
            this.lbOrgShortNae.Text = "Org ShortName";
            // 
            // lbOrgID
            // 
            this.lbOrgID.AutoSize = true;
            this.lbOrgID.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.lbOrgID.Location = new System.Drawing.Point(18, 28);
            this.lbOrgID.Name = "lbOrgID";
            this.lbOrgID.Size = new System.Drawing.Size(45, 16);
            this.lbOrgID.TabIndex = 2;
            this.lbOrgID.Text = "Org ID";
            // 
            // txtOrgShortName
            // 
            this.txtOrgShortName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtOrgShortName.Location = new System.Drawing.Point(128, 62);
            this.txtOrgShortName.Name = "txtOrgShortName";
            this.txtOrgShortName.Size = new System.Drawing.Size(100, 21);
            this.txtOrgShortName.TabIndex = 1;
            // 
            // txtOrgID
            // 
            this.txtOrgID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtOrgID.Location = new System.Drawing.Point(128, 25);
            this.txtOrgID.Name = "txtOrgID";
            this.txtOrgID.Size = new System.Drawing.Size(333, 21);
            this.txtOrgID.TabIndex = 0;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonCancel.Location = new System.Drawing.Point(895, 531);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 30);
            this.buttonCancel.TabIndex = 54;
            this.buttonCancel.Text = "Close";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonApply.Location = new System.Drawing.Point(808, 531);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(81, 30);
            this.buttonApply.TabIndex = 55;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshButton.Image = global::IP_Installer.Properties.Resources.Refresh;
            this.refreshButton.Location = new System.Drawing.Point(951, 12);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(25, 25);
            this.refreshButton.TabIndex = 56;
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // CloudConnector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(988, 573);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GridView_Device);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1004, 612);
            this.Name = "CloudConnector";
            this.Text = "CloudConnector";
            this.Load += new System.EventHandler(this.CloudConnector_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CloudConnector_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridView_Device)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
