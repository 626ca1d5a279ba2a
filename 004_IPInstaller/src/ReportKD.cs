/*
 * Collects report data from the devices picked by MAC address and, once every device is done,
 * writes a report file or opens the report viewer. InitReportKD resets each logged-in IPCAM2/NVR2
 * device and sets its step flags, and finishes every other MAC at once. GatherInformation then
 * queues devices, and a 100 ms WinForms timer dequeues them into GetInforamtion. Each device runs
 * one flagged step at a time, and its callback lands in UpdateInformation, which reports progress,
 * retries, or starts the next step. FinishProcess removes devices from _macListFinish under
 * RequestqueueLock and builds the output once that list and the queue are both empty.
 */
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.UI.Admin;
using IP_Installer.UI.Main_Button_Function.Report;
using IP_Installer.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections;
using System.Threading.Tasks;
using IP_Installer.MultiLanguage;
using System.Threading;
using IP_Installer.LogManager;

namespace IP_Installer
{
    /// <summary>
    /// Holds the state of one report run: the selected MACs, the step flags, the output target and
    /// the worker counters. Device callbacks are marshalled onto the form's thread before they
    /// touch this state, and the Forms timer also ticks on that thread, so most work here runs on
    /// the UI thread.
    /// </summary>
    class ReportKD
    {
        public delegate void EventHandler(string message);
        /// <summary>
        /// Raised with "finish" when the run completes or the MAC list is empty; it is invoked
        /// without a null check, so a handler must be attached before GatherInformation runs.
        /// </summary>
        public event EventHandler EventHappened;

        /// <summary>
        /// The MAC list as given; it is passed unchanged to the report writers and the viewer, so
        /// it must keep every selected device.
        /// </summary>
        private List<string> _macList = null;
        /// <summary>
        /// A separate copy that shrinks as devices finish, so removals never touch _macList; the
        /// run is complete only when this copy reaches zero.
        /// </summary>
        private List<string> _macListFinish = null;
        /// <summary>
        /// Step flags chosen for the report; InitDeviceInformation copies them into each device's
        /// ReportActivate.
        /// </summary>
        private EnumReportActivate _reportActivate;
        private ReportForm _form = null;
        private IP_Installer.Device.DeviceManagerSingleton _deviceManager = IP_Installer.Device.DeviceManagerSingleton.Instance;
        /// <summary>
        /// Decides the output in FinishProcess: a name containing ".xls" gives an Excel file, one
        /// containing "Viewer" opens the viewer, and any other name is saved as CSV.
        /// </summary>
        private string _fileName = "";
        /// <summary>
        /// Number of countable steps selected, the denominator of the progress percentage.
        /// </summary>
        private int _totalCount = 0;
        /// <summary>
        /// Set by Stop; GetInforamtion and FinishProcess return at once while it is true.
        /// </summary>
        private bool _bStop = false;
        private bool _isHighRes = false;
        /// <summary>
        /// Guards FinishProcess so that the output is built only once per run.
        /// </summary>
        private bool _isFinish = false;

        /// <summary>
        /// Column selection passed through untouched to ReportViewerForm.
        /// </summary>
        private Dictionary<string, bool> _main_colList = new Dictionary<string, bool>();

        //Worker Queue
        private static Queue<RemoteDevice> RequestQueue = null;
        /// <summary>
        /// Guards the queue, Parallel_CNT and _macListFinish. C# lock is reentrant, so nested entry
        /// from the same thread (WorkTimer_Tick into DequeueRequestData, GatherInformation into
        /// FinishProcess) does not block.
        /// </summary>
        private readonly object RequestqueueLock = new object();
        private readonly object RequestdataLock = new object();

        //Timer Setting
        private System.Windows.Forms.Timer workTimer = null;
        /// <summary>
        /// Devices taken from the queue that have not yet reached FinishProcess. WorkTimer_Tick
        /// increments it, and FinishProcess decrements it; devices that are finished without being
        /// dequeued get an extra increment first so the count stays balanced.
        /// </summary>
        private int Parallel_CNT = 0;
        /// <summary>
        /// The tick tests Parallel_CNT &lt;= MAX_Parallel, so a device is dequeued while the count
        /// is anywhere from 0 to 5, which allows up to six in flight.
        /// </summary>
        private const int MAX_Parallel = 5;

