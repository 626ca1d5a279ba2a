/*
 * Shows a diagnosis window for one network device: it fills in the device's details, probes its
 * TCP ports once, pings it once per timer tick, and runs one traceroute. The constructor looks the
 * device up by MAC. If found, it uses the stored address and ports; otherwise it uses the passed
 * IP and comma-separated port list. Ping, traceroute and socket callbacks arrive on other threads,
 * and each result method re-enters itself through Invoke so that controls are only touched on the
 * UI thread. _bSendPing links Timer1Tick and PingResult so that only one ping is outstanding at a
 * time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Diagnosis
{
	public partial class DiagnosisResult : Form
	{
		private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
		/// <summary>
		/// Set by Timer1Tick and cleared only by PingResult; if a ping never calls back, no further
		/// pings are sent.
		/// </summary>
		private bool _bSendPing = false;
		private RemoteDevice _device = null;
		/// <summary>
		/// PingResult removes the oldest row before adding when the count exceeds this, so the list
		/// holds at most 61 rows.
		/// </summary>
		private const int _cPingCount = 60;
		private int _nPacketSize;
		private bool _doFragment;

		public DiagnosisResult(string mac, string ip, string port, string packetSize, bool fragment)
		{
			InitializeComponent();
			TranslateFormLanguage();
			// int.Parse throws on non-numeric text, before the device lookup runs.
			_nPacketSize = int.Parse(packetSize);
			_doFragment = fragment;

			// On success the ip and port arguments are ignored and the stored device values are
			// used instead.
			if (_deviceManager.GetDevice(mac, out _device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
			{
				Label_MacAddressValue.Text = _device.Network.MacAddress;
				Label_IpAddressValue.Text = _device.Network.IPAddress;
				Label_DeviceNameValue.Text = _device.DeviceName;

				SendDevicePort(_device.Network.IPAddress, _device.DeviceProtocol.ToString(), _device.Port.ToString());
				// The HTTP probe's result goes to the HTTP label because SendPortResult matches
				// its port against _device.Network.Http.
				SendPortAsync(_device.Network.IPAddress, _device.Network.Http, 1);
			}
			else
			{
				Label_IpAddressValue.Text = ip;
				Label_DeviceNameValue.Text = "UnKnown";
				// An empty port string means no probes. Otherwise, for example, "80,554" probes 80
				// and 554, and because _device is null both results go to the device-port label.
				if (!port.Equals(""))
				{
					string[] ports = port.Split(',');
					for (int i = 0; i < ports.Length; i++)
						SendPortAsync(ip, int.Parse(ports[i]));
				}
			}

			timer1.Start();

			//tracert
			CustomTracert tracert = new CustomTracert();
			// Traces whichever address the IP label ended up showing: the stored device IP or the
			// passed ip.
			tracert.SendTracert(Label_IpAddressValue.Text, new DelegateCallback4StringAndStringAndStringAndString(TracertResult));
		}

		/// <summary>
		/// The ip argument is not shown. The item's own text sits in the zero-width first column,
		/// so ttl, rtt and result fill the HOP, RTT and host columns.
		/// </summary>
		public void TracertResult(string ip, string ttl, string rtt, string result)
		{
			if (listViewTracert.InvokeRequired)
			{
				DelegateCallback4StringAndStringAndStringAndString d = new DelegateCallback4StringAndStringAndStringAndString(TracertResult);
				listViewTracert.Invoke(d, new object[] { ip, ttl, rtt, result });
			}
			else
			{
				ListViewItem item = new ListViewItem();

				item.SubItems.Add(ttl);
				item.SubItems.Add(rtt);
				item.SubItems.Add(result);

				listViewTracert.Items.Add(item);
				listViewTracert.Items[listViewTracert.Items.Count - 1].EnsureVisible();
			}
		}

		/// <summary>
		/// Uses the same row layout as TracertResult, plus a local time column built without zero
		/// padding, for example 9:5:3.
		/// </summary>
		private void PingResult(string strIP, string ttl, string rtt, string result)
		{
			if (listViewPing.InvokeRequired)
			{
				DelegateCallback4StringAndStringAndStringAndString d = new DelegateCallback4StringAndStringAndStringAndString(PingResult);
				listViewPing.Invoke(d, new object[] { strIP, ttl, rtt, result });
			}
			else
			{
				if (listViewPing.Items.Count > _cPingCount)
					listViewPing.Items.RemoveAt(0);

				ListViewItem item = new ListViewItem();

				item.SubItems.Add(ttl);
				item.SubItems.Add(rtt);
				item.SubItems.Add(result);
				item.SubItems.Add(DateTime.Now.Hour + ":" + DateTime.Now.Minute + ":" + DateTime.Now.Second);

				listViewPing.Items.Add(item);
				_bSendPing = false;
				listViewPing.Items[listViewPing.Items.Count - 1].EnsureVisible();
			}
		}


		/// <summary>
		/// Fires every 1000 ms. While a ping is still pending the tick does nothing, so there is at
		/// most one ping per second.
		/// </summary>
		void Timer1Tick(object sender, EventArgs e)
		{
			if (!_bSendPing)
			{
				_bSendPing = true;
				CustomPing ping = new CustomPing(_nPacketSize, _doFragment);
				ping.SendPingAsync(Label_IpAddressValue.Text, new DelegateCallback4StringAndStringAndStringAndString(PingResult));
			}
		}

		private void DiagnosisResult_FormClosing(object sender, FormClosingEventArgs e)
		{
			timer1.Stop();
		}

		/// <summary>
		/// Converts the protocol name and port text, then runs SendPort on a thread-pool thread so
		/// the constructor does not block on it.
		/// </summary>
		private void SendDevicePort(string strIP, string type, string devicePort)
		{
			MyObjectState myObjectState = new MyObjectState();
			myObjectState.Ip = strIP;
			myObjectState.Type = type.AsType();
			myObjectState.Port = int.Parse(devicePort);
			ThreadPool.QueueUserWorkItem(SendPort, myObjectState);
		}

		/// <summary>
		/// IP camera types probe only the device port. Shr and Nvr2 probe three consecutive ports,
		/// for example 4520 gives 4520, 4521 and 4522. Dvr and Ssnp probe nothing, so the
		/// device-port label keeps "-".
		/// </summary>
		private void SendPort(Object sender)
		{
			MyObjectState myObjectState = (MyObjectState)sender;

			switch (myObjectState.Type)
			{
				case DeviceProtocolType.DeviceIpcam:
				case DeviceProtocolType.DeviceIpcam2:
					SendPortAsync(myObjectState.Ip, myObjectState.Port, 1);
					break;
				case DeviceProtocolType.DeviceShr:
				case DeviceProtocolType.DeviceNvr2:
					SendPortAsync(myObjectState.Ip, myObjectState.Port, 3);
					break;
				case DeviceProtocolType.DeviceDvr:
				case DeviceProtocolType.DeviceSsnp:
					break;
			}
		}

		/// <summary>
		/// Each attempt gets its own TcpClient and state object, so SendPortResult can tell results
		/// apart by port.
		/// </summary>
		private void SendPortAsync(string ip, int port, int count)
		{
			for (int i = 0; i < count; i++)
			{
				TcpClient socketForServer = new TcpClient();
				MyObjectStateSocket myObjectState = new MyObjectStateSocket();
				myObjectState.Ip = ip;
				myObjectState.Port = port + i;
				myObjectState.Client = socketForServer;
				socketForServer.BeginConnect(ip, port + i, new AsyncCallback(SendPortResult), myObjectState);
			}
		}

		private void SendPortAsync(string ip, int port)
		{
			TcpClient socketForServer = new TcpClient();
			MyObjectStateSocket myObjectState = new MyObjectStateSocket();
			myObjectState.Ip = ip;
			myObjectState.Port = port;
			myObjectState.Client = socketForServer;
			socketForServer.BeginConnect(ip, port, new AsyncCallback(SendPortResult), myObjectState);
		}

		private void SendPortResultHttp(bool connection, string port)
		{
			if (Label_HttpPortValue.InvokeRequired)
			{
				//WorkItem가 실행되고 있는 다른 thread에서 Caller(thread)로 접근시
				DelegateCallback2BoolAndString d = SendPortResultHttp;
				Label_HttpPortValue.Invoke(d, new object[] { connection, port });
			}
			else
			{
				//WorkItem가 실행되고 있는 thread에서 Caller(thread)로 접근시
				if (connection.Equals(true))
					Label_HttpPortValue.Text = port + "(OK) ";
				else
					Label_HttpPortValue.Text = port + "(Fail) ";
			}
		}

		/// <summary>
		/// The first result replaces the "-" placeholder and later ones are appended, for example
		/// "4520(OK) 4521(Fail) ", in the order the connections complete.
		/// </summary>
		private void SendPortResultDevice(bool connection, string port)
		{
			if (Label_DevicePortValue.InvokeRequired)
			{
				//WorkItem가 실행되고 있는 다른 thread에서 Caller(thread)로 접근시
				DelegateCallback2BoolAndString d = SendPortResultDevice;
				Label_DevicePortValue.Invoke(d, new object[] { connection, port });
			}
			else
			{
				//WorkItem가 실행되고 있는 thread에서 Caller(thread)로 접근시
				if (connection.Equals(true))
				{
					if (Label_DevicePortValue.Text.Equals("-")) //처음
						Label_DevicePortValue.Text = port + "(OK) ";
					else
						Label_DevicePortValue.Text += port + "(OK) "; //다중으로 결과 받을 때
				}
				else
				{
					if (Label_DevicePortValue.Text.Equals("-")) //처음
						Label_DevicePortValue.Text = port + "(Fail) ";
					else
						Label_DevicePortValue.Text += port + "(Fail) "; //다중으로 결과 받을 때
				}
			}
		}
		/// <summary>
		/// Runs on a socket callback thread. It reports Client.Connected at that moment. Only a
		/// port equal to the known device's HTTP port goes to the HTTP label; every other port goes
		/// to the device-port label.
		/// </summary>
		private void SendPortResult(IAsyncResult result)
		{
			MyObjectStateSocket myObjectState = (MyObjectStateSocket)result.AsyncState;

			if ((_device != null) && (myObjectState.Port.Equals(_device.Network.Http)))
				SendPortResultHttp(myObjectState.Client.Connected, myObjectState.Port.ToString());
			else
				SendPortResultDevice(myObjectState.Client.Connected, myObjectState.Port.ToString());
		}

		/// <summary>
		/// The mode is read from the button's translated caption, so the captions set here and in
		/// TranslateFormLanguage must match GetTransText("Start") and GetTransText("Stop").
		/// </summary>
		private void Button_Stop_Click(object sender, EventArgs e)
		{
			if (Button_Stop.Text.Equals(MultilingualOperation.GetTransText("Start")))
			{
				timer1.Start();
				Button_Stop.Text = MultilingualOperation.GetTransText("Stop");
			}
			else
			{
				timer1.Stop();
				Button_Stop.Text = MultilingualOperation.GetTransText("Start");
			}
		}

		private void Button_Cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Lays controls out from the outer form size: the buttons sit 215 and 129 px from the
		/// right edge (86 px apart), and the legend labels sit 66 and 48 px above the bottom edge.
		/// </summary>
		private void DiagnosisResult_Resize(object sender, EventArgs e)
		{
			Size size = splitContainer1.Size;
			size.Width = Size.Width - 15;
			size.Height = Size.Height - 150;
			splitContainer1.Size = size;

			groupBox_deviceInfo.Width = Size.Width - 35;

			Point point = Button_Stop.Location;
			point.X = Size.Width - 215;
			point.Y = Size.Height - 66;
			Button_Stop.Location = point;

			point.X = Size.Width - 129;
			Button_Cancel.Location = point;

			point = labelTTL.Location;
			point.Y = Size.Height - 66;
			labelTTL.Location = point;

			point.Y = Size.Height - 48;
			labelRTT.Location = point;

			point = labelHop.Location;
			point.Y = Size.Height - 66;
			labelHop.Location = point;
		}

		/// <summary>
		/// Columns[3] is Ping Result. It takes the width left after 175 px, for example a 383 px
		/// panel gives a 378 px list and a 203 px column.
		/// </summary>
		private void SplitContainer1Panel1Resize(object sender, EventArgs e)
		{
			Size size = new Size(splitContainer1.Panel1.Width - 5, splitContainer1.Panel1.Height - 5);
			listViewPing.Size = size;
			listViewPing.Columns[3].Width = size.Width - 175;
		}

		/// <summary>
		/// Columns[3] here is the intermediate host column, sized to the list width minus 110 px.
		/// </summary>
		private void SplitContainer1Panel2Resize(object sender, EventArgs e)
		{
			Size size = new Size(splitContainer1.Panel2.Width - 20, splitContainer1.Panel2.Height - 5);
			listViewTracert.Size = size;
			listViewTracert.Columns[3].Width = size.Width - 110;
		}

		/// <summary>
		/// Called right after InitializeComponent, so these texts replace the designer defaults,
		/// including the Stop caption that Button_Stop_Click compares against.
		/// </summary>
		public void TranslateFormLanguage()
		{
			Text = MultilingualOperation.GetTransText("Detail Diagnosis");
			Label_DeviceName.Text = MultilingualOperation.GetTransText("Device") + " : ";
			Label_IpAddress.Text = MultilingualOperation.GetTransText("IP Address") + " : ";
			Label_MacAddress.Text = MultilingualOperation.GetTransText("MAC Address") + " : ";
			Label_HttpPort.Text = MultilingualOperation.GetTransText("Http Port") + " : ";
			Label_DevicePort.Text = MultilingualOperation.GetTransText("Device Port") + " : ";
			labelTTL.Text = MultilingualOperation.GetTransText("TTL") + " : " + MultilingualOperation.GetTransText("Time to live");
			labelHop.Text = MultilingualOperation.GetTransText("HOP") + " : " + MultilingualOperation.GetTransText("Distance between two hosts");
			labelRTT.Text = MultilingualOperation.GetTransText("RTT") + " : " + MultilingualOperation.GetTransText("Round trip time");
			columnIntermediateHost.Text = MultilingualOperation.GetTransText("Tracert IntermediateHost");
			columnPingResult.Text = MultilingualOperation.GetTransText("Ping Result");
			columnRefreshTime.Text = MultilingualOperation.GetTransText("Time");
			Button_Stop.Text = MultilingualOperation.GetTransText("Stop");
			Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
		}



		/// <summary>
		/// This receives keys from any focused control because KeyPreview is set on the form.
		/// </summary>
		private void DiagnosisResult_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
	}
}
