/*
 * Shows the selected devices of one model type in a grid, reads their current IEEE 802.1x state,
 * and pushes 802.1x settings and certificate installs or deletes to every checked row. The
 * constructor builds the columns, the device-type list and the rows, then sends an asynchronous
 * Get802Dot1x per device whose reply fills the status cells. Apply, Install and Delete each start
 * from ClearGridViewItem. They send one request per device, and the callback chain (set, then
 * re-read, then compare) writes each row's Result and raises the success or fail counter. Devices
 * with several interfaces keep a per-device queue of checked rows in multiDeviceList; each
 * callback removes the finished head and sends the next interface. All action controls stay
 * disabled until totalCount equals successCount plus failCount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

using IP_Installer.Device.IDeviceFunction;

namespace IP_Installer.UI.Main_Button_Function._802_1x
{
    public partial class _802_1xForm : Form
    {
        /// <summary>
        /// Outcome of the last Apply check for one grid row, kept in the row's Tag. Each flag is
        /// null when not yet checked, true when the device value read back matches the form, and
        /// false on mismatch or forced failure. GridView_CellFormatting paints a false column red
        /// and bold. SetResultMessage counts the row only once all three flags have a value.
        /// </summary>
        public class Result802Dot1x
        {
            private bool? setEnable;
            private bool? setEAPType;
            private bool? setEAPOLVersion;

            /// <summary>
            /// Filled by setTag, setRSAKeyFailTag or ClearGridViewItem (reset to a null Tag);
            /// drives the colouring of the "Enable" column.
            /// </summary>
            public bool? SetEnable
            {
                set { setEnable = value; }
                get { return setEnable; }
            }
            /// <summary>
            /// Compared against comboBoxEaPType in setTag; drives the colouring of the "EAP"
            /// column.
            /// </summary>
            public bool? SetEAPType
            {
                set { setEAPType = value; }
                get { return setEAPType; }
            }
            /// <summary>
            /// Compared against comboBoxEaPolVersion in setTag; drives the colouring of the "EAPOL"
            /// column.
            /// </summary>
            public bool? SetEAPOLVersion
            {
                set { setEAPOLVersion = value; }
                get { return setEAPOLVersion; }
            }
        }
        /// <summary>
        /// Tells get802DotInstallAndDeleteCallback whether the next queued interface of a device
        /// continues with RequestInstall or RequestDelete.
        /// </summary>
        public enum ExecuteType
        {
            INSTALL,
            DELETE
        }
        /// <summary>
        /// Pending certificate request of one row, stored in its "Result" cell Tag. Callbacks read
        /// it back to learn which certificate name and path the operation used, and pass it on to
        /// the device's next queued interface. The name is one of "CACertificate",
        /// "ClientCertificate" or "ClientPrivateKey", and much of the routing tests it with Equals
        /// or Contains.
        /// </summary>
        public class RequestCertificate
        {
            private string certName;
            private string certPath;
            private ExecuteType executeType;

            /// <summary>
            /// RequestDelete passes an empty certPath, because a delete needs only the certificate
            /// name.
            /// </summary>
            public RequestCertificate(string certName, string certPath, ExecuteType type)
            {
                this.certName = certName;
                this.certPath = certPath;
                this.executeType = type;
            }

            public string CertName
            {
                set { certName = value; }
                get { return certName; }
            }
            public string CertPath
            {
                set { certPath = value; }
                get { return certPath; }
            }
            /// <summary>
            /// INSTALL or DELETE; read after a queued interface finishes, to choose the request for
            /// the next one.
            /// </summary>
            public ExecuteType EXECUTE_TYPE
            {
                set { executeType = value; }
                get { return executeType; }
            }
        };
 
        /// <summary>
        /// Number of checked rows the current operation must finish. GetGridViewDevice sets it to
        /// the number of rows added, and GridView_CellValueChanged recounts it. Every result writer
        /// compares it with successCount + failCount to re-enable the controls.
        /// </summary>
        private int totalCount = 0;
        /// <summary>
        /// Incremented by SetResultMessage, SetResultMessageCert and SetRSAKeyFailMessage; reset to
        /// zero by ClearGridViewItem and by a change of a row check box.
        /// </summary>
        private int successCount = 0;
        private int failCount = 0;
        /// <summary>
        /// Device keys passed in by the caller; each is resolved through DeviceManagerSingleton
        /// whenever a device is needed.
        /// </summary>
        private List<string> _macList;

        private CertificateCommonFunction CertFunction;
        /// <summary>
        /// Per-device queue of checked rows, used only for devices whose InterfacenameMulti is set.
        /// It is filled by SetMultiDeviceList, keyed by the MAC stored in the row's MacAddress cell
        /// Tag. Callbacks look it up by device.Network.MacAddress, so those two strings must be
        /// equal for a queue to advance. Index 0 is the interface whose request is in flight.
        /// </summary>
        private Dictionary<string, List<GridViewDataRowInfo>> multiDeviceList;
        
        DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        
        /// <summary>
        /// Order matters. The columns must exist before any row is built, since rows are filled by
        /// column index and name. MakeDeviceType must select a type before GetGridViewDevice runs,
        /// because without a selection no rows are added. Selecting index 0 there already raises
        /// comboBoxDeviceType_SelectedIndexChanged, which builds the rows once; the call below
        /// rebuilds them.
        /// </summary>
        public _802_1xForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();

            CertFunction = new CertificateCommonFunction();
            multiDeviceList = new Dictionary<string, List<GridViewDataRowInfo>>();
            _macList = macList;

            InitGridViewColumn();
            MakeDeviceType(macList);

            try
            {
                // With first set, rows of multi-interface devices get no status values here.
                // setCurrentValue fills them once the replies of get802DotInfo arrive.
                GetGridViewDevice(true);
                InitComboBoxData();
                get802DotInfo();
            }
            catch (Exception ex)
            {
                // An exception in any of the three start-up steps only shows a message box; the
                // form still opens with whatever was built so far.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Requests the 802.1x state of every device in _macList, not only those of the shown type.
        /// Devices that GetDevice does not find are skipped without a message. Replies arrive in
        /// get802DotCallback, possibly on a worker thread.
        /// </summary>
        private void get802DotInfo()
        {
            RemoteDevice device;
            foreach (string mac in _macList)
            {
                if (deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All).Equals(FunctionErrorCode.Success))
                    device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotCallback));
            }
        }

        /// <summary>
        /// On "Success" the device's rows are refreshed from its updated data. On any other reply,
        /// a single-interface device gets a GetHttpInfo request chained to getSSLCallback. A failed
        /// multi-interface device gets no follow-up.
        /// </summary>
        private void get802DotCallback(RemoteDevice device, string resultMessage, object arg)
        {

            // Grid cells may only be touched on the UI thread. When the reply arrives elsewhere,
            // the same method is re-invoked synchronously through the grid's parent and this call
            // ends. The other callbacks below use the same pattern.
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {             
                
                // An exact match on "Success"; the install and delete callbacks instead test with
                // Contains.
                if (resultMessage.Equals("Success"))
                {
                    setCurrentValue(device);
                    
                }
                else
                {
                    if (!device.InterfacenameMulti)
                        device.GetHttpInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getSSLCallback));
                }
            }
        }

        /// <summary>
        /// Completion of GetHttpInfo. On success it asks for CA certificate details, but only when
        /// the device has the CA-certificate attribute. A failure is only logged, and no grid cell
        /// changes here.
        /// </summary>
        private void getSSLCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(getSSLCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    if (device.SecurityAttributes.Attributecacertificate.UseAttribute)
                        device.GetCaCertificateInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getCaCertificateInfoCallback));
                }
                else
                {
                    LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.IPAddress + "] GetHttpInfo fail");
                }
            }
        }

        private void getCaCertificateInfoCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(getCaCertificateInfoCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
        }

        /// <summary>
        /// Copies the device's cached 802.1x data into the status columns of its rows. A
        /// multi-interface device updates every row GetRowListByMac returns, each read from
        /// Data802Dot1xList under the row's NetworkName. A single-interface device updates the
        /// first row whose MAC equals device.Network.MacAddress. Any exception, such as an
        /// interface name missing from the list, is logged; rows already updated keep their new
        /// values.
        /// </summary>
        private void setCurrentValue(RemoteDevice device)
        {
            try
            {
                string _interfaceName;
                GridViewDataRowInfo rowinfo;

                if (device.InterfacenameMulti)
                {
                    foreach (GridViewDataRowInfo data in GetRowListByMac(GridView, device))
                    {
                        if (data.Cells["Enable"] != null && data.Cells["EAP"] != null &&
                            data.Cells["EAPOL"] != null && data.Cells["CA_Certificate"] != null &&
                            data.Cells["Client_Certificate"] != null && data.Cells["NetworkName"] != null && data.Cells["NetworkName"].Value != null)
                        {
                            //EAP CA Certificate Client Certificate 정보 추가
                            _interfaceName = data.Cells["NetworkName"].Value.ToString();
                            // The bool is handed to Converter.Enable, and what it returns becomes
                            // the cell text.
                            data.Cells["Enable"].Value = Converter.Enable(device.Security.Data802Dot1xList[_interfaceName].Enable ? true : false);
                            data.Cells["EAP"].Value = device.Security.Data802Dot1xList[_interfaceName].EAPOLType;
                            data.Cells["EAPOL"].Value = device.Security.Data802Dot1xList[_interfaceName].EAPOLVersion;

                            // When the device reports which CA certificate is in use, that name is
                            // shown. Otherwise the installed flag decides: the stored name, or the
                            // translated "Installed" when the name is empty, or an empty cell when
                            // nothing is installed.
                            if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse)
                                data.Cells["CA_Certificate"].Value = device.Security.Data802Dot1xList[_interfaceName].CACertificateInUse;
                            else
                            {
                                if (device.Security.Data802Dot1xList[_interfaceName].CACertificateInstalled)
                                    data.Cells["CA_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1xList[_interfaceName].CACertificateName) ?
                                        MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1xList[_interfaceName].CACertificateName;
                                else
                                    data.Cells["CA_Certificate"].Value = "";
                            }

                            // Same rule for the client certificate column: the in-use name, else
                            // the installed name or "Installed", else empty.
                            if (device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse)
                                data.Cells["Client_Certificate"].Value = device.Security.Data802Dot1xList[_interfaceName].ClientCertificateInUse;
                            else
                            {
                                if (device.Security.Data802Dot1xList[_interfaceName].ClientCertificateInstalled)
                                    data.Cells["Client_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1xList[_interfaceName].ClientCertificateName) ?
                                        MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1xList[_interfaceName].ClientCertificateName;
                                else
                                    data.Cells["Client_Certificate"].Value = "";
                            }
                        }
                    }
                }
                else
                {
                    // Single-interface devices have exactly one row, found by the device MAC in
                    // the cell value.
                    rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                    if (rowinfo != null)
                    {
                        if (rowinfo.Cells["Enable"] != null && rowinfo.Cells["EAP"] != null &&
                            rowinfo.Cells["EAPOL"] != null && rowinfo.Cells["CA_Certificate"] != null &&
                            rowinfo.Cells["Client_Certificate"] != null)
                        {
                            //EAP CA Certificate Client Certificate 정보 추가
                            rowinfo.Cells["Enable"].Value = Converter.Enable(device.Security.Data802Dot1x.Enable ? true : false);
                            rowinfo.Cells["EAP"].Value = device.Security.Data802Dot1x.EAPOLType;
                            rowinfo.Cells["EAPOL"].Value = device.Security.Data802Dot1x.EAPOLVersion;

                            if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse)
                                rowinfo.Cells["CA_Certificate"].Value = device.Security.Data802Dot1x.CACertificateInUse;
                            else
                            {
                                if (device.Security.Data802Dot1x.CACertificateInstalled)
                                    rowinfo.Cells["CA_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1x.CACertificateName) ?
                                        MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1x.CACertificateName;
                                else
                                    rowinfo.Cells["CA_Certificate"].Value = "";
                            }

                            if (device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse)
                                rowinfo.Cells["Client_Certificate"].Value = device.Security.Data802Dot1x.ClientCertificateInUse;
                            else
                            {
                                if (device.Security.Data802Dot1x.ClientCertificateInstalled)
                                    rowinfo.Cells["Client_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1x.ClientCertificateInUse) ?
                                        MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1x.ClientCertificateInUse;
                                else
                                    rowinfo.Cells["Client_Certificate"].Value = "";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][setCurrentValue][Exception] {1}", this.Name, ex.ToString()));
            }
        }

        /// <summary>
        /// Linear scan that returns the first row whose MacAddress cell value equals mac, or null
        /// when none does. When networkName is given, the NetworkName cell must match as well. The
        /// comparison is object.Equals on the cell value, so only a string value equal to mac
        /// matches. Rows of multi-interface devices hold the interface MAC as their value, while
        /// the device key sits in the cell Tag; this lookup sees only the value.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac, string networkName = "")
        {
            foreach (GridViewDataRowInfo rowinfo in gridView.Rows)
            {
                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null &&
                    rowinfo.Cells["MacAddress"].Value.Equals(mac))
                {
                    if (string.IsNullOrEmpty(networkName))
                        return rowinfo;
                    else
                    {
                        if (rowinfo.Cells["NetworkName"] != null && rowinfo.Cells["NetworkName"].Value != null &&
                            rowinfo.Cells["NetworkName"].Value.Equals(networkName))
                            return rowinfo;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the rows of a multi-interface device in the order of its comma-separated
        /// Interfacename. A row matches an interface when its MAC equals that interface's
        /// MACAddress and its NetworkName equals the interface name. Parts are not trimmed, so
        /// "eth0, eth1" yields a second part " eth1". A single-interface device yields an empty
        /// list.
        /// </summary>
        private List<GridViewDataRowInfo> GetRowListByMac(RadGridView gridView, RemoteDevice device)
        {
            List<GridViewDataRowInfo> rowinfoList = new List<GridViewDataRowInfo>();

            if (device.InterfacenameMulti)
            {
                string[] _InterfaceName = device.Interfacename.Split(',');
                foreach (string _interface in _InterfaceName)
                {
                    string macAddress = device.Network.InterfaceNetwork[_interface].MACAddress;

                    foreach (GridViewDataRowInfo rowinfo in gridView.Rows)
                    {
                        if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null &&
                            rowinfo.Cells["MacAddress"].Value.Equals(macAddress) && rowinfo.Cells["NetworkName"] != null && 
                            rowinfo.Cells["NetworkName"].Value != null && rowinfo.Cells["NetworkName"].Value.Equals(_interface))
                        {
                            rowinfoList.Add(rowinfo);
                        }
                    }
                }

            }
            return rowinfoList;
        }
        
        /// <summary>
        /// Replaces the designer captions with translated text; it must run after
        /// InitializeComponent has created the controls. One translated "Browse", "Install" and
        /// "Delete" is shared by all three certificate rows.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.groupBox802Setting.Text = MultilingualOperation.GetTransText("IEEE 802.1x setting");
            this.label802.Text = MultilingualOperation.GetTransText("IEEE 802.1x");
            this.checkBoxEnableIee.Text = MultilingualOperation.GetTransText("Enable");
            this.labelEapolVersion.Text = MultilingualOperation.GetTransText("EAPOL version");
            this.EAPTypeLabel.Text = MultilingualOperation.GetTransText("EAP type");
            this.labelId.Text = MultilingualOperation.GetTransText("ID");
            this.labelPassword.Text = MultilingualOperation.GetTransText("Password");
            this.deviceTypeLabel.Text = MultilingualOperation.GetTransText("Device Type");
            this.groupBoxCertificates.Text = MultilingualOperation.GetTransText("Certificates");
            this.labelCaCertificates.Text = MultilingualOperation.GetTransText("CA certificates");
            this.labelClientCertificate.Text = MultilingualOperation.GetTransText("Client certificate");
            this.buttonCaCertificatesBrowse.Text = this.buttonClientCertificateBrowse.Text = this.buttonClientPrivateKeyBrowse.Text = MultilingualOperation.GetTransText("Browse");
            this.buttonCaCertificatesInstall.Text = this.buttonClientCertificateInstall.Text = this.buttonClientPrivateKeyInstall.Text = MultilingualOperation.GetTransText("Install");
            this.buttonCaCertificatesDelete.Text = this.buttonClientCertificateDelete.Text = this.buttonClientPrivateKeyDelete.Text = MultilingualOperation.GetTransText("Delete");
            this.labelClientPrivateKey.Text = MultilingualOperation.GetTransText("Client private key");
            this.buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        /// <summary>
        /// Adds the columns in a fixed order: select check box, Model, NetworkName, MacAddress,
        /// IpAddress, then the status and Result columns. GetGridViewDevice writes cells 0 to 4 by
        /// index, so reordering these columns would put values in the wrong cells. The column Names
        /// are the keys used by every other method.
        /// </summary>
        private void InitGridViewColumn()
        {
            GridViewColumnCollection Col = GridView.MasterTemplate.Columns;
            GridViewCheckBoxColumn selectCol = new GridViewCheckBoxColumn();
            selectCol.Name = "SelectCheck";
            selectCol.HeaderText = "";            
            selectCol.MinWidth = 30;
            selectCol.MaxWidth = 30;
            // The header check box toggles every row; each toggle raises CellValueChanged, which
            // recounts totalCount.
            selectCol.EnableHeaderCheckBox = true;
            selectCol.AllowSort = false;
            Col.Add(selectCol);

            GridViewColumnCollection col = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn ModelCol = new GridViewTextBoxColumn();
            ModelCol.Name = "Model";
            ModelCol.HeaderText = MultilingualOperation.GetTransText("Model");
            ModelCol.TextAlignment = ContentAlignment.MiddleCenter;
            ModelCol.ReadOnly = true;
            ModelCol.Width = 100;
            col.Add(ModelCol);

            GridViewColumnCollection col1 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn NetworkCol = new GridViewTextBoxColumn();
            NetworkCol.Name = "NetworkName";
            NetworkCol.HeaderText = MultilingualOperation.GetTransText("Network") + " " + MultilingualOperation.GetTransText("Name");
            NetworkCol.TextAlignment = ContentAlignment.MiddleCenter;
            NetworkCol.ReadOnly = true;
            NetworkCol.Width = 100;
            col1.Add(NetworkCol);

            GridViewColumnCollection col2 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn MacCol = new GridViewTextBoxColumn();
            MacCol.Name = "MacAddress";
            MacCol.HeaderText = MultilingualOperation.GetTransText("MAC Address");
            MacCol.TextAlignment = ContentAlignment.MiddleCenter;
            MacCol.Width = 100;
            MacCol.AllowResize = false;
            MacCol.ReadOnly = true;

            col2.Add(MacCol);

            GridViewColumnCollection col3 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn IpCol = new GridViewTextBoxColumn();
            IpCol.Name = "IpAddress";
            IpCol.HeaderText = MultilingualOperation.GetTransText("IP Address");
            IpCol.TextAlignment = ContentAlignment.MiddleCenter;
            IpCol.Width = 90;
            IpCol.AllowResize = false;
            IpCol.ReadOnly = true;
            col3.Add(IpCol);

            GridViewColumnCollection col4 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn EnableCol = new GridViewTextBoxColumn();
            EnableCol.Name = "Enable";
            EnableCol.HeaderText = "IEEE 802.1x";
            EnableCol.TextAlignment = ContentAlignment.MiddleCenter;
            EnableCol.ReadOnly = true;
            EnableCol.AllowResize = false;
            EnableCol.Width = 80;
            col4.Add(EnableCol);

            GridViewColumnCollection col5 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn EapCol = new GridViewTextBoxColumn();
            EapCol.Name = "EAP";
            EapCol.HeaderText = MultilingualOperation.GetTransText("EAP type");
            EapCol.TextAlignment = ContentAlignment.MiddleCenter;
            EapCol.ReadOnly = true;
            EapCol.AllowResize = false;
            EapCol.Width = 80;
            col5.Add(EapCol);

            GridViewColumnCollection col6 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn EapolCol = new GridViewTextBoxColumn();
            EapolCol.Name = "EAPOL";
            EapolCol.HeaderText = MultilingualOperation.GetTransText("EAPOL version");
            EapolCol.TextAlignment = ContentAlignment.MiddleCenter;
            EapolCol.ReadOnly = true;
            EapolCol.AllowResize = false;
            EapolCol.Width = 75;
            col6.Add(EapolCol);

            GridViewColumnCollection col7 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn CaCertiCol = new GridViewTextBoxColumn();
            CaCertiCol.Name = "CA_Certificate";
            CaCertiCol.HeaderText = MultilingualOperation.GetTransText("CA certificates");
            CaCertiCol.TextAlignment = ContentAlignment.MiddleCenter;
            CaCertiCol.Width = 90;
            CaCertiCol.ReadOnly = true;
            col7.Add(CaCertiCol);

            GridViewColumnCollection col8 = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn ClientCertiCol = new GridViewTextBoxColumn();
            ClientCertiCol.Name = "Client_Certificate";
            ClientCertiCol.HeaderText = MultilingualOperation.GetTransText("Client certificate");
            ClientCertiCol.TextAlignment = ContentAlignment.MiddleCenter;
            ClientCertiCol.Width = 100;
            ClientCertiCol.ReadOnly = true;
            col8.Add(ClientCertiCol);

            GridViewColumnCollection resultCol = GridView.MasterTemplate.Columns;
            GridViewTextBoxColumn resultColumn = new GridViewTextBoxColumn();
            resultColumn.Name = "Result";
            resultColumn.HeaderText = MultilingualOperation.GetTransText("Result");
            resultColumn.TextAlignment = ContentAlignment.MiddleCenter;
            resultColumn.Width = 80;
            resultColumn.ReadOnly = true;
            resultCol.Add(resultColumn);

            // TableElement can be null before the grid has built its visual tree, so the header
            // height is set only when it exists.
            if (GridView.TableElement != null)
            {
                this.GridView.TableElement.TableHeaderHeight = 25;
            }

            // In Fill mode the grid scales the Width values above to fill its width, so they act
            // as proportions rather than fixed pixels.
            GridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            GridView.ToolTipTextNeeded += new ToolTipTextNeededEventHandler(GridView_ToolTipTextNeeded);
            GridView.CellFormatting += new CellFormattingEventHandler(GridView_CellFormatting);
            GridView.ValueChanged += new EventHandler(GridView_ValueChanged);
            GridView.CellValueChanged += GridView_CellValueChanged;
        }

        /// <summary>
        /// Only a change of a data row's check box is handled. EndEdit commits the editor value
        /// first, and all checked rows are then recounted. The success and fail counters restart at
        /// zero, so a new selection always starts clean. Example: three of five rows checked gives
        /// "Total : 3, Success : 0, Fail : 0".
        /// </summary>
        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name == "SelectCheck" && e.Row is GridViewDataRowInfo)
            {
                GridView.EndEdit();

                totalCount = 0;
                successCount = failCount = 0;
                foreach (GridViewDataRowInfo data in GridView.Rows)
                {
                    // Rows whose check value is null are not counted.
                    if(data.Cells["SelectCheck"] != null && data.Cells["SelectCheck"].Value != null)
                        totalCount = (bool)data.Cells["SelectCheck"].Value ? totalCount + 1 : totalCount;
                }

                SetToolStripStateCount();
            }
        }

        /// <summary>
        /// Rebuilds the status strip from the three counters with translated labels; every counter
        /// change is followed by a call here.
        /// </summary>
        private void SetToolStripStateCount()
        {
            this.toolStripState.Text = $"{MultilingualOperation.GetTransText("Total")} : {totalCount}, {MultilingualOperation.GetTransText("Success")} : {successCount}, {MultilingualOperation.GetTransText("Fail")} : {failCount}";
        }

        /// <summary>
        /// Ends the check box edit as soon as its value changes, so CellValueChanged fires on the
        /// click itself rather than when the cell loses focus.
        /// </summary>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            if (GridView.ActiveEditor is RadCheckBoxEditor)
            {
                GridView.EndEdit();
            }
        }

        /// <summary>
        /// Telerik reuses cell elements while scrolling. Each cell therefore clears its local back
        /// colour, fore colour and font before deciding again; otherwise red text could carry over
        /// to another row. Only the three 802.1x columns are coloured, and only when their
        /// Result802Dot1x flag has the value false.
        /// </summary>
        private void GridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "Enable")
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                Result802Dot1x data = GridView.Rows[e.RowIndex].Tag as Result802Dot1x;
                // With HasValue true, !(x == true) holds only for false; a null flag leaves the
                // cell in normal style.
                if (data != null && data.SetEnable.HasValue && !(data.SetEnable == true))
                {
                    e.CellElement.ForeColor = Color.Red;

                    Font font = e.CellElement.Font;
                    e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "EAP")
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                Result802Dot1x data = GridView.Rows[e.RowIndex].Tag as Result802Dot1x;
                if (data != null && data.SetEAPType.HasValue && !(data.SetEAPType == true))
                {
                    e.CellElement.ForeColor = Color.Red;

                    Font font = e.CellElement.Font;
                    e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "EAPOL")
            {
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                Result802Dot1x data = GridView.Rows[e.RowIndex].Tag as Result802Dot1x;
                if (data != null && data.SetEAPOLVersion.HasValue && !(data.SetEAPOLVersion == true))
                {
                    e.CellElement.ForeColor = Color.Red;

                    Font font = e.CellElement.Font;
                    e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                }
            }
            else
            {
                // All other columns clear their local fill, back colour and gradient, again for
                // reused elements.
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Only long-text columns get a tooltip, and it repeats the full cell value; cells with a
        /// null value get none.
        /// </summary>
        private void GridView_ToolTipTextNeeded(Object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            Telerik.WinControls.UI.GridDataCellElement cellElemnt = sender as Telerik.WinControls.UI.GridDataCellElement;

            if (cellElemnt != null)
            {
                if (cellElemnt.ColumnInfo.Name == "NetworkName" || cellElemnt.ColumnInfo.Name == "EAP" || cellElemnt.ColumnInfo.Name == "EAPOL" ||
                    cellElemnt.ColumnInfo.Name == "CA_Certificate" || cellElemnt.ColumnInfo.Name == "Client_Certificate" || 
                    cellElemnt.ColumnInfo.Name == "Result")
                {
                    if (cellElemnt.Value != null)
                        e.ToolTipText = cellElemnt.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Fills the EAPOL-version and EAP-type lists from the first row whose device GetDevice
        /// finds, then stops. The choices therefore come from one device of the shown type. Each
        /// list is cleared before filling and selects its first entry when not empty. If no row
        /// resolves to a device, both lists keep their old items.
        /// </summary>
        private void InitComboBoxData()
        {
            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                {
                    RemoteDevice device;
                    if (deviceManager.GetDevice(rowinfo.Cells["MacAddress"].Value.ToString(), out device).Equals(FunctionErrorCode.Success))
                    {
                        List<string> eapolList = device.SecurityAttributes.Attribute802Dot1x.EAPOLVersion;

                        comboBoxEaPolVersion.Items.Clear();
                        foreach (string item in eapolList)
                        {
                            comboBoxEaPolVersion.Items.Add(item);
                        }
                        if (comboBoxEaPolVersion.Items.Count > 0)
                            comboBoxEaPolVersion.SelectedIndex = 0;

                        List<string> eaPolTypeList = device.SecurityAttributes.Attribute802Dot1x.EAPOLType;
                        comboBoxEaPType.Items.Clear();
                        foreach (string item in eaPolTypeList)
                        {
                            comboBoxEaPType.Items.Add(item);
                        }
                        if (comboBoxEaPType.Items.Count > 0)
                            comboBoxEaPType.SelectedIndex = 0;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds every row for the selected device type. Only devices whose ModelType contains
        /// the selected text and whose login status is Ok are shown, and each row starts checked.
        /// totalCount becomes the number of rows added. When no type is selected or its text is
        /// empty, the method returns with an empty grid, totalCount at zero and the status strip
        /// unchanged.
        /// </summary>
        private void GetGridViewDevice(bool first = false)
        {
            totalCount = 0;
            GridView.Rows.Clear();

            List<GridViewRowInfo> rowList = new List<GridViewRowInfo>();
            foreach (string mac in _macList)
            {
                if (comboBoxDeviceType.SelectedItem == null)
                    return;

                string modelType = comboBoxDeviceType.SelectedItem.ToString();
                if (string.IsNullOrEmpty(modelType))
                    return;

                RemoteDevice device;
                // The return code is not checked; the device is used directly below.
                deviceManager.GetDevice(mac, out device);

                // Substring match: the combo holds names from RemoveElmebexString, and a device
                // is kept when its ModelType contains that text.
                if(!string.IsNullOrEmpty(modelType) && device.ModelType.Contains(modelType))
                {
                    if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                    {
                        if (device.InterfacenameMulti)
                        {
                            // One row per listed interface that also has an entry in
                            // InterfaceNetwork; listed names without one are skipped.
                            string[] interfaceArr = device.Interfacename.Split(',');

                            foreach (string interfaceName in interfaceArr)
                            {
                                if (device.Network.InterfaceNetwork.ContainsKey(interfaceName))
                                {
                                    GridViewDataRowInfo _rowinfo = new GridViewDataRowInfo(GridView.MasterView);
                                    if (_rowinfo.Cells[0] != null && _rowinfo.Cells[1] != null && _rowinfo.Cells[2] != null &&
                                        _rowinfo.Cells[3] != null && _rowinfo.Cells[4] != null && _rowinfo.Cells["Enable"] != null &&
                                        _rowinfo.Cells["EAP"] != null && _rowinfo.Cells["EAPOL"] != null && _rowinfo.Cells["CA_Certificate"] != null &&
                                        _rowinfo.Cells["Client_Certificate"] != null)
                                    {
                                        _rowinfo.Cells[0].ReadOnly = false;
                                        _rowinfo.Cells[0].Value = true;
                                        _rowinfo.Cells[1].Value = device.DeviceName;
                                        _rowinfo.Cells[2].Value = device.Network.InterfaceNetwork[interfaceName].InterfaceName;
                                        _rowinfo.Cells[3].Value = device.Network.InterfaceNetwork[interfaceName].MACAddress;
                                        // The interface row shows the interface MAC but keeps the
                                        // device key in the Tag. SetMultiDeviceList and the
                                        // command loops read the Tag to reach the device.
                                        _rowinfo.Cells[3].Tag = mac;
                                        _rowinfo.Cells[4].Value = device.Network.InterfaceNetwork[interfaceName].IPv4Address;

                                        // With first set, the per-interface status cells stay
                                        // empty; setCurrentValue fills them when fresh data
                                        // arrives.
                                        if(!first)
                                        {
                                            //EAP CA Certificate Client Certificate 정보 추가
                                            _rowinfo.Cells["Enable"].Value = Converter.Enable(device.Security.Data802Dot1xList[interfaceName].Enable ? true : false);
                                            _rowinfo.Cells["EAP"].Value = device.Security.Data802Dot1xList[interfaceName].EAPOLType;
                                            _rowinfo.Cells["EAPOL"].Value = device.Security.Data802Dot1xList[interfaceName].EAPOLVersion;

                                            if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse)
                                                _rowinfo.Cells["CA_Certificate"].Value = device.Security.Data802Dot1xList[interfaceName].CACertificateInUse;
                                            else
                                            {
                                                if (device.Security.Data802Dot1xList[interfaceName].CACertificateInstalled)
                                                    _rowinfo.Cells["CA_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1xList[interfaceName].CACertificateName) ?
                                                        MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1xList[interfaceName].CACertificateName;
                                                else
                                                    _rowinfo.Cells["CA_Certificate"].Value = "";
                                            }

                                            if (device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse)
                                                _rowinfo.Cells["Client_Certificate"].Value = device.Security.Data802Dot1xList[interfaceName].ClientCertificateInUse;
                                            else
                                            {
                                                if (device.Security.Data802Dot1xList[interfaceName].ClientCertificateInstalled)
                                                    _rowinfo.Cells["Client_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1xList[interfaceName].ClientCertificateName) ?
                                                        MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1xList[interfaceName].ClientCertificateName;
                                                else
                                                    _rowinfo.Cells["Client_Certificate"].Value = "";
                                            }
                                        }
                                        rowList.Add(_rowinfo);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A single-interface device gets one row, and its status cells are
                            // always filled from the cached Data802Dot1x.
                            GridViewDataRowInfo rowinfo = new GridViewDataRowInfo(GridView.MasterView);                            
                            if (rowinfo.Cells[0] != null && rowinfo.Cells[1] != null && rowinfo.Cells[2] != null &&
                                rowinfo.Cells[3] != null && rowinfo.Cells[4] != null && rowinfo.Cells["Enable"] != null &&
                                rowinfo.Cells["EAP"] != null && rowinfo.Cells["EAPOL"] != null && rowinfo.Cells["CA_Certificate"] != null &&
                                rowinfo.Cells["Client_Certificate"] != null)
                            {                               
                                rowinfo.Cells[0].ReadOnly = false;
                                rowinfo.Cells[0].Value = true;
                                rowinfo.Cells[1].Value = device.DeviceName;
                                // This NetworkName value is what ButtonApplyClick later sends as
                                // the interface argument of Set802Dot1x.
                                rowinfo.Cells[2].Value = device.Interfacename;
                                rowinfo.Cells[3].Value = device.Network.MacAddress;
                                rowinfo.Cells[4].Value = device.Network.IPAddress;                                

                                //EAP CA Certificate Client Certificate 정보 추가
                                rowinfo.Cells["Enable"].Value = Converter.Enable(device.Security.Data802Dot1x.Enable ? true : false);
                                rowinfo.Cells["EAP"].Value = device.Security.Data802Dot1x.EAPOLType;
                                rowinfo.Cells["EAPOL"].Value = device.Security.Data802Dot1x.EAPOLVersion;

                                if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse)
                                    rowinfo.Cells["CA_Certificate"].Value = device.Security.Data802Dot1x.CACertificateInUse;
                                else
                                {
                                    if (device.Security.Data802Dot1x.CACertificateInstalled)
                                        rowinfo.Cells["CA_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1x.CACertificateName) ?
                                            MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1x.CACertificateName;
                                    else
                                        rowinfo.Cells["CA_Certificate"].Value = "";
                                }

                                if (device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse)
                                    rowinfo.Cells["Client_Certificate"].Value = device.Security.Data802Dot1x.ClientCertificateInUse;
                                else
                                {
                                    if (device.Security.Data802Dot1x.ClientCertificateInstalled)
                                        rowinfo.Cells["Client_Certificate"].Value = string.IsNullOrEmpty(device.Security.Data802Dot1x.ClientCertificateInUse) ?
                                            MultilingualOperation.GetTransText("Installed") : device.Security.Data802Dot1x.ClientCertificateInUse;
                                    else
                                        rowinfo.Cells["Client_Certificate"].Value = "";
                                }
                                rowList.Add(rowinfo);
                            }
                        }
                    }
                }
            }

            // Rows are added in one AddRange after the loop, and the count is shown before they
            // appear.
            totalCount = rowList.Count;            
            SetToolStripStateCount();
            GridView.Rows.AddRange(rowList.ToArray());
        }

        /// <summary>
        /// Runs at the start of each Apply, Install and Delete. It zeroes the result counters,
        /// drops all queues, and clears each row's Result text, its RequestCertificate and its
        /// Result802Dot1x, so old red marks vanish on the next repaint. totalCount is kept, since
        /// it still holds the number of checked rows.
        /// </summary>
        private void ClearGridViewItem()
        {
            successCount = failCount = 0;            
            SetToolStripStateCount();
            multiDeviceList.Clear();

            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                if (rowinfo.Cells["Result"] != null)
                {
                    rowinfo.Cells["Result"].Value = "";
                    rowinfo.Cells["Result"].Tag = null;
                }

                rowinfo.Tag = null;
            }
        }

        /// <summary>
        /// Builds the device-type list from the distinct ModelType values of devices with the
        /// 802.1x attribute. Each type is shown under the first supported model name whose
        /// RemoveElmebexString form it contains; types with no match are left out. Two types that
        /// contain the same name each add it, so the name can appear twice. Selecting index 0
        /// raises SelectedIndexChanged, which builds the rows.
        /// </summary>
        private void MakeDeviceType(List<string> macList)
        {
            List<string> typeList = new List<string>();
            RemoteDevice device;
            foreach (string mac in macList)
            {
                deviceManager.GetDevice(mac, out device);
                if (!typeList.Contains(device.ModelType) && device.SecurityAttributes.Attribute802Dot1x.UseAttribute)
                    typeList.Add(device.ModelType);
            }

            comboBoxDeviceType.Items.Clear();
            if (typeList.Count == 0)
                Close();

            for (int i = 0; i < typeList.Count; i++)
            {                
                foreach (string item in deviceManager.GetSupportModelList())
                {
                    string modelType = ConvertProtocol.RemoveElmebexString(item);
                    if (typeList[i].ToString().Contains(modelType))
                    {
                        comboBoxDeviceType.Items.Add(modelType);
                        break;
                    }
                }
            }

            if (comboBoxDeviceType.Items.Count > 0)
                comboBoxDeviceType.SelectedIndex = 0;
        }

        /// <summary>
        /// Locks or unlocks every control that starts device requests, plus each row's check box,
        /// so the selection and settings cannot change while replies are pending. Browse, Close and
        /// the device-type list are not touched.
        /// </summary>
        private void setComponentEnable(bool enable)
        {
            this.checkBoxEnableIee.Enabled = enable;
            this.comboBoxEaPolVersion.Enabled = enable;
            this.comboBoxEaPType.Enabled = enable;
            this.buttonApply.Enabled = enable;

            this.buttonCaCertificatesInstall.Enabled = enable;
            this.buttonCaCertificatesDelete.Enabled = enable;

            this.buttonClientCertificateInstall.Enabled = enable;
            this.buttonClientCertificateDelete.Enabled = enable;

            this.buttonClientPrivateKeyInstall.Enabled = enable;
            this.buttonClientPrivateKeyDelete.Enabled = enable;

            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                if (rowinfo.Cells["SelectCheck"] != null)
                    rowinfo.Cells["SelectCheck"].ReadOnly = !enable;
            }
        }

        /// <summary>
        /// Builds a new settings object from the form on every call, so each queued interface
        /// receives the same values. The interface travels as a separate Set802Dot1x argument, so
        /// Interfacename stays empty here. A list with nothing selected leaves that field at its
        /// default.
        /// </summary>
        private Data802Dot1x setData802Dot1x()
        {
            Data802Dot1x data = new Data802Dot1x();

            data.Enable = this.checkBoxEnableIee.Checked;
            if (this.comboBoxEaPolVersion.SelectedItem != null)
                data.EAPOLVersion = this.comboBoxEaPolVersion.SelectedItem.ToString();
            if (this.comboBoxEaPType.SelectedItem != null)
                data.EAPOLType = this.comboBoxEaPType.SelectedItem.ToString();
            data.EAPOLId = this.textBoxId.Text;
            data.EAPOLPassword = this.textBoxPassword.Text;
            data.Interfacename = ""; //초기화

            return data;
        }

        /// <summary>
        /// For each multi-interface device, queues its checked rows in grid order under the device
        /// key taken from the MacAddress cell Tag. Unchecked rows, single-interface devices and
        /// rows whose key GetDevice cannot resolve are not queued. A device gets a key only when at
        /// least one of its rows is checked. It must run after ClearGridViewItem and before any
        /// request is sent.
        /// </summary>
        private void SetMultiDeviceList()
        {
            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                string macAddress = "";
                
                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                {
                    if(rowinfo.Cells["MacAddress"].Tag != null)
                        macAddress = (string)rowinfo.Cells["MacAddress"].Tag;
                    else
                        macAddress = rowinfo.Cells["MacAddress"].Value.ToString();
                }

                RemoteDevice device;
                if (deviceManager.GetDevice(macAddress, out device).Equals(FunctionErrorCode.Success))
                {
                    if (device.InterfacenameMulti)
                    {
                        List<GridViewDataRowInfo> _rowinfoList;
                        if (multiDeviceList.ContainsKey(macAddress))
                            _rowinfoList = multiDeviceList[macAddress];
                        else
                            _rowinfoList = new List<GridViewDataRowInfo>();

                        if (rowinfo.Cells["SelectCheck"] != null && rowinfo.Cells["SelectCheck"].Value != null && (bool)(rowinfo.Cells["SelectCheck"].Value))
                        {
                            _rowinfoList.Add(rowinfo);
                            multiDeviceList[macAddress] = _rowinfoList;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the form's 802.1x settings to every checked device. Rows of one device are
        /// adjacent, so comparing with the previous checked row's key sends one request per
        /// multi-interface device; the callbacks walk the rest of its queue. Devices that encrypt
        /// the EAPOL password first fetch an RSA key, and UpdateRSAKey then sends the setting. Each
        /// row ends in set802DotResult and then check802DotCallback, which write the result.
        /// </summary>
        private void ButtonApplyClick(object sender, EventArgs e)
        {
            ClearGridViewItem();
            if (this.totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string userName = textBoxId.Text.Trim();
            string password = textBoxPassword.Text.Trim();
            
            // An empty ID or password skips validation; only non-empty values must pass
            // TextUtils.IsValid802DOt.
            if ((!string.IsNullOrEmpty(userName) && !TextUtils.IsValid802DOt(userName)) ||
                (!string.IsNullOrEmpty(password) && !TextUtils.IsValid802DOt(password)))
            {
                // The translated text may hold the entity "&amp;", which is turned back into a
                // plain ampersand for the message box.
                MessageBox.Show(MultilingualOperation.GetTransText("802DotValidCheck").Replace("&amp;", "&"),
                    MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SetMultiDeviceList();

            string preMacAddress = "";
            // Controls are locked before the first request, because a reply can arrive while this
            // loop is still running.
            this.setComponentEnable(false);
            RemoteDevice device;
            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                try
                {
                    string macAddress = "";

                    if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                    {
                        if(rowinfo.Cells["MacAddress"].Tag != null)
                            macAddress = (string)rowinfo.Cells["MacAddress"].Tag;
                        else
                            macAddress = rowinfo.Cells["MacAddress"].Value.ToString();
                    }

                    if (rowinfo.Cells["SelectCheck"] != null && rowinfo.Cells["SelectCheck"].Value != null 
                        && ((bool)rowinfo.Cells["SelectCheck"].Value) && !string.IsNullOrEmpty(macAddress))
                    {
                        if (deviceManager.GetDevice(macAddress, out device).Equals(FunctionErrorCode.Success))
                        {
                            //change to Encrypt Mode
                            if (device.SecurityAttributes.Attribute802Dot1x.IsEAPOLPasswordEncrypted)
                            {
                                // For an encrypting device the key is fetched once. UpdateRSAKey
                                // then sends only the queue head (multi-interface) or the single
                                // row.
                                if (!macAddress.Equals(preMacAddress))
                                    device.GetPWRsaKey(new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRSAKey));
                            }
                            else
                            {
                                if (device.InterfacenameMulti)
                                {
                                    if (multiDeviceList.ContainsKey(macAddress))
                                    {
                                        List<GridViewDataRowInfo> rowInfoList = multiDeviceList[macAddress];

                                        if(rowInfoList.Count > 0 && !macAddress.Equals(preMacAddress))
                                        {
                                            DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                                            // Only the head of the queue is sent here, once per device.
                                            // set802DotResult and check802DotCallback send the
                                            // following interfaces one after another, each after
                                            // the previous one has been answered.
                                            device.Set802Dot1x(setData802Dot1x(), rowInfoList[0].Cells["NetworkName"].Value.ToString(), "", "", false, request);
                                        }
                                    }
                                    else
                                    {
                                        // A checked multi-interface row with no queue entry is
                                        // marked failed at once, so it still counts toward the
                                        // total.
                                        setTag(device, rowinfo.Cells["MacAddress"].Value.ToString(), "", true);
                                        SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                                    }

                                }
                                else
                                {
                                    // A single-interface device is sent its setting directly, with
                                    // its NetworkName cell as the interface.
                                    DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                                    device.Set802Dot1x(setData802Dot1x(), rowinfo.Cells["NetworkName"].Value.ToString(), "", "", false, request);
                                }
                            }
                        }
                        else
                        {
                            // GetDevice failed, so device holds whatever the lookup returned. The
                            // row is forced to fail by MAC so that it still counts toward the
                            // total.
                            setTag(device, rowinfo.Cells["MacAddress"].Value.ToString(), "", true);
                            SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                        }
                        preMacAddress = macAddress;
                    }
                }
                catch (Exception ex)
                {
                    // An exception affects only this row; it is logged by IP address and the loop
                    // goes on with the next row.
                    if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["IpAddress"].Value != null)
                        LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] SetResultMessage Fail\n{2}", this.Name, rowinfo.Cells["IpAddress"].Value, ex.ToString()));
                }

            }

            // If every checked row already received a result during the loop, such as when all
            // lookups failed, controls are unlocked here; otherwise the last callback unlocks
            // them.
            if(totalCount == (failCount + successCount))
                this.setComponentEnable(true);
        }

        /// <summary>
        /// Completion of GetPWRsaKey. When the device is still logged in, it strips the
        /// "PublicKey=" prefix, both PEM header and footer forms, newlines and spaces from the
        /// stored key. For example, "-----BEGIN PUBLIC KEY-----\nABC\n-----END PUBLIC KEY-----"
        /// becomes "ABC". It then sends the setting for the queue head or the single row. When the
        /// login status is not Ok, every row of the device is marked failed with a translated
        /// message. The resultMessage argument is not consulted.
        /// </summary>
        public void UpdateRSAKey(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
                GridView.Parent.Invoke(new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateRSAKey), new object[] { device, resultMessage, arg });
            else
            {
                if (device.LoginStatus == CommonEnum.DeviceLoginStatus.Ok)
                {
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

                    // Only the head is sent here; set802DotResult and check802DotCallback advance
                    // the queue.
                    if (device.InterfacenameMulti)
                    {
                        if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                        {
                            List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                            if (rowInfoList.Count > 0 && rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                            {
                                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                                device.Set802Dot1x(setData802Dot1x(), rowInfoList[0].Cells["NetworkName"].Value.ToString(), "", "", false, request);
                            }
                        }
                        else
                        {
                            // No queue for this device means nothing is sent and its rows get no
                            // result.
                            LogManagerSingleton.Instance.WriteTempLog("[802.1x] No multiDeviceList " + device.Network.MacAddress + " Key");
                        }
                    }
                    else
                    {
                        GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                        if (rowinfo != null && rowinfo.Cells["NetworkName"] != null && rowinfo.Cells["NetworkName"].Value != null)
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                            device.Set802Dot1x(setData802Dot1x(), rowinfo.Cells["NetworkName"].Value.ToString(), "", "", false, request);
                        }
                    }
                }
                else
                {
                    this.setRSAKeyFailTag(device);
                    this.SetRSAKeyFailMessage(device);
                }
            }
        }

        /// <summary>
        /// Completion of Set802Dot1x. For a multi-interface device the reply is expected as
        /// "status,interfaceName"; a reply without a comma changes nothing. On success the device
        /// is re-read, and check802DotCallback compares the read-back values. On failure the queue
        /// head is marked failed and removed, and the next interface is sent. Example: queue eth0,
        /// eth1 with reply "Fail,eth0" marks eth0 failed and sends eth1.
        /// </summary>
        private void set802DotResult(RemoteDevice device, string resultMessage, object arg)
        {            
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {

                    if (device.InterfacenameMulti)
                    {
                        if (resultMessage.Contains(","))
                        {
                            string[] results = resultMessage.Split(',');

                            string _interfaceName = results[1];
                            string macAddress;

                            if (device.Network.InterfaceNetwork != null && device.Network.InterfaceNetwork.ContainsKey(_interfaceName))
                                macAddress = device.Network.InterfaceNetwork[_interfaceName].MACAddress;
                            else
                                macAddress = device.Network.MacAddress;

                            // Verification goes through a fresh Get802Dot1x rather than trusting
                            // the set reply, so the colours reflect what the device actually
                            // holds.
                            if (results[0].Equals("Success"))
                                device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(check802DotCallback));
                            else
                            {
                                if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                                {
                                    List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                                    if (rowInfoList.Count > 0)
                                    {
                                        LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.InterfaceNetwork[_interfaceName].IPv4Address + "]["
                                            + _interfaceName + "] Set802Dot1x fail");

                                        this.setTag(device, rowInfoList[0].Cells["MacAddress"].Value.ToString(),
                                            rowInfoList[0].Cells["NetworkName"].Value.ToString(), true);
                                        SetResultMessage(rowInfoList[0].Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));

                                        rowInfoList.RemoveAt(0);
                                    }

                                    if (rowInfoList.Count > 0)
                                    {
                                        DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                                        device.Set802Dot1x(setData802Dot1x(), rowInfoList[0].Cells["NetworkName"].Value.ToString(), "", "", false, request);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // A single-interface device needs no queue: success leads to the read-back
                        // and anything else to an immediate failed result.
                        if (resultMessage.Equals("Success"))
                            device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(check802DotCallback));
                        else
                        {
                            LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.IPAddress + "] Set802Dot1x fail");
                            this.setTag(device, device.Network.MacAddress, "", true);
                            SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] set802DotResult Fail\n{2}", this.Name, device.Network.IPAddress, ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Completion of the Get802Dot1x that follows a successful set. On success, setTag compares
        /// the refreshed device data with the form, the status cells are refreshed, and
        /// SetResultMessage reports Success only if all three values match. Any other reply forces
        /// the row to Fail. For a multi-interface device the head is then removed and the next
        /// queued interface is sent, so one interface is in flight per device at a time.
        /// </summary>
        private void check802DotCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(check802DotCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (device.InterfacenameMulti)
                    {
                        if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                        {
                            List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                            if (rowInfoList.Count > 0)
                            {
                                if (rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                    rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                                {
                                    string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                    string networkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                    if (resultMessage.Equals("Success"))
                                    {
                                        // The row is found by its interface MAC value; setTag
                                        // reads the interface's data under networkName.
                                        setTag(device, macAddress, networkName);
                                        //성공하면 CurrentValue 설정
                                        setCurrentValue(device);
                                        SetResultMessage(macAddress);
                                    }
                                    else
                                    {
                                        LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.IPAddress + "] Set802Dot1x fail");
                                        this.setTag(device, macAddress, networkName, true);
                                        SetResultMessage(macAddress, MultilingualOperation.GetTransText("Fail"));
                                    }
                                }
                                // Removed whether or not its cells were readable, so a damaged row
                                // cannot block the queue.
                                rowInfoList.RemoveAt(0);
                            }

                            if (rowInfoList.Count > 0 && rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                    rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                            {
                                string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                string networkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(set802DotResult);
                                device.Set802Dot1x(setData802Dot1x(), networkName, "", "", false, request);
                            }
                        }
                        else
                        {
                            LogManagerSingleton.Instance.WriteTempLog("[802.1x] No multiDeviceList " + device.Network.MacAddress + " Key");
                        }
                    }
                    else
                    {
                        if (resultMessage.Equals("Success"))
                        {
                            setTag(device, device.Network.MacAddress, "");
                            //성공하면 CurrentValue 설정
                            setCurrentValue(device);
                            SetResultMessage(device.Network.MacAddress);
                        }
                        else
                        {
                            LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.IPAddress + "] Set802Dot1x fail");
                            this.setTag(device, device.Network.MacAddress, "", true);
                            SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] check802DotCallback Fail\n{2}", this.Name, device.Network.IPAddress, ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Marks all three flags false on every row of the device, creating a Result802Dot1x when
        /// the Tag is empty. A Tag of another type casts to null, and that row is left unchanged.
        /// Used when the RSA key could not be obtained.
        /// </summary>
        private void setRSAKeyFailTag(RemoteDevice device)
        {
            if (device.InterfacenameMulti)
            {
                foreach (GridViewDataRowInfo rowinfo in GetRowListByMac(GridView, device))
                {
                    if (rowinfo != null)
                    {
                        Result802Dot1x tag = null;
                        if (rowinfo.Tag == null)
                            tag = new Result802Dot1x();
                        else
                            tag = rowinfo.Tag as Result802Dot1x;

                        if (tag != null)
                        {
                            tag.SetEnable = false;
                            tag.SetEAPOLVersion = false;
                            tag.SetEAPType = false;
                            rowinfo.Tag = tag;
                        }
                    }
                }
            }
            else
            {
                GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                if (rowinfo != null)
                {
                    Result802Dot1x tag = null;
                    if (rowinfo.Tag == null)
                        tag = new Result802Dot1x();
                    else
                        tag = rowinfo.Tag as Result802Dot1x;

                    if (tag != null)
                    {
                        tag.SetEnable = false;
                        tag.SetEAPOLVersion = false;
                        tag.SetEAPType = false;
                        rowinfo.Tag = tag;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the translated "Failed to get RSAKey" into the Result of every row of the device
        /// and counts one failure per row written. For a multi-interface device that is every row
        /// GetRowListByMac returns, checked or not. The strip is refreshed and controls unlock once
        /// all rows are counted.
        /// </summary>
        private void SetRSAKeyFailMessage(RemoteDevice device)
        {
            string msg = MultilingualOperation.GetTransText("Failed to get RSAKey");
            try
            {
                if (device.InterfacenameMulti)
                {
                    foreach (GridViewDataRowInfo rowinfo in GetRowListByMac(GridView, device))
                    {
                        if (rowinfo != null)
                        {
                            rowinfo.Cells["Result"].Value = msg;
                            failCount++;
                        }
                    }

                }
                else
                {
                    GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                    if (rowinfo != null)
                    {
                        rowinfo.Cells["Result"].Value = msg;
                        failCount++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] SetRSAKeyFailMessage Fail\n{2}", this.Name, device.Network.IPAddress, ex.ToString()));
            }

            this.SetToolStripStateCount();

            if(totalCount == (successCount+failCount))            
                this.setComponentEnable(true);
        }

        /// <summary>
        /// Fills a row's Result802Dot1x by comparing the device's stored data with the form.
        /// Example: box checked and data.Enable true gives SetEnable true; list "2" against stored
        /// "1" gives SetEAPOLVersion false. A list with nothing selected leaves its flag as it was,
        /// possibly null. forceFail sets all three false after the comparison. When device is null,
        /// all three are set false at once.
        /// </summary>
        private void setTag(RemoteDevice device, string mac, string interfaceName, bool forceFail = false)
        {
            GridViewDataRowInfo rowinfo = GetRowByMac(GridView, mac);
            if (rowinfo != null)
            {
                Result802Dot1x tag = null;
                if (rowinfo.Tag == null)
                    tag = new Result802Dot1x();
                else
                    tag = rowinfo.Tag as Result802Dot1x;

                // Used when GetDevice failed and no device data exists to compare.
                if (device == null)
                {
                    tag.SetEnable = false;
                    tag.SetEAPOLVersion = false;
                    tag.SetEAPType = false;
                    rowinfo.Tag = tag;
                    return;
                }

                // Multi-interface devices keep one data set per interface name, so interfaceName
                // must be the row's NetworkName for the comparison to use the right entry.
                Data802Dot1x data = null;
                if (device.InterfacenameMulti)
                    data = device.Security.Data802Dot1xList[interfaceName];
                else
                    data = device.Security.Data802Dot1x;

                if (data != null)
                {
                    tag.SetEnable = checkBoxEnableIee.Checked.Equals(data.Enable);
                    if(comboBoxEaPolVersion.SelectedItem != null)
                        tag.SetEAPOLVersion = data.EAPOLVersion.Equals(comboBoxEaPolVersion.SelectedItem.ToString());
                    if(comboBoxEaPType.SelectedItem != null)
                        tag.SetEAPType = data.EAPOLType.Equals(comboBoxEaPType.SelectedItem.ToString());

                    if (forceFail)
                    {
                        tag.SetEnable = false;
                        tag.SetEAPOLVersion = false;
                        tag.SetEAPType = false;
                    }

                    rowinfo.Tag = tag;
                }
                else
                {
                    // Without data the Tag keeps its old flags, and the caller's SetResultMessage
                    // may then not count the row.
                    LogManagerSingleton.Instance.WriteTempLog("[802.1x] " + device.Network.MacAddress + " setTag Fail, data = null");
                }
            }
        }
        /// <summary>
        /// Writes a row's Result and counts it. A forced message is shown as given and counts as a
        /// failure when it contains "Fail" or its translation, else as a success. Example: "Fail :
        /// No certificate" counts as a failure. Without a forced message, the row's Result802Dot1x
        /// decides, and the row is counted only when all three flags have a value. After each call
        /// the strip is refreshed and controls unlock once every checked row is counted.
        /// </summary>
        private void SetResultMessage(string mac, string forceMsg = "")
        {
            try
            {
                GridViewDataRowInfo rowinfo = GetRowByMac(GridView, mac);
                if (rowinfo != null)
                {
                    if(!string.IsNullOrEmpty(forceMsg))
                    {
                        rowinfo.Cells["Result"].Value = forceMsg;
                        if (forceMsg.Contains("Fail") || forceMsg.Contains(MultilingualOperation.GetTransText("Fail")))
                            failCount++;
                        else
                            successCount++;
                    }
                    else
                    {
                        Result802Dot1x data = rowinfo.Tag as Result802Dot1x;

                        if (data != null)
                        {
                            if (data.SetEnable.HasValue && data.SetEAPType.HasValue && data.SetEAPOLVersion.HasValue)
                            {
                                // Equivalent to SetEnable && SetEAPType && SetEAPOLVersion.
                                // Example: true, true, false gives Fail.
                                bool isSuccess = data.SetEnable.Value && data.SetEAPType.Value ? data.SetEAPOLVersion.Value : false;
                                rowinfo.Cells["Result"].Value = isSuccess ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail");

                                if (isSuccess)
                                    successCount++;
                                else
                                    failCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] SetResultMessage Fail\n{2}", this.Name, mac, ex.ToString()));
            }
            this.SetToolStripStateCount();
            if(totalCount == (successCount+failCount))
                this.setComponentEnable(true);
        }

        /// <summary>
        /// Result writer for the certificate flows. The message is shown as given; an empty
        /// message, or one containing "Fail" or its translation, counts as a failure and anything
        /// else as a success. Unlike SetResultMessage it never consults the row's Result802Dot1x.
        /// </summary>
        private void SetResultMessageCert(string mac, string Msg)
        {
            try
            {
                GridViewDataRowInfo rowinfo = GetRowByMac(GridView, mac);
                if (rowinfo != null)
                {
                    rowinfo.Cells["Result"].Value = Msg;
                    if (!string.IsNullOrEmpty(Msg))
                    {
                        if (Msg.Contains("Fail") || Msg.Contains(MultilingualOperation.GetTransText("Fail")))
                            failCount++;
                        else
                            successCount++;
                    }
                    else
                        failCount++;

                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] SetResultMessageCert Fail\n{2}", this.Name, mac, ex.ToString()));
            }

            this.SetToolStripStateCount();
            if (totalCount == (successCount + failCount))
                this.setComponentEnable(true);
        }

        /// <summary>
        /// Installs one certificate kind on every checked device. It refuses when nothing is
        /// selected or no file was chosen. It then builds the queues and, as in Apply, sends a
        /// request only for the first checked row of each device. The later interfaces of a
        /// multi-interface device are sent by ResponseInstall or get802DotInstallAndDeleteCallback
        /// when the previous one finishes.
        /// </summary>
        private void InstallCertificate(string strCertificate, string strCertificatePath)
        {
            ClearGridViewItem();
            if (this.totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (string.IsNullOrEmpty(strCertificatePath))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please set the certificate path."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            SetMultiDeviceList();

            string preMacAddress = "";
            if (totalCount > 0)
            {
                this.setComponentEnable(false);
            }
            RemoteDevice device;
            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                string macAddress = "";

                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                {
                    if (rowinfo.Cells["MacAddress"].Tag != null)
                        macAddress = (string)rowinfo.Cells["MacAddress"].Tag;
                    else
                        macAddress = rowinfo.Cells["MacAddress"].Value.ToString();
                }

                if (rowinfo.Cells["SelectCheck"] != null && rowinfo.Cells["SelectCheck"].Value != null 
                    && ((bool)rowinfo.Cells["SelectCheck"].Value) && !string.IsNullOrEmpty(macAddress))
                {
                    if (deviceManager.GetDevice(macAddress, out device).Equals(FunctionErrorCode.Success))
                    {
                        if (!macAddress.Equals(preMacAddress))
                        {
                            // On false no request is pending for this row, and it leaves the
                            // device's queue. preMacAddress is then left unchanged, so the
                            // device's next checked row gets its own RequestInstall.
                            if (!RequestInstall(device, rowinfo, strCertificate, strCertificatePath))
                            {
                                if (multiDeviceList.ContainsKey(macAddress))
                                    multiDeviceList[macAddress].Remove(rowinfo);
                                continue;
                            }
                        }
                    }
                    else
                    {
                        // GetDevice failed; the row is forced to fail so that the total can still
                        // be reached.
                        setTag(device, rowinfo.Cells["MacAddress"].Value.ToString(), "", true);
                        SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                    }
                    preMacAddress = macAddress;
                }
            }

            if (totalCount == (failCount + successCount))
                this.setComponentEnable(true);
        }

        /// <summary>
        /// Records the pending request in the row's Result Tag first, so the callbacks can repeat
        /// it for the device's next interface. It then runs the pre-checks for the kind: a full
        /// certificate slot count, or the same certificate already present. A check that fails
        /// writes a "Fail : reason" result and returns false without sending. Otherwise it sends
        /// the install with the row's NetworkName as the interface and returns true. An exception
        /// is logged and returns false without a result.
        /// </summary>
        private bool RequestInstall(RemoteDevice device, GridViewDataRowInfo rowinfo, string strCertificate, string strCertificatePath)
        {
            try
            {
                rowinfo.Cells["Result"].Tag = new RequestCertificate(strCertificate, strCertificatePath, ExecuteType.INSTALL);
                string networkName = rowinfo.Cells["NetworkName"].Value.ToString();
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseInstall);
                if (strCertificate.Equals("CACertificate"))
                {
                    if (device.Attributes.Security.Limit.MaxCACertificates.HasValue)
                    {
                        // Equality with the reported maximum counts as full. Example:
                        // MaxCACertificates 3 and three CA certificates present gives "Fail :
                        // Maximum number of CA certificate".
                        if (device.Attributes.Security.Limit.MaxCACertificates.Value == CertFunction.GetCaCertificateCount(device))
                        {
                            this.SetResultMessageCert(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail") 
                                + " : " + MultilingualOperation.GetTransText("Maximum number of CA certificate"));
                            return false;
                        }
                    }

                    // Devices with the CA-certificate attribute use the dedicated CA install and
                    // check for duplicates through CertFunction. The others use the 802.1x install
                    // path.
                    if (device.SecurityAttributes.Attributecacertificate.UseAttribute)
                    {
                        if (CertFunction.CheckCaCertificate_In_Deivce(device, strCertificate))
                        {
                            this.SetResultMessageCert(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                + " : " + MultilingualOperation.GetTransText("The same installed certificate exists."));
                            return false;
                        }
                        device.InstallCACertificate(strCertificate, strCertificatePath, networkName, request);
                    }
                    else
                    {                        
                        //이전 인증서 이름과 현재 업로드할 인증서 이름이 동일하면 end
                        if (device.InterfacenameMulti)
                        {
                            // Here the duplicate test is a substring match of the certificate kind
                            // against the name stored for this interface.
                            string previousCertName = device.Security.Data802Dot1xList[networkName].CACertificateName;

                            if (!string.IsNullOrEmpty(previousCertName))
                            {
                                if (previousCertName.Contains(strCertificate))
                                {
                                    this.SetResultMessageCert(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                        + " : " + MultilingualOperation.GetTransText("The same installed certificate exists."));
                                    return false;
                                }
                            }
                        }
                        device.Install802Dot1xCertificate(strCertificate, strCertificatePath, networkName, request);
                    }
                }
                else
                {
                    if (strCertificate.Equals("ClientCertificate"))
                    {                        
                        if (device.Attributes.Security.Limit.MaxCertificates.HasValue)
                        {
                            if (device.Attributes.Security.Limit.MaxCertificates.Value == CertFunction.GetClientCertificateCount(device))
                            {
                                this.SetResultMessageCert(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                    + " : " + MultilingualOperation.GetTransText("Maximum number of client certificate"));
                                return false;
                            }
                        }

                        // The duplicate check for client certificates runs only on
                        // single-interface devices.
                        if(!device.InterfacenameMulti)
                        {
                            if (CertFunction.CheckClientCertificate_In_Deivce(device, strCertificate))
                            {
                                this.SetResultMessageCert(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                    + " : " + MultilingualOperation.GetTransText("The same installed certificate exists."));
                                return false;
                            }
                        }
                    }
                    // A client private key has no pre-checks and goes straight to the 802.1x
                    // install.
                    device.Install802Dot1xCertificate(strCertificate, strCertificatePath, networkName, request);
                }
               
            }
            catch (Exception ex)
            {
                if (rowinfo.Cells["IpAddress"] != null && rowinfo.Cells["IpAddress"].Value != null)
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] RequestInstall Fail\n{2}", this.Name, rowinfo.Cells["IpAddress"].Value, ex.ToString()));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Completion of an install request. For a multi-interface device a success re-reads the
        /// device, and get802DotInstallAndDeleteCallback records the head and sends the next
        /// interface. A failure records the head as Fail and removes it. The next interface is then
        /// installed with the same name and path taken from the failed row's RequestCertificate.
        /// For a single-interface device a success may first make the new certificate the one in
        /// use, then re-reads the device. A failure records Fail.
        /// </summary>
        public void ResponseInstall(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseInstall);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (device.InterfacenameMulti)
                    {
                        if (resultMessage.Contains("Success"))
                            device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
                        else
                        {
                            if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                            {
                                RequestCertificate tag = null;
                                List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];
                                
                                if (rowInfoList.Count > 0)
                                {
                                    if (rowInfoList[0].Cells["Result"] != null && rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                        rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                                    {
                                        tag = rowInfoList[0].Cells["Result"].Tag as RequestCertificate;

                                        LogManagerSingleton.Instance.WriteTempLog(string.Format("[802.1x][{0}][{1}] Install 실패", rowInfoList[0].Cells["MacAddress"].Value, rowInfoList[0].Cells["NetworkName"].Value));

                                        SetResultMessageCert(rowInfoList[0].Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                                        rowInfoList.RemoveAt(0);

                                        // The queue ran empty on a failure, so the device is read
                                        // once more through getFailCallback.
                                        if(rowInfoList.Count == 0)
                                            device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(getFailCallback));
                                    }
                                }

                                if (rowInfoList.Count > 0)
                                {
                                    if (tag != null)
                                    {
                                        if (rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                             rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                                        {
                                            string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                            string networkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                            RequestInstall(device, rowInfoList[0], tag.CertName, tag.CertPath);
                                        }
                                    }
                                    else
                                    {
                                        if (rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                            rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                                        {
                                            LogManagerSingleton.Instance.WriteTempLog(string.Format("[802.1x][{0}][{1}] Tag == null", rowInfoList[0].Cells["IpAddress"].Value, rowInfoList[0].Cells["NetworkName"].Value));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                        if (rowinfo != null)
                        {
                            if (rowinfo.Cells["Result"] != null)
                            {
                                RequestCertificate tag = rowinfo.Cells["Result"].Tag as RequestCertificate;
                                if (tag != null)
                                {
                                    if (resultMessage.Contains("Success"))
                                    {
                                        // The in-use step runs only when the device reports both
                                        // CA and client certificates in use; otherwise the grid is
                                        // simply refreshed.
                                        if (device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse &&
                                            device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse)
                                        {
                                            if (tag.CertName.Contains("CACertificate"))
                                            {
                                                // The certificate kind goes in the CA argument with
                                                // the final flag true, so Set802Dot1x changes only
                                                // the CA certificate in use.
                                                device.Set802Dot1x(null, "", tag.CertName, "", true,
                                                    new DelegateCallback3RemoteDeviceAndStringAndObject(setCertInUseCallback));
                                            }
                                            else if (tag.CertName.Contains("ClientPrivateKey"))
                                            {
                                                // After a private key install, the client
                                                // certificate name returned by CertFunction becomes
                                                // the one in use. When no name is found, the device
                                                // is only re-read.
                                                string certName = CertFunction.getCertificateName(device, "ClientCertificate");
                                                if (!string.IsNullOrEmpty(certName))
                                                {
                                                    device.Set802Dot1x(null, "", "", certName, true,
                                                        new DelegateCallback3RemoteDeviceAndStringAndObject(setCertInUseCallback));
                                                }
                                                else
                                                {
                                                    device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
                                                }
                                            }
                                            else
                                            {
                                                device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
                                            }
                                        }
                                        else
                                        {
                                            device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
                                        }
                                    }
                                    else
                                    {
                                        LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.MacAddress + "][" + device.Interfacename + "] Install 실패");
                                        SetResultMessageCert(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] ResponseInstall Fail\n{2}", this.Name, device.Network.IPAddress, ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Whatever the in-use change returned, the device is re-read, so
        /// get802DotInstallAndDeleteCallback writes the final result.
        /// </summary>
        private void setCertInUseCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(setCertInUseCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
            }
        }

        private void getFailCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
        }

        /// <summary>
        /// Final step of every install and delete. For a multi-interface device, the head row
        /// receives the translated reply on success, or Fail, and the grid is refreshed. The head
        /// is then removed, and the next interface gets the same request type and certificate read
        /// from the finished row. For a single-interface device the reply is written and counted,
        /// the grid is refreshed on success, and a follow-up read is started: HTTP info for client
        /// items, or CA certificate info when the device has that attribute.
        /// </summary>
        private void get802DotInstallAndDeleteCallback(RemoteDevice device, string resultMessage, object arg)
        { 
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (device.InterfacenameMulti)
                {
                    if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                    {
                        RequestCertificate tag = null;

                        List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];
                        if (rowInfoList.Count > 0)
                        {
                            tag = rowInfoList[0].Cells["Result"].Tag as RequestCertificate;

                            if (rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                            {
                                string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                string networkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                if (resultMessage.Contains("Success"))
                                {
                                    // The reply text itself is translated and shown;
                                    // SetResultMessageCert counts it as a success because it holds
                                    // no "Fail".
                                    this.SetResultMessageCert(macAddress, MultilingualOperation.GetTransText(resultMessage));
                                    setCurrentValue(device);
                                }
                                else
                                {
                                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[802.1x][{0}][{1}] Get802.1x fail", rowInfoList[0].Cells["IpAddress"].Value, rowInfoList[0].Cells["NetworkName"].Value));
                                    this.SetResultMessageCert(macAddress, MultilingualOperation.GetTransText("Fail"));
                                }
                            }

                            rowInfoList.RemoveAt(0);
                        }

                        // Every queued row of one device uses the same certificate, so the
                        // finished row's request serves for the next one.
                        if (rowInfoList.Count > 0 && tag != null)
                        {
                            if (rowInfoList[0].Cells["MacAddress"] != null && rowInfoList[0].Cells["MacAddress"].Value != null &&
                                rowInfoList[0].Cells["NetworkName"] != null && rowInfoList[0].Cells["NetworkName"].Value != null)
                            {
                                string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                string networkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                if (tag.EXECUTE_TYPE == ExecuteType.INSTALL)
                                    RequestInstall(device, rowInfoList[0], tag.CertName, tag.CertPath);
                                else
                                    RequestDelete(device, rowInfoList[0], tag.CertName);
                            }
                            else
                            {
                                LogManagerSingleton.Instance.WriteTempLog(string.Format("[802.1x][{0}][{1}] tag == null", rowInfoList[0].Cells["IpAddress"].Value, rowInfoList[0].Cells["NetworkName"].Value));
                            }
                        }
                    }
                    else
                    {
                        LogManagerSingleton.Instance.WriteTempLog("[802.1x] No multiDeviceList " + device.Network.MacAddress + " Key");
                    }
                }
                else
                {
                    // Counts the row before the follow-up requests, which do not change the
                    // result.
                    this.SetResultMessageCert(device.Network.MacAddress, MultilingualOperation.GetTransText(resultMessage));

                    if (resultMessage.Contains("Success"))
                        setCurrentValue(device);

                    GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                    if (rowinfo != null)
                    {
                        RequestCertificate tag = rowinfo.Cells["Result"].Tag as RequestCertificate;
                        if (tag != null)
                        {
                            if (tag.CertName.Contains("Client"))
                                device.GetHttpInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getSSLCallback));
                            else
                            {
                                if(device.SecurityAttributes.Attributecacertificate.UseAttribute)
                                    device.GetCaCertificateInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getCaCertificateInfoCallback));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes one certificate kind from every checked device after a Yes/No confirmation.
        /// Dispatch follows InstallCertificate: one RequestDelete per device, with later interfaces
        /// of a multi-interface device handled by the callbacks. RequestDelete returns nothing, so
        /// preMacAddress always moves on to the current device.
        /// </summary>
        private void DeleteCertificate(string strCertificate)
        {
            ClearGridViewItem();
            if (this.totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show(MultilingualOperation.GetTransText("Do you want to remove?"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            SetMultiDeviceList();

            string preMacAddress = "";
            if (totalCount > 0)
            {
                this.setComponentEnable(false);
            }
            RemoteDevice device;
            foreach (GridViewDataRowInfo rowinfo in GridView.Rows)
            {
                string macAddress = "";

                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                {
                    if (rowinfo.Cells["MacAddress"].Tag != null)
                        macAddress = (string)rowinfo.Cells["MacAddress"].Tag;
                    else
                        macAddress = rowinfo.Cells["MacAddress"].Value.ToString();
                }

                if (rowinfo.Cells["SelectCheck"] != null && rowinfo.Cells["SelectCheck"].Value != null 
                    && ((bool)rowinfo.Cells["SelectCheck"].Value) && !string.IsNullOrEmpty(macAddress))
                {
                    if (deviceManager.GetDevice(macAddress, out device).Equals(FunctionErrorCode.Success))
                    {
                        if (!macAddress.Equals(preMacAddress))
                            RequestDelete(device, rowinfo, strCertificate);
                    }
                    else
                    {
                        setTag(device, rowinfo.Cells["MacAddress"].Value.ToString(), "", true);
                        SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                    }
                    preMacAddress = macAddress;
                }
            }

            if (totalCount == (failCount + successCount))
                this.setComponentEnable(true);
        }

        /// <summary>
        /// Records a DELETE request in the row's Result Tag, then picks a route from the device
        /// attributes and the data stored for this interface. A certificate that is currently in
        /// use is first replaced by the default one through Set802Dot1x, and
        /// setDeleteCertInUseCallback deletes it afterwards. One that is present but not in use is
        /// deleted at once through ResponseDelete. One that is absent gives a "Fail : No
        /// certificate" or "Fail : No ClientPrivateKey" result.
        /// </summary>
        private void RequestDelete(RemoteDevice device, GridViewDataRowInfo rowinfo, string strCertificate)
        {
            rowinfo.Cells["Result"].Tag = new RequestCertificate(strCertificate, "", ExecuteType.DELETE);
            string networkName = rowinfo.Cells["NetworkName"].Value.ToString();
            bool certInUse = device.SecurityAttributes.Attribute802Dot1x.IsCACertificateInUse;
            bool clientCertiInUse = device.SecurityAttributes.Attribute802Dot1x.IsClientCertificateInUse;
            bool certiUseAttribute = device.SecurityAttributes.Attributecacertificate.UseAttribute;

            Data802Dot1x data = null;
            if (device.InterfacenameMulti)
                data = device.Security.Data802Dot1xList[networkName];
            else
                data = device.Security.Data802Dot1x;
            

            if (data == null)
            {
                LogManagerSingleton.Instance.WriteTempLog("[802.1x][RequestDelete] data == null");
                return;
            }

            if (strCertificate.Equals("CACertificate"))
            {
                if (certInUse)
                {
                    // In this branch strCertificate is "CACertificate", so the test asks whether
                    // the in-use name contains that text.
                    if (data.CACertificateInUse.Contains(strCertificate))
                    {
                        // The default CA certificate must exist to take over; without one the row
                        // fails and the CA details are re-read.
                        string certiName = CertFunction.GetDefaultCaCertificateName(device);
                        if (!string.IsNullOrEmpty(certiName))
                        {
                            device.Set802Dot1x(null, "", certiName, "", true,
                                new DelegateCallback3RemoteDeviceAndStringAndObject(setDeleteCertInUseCallback));
                        }
                        else
                        {
                            this.SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                            device.GetCaCertificateInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getCaCertificateInfoCallback));
                        }
                    }                    
                    else
                    {
                        if (CertFunction.CheckCaCertificate_In_Deivce(device, strCertificate))
                        {
                            // The CA-certificate attribute chooses the dedicated CA delete over
                            // the 802.1x delete; both end in ResponseDelete.
                            if (certiUseAttribute)
                                device.DeleteCACertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                            else
                                device.Delete802Dot1xCertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                        }
                        else
                            SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                + " : " + MultilingualOperation.GetTransText("No certificate"));
                    }
                }
                else
                {                    
                    // Without in-use tracking, the installed flag alone decides whether a delete
                    // request is sent.
                    if (data.CACertificateInstalled)
                    {
                        device.Delete802Dot1xCertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                    }
                    else
                    {
                        if (device.InterfacenameMulti)
                        {
                            if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                            {
                                List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                                if (rowInfoList.Count > 0)
                                {
                                    if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                        SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                            + " : " + MultilingualOperation.GetTransText("No certificate"));

                                    // The head is assumed to be this row. Removing it and calling
                                    // RequestDelete for the new head moves synchronously through
                                    // interfaces with nothing to delete, one call per interface.
                                    rowInfoList.RemoveAt(0);
                                }

                                if (rowInfoList.Count > 0)
                                {
                                    if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null &&
                                        rowinfo.Cells["NetworkName"] != null && rowinfo.Cells["NetworkName"].Value != null)
                                    {
                                        string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                        string nextNetworkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                        RequestDelete(device, rowInfoList[0], strCertificate);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                    + " : " + MultilingualOperation.GetTransText("No certificate"));
                        }
                    }
                }
            }
            else
            {
                if (clientCertiInUse)
                {
                    // This test looks only at the in-use client certificate name and not at
                    // strCertificate, so a private-key delete also takes this route while a client
                    // certificate is in use.
                    if (data.ClientCertificateInUse.Contains("ClientCertificate"))
                    {
                        string certiName = CertFunction.GetDefaultClientCertificateName(device);
                        if (!string.IsNullOrEmpty(certiName))
                        {
                            device.Set802Dot1x(null, "", "", certiName, true,
                                new DelegateCallback3RemoteDeviceAndStringAndObject(setDeleteCertInUseCallback));
                        }
                        else
                        {
                            this.SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                            device.GetHttpInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getSSLCallback));
                        }
                    }
                    else
                    {
                        // Beyond this point a name containing "ClientCertificate" is a certificate
                        // delete; any other name is the private key.
                        if (strCertificate.Contains("ClientCertificate"))
                        {
                            if (CertFunction.CheckClientCertificate_In_Deivce(device, strCertificate))
                            {
                                device.Delete802Dot1xCertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                            }
                            else
                            {
                                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                    SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                        + " : " + MultilingualOperation.GetTransText("No certificate"));
                            }
                        }
                        else
                        {
                            if (data.ClientPrivateKeyInstalled)
                            {
                                device.Delete802Dot1xCertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                            }
                            else
                            {
                                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                    SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                        + " : " + MultilingualOperation.GetTransText("No ClientPrivateKey"));
                            }
                        }
                    }
                }
                else
                {                    
                    // Without in-use tracking, the installed flags decide, and a multi-interface
                    // device moves past interfaces that hold nothing to delete.
                    if (strCertificate.Contains("ClientCertificate"))
                    {

                        if (data.ClientCertificateInstalled)
                        {
                            device.Delete802Dot1xCertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                        }
                        else
                        {
                            if (device.InterfacenameMulti)
                            {
                                if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                                {
                                    List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                                    if (rowInfoList.Count > 0)
                                    {
                                        if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                            SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                                + " : " + MultilingualOperation.GetTransText("No certificate"));

                                        rowInfoList.RemoveAt(0);
                                    }

                                    if (rowInfoList.Count > 0)
                                    {
                                        if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null &&
                                            rowinfo.Cells["NetworkName"] != null && rowinfo.Cells["NetworkName"].Value != null)
                                        {
                                            string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                            string nextNetworkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                            RequestDelete(device, rowInfoList[0], strCertificate);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                    SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                        + " : " + MultilingualOperation.GetTransText("No certificate"));
                            }
                        }
                    }
                    else
                    {
                        if (data.ClientPrivateKeyInstalled)
                        {
                            device.Delete802Dot1xCertificate(strCertificate, networkName, new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                        }
                        else
                        {
                            if (device.InterfacenameMulti)
                            {
                                if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                                {
                                    List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                                    if (rowInfoList.Count > 0)
                                    {
                                        SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail") +
                                            " : " + MultilingualOperation.GetTransText("No ClientPrivateKey"));

                                        rowInfoList.RemoveAt(0);
                                    }

                                    if (rowInfoList.Count > 0)
                                    {
                                        if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null &&
                                            rowinfo.Cells["NetworkName"] != null && rowinfo.Cells["NetworkName"].Value != null)
                                        {
                                            string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                            string nextNetworkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                            RequestDelete(device, rowInfoList[0], strCertificate);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (rowinfo.Cells["MacAddress"] != null && rowinfo.Cells["MacAddress"].Value != null)
                                    SetResultMessage(rowinfo.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail")
                                        + " : " + MultilingualOperation.GetTransText("No ClientPrivateKey"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Completion of the switch to the default certificate before a delete. On success, a
        /// single-interface device now deletes the certificate named in its row's request: through
        /// the CA delete when the name contains "CACertificate" and the device has the CA
        /// attribute, otherwise through the 802.1x delete. Both end in ResponseDelete. On failure
        /// the row is recorded as Fail.
        /// </summary>
        private void setDeleteCertInUseCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(setDeleteCertInUseCallback);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (resultMessage.Equals("Success"))
                    {
                        //성공. 인증서 삭제    
                        if (!device.InterfacenameMulti)
                        {
                            GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                            if (rowinfo != null)
                            {
                                RequestCertificate tag = rowinfo.Cells["Result"].Tag as RequestCertificate;
                                if (rowinfo.Cells["NetworkName"] != null && rowinfo.Cells["NetworkName"].Value != null)
                                {
                                    if (tag != null)
                                    {
                                        if (tag.CertName.Contains("CACertificate") && device.SecurityAttributes.Attributecacertificate.UseAttribute)
                                            device.DeleteCACertificate(tag.CertName, rowinfo.Cells["NetworkName"].Value.ToString(),
                                                new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                                        else
                                            device.Delete802Dot1xCertificate(tag.CertName, rowinfo.Cells["NetworkName"].Value.ToString(),
                                                new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete));
                                    }
                                    else
                                    {
                                        LogManagerSingleton.Instance.WriteTempLog(string.Format("[802.1x][{0}][{1}] tag == null", device.Network.IPAddress, rowinfo.Cells["NetworkName"].Value));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        LogManagerSingleton.Instance.WriteTempLog("[802.1x][" + device.Network.IPAddress + "] Set802Dot1x CertInUse fail");
                        this.SetResultMessageCert(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] setDeleteCertInUseCallback Fail\n{2}", this.Name, device.Network.IPAddress, ex.ToString()));
                }
            }
        }

        /// <summary>
        /// Completion of a delete request. For a multi-interface device a success re-reads the
        /// device, and get802DotInstallAndDeleteCallback records the head and continues. A failure
        /// records the head as Fail, removes it, and deletes the same certificate on the next
        /// interface. For a single-interface device, a deleted client certificate is replaced by
        /// the default one before the re-read. When no default exists the row fails and HTTP info
        /// is fetched. Other kinds are simply re-read.
        /// </summary>
        public void ResponseDelete(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject request = new DelegateCallback3RemoteDeviceAndStringAndObject(ResponseDelete);
                GridView.Parent.Invoke(request, new object[] { device, resultMessage, arg });
            }
            else
            {
                try
                {
                    if (device.InterfacenameMulti)
                    {
                        if (resultMessage.Contains("Success"))
                            device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
                        else
                        {
                            if (multiDeviceList.ContainsKey(device.Network.MacAddress))
                            {
                                RequestCertificate tag = null;
                                List<GridViewDataRowInfo> rowInfoList = multiDeviceList[device.Network.MacAddress];

                                if(rowInfoList.Count > 0)
                                {
                                    tag = rowInfoList[0].Cells["Result"].Tag as RequestCertificate;
                                    SetResultMessageCert(rowInfoList[0].Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                                    rowInfoList.RemoveAt(0);

                                    // The queue ran empty on a failure, so the device is read once
                                    // more through getFailCallback.
                                    if (rowInfoList.Count == 0)
                                        device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(getFailCallback));
                                }

                                if (rowInfoList.Count > 0)
                                {
                                    if (tag != null)
                                    {
                                        string macAddress = rowInfoList[0].Cells["MacAddress"].Value.ToString();
                                        string networkName = rowInfoList[0].Cells["NetworkName"].Value.ToString();

                                        RequestDelete(device, rowInfoList[0], tag.CertName);
                                    }
                                    else
                                    {
                                        LogManagerSingleton.Instance.WriteTempLog(
                                            string.Format("[802.1x][{0}][{1}] Tag == null", rowInfoList[0].Cells["IpAddress"].Value, rowInfoList[0].Cells["NetworkName"].Value));
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        GridViewDataRowInfo rowinfo = GetRowByMac(GridView, device.Network.MacAddress);
                        if (rowinfo != null)
                        {
                            RequestCertificate tag = rowinfo.Cells["Result"].Tag as RequestCertificate;
                            if (tag != null)
                            {
                                if (tag.CertName.Contains("ClientCertificate"))
                                {
                                    string certiName = CertFunction.GetDefaultClientCertificateName(device);
                                    if (!string.IsNullOrEmpty(certiName))
                                    {
                                        device.Set802Dot1x(null, "", "", certiName, true,
                                            new DelegateCallback3RemoteDeviceAndStringAndObject(setCertInUseCallback));
                                    }
                                    else
                                    {
                                        this.SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                                        device.GetHttpInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getSSLCallback));
                                    }
                                }
                                else
                                {
                                    device.Get802Dot1x(new DelegateCallback3RemoteDeviceAndStringAndObject(get802DotInstallAndDeleteCallback));
                                }
                            }
                            else
                            {
                                LogManagerSingleton.Instance.WriteTempLog(string.Format("[802.1x][{0}] Tag == null", device.Network.MacAddress));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][{1}] ResponseDelete Fail\n{2}", this.Name, device.Network.IPAddress, ex.ToString()));
                }
            }
        }

        /// <summary>
        /// A new type rebuilds the rows with their status cells filled from cached data, and
        /// reloads the EAPOL and EAP choices from that type's first device. totalCount becomes the
        /// new row count.
        /// </summary>
        private void comboBoxDeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetGridViewDevice();
            InitComboBoxData();
        }

        /// <summary>
        /// Keeps the grid above the settings panel. The grid takes the client height left after the
        /// panel, its margins and the grid's top offset, and the client width minus its left offset
        /// on both sides; the panel follows with the same width. Example with the designer sizes
        /// and the default margin of 3: height 681 - 236 - 3 - 3 - 40 = 399, width 984 - 2 * 12 =
        /// 960. The panel then moves to Y = 40 + 399 = 439. Resizing the panel raises Panel1Resize,
        /// which sizes both group boxes in turn.
        /// </summary>
        private void XFormResize(object sender, EventArgs e)
        {
            Size gridSize = GridView.Size;
            gridSize.Height = ClientSize.Height - panel1.Size.Height - panel1.Margin.Top - panel1.Margin.Bottom - GridView.Location.Y;
            gridSize.Width = ClientSize.Width - GridView.Location.X * 2;
            GridView.Size = gridSize;

            Size panelSize = panel1.Size;
            panelSize.Width = GridView.Width;
            panel1.Size = panelSize;

            Point panelLoc = panel1.Location;
            panelLoc.Y = GridView.Location.Y + GridView.Height;
            panel1.Location = panelLoc;
        }

        /// <summary>
        /// Sizes the 802.1x group box to the panel width less the panel margins, its own X and its
        /// right margin taken twice. Example with default margins of 3: 960 - 3 - 3 - 9 - 3 - 3 =
        /// 939. The Certificates box copies that width, which raises GroupBoxCertificatesResize.
        /// </summary>
        private void Panel1Resize(object sender, EventArgs e)
        {
            Size groupBoxSize = groupBox802Setting.Size;
            groupBoxSize.Width = panel1.Size.Width - panel1.Margin.Left - panel1.Margin.Right - groupBox802Setting.Location.X 
                - groupBox802Setting.Margin.Right - groupBox802Setting.Margin.Right;
            groupBox802Setting.Size = groupBoxSize;

            groupBoxSize = groupBoxCertificates.Size;
            groupBoxSize.Width = groupBox802Setting.Width;
            groupBoxCertificates.Size = groupBoxSize;
        }

        /// <summary>
        /// Gives the three path boxes the width left after the box padding, the text box offset and
        /// margins, and three buttons with their margins. It then lines up Browse, Install and
        /// Delete to the right of the box, and copies those X positions to the other two rows.
        /// Example with width 937, padding and margins of 3 and 75-pixel buttons: 937 - 6 - 170 - 6
        /// - 3 * 81 = 512. Browse then lands at 170 + 512 + 6 = 688, Install at 769 and Delete at
        /// 850.
        /// </summary>
        private void GroupBoxCertificatesResize(object sender, EventArgs e)
        {
            Size size = textBoxCaCertificates.Size;
            size.Width = groupBoxCertificates.Width - groupBoxCertificates.Padding.Left - groupBoxCertificates.Padding.Right - 
                textBoxCaCertificates.Location.X - textBoxCaCertificates.Margin.Left - textBoxCaCertificates.Margin.Right - 
                buttonCaCertificatesBrowse.Width - buttonCaCertificatesBrowse.Margin.Left - buttonCaCertificatesBrowse.Margin.Right -
                buttonCaCertificatesInstall.Width - buttonCaCertificatesInstall.Margin.Left - buttonCaCertificatesInstall.Margin.Right -
                buttonCaCertificatesDelete.Width - buttonCaCertificatesDelete.Margin.Left - buttonCaCertificatesDelete.Margin.Right;
            textBoxCaCertificates.Size = size;
            textBoxClientCertificate.Size = size;
            textBoxClientPrivateKey.Size = size;

            Point point = buttonCaCertificatesBrowse.Location;
            point.X = textBoxCaCertificates.Location.X + textBoxCaCertificates.Width + textBoxCaCertificates.Margin.Right + buttonCaCertificatesBrowse.Margin.Left;
            buttonCaCertificatesBrowse.Location = point;

            point.X = buttonCaCertificatesBrowse.Location.X + buttonCaCertificatesBrowse.Width + buttonCaCertificatesBrowse.Margin.Right + buttonCaCertificatesInstall.Margin.Left;
            buttonCaCertificatesInstall.Location = point;

            point.X = buttonCaCertificatesInstall.Location.X + buttonCaCertificatesInstall.Width + buttonCaCertificatesInstall.Margin.Right + buttonCaCertificatesDelete.Margin.Left;
            buttonCaCertificatesDelete.Location = point;

            point = buttonClientCertificateBrowse.Location;
            point.X = buttonCaCertificatesBrowse.Location.X;
            buttonClientCertificateBrowse.Location = point;

            point.X = buttonCaCertificatesInstall.Location.X;
            buttonClientCertificateInstall.Location = point;

            point.X = buttonCaCertificatesDelete.Location.X;
            buttonClientCertificateDelete.Location = point;

            point = buttonClientPrivateKeyBrowse.Location;
            point.X = buttonCaCertificatesBrowse.Location.X;
            buttonClientPrivateKeyBrowse.Location = point;

            point.X = buttonCaCertificatesInstall.Location.X;
            buttonClientPrivateKeyInstall.Location = point;

            point.X = buttonCaCertificatesDelete.Location.X;
            buttonClientPrivateKeyDelete.Location = point;

            point = buttonApply.Location;
            // Apply and Close sit in the other group box, so the Certificates box X is added. Both
            // boxes start at X 9, which keeps them under the Install and Delete columns.
            point.X = buttonClientPrivateKeyInstall.Location.X + groupBoxCertificates.Location.X;
            buttonApply.Location = point;

            point.X = buttonClientPrivateKeyDelete.Location.X + groupBoxCertificates.Location.X;
            buttonClose.Location = point;
        }

        /// <summary>
        /// The read-only path boxes can only be filled here, from whatever
        /// CommonOpenFileDialog.OpenFile returns for the given title and filter.
        /// </summary>
        private void ButtonCaCertificatesBrowseClick(object sender, EventArgs e)
        {
            this.textBoxCaCertificates.Text = CommonOpenFileDialog.Instance.OpenFile("CA certificates", "cer;*.crt");
        }

        private void ButtonClientCertificateBrowseClick(object sender, EventArgs e)
        {
            this.textBoxClientCertificate.Text = CommonOpenFileDialog.Instance.OpenFile("Client certificate", "cer;*.crt");
        }

        private void ButtonClientPrivateKeyBrowseClick(object sender, EventArgs e)
        {
            this.textBoxClientPrivateKey.Text = CommonOpenFileDialog.Instance.OpenFile("Client private key", "key;*.pem");
        }

        /// <summary>
        /// The literal kind names passed by these handlers ("CACertificate", "ClientCertificate",
        /// "ClientPrivateKey") are matched by Equals or Contains throughout the install and delete
        /// routing, so they must not change on their own.
        /// </summary>
        private void ButtonCaCertificatesInstallClick(object sender, EventArgs e)
        {
            this.InstallCertificate("CACertificate", this.textBoxCaCertificates.Text);
        }

        private void ButtonCaCertificatesDeleteClick(object sender, EventArgs e)
        {
            this.DeleteCertificate("CACertificate");
        }

        private void ButtonClientCertificateInstallClick(object sender, EventArgs e)
        {
            this.InstallCertificate("ClientCertificate", this.textBoxClientCertificate.Text);
        }

        private void ButtonClientCertificateDeleteClick(object sender, EventArgs e)
        {
            this.DeleteCertificate("ClientCertificate");
        }

        private void ButtonClientPrivateKeyInstallClick(object sender, EventArgs e)
        {
            this.InstallCertificate("ClientPrivateKey", this.textBoxClientPrivateKey.Text);
        }

        private void ButtonClientPrivateKeyDeleteClick(object sender, EventArgs e)
        {
            this.DeleteCertificate("ClientPrivateKey");
        }   

        /// <summary>
        /// The designer sets KeyPreview, so Escape closes the form even while a child control has
        /// focus.
        /// </summary>
        private void _802_1xForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