        /// <summary>
        /// The form receives every progress update and is used for thread marshalling; macList must
        /// not be null, because its Count is logged and it is copied here.
        /// </summary>
        public ReportKD(ReportForm form, List<string> macList, EnumReportActivate reportActivate, string fileName, bool isHighRes, Dictionary<string, bool> main_colList)
        {
            _form = form;
            _fileName = fileName;
            _isHighRes = isHighRes;
            _macList = macList;
            // Copying here keeps the caller's list intact while finished MACs are removed from
            // this one.
            _macListFinish = new List<string>(macList);
            _main_colList = main_colList;

            _reportActivate = reportActivate;
            // Example: Profile | DNS | Image selected gives a total of 3.
            _totalCount = CalculateReportActivateCout(_reportActivate);

            LogManagerSingleton.Instance.WriteTempLog(string.Format("[ReportKD] Mac List Count : {0}", _macList.Count));

            // workTimer is still null at this point, so this call only zeroes Parallel_CNT and
            // creates a fresh queue.
            InitQueueTimer();

            // A Forms timer raises Tick on the UI thread. It starts at once but dequeues nothing
            // until GatherInformation enqueues devices.
            workTimer = new System.Windows.Forms.Timer();
            workTimer.Interval = 100;
            workTimer.Tick += WorkTimer_Tick;
            workTimer.Start();
        }

        /// <summary>
        /// Must run before GatherInformation: it sets the ReportActivate flags that GetInforamtion
        /// consumes, and it calls FinishProcess for every MAC that will never be queued (device not
        /// found, not logged in, or another protocol), so _macListFinish can still reach zero. If
        /// every MAC is filtered out, the finish path runs from here. An exception is logged and
        /// ends the loop for the remaining MACs.
        /// </summary>
        public void InitReportKD()
        {
            try
            {
                RemoteDevice requestData;

                foreach (string mac in _macList)
                {
                    if (_deviceManager.GetDevice(mac, out requestData, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        //Loading on Excel for fisrt time
                        if (requestData.LoginStatus == DeviceLoginStatus.Ok)
                        {
                            // Only logged-in devices get an initial "0%" row.
                            _form.NotifyProgress(requestData, "0%", null);
                        }

                        // 정보 수집 전 LogIn 상태 확인
                        if (requestData.LoginStatus.Equals(DeviceLoginStatus.Ok))
                        {
                            // Only IPCAM2 and NVR2 protocol devices are prepared for the step
                            // chain; every other device is finished immediately.
                            if (requestData.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2) 
                                || requestData.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
                            {
                                // InitDeviceInformation resets fields that queued work reads, so
                                // it runs under the queue lock.
                                lock (RequestqueueLock)
                                {
                                    InitDeviceInformation(_reportActivate, requestData);
                                }
                            }
                            else
                                FinishProcess(mac);
                        }
                        else
                            FinishProcess(mac);
                    }
                    else
                        FinishProcess(mac);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.ToString());
                LogManagerSingleton.Instance.WriteTempLog("[ReportKD] Exception\n" + e.ToString());
            }
        }

        /// <summary>
        /// Resets the queue and timer before setting the flag; after that, in-flight callbacks
        /// reach GetInforamtion or FinishProcess and stop there, so no output is built.
        /// </summary>
        public void Stop()
        {
            InitQueueTimer();
            _bStop = true;
        }

        #region 가져와야할 정보 갯수
        /// <summary>
        /// Counts how many of the 17 countable steps are set, testing each flag with (activate
        /// &amp; X) == X, so every bit of the flag must be present. Videoanalysis2Check, the WiseAI
        /// flags and ImageEnd are not counted and never move the percentage. Example: SystemTime |
        /// TLS | Image gives 3.
        /// </summary>
        private int CalculateReportActivateCout(EnumReportActivate activate)
        {
            int ret = 0;
            if ((activate & EnumReportActivate.Profile) == EnumReportActivate.Profile)
                ret++;
            if ((activate & EnumReportActivate.ProfilePolicy) == EnumReportActivate.ProfilePolicy)
                ret++;
            
            if ((activate & EnumReportActivate.TamperingDetection) == EnumReportActivate.TamperingDetection)
                ret++;
            if ((activate & EnumReportActivate.MotionDetection) == EnumReportActivate.MotionDetection)
                ret++;
            if ((activate & EnumReportActivate.ObjectDetection) == EnumReportActivate.ObjectDetection)
                ret++;
            if ((activate & EnumReportActivate.PeopleCounting) == EnumReportActivate.PeopleCounting)
                ret++;

            if ((activate & EnumReportActivate.NetworkDisconnection) == EnumReportActivate.NetworkDisconnection)
                ret++;
            if ((activate & EnumReportActivate.QueueManage) == EnumReportActivate.QueueManage)
                ret++;
            if ((activate & EnumReportActivate.Heatmap) == EnumReportActivate.Heatmap)
                ret++;

            if ((activate & EnumReportActivate.SystemTime) == EnumReportActivate.SystemTime)
                ret++;

            if ((activate & EnumReportActivate.TLS) == EnumReportActivate.TLS)
                ret++;
            if ((activate & EnumReportActivate.DNS) == EnumReportActivate.DNS)
                ret++;
            if ((activate & EnumReportActivate.SSL) == EnumReportActivate.SSL)
                ret++;

            if ((activate & EnumReportActivate.WiseStream) == EnumReportActivate.WiseStream)
                ret++;

            if ((activate & EnumReportActivate.Cret802dot1x) == EnumReportActivate.Cret802dot1x)
                ret++;

            if ((activate & EnumReportActivate.OpenSDK) == EnumReportActivate.OpenSDK)
                ret++;

            if ((activate & EnumReportActivate.Image) == EnumReportActivate.Image)
                ret++;

            return ret;
        }
        #endregion
        /// <summary>
        /// LogIn 성공 시에만 호출
        /// </summary>
        #region Worker Timer
        private static void InitDeviceInformation(EnumReportActivate reportActivate, RemoteDevice device)
        {
            // Clears the 4 by 10 profile grid and its called markers, so values from an earlier
            // run cannot appear in this report.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    device.ProfileInformation[i, j] = "";
                    device.IsReportProfileCalled[i, j] = false;
                }
            }

