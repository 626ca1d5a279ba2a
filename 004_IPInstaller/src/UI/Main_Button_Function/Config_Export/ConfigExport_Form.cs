/*
 * Shows the logged-in devices from a MAC list as a ListViewEx grouped by model: one header row per
 * model with a "File Open" button, followed by that model's device rows, each with an embedded
 * progress bar. Choosing a .bin/.dat file on a header stores an ExportFileData in the hidden Path
 * column. Start computes _reserveTime and starts a one-second timer. When the time arrives,
 * StartConfigExport passes that data to each device's ConfigExportAsync. _parallel counts busy
 * slots: GetaAvailable takes one per device, and UpdateListView gives it back when a result is
 * shown. Close and shutdown prompts read _parallel and _reserveTime to warn about work that is
 * running or still scheduled.
 */
using Telerik.WinControls;

namespace IP_Installer.UI.Main_Button_Function.Config_Export
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	using IP_Installer.Common;
	using IP_Installer.CommonEnum;
	using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
	using IP_Installer.MultiLanguage;
	using IP_Installer.TelerikUserControl;
    using IP_Installer.userControl;

    #endregion
	public partial class ConfigExport_Form : Form
	{
		#region	Member Variables

		private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;

		/// <summary>
		/// Total is the size of the MAC list passed in, so it can be larger than the number of rows
		/// shown. Success and fail are reset on each Start.
		/// </summary>
		private int totalCount;
		private int successCount;
		private int failCount;

		/// <summary>
		/// Upper bound on exports running at once in Parallel mode. GetaAvailable refuses a new
		/// slot at this count.
		/// </summary>
		private const int MAX_DEVICE_COUNT = 16;

		/// <summary>
		/// Column that holds each model header's File Open button (the MAC Address column).
		/// </summary>
		private const int CONTROL_BUTTON_INDEX = 1;
		/// <summary>
		/// Column that holds each device row's TextProgressBar (the Status column).
		/// </summary>
		private const int CONTROL_PROGRESS_INDEX = 3;
		/// <summary>
		/// Hidden Path column (width 0). On a header row its Text is the chosen file path and its
		/// Tag is the ExportFileData. On device rows it stays "".
		/// </summary>
		private const int FILEPATH_INDEX = 4;

		private ListViewEx _listview;
		/// <summary>
		/// Number of exports that hold a slot. Raised by GetaAvailable() and lowered by
		/// GetaAvailable(down: true).
		/// </summary>
		private int _parallel;
		/// <summary>
		/// Time at which the timer starts the export. Set by Reservation on each Start.
		/// </summary>
		private DateTime _reserveTime;

		private List<string> _macList;

		ImageList _imageList = new ImageList();

		#endregion

		/// <summary>
		/// TranslateFormLanguage must run after InitializeComponent, because it overwrites the
		/// combo items the designer added by index.
		/// </summary>
		public ConfigExport_Form(List<string> macList)
		{
			InitializeComponent();
			TranslateFormLanguage();

			_macList = macList;
			_parallel = 0;
			_reserveTime = TimeUtility.Instance.GetLocalTime();

			// Counts every MAC passed in, including devices the list below leaves out.
			totalCount = _macList.Count;

			try
			{
				ComboBox_Relative.SelectedIndex = 0;

				List<string> modelList;
				GetModelList(macList, out modelList);

				int nRow = 0;

				// Rows are laid out as header, then that model's devices, in macList order.
				// Example: model A with two devices and model B with one gives rows 0=A, 1-2=A
				// devices, 3=B, 4=B device. Start and export rely on this order through i + index
				// + 1.
				foreach (string model in modelList)
				{
					SetListView(model, nRow);
					nRow += 1;
					var functionResult = IDeviceFunction.FunctionErrorCode.Success;
					RemoteDevice tmpDevice;
					foreach (string mac in macList)
					{
						functionResult = _deviceManager.GetDevice(mac, out tmpDevice, FormType.All);
						if (functionResult.Equals(IDeviceFunction.FunctionErrorCode.Success) == true)
						{
							if (tmpDevice.LoginStatus.Equals(DeviceLoginStatus.Ok) == true && tmpDevice.DeviceName.Equals(model))
							{
								SetListView(model, mac, nRow, false);
								nRow += 1;
							}
						}
					}
				}
				SetToolStripStateCount();
			}
			catch (Exception ee)
			{
				MessageBox.Show(ee.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void SetToolStripStateCount()
		{
			toolStripStatusLabel1.Text = string.Format("{0} : {1}, {2} : {3}, {4} : {5}"
										, MultilingualOperation.GetTransText("Total"), totalCount
										, MultilingualOperation.GetTransText("Success"), successCount
										, MultilingualOperation.GetTransText("Fail"), failCount);
		}

		/// <summary>
		/// Builds the distinct DeviceName values of logged-in devices, in first-seen order, and
		/// skips the IOBox, NWSM, NWM and LEDBox model types. An empty result leaves the list
		/// empty.
		/// </summary>
		private void GetModelList(List<string> macList, out List<string> modelList)
		{
			modelList = new List<string>();
			RemoteDevice tmpDevice;
			foreach (string mac in macList)
			{
				if (_deviceManager.GetDevice(mac, out tmpDevice, FormType.ConfigExport) == IDeviceFunction.FunctionErrorCode.Success)
				{
					if (tmpDevice.LoginStatus.Equals(DeviceLoginStatus.Ok) == true)
					{
						if (tmpDevice.ModelType == "IOBox" || tmpDevice.ModelType == "NWSM" || tmpDevice.ModelType == "NWM" || tmpDevice.ModelType == "LEDBox") continue;
						if (modelList.Contains(tmpDevice.DeviceName) == false) modelList.Add(tmpDevice.DeviceName);
					}
				}
			}
		}

		/// <summary>
		/// Returns MACs in _macList order, using the same login and name filter the constructor
		/// used for device rows. That keeps index k of the result at row header + k + 1.
		/// </summary>
		private void GetDeviceInfo(string modelName, out List<string> macAddressList)
		{
			macAddressList = new List<string>();
			RemoteDevice tmpDevice;
			foreach (string mac in _macList)
			{
				if (_deviceManager.GetDevice(mac, out tmpDevice, FormType.ConfigExport) == IDeviceFunction.FunctionErrorCode.Success)
				{
					if (tmpDevice.LoginStatus.Equals(DeviceLoginStatus.Ok) == true)
					{
						if (modelName.Equals(tmpDevice.DeviceName) == true)
						{
							macAddressList.Add(tmpDevice.Network.MacAddress);
						}
					}
				}
			}
		}

		private void MakeButton(string model, out Button buttonFileOpen)
		{
			buttonFileOpen = new Button();
			// Converts the 8.25 size by 96 / DpiX. At 96 DPI it stays 8.25; at 120 DPI it becomes
			// 6.6.
			buttonFileOpen.Font = new Font("Tahoma", 8.25f * 96 / this.CreateGraphics().DpiX, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
			buttonFileOpen.Text = MultilingualOperation.GetTransText("File Open");
			// The model in Tag tells Button_FileOpen_Click which header row to fill.
			buttonFileOpen.Tag = model;
			buttonFileOpen.UseVisualStyleBackColor = true;
			buttonFileOpen.Click += Button_FileOpen_Click;
		}

		private void MakeProgressBar(string model, DeviceLoginStatus status, out TextProgressBar pb, string progress = null)
		{
			pb = new TextProgressBar();
			pb.Value = 0;
			pb.ForeColor = Color.Black;
			pb.Tag = model;
			// With no progress text, the bar shows the translated login status, e.g. the "Login
			// OK" text that Start checks for.
			if (progress == null)
			{
				pb.Text = MultilingualOperation.GetTransText(status.AsString());
			}
			else
			{
				pb.Text = progress;
			}
		}

		/// <summary>
		/// Adds one device row. Its Device cell is left empty, so only header rows carry the model
		/// name used for lookups. The six sub-items must match the six columns, because later code
		/// indexes them by position.
		/// </summary>
		private void SetListView(string model, string mac, int row, bool bInsert = false, string progress = null)
		{
			RemoteDevice device;
			_deviceManager.GetDevice(mac, out device, FormType.ConfigExport);

			TextProgressBar tspb;
			ListViewItem lvi = new ListViewItem();
			lvi.SubItems[0].Name = "Device";
			lvi.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "MACaddress", Text = device.Network.MacAddress });
			lvi.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "IPaddress", Text = device.Network.IPAddress });
			lvi.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Status", Text = "" });
			lvi.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Path", Text = "" });
			lvi.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "FileData", Text = "" });
			// Insert places the row at a given position; otherwise it is appended. Either way, the
			// progress bar is attached at the row argument, so that argument must be the row's
			// real index.
			if (bInsert)
			{
				_listview.Items.Insert(row, lvi);
			}
			else
			{
				_listview.Items.Add(lvi);
			}

			MakeProgressBar(model, device.LoginStatus, out tspb, progress);
			_listview.AddEmbeddedControl(tspb, CONTROL_PROGRESS_INDEX, row);
		}

		/// <summary>
		/// Adds a model header row with empty MAC, IP, Status and Path cells. The empty MAC cell is
		/// how SetFilePath and UpdateListView tell headers from device rows.
		/// </summary>
		private void SetListView(string model, int row)
		{
			Button buttonFileOpen;
			MakeButton(model, out buttonFileOpen);

			ListViewItem headerItem = new ListViewItem(model, 0);
			headerItem.SubItems[0].Name = "Device";
			headerItem.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "MACaddress", Text = "" });
			headerItem.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "IPaddress", Text = "" });
			headerItem.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Status", Text = "" });
			headerItem.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Path", Text = "" });
			headerItem.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "FileData", Text = "" });

			// Assigns the 20x20 _imageList field as the small image list. This is not the
			// designer's imageList.
			_listview.SmallImageList = Set_ImageList();
			_listview.Items.Add(headerItem);
			_listview.AddEmbeddedControl(buttonFileOpen, CONTROL_BUTTON_INDEX, row);
			_listview.MouseWheel += _istview_MouseWheel;
		}
		/// <summary>
		/// Invalidate(true) repaints the form and all child controls after wheel scrolling.
		/// </summary>
		private void _istview_MouseWheel(object sender, MouseEventArgs e)
		{
			this.Invalidate(true);
		}
		/// <summary>
		/// Repaints after scrollbar scrolling as well, like the wheel handler.
		/// </summary>
		private void _listview_Scroll(object sender, ScrollEventArgs e)
		{
			this.Invalidate(true);
		}
		private ImageList Set_ImageList()
		{
			_imageList.ImageSize = new Size(20, 20);
			return _imageList;

		}
		#region	Private Functions

		private void Button_FileOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Config Backup File(*.bin,*.dat)|*.bin;*.dat";

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				Button buttonFileOpen = (Button)sender;
				// SafeFileName has no directory, so the button shows only the file name. The full
				// path goes to SetFilePath.
				buttonFileOpen.Text = dlg.SafeFileName;
				if (buttonFileOpen.Tag != null)
				{
					SetFilePath(buttonFileOpen.Tag.ToString(), dlg.FileName);
				}
			}
		}

		private void Button_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ConfigExport_Form_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Clicking Start computes the schedule, checks it, and starts the timer. The export itself
		/// runs later from UpdateCurrentTime.
		/// </summary>
		private void Button_Start_Click(object sender, EventArgs e)
		{
			successCount = failCount = 0;
			SetToolStripStateCount();
			Reservation();

			// Only an absolute time is checked here. A relative choice always lies at least one
			// second ahead.
			if (RadioButton_Absolute.Checked == true && _reserveTime <= TimeUtility.Instance.GetLocalTime())
			{
				MessageBox.Show(MultilingualOperation.GetTransText("Schedule must be set later than now."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			List<string> macList;

			// Visits only header rows that have a file. Device rows and headers without a file
			// have an empty Path cell.
			for (int i = 0; i < _listview.Items.Count; i++)
			{
				if (_listview.Items[i].SubItems[FILEPATH_INDEX].Text.Equals("") == true || _listview.Items[i].SubItems["Device"] == null)
				{
					continue;
				}

				GetDeviceInfo(_listview.Items[i].SubItems["Device"].Text, out macList);

				int index = 0;
				for (; index < macList.Count; index++)
				{
					TextProgressBar tpb = _listview.GetEmbeddedControl(CONTROL_PROGRESS_INDEX, i + index + 1) as TextProgressBar;
					if (tpb == null)
					{
						continue;
					}

					// Both sides are translated, so the comparison holds in any language. The
					// timer starts if at least one device of a file-bearing model still shows the
					// login-OK text.
					if (MultilingualOperation.GetTransText(tpb.Text).Equals(MultilingualOperation.GetTransText("Login OK")) == true)
					{
						timerTick.Start();
						AllControlEnable(false);
					}
				}
				// Adding index, plus the loop's own i++, moves i past this model's device rows to
				// the next header. Example: header 0 with 2 devices gives i = 2, then 3.
				i += index;
			}
		}

		/// <summary>
		/// Completion callback handed to ConfigExportAsync. It ignores the message and re-enables
		/// the controls only when no slot is held.
		/// </summary>
		public void UpdateExportCallback(RemoteDevice device, string resultMessage, object arg)
		{
			if (_parallel.Equals(0) == true)
			{
				AllControlEnable(true);
			}
		}

		/// <summary>
		/// The timer calls this on the UI thread. The InvokeRequired branch re-enters it through
		/// Invoke when it is called from another thread.
		/// </summary>
		private void StartConfigExport()
		{
			if (_listview.InvokeRequired == true)
			{
				DelegateCallbackNoArguments update = new DelegateCallbackNoArguments(StartConfigExport);
				this.Invoke(update);
				return;
			}
			else
			{
				for (int i = 0; i < _listview.Items.Count; i++)
				{
					if (_listview.Items[i].SubItems[FILEPATH_INDEX].Text.Equals("") == true || _listview.Items[i].SubItems["Device"] == null)
					{
						continue;
					}

					List<string> macList;

					GetDeviceInfo(_listview.Items[i].SubItems["Device"].Text, out macList);

					int index = 0;

					RemoteDevice tmpTargetDevice;
					for (; index < macList.Count; index++)
					{
						TextProgressBar progressBar = _listview.GetEmbeddedControl(CONTROL_PROGRESS_INDEX, i + index + 1) as TextProgressBar;
						if (_deviceManager.GetDevice(macList[index], out tmpTargetDevice, FormType.ConfigExport) == IDeviceFunction.FunctionErrorCode.Success)
						{
							// If no slot is free (Sequence mode with one busy, or 16 reached), the
							// rest of this model is skipped. The Path check then skips the
							// leftover device rows.
							if (GetaAvailable() == false)
							{
								break;
							}
							// The Tag on the header's Path cell is the ExportFileData set by
							// SetFilePath.
							IDeviceFunction.FunctionErrorCode tmpResult = StartConfigExport(tmpTargetDevice, (ExportFileData)_listview.Items[i].SubItems[FILEPATH_INDEX].Tag);

							// The immediate return code is shown at once. UpdateListView releases
							// the slot for most results, which lets the next device in Sequence
							// mode get one.
							UpdateListView(tmpTargetDevice, MultilingualOperation.GetTransText(tmpResult.ToString()), 0);

							LogManager.LogManagerSingleton.Instance.WriteLog(tmpTargetDevice.DeviceName, tmpTargetDevice.Network.MacAddress, tmpTargetDevice.Network.IPAddress, tmpTargetDevice.Description, tmpResult.ToString());
						}
					}
					i += index;
				}
			}
			// The controls stay disabled while slots are still held. UpdateExportCallback enables
			// them later.
			if (_parallel != 0)
			{
				AllControlEnable(false);
			}
			else
			{
				AllControlEnable(true);
			}
			SetToolStripStateCount();
		}

		private IDeviceFunction.FunctionErrorCode StartConfigExport(RemoteDevice device, ExportFileData fileData)
		{
			// The Description set here is what WriteLog records for this device.
			device.Description = "Config Restore";
			DelegateCallback3RemoteDeviceAndStringAndObject deviceSearchUpdateCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateExportCallback);
			return device.ConfigExportAsync(fileData, deviceSearchUpdateCallback);
		}
		/// <summary>
		/// Manages the slots. Sequence mode allows one slot at a time; Parallel mode allows up to
		/// MAX_DEVICE_COUNT. A release never drops below zero.
		/// </summary>
		private bool GetaAvailable(bool down = false)
		{
			if (down.Equals(true))
			{
				if (_parallel != 0)
				{
					_parallel--;
				}
				return true;
			}
			else if ((RadioButton_Sequence.Checked == true) && (_parallel != 0) && (down.Equals(false)))
			{
				return false;
			}
			if (_parallel >= MAX_DEVICE_COUNT)
			{
				return false;
			}
			else
			{
				_parallel++;
				return true;
			}


		}

		/// <summary>
		/// Finds the row whose MAC cell matches the device and updates its progress bar. The result
		/// is true for success or a terminal message, and false for a failure on DeviceIpcam2 or
		/// for a transfer step.
		/// </summary>
		private bool UpdateListView(RemoteDevice device, string resultMessage, int nProgress)
		{
			bool result = false;

			if (_listview.InvokeRequired == true)
			{
				DelegateCallback3RemoteDeviceAndStringAndInt update = new DelegateCallback3RemoteDeviceAndStringAndInt(UpdateListView);
				this.Invoke(update, new object[] { device, resultMessage, nProgress });
			}
			else
			{
				for (int i = 0; i < _listview.Items.Count; i++)
				{
					if (_listview.Items[i].SubItems[1].Text.Equals(device.Network.MacAddress) == true)
					{
						// Only DeviceIpcam2 devices update the success and fail counters. Every
						// outcome there also releases a slot.
						if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
						{

							TextProgressBar progressBar = _listview.GetEmbeddedControl(CONTROL_PROGRESS_INDEX, i) as TextProgressBar;

							if (progressBar == null)
							{
								continue;
							}

							if (MultilingualOperation.GetTransText(resultMessage).Equals(MultilingualOperation.GetTransText("Success")) == true)
							{
								successCount++;
								progressBar.Text = MultilingualOperation.GetTransText("Success");
								progressBar.Value = 100;
								GetaAvailable(down: true);
								return true;
							}
							else
							{
								failCount++;
								progressBar.Text = MultilingualOperation.GetTransText(resultMessage);
								progressBar.Value = 0;
								GetaAvailable(down: true);
								return false;
							}
						}
					}

					if (_listview.Items[i].SubItems[1].Text.Equals(device.Network.MacAddress) == true)
					{
						TextProgressBar progressBar = _listview.GetEmbeddedControl(CONTROL_PROGRESS_INDEX, i) as TextProgressBar;

						if (progressBar != null)
						{
							// "Transfer" only updates the percentage (e.g. 40 shows "40%") and
							// keeps the slot.
							if (MultilingualOperation.GetTransText(resultMessage).Equals(MultilingualOperation.GetTransText("Transfer")) == true)
							{
								progressBar.Text = nProgress.ToString() + "%";
								progressBar.Value = nProgress;
								return false;
							}
							else if (MultilingualOperation.GetTransText(resultMessage).Equals("Success") == true && progressBar.Value == 100)
							{
								progressBar.Text = MultilingualOperation.GetTransText("Success");
								progressBar.Value = 100;
								GetaAvailable(down: true);
								return true;
							}
							else if (MultilingualOperation.GetTransText(resultMessage).Equals("Success") == false) // 위의 success값이 아닌 경우..
							{
								progressBar.Text = resultMessage;
								progressBar.Value = 0;
								GetaAvailable(down: true);
								return true;
							}
						}
					}

				}
				return result;
			}
			return result;
		}

		/// <summary>
		/// Enables or disables Start and all schedule and mode inputs together. Enabling turns on
		/// both date pickers and the combo whichever radio button is selected.
		/// </summary>
		private void AllControlEnable(bool check)
		{
			Button_Start.Enabled = check;
			RadioButton_parallel.Enabled = check;
			RadioButton_Sequence.Enabled = check;
			RadioButton_Realative.Enabled = check;
			RadioButton_Absolute.Enabled = check;
			ComboBox_Relative.Enabled = check;
			dateTimePickerManualTime.Enabled = check;
			dateTimePickerManualDate.Enabled = check;
		}

		/// <summary>
		/// Finds the model's header, stores the path and an ExportFileData built from it, then
		/// walks on from that header. It skips rows with an empty MAC cell, clears each device
		/// row's Path and resets its bar to the login status.
		/// </summary>
		private void SetFilePath(string model, string path)
		{
			int rowIndex = 0;
			for (; rowIndex < _listview.Items.Count; rowIndex++)
			{
				if (_listview.Items[rowIndex].SubItems["Device"] == null) continue;
				if (_listview.Items[rowIndex].SubItems["Device"].Text.Equals(model))
				{
					ExportFileData fileData = new ExportFileData();
					fileData.MakeFileData(path);
					_listview.Items[rowIndex].SubItems[FILEPATH_INDEX].Text = path;
					_listview.Items[rowIndex].SubItems[FILEPATH_INDEX].Tag = fileData;
					break;
				}
			}
			for (; rowIndex < _listview.Items.Count; rowIndex++)
			{
				if (_listview.Items[rowIndex].SubItems[1].Text.Equals("")) continue;

				RemoteDevice tmpDevice;
				_deviceManager.GetDevice(_listview.Items[rowIndex].SubItems[1].Text, out tmpDevice, FormType.ConfigExport);
				// Stops at the first device of another model. If the model has no header, rowIndex
				// equals Count and this loop does not run.
				if (tmpDevice.DeviceName.Equals(model) == false) break;

				_listview.Items[rowIndex].SubItems[FILEPATH_INDEX].Text = "";

				TextProgressBar progressBar = _listview.GetEmbeddedControl(CONTROL_PROGRESS_INDEX, rowIndex) as TextProgressBar;
				if (progressBar != null)
				{
					progressBar.Value = 0;
					progressBar.Text = MultilingualOperation.GetTransText(tmpDevice.LoginStatus.AsString());
				}
			}
		}

		/// <summary>
		/// base.OnFormClosing runs first, so the FormClosing handler has already stopped the timer
		/// before any prompt appears.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);

			// A Windows shutdown closes without prompts.
			if (e.CloseReason == CloseReason.WindowsShutDown) return;
			timerTick.Stop();
			// Asks for confirmation if any export still holds a slot.
			if (_parallel > 0)
			{
				CloseDialog("[Config Export Processing..]" + "\n" + "Are you sure you want to close?", e);
			}

			// A future _reserveTime with Start disabled means an export is scheduled but has not
			// started. The prompt shows when it will run.
			if (_reserveTime > TimeUtility.Instance.GetLocalTime() && Button_Start.Enabled == false)
			{
				string msg = "[Config Export Processing..]" + "\n" + _reserveTime.ToShortDateString() + " " + _reserveTime.ToShortTimeString() + " will be start Config Export." + "\n" + "Are you sure you want to close?";

				CloseDialog(msg, e);
			}
		}

		private void CloseDialog(String CloseMsg, FormClosingEventArgs e)
		{
			if (MessageBox.Show(this, CloseMsg, "Closing", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				// Answering No restarts the timer so a scheduled start still fires, and cancels
				// the close.
				timerTick.Start();
				e.Cancel = true;
			}
			else {
				e.Cancel = false;
			}
		}

		#endregion

		#region	Event Functions

		private void RadioButton_Realative_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButton_Realative.Checked == true)
			{
				dateTimePickerManualTime.Enabled = false;
				dateTimePickerManualDate.Enabled = false;
				ComboBox_Relative.Enabled = true;
			}
		}

		private void RadioButton_Absolute_CheckedChanged(object sender, EventArgs e)
		{
			if (RadioButton_Absolute.Checked == true)
			{
				dateTimePickerManualTime.Enabled = true;
				dateTimePickerManualDate.Enabled = true;
				ComboBox_Relative.Enabled = false;
			}
		}

		#endregion

		private void TimerTickTick(object sender, EventArgs e)
		{
			UpdateCurrentTime();
		}

		#region 예약
		/// <summary>
		/// Polled every 1000 ms by timerTick. The first tick at or after _reserveTime runs the
		/// export, then stops the timer.
		/// </summary>
		private void UpdateCurrentTime()
		{
			if (TimeUtility.Instance.GetLocalTime() >= _reserveTime)
			{
				StartConfigExport();
				timerTick.Stop();
				return;
			}
		}

		/// <summary>
		/// Relative mode uses the combo box; absolute mode uses the two pickers.
		/// </summary>
		public void Reservation()
		{
			if (RadioButton_Realative.Checked == true)
			{
				GetComboBoxTime();
			}

			else
			{
				GetTimePickerManualTime();
			}
		}

		public void GetComboBoxTime()
		{
			if (ComboBox_Relative.InvokeRequired == true)
			{
				DelegateCallbackNoArguments update = new DelegateCallbackNoArguments(GetComboBoxTime);
				this.Invoke(update);
			}
			else
			{
				// The switch maps combo index to seconds and must match the item order set in the
				// designer and TranslateFormLanguage.
				int time = 0;
				switch (ComboBox_Relative.SelectedIndex)
				{
					// "Now" waits 1 second, which lets the first 1000 ms tick start it.
					case 0:
						time = 1;
						break;
					case 1:
						time = 5 * 60;
						break;
					case 2:
						time = 10 * 60;
						break;
					case 3:
						time = 30 * 60;
						break;
					case 4:
						time = 1 * 60 * 60;
						break;
					case 5:
						time = 2 * 60 * 60;
						break;
					case 6:
						time = 4 * 60 * 60;
						break;
					case 7:
						time = 8 * 60 * 60;
						break;
					case 8:
						time = 12 * 60 * 60;
						break;
					case 9:
						time = 24 * 60 * 60;
						break;
					case 10:
						time = 48 * 60 * 60;
						break;
					case 11:
						time = 72 * 60 * 60;
						break;
					case 12:
						time = 96 * 60 * 60;
						break;
					case 13:
						time = 120 * 60 * 60;
						break;
					case 14:
						time = 144 * 60 * 60;
						break;
					case 15:
						time = 168 * 60 * 60;
						break;
					// With no selection (index -1), time stays 0 and the export is due at once.
					default:
						break;
				}


				// Example: index 4 ("1 hour") gives 3600 s, so _reserveTime is now + 3600 s. Index
				// 15 gives 168 * 3600 = 604800 s, or 7 days.
				_reserveTime = TimeUtility.Instance.GetLocalTime().AddSeconds(time);
			}
		}

		public void GetTimePickerManualTime()
		{
			// Combines the date picker's year, month and day with the time picker's hours, minutes
			// and seconds. Milliseconds are 0.
			_reserveTime = new DateTime(dateTimePickerManualDate.Value.Year, dateTimePickerManualDate.Value.Month, dateTimePickerManualDate.Value.Day, dateTimePickerManualTime.Value.Hour, dateTimePickerManualTime.Value.Minute, dateTimePickerManualTime.Value.Second);
		}
		#endregion

		private void ConfigExport_Form_FormClosing(object sender, FormClosingEventArgs e)
		{
			timerTick.Stop();
		}

		private void TranslateFormLanguage()
		{
			{
				// The items are replaced by index, so the 16 positions must match the
				// GetComboBoxTime switch.
				ComboBox_Relative.Items[0] = MultilingualOperation.GetTransText("Now");
				var num = 5;
				
				ComboBox_Relative.Items[1] = num + " " + MultilingualOperation.GetTransText("min");
				num = 10;
				
				ComboBox_Relative.Items[2] = num + " " + MultilingualOperation.GetTransText("min");
				num = 30;
				
				ComboBox_Relative.Items[3] = num + " " + MultilingualOperation.GetTransText("min");
				num = 1;
				
				ComboBox_Relative.Items[4] = num + " " + MultilingualOperation.GetTransText("hour");
				num = 2;
				
				ComboBox_Relative.Items[5] = num + " " + MultilingualOperation.GetTransText("hour");
				num = 4;
				
				ComboBox_Relative.Items[6] = num + " " + MultilingualOperation.GetTransText("hour");
				num = 8;
				
				ComboBox_Relative.Items[7] = num + " " + MultilingualOperation.GetTransText("hour");
				num = 12;
				
				ComboBox_Relative.Items[8] = num + " " + MultilingualOperation.GetTransText("hour");
				num = 1;
				
				ComboBox_Relative.Items[9] = num + " " + MultilingualOperation.GetTransText("day");
				num = 2;
				
				ComboBox_Relative.Items[10] = num + " " + MultilingualOperation.GetTransText("day");
				num = 3;
			
				ComboBox_Relative.Items[11] = num + " " + MultilingualOperation.GetTransText("day");
				num = 4;
				
				ComboBox_Relative.Items[12] = num + " " + MultilingualOperation.GetTransText("day");
				num = 5;
				
				ComboBox_Relative.Items[13] = num + " " + MultilingualOperation.GetTransText("day");
				num = 6;
				
				ComboBox_Relative.Items[14] = num + " " + MultilingualOperation.GetTransText("day");
				num = 7;
				
				ComboBox_Relative.Items[15] = num + " " + MultilingualOperation.GetTransText("day");
				Button_Start.Text = MultilingualOperation.GetTransText("Start");
				Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
				Label_StatusAlarm.Text = "*  " + MultilingualOperation.GetTransText("Above list excludes the devices that are in 'connection failed' or in 'login failed' status.");
				GroupBox_Schedule.Text = MultilingualOperation.GetTransText("Schedule");
				RadioButton_Absolute.Text = MultilingualOperation.GetTransText("Absolute time") + " : ";
				RadioButton_Realative.Text = MultilingualOperation.GetTransText("Relative time") + " : ";
				RadioButton_parallel.Text = MultilingualOperation.GetTransText("Parallel");
				RadioButton_Sequence.Text = MultilingualOperation.GetTransText("Sequence");
				Label_upgradedevice.Text = MultilingualOperation.GetTransText("Work Mode (multiple devices)");
				// The Device column is shown as translated "Model" because header rows carry the
				// model name in it.
				columnDevice.Text = MultilingualOperation.GetTransText("Model");
				columnMacaddress.Text = MultilingualOperation.GetTransText("MAC Address");
				columnIpaddress.Text = MultilingualOperation.GetTransText("IP Address");
				columnStatus.Text = MultilingualOperation.GetTransText("Status");
				this.Text = MultilingualOperation.GetTransText("Config Restore");
			}
		}
		private void ConfigExport_Form_KeyDown(object sender, KeyEventArgs e)
		{
			// The form sees Escape before the focused control because KeyPreview is set in the
			// designer.
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
	}
}
