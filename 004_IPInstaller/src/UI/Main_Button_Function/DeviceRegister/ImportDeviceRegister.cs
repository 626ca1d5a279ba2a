/*
 * Imports devices in bulk from a CSV file. Each data row becomes a row in the list view and is
 * checked for required fields and, through TextUtils, for IPv4 and port format. Once the user
 * starts adding, each row is turned into a remote device and logged in. A Windows Forms timer
 * drives the batch, and on each tick SendRequest starts up to 21 login attempts from the row at
 * lastIndex. Login results come back through UpdateLoginInfoSunapi, UpdateInfo and UpdateNetwork,
 * which register the device with the device manager, add it to the main form's list, queue a
 * background login there and write a status through SetResult. Rows are found again by their IP
 * column, so the IP acts as the row key, and a row whose Tag is true is drawn in red.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;
using System.Threading;
using System.Text.RegularExpressions;
using Telerik.WinControls.UI;
using Telerik.WinControls;

using Device = IP_Installer.Device;
using IP_Installer.Common;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.DeviceRegister {
   public partial class ImportDeviceRegister : Form {
      /// <summary>
      /// The main form receives each registered device for its own list and for its background
      /// login queue.
      /// </summary>
      private MainForm mainform;
      /// <summary>
      /// Shared device manager: the callbacks register devices here through AddDevice, and its
      /// return code decides what the Result column shows.
      /// </summary>
      private Device.DeviceManagerSingleton deviceManager = Device.DeviceManagerSingleton.Instance;
      /// <summary>
      /// Index of the next list row SendRequest will look at; reset to 0 when adding starts and
      /// carried across timer ticks.
      /// </summary>
      private int lastIndex;
      /// <summary>
      /// Set while loading a file when a row has an empty required field or a bad port; it decides
      /// whether the add button is enabled.
      /// </summary>
      private bool isNotValid;

      public ImportDeviceRegister(MainForm mainform) {
         // InitializeComponent must run first, because TranslateFormLanguage writes into the
         // columns and buttons it creates.
         InitializeComponent();
         TranslateFormLanguage();

         this.mainform = mainform;
         radListView.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.RadListView_CellFormatting);
      }

      /// <summary>
      /// Colours every cell of a row red when the row's Tag is true. The local ForeColor is reset
      /// otherwise because the list reuses cell elements as it scrolls, so a cell drawn red for one
      /// row would otherwise stay red when it shows another row.
      /// </summary>
      private void RadListView_CellFormatting(object sender, Telerik.WinControls.UI.ListViewCellFormattingEventArgs e) {
         var element = e.CellElement as Telerik.WinControls.UI.DetailListViewDataCellElement;
         if (element != null) {
            var dataItem = element.Row;
            if (dataItem != null && dataItem.Tag != null && (bool)dataItem.Tag) {
               e.CellElement.ForeColor = Color.Red;
            } else {
               e.CellElement.ResetValue(
                  Telerik.WinControls.VisualElement.ForeColorProperty,
                  Telerik.WinControls.ValueResetFlags.Local);
            }
         }
      }
      #region Request & Update UI

      #region UpdateLoginInfoSunapi
      /// <summary>
      /// Callback for the first login, which SendRequest makes with SUNAPI assumed. On success an
      /// NVR is registered right here, while other models go on to read their network settings
      /// through UpdateNetwork. On failure the device drops SUNAPI support and logs in again with
      /// UpdateInfo as the callback. resultMessage is compared with the literal "Success" and only
      /// translated for display.
      /// </summary>
      public void UpdateLoginInfoSunapi(Device.RemoteDevice device, string resultMessage, object arg) {
         if(resultMessage.Equals("Success")) {
            if(device.ModelType.Contains("NVR")) {
               // Try Add 할 떄 Offline NVR을 추가하기로 변경한 사항 반영
               Device.RemoteDevice localDevice = null;
               // The MAC is uppercased before AddDevice, as UpdateNetwork also does, so the
               // manager always receives it in one casing.
               device.Network.MacAddress = device.Network.MacAddress.ToUpper();
               
               // On success AddDevice hands back the manager's own instance in localDevice, and
               // the lines below copy the probed device's state onto it. On any other code nothing
               // is written, and the row keeps "Connecting...".
               if(deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.MacAddress, ref localDevice).Equals(Device.IDeviceFunction.FunctionErrorCode.Success)) {
                  localDevice.ModelType = device.ModelType;
                  localDevice.DeviceName = device.DeviceName;
                  localDevice.Network.IPAddress = device.Network.IPAddress;
                  localDevice.IsSupportIpInstall = device.IsSupportIpInstall;
                  localDevice.NetworkMode = device.NetworkMode;
                  localDevice.Network.MacAddress = device.Network.MacAddress;
                  localDevice.Network.Gateway = device.Network.Gateway;
                  localDevice.Network.SubnetMask = device.Network.SubnetMask;
                  localDevice.Port = device.Port;
                  localDevice.Network.Http = device.Network.Http;
                  localDevice.Network.Https = device.Network.Https;
                  localDevice.Network.Rtsp = device.Network.Rtsp;
                  localDevice.UserName = device.UserName;
                  localDevice.Password = device.Password;
                  localDevice.LoginStatus = device.LoginStatus;
                  localDevice.DeviceProtocol = device.DeviceProtocol;
                  localDevice.FirmwareVersion = device.FirmwareVersion;
                  localDevice.MotionBoardVersion = device.MotionBoardVersion;
                  localDevice.IspVersion = device.IspVersion;
                  localDevice.SerialNumber = device.SerialNumber;
                  localDevice.SupportSunapi = device.SupportSunapi;
                  localDevice.SupportSunapiStatus = device.SupportSunapiStatus;

                  // An NVR that reported no name is still listed, under a fixed fallback name.
                  if(localDevice.DeviceName.Equals("")) {
                     localDevice.DeviceName = "Offline NVR";
                  }

                  // 리스트뷰에 아이템 추가.
                  this.mainform.AddRadListViewItem(localDevice);
                  // 로그인 쓰레드에 넣어서 실행하도록 수정.
                  ThreadPool.QueueUserWorkItem(new WaitCallback(this.mainform.LoginAsyncSender), localDevice);
                  // The translated "Success" does not contain "Fail", so SetResult clears the
                  // row's red mark.
                  this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText(resultMessage));
               }
            } else {
               DelegateCallback3RemoteDeviceAndStringAndObject infoDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateNetwork);
               device.GetNetwork(infoDelegate);
            }
         } else {
            // The second attempt runs without SUNAPI. Its outcome, including failure, is reported
            // by UpdateInfo.
            device.SupportSunapi = false;
            device.SupportSunapiStatus = CommonEnum.SunapiVersionStatus.Unknown;

            DelegateCallback3RemoteDeviceAndStringAndObject infoDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateInfo);
            device.LoginAsync(infoDelegate);
         }
      }
      #endregion

      #region UpdateInfo
      /// <summary>
      /// Callback for the second login, made without SUNAPI. On success it asks for network
      /// settings with UpdateNetwork as the callback. If the device answers NoSupport, it is listed
      /// on the main form as it is, without AddDevice being called here and without a result being
      /// written.
      /// </summary>
      public void UpdateInfo(Device.RemoteDevice device, string resultMessage, object arg) {
         if(resultMessage.Equals("Success")) {
            DelegateCallback3RemoteDeviceAndStringAndObject infoDelegate = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateNetwork);
            if(device.GetNetwork(infoDelegate).Equals(Device.IDeviceFunction.FunctionErrorCode.NoSupport)) {
               // 리스트뷰에 아이템 추가.
               this.mainform.AddRadListViewItem(device);
               // 로그인 쓰레드에 넣어서 실행하도록 수정.
               ThreadPool.QueueUserWorkItem(new WaitCallback(this.mainform.LoginAsyncSender), device);
            }
         } else {
            // The failed login's message becomes the row's result; it turns the row red when it
            // contains the translated "Fail".
            this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText(resultMessage));
         }
      }
      #endregion

      #region UpdateNetwork
      /// <summary>
      /// Last step for non-NVR devices: registers the device, copies the probed state onto the
      /// managed instance, lists it on the main form and queues its login. resultMessage is not
      /// tested; it is only shown after a successful registration. Each other AddDevice code
      /// becomes a translated text in the Result column, e.g. AlreadyExist shows "Already exist
      /// device".
      /// </summary>
      public void UpdateNetwork(Device.RemoteDevice device, string resultMessage, object arg) {
         Device.RemoteDevice localDevice = null;
         device.Network.MacAddress = device.Network.MacAddress.ToUpper();
         Device.IDeviceFunction.FunctionErrorCode functionCode = deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.MacAddress, ref localDevice);
         
         if(!functionCode.Equals(Device.IDeviceFunction.FunctionErrorCode.Success)) {
            if(functionCode.Equals(Device.IDeviceFunction.FunctionErrorCode.AlreadyExist)) {
               this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText("Already exist device"));
            } else if(functionCode.Equals(Device.IDeviceFunction.FunctionErrorCode.DeviceNotFound)) {
               this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText("Device") + " " + MultilingualOperation.GetTransText("Not found"));

            } else if(functionCode.Equals(Device.IDeviceFunction.FunctionErrorCode.Fail)) {
               this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText("Fail"));
            } else if(functionCode.Equals(Device.IDeviceFunction.FunctionErrorCode.NoSupport)) {
               this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText("Not support Device"));
            } else if(functionCode.Equals(Device.IDeviceFunction.FunctionErrorCode.NotFound)) {
               this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText("Not found"));
            } else {
               this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText("Unknown"));
            }
         } else {
            localDevice.ModelType = device.ModelType;
            localDevice.DeviceName = device.DeviceName;
            localDevice.Network.IPAddress = device.Network.IPAddress;
            localDevice.IsSupportIpInstall = device.IsSupportIpInstall;
            localDevice.NetworkMode = device.NetworkMode;
            localDevice.Network.MacAddress = device.Network.MacAddress;
            localDevice.Network.Gateway = device.Network.Gateway;
            localDevice.Network.SubnetMask = device.Network.SubnetMask;
            localDevice.Port = device.Port;
            localDevice.Network.Http = device.Network.Http;
            localDevice.Network.Https = device.Network.Https;
            localDevice.Network.Rtsp = device.Network.Rtsp;
            localDevice.UserName = device.UserName;
            localDevice.Password = device.Password;
            localDevice.LoginStatus = device.LoginStatus;
            localDevice.DeviceProtocol = device.DeviceProtocol;
            localDevice.FirmwareVersion = device.FirmwareVersion;
            localDevice.MotionBoardVersion = device.MotionBoardVersion;
            localDevice.IspVersion = device.IspVersion;
            localDevice.SerialNumber = device.SerialNumber;
            localDevice.SupportSunapi = device.SupportSunapi;
            localDevice.SupportSunapiStatus = device.SupportSunapiStatus;
            // A device left without a name is registered but neither listed on the main form nor
            // given a result, so its row keeps "Connecting...".
            if (localDevice.DeviceName.Equals(""))
            {
                return;
            }

            this.mainform.AddRadListViewItem(localDevice);
            // 로그인 쓰레드에 넣어서 실행하도록 수정.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.mainform.LoginAsyncSender), localDevice);
            this.SetResult(device.Network.IPAddress, MultilingualOperation.GetTransText(resultMessage));
         }
      }
      #endregion

      #region SetResult
      /// <summary>
      /// Matches SetResult's signature so the call can be re-posted through Invoke.
      /// </summary>
      delegate void StringArgReturningVoidDelegate(string ip, string result);

      /// <summary>
      /// Writes the result into column 7 of the row whose IP column (3) equals ip. Callbacks may
      /// arrive off the UI thread, so the call is re-run through Invoke. Only the first match is
      /// updated, which is enough because loading keeps one row per IP. Tag becomes true only if
      /// the text contains the translated "Fail". So "Device Not found" leaves the row uncoloured,
      /// and a success also clears a red mark left by validation.
      /// </summary>
      private void SetResult(string ip, string result) {
         if(this.radListView.InvokeRequired) {
            StringArgReturningVoidDelegate d = new StringArgReturningVoidDelegate(SetResult);
            this.Invoke(d, new object[] { ip, result });
         } else {
            foreach(ListViewDataItem item in this.radListView.Items) {
               if(item[3] != null && item[3].ToString() == ip) {
                  item[7] = result;
                  if(result.Contains(MultilingualOperation.GetTransText("Fail"))) {
                     item.Tag = true;
                  } else {
                     item.Tag = null;
                  }
                  break;
               }
            }
         }
      }
      #endregion
      #endregion

      #region Form Event
      /// <summary>
      /// Does nothing on an empty list. The button stays disabled until SendRequest reaches the
      /// end. Setting lastIndex after Start is fine, because Tick runs on this UI thread and cannot
      /// fire before this handler returns.
      /// </summary>
      private void btnAddDevice_Click(object sender, EventArgs e) {
         if(this.radListView.Items.Count > 0) {
            this.btnAddDevice.Enabled = false;
            this.timer1.Start();

            this.lastIndex = 0;
         }
      }

      private void btnClose_Click(object sender, EventArgs e) {
         this.Close();
      }
      /// <summary>
      /// Reads the chosen CSV into one list row per distinct IP and validates each row; the list is
      /// replaced only if the whole file was read.
      /// </summary>
      private void btnLoadFile_Click(object sender, EventArgs e) {
         Dictionary<string, DeviceRegisterInfo> registerList = new Dictionary<string, DeviceRegisterInfo>();

         OpenFileDialog dlg = new OpenFileDialog();
         dlg.InitialDirectory = "c:\\";
         dlg.Filter = "csv files (*.csv)|*.csv";
         dlg.FilterIndex = 2;
         dlg.RestoreDirectory = true;

         if(dlg.ShowDialog() == DialogResult.OK) {
            try {
               using(StreamReader reader = new StreamReader(dlg.OpenFile())) {
                  // The first line is skipped as a header, matching the file written by
                  // btnCSVSample.
                  reader.ReadLine();
                  try {
                     String line;
                     while((line = reader.ReadLine()) != null) {
                        // Splits on every comma with no quote handling, so a value containing a
                        // comma shifts the later fields. Only the first seven fields are read, and
                        // any extra fields are ignored.
                        String[] elements = Regex.Split(line, ",");
                        DeviceRegisterInfo registerInfo = new DeviceRegisterInfo();
                        registerInfo.ModelName = elements[0];
                        registerInfo.Id = elements[1];
                        registerInfo.Password = elements[2];
                        registerInfo.Ip = elements[3];
                        registerInfo.HttpPort = elements[4];
                        registerInfo.HttpsPort = elements[5];
                        registerInfo.DevicePort = elements[6];
                        // Rows are keyed by IP and the first one wins: two rows for the same
                        // address give a single list row built from the earlier one.
                        if (registerList.ContainsKey(elements[3]) == false)
                        {
                            registerList.Add(elements[3], registerInfo);
                        }
                     }
                  } catch(Exception ex) {
                     // A row with fewer than seven fields throws here; the whole file is then
                     // dropped and the list keeps its previous contents.
                     System.Console.WriteLine(ex.ToString());
                     reader.Close();
                     return;
                  }
                  reader.Close();
               }
            } catch(Exception ex) {
               // Failures such as opening the file are shown as a warning, and the list is left
               // unchanged.
               MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
               return;
            }

            this.radListView.BeginUpdate();

            this.radListView.Items.Clear();
            isNotValid = false;
            foreach (KeyValuePair<string, DeviceRegisterInfo> newDevice in registerList)
            {
                DeviceRegisterInfo device = newDevice.Value;
                // Cells follow the column order Type, ID, Password, IP, Http Port, Https Port,
                // Device Port, Result, and every other method reads cells by these indexes. Result
                // starts empty.
                ListViewDataItem item = new ListViewDataItem(device.Ip, new string[] { device.ModelName, device.Id, device.Password, device.Ip, device.HttpPort, device.HttpsPort, device.DevicePort, "" });
                item.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                List<string> invalidInput = new List<string>();
                for (int j = 0; j < radListView.Columns.Count; j++)
                {
                    if (item[j] != null)
                    {
                        // Every column except Device Port (6) and Result (7) is required. An empty
                        // one is flagged and its text replaced by the translated "Required", which
                        // is then what later checks and SendRequest read.
                        if (j != 6 && j != 7 && string.IsNullOrEmpty(item[j].ToString()))
                        {
                            item.Tag = true;
                            isNotValid = true;
                            item[j] = MultilingualOperation.GetTransText("Required");
                        }
                        // An IP cell just replaced by "Required" fails this check as well, so it
                        // also shows up under invalid format. A bad IP alone colours the row but
                        // leaves isNotValid unchanged.
                        if (j == 3)
                        {
                            if (!TextUtils.IsIPv4Format(item[j].ToString()))
                            {
                                item.Tag = true;
                                invalidInput.Add(radListView.Columns[j].HeaderText);
                            }
                        }
                        // Ports are checked only when non-empty, so an empty Device Port is
                        // accepted.
                        if (j == 4 || j == 5 || j == 6)
                        {
                            if (!string.IsNullOrEmpty(item[j].ToString()) && !TextUtils.IsValidPort(item[j].ToString()))
                            {
                                item.Tag = true;
                                isNotValid = true;
                                invalidInput.Add(radListView.Columns[j].HeaderText);
                            }
                        }
                        // Rebuilt after each column, so the final text lists every bad column,
                        // e.g. "Invalid format : IP Address,Http Port" in translated form.
                        if (invalidInput.Count > 0)
                        {
                            item[7] = MultilingualOperation.GetTransText("Invalid format") + " : " + string.Join(",", invalidInput);
                        }
                    }
                }
                this.radListView.Items.Add(item);
            }
            this.radListView.EndUpdate();
            // Add stays enabled unless some row had a missing field or a bad port.
            btnAddDevice.Enabled = !isNotValid;

         }
      }

      /// <summary>
      /// Writes a header plus one sample row for each type name that SendRequest(item) recognises,
      /// overwriting any existing file.
      /// </summary>
      private void btnCSVSample_Click(object sender, EventArgs e) {
         SaveFileDialog saveFileDialog1 = new SaveFileDialog();
         saveFileDialog1.InitialDirectory = "c:\\";
         saveFileDialog1.Filter = "csv files (*.csv)|*.csv";
         if(saveFileDialog1.ShowDialog() == DialogResult.OK) {
            using(StreamWriter writer = new StreamWriter(saveFileDialog1.FileName, false)) {
               writer.WriteLine("Type, ID, PW, IP, Http port, Https port, Device Port");
               writer.WriteLine("Camera,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("Encoder,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("Decoder,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("IOBox,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("NetworkSpeaker,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("NetworkMic,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("LEDBox,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("EmergencyBell,admin,1234!,192.168.0.1,80,443,4520");
               writer.WriteLine("AccessController,admin,1234!,192.168.0.1,80,443,4520");
            }
         }
      }
      private void timer1_Tick(object sender, EventArgs e) {
         SendRequest();
      }

      /// <summary>
      /// Starts logins for rows from lastIndex onward on the UI thread. Rows with a null password
      /// or IP cell, such as the designer's placeholder row, are skipped and not counted. The timer
      /// is stopped on the first tick that finds nothing left.
      /// </summary>
      private void SendRequest() {
         if(this.radListView.InvokeRequired) {
            MethodInvoker d = new MethodInvoker(SendRequest);
            this.radListView.Invoke(d);

         } else {
            this.radListView.BeginUpdate();
            int count = 0;
            if(lastIndex == radListView.Items.Count) {
               this.timer1.Stop();
               this.btnAddDevice.Enabled = true;
            }
            while(lastIndex < radListView.Items.Count) {
               ListViewDataItem item = radListView.Items[lastIndex];
               if(item[2] != null && item[3] != null) {
                  item[7] = "Connecting...";
                  this.SendRequest(item);
                  count++;
                  // The loop breaks after the 21st request. With 50 rows, the ticks handle rows
                  // 0–20, 21–41 and 42–49, and a fourth tick stops the timer.
                  if(count > 20) {
                     // Steps past the row just sent, because the break skips the increment below.
                     lastIndex++;
                     break;
                  }
               }
               lastIndex++;
            }

            this.radListView.EndUpdate();
         }
      }

      /// <summary>
      /// Builds a remote device from one row and starts its login. The type text is lowercased and
      /// trimmed, the "elmebex" prefix and all spaces are removed, so " Network Speaker " matches
      /// "networkspeaker". An unknown type leaves modelType empty, and that is what goes to the
      /// factory.
      /// </summary>
      private void SendRequest(ListViewDataItem item) {

         this.radListView.BeginUpdate();

         String modelType = "";
         if(item[0] != null) {
            string modelName = item[0].ToString().ToLower().Trim();
            if (modelName.Contains("elmebex"))
            {
               modelName = modelName.Replace("elmebex", "");
            }
            modelName = modelName.Replace(" ", "");
            switch (modelName)
            {
               case "camera":
               case "encoder":
                  modelType = "Quavilor Network Camera/Encoder";
                  break;
               case "nvr":
               case "recorder":
                  modelType = "Quavilor NVR";
                  break;
               case "dvr":
                  modelType = "Quavilor DVR";
                  break;
               case "decoder":
                  modelType = "Quavilor Decoder";
                  break;
               case "iobox":
                  modelType = "IOBox";
                  break;
               case "networkspeaker":
                  modelType = "NetworkSpeaker";
                  break;
               case "networkmic":
                  modelType = "NetworkMic";
                  break;
               case "ledbox":
                  modelType = "LEDBox";
                  break;
               case "emergencybell":
                  modelType = "EmergencyBell";
                  break;
               case "accesscontroller":
               case "acs":
                  modelType = "AccessController";
                  break;
               default:
                  break;
            }
         }

         Device.RemoteDevice device = Device.RemoteDevice.DeviceFactory(ConvertProtocol.ProtocolType(modelType));
         // A null device from the factory means no request is made, and the row keeps
         // "Connecting...".
         if(device != null) {
            try {
               device.ModelType = modelType;

               if(item[1] != null) {
                  device.UserName = item[1].ToString();
               }

               if(item[2] != null) {
                  device.Password = item[2].ToString();
               }

               if(item[3] != null) {
                  device.Network.IPAddress = item[3].ToString();
               }

               if(item[4] != null) {
                  // int.Parse throws on empty, "Required" or non-numeric text. The catch below
                  // then ends the call without a request, and the row keeps "Connecting...".
                  device.Network.Http = int.Parse(item[4].ToString());
               }

               if(item[5] != null) {
                  device.Network.Https = int.Parse(item[5].ToString());
               }
               // Device Port is parsed only when non-empty, so it can keep the device's own value.
               if(item[6] != null && !string.IsNullOrEmpty(item[6].ToString())) {
                  device.Port = int.Parse(item[6].ToString());
               }
            } catch(Exception) {
               this.radListView.EndUpdate();
               return;
            }

            // SUNAPI is assumed for the first attempt; UpdateLoginInfoSunapi turns it off if that
            // login fails.
            device.SupportSunapi = true;
            device.SupportSunapiStatus = CommonEnum.SunapiVersionStatus.Support;
            // DeviceShr devices are not logged in here. They get a new ID, have their IP copied
            // into the MAC field and are added to the manager directly, so no callback writes a
            // result for their row.
            if(device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceShr)) {
               device.DeviceID = Device.DeviceManagerSingleton.GetNewID();
               device.Network.MacAddress = item[3].ToString();
               deviceManager.AddDevice(device, device.Network.IPAddress, "Unknown");
            } else {
               device.LoginAsync(new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateLoginInfoSunapi));
            }
         }
         this.radListView.EndUpdate();
      }
      /// <summary>
      /// Stops the timer so no new batch starts while the form closes; logins already started are
      /// not cancelled here.
      /// </summary>
      private void ImportDeviceRegister_FormClosing(object sender, FormClosingEventArgs e) {
         if(timer1.Enabled) {
            timer1.Stop();
         }
      }

      /// <summary>
      /// Sets texts by column index, so the designer's column order must stay the 0–7 order the
      /// rest of the form relies on.
      /// </summary>
      private void TranslateFormLanguage() {
         this.radListView.Columns[0].HeaderText = MultilingualOperation.GetTransText("Type");
         this.radListView.Columns[1].HeaderText = MultilingualOperation.GetTransText("Id");
         this.radListView.Columns[2].HeaderText = MultilingualOperation.GetTransText("Password");
         this.radListView.Columns[3].HeaderText = MultilingualOperation.GetTransText("IP Address");
         this.radListView.Columns[4].HeaderText = MultilingualOperation.GetTransText("Http Port");
         this.radListView.Columns[5].HeaderText = MultilingualOperation.GetTransText("Https Port");
         this.radListView.Columns[6].HeaderText = MultilingualOperation.GetTransText("Device Port");
         this.radListView.Columns[7].HeaderText = MultilingualOperation.GetTransText("Result");

         this.btnLoadFile.Text = MultilingualOperation.GetTransText("Load CSV File");
         this.btnCSVSample.Text = MultilingualOperation.GetTransText("CSV Sample");
         this.btnAddDevice.Text = MultilingualOperation.GetTransText("Try Add Device");
         this.btnClose.Text = MultilingualOperation.GetTransText("Close");

         this.Text = MultilingualOperation.GetTransText("CSV Add Device");

      }
      /// <summary>
      /// The designer sets KeyPreview, so Escape closes the form even while a child control has
      /// focus.
      /// </summary>
      private void ImportDeviceRegister_KeyDown(object sender, KeyEventArgs e) {
         if(e.KeyCode == Keys.Escape) {
            this.Close();
         }
      }
      #endregion
   }
}