            // Status strings are blanked for the same reason before new results arrive.
            device.AlarmInputResult = "";
            device.TamperingStatus = "";
            device.MotionStatus = "";
            device.MotionResult = "";
            device.FaceDetectionStatus = "";
            device.FaceDetectionResult = "";
            device.AudioDetectionStatus = "";
            device.NetworkDisconnetStatus = "";
            device.DeviceCurrentSystemTime = "";

            // ReportActivate is the working copy that GetInforamtion clears one bit at a time;
            // when it reaches None, the device is done.
            device.ReportActivate = reportActivate;
        }

        /// <summary>
        /// Called from FinishProcess while RequestqueueLock is held.
        /// </summary>
        public int GetRequestQueueCount()
        {
            return RequestQueue.Count;
        }

        //EnqueueRequestData
        private void EnqueueRequestData(RemoteDevice requestData)
        {
            // The lock keeps enqueues from the UI thread and device callbacks consistent with the
            // timer's dequeues.
            lock (RequestqueueLock)
            {
                RequestQueue.Enqueue(requestData);
            }
        }

        //DequeueRequestData
        private RemoteDevice DequeueRequestData()
        {
            // Returns null on an empty queue, so the tick can skip without throwing.
            lock (RequestqueueLock)
            {
                if (RequestQueue.Count > 0)
                {
                    return RequestQueue.Dequeue();
                }
            }

            return null;
        }

        //Initializing Function - Worker Queue
        public void InitQueueTimer()
        {
            //MAX_Parallel 초기화
            lock (RequestqueueLock)
            {
                // Zeroed under the lock so that a concurrent tick or FinishProcess sees a
                // consistent count.
                Parallel_CNT = 0;
            }

            //RequestQueue 초기화
            if (RequestQueue != null)
            {
                // Clears the old queue before replacing it, so any holder of the old reference
                // also sees it empty.
                RequestQueue.Clear();
            }
            RequestQueue = new Queue<RemoteDevice>();

            //workTimer 초기화
            if (workTimer != null)
            {
                // The timer is stopped, disposed and nulled, and no new one is created, so after
                // InitQueueTimer nothing more is dequeued by this instance; a second call finds it
                // null and skips this step.
                workTimer.Stop();
                workTimer.Dispose();
                workTimer = null;
            }
        }

        //Work Timer Handler
        private void WorkTimer_Tick(object sender, EventArgs e)
        {
            // Ticks arrive on the UI thread; the lock still serialises this with FinishProcess
            // calls made inside other locked sections.
            lock (RequestqueueLock)
            {
                // At most one device starts per tick, so a full queue is drained at roughly ten
                // devices per second, subject to the parallel limit.
                if (Parallel_CNT <= MAX_Parallel)
                {
                    RemoteDevice data = DequeueRequestData();

                    if (data != null)
                    {
                        // Counted before GetInforamtion runs, because that call can reach
                        // FinishProcess synchronously, and the decrement there must find the
                        // increment already made.
                        Parallel_CNT++;
                        GetInforamtion(data);
                    }
                }
            }
        }
        #endregion

