/*
 * Runs the device credential dialog, which has two modes that the constructor picks. In login
 * mode, Apply stores the entered ID and password on each checked device and either logs in or
 * changes its password through an RSA key callback chain. In initial-password mode, Apply sets a
 * first password in one of two ways. The MAC-based way sends protocol requests and uses a 500 ms
 * timer to step each row's Result text through "Request RSA", "Get RSA Key", "Set PW" and a final
 * state. The IP-based way chains device callbacks that set the password, log in again and re-add
 * the device to the main form's list. Results always go into sub-item 5 of the matching row, found
 * by its MAC text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using System.Text.RegularExpressions;
using IP_Installer.CommonEnum;
using IP_Installer.Common;
using IP_Installer.LogManager;
using System.Threading.Tasks;
using System.Text;
using IP_Installer.Device.IDeviceFunction;

namespace IP_Installer.UI.Main_Button_Function.Save_Password
{
	public partial class DeviceLoginForm : Form
	{		
		/// <summary>
		/// Tracks the three-state header checkbox. Its integer value is used directly as the header
		/// image index, so it must line up with the order of the images MakeCheckbox adds.
		/// </summary>
		private AllCheckIndex allCheckIndex = AllCheckIndex.AllChecked;
		/// <summary>
		/// Shared device registry. Rows keep only MAC text, and every handler looks the device back
		/// up here by that text.
		/// </summary>
		private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
		private DeviceConfig configLoad;

		/// <summary>
		/// True when the form was opened to set an initial password. It decides which branch Apply
		/// and the hover tooltip take.
		/// </summary>
		bool isInitPW;
		/// <summary>
		/// Text shown when Change PW is ticked. The constructor fills it only when the config does
		/// not support changing DVR passwords.
		/// </summary>
		string warningMessage = "";
		/// <summary>
		/// Polls the MAC-based initial-password progress every 500 ms through checkRSAKey.
		/// </summary>
		System.Windows.Forms.Timer getRSAKey = new System.Windows.Forms.Timer();
		/// <summary>
		/// Acts as a one-slot gate so that only one device at a time is encrypted and sent.
		/// checkRSAKey sets it to 1 and resets it to 0 on a reply, a timeout or completion.
		/// </summary>
		protected int nCounterWorker = 0;
		/// <summary>
		/// Start time of the current MAC-based request. Replies stamped earlier than this are
		/// ignored, and rows still waiting 20 s after it are marked Timeout.
		/// </summary>
		private DateTime requestTime;
		/// <summary>
		/// Main window whose device list is cleared and refilled after an IP-based initialization.
		/// Only the list-based constructor sets it.
		/// </summary>
		private MainForm _mainform;

		private GetRSAKeyProtocol getRSAKeyProtocol;
        private InitialPWProtocol initialPWProtocol;

		/// <summary>
		/// isInitPW must be set before MakeListViewDevice, because the default check states it
		/// chooses depend on the mode.
		/// </summary>
		public DeviceLoginForm(List<string> macList, bool initPW, MainForm mainForm)
		{
			// Designer controls must exist before anything below touches them, so this comes
			// first.
			InitializeComponent();
			DeviceLogin_Form_Resize(null, null);
			TranslateFormLanguage();

			// Loads device configuration, which decides whether the DVR user-name fields are
			// shown.
			configLoad = new DeviceConfig();
			configLoad.LoadConfiguration();
			// Fills the checkbox image lists before rows are added, so the header image index set
			// here can be resolved.
			MakeCheckbox();
			isInitPW = initPW;
			MakeListViewDevice(macList);
			getRSAKeyProtocol = new GetRSAKeyProtocol();
			// Both protocol listeners report back through handlers that only update RemoteDevice
			// fields. The timer, not these handlers, moves the list rows forward.
			getRSAKeyProtocol.OnReceiveMessage += new GetRSAKeyProtocol.ReceiveMessageHandler(GetRSAKey_OnReceiveMessage);
			initialPWProtocol = new InitialPWProtocol();
            initialPWProtocol.OnReceiveMessage += new InitialPWProtocol.ReceiveMessageHandler(InitialPWProtocol_OnReceiveMessage);

			_mainform = mainForm;
			// Focus goes to the first field the chosen mode needs: the initial password box or the
			// current password box.
			if(isInitPW)
			{
				groupBox_InitPW.Visible = true;
				textBox_InitPW.Focus();
				this.ActiveControl = textBox_InitPW;
			}
			else
			{
				groupBox_InitPW.Visible = false;
				textBoxPassword.Focus();
				this.ActiveControl = textBoxPassword;
			}

			// When DVR password change is supported, the user-name row designed as hidden is shown
			// instead of preparing a warning.
			if(configLoad.SupportDvrChangePassword)
			{
				labelUserName.Visible = textBoxUserName.Visible = true;
			}
			else
			{
				warningMessage = MultilingualOperation.GetTransText("Some devices may not change the password.");
			}
		}


		/// <summary>
		/// Adds one row per MAC that the registry knows and skips unknown MACs without an error.
		/// Sub-item 0 is the checkbox column, then Device (1), MacAddress (2), IpAddress (3),
		/// UserID (4), Result (5) and one spare (6). That is why later code reads the result from
		/// index 5.
		/// </summary>
		private void MakeListViewDevice(List<string> macList)
		{
            listViewLoginDevice2.Items.Clear();
			RemoteDevice remoteDevice;
			int successcnt = 0;
            foreach (string mac in macList)
            {
                if (deviceManager.GetDevice(mac, out remoteDevice, FormType.All).Equals(FunctionErrorCode.Success))
                {
					ListViewItem listViewItem = new ListViewItem("");
					// Rows start checked only when the device is not yet logged in, so by default
					// the user re-enters credentials just for the failing devices.
					listViewItem.Checked = remoteDevice.LoginStatus == DeviceLoginStatus.Ok ? false : true;
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Device", Text = remoteDevice.DeviceName });                      
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "MacAddress", Text = remoteDevice.Network.MacAddress });
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "IpAddress", Text = remoteDevice.Network.IPAddress });
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "UserID", Text = remoteDevice.UserName });
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = "" }); //Result row
					listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Text = "" });
					listViewLoginDevice2.Items.Add(listViewItem);
					if (remoteDevice.LoginStatus == DeviceLoginStatus.Ok) successcnt++;
                }
            }

			// Example: 3 MACs and all 3 logged in gives successcnt 3, so every row is checked. If
			// only 2 are logged in, just the third stays checked. A MAC missing from the registry
			// also keeps successcnt below the count.
			if (successcnt == macList.Count)
			{
				foreach (ListViewItem listViewItem in listViewLoginDevice2.Items)
				{
					listViewItem.Checked = true;
				}
			}
			else
			{
				// In initial-password mode, any mix of states is replaced by a MAC rule: rows
				// whose MAC text contains "_unknown" are unchecked and all others are checked.
				// This matches the MAC-based radio button, which is on by default.
				if (isInitPW)
				{
					foreach (ListViewItem listViewItem in listViewLoginDevice2.Items)
					{
						if (listViewItem.SubItems["MacAddress"] != null)
						{
							if (listViewItem.SubItems["MacAddress"].Text.Contains("_unknown"))
							{
								listViewItem.Checked = false;
							}
							else
							{
								listViewItem.Checked = true;
							}
						}
					}
				}
			}
        }

		/// <summary>
		/// Image order defines the meaning of the indexes: 0 empty, 1 full, 2 half for the header
		/// list. The state list only gets empty and full.
		/// </summary>
		private void MakeCheckbox()
		{
			imageListCheckBox.Images.Add(Properties.Resources.CheckboxEmpty);
			imageListCheckBox.Images.Add(Properties.Resources.CheckboxFull);
			imageListCheckBox.Images.Add(Properties.Resources.CheckboxHalf);
			imageList.Images.Add(Properties.Resources.CheckboxEmpty);
			imageList.Images.Add(Properties.Resources.CheckboxFull);						
			columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
		}
		/// <summary>
		/// Single-device variant. It always starts in login mode with the row checked, and it does
		/// not set _mainform or isInitPW.
		/// </summary>
		public DeviceLoginForm(RemoteDevice device)
		{
			InitializeComponent();
			DeviceLogin_Form_Resize(null, null);
			TranslateFormLanguage();
			configLoad = new DeviceConfig();
			configLoad.LoadConfiguration();
			getRSAKeyProtocol = new GetRSAKeyProtocol();
			getRSAKeyProtocol.OnReceiveMessage += new GetRSAKeyProtocol.ReceiveMessageHandler(GetRSAKey_OnReceiveMessage);
			initialPWProtocol = new InitialPWProtocol();
			initialPWProtocol.OnReceiveMessage += new InitialPWProtocol.ReceiveMessageHandler(InitialPWProtocol_OnReceiveMessage);
			groupBox_InitPW.Visible = false;
			textBoxPassword.Focus();
			this.ActiveControl = textBoxPassword;

			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Checked = true;
			listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Device", Text = device.DeviceName });
			listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "MacAddress", Text = device.Network.MacAddress });
			listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "IpAddress", Text = device.Network.IPAddress });
			listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "UserID", Text = device.UserName });
			// The two plain sub-items keep the same 7-column layout as MakeListViewDevice, so
			// index 5 is still the Result cell.
			listViewItem.SubItems.Add("");
			listViewItem.SubItems.Add("");
			listViewLoginDevice2.Items.Add(listViewItem);
			MakeCheckbox();

		}
		/// <summary>
		/// Waits MS milliseconds by looping and calling Application.DoEvents, so queued window
		/// messages keep being handled during the wait. It returns the time at which the wait
		/// ended.
		/// </summary>
		private static DateTime Delay(int MS)
		{
			DateTime fr = DateTime.Now;
			TimeSpan ms = new TimeSpan(0, 0, 0, 0, MS);
			for (DateTime to = fr.Add(ms); to >= fr; fr = DateTime.Now)
			{
				Application.DoEvents();
			}
			return DateTime.Now;

		}
		/// <summary>
		/// Timer tick for the MAC-based initial-password flow. It reads the RemoteDevice fields
		/// filled by the two protocol handlers and moves each row's Result text forward.
		/// </summary>
		void checkRSAKey(object sender, EventArgs e)
        {
			RemoteDevice remoteDevice;
			foreach (ListViewItem listViewItem in listViewLoginDevice2.Items)
			{
				// The lookup result is not checked here, because every row was built from a device
				// that the registry returned earlier.
				deviceManager.GetDevice(listViewItem.SubItems["MacAddress"].Text, out remoteDevice, FormType.All);
				// A key counts only when it is non-empty, has a positive size and was stamped at
				// or after requestTime, so a key left from an earlier Apply does not move the row
				// forward.
				if (remoteDevice.RsaKey != "" && remoteDevice.RsaPayloadSize > 0 && remoteDevice.UpdatedRSATime >= requestTime &&
					listViewItem.SubItems[5].Text == "Request RSA")
				{
					
					listViewItem.SubItems[5].Text = "Get RSA Key";
				}
				// Only rows still waiting for a key or a set-password reply can time out. Rows
				// that already reached Success or Failed keep their text.
				if (TimeUtility.Instance.GetLocalTime() >= requestTime.AddSeconds(20))
				{
					if (listViewItem.SubItems[5].Text == "Request RSA" || listViewItem.SubItems[5].Text == "Set PW")
					{
						// A row that timed out in "Set PW" was holding the gate, so the gate is
						// reopened for the next device.
						if (listViewItem.SubItems[5].Text == "Set PW")
							nCounterWorker = 0;
						listViewItem.SubItems[5].Text = "Timeout";
					}											
				}
				// Only one device is encrypted and sent at a time: nCounterWorker stays 1 until
				// that device's reply is seen below or it times out above, so other rows wait in "Get RSA Key" across
				// later ticks.
				if (listViewItem.SubItems[5].Text == "Get RSA Key" && nCounterWorker == 0)
				{
					nCounterWorker++;
					listViewItem.SubItems[5].Text = "Set PW";
					// The plain password is stored on the device before sending, and the encrypted
					// copy goes out below.
					remoteDevice.Password = textBox_InitPW.Text;
					string rsaKey = "";
					// Strips the PEM armor, the PublicKey= prefix, newlines and spaces, so only
					// the bare base64 body is passed to EncryptPW.
					if (!string.IsNullOrEmpty(remoteDevice.RsaKey))
					{
						rsaKey = remoteDevice.RsaKey;
						rsaKey = rsaKey.Replace("PublicKey=", "");
						rsaKey = rsaKey.Replace("-----BEGIN RSA PUBLIC KEY-----", "");
						rsaKey = rsaKey.Replace("-----END RSA PUBLIC KEY-----", "");
						rsaKey = rsaKey.Replace("-----BEGIN PUBLIC KEY-----", "");
						rsaKey = rsaKey.Replace("-----END PUBLIC KEY-----", "");
						rsaKey = rsaKey.Replace("\n", "");
						rsaKey = rsaKey.Replace(" ", "");
					}
					Encription encription = new Encription("");
					var encryptedPW = encription.EncryptPW(textBox_InitPW.Text, rsaKey);
					var encryptedPWBytes = Encoding.UTF8.GetBytes(encryptedPW);
					// The protocol is re-initialised and listening is restarted for each device
					// sent.
					initialPWProtocol.Init();					
					initialPWProtocol.SendInitialPWRequest(remoteDevice.Network.MacAddress, encryptedPWBytes);
					initialPWProtocol.StartListening();
				}
				else if (remoteDevice.RsaPayloadSize == 0 && remoteDevice.UpdatedRSATime >= requestTime)
				{
					// A final answer for the row that held the gate frees it for the next waiting
					// row.
					if (listViewItem.SubItems[5].Text == "Set PW")
						nCounterWorker = 0;
					if (remoteDevice.RsaKey == "Success")
					{
						listViewItem.SubItems[5].Text = remoteDevice.RsaKey;
						remoteDevice.IsNoPassword = false;
						// Unchecking a successful row removes it from CheckedItems, so when every
						// row succeeds the count drops to zero and the branch below ends the run.
						listViewItem.Checked = false;
					}
					else if (remoteDevice.RsaKey == "Failed")
					{
						listViewItem.SubItems[5].Text = remoteDevice.RsaKey;
					}
				}
			}


            // Nothing checked is left to process, so the timer stops and Apply and the cursor are
            // restored at once.
            if (listViewLoginDevice2.CheckedItems.Count == 0)
            {
                buttonApply.Enabled = true;
                this.Cursor = Cursors.Arrow;
                getRSAKey.Stop();
                nCounterWorker = 0;
            }
            else
            {
                int cnt = 0;
                foreach (ListViewItem listViewItem in listViewLoginDevice2.Items)
                {
                    if (listViewItem.SubItems[5].Text == "Request RSA" || listViewItem.SubItems[5].Text == "Get RSA Key" || listViewItem.SubItems[5].Text == "Set PW")
                    {
                        cnt++;
                        break;
                    }
                }
                // No row is still in progress, so the timer is stopped and Apply is enabled again
                // after an 8 second wait.
                if (cnt == 0)
                {
					getRSAKey.Stop();
					// The 8 second wait runs on a task, and BeginInvoke puts the control updates
					// back on the UI thread.
					Task.Factory.StartNew(() =>
					{
						Delay(8000);
						this.BeginInvoke((MethodInvoker)(() =>
						{
							buttonApply.Enabled = true;
							this.Cursor = Cursors.Arrow;
							nCounterWorker = 0;
						}));
					});
				}
            }
        }

		/// <summary>
		/// Handles the device's reply to the initial-password request. It only records the outcome
		/// on the matching RemoteDevice, with RsaPayloadSize 0 and a fresh timestamp, which
		/// checkRSAKey reads as a final answer.
		/// </summary>
		private void InitialPWProtocol_OnReceiveMessage(object obj)
		{
			if (obj is IPinstallerObject)
			{
				IPinstallerObject ipinstallerobject = (IPinstallerObject)obj;
				RemoteDevice remoteDevice;
				// The MAC comes as a char array and is upper-cased before lookup, so it matches
				// the registry's upper-case keys.
				if (deviceManager.GetDevice(IP_Installer.Common.TextUtils.ConvertCharArrayToString(ipinstallerobject.chMAC).ToUpper(), out remoteDevice, FormType.All).Equals(FunctionErrorCode.Success))
				{
					// Mode 25 is recorded as "Success", and any other mode as "Failed".
					remoteDevice.RsaKey = ipinstallerobject.nMode == 25 ? "Success" : "Failed";
					remoteDevice.RsaPayloadSize = 0;
					remoteDevice.UpdatedRSATime = TimeUtility.Instance.GetLocalTime();
				}
			}
		}

		/// <summary>
		/// Stores a received RSA key on the matching device. A null payload is treated as empty,
		/// and a size below 0 or longer than the payload makes the reply be dropped.
		/// </summary>
		private void GetRSAKey_OnReceiveMessage(object obj)
		{
			if (obj is RSAKeyObject)
			{
				RSAKeyObject rsaKeyobject = (RSAKeyObject)obj;

				string payload = rsaKeyobject.RSAKeyPayload ?? string.Empty;
				long packetSize = rsaKeyobject.PacketSize;
				if (packetSize < 0 || packetSize > payload.Length)
					return;
				// Example: payload length 300 and PacketSize 256 keep the first 256 characters.
				// Size 0 gives an empty key, which the branch below turns into a Failed result.
				var key = payload.Substring(0, (int)packetSize);
				RemoteDevice remoteDevice;
				if (deviceManager.GetDevice(rsaKeyobject.chMAC.ToUpper(), out remoteDevice, FormType.All).Equals(FunctionErrorCode.Success))
				{
					if (rsaKeyobject.PacketSize > 0)
					{
						remoteDevice.RsaPayloadSize = rsaKeyobject.PacketSize;
						remoteDevice.RsaKey = key; ;
						remoteDevice.UpdatedRSATime = TimeUtility.Instance.GetLocalTime();
						return;
					}
					remoteDevice.RsaKey = "Failed"; ;
					remoteDevice.RsaPayloadSize = 0;
					remoteDevice.UpdatedRSATime = TimeUtility.Instance.GetLocalTime();
				}
			}
		}

		/// <summary>
		/// Apply handler, also reached through Enter in the current password box. Each check that
		/// fails returns before any device is touched.
		/// </summary>
		void ButtonApplyClick(object sender, EventArgs e)
		{
			if (isInitPW)
			{
				// Stops a timer that may still be running from an earlier Apply before validating
				// again.
				getRSAKey.Stop();
				if (textBox_InitPW.Text.Length == 0)
				{
					toolTipApply.SetToolTip(buttonApply, MultilingualOperation.GetTransText("Enter the initial password"));
					textBox_InitPW.Focus();
					return;
				}
				else if (!textBox_InitPW.Text.Equals(textBox_InitPW_Confirm.Text))
				{
					MessageBox.Show(MultilingualOperation.GetTransText("Please check New Password"),
						MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The return code of IsSafePassword picks the warning text. The rule check runs
				// only after the confirmation match.
				long validPW_Ret = IsSafePassword(textBox_InitPW.Text);
				if (validPW_Ret != 0)
				{
					string warningMsg = "";
					switch (validPW_Ret)
					{
						case 1:
							warningMsg = MultilingualOperation.GetTransText("Password is at least 8 characters long.");
							break;
						case 3:
							warningMsg = MultilingualOperation.GetTransText("If the password is less than 10 characters, it must contains at least three of the following rules.")
								+ MultilingualOperation.GetTransText("Upper/lower case letters, numbers, symbols.");
							break;
						case 4:
							warningMsg = MultilingualOperation.GetTransText("If the password is more than 10 characters, it must contains at least two of the following rules.")
								+ MultilingualOperation.GetTransText("Upper/lower case letters, numbers, symbols.");
							break;
						case 5:
							warningMsg = MultilingualOperation.GetTransText("The same character can not be repeated than four.") + MultilingualOperation.GetTransText("And More than four continous character can not be used.");
							break;
						default:
							break;
					}
					MessageBox.Show(warningMsg, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				
				
				this.Cursor = Cursors.WaitCursor;
				// Sets the cutoff that checkRSAKey uses to ignore stale replies and to start the
				// 20 second timeout.
				requestTime = TimeUtility.Instance.GetLocalTime();
				
				
				// The IP-based way starts the callback chain for every row, checked or not. The
				// results land through UpdateRSAKey, which only looks at checked rows.
				if (radBtnIpBase.Checked)
				{
					foreach (var item in listViewLoginDevice2.Items)
					{
						RemoteDevice remoteDevice;
						deviceManager.GetDevice(((ListViewItem)item).SubItems["MacAddress"].Text, out remoteDevice, FormType.All);
						remoteDevice.GetinitCgiStatus(UpdateRSAKey);
					}

				}
				else
				{
					// Marks every checked row as waiting before the request goes out, because
					// checkRSAKey only accepts a key for rows in "Request RSA".
					foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
					{
						item.SubItems[5].Text = "Request RSA";

					}
					getRSAKeyProtocol.Init();
					getRSAKeyProtocol.SendRSAKeyRequest();
					getRSAKeyProtocol.StartListening();

					// Apply stays disabled until checkRSAKey finishes the run.
					getRSAKey.Interval = 500;
					getRSAKey.Tick += new EventHandler(checkRSAKey);
					getRSAKey.Start();
					buttonApply.Enabled = false;
				}
			}
			else
			{
				if(textBoxID.Text.Length == 0)
				{
					toolTipApply.SetToolTip(buttonApply, MultilingualOperation.GetTransText("Enter the Administrator ID for selected devices"));
					textBoxID.Focus();
					return;
				}
				else if (textBoxPassword.Text.Equals(""))
				{
					MessageBox.Show(MultilingualOperation.GetTransText("Please input Password"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				else if (checkBoxChangePW.Checked && !textBoxNewPW.Text.Equals(textBoxNewPWConfirm.Text))
				{
					MessageBox.Show(MultilingualOperation.GetTransText("Please check New Password"), 
						MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				// Login mode: clears old results, then each checked device gets the entered
				// credentials before its request is sent.
				this.Cursor = Cursors.WaitCursor;
				foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
				{
					item.SubItems[5].Text = "";
				}
				foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
				{
					RemoteDevice remoteDevice;
					if (deviceManager.GetDevice(item.SubItems["MacAddress"].Text, out remoteDevice, FormType.All).Equals(FunctionErrorCode.Success))
					{
						// The credentials are written to the shared RemoteDevice even for rows
						// that later show "Not Support" or "Saved".
						remoteDevice.Password = textBoxPassword.Text;
						remoteDevice.UserName = textBoxID.Text;
						ListViewItem listViewItem = item;

						if (checkBoxChangePW.Checked)
						{
							// Password change is attempted only for the listed protocol types. Any
							// other protocol is marked "Not Support" and skipped.
							if ((remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceIpcam2) && (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceNvr2) &&
							  (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceNWS) && (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceShr) &&
							  (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceLEDBox) && (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceNWM) &&
							  (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceIOBox) && (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceSpd) && (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceEmergencyBell) && (remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceACS))
							{
								listViewItem.SubItems[5].Text = MultilingualOperation.GetTransText("Not Support");
								continue;
							}
							// The new password is checked inside the loop, so a rule failure
							// returns after earlier devices in the loop have already been sent
							// their requests.
							long validPW_Ret = IsSafePassword(textBoxNewPW.Text);
							if (validPW_Ret != 0)
							{
								string warningMsg = "";
								switch (validPW_Ret)
								{
									case 1:
										warningMsg = MultilingualOperation.GetTransText("Password is at least 8 characters long.");
										break;
									case 3:
										warningMsg = MultilingualOperation.GetTransText("If the password is less than 10 characters, it must contains at least three of the following rules.")
											+ MultilingualOperation.GetTransText("Upper/lower case letters, numbers, symbols.");
										break;
									case 4:
										warningMsg = MultilingualOperation.GetTransText("If the password is more than 10 characters, it must contains at least two of the following rules.")
											+ MultilingualOperation.GetTransText("Upper/lower case letters, numbers, symbols.");
										break;
									case 5:
										warningMsg = MultilingualOperation.GetTransText("The same character can not be repeated than four.") + MultilingualOperation.GetTransText("And More than four continous character can not be used.");
										break;
									default:
										break;
								}
								MessageBox.Show(warningMsg, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
							DelegateCallback3RemoteDeviceAndStringAndObject updateRSAKey = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRSAKey);
							// Fetches the device's password RSA key. UpdateRSAKey then strips the
							// key and sends the change.
							remoteDevice.GetPWRsaKey(updateRSAKey);
						}
						else
						{
							// For Nvr2, Shr and Spd devices, the credentials are only stored and
							// marked "Saved" without a login attempt. All other devices log in and
							// report to UpdateListView.
							if (!(remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceNvr2 && remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceShr && remoteDevice.DeviceProtocol != DeviceProtocolType.DeviceSpd))
							{
								listViewItem.SubItems[5].Text = MultilingualOperation.GetTransText("Saved");
								continue;
							}

							DelegateCallback3RemoteDeviceAndStringAndObject updateListView = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListView);
							remoteDevice.LoginAsync(updateListView);
						}
					}

				}
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Callback after an RSA key or init-status request. It moves to the UI thread when needed,
		/// finds the checked row with the same MAC, and starts the next step for that device.
		/// </summary>
		public void UpdateRSAKey(RemoteDevice device, string resultMessage, object arg)
		{
			if (listViewLoginDevice2.InvokeRequired) {
				DelegateCallback3RemoteDeviceAndStringAndObject caller = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRSAKey);
				// Invoke blocks the calling thread until the UI thread has run the same method
				// with the same arguments.
				listViewLoginDevice2.Parent.Invoke(caller, new object[] { device, resultMessage, arg });
			}
			else {
				
				foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
				{
					if (item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
					{
						// Only logged-in devices or devices with no password go on. For any other
						// device, the row just shows the message it received.
						if ((device.LoginStatus == DeviceLoginStatus.Ok) || device.IsNoPassword)
						{
							// Removes the same PEM armor as checkRSAKey, writing the result back
							// onto the device for the later request.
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

							DelegateCallback3RemoteDeviceAndStringAndObject updateListView = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListView);
							UserInfo userInfo = new UserInfo();
							userInfo.NewPassword = textBoxNewPW.Text;
							userInfo.UserName = textBoxUserName.Text;
							// The IP-based way ignores userInfo and sets the initial password from
							// the init box. A "Fail" result stops here and restores the cursor.
							if (radBtnIpBase.Checked)
							{
								if(resultMessage.Equals("Fail"))
								{
									item.SubItems[5].Text = "Fail";
									this.Cursor = Cursors.Arrow;
									return;
								}
								device.SetinitCgiPW(textBox_InitPW.Text, updateListView);
							}
							else
							{								
								device.ChangePassword(userInfo, updateListView);
							}											
						}
						else
						{
							item.SubItems[5].Text = resultMessage;
						}
						break;

					}
				}
			}
		}

		/// <summary>
		/// Final callback for login, password change and IP-based initialization. It writes the
		/// result text to the matching checked row and updates the device's stored password.
		/// </summary>
		public void UpdateListView(RemoteDevice device, string resultMessage, object arg)
		{
			if (listViewLoginDevice2.InvokeRequired) {
				DelegateCallback3RemoteDeviceAndStringAndObject caller = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListView);
				listViewLoginDevice2.Parent.Invoke(caller, new object[] { device, resultMessage, arg });
			}
			else {

				foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
				{
					if (item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
					{
						if (resultMessage.Equals("Success"))
						{
							// On success, the IP-based way shows "Adding a main list", because the
							// device still has to be logged in and re-added by TryAddMainList.
							if (radBtnIpBase.Checked)
							{
								item.SubItems[5].Text = "Adding a main list";
							}
							else
							{
								item.SubItems[5].Text = resultMessage;
							}							
						}
						else
						{
							item.SubItems[5].Text = resultMessage;
						}
						// After a successful change, the new password is kept so that later logins
						// from the shared RemoteDevice use it.
						if (checkBoxChangePW.Checked && resultMessage.Equals("Success"))
						{
							device.Password = textBoxNewPW.Text;
						}

						// In the IP-based way, the device is queued for re-adding whatever the
						// result text was. The work runs on a thread-pool thread.
						if(radBtnIpBase.Checked)
						{
							device.Password = textBox_InitPW.Text;
							device.IsNoPassword = false;
							this.Cursor = Cursors.Arrow;
							ThreadPool.QueueUserWorkItem(TryAddMainList, device);
						}						
						break;
					}
				}
			}
		}

		/// <summary>
		/// Runs on a pool thread. It removes the device from the main form's list, waits 10 s, then
		/// logs in again with UpdateInitialized as the callback.
		/// </summary>
		public void TryAddMainList(object sender)
		{
			RemoteDevice device = (RemoteDevice)sender;
			_mainform.DeleteRadListViewItem(device);
			Delay(10000);
			DelegateCallback3RemoteDeviceAndStringAndObject updateInitialized = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateInitialized);
			device.LoginAsync(updateInitialized);
		}

		/// <summary>
		/// Handles the first login after IP-based initialization. On success it registers the
		/// device again and copies its details into the registry entry.
		/// </summary>
		public void UpdateInitialized(RemoteDevice device, string resultMessage, object arg)
		{
			if (listViewLoginDevice2.InvokeRequired)
			{
				DelegateCallback3RemoteDeviceAndStringAndObject caller = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateInitialized);
				listViewLoginDevice2.Parent.Invoke(caller, new object[] { device, resultMessage, arg });
			}
			else
			{
				LogManagerSingleton.Instance.WriteTempLog("[UpdateInitialized] :: " + resultMessage + ", " + device.Network.IPAddress + ", " + device.Network.MacAddress);
				if (resultMessage.Equals("Success"))
				{
					RemoteDevice remoteDevice = null;
					device.Network.MacAddress = device.Network.MacAddress.ToUpper();
					// If registration does not return Success, the method returns with the row
					// left showing "Adding a main list".
					if (!deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.MacAddress, ref remoteDevice).Equals(FunctionErrorCode.Success))
						return;

					// Copies network, identity and version fields field by field onto the
					// registry's entry before it is shown in the main form.
					remoteDevice.ModelType = device.ModelType;
					remoteDevice.DeviceName = device.DeviceName;
					remoteDevice.Network.IPAddress = device.Network.IPAddress;
					remoteDevice.IsSupportIpInstall = device.IsSupportIpInstall;
					remoteDevice.NetworkMode = device.NetworkMode;
					remoteDevice.Network.MacAddress = device.Network.MacAddress;
					remoteDevice.Network.Gateway = device.Network.Gateway;
					remoteDevice.Network.SubnetMask = device.Network.SubnetMask;
					remoteDevice.Port = device.Port;
					remoteDevice.Network.Http = device.Network.Http;
					remoteDevice.Network.Rtsp = device.Network.Rtsp;
					remoteDevice.UserName = device.UserName;
					remoteDevice.Password = device.Password;
					remoteDevice.LoginStatus = device.LoginStatus;
					remoteDevice.DeviceProtocol = device.DeviceProtocol;
					remoteDevice.FirmwareVersion = device.FirmwareVersion;					
					remoteDevice.MotionBoardVersion = device.MotionBoardVersion;
					remoteDevice.IspVersion = device.IspVersion;
					remoteDevice.SerialNumber = device.SerialNumber;
					remoteDevice.SupportSunapi = device.SupportSunapi;
					remoteDevice.SupportSunapiStatus = device.SupportSunapiStatus;
					_mainform.AddRadListViewItem(remoteDevice);
					foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
					{
						if (item.SubItems["MacAddress"] != null)
						{
							// A row matches when its MAC text contains the device IP or equals the
							// upper-cased MAC. The first match is updated and the method stops.
							if (item.SubItems["MacAddress"].Text.Contains(device.Network.IPAddress) || item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress)) {
								item.SubItems[5].Text = resultMessage;
								return;
							}
						}
					}
				}
				else
				{					
					// A failed first login waits 10 s on the UI thread, with messages pumped by
					// Delay, then tries exactly once more through ReTryUpdateInitialized.
					Delay(10000);
					DelegateCallback3RemoteDeviceAndStringAndObject reTryUpdateInitialized = new DelegateCallback3RemoteDeviceAndStringAndObject(ReTryUpdateInitialized);
					device.LoginAsync(reTryUpdateInitialized);
				}
			}
		}

		/// <summary>
		/// Second and last login attempt after IP-based initialization. Success does the same
		/// registration as UpdateInitialized, and failure marks the row "Failed to add list" with
		/// no further retry.
		/// </summary>
		public void ReTryUpdateInitialized(RemoteDevice device, string resultMessage, object arg)
		{
			if (listViewLoginDevice2.InvokeRequired)
			{
				DelegateCallback3RemoteDeviceAndStringAndObject caller = new DelegateCallback3RemoteDeviceAndStringAndObject(ReTryUpdateInitialized);
				listViewLoginDevice2.Parent.Invoke(caller, new object[] { device, resultMessage, arg });
			}
			else
			{
				LogManagerSingleton.Instance.WriteTempLog("[ReTryUpdateInitialized] :: " + resultMessage + ", " + device.Network.IPAddress + ", " + device.Network.MacAddress);
				if (resultMessage.Equals("Success"))
				{
					RemoteDevice remoteDevice = null;
					device.Network.MacAddress = device.Network.MacAddress.ToUpper();
					FunctionErrorCode error = deviceManager.AddDevice(device.DeviceName, device.ModelType, device.Network.MacAddress, ref remoteDevice);
					if (!error.Equals(FunctionErrorCode.Success))
						return;
					remoteDevice.ModelType = device.ModelType;
					remoteDevice.DeviceName = device.DeviceName;
					remoteDevice.Network.IPAddress = device.Network.IPAddress;
					remoteDevice.IsSupportIpInstall = device.IsSupportIpInstall;
					remoteDevice.NetworkMode = device.NetworkMode;
					remoteDevice.Network.MacAddress = device.Network.MacAddress;
					remoteDevice.Network.Gateway = device.Network.Gateway;
					remoteDevice.Network.SubnetMask = device.Network.SubnetMask;
					remoteDevice.Port = device.Port;
					remoteDevice.Network.Http = device.Network.Http;
					remoteDevice.Network.Rtsp = device.Network.Rtsp;
					remoteDevice.UserName = device.UserName;
					remoteDevice.Password = device.Password;
					remoteDevice.LoginStatus = device.LoginStatus;
					remoteDevice.DeviceProtocol = device.DeviceProtocol;
					remoteDevice.FirmwareVersion = device.FirmwareVersion;					
					remoteDevice.MotionBoardVersion = device.MotionBoardVersion;
					remoteDevice.IspVersion = device.IspVersion;
					remoteDevice.SerialNumber = device.SerialNumber;
					remoteDevice.SupportSunapi = device.SupportSunapi;
					remoteDevice.SupportSunapiStatus = device.SupportSunapiStatus;
					_mainform.AddRadListViewItem(remoteDevice);
					foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
					{
						if (item.SubItems["MacAddress"] != null)
						{
							if (item.SubItems["MacAddress"].Text.Contains(device.Network.IPAddress) || item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
							{
								item.SubItems[5].Text = resultMessage;
								return;
							}
						}
					}
				}
				else
				{
					foreach (ListViewItem item in listViewLoginDevice2.CheckedItems)
					{
						if (item.SubItems["MacAddress"] != null)
						{
							if (item.SubItems["MacAddress"].Text.Contains(device.Network.IPAddress) || item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
							{
								item.SubItems[5].Text = "Failed to add list";
								return;
							}
						}
					}
				}
			}
		}
		void ButtonCancelClick(object sender, EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Sets the tooltip to a hint when the password needed by the current mode is empty.
		/// Otherwise it clears the tooltip.
		/// </summary>
		void ButtonApplyMouseHover(object sender, EventArgs e)
		{
			if (isInitPW)
			{
				if (textBox_InitPW.Text.Length == 0)
				{
					toolTipApply.SetToolTip(buttonApply, MultilingualOperation.GetTransText("Enter the initial password"));
					return;
				}
			}
			else
			{
				if (textBoxPassword.Text.Length == 0)
				{
					toolTipApply.SetToolTip(buttonApply, MultilingualOperation.GetTransText("Enter the password for selected devices"));
					return;
				}
			}
			// empty the tooltipmessage
			toolTipApply.SetToolTip(buttonApply, null);
		}



		void DeviceLogin_Form_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// When table title column clicked. All item clicked
		/// </summary>
		void ListViewLoginDevice2ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Column 0 is the checkbox column. Clicking its header toggles every row.
			if (e.Column == 0) // if clicked  first column
			{
				// The ItemChecked handler is detached during the bulk change, because it would
				// otherwise recompute the header state for each row and mark it half-checked part
				// way through.
				listViewLoginDevice2.ItemChecked -= new ItemCheckedEventHandler(ListViewLoginDevice2ItemChecked);
				// Example: all unchecked goes to all checked. All checked or half checked goes to
				// all unchecked.
				if (allCheckIndex == AllCheckIndex.AllUnchecked)
					allCheckIndex = AllCheckIndex.AllChecked;
				else
					allCheckIndex = AllCheckIndex.AllUnchecked;

				columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);

				foreach (ListViewItem item in listViewLoginDevice2.Items)
				{
					item.Checked = (allCheckIndex == AllCheckIndex.AllChecked);
				}
				listViewLoginDevice2.ItemChecked += new ItemCheckedEventHandler(ListViewLoginDevice2ItemChecked);
			}
		}
		/// <summary>
		/// Part clicked item.not all clicked.
		/// </summary>
		void ListViewLoginDevice2ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Recomputes the header image from the counts. For example, 2 of 5 checked is half, 0
			// is unchecked and 5 of 5 is all checked. An empty list counts as unchecked.
			int checkedCount = listViewLoginDevice2.CheckedItems.Count;
			int itemCount = listViewLoginDevice2.Items.Count;

			if (checkedCount > 0 && checkedCount < itemCount)
			{
				allCheckIndex = AllCheckIndex.HalfChecked;
				columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
			}
			else if (checkedCount == 0)
			{
				allCheckIndex = AllCheckIndex.AllUnchecked;
				columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
			}
			else if (checkedCount == itemCount)
			{
				allCheckIndex = AllCheckIndex.AllChecked;
				columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
			}
		}

		/// <summary>
		/// Shows warningMessage each time the box is ticked, then enables the new-password fields
		/// and the rule text together with the box.
		/// </summary>
		void CheckBoxChangePWCheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxChangePW.Checked)
			{
				MessageBox.Show(warningMessage, MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			if (checkBoxChangePW.Checked)
			{
				radLabelRule.Visible = true;
			}
			else
			{
				radLabelRule.Visible = false;
			}
			labelNewPW.Enabled = checkBoxChangePW.Checked;
			labelNewPWConfirm.Enabled = checkBoxChangePW.Checked;
			labelUserName.Enabled = checkBoxChangePW.Checked;
			textBoxNewPW.Enabled = checkBoxChangePW.Checked;
			textBoxNewPWConfirm.Enabled = checkBoxChangePW.Checked;
			textBoxUserName.Enabled = checkBoxChangePW.Checked;
		}

		/// <summary>
		/// Replaces the designer's English texts with translated ones. The constructors call it
		/// after InitializeComponent.
		/// </summary>
		void TranslateFormLanguage()
		{
			columnDevice.Text = MultilingualOperation.GetTransText("Model");	
			columnMacAddress.Text = MultilingualOperation.GetTransText("MAC Address");	
			columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");	
			columnUserID.Text = MultilingualOperation.GetTransText("User") + " " + MultilingualOperation.GetTransText("ID");
			columnResult.Text = MultilingualOperation.GetTransText("Result");

			labelPassword.Text = MultilingualOperation.GetTransText("Current") + " " + MultilingualOperation.GetTransText("PW") + " : ";
			labelID.Text = MultilingualOperation.GetTransText("User") + " " + MultilingualOperation.GetTransText("ID") + " : ";
			buttonApply.Text = MultilingualOperation.GetTransText("Apply");
			buttonCancel.Text = MultilingualOperation.GetTransText("Close");
			toolTipApply.ToolTipTitle = MultilingualOperation.GetTransText("Password is not entered");
			// The lookup key has a trailing space.
			this.Text = MultilingualOperation.GetTransText("Device Credential ");
			checkBoxChangePW.Text = MultilingualOperation.GetTransText("Change Password");
			labelNewPW.Text = MultilingualOperation.GetTransText("New Password") + " : ";
			labelNewPWConfirm.Text = MultilingualOperation.GetTransText("Confirm Password") + " : ";
			toolTipApply.ToolTipTitle = MultilingualOperation.GetTransText("Password is not entered");
			labelConnectionTest.Text = "* " + MultilingualOperation.GetTransText("Network Camera only supports connection test.");
			
			
			radLabelRule.Text = "* " + MultilingualOperation.GetTransText("Password Rule")
				+ "\n" + MultilingualOperation.GetTransText("Password is at least 8 characters long.")
				+ "\n" + MultilingualOperation.GetTransText("If the password is less than 10 characters, it must contains at least three of the following rules.")
				+ "\n" + MultilingualOperation.GetTransText("If the password is more than 10 characters, it must contains at least two of the following rules.")
				+ "\n" + MultilingualOperation.GetTransText("Upper/lower case letters, numbers, symbols.")
				+ "\n" + MultilingualOperation.GetTransText("The same character can not be repeated than four.")
				+ "\n" + MultilingualOperation.GetTransText("And More than four continous character can not be used.");

			radBtnMacBase.Text = MultilingualOperation.GetTransText("MAC Address based method (Existing method)");
			radBtnIpBase.Text = MultilingualOperation.GetTransText("IP Address based method");
			lbWarning.Text = MultilingualOperation.GetTransText("IP Base Message");
			label_InitPW.Text = MultilingualOperation.GetTransText("New Password") + " : ";
			label_InitPW_Confirm.Text = MultilingualOperation.GetTransText("Confirm Password") + " : ";

		}

		void TextBoxNewPWKeyPress(object sender, KeyPressEventArgs e)
		{
			CheckNvrPossiblePassword(e);
		}

		void TextBoxNewPWConfirmKeyPress(object sender, KeyPressEventArgs e)
		{
			CheckNvrPossiblePassword(e);
		}

		/// <summary>
		/// Shared by both new-password boxes. Typing '&amp;', '&lt;' or '&gt;' shows a warning, and
		/// Handled=true drops the key.
		/// </summary>
		void CheckNvrPossiblePassword(KeyPressEventArgs e)
		{
			if (e.KeyChar.Equals('&') ||
				e.KeyChar.Equals('<') ||
				e.KeyChar.Equals('>'))
			{

				MessageBox.Show("Please avoid these special character('&' ,'<','>').",
					MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Returns 0 when the password passes, and otherwise the first rule it breaks. 1 means
		/// shorter than 8 characters. 4 means fewer than two of the groups digit, upper case, lower
		/// case and listed symbol. 5 means four equal characters in a row.
		/// </summary>
		long IsSafePassword(string password)
		{
			if (password.Length < 8)
				return 1;

			int contentRule = 0;
			if (Regex.IsMatch(password, @"\d")) contentRule++;
			if (Regex.IsMatch(password, @"[A-Z]")) contentRule++;
			if (Regex.IsMatch(password, @"[a-z]")) contentRule++;
			// '&', '<' and '>' are not in this symbol set, so they do not count toward a group.
			if (Regex.IsMatch(password, @"[`~!@#$%^*()_|+\-=?.\{\}\[\]\/]")) contentRule++;

			if (contentRule < 2)
			{
				return 4;
			}

			// rptCount counts repeats after the first character of a run. Example: "xaaaa9Bq" goes
			// 0,1,2,3 on the four a's and returns 5. "Passw0rd" has length 8, three groups and at
			// most 2 equal characters in a row, so it returns 0.
			int rptCount = 0;
			char prevChar = '\0';
			foreach (char c in password)
			{
				if (c == prevChar)
				{
					rptCount++;
				}
				else
					rptCount = 0;
				if (rptCount == 3)
					return 5;
				prevChar = c;
			}
			return 0;
		}

		void textBoxPassword_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the current password box acts like clicking Apply.
			if (e.KeyData == Keys.Return)
			{
				ButtonApplyClick(sender, e);
			}
		}

		/// <summary>
		/// Switching the method re-checks the rows. The IP-based way checks only rows whose MAC
		/// text contains "_unknown", and the MAC-based way checks only the others. Rows with no
		/// MacAddress sub-item follow the MAC-based rule, and the warning label follows the
		/// IP-based button.
		/// </summary>
		void radBtnIpBase_CheckedChanged(object sender, EventArgs e)
		{
			lbWarning.Visible = radBtnIpBase.Checked;
			foreach (ListViewItem listViewItem in listViewLoginDevice2.Items)
			{
				if (listViewItem.SubItems["MacAddress"] != null)
				{
					if (listViewItem.SubItems["MacAddress"].Text.Contains("_unknown"))
					{
						listViewItem.Checked = radBtnIpBase.Checked;
					}
					else
					{
						listViewItem.Checked = !radBtnIpBase.Checked;
					}
				}
				else
				{
					listViewItem.Checked = !radBtnIpBase.Checked;
				}
			}
		}

		void DeviceLoginForm_KeyDown(object sender, KeyEventArgs e)
		{
			// The designer sets KeyPreview, so Escape closes the form even when a child control
			// has focus.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		/// <summary>
		/// Stops both protocol listeners when the form closes. Each is checked for null first.
		/// </summary>
		void DeviceLoginForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (getRSAKeyProtocol != null)
				getRSAKeyProtocol.StopListening();

			if (initialPWProtocol != null)
				initialPWProtocol.StopListening();
		}

	}
}
