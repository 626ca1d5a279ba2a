/*
 * Shows live video from one device picked from a list of MAC addresses and lists the other
 * logged-in devices of the same model as checked rows. The constructor fills the model combo, and
 * selecting its first entry sets off a chain: the model handler fills the display-device combo
 * with IP addresses, and that selection disconnects the previous device, records the new MAC in
 * textBoxMac, rebuilds the list and connects. textBoxMac is the shared record of which device is
 * on screen; the connect, disconnect, close and status-callback paths all look the device up by
 * that MAC through the shared device manager. The resize handlers split the form into a top half
 * for video and list and a fixed-height bottom area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
namespace IP_Installer.UI.Main_Button_Function.Set_MD_and_VA
{
    using Control = System.Windows.Forms.Control;
    public partial class SetMDandVAForm : Form
    {
        #region Fields
        /// <summary>
        /// Process-wide manager that owns device lookup, the SDK window slots and the
        /// connect-status callback this form installs.
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private AllCheckIndex allCheckIndex = AllCheckIndex.AllUnchecked;
        /// <summary>
        /// MAC addresses handed in by the caller; every lookup in this form iterates this list and
        /// asks the manager for the matching device.
        /// </summary>
        private List<string> macList;
        #endregion
        #region Constructors

        public SetMDandVAForm(List<string> macListArg)
        {
            // Controls must exist before fonts, text and the SDK window are touched.
            InitializeComponent();
            ChangeDpiFont();
            TranslateFormLanguage();
            axXnsSdkWindow.Initialize(0, 0);
            // Registers this form's video control in the manager's first window slot, after the
            // control is initialised.
            this.deviceManager.XnsSdkWindow[0] = this.axXnsSdkWindow;
            this.deviceManager.ConnectStatusCallback = this.ConnectStatusCallback;
            // macList must be set before AddComboBoxModelName, because selecting index 0 there
            // runs the model and display-device handlers, which read macList and connect a device
            // while the form is still being built.
            this.macList = macListArg;
            MakeCheckbox();
            AddComboBoxModelName();
        }
        #endregion

        #region Methods


        private void MakeCheckbox()
        {
            // Three header images in the order empty, full, half; the second list gets only the
            // first two.
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxEmpty);
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxFull);
            imageListCheckBox.Images.Add(Properties.Resources.CheckboxHalf);
            imageList.Images.Add(Properties.Resources.CheckboxEmpty);
            imageList.Images.Add(Properties.Resources.CheckboxFull);
            // The header image index is the integer value of the enum, so the enum order has to
            // match the order the images were added.
            columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
        }
        private void ChangeDpiFont()
        {
            SetDpiControlsFont(Controls);
        }
        public void SetDpiControlsFont(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // Size is 792 divided by horizontal DPI, e.g. 792 / 96 = 8.25 and 792 / 144 = 5.5;
                // style, unit and charset are copied from the form's own font.
                control.Font = new Font("Segoe UI", 792f / this.CreateGraphics().DpiX ,
                                         this.Font.Style , this.Font.Unit ,
                                         this.Font.GdiCharSet , this.Font.GdiVerticalFont);
                if (control.HasChildren)
                {
                    // Recursion reaches controls nested in panels and tab pages, so the whole tree
                    // gets the same font.
                    this.SetDpiControlsFont(control.Controls);

                }
            }
        }
        private void AddComboBoxModelName()
        {
            List<string> listModelName = new List<string>();
            foreach (var item in macList)
            {
                RemoteDevice device;
                // Uses the VideoSetup form type here, whereas the display-device handler and
                // GetDevice look up with FormType.All.
                if (this.deviceManager.GetDevice(item, out device, FormType.VideoSetup).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    // Only logged-in devices count, and a name already seen is skipped, so MACs A
                    // and B of model X plus C of model Y give two entries, X and Y.
                    if(device.LoginStatus.Equals(DeviceLoginStatus.Ok)&& !listModelName.Contains(device.DeviceName))
                    {
                        if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                        {
                            listModelName.Add(device.DeviceName);
                            comboBoxModelName.Items.Add(device.DeviceName);
                        }
                        
                    }
                }
            }
            if (listModelName.Count > 0)
            {
                // Setting the index fires ComboBoxModelNameSelectedIndexChanged; when no device
                // qualifies nothing is selected and no connection happens.
                comboBoxModelName.SelectedIndex = 0;
            }
        }
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Set MD and VA");
        }
        #endregion

        #region Sự kiện
        private void SetMDandVAForm_Resize(object sender, EventArgs e)
        {
            // Worked case with zero form padding and default 3-pixel panel margins: a form height
            // of 700 gives the top panel 700 - 200 - 12 = 488.
            Point pointTopLocation = new Point(panelTop.Location.X, panelTop.Location.Y);
            Size pointBottomSize = new Size(panelBottom.Width, panelBottom.Height);
            // The same Size value is reused, so the top panel below gets this full width too.
            pointBottomSize.Width = this.Width - this.Padding.Left - this.Padding.Right;
            panelBottom.Size = pointBottomSize;
            pointBottomSize.Height = this.Height - panelTop.Location.Y
                                              - panelBottom.Height - this.Padding.Top
                                              - this.Padding.Bottom - panelTop.Margin.Top
                                              - panelTop.Margin.Bottom - panelBottom.Margin.Bottom
                                              - panelBottom.Margin.Top;
            panelTop.Size = pointBottomSize;
            // With the top panel at (0, 0), height 488 and bottom margin 3, the bottom panel moves
            // to y = 491.
            pointTopLocation.Y = panelTop.Location.X + panelTop.Height
                                                     + panelTop.Margin.Bottom;
            panelBottom.Location = pointTopLocation;
        }

        private void PanelTopResize(object sender, EventArgs e)
        {
            Size size = new Size();
            // Both halves get the same size; for width 981 and 3-pixel margins, (981 - 6) / 2 =
            // 487 by integer division.
            size.Width = (panelTop.Width - panelTop.Margin.Left - panelTop.Margin.Right) / 2;
            size.Height = panelTop.Height - panelTop.Margin.Top
                                          - panelTop.Margin.Bottom
                                          - panelTop.Location.Y;
            panelTopLeft.Size = size;
            panelTopRight.Size = size;
            Point locationPanelTopLeft = new Point(panelTop.Location.X, panelTop.Location.Y);
            panelTopLeft.Location = locationPanelTopLeft;
            // The right panel starts exactly where the left one ends.
            locationPanelTopLeft.X += panelTopLeft.Width;
            panelTopRight.Location = locationPanelTopLeft;
        }
        private void PanelBottomResize(object sender, EventArgs e)
        {
        }

        private void PanelTopLeftResize(object sender, EventArgs e)
        {
            Size size = new Size();

            // Stretches the video window to fill the panel beyond its fixed offset, minus its
            // margins and the panel's padding.
            size.Width = panelTopLeft.Width - axXnsSdkWindow.Location.X
                                            - axXnsSdkWindow.Margin.Left
                                            - axXnsSdkWindow.Margin.Right
                                            - panelTopLeft.Padding.Left
                                            - panelTopLeft.Padding.Right;
            size.Height = panelTopLeft.Height - panelTopLeft.Location.Y
                                              - axXnsSdkWindow.Location.Y
                                              - axXnsSdkWindow.Margin.Top
                                              - axXnsSdkWindow.Margin.Bottom
                                              - panelTopLeft.Padding.Top
                                              - panelTopLeft.Padding.Bottom
                                              - panelTopLeft.Margin.Top
                                              - panelTopLeft.Margin.Bottom;
            axXnsSdkWindow.Size = size;
        }

        private void PanelTopRightResize(object sender, EventArgs e)
        {
            Size size = new Size();
            // The list's X offset is subtracted twice, leaving a gap of that width to its right as
            // well as its left.
            size.Width = panelTopRight.Width - listViewDevice.Location.X
                                             - listViewDevice.Location.X
                                             - listViewDevice.Margin.Left
                                             - listViewDevice.Margin.Right
                                             - panelTopRight.Padding.Left
                                             - panelTopRight.Padding.Right;
            size.Height = panelTopRight.Height - panelTopRight.Location.Y
                                               - listViewDevice.Location.Y
                                               - listViewDevice.Margin.Top
                                               - listViewDevice.Margin.Bottom
                                               - panelTopRight.Padding.Top
                                               - panelTopRight.Padding.Bottom
                                               - panelTopRight.Margin.Top
                                               - panelTopRight.Margin.Bottom;
            listViewDevice.Size = size;
        }

        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler can run off the UI thread, so it re-invokes itself through the parent
            // control and returns.
            if (comboBoxDisplayDevice.InvokeRequired)
            {
                var del = new DelegateCallback2ObjectAndEventArgs(ComboBoxModelNameSelectedIndexChanged);

                this.comboBoxDisplayDevice.Parent.Invoke(del, new object[] { sender, e });
                return;
            }

            // Items are IP addresses, so a selection identifies the device by IP; GetDevice maps
            // it back by returning the first device whose IP matches.
            comboBoxDisplayDevice.Items.Clear();
            foreach (string mac in macList)
            {
                RemoteDevice device;
                if (deviceManager.GetDevice(mac, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok) && device.DeviceName.Equals(comboBoxModelName.SelectedItem.ToString()))
                    {
                        comboBoxDisplayDevice.Items.Add(device.Network.IPAddress);
                    }
                }
            }
            if (comboBoxDisplayDevice.Items.Count > 0)
            {
                // Selecting the first IP fires ComboBoxDisplayDeviceSelectedIndexChanged, which
                // switches the video connection.
                comboBoxDisplayDevice.SelectedIndex = 0;
            }
        }

        private void ComboBoxDisplayDeviceSelectedIndexChanged(object sender, EventArgs e)
        {
            //Ngắt kết nối cái thằng trước đó
            DisConectDevice(textBoxMac.Text);
            // The old MAC has to be disconnected before the text box is overwritten, since the
            // text box is the only record of the previously shown device.
            RemoteDevice getDevice = GetDevice();
            textBoxMac.Text = getDevice.MacAddress;
            AddListViewDevice(getDevice);
            ConectDevice(getDevice.MacAddress);
        }
        private RemoteDevice GetDevice()
        {
            RemoteDevice device;
            foreach (var item in macList)
            {
                if (deviceManager.GetDevice(item, out device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (comboBoxDisplayDevice.SelectedItem.ToString().Equals(device.Network.IPAddress))
                    {
                        return device;
                    }
                }
            }
            // Returns null when no device in macList has the selected IP.
            return null;
        }
        private void AddListViewDevice(RemoteDevice device)
        {
            if (listViewDevice.InvokeRequired)
            {
                var del = new DelegateCallbackRemoteDevice(AddListViewDevice);
                this.listViewDevice.Parent.Invoke(del, new object[] { device });
                return;
            }
            listViewDevice.Items.Clear();
            foreach (string mac in macList)
            {
                RemoteDevice getDevice;
                if (deviceManager.GetDevice(mac, out getDevice, FormType.VideoSetup).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    // The displayed device is left out by MAC, so the list holds only the other
                    // devices of the selected model.
                    if (getDevice.LoginStatus.Equals(DeviceLoginStatus.Ok) && getDevice.DeviceName.Equals(comboBoxModelName.SelectedItem.ToString())&& !getDevice.MacAddress.Equals(device.MacAddress))
                    {
                        // The first cell is empty because the first column carries the check box;
                        // each row starts checked.
                        ListViewItem listViewItem = new ListViewItem("");
                        listViewItem.Checked = true;
                        // Sub-items are named so other code can find cells by key instead of by
                        // position.
                        listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "MacAddress", Text = getDevice.MacAddress });
                        listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "IpAddress", Text = getDevice.Network.IPAddress });
                        listViewItem.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Result", Text = "" });
                        listViewDevice.Items.Add(listViewItem);
                    }
                }
            }
        }
        private void ConectDevice(string mac)
        {
            RemoteDevice device;
            if (deviceManager.GetDevice(mac, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
            {
                // The SDK device object is created from the DeviceID before the synchronous
                // connect.
                this.deviceManager.XnsSdkDevice.CreateDevice(device.DeviceID);
                IDeviceFunction.FunctionErrorCode status = device.XnsConnectSync(ConnectType.Connect);
                // A login failure is recorded separately from other failures; on success
                // LoginStatus is left unchanged.
                if (status.Equals(IDeviceFunction.FunctionErrorCode.LoginFail))
                {
                    device.LoginStatus = DeviceLoginStatus.LoginFail;

                    return;
                }
                if (!status.Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    // Any non-Ok status removes the device from the model, display-device and list
                    // filters the next time they are rebuilt.
                    device.LoginStatus = DeviceLoginStatus.ConnectFail;
                }

            }
        }
        private void DisConectDevice(string mac)
        {
            RemoteDevice device;
            if (deviceManager.GetDevice(mac, out device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
            {
                int nIndex;
                // The manager disconnects by slot index, so the index is resolved from the
                // DeviceID first; an unknown MAC, such as an empty text box, does nothing.
                deviceManager.GetDeviceByID(device.DeviceID, out nIndex, out device);
                deviceManager.Disconnect(nIndex);
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only a user-initiated close disconnects the shown device; other close reasons skip
            // it.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                DisConectDevice(textBoxMac.Text);
            }
        }

        public void ConnectStatusCallback(AxXNSSDKDEVICELib._DXnsSdkDeviceEvents_OnDeviceStatusChangedEvent e)
        {
            try
            {
                if (textBoxMac.InvokeRequired)
                {
                    var del = new DelegateCallbackConnectStatus(ConnectStatusCallback);

                    // SDK status events are marshalled to the UI thread, because textBoxMac must
                    // be read there.
                    this.Invoke(del, new object[] { e });

                }
                else
                {
                    // The event is applied to whichever device textBoxMac currently names, not to
                    // a device taken from the event.
                    if (this.deviceManager.GetDevice(this.textBoxMac.Text, out RemoteDevice device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        this.deviceManager.GetDeviceByID(device.DeviceID, out int deviceIndex, out device);

                        if (e.nDeviceStatus.Equals(1))
                        {
                            // Opens the video stream only when the reported status equals 1,
                            // passing the device's manager index.
                            device.XnsWindowOpenMedia(deviceIndex, 0, true, false, "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged to the console and swallowed, so a failure here never
                // propagates back to the SDK event that raised it.
                Console.WriteLine("ConnectStatusCallback " + ex);
            }


        }
        #endregion

     
    }
}