        // Step 1
        /// <summary>
        /// 리포트에서 사용할 선택된 장치들의 정보를 가져오는 메서드
        /// </summary>
        #region GetInformation
        public void GatherInformation()
        {
            // An empty selection finishes at once. The event is raised on the form's thread, and
            // no output is built.
            if (_macList.Count == 0)
            {
                if (_form.InvokeRequired)
                    _form.Invoke(new Action(() => { EventHappened("finish"); }));
                else
                    EventHappened("finish");
                return;
            }
            

            RemoteDevice device;
            foreach (var mac in _macList)
            {
                if (_deviceManager.GetDevice(mac, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    // Clears retry state left from any earlier run of this device.
                    device.ReportActivate_back = EnumReportActivate.None;
                    device.ReportActivate_Fail_CNT = 0;

                    // LogIn 상태에 따라 로직 분리
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        // LogIn에 성공했다면 작업 Queue에 등록 - Parallellization
                        if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2) || 
                            device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2))
                        {
                            // Without channel data the steps cannot run, so attributes are fetched
                            // first and the device is queued from the callback. If SUNAPI is not
                            // supported, the device is finished here without being queued.
                            if (device.Channel.Count == 0)
                            {
                                // Logged only to the console.
                                Console.WriteLine(device.Network.IPAddress + " :: Channel 정보 없음 >> GetinitMaxChannel");
                                //Init Attribute
                                if (device.SupportSunapi)
                                    device.GetAllAttributes(GetAllAttributesCallback);
                                else
                                {
                                    // The increment and FinishProcess share one lock scope, so no
                                    // tick can observe the count between the two.
                                    lock (RequestqueueLock)
                                    {
                                        // Never dequeued, so the slot FinishProcess frees is added first.
                                        Parallel_CNT++;
                                        FinishProcess(mac);
                                    }
                                }
                            }
                            else
                                EnqueueRequestData(device);
                        }
                        //이 외의 장비의 경우 작업 완료처리
                        else
                        {
                            // Other protocols get a "Success" row only; InitReportKD has already
                            // finished their MACs.
                            _form.NotifyProgress(device, "Success", null);
                        }
                    }
                    else
                    {
                        // LogIn에 실패했다면 예외 처리
                        if (device.IsReportNotLogin == false)
                        {
                            _form.NotifyProgress(device, device.LoginStatus.ToString(), null);

                            LogManagerSingleton.Instance.WriteTempLog("[ReportKD][GatherInformation()] device.LoginStatus Fail :: mac = " + mac + " / LoginStatus = " + device.LoginStatus.ToString());
                        }
                    }
                }
                else
                {
                    // A device missing from the manager is only logged here; InitReportKD has
                    // already finished its MAC.
                    LogManagerSingleton.Instance.WriteTempLog("[ReportKD][GatherInformation()] GetDevice Fail :: mac = " + mac);
                }
            }
        }
        /// <summary>
        /// Handles the GetAllAttributes result. If called off the UI thread, it re-invokes itself
        /// there synchronously. On success it rebuilds the device objects, resets the failure count
        /// so UpdateInformation's retries start from zero, and queues the device. Failures retry
        /// while the count stays below 3: counts 1 and 2 retry, and the third failure reports
        /// "Fail", giving three attempts in total.
        /// </summary>
        private void GetAllAttributesCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (_form.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetAllAttributesCallback);
                _form.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    // MakeNewObject runs before queueing so that the step requests see the freshly
                    // loaded attributes.
                    device.MakeNewObject();

                    device.ReportActivate_Fail_CNT = 0;

                    //작업 Queue에 등록 - Parallellization
                    EnqueueRequestData(device);
                }
                else
                {
                    device.ReportActivate_Fail_CNT++;

                    if (device.ReportActivate_Fail_CNT < 3)
                    {
                        LogManagerSingleton.Instance.WriteTempLog("[ReportKD][GatherInformation()] IP = " + device.Network.IPAddress + " :: GetAllAttributes retry");

                        //Retry - GetAllAttributes
                        device.GetAllAttributes(GetAllAttributesCallback);
                    }
                    else
                    {
                        _form.NotifyProgress(device, "Fail", null);
                        lock (RequestqueueLock)
                        {
                            // This device was never dequeued, so the slot is added before
                            // FinishProcess takes it away.
                            Parallel_CNT++;
                            FinishProcess(device.Network.MacAddress);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Runs the next step for one device. It picks the first set flag in this fixed order:
        /// SystemTime, Videoanalysis2Check, SSL, TLS, DNS, Profile, ProfilePolicy, Motion, Object,
        /// PeopleCounting, Tampering, NetworkDisconnection, QueueManage, Heatmap, WiseStream,
        /// 802.1x, OpenSDK, the four WiseAI flags, then Image. Each branch records the flag in
        /// ReportActivate_back for retries and clears it with XOR, which is safe because the bit is
        /// known to be set. A request that does not return Success synchronously is passed on as
        /// "Success", so that step is skipped rather than retried.
        /// </summary>
        private void GetInforamtion(RemoteDevice device)
        {
            if (_bStop) return;

            // Every request except Image reports back through UpdateInformation, which chains to
            // the next step.
            DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateInformation);

            // Console trace of the remaining flags before a step is chosen.
            Console.WriteLine("Test :: " + device.Network.IPAddress + " ::" + device.ReportActivate.ToString());
            if ((device.ReportActivate & EnumReportActivate.SystemTime) == EnumReportActivate.SystemTime)
            {
                device.ReportActivate_back = EnumReportActivate.SystemTime;

                Console.WriteLine("SystemTime::::");
                device.ReportActivate ^= EnumReportActivate.SystemTime;

                // Get device time
                if (device.GetTimeInformation(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.Videoanalysis2Check) == EnumReportActivate.Videoanalysis2Check)
            {
                device.ReportActivate_back = EnumReportActivate.Videoanalysis2Check;
                device.ReportActivate ^= EnumReportActivate.Videoanalysis2Check;

                if (device.GetAttributeEvent(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.SSL) == EnumReportActivate.SSL)
            {
                device.ReportActivate_back = EnumReportActivate.SSL;

                device.ReportActivate ^= EnumReportActivate.SSL;

                // Get device http info
                if (device.GetHttpInfo(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }

            else if ((device.ReportActivate & EnumReportActivate.TLS) == EnumReportActivate.TLS)
            {
                device.ReportActivate_back = EnumReportActivate.TLS;

                device.ReportActivate ^= EnumReportActivate.TLS;

                // Get device tls version 
                if (device.GetTlsVersion(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.DNS) == EnumReportActivate.DNS)
            {
                device.ReportActivate_back = EnumReportActivate.DNS;

                device.ReportActivate ^= EnumReportActivate.DNS;

                // Get device DNS
                if (device.GetDNS(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.Profile) == EnumReportActivate.Profile)
            {
                device.ReportActivate_back = EnumReportActivate.Profile;

                device.ReportActivate ^= EnumReportActivate.Profile;

                // Get device profile information
                if (device.GetAllVideoProfileInfo(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.ProfilePolicy) == EnumReportActivate.ProfilePolicy)
            {
                device.ReportActivate_back = EnumReportActivate.ProfilePolicy;

                device.ReportActivate ^= EnumReportActivate.ProfilePolicy;

                if (device.GetAllProfilePolicy(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.MotionDetection) == EnumReportActivate.MotionDetection)
            {
                device.ReportActivate_back = EnumReportActivate.MotionDetection;

                device.ReportActivate ^= EnumReportActivate.MotionDetection;

                // Devices whose Videoanalysis2 attribute is in use read motion through video
                // analysis; all others use GetMotionStatus.
                if (device.EventAttributes.Videoanalysis2.UseAttribute)
                {
                    if (device.GetVideoAnalysis2(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
                }
                else
                    if (device.GetMotionStatus(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null); //기존 EVENT.COMMON의 Monitoring 사용
            }
            else if ((device.ReportActivate & EnumReportActivate.ObjectDetection) == EnumReportActivate.ObjectDetection)
            {
                device.ReportActivate_back = EnumReportActivate.ObjectDetection;
                device.ReportActivate ^= EnumReportActivate.ObjectDetection;
                if (device.GetObjectDetection(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);

            }
            else if ((device.ReportActivate & EnumReportActivate.PeopleCounting) == EnumReportActivate.PeopleCounting)
            {
                device.ReportActivate_back = EnumReportActivate.PeopleCounting;

                device.ReportActivate ^= EnumReportActivate.PeopleCounting;
                if (device.GetPeopleCounting(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.TamperingDetection) == EnumReportActivate.TamperingDetection)
            {
                device.ReportActivate_back = EnumReportActivate.TamperingDetection;

                device.ReportActivate ^= EnumReportActivate.TamperingDetection;
                if (device.GetTamperingStatus(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.NetworkDisconnection) == EnumReportActivate.NetworkDisconnection)
            {
                device.ReportActivate_back = EnumReportActivate.NetworkDisconnection;

                device.ReportActivate ^= EnumReportActivate.NetworkDisconnection;
                if (device.GetNetworkDisconnectStatus(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.QueueManage) == EnumReportActivate.QueueManage)
            {
                device.ReportActivate_back = EnumReportActivate.QueueManage;

                device.ReportActivate ^= EnumReportActivate.QueueManage;
                if (device.GetQueueManage(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.Heatmap) == EnumReportActivate.Heatmap)
            {
                device.ReportActivate_back = EnumReportActivate.Heatmap;

                device.ReportActivate ^= EnumReportActivate.Heatmap;
                if (device.GetHeatmap(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.WiseStream) == EnumReportActivate.WiseStream)
            {
                device.ReportActivate_back = EnumReportActivate.WiseStream;

                device.ReportActivate ^= EnumReportActivate.WiseStream;
                if (device.GetWisestream(callback, 0) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.Cret802dot1x) == EnumReportActivate.Cret802dot1x)
            {
                device.ReportActivate_back = EnumReportActivate.Cret802dot1x;

                device.ReportActivate ^= EnumReportActivate.Cret802dot1x;
                if (device.Get802Dot1x(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
            }
            else if ((device.ReportActivate & EnumReportActivate.OpenSDK) == EnumReportActivate.OpenSDK)
            {
                device.ReportActivate_back = EnumReportActivate.OpenSDK;

                device.ReportActivate ^= EnumReportActivate.OpenSDK;
                // OpenSDK support is nullable; both a null value and false skip the step as if it
                // had succeeded.
                if (device.Attributes.System.Support.OpenSDK != null && device.Attributes.System.Support.OpenSDK.Value)
                {
                    if (device.GetOpenSdkInfo(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
                }
                else
                {

                    UpdateInformation(device, "Success", null);
                }
            }
            else if ((device.ReportActivate & EnumReportActivate.WiseAIObjectDetectionOptions) == EnumReportActivate.WiseAIObjectDetectionOptions)
            {
                device.ReportActivate_back = EnumReportActivate.WiseAIObjectDetectionOptions;

                device.ReportActivate ^= EnumReportActivate.WiseAIObjectDetectionOptions;
                // The WiseAI option steps run only when the OpenSDK app list, filled by an earlier
                // OpenSDK step, contains the "WiseAI" key; otherwise they are skipped as success.
                if (device.OpenSDK.AppList.Count > 0 && device.OpenSDK.AppList.ContainsKey("WiseAI"))
                {
                    if (device.GetWiseAIObjectDetectionOptions(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
                }
                else
                {
                    UpdateInformation(device, "Success", null);
                }
            }
            else if ((device.ReportActivate & EnumReportActivate.WiseAIBestShotOptions) == EnumReportActivate.WiseAIBestShotOptions)
            {
                device.ReportActivate_back = EnumReportActivate.WiseAIBestShotOptions;

                device.ReportActivate ^= EnumReportActivate.WiseAIBestShotOptions;
                if (device.OpenSDK.AppList.Count > 0 && device.OpenSDK.AppList.ContainsKey("WiseAI"))
                {
                    if (device.GetWiseAIBestShotOptions(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
                }
                else
                {
                    UpdateInformation(device, "Success", null);
                }
            }
            else if ((device.ReportActivate & EnumReportActivate.WiseAIObjectDetection) == EnumReportActivate.WiseAIObjectDetection)
            {
                device.ReportActivate_back = EnumReportActivate.WiseAIObjectDetection;

                device.ReportActivate ^= EnumReportActivate.WiseAIObjectDetection;
                // Only the first WiseAI object detection entry decides whether this step runs.
                if (device.EventAttributes.WiseAIObjectdetection.Count > 0 && device.EventAttributes.WiseAIObjectdetection[0].UseAttribute)
                {
                    if (device.GetWiseAIObjectDetection(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
                }
                else
                {
                    UpdateInformation(device, "Success", null);
                }
            }
            else if ((device.ReportActivate & EnumReportActivate.WiseAIBestShot) == EnumReportActivate.WiseAIBestShot)
            {
                device.ReportActivate_back = EnumReportActivate.WiseAIBestShot;

                device.ReportActivate ^= EnumReportActivate.WiseAIBestShot;
                // Likewise, only the first best-shot entry's UseAttribute is checked.
                if (device.EventAttributes.WiseAIBestShot.Count > 0 && device.EventAttributes.WiseAIBestShot[0].UseAttribute)
                {
                    if (device.GetWiseAIBestShot(callback) != IDeviceFunction.FunctionErrorCode.Success) UpdateInformation(device, "Success", null);
                }
                else
                {
                    UpdateInformation(device, "Success", null);
                }
            }
            else if ((device.ReportActivate & EnumReportActivate.Image) == EnumReportActivate.Image)
            {
                device.ReportActivate_back = EnumReportActivate.Image;

                device.ReportActivate ^= EnumReportActivate.Image;

                // Images are fetched one channel at a time through GetInforamtion2, which passes
                // the channel index as arg.
                DelegateCallback3RemoteDeviceAndStringAndObject getImageCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetInforamtion2);
                // If the first request is refused, GetInforamtion2 gets "NoSupport" with channel
                // 0; that non-null arg sends it to the branch that ends the image step.
                if (device.GetJpegImage(0, getImageCallback) != IDeviceFunction.FunctionErrorCode.Success) getImageCallback(device, "NoSupport", 0);
            }
            else
            {
                // No handled flag remains. UpdateInformation gets "Empty" and finishes the device
                // once ReportActivate is None.
                UpdateInformation(device, "Empty", null);
            }
        }

        /// <summary>
        /// Walks the JPEG requests across channels, marshalling to the form's thread first. On
        /// success it asks for the next channel until the last one is done, and then flips ImageEnd
        /// with XOR and reports "Success". A failure with a channel index ends the image step
        /// early; a failure without an index only toggles ImageEnd off and advances nothing.
        /// </summary>
        private void GetInforamtion2(RemoteDevice device, string resultMessage, object arg)
        {
            if (_form.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetInforamtion2);
                _form.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                DelegateCallback3RemoteDeviceAndStringAndObject getImageCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetInforamtion2);

                if ((resultMessage.Equals("Success") || resultMessage.Equals("Next")) && arg != null)
                {
                    // Example: with MaxChannel 4, channels 0, 1, 2 and 3 are fetched, and the
                    // callback for arg 3 satisfies 4 == 3 + 1 and ends the loop.
                    if (device.Attributes.System.Limit.MaxChannel == (int)arg + 1)
                    {
                        device.ReportActivate ^= EnumReportActivate.ImageEnd;
                        UpdateInformation(device, "Success", null);
                    }
                    else
                        device.GetJpegImage((int)arg + 1, getImageCallback);
                }
                else
                {
                    // A null arg gives no channel to continue from, so only the ImageEnd bit is
                    // cleared.
                    if (arg == null)
                    {
                        if ((device.ReportActivate & EnumReportActivate.ImageEnd) == EnumReportActivate.ImageEnd)
                        {
                            device.ReportActivate ^= EnumReportActivate.ImageEnd;
                        }
                    }
                    else
                    {
                        // Remaining channels are abandoned, and the device moves on as if the
                        // image step had succeeded.
                        LogManagerSingleton.Instance.WriteTempLog("[GetInforamtion2] " + device.Network.IPAddress + " Else - resultMessage = " + resultMessage);

                        device.ReportActivate ^= EnumReportActivate.ImageEnd;
                        UpdateInformation(device, "Success", null);
                    }
                }


                // Set on every path that runs on the form's thread, including the one that
                // requests the next channel.
                device.IsUpdate = true;
            }
        }


        #endregion

        #region 작업 완료 시 메서드 호출 및 중복 호출에 대한 Trycatch 문 추가
        // Step 3
        private async void UpdateInformation(RemoteDevice device, string resultMessage, object arg)
        {
            // Invoke is synchronous, so the device chain continues on the UI thread, and all the
            // state below is changed only there.
            if (_form.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateInformation);
                _form.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                Console.WriteLine(":: Update " + resultMessage);
                // No flags left means the last step's result has arrived: the device is reported
                // as "Success" and released through FinishProcess.
                if (device.ReportActivate.Equals(EnumReportActivate.None))
                {
                    Console.WriteLine(":: None :: " + arg?.ToString());
                    _form.NotifyProgress(device, "Success", arg);

                    FinishProcess(device.Network.MacAddress);
                }
                else
                {
                    if (resultMessage.Equals("Success") || resultMessage.Equals("Empty"))
                    {
                        // A successful step clears retry state, so every step gets its own two
                        // retries.
                        device.ReportActivate_back = EnumReportActivate.None;
                        device.ReportActivate_Fail_CNT = 0;
                        
                        // Integer progress over the countable steps. Example: with _totalCount 3
                        // and one step done, 2 remain, giving (3 - 2) * 100 / 3 = 33%.
                        int percentage = ((_totalCount - CalculateReportActivateCout(device.ReportActivate)) * 100) / _totalCount;
                        
                        _form.NotifyProgress(device, percentage + "%", arg);

                        // Recurses into the next step; the chain ends when GetInforamtion finds no
                        // flag and reports "Empty".
                        GetInforamtion(device);
                    }
                    else
                    {
                        Console.WriteLine(":: Form NEW " + resultMessage);
                        // 2회까지 Retry 진행
                        if (device.ReportActivate_Fail_CNT < 2)
                        {
                            // Restores the flag cleared in GetInforamtion, so the same step is
                            // chosen again. Trace: the first failure raises the count to 1 and
                            // retries, the second raises it to 2 and retries, and the third goes
                            // to the else branch below.
                            device.ReportActivate |= device.ReportActivate_back;
                            device.ReportActivate_Fail_CNT++;

                            LogManagerSingleton.Instance.WriteTempLog(string.Format("[ReportKD][UpdateInformation()] IP = {0} / resultMessage={1} / back Activate = {2} / Try Count : {3}", device.Network.IPAddress, resultMessage, device.ReportActivate_back.ToString(), device.ReportActivate_Fail_CNT));

                            _form.NotifyProgress(device, string.Format("Retry({0})", device.ReportActivate_Fail_CNT), arg);

                            // The await resumes on the UI thread through the Forms synchronization
                            // context, so the 100 ms pause does not block the form, and
                            // GetInforamtion still runs on the UI thread.
                            await Task.Delay(100);
                            GetInforamtion(device);                            
                        }
                        else
                        {
                            // With the count at 2, this ends the device: the count rises to 3, the
                            // error text is shown, and the MAC is finished. A later failure at
                            // count 3 matches neither branch unless its message contains
                            // "NotConnect".
                            if (resultMessage.Contains("NotConnect") || device.ReportActivate_Fail_CNT == 2)
                            {
                                device.ReportActivate_Fail_CNT++;
                                _form.NotifyProgress(device, resultMessage, arg);

                                FinishProcess(device.Network.MacAddress);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Returns true as soon as any event source entry supports the named WiseAI feature.
        /// Unknown names, and an empty support collection, yield false.
        /// </summary>
        private bool IsWiseAISupport(RemoteDevice device, string name)
        {
            foreach (var sup in device.Attributes.Eventsource.Support)
            {
                switch (name)
                {
                    case "WiseAIObjectDetection":
                        if(sup.Value.IsSupportWiseAIObjectDetection == true)
                        {
                            return true;
                        }
                        break;
                    case "WiseAIBestShot":
                        if (sup.Value.IsSupportWiseAIBestShot == true)
                        {
                            return true;
                        }
                        break;
                    default:
                        break;
                }
            }

            return false;
        }

        /// <summary>
        /// Releases one device and, when it was the last one, builds the report. It drops the MAC
        /// from _macListFinish, frees a parallel slot, and checks for completion under
        /// RequestqueueLock. Exceptions, including any thrown by the report writers, are logged and
        /// not rethrown.
        /// </summary>
        private void FinishProcess(string mac)
        {
            // After Stop, late callbacks neither change the counters nor build output.
            if (_bStop) return;

            try
            {
                lock (RequestqueueLock)
                {
                    // Removing a MAC that is already gone changes nothing, but the slot count is
                    // still decremented below.
                    _macListFinish.Remove(mac);
                    Parallel_CNT--;

                    // Check all processes have been finished.
                    Console.WriteLine("[FinishProcess] ::  GetRequestQueueCount()=" + GetRequestQueueCount().ToString() + "/ _macListFinish.Count = " + _macListFinish.Count.ToString());
                    // Completion requires that no MAC is still pending, nothing is queued, and the
                    // output has not been built yet.
                    if (_macListFinish.Count == 0 && GetRequestQueueCount() == 0 && _isFinish == false)
                    {
                        Console.WriteLine("[FinishProcess] :: 완전 완료");
                        // Set before any dialog opens. MessageBox and ShowDialog pump messages, so
                        // a callback can re-enter this method on the same thread; the lock is
                        // reentrant, and only this flag stops a second report.
                        _isFinish = true;

                        // All events are completed.
                        EventHappened("finish");
                        // Stops the worker timer and empties the shared queue once every device is
                        // done.
                        InitQueueTimer();

                        // Contains also matches ".xlsx" names. MakeExcel reads the collected data
                        // from the devices on _macList.
                        if (_fileName.Contains(".xls"))
                        {
                            CExcelKD excel = new CExcelKD();
                            if (excel.MakeExcel(_fileName, _macList, _reportActivate))
                            {
                                MessageBox.Show(MultilingualOperation.GetTransText("Report generation has been completed."));
                            }
                            else
                            {
                                MessageBox.Show(MultilingualOperation.GetTransText("Report generation has been cancelled."));
                            }
                        }
                        else if (_fileName.Contains("Viewer"))
                        {
                            // If a report viewer is already open, the method returns without
                            // opening another, which also skips NotifyControlStatus.
                            foreach (Form openForm in Application.OpenForms)
                            {
                                if (openForm.Name == "ReportViewerForm")
                                {
                                    return;
                                }
                            }
                            try
                            {
                                ReportViewerForm viewer = new ReportViewerForm(_macList, _reportActivate, _isHighRes, _main_colList);
                                viewer.StartPosition = FormStartPosition.CenterParent;
                                // ShowDialog blocks until the viewer closes, so the controls are
                                // re-enabled only afterwards.
                                viewer.ShowDialog();
                            }
                            catch (NullReferenceException nre)
                            {
                                // A null reference is only logged, and the flow continues to
                                // re-enable the controls.
                                LogManagerSingleton.Instance.WriteTempLog("[ReportKD][FinishProcess] Exception\n" + nre.ToString());
                            }
                            catch (Exception ex)
                            {
                                // Any other viewer error is shown and logged, and the method
                                // returns before the controls are re-enabled.
                                MessageBox.Show(ex.ToString() + "\n" + ex.StackTrace);
                                LogManagerSingleton.Instance.WriteTempLog("[ReportKD][FinishProcess] Exception\n" + ex.ToString());
                                return;
                            }
                        }
                        else
                        {
                            // The completion message appears only when SaveData reports success; a
                            // failed save shows nothing.
                            if(CReportCsv.Instance.SaveData(_fileName, _reportActivate, _macList))
                            {
                                MessageBox.Show(MultilingualOperation.GetTransText("Report generation has been completed."));
                            }
                        }
                        // Re-enables the form's controls after the output step.
                        _form.NotifyControlStatus(true);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors here are only traced and logged, so the caller never sees them.
                System.Diagnostics.Trace.WriteLine(e.ToString());
                LogManagerSingleton.Instance.WriteTempLog("[ReportKD][FinishProcess] Exception\n" + e.ToString());
            }
        }
    }
}
