/*
 * Lets the user apply HTTP/HTTPS mode, a client certificate and TLS cipher mode and versions to
 * the devices whose MAC addresses are passed in, and install or delete certificates on them. Each
 * device that is found and logged in becomes one grid row, and the form then asks each device for
 * its HTTP and TLS state through callbacks that fill that row. Apply, Install and Delete send one
 * asynchronous request per checked row. Each reply walks a chain of callbacks that marshal onto
 * the UI thread, store SSLFeatures flags in the row Tag, refresh the cells and finally add to the
 * success or fail count. A false flag paints its cell red and bold, and every HTTPS, certificate
 * or TLS control change runs SetSelectHTTPS, which decides which rows may stay checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.CommonEnum;
using IP_Installer.Common.Attribute;
using Telerik.WinControls.UI;
using MultilingualOperation = IP_Installer.MultiLanguage.MultilingualOperation;
using Telerik.WinControls.UI.Data;
using Telerik.WinControls.Data;
using Telerik.WinControls;
using Telerik.WinControls.Elements;
using Telerik.WinControls.RenderingDesigners.Core;

namespace IP_Installer.UI.Main_Button_Function.SSL_Setup
{
    public partial class SSLSetupForm : Form
    {
        /// <summary>
        /// File name picked by buttonCertificateBrowse_Click and shown in the disabled text box;
        /// the full path beside it is what buttonInstall_Click checks with File.Exists and sends to
        /// the devices.
        /// </summary>
        private string _certificateFile;
        private string _certificateFilePath;
        /// <summary>
        /// Key file name and full path, filled by buttonKeyfileBrowse_Click the same way and used
        /// together by buttonInstall_Click.
        /// </summary>
        private string _keyFile;
        private string _keyFilePath;
        /// <summary>
        /// Shared device registry; every handler resolves devices by the MAC string held in the
        /// grid or in _macList, and a MAC that does not resolve is skipped.
        /// </summary>
        private readonly DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Status bar counters shown by SetToolStripStateCount. totalCount starts as the row count
        /// and becomes the checked-row count whenever a selection cell changes; successCount and
        /// failCount are raised only in SetResultMessage and zeroed by Apply and by selection
        /// changes.
        /// </summary>
        private int totalCount = 0;
        private int successCount = 0;
        private int failCount = 0;
        /// <summary>
        /// Must be set before InitSSLGridView and GetHttpInfo run, because both iterate it to
        /// decide which devices get rows and requests.
        /// </summary>
        private List<string> _macList;
        /// <summary>
        /// Apply clears this to null and rebuilds it through makeTlsData only while the TLS group
        /// is visible; CheckResult later sends it to each device whose HTTP step succeeded.
        /// </summary>
        private TlsData requestTlsData;

        /// <summary>
        /// Per-row outcome flags kept in the row Tag. A flag is true when the state read back from
        /// the device matches what the form asked for, false on a mismatch or a forced failure, and
        /// null while not yet checked; GridView_Device_CellFormatting paints the matching column
        /// red and bold only for false.
        /// </summary>
        public class SSLFeatures
        {
            public bool? SetHTTP { get; set; }
            public bool? SetHTTPS { get; set; }
            public bool? SetCert { get; set; }
            public bool? SetTlsMode { get; set; }
            public bool? SetTlsVersion { get; set; }
        }

        /// <summary>
        /// Builds the grid and starts the asynchronous HTTP and TLS reads. An exception from the
        /// grid setup or the requests is shown in a message box instead of propagating, so the form
        /// still opens, possibly with fewer rows.
        /// </summary>
        public SSLSetupForm(List<string> macList)
        {
            InitializeComponent();
            _macList = macList;
            TranslateFormLanguage();
            try
            {
                InitSSLGridView(GridView_Device);
                GetHttpInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The four TLS version boxes are wired here instead of in the designer; each toggle
            // runs SetSelectHTTPS so rows whose device cannot serve the ticked versions get
            // locked.
            checkBoxTLS0.CheckedChanged += checkBoxTLS_CheckedChanged;
            checkBoxTLS1.CheckedChanged += checkBoxTLS_CheckedChanged;
            checkBoxTLS2.CheckedChanged += checkBoxTLS_CheckedChanged;
            checkBoxTLS3.CheckedChanged += checkBoxTLS_CheckedChanged;
        }

        /// <summary>
        /// Sends one HTTP-info request per MAC that resolves to a logged-in device, the same filter
        /// InitSSLGridView uses for rows. Replies arrive in UpdateHttpInfo, which chains a TLS
        /// read, so each row is completed in two asynchronous steps after the form is built.
        /// </summary>
        private void GetHttpInfo()
        {
            RemoteDevice device;
            foreach (string mac in _macList)
            {
                if (_deviceManager.GetDevice(mac, out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        DelegateCallback3RemoteDeviceAndStringAndObject callback3 = UpdateHttpInfo;
                        device.GetHttpInfo(callback3);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the columns, one checked row per logged-in device and the certificate choices. Rows
        /// are created against GridView_Device.MasterView and counted from GridView_Device, so the
        /// argument passed must be GridView_Device.
        /// </summary>
        private void InitSSLGridView(RadGridView gridView)
        {
            try
            {
                // EnableHeaderCheckBox shows a header toggle, while ShouldCheckDataRows = false
                // keeps the grid from ticking rows itself;
                // GridView_Device_HeaderCellToggleStateChanged does that so read-only rows stay
                // unchecked.
                gridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "cbSelect",
                    HeaderText = "",
                    MinWidth = 30,
                    MaxWidth = 30,
                    EnableHeaderCheckBox = true,
                    ShouldCheckDataRows = false,
                    AllowSort = false,
                });

                // Hidden column; it is still filled per row but never shown.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colName",
                    HeaderText = MultilingualOperation.GetTransText("Name"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true,
                    IsVisible = false
                });

                // MacAddress is the row key: GetRowByMac, the update callbacks and every button
                // handler find the device through this cell's value.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "MacAddress",
                    HeaderText = MultilingualOperation.GetTransText("MAC Address"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true,
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "Model",
                    HeaderText = MultilingualOperation.GetTransText("Model"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 100
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "IpAddress",
                    HeaderText = MultilingualOperation.GetTransText("IP Address"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 90,
                    AllowResize = false,
                    ReadOnly = true,
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colHTTP",
                    HeaderText = MultilingualOperation.GetTransText("HTTP"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 50,
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colHTTPS",
                    HeaderText = MultilingualOperation.GetTransText("HTTPS"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 50,
                });

                // The certificate, TLS mode, TLS version and Result columns can hold long text, so
                // GridView_ToolTipTextNeeded shows their full value on hover.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colCertificate",
                    HeaderText = MultilingualOperation.GetTransText("Client Certificate"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 120,
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colTlsMode",
                    HeaderText = @"TLS " + MultilingualOperation.GetTransText("Mode"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80,
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colTlsVersion",
                    HeaderText = @"TLS " + MultilingualOperation.GetTransText("Version"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80,
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "colResult",
                    HeaderText = MultilingualOperation.GetTransText("Result"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 80,
                    AllowResize = false,
                    ReadOnly = true,
                });

                // The header height is set only when the table element already exists.
                if (gridView.TableElement != null)
                {
                    gridView.TableElement.TableHeaderHeight = 40;
                }

                gridView.MultiSelect = false;
                gridView.AllowCellContextMenu = true;  //cell contextmenu Allow
                gridView.AllowColumnHeaderContextMenu = false;
                gridView.ShowFilteringRow = false;
                gridView.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                gridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded;

                // Certificate names from all logged-in devices are pooled here and deduplicated
                // afterwards, so a name installed on several devices appears once in the combo.
                List<string> certificateNameList = new List<string>();
                foreach (string mac in _macList)
                {
                    RemoteDevice device;
                    if (_deviceManager.GetDevice(mac, out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                        {
                            // Each row starts checked and editable; SetSelectHTTPS later locks
                            // rows that cannot take the chosen HTTPS settings. colHTTP and
                            // colHTTPS show the device's current state through Converter.Enable,
                            // and colResult starts empty until a request finishes.
                            GridViewDataRowInfo row = new GridViewDataRowInfo(GridView_Device.MasterView);
                            if (row.Cells["cbSelect"] != null)
                            {
                                row.Cells["cbSelect"].ReadOnly = false;
                                row.Cells["cbSelect"].Value = true;

                            }
                            if (row.Cells["colName"] != null)
                            {
                                row.Cells["colName"].Value = device.Name;

                            }
                            if (row.Cells["MacAddress"] != null)
                            {
                                row.Cells["MacAddress"].Value = device.Network.MacAddress;

                            }
                            if (row.Cells["IpAddress"] != null)
                            {
                                row.Cells["IpAddress"].Value = device.Network.IPAddress;

                            }
                            if (row.Cells["Model"] != null)
                            {
                                row.Cells["Model"].Value = device.DeviceName;

                            }
                            if (row.Cells["colHTTP"] != null)
                            {
                                row.Cells["colHTTP"].Value = Converter.Enable(device.Network.IsHttp);

                            }
                            if (row.Cells["colHTTPS"] != null)
                            {
                                row.Cells["colHTTPS"].Value = Converter.Enable(device.Network.IsHttps);

                            }
                            if (row.Cells["colCertificate"] != null)
                            {
                                row.Cells["colCertificate"].Value = device.Security.SSL.CertificateInUse;

                            }
                            if (row.Cells["colResult"] != null)
                            {
                                row.Cells["colResult"].Value = "";

                            }
                            gridView.Rows.Add(row);

                            foreach (HttpCertificateData certificate in device.Security.SSL.ClientCertificateList)
                            {
                                certificateNameList.Add(certificate.CertificateName);
                            }
                        }
                    }
                }

                certificateNameList = certificateNameList.Distinct().ToList();
                // The SelectedIndexChanged handler is removed before the refill and added after,
                // the same pairing UpdateCertificateNameList uses, so it stays attached once
                // across refills.
                cbCertificates.SelectedIndexChanged -= new EventHandler(cbCertificates_SelectedValueChanged);
                // -None- is always item 0, and the rest of the form reads index 0 as no
                // certificate: Apply sends an empty name, setTag treats it as a match and
                // SetSelectHTTPS skips the per-device certificate check.
                cbCertificates.Items.Add("-None-");
                cbCertificates.Items.AddRange(certificateNameList.ToArray());
                cbCertificates.SelectedIndex = 0;
                cbCertificates.SelectedIndexChanged += new EventHandler(cbCertificates_SelectedValueChanged);

                // Example: three logged-in devices give totalCount 3, and the status bar shows
                // Total : 3, Success : 0, Fail : 0 with translated labels.
                totalCount = GridView_Device.Rows.Count;
                SetToolStripStateCount();

            }
            catch (Exception ex)
            {
                // Written to the console and rethrown so the constructor's catch shows the message
                // to the user.
                Console.WriteLine(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Only data cells of the four long-text columns get a tooltip, holding the cell's full
        /// value; cells with a null value and all other columns leave the tooltip text as it was.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement cell = sender as GridDataCellElement;
            if (cell != null)
            {
                if (cell.ColumnInfo.Name == "colCertificate" ||
                    cell.ColumnInfo.Name == "colTlsMode" ||
                    cell.ColumnInfo.Name == "colTlsVersion" ||
                    cell.ColumnInfo.Name == "colResult")
                {
                    if (cell.Value != null)
                    {
                        e.ToolTipText = cell.Value.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites the status label from the three counters; it must be called after any counter
        /// change, since nothing else refreshes the text.
        /// </summary>
        private void SetToolStripStateCount()
        {
            toolStripState.Text = $"{MultilingualOperation.GetTransText("Total")} : {totalCount}, " +
                $"{MultilingualOperation.GetTransText("Success")} : {successCount}, " +
                $"{MultilingualOperation.GetTransText("Fail")} : {failCount}";
        }
        /// <summary>
        /// Records in the row Tag whether the device's HTTP state, read back after a request,
        /// matches the form's HTTP, HTTPS and certificate choices. An existing SSLFeatures is
        /// updated in place so TLS flags from setTag_TLS survive; a Tag of another type gives null
        /// and nothing is written, and a MAC with no row is ignored.
        /// </summary>
        private void setTag(RemoteDevice device, bool forceFail = false)
        {
            GridViewDataRowInfo row = (GridViewDataRowInfo)GetRowByMac(GridView_Device, device.Network.MacAddress);
            if (row != null)
            {
                SSLFeatures ssl;
                if (row.Tag == null)
                {
                    ssl = new SSLFeatures();
                }
                else
                {
                    ssl = row.Tag as SSLFeatures;
                }

                if (ssl != null)
                {
                    // Each flag is true when the checkbox equals the device's current value.
                    // Example: HTTP checked, HTTPS unchecked, device reporting IsHttp true and
                    // IsHttps true gives SetHTTP true and SetHTTPS false, so only colHTTPS turns
                    // red.
                    ssl.SetHTTP = chkHTTP.Checked == device.Network.IsHttp;
                    ssl.SetHTTPS = chkHTTPS.Checked == device.Network.IsHttps;
                    // && binds tighter than ||: the certificate counts as matched when HTTPS is
                    // chosen with -None-, or when HTTP alone is chosen; otherwise the selected
                    // name must equal the device's CertificateInUse. With both boxes unchecked the
                    // name comparison is used.
                    if (chkHTTPS.Checked && cbCertificates.SelectedIndex.Equals(0) ||
                        chkHTTP.Checked && !chkHTTPS.Checked)
                    {
                        ssl.SetCert = true;
                    }
                    else if (cbCertificates.SelectedItem != null)
                    {
                        ssl.SetCert = cbCertificates.SelectedItem.ToString().Equals(device.Security.SSL.CertificateInUse);
                    }

                    // Used when the request itself failed, so all three HTTP-related cells turn
                    // red whatever the comparison gave.
                    if (forceFail)
                    {
                        ssl.SetHTTP = false;
                        ssl.SetHTTPS = false;
                        ssl.SetCert = false;
                    }
                    row.Tag = ssl;
                }
            }
        }
        /// <summary>
        /// TLS counterpart of setTag; it shares the same row Tag object, so the HTTP flags set
        /// earlier are kept and both sets colour their own columns.
        /// </summary>
        private void setTag_TLS(RemoteDevice device, bool forceFail = false)
        {
            GridViewDataRowInfo row = (GridViewDataRowInfo)GetRowByMac(GridView_Device, device.Network.MacAddress);
            if (row != null)
            {
                SSLFeatures ssl;
                if (row.Tag == null)
                {
                    ssl = new SSLFeatures();
                }
                else
                {
                    ssl = row.Tag as SSLFeatures;
                }

                if (ssl != null)
                {
                    // set cipherMode
                    if (radioSecure.Checked)
                    {
                        // SetTlsMode is true when the device now reports the requested cipher mode
                        // string. When neither radio is checked this block writes nothing, leaving
                        // the flag as it was, which is null on a new Tag.
                        ssl.SetTlsMode = device.Network.TLS.CipherMode.Equals("Secure");
                    }
                    else if (radioCompatible.Checked)
                    {
                        ssl.SetTlsMode = device.Network.TLS.CipherMode.Equals("Compatible");
                    }

                    // set TlsVersion
                    List<string> versionList = new List<string>();
                    // versionList holds the names of the ticked boxes; they must match the
                    // VersionName strings the device reports, since the check below compares
                    // strings.
                    if (checkBoxTLS0.Checked)
                    {
                        versionList.Add("TLSv1_0");
                    }
                    if (checkBoxTLS1.Checked)
                    {
                        versionList.Add("TLSv1_1");
                    }
                    if (checkBoxTLS2.Checked)
                    {
                        versionList.Add("TLSv1_2");
                    }
                    if (checkBoxTLS3.Checked)
                    {
                        versionList.Add("TLSv1_3");
                    }

                    // SetTlsVersion is true only when every version in the device's TLSVersion
                    // list is enabled exactly when it was requested.
                    ssl.SetTlsVersion = true;
                    // Example: TLSv1_2 and TLSv1_3 ticked, device reporting TLSv1_2 enabled and
                    // TLSv1_3 disabled: TLSv1_3 is requested but not enabled, so SetTlsVersion
                    // becomes false. Versions the device does not list are never compared, and an
                    // empty device list leaves the flag true.
                    foreach (TlsVersion item in device.Network.TLS.TLSVersion)
                    {
                        if (versionList.Contains(item.VersionName) != item.Enable)
                        {
                            ssl.SetTlsVersion = false;
                            break;
                        }
                    }

                    // Used after a failed TLS request or read, so both TLS cells turn red.
                    if (forceFail)
                    {
                        ssl.SetTlsMode = false;
                        ssl.SetTlsVersion = false;
                    }
                    row.Tag = ssl;
                }
            }

        }

        /// <summary>
        /// Rebuilds the certificate combo from the devices' current client certificate lists, so
        /// names installed or deleted on the Certificate tab appear when the HTTPS tab is reopened.
        /// Clearing the items and selecting index 0 drops any earlier choice back to -None-.
        /// </summary>
        private void UpdateCertificateNameList()
        {
            //remove event 
            cbCertificates.SelectedIndexChanged -= new EventHandler(cbCertificates_SelectedValueChanged);

            List<string> certificateNameList = new List<string>();
            cbCertificates.Items.Clear();
            foreach (string mac in _macList)
            {
                RemoteDevice device;
                if (_deviceManager.GetDevice(mac, out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        foreach (HttpCertificateData certificate in device.Security.SSL.ClientCertificateList)
                        {
                            certificateNameList.Add(certificate.CertificateName);
                        }
                    }
                }
            }

            // set cbCertificates followed by changed list
            certificateNameList = certificateNameList.Distinct().ToList();
            // -None- is put back at index 0 so the index 0 rule used elsewhere still holds.
            cbCertificates.Items.Add("-None-");
            cbCertificates.Items.AddRange(certificateNameList.ToArray());
            cbCertificates.SelectedIndex = 0;

            //insert event
            cbCertificates.SelectedIndexChanged += new EventHandler(cbCertificates_SelectedValueChanged);
        }


        /// <summary>
        /// Blanks the Result cell of every row, checked or not, before a new batch of requests.
        /// </summary>
        public void ResetcolumnResultText()
        {
            foreach (GridViewRowInfo row in GridView_Device.Rows)
            {
                if (row.Cells["colResult"] != null)
                {
                    row.Cells["colResult"].Value = "";
                }
            }
        }

        /// <summary>
        /// Callback for the startup HTTP read. Device replies may arrive on another thread, so the
        /// call is re-posted onto the UI thread through Invoke on the grid's parent and this
        /// invocation returns; the re-posted call does the work.
        /// </summary>
        public void UpdateHttpInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = UpdateHttpInfo;
                GridView_Device.Parent.Invoke(d, device, resultMessage, arg);
                return;
            }

            // Rows are matched by the string form of the MAC cell and the loop stops at the first
            // match. The TLS read that follows is issued for every callback, whatever
            // resultMessage holds and whether or not a row matched.
            foreach (GridViewDataRowInfo gridDataRow in GridView_Device.Rows)
            {
                if (gridDataRow.Cells["MacAddress"] != null &&
                   gridDataRow.Cells["MacAddress"].Value != null &&
                   device.Network.MacAddress.Equals(gridDataRow.Cells["MacAddress"].Value.ToString()))
                {
                    if (gridDataRow.Cells["MacAddress"] != null)
                    {
                        gridDataRow.Cells["MacAddress"].Value = device.Network.MacAddress;
                    }
                    if (gridDataRow.Cells["IpAddress"] != null)
                    {
                        gridDataRow.Cells["IpAddress"].Value = device.Network.IPAddress;
                    }
                    if (gridDataRow.Cells["Model"] != null)
                    {
                        gridDataRow.Cells["Model"].Value = device.DeviceName;
                    }
                    if (gridDataRow.Cells["colHTTP"] != null)
                    {
                        gridDataRow.Cells["colHTTP"].Value = Converter.Enable(device.Network.IsHttp);
                    }
                    if (gridDataRow.Cells["colHTTPS"] != null)
                    {
                        gridDataRow.Cells["colHTTPS"].Value = Converter.Enable(device.Network.IsHttps);
                    }
                    if (gridDataRow.Cells["colCertificate"] != null)
                    {
                        gridDataRow.Cells["colCertificate"].Value = device.Security.SSL.CertificateInUse;
                    }
                    break;
                }
            }

            // Get tlsinfo after got httpInfo
            device.GetTlsVersion(UpdateTlsInfo);
        }

        /// <summary>
        /// Second step of the startup read. Only a reply equal to the name of the Success code
        /// fills the TLS cells; any other reply leaves them as they were.
        /// </summary>
        public void UpdateTlsInfo(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = UpdateTlsInfo;
                GridView_Device.Parent.Invoke(d, device, resultMessage, arg);
                return;
            }
            if (resultMessage.Equals(IDeviceFunction.FunctionErrorCode.Success.ToString()))
            {
                foreach (GridViewDataRowInfo gridDataRow in GridView_Device.Rows)
                {
                    if (gridDataRow.Cells["MacAddress"] != null &&
                   gridDataRow.Cells["MacAddress"].Value != null &&
                   device.Network.MacAddress.Equals(gridDataRow.Cells["MacAddress"].Value.ToString()))
                    {
                        if (gridDataRow.Cells["colTlsMode"] != null)
                        {
                            gridDataRow.Cells["colTlsMode"].Value = device.Network.TLS.CipherMode;
                        }
                        if (gridDataRow.Cells["colTlsVersion"] != null)
                        {
                            // Lists only enabled versions in device order; e.g. TLSv1_2 and
                            // TLSv1_3 enabled give "TLSv1_2, TLSv1_3", and none enabled gives an
                            // empty cell.
                            List<string> versionList = new List<string>();
                            foreach (TlsVersion item in device.Network.TLS.TLSVersion)
                            {
                                if (item.Enable)
                                {
                                    versionList.Add(item.VersionName);
                                }
                            }
                            gridDataRow.Cells["colTlsVersion"].Value = String.Join(", ", versionList);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first data row whose MacAddress cell equals mac, or null when none does. The
        /// stored value's own Equals is used rather than its string form, so it matches only when
        /// the cell holds an equal value of the same kind as mac.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo gridDataRow in gridView.Rows)
            {
                if (gridDataRow.Cells["MacAddress"] != null &&
                    gridDataRow.Cells["MacAddress"].Value != null &&
                    gridDataRow.Cells["MacAddress"].Value.Equals(mac))
                {
                    return gridDataRow;
                }
            }
            return null;
        }

        /// <summary>
        /// Both Close buttons, one per tab, are wired to this handler.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Applies the HTTPS-tab settings to every checked row. Each device gets SetSslPolicy, and
        /// its reply enters the chain UpdateListView, CheckResult and, when TLS is configured,
        /// UpdateSetTLS and CheckSetTLS, which ends in SetResultMessage. totalCount is not touched
        /// here; it keeps the checked-row count from the last selection change.
        /// </summary>
        private void ButtonStart_Click(object sender, EventArgs e)
        {
            ResetcolumnResultText();
            // Success and fail restart for each Apply so the status bar reflects only this batch.
            successCount = failCount = 0;

            RemoteDevice device;
            string mode;
            string certificateName = "";
            requestTlsData = null;
            // Mode string sent to the device: both boxes give HTTPandHTTPSProprietary, HTTPS alone
            // gives HTTPSProprietary, and HTTP alone or neither box gives HTTP.
            if (chkHTTP.Checked && chkHTTPS.Checked)
            {
                mode = "HTTPandHTTPSProprietary";
            }
            else if (chkHTTPS.Checked)
            {
                mode = "HTTPSProprietary";
            }
            else
            {
                mode = "HTTP";
            }

            // chkHTTPS_CheckedChanged shows the TLS group only while HTTPS is checked, so TLS data
            // is built only for HTTPS requests and requestTlsData stays null otherwise.
            if (groupBoxSetTLS.Visible)
            {
                makeTlsData();
            }

            // -None- at index 0 leaves certificateName empty, so the request names no certificate.
            if (cbCertificates.SelectedItem != null && cbCertificates.SelectedIndex != 0)
            {
                certificateName = cbCertificates.SelectedItem.ToString();
            }
            foreach (GridViewRowInfo gridDataRow in GridView_Device.Rows)
            {
                // A row is sent only when its selection cell holds true and its MAC is set; the
                // cast expects the selection value to be a bool.
                if (gridDataRow.Cells["cbSelect"] != null && gridDataRow.Cells["cbSelect"].Value != null &&
                    gridDataRow.Cells["MacAddress"] != null && gridDataRow.Cells["MacAddress"].Value != null &&
                    (bool)gridDataRow.Cells["cbSelect"].Value)
                {
                    if (_deviceManager.GetDevice(gridDataRow.Cells["MacAddress"].Value.ToString(), out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        // Delay pumps Windows messages while it waits, so replies from devices
                        // already sent, which arrive through Invoke, and user input can run
                        // between requests.
                        Delay(200); //for reducing device load
                        DelegateCallback3RemoteDeviceAndStringAndObject callback3 = UpdateListView;
                        device.SetSslPolicy(mode, "", certificateName, callback3);
                    }
                }
            }
        }

        /// <summary>
        /// Shared reply handler for Apply, Install and Delete. On the Success text the device's
        /// HTTP info is read again so CheckResult can compare the real state with the request; any
        /// other reply marks the HTTP, HTTPS and certificate cells red and records the failure.
        /// </summary>
        private void UpdateListView(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = UpdateListView;
                Invoke(d, device, resultMessage, arg);
                return;
            }

            if (resultMessage.Equals("Success"))
            {
                device.GetHttpInfo(CheckResult);
            }
            else
            {
                setTag(device, true);
                SetResultMessage(device, resultMessage);
            }
        }

        /// <summary>
        /// Copies the device's cached HTTP, HTTPS, certificate and TLS values into its row so the
        /// grid shows what the device now reports. The three HTTP cells are written only when all
        /// three exist, and errors go to the temp log instead of breaking the callback chain.
        /// </summary>
        private void setCurrentValue(RemoteDevice device)
        {
            try
            {
                GridViewDataRowInfo row = (GridViewDataRowInfo)GetRowByMac(GridView_Device, device.Network.MacAddress);
                if (row == null)
                {
                    return;
                }

                if (row.Cells["colHTTP"] != null && row.Cells["colHTTPS"] != null && row.Cells["colCertificate"] != null)
                {
                    row.Cells["colHTTP"].Value = Converter.Enable(device.Network.IsHttp);
                    row.Cells["colHTTPS"].Value = Converter.Enable(device.Network.IsHttps);
                    row.Cells["colCertificate"].Value = device.Security.SSL.CertificateInUse;
                }

                if (row.Cells["colTlsMode"] != null )
                {
                    row.Cells["colTlsMode"].Value = device.Network.TLS.CipherMode;
                }
                if (row.Cells["colTlsVersion"] != null)
                {
                    List<string> versionList = new List<string>();
                    foreach (TlsVersion item in device.Network.TLS.TLSVersion)
                    {
                        if(item.Enable)
                        {
                            versionList.Add(item.VersionName);
                        }
                    }
                    row.Cells["colTlsVersion"].Value = String.Join(", ", versionList);
                }
            }
            catch (Exception ex)
            {
                LogManager.LogManagerSingleton.Instance.WriteTempLog($"[{Name}][setCurrentValue][{nameof(Exception)}] {ex}");
            }
        }

        /// <summary>
        /// Step after a successful Apply, Install or Delete. A Success reply updates the HTTP flags
        /// and cells, then either moves on to the TLS request or finishes the device by recording
        /// the result.
        /// </summary>
        public void CheckResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = CheckResult;
                GridView_Device.Parent.Invoke(d, device, resultMessage, arg);
                return;
            }

            if (resultMessage.Equals(IDeviceFunction.FunctionErrorCode.Success.ToString()))
            {
                setTag(device);
                setCurrentValue(device);
                Console.WriteLine("HTTP INFO Success " + device.Network.IPAddress + " :: " + resultMessage);
                // The TLS step runs only when the TLS group is shown and a cipher mode radio is
                // checked; the request sent is requestTlsData as built by the last Apply.
                if (groupBoxSetTLS.Visible && (radioSecure.Checked || radioCompatible.Checked))
                {
                    device.SetTlsVersion(requestTlsData, UpdateSetTLS);
                } 
                else
                {
                    SetResultMessage(device, resultMessage);
                }
            }
            else if (resultMessage.Equals(System.Net.HttpStatusCode.ServiceUnavailable.ToString()) ||
                resultMessage.Equals(System.Net.HttpStatusCode.Unauthorized.ToString()))
            {
                // ServiceUnavailable and Unauthorized replies are retried: wait one second while
                // pumping messages, then ask again with this same callback. Retries go on as long
                // as the device keeps giving one of these two codes, and nothing is counted
                // meanwhile.
                Delay(1000);
                Console.WriteLine("Repeat " + device.Network.IPAddress + " :: " + resultMessage);
                if (resultMessage.Equals(System.Net.HttpStatusCode.Unauthorized.ToString()))
                {
                    device.GetHttpInfo(CheckResult);
                }
                else
                {
                    device.GetHttpInfo(CheckResult);
                }
            }
            else
            {
                // Any other reply marks the HTTP, HTTPS and certificate cells red.
                setTag(device, true);       
            }
            // Every reply, retries included, is written to the device log when the device has a
            // non-empty Description.
            if (!device.Description.Equals(""))
            {
                LogManager.LogManagerSingleton.Instance.WriteLog(device.DeviceName
                                                               , device.Network.MacAddress
                                                               , device.Network.IPAddress
                                                               , device.Description
                                                               , resultMessage);
            }
        }

        /// <summary>
        /// Reply to the TLS set request. On success the TLS flags are checked against the cached
        /// state and the settings are read back through CheckSetTLS, which records the result; on
        /// failure both TLS cells turn red and the failure is counted here.
        /// </summary>
        public void UpdateSetTLS(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = UpdateSetTLS;
                GridView_Device.Parent.Invoke(d, device, resultMessage, arg);
                return;
            }

            if (resultMessage.Equals(IDeviceFunction.FunctionErrorCode.Success.ToString()))
            {
                setTag_TLS(device);
                setCurrentValue(device);
                Console.WriteLine("Set TLS Success " + device.Network.IPAddress + " :: " + resultMessage);
                device.GetTlsVersion(CheckSetTLS);
            }
            else
            {
                setTag_TLS(device, true);
                SetResultMessage(device, resultMessage);
            }

            if (!device.Description.Equals(""))
            {
                LogManager.LogManagerSingleton.Instance.WriteLog(device.DeviceName
                                                               , device.Network.MacAddress
                                                               , device.Network.IPAddress
                                                               , device.Description
                                                               , resultMessage);
            }
        }
        /// <summary>
        /// Last step of the TLS branch. The TLS flags are recomputed from the freshly read values,
        /// or forced false on a failed read, and the result is recorded in both cases.
        /// </summary>
        public void CheckSetTLS(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = CheckSetTLS;
                GridView_Device.Parent.Invoke(d, device, resultMessage, arg);
                return;
            }

            if (resultMessage.Equals(IDeviceFunction.FunctionErrorCode.Success.ToString()))
            {
                setTag_TLS(device);
                setCurrentValue(device);
                Console.WriteLine("Get TLS Success " + device.Network.IPAddress + " :: " + resultMessage);
            }
            else
            {
                setTag_TLS(device, true);
            }
            SetResultMessage(device, resultMessage);

            if (!device.Description.Equals(""))
            {
                LogManager.LogManagerSingleton.Instance.WriteLog(device.DeviceName
                                                               , device.Network.MacAddress
                                                               , device.Network.IPAddress
                                                               , device.Description
                                                               , resultMessage);
            }
        }

        /// <summary>
        /// Only the success text counts as a success. Any other message, including
        /// "Unauthorized" or "ServiceUnavailable", is counted as a failure. Nothing is counted when
        /// the MAC has no row, but the status bar is still redrawn.
        /// </summary>
        public void SetResultMessage(RemoteDevice device, string resultMessage)
        {
            // Example: two devices succeed and one fails, giving Success : 2 and Fail : 1 beside
            // the unchanged total. The Result cell shows the translated reply text.
            GridViewDataRowInfo row = (GridViewDataRowInfo)GetRowByMac(GridView_Device, device.Network.MacAddress);
            if (row != null)
            {
                if (!resultMessage.Equals(IDeviceFunction.FunctionErrorCode.Success.ToString()))
                {
                    failCount++;
                }
                else
                {
                    successCount++;
                }
                if (row.Cells["colResult"] != null)
                {
                    row.Cells["colResult"].Value = MultilingualOperation.GetTransText(resultMessage);
                }
            }
            SetToolStripStateCount();
        }

        /// <summary>
        /// Builds requestTlsData from the TLS controls. CipherMode is Compatible unless radioSecure
        /// is checked, also when no radio is checked. All four versions are always added in order
        /// TLSv1_0 to TLSv1_3, each with Enable from its box; e.g. only TLSv1_2 ticked gives false,
        /// false, true, false.
        /// </summary>
        private void makeTlsData()
        {
            requestTlsData = new TlsData();
            // click radio cipherMode
            if (radioSecure.Checked)
            {
                requestTlsData.CipherMode = "Secure";
            }
            else
            {
                requestTlsData.CipherMode = "Compatible";
            }

            // checkBox tlsVersions
            var version = new TlsVersion("TLSv1_0");
            version.Enable = checkBoxTLS0.Checked;
            requestTlsData.TLSVersion.Add(version);
            version = new TlsVersion("TLSv1_1");
            version.Enable = checkBoxTLS1.Checked;
            requestTlsData.TLSVersion.Add(version);
            version = new TlsVersion("TLSv1_2");
            version.Enable = checkBoxTLS2.Checked;
            requestTlsData.TLSVersion.Add(version);
            version = new TlsVersion("TLSv1_3");
            version.Enable = checkBoxTLS3.Checked;
            requestTlsData.TLSVersion.Add(version);
        }

        /// <summary>
        /// The dialog helper returns the full path and sets the display name through the out
        /// parameter; the path is kept for Install and the name shown in the disabled box.
        /// </summary>
        private void buttonCertificateBrowse_Click(object sender, EventArgs e)
        {
            _certificateFilePath = FilePublicCertificate.Instance.OpenCertificateFile(out _certificateFile);
            textBoxCertificateFile.Text = _certificateFile;
        }

        /// <summary>
        /// Same pattern for the private key file: the path is kept for Install, the name is shown.
        /// </summary>
        private void buttonKeyfileBrowse_Click(object sender, EventArgs e)
        {
            _keyFilePath = FilePublicCertificate.Instance.OpenKeyFile(out _keyFile);
            textBoxKeyFile.Text = _keyFile;
        }

        /// <summary>
        /// Installs the chosen certificate and key under the typed name on every checked row. The
        /// name must be non-empty (the designer caps it at 31 characters) and both paths must name
        /// existing files; a path never browsed is null, for which File.Exists returns false, so
        /// the file error is shown. Replies go through UpdateListView, so a successful install gets
        /// the same HTTP re-read as Apply.
        /// </summary>
        private void buttonInstall_Click(object sender, EventArgs e)
        {
            string certificateName = textBoxCertificateName.Text;
            ResetcolumnResultText();

            if (string.IsNullOrEmpty(textBoxCertificateName.Text))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please input valid certificate name"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (System.IO.File.Exists(_certificateFilePath) && System.IO.File.Exists(_keyFilePath))
            {
                foreach (GridViewRowInfo gridDataRow in GridView_Device.Rows)
                {
                    if (gridDataRow.Cells["cbSelect"] != null && gridDataRow.Cells["cbSelect"].Value != null &&
                        gridDataRow.Cells["MacAddress"] != null && gridDataRow.Cells["MacAddress"].Value != null &&
                        (bool)gridDataRow.Cells["cbSelect"].Value)
                    {
                        RemoteDevice device;
                        if (_deviceManager.GetDevice(gridDataRow.Cells["MacAddress"].Value.ToString(), out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject callback3 = UpdateListView;
                            device.InstallCertificateSsl(certificateName, _certificateFilePath, _keyFilePath, "", callback3);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(MultilingualOperation.GetTransText("File read error"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Deletes the certificate with the typed name from each checked row, with replies through
        /// UpdateListView. Result cells are cleared for every row that has the needed cells,
        /// checked or not.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            RemoteDevice device;
            string certificateName = textBoxCertificateName.Text;
            foreach (GridViewRowInfo gridDataRow in GridView_Device.Rows)
            {
                if (gridDataRow.Cells["colResult"] != null && gridDataRow.Cells["cbSelect"] != null && gridDataRow.Cells["cbSelect"].Value != null &&
                    gridDataRow.Cells["MacAddress"] != null && gridDataRow.Cells["MacAddress"].Value != null)
                {
                    gridDataRow.Cells["colResult"].Value = "";
                    if ((bool)gridDataRow.Cells["cbSelect"].Value)
                    {
                        if (_deviceManager.GetDevice(gridDataRow.Cells["MacAddress"].Value.ToString(), out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            DelegateCallback3RemoteDeviceAndStringAndObject callback3 = UpdateListView;
                            device.DeleteCertificateSsl(certificateName, "", callback3);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Replaces the designer's English texts with translated ones, so it must run after
        /// InitializeComponent. The TLS and Cipher prefixes stay in English; only the word after
        /// them is translated.
        /// </summary>
        private void TranslateFormLanguage()
        {
            groupBoxSetCertificate.Text = MultilingualOperation.GetTransText("Install a public certificate");
            labelCertificateName.Text = MultilingualOperation.GetTransText("Name for the certificate");
            labelCertificateFile.Text = MultilingualOperation.GetTransText("Certificate file");
            labelKeyFile.Text = MultilingualOperation.GetTransText("Key file");

            groupBoxSetHttpMode.Text = MultilingualOperation.GetTransText("Secure connection system");
            chkHTTP.Text = MultilingualOperation.GetTransText("HTTP (Do not use secure connection)");
            chkHTTPS.Text = MultilingualOperation.GetTransText("HTTPS (Use a secure connection)");
            label2.Text = MultilingualOperation.GetTransText("Certificates");
            tabCertificate.Text = MultilingualOperation.GetTransText("Certificates");
            buttonInstall.Text = MultilingualOperation.GetTransText("Install");
            buttonDelete.Text = MultilingualOperation.GetTransText("Delete");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            buttonCancel.Text = MultilingualOperation.GetTransText("Close");
            button1.Text = MultilingualOperation.GetTransText("Close");

            groupBoxSetTLS.Text = "TLS " + MultilingualOperation.GetTransText("Setting");
            labelCipherMode.Text = "Cipher " + MultilingualOperation.GetTransText("Mode");
            labelVersion.Text = MultilingualOperation.GetTransText("Version");
            radioSecure.Text = MultilingualOperation.GetTransText("Secure cipher suites only");
            radioCompatible.Text = MultilingualOperation.GetTransText("All compatible cipher suites");

            Text = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("SSL Setup");
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form even when a child control
        /// has focus.
        /// </summary>
        private void SSLSetupForm_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Decides row by row whether a device can take the current HTTPS, certificate and TLS
        /// choices: unusable rows become read-only and unchecked, usable ones editable and checked,
        /// overwriting manual ticks. Rows whose device cannot be found, or any row while the combo
        /// has no selection, keep their state apart from EndEdit.
        /// </summary>
        private void SetSelectHTTPS()
        {
            foreach (GridViewRowInfo gridDataRow in GridView_Device.Rows)
            {
                RemoteDevice remoteDevice;
                bool enable = false;
                if (gridDataRow.Cells["MacAddress"].Value != null &&
                    gridDataRow.Cells["MacAddress"] != null &&
                    _deviceManager.GetDevice(gridDataRow.Cells["MacAddress"].Value.ToString(), out remoteDevice).Equals(IDeviceFunction.FunctionErrorCode.Success) &&
                    gridDataRow.Cells["cbSelect"] != null &&
                    cbCertificates.SelectedItem != null)
                {

                    //https http
                    if (chkHTTP.Checked && chkHTTPS.Checked)
                    {
                        //https
                        enable = remoteDevice.Security.SSL.isHTTPSConcurrentSupport();
                        // With a specific certificate chosen, the concurrent-support result is
                        // replaced by whether the device holds that certificate name.
                        if (cbCertificates.SelectedIndex != 0 && cbCertificates.SelectedItem != null)
                        {
                            //CertName
                            enable = remoteDevice.Security.SSL.isClientCertificateName(cbCertificates.SelectedItem.ToString());
                        }
                        gridDataRow.Cells["cbSelect"].ReadOnly = !enable;
                        gridDataRow.Cells["cbSelect"].Value = enable;
                    }
                    else if (chkHTTPS.Checked)
                    {
                        //https
                        //CertName
                        if (cbCertificates.SelectedIndex != 0 && cbCertificates.SelectedItem != null)
                        {
                            // HTTPS alone: a named certificate must exist on the device, while
                            // -None- leaves every device selectable.
                            enable = remoteDevice.Security.SSL.isClientCertificateName(cbCertificates.SelectedItem.ToString());
                            gridDataRow.Cells["cbSelect"].ReadOnly = !enable;
                            gridDataRow.Cells["cbSelect"].Value = enable;
                        } 
                        else
                        {
                            gridDataRow.Cells["cbSelect"].ReadOnly = false;
                            gridDataRow.Cells["cbSelect"].Value = true;
                        }
                    }
                    else
                    {
                        // HTTP alone, or neither box, puts no limit on the row.
                        gridDataRow.Cells["cbSelect"].ReadOnly = false;
                        gridDataRow.Cells["cbSelect"].Value = true;
                    }

                    //tlsChange
                    if (chkHTTPS.Checked && gridDataRow.Cells["cbSelect"].Value != null && (bool)gridDataRow.Cells["cbSelect"].Value)
                    {
                        // Rows still selected under HTTPS must support every ticked version in the
                        // list for the chosen cipher mode: secureList for Secure, compatibleList
                        // otherwise, also when no radio is checked. Example: Secure with TLSv1_3
                        // ticked on a device whose secureList lacks TLSv1_3 locks that row
                        // unchecked.
                        if (radioSecure.Checked)
                        {
                            if ((checkBoxTLS0.Checked && !remoteDevice.Network.TLS.secureList.Contains("TLSv1_0")) ||
                                (checkBoxTLS1.Checked && !remoteDevice.Network.TLS.secureList.Contains("TLSv1_1")) ||
                                (checkBoxTLS2.Checked && !remoteDevice.Network.TLS.secureList.Contains("TLSv1_2")) ||
                                (checkBoxTLS3.Checked && !remoteDevice.Network.TLS.secureList.Contains("TLSv1_3")))
                            {
                                gridDataRow.Cells["cbSelect"].ReadOnly = true;
                                gridDataRow.Cells["cbSelect"].Value = false;
                            }
                        }
                        else
                        {
                            if ((checkBoxTLS0.Checked && !remoteDevice.Network.TLS.compatibleList.Contains("TLSv1_0")) ||
                                (checkBoxTLS1.Checked && !remoteDevice.Network.TLS.compatibleList.Contains("TLSv1_1")) ||
                                (checkBoxTLS2.Checked && !remoteDevice.Network.TLS.compatibleList.Contains("TLSv1_2")) ||
                                (checkBoxTLS3.Checked && !remoteDevice.Network.TLS.compatibleList.Contains("TLSv1_3")))
                            {
                                gridDataRow.Cells["cbSelect"].ReadOnly = true;
                                gridDataRow.Cells["cbSelect"].Value = false;
                            }
                        }
                    }
                }
                // EndEdit commits the value just set so the grid shows it even if the cell was
                // being edited.
                gridDataRow.Cells["cbSelect"].EndEdit();
            }
        }

        /// <summary>
        /// The certificate combo and the TLS group follow the HTTPS box. Showing or hiding the
        /// group raises groupBoxSetTLS_VisibleChanged, which clears cipher mode and version
        /// choices, so TLS settings start blank each time HTTPS is turned on.
        /// </summary>
        private void chkHTTPS_CheckedChanged(object sender, EventArgs e)
        {
            cbCertificates.Enabled = chkHTTPS.Checked;
            groupBoxSetTLS.Visible = chkHTTPS.Checked;

            SetSelectHTTPS();
        }
        /// <summary>
        /// Reached from the combo's selection events; re-checks every row against the newly chosen
        /// certificate.
        /// </summary>
        private void cbCertificates_SelectedValueChanged(object sender, EventArgs e)
        {
            SetSelectHTTPS();
        }

        private void chkHTTP_CheckedChanged(object sender, EventArgs e)
        {
            SetSelectHTTPS();
        }

        /// <summary>
        /// On the Certificate tab the HTTPS limits do not apply, so every row is made editable and
        /// checked. Returning to the HTTPS tab reloads certificate names, which resets the combo to
        /// -None-, and reapplies SetSelectHTTPS.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 1) //index == 1 :: certificate
            {
                foreach (GridViewRowInfo gridDataRow in GridView_Device.Rows)
                {
                    if (gridDataRow.Cells["cbSelect"] != null)
                    {
                        gridDataRow.Cells["cbSelect"].ReadOnly = false;
                        gridDataRow.Cells["cbSelect"].Value = true;
                        gridDataRow.Cells["cbSelect"].EndEdit();
                    }
                }
            }
            else
            {
                UpdateCertificateNameList();
                SetSelectHTTPS();
            }
        }

        /// <summary>
        /// Whenever a selection cell changes, the total becomes the number of checked rows and
        /// success and fail are zeroed. Example: five rows with three checked show Total : 3,
        /// Success : 0, Fail : 0.
        /// </summary>
        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name == "cbSelect" && e.Row is GridViewDataRowInfo)
            {
                // Commits any pending edit before the rows are counted.
                GridView_Device.EndEdit();
                totalCount = 0;
                successCount = 0;
                failCount = 0;
                foreach (GridViewDataRowInfo gridDataRow in GridView_Device.Rows)
                {
                    if (gridDataRow.Cells["cbSelect"] != null && gridDataRow.Cells["cbSelect"].Value != null)
                    {

                        totalCount = (bool)gridDataRow.Cells["cbSelect"].Value ? totalCount + 1 : totalCount;
                    }
                }
                SetToolStripStateCount();
            }
        }

        /// <summary>
        /// Commits a checkbox edit as soon as its value changes instead of when the cell loses
        /// focus.
        /// </summary>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            if (GridView_Device.ActiveEditor is RadCheckBoxEditor)
            {
                GridView_Device.EndEdit();
            }
        }

        /// <summary>
        /// Cell elements are reused while the grid scrolls, so each branch first clears local
        /// styling and then sets red bold text only when the row's SSLFeatures flag for that column
        /// is false. Rows without a Tag, or with a null or true flag, keep the theme's look.
        /// </summary>
        private void GridView_Device_CellFormatting(object sender, CellFormattingEventArgs e)
        {

            if (e.CellElement.ColumnInfo.Name == "colHTTP")
            {
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
                SSLFeatures feature = GridView_Device.Rows[e.RowIndex].Tag as SSLFeatures;
                if (feature != null)
                {
                    if (feature.SetHTTP != null &&
                        !(bool)feature.SetHTTP)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        // set bold
                        Font font = e.CellElement.Font;
                        // Bold is built from the element's font after the reset, keeping its
                        // family and size.
                        e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "colHTTPS")
            {
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
                SSLFeatures feature = GridView_Device.Rows[e.RowIndex].Tag as SSLFeatures;
                if (feature != null)
                {
                    if (feature.SetHTTPS != null &&
                        !(bool)feature.SetHTTPS)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        // set bold
                        Font font = e.CellElement.Font;
                        e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "colCertificate")
            {
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
                SSLFeatures feature = GridView_Device.Rows[e.RowIndex].Tag as SSLFeatures;
                if (feature != null)
                {
                    if (feature.SetCert != null &&
                        !(bool)feature.SetCert)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        // set bold
                        Font font = e.CellElement.Font;
                        e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "colTlsMode")
            {
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
                SSLFeatures feature = GridView_Device.Rows[e.RowIndex].Tag as SSLFeatures;
                if (feature != null)
                {
                    if (feature.SetTlsMode != null &&
                        !(bool)feature.SetTlsMode)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        // set bold
                        Font font = e.CellElement.Font;
                        e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "colTlsVersion")
            {
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
                SSLFeatures feature = GridView_Device.Rows[e.RowIndex].Tag as SSLFeatures;
                if (feature != null)
                {
                    if (feature.SetTlsVersion != null &&
                        !(bool)feature.SetTlsVersion)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        // set bold
                        Font font = e.CellElement.Font;
                        e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                    }
                }
            }
            else
            {
                // Other columns drop any local fill, back colour and gradient so reused elements
                // carry nothing over.
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Waits MS milliseconds on the calling thread by spinning on DoEvents, so the UI stays
        /// responsive and queued Invoke calls run meanwhile; the loop ends once the clock passes
        /// the target, and the exit time is returned. Click handlers and callbacks can therefore
        /// run inside the wait.
        /// </summary>
        private static DateTime Delay(int MS)
        {
            DateTime ThisMoment = DateTime.Now;

            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);

            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();

                ThisMoment = DateTime.Now;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Reached from each TLS version box through the constructor's wiring.
        /// </summary>
        private void checkBoxTLS_CheckedChanged(object sender, EventArgs e)
        {
            SetSelectHTTPS();
        }

        /// <summary>
        /// Both radios share this handler, and it also fires for the radio being unchecked, which
        /// goes straight to SetSelectHTTPS. For the newly checked radio, a version box is enabled
        /// when at least one logged-in device lists that version for the chosen mode.
        /// </summary>
        private void cipherMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                bool secureMode = false;
                //setEnable 
                checkBoxTLS0.Enabled = false;
                checkBoxTLS1.Enabled = false;
                checkBoxTLS2.Enabled = false;
                checkBoxTLS3.Enabled = false;

                // The mode comes from the sender's Name: radioSecure uses each device's
                // secureList, radioCompatible its compatibleList.
                secureMode = rb.Name.Contains("radioSecure");
                // These flags are not reset per device, so they accumulate. Example: device A
                // lists TLSv1_2 and TLSv1_3 and device B lists TLSv1_1: TLSv1_1 to TLSv1_3 end up
                // enabled and TLSv1_0 stays disabled.
                bool version0 = false;
                bool version1 = false;
                bool version2 = false;
                bool version3 = false;
                RemoteDevice device;
                foreach (string mac in _macList)
                {
                    if (_deviceManager.GetDevice(mac, out device).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                        {
                            if (secureMode)
                            {
                                if (device.Network.TLS.secureList.Contains("TLSv1_0"))
                                {
                                    version0 = true;
                                }
                                if (device.Network.TLS.secureList.Contains("TLSv1_1"))
                                {
                                    version1 = true;
                                }
                                if (device.Network.TLS.secureList.Contains("TLSv1_2"))
                                {
                                    version2 = true;
                                }
                                if (device.Network.TLS.secureList.Contains("TLSv1_3"))
                                {
                                    version3 = true;
                                }

                            } else
                            {
                                if (device.Network.TLS.compatibleList.Contains("TLSv1_0"))
                                {
                                    version0 = true;
                                }
                                if (device.Network.TLS.compatibleList.Contains("TLSv1_1"))
                                {
                                    version1 = true;
                                }
                                if (device.Network.TLS.compatibleList.Contains("TLSv1_2"))
                                {
                                    version2 = true;
                                }
                                if (device.Network.TLS.compatibleList.Contains("TLSv1_3"))
                                {
                                    version3 = true;
                                }
                            }

                            // Once all four versions have been seen, every box is enabled and the
                            // remaining devices are skipped.
                            if (version0 && version1 && version2 && version3)
                            {
                                //enable all
                                checkBoxTLS0.Enabled = true;
                                checkBoxTLS1.Enabled = true;
                                checkBoxTLS2.Enabled = true;
                                checkBoxTLS3.Enabled = true;
                                break;
                            }
                            else
                            {
                                // Enabled is only raised here, never lowered, so a version found
                                // on an earlier device stays enabled.
                                if (!checkBoxTLS0.Enabled && version0)
                                {
                                    checkBoxTLS0.Enabled = version0;
                                }
                                if (!checkBoxTLS1.Enabled && version1)
                                {
                                    checkBoxTLS1.Enabled = version1;
                                }
                                if (!checkBoxTLS2.Enabled && version2)
                                {
                                    checkBoxTLS2.Enabled = version2;
                                }
                                if (!checkBoxTLS3.Enabled && version3)
                                {
                                    checkBoxTLS3.Enabled = version3;
                                }
                            }
                        }
                    }
                }

                // Disabled boxes are unchecked so no unsupported version is requested; each change
                // raises checkBoxTLS_CheckedChanged and so SetSelectHTTPS.
                if (!checkBoxTLS0.Enabled)
                {
                    checkBoxTLS0.Checked = false;
                }
                if (!checkBoxTLS1.Enabled)
                {
                    checkBoxTLS1.Checked = false;
                }
                if (!checkBoxTLS2.Enabled)
                {
                    checkBoxTLS2.Checked = false;
                }
                if (!checkBoxTLS3.Enabled)
                {
                    checkBoxTLS3.Checked = false;
                }
            }

            SetSelectHTTPS();
        }

        /// <summary>
        /// Runs whenever the group's visibility flips and returns the TLS controls to no mode, no
        /// versions and all boxes disabled; boxes are enabled again only by
        /// cipherMode_CheckedChanged.
        /// </summary>
        private void groupBoxSetTLS_VisibleChanged(object sender, EventArgs e)
        {
            radioSecure.Checked = false;
            radioCompatible.Checked = false;
            checkBoxTLS0.Checked = false;
            checkBoxTLS1.Checked = false;
            checkBoxTLS2.Checked = false;
            checkBoxTLS3.Checked = false;

            checkBoxTLS0.Enabled = false;
            checkBoxTLS1.Enabled = false;
            checkBoxTLS2.Enabled = false;
            checkBoxTLS3.Enabled = false;
        }

        /// <summary>
        /// Header checkbox handler, attached in CloudConnector_Load. Read-only rows are forced
        /// unchecked, and all others follow the header's new state.
        /// </summary>
        private void GridView_Device_HeaderCellToggleStateChanged(object sender, GridViewHeaderCellEventArgs e)
        {
            foreach (GridViewDataRowInfo row in GridView_Device.Rows)
            {
                //readonly row cannot be changed
                if (row.Cells["cbSelect"].ReadOnly)
                {
                    row.Cells["cbSelect"].Value = false;
                }
                else
                {
                    row.Cells["cbSelect"].Value = (e.State == Telerik.WinControls.Enumerations.ToggleState.On);
                }
            }
        }

        /// <summary>
        /// Greys out the selection checkbox of read-only rows for logged-in devices; because
        /// elements are reused, Enabled is set in both directions. Every data row is expected to
        /// hold a MAC here, since its value is converted with ToString.
        /// </summary>
        private void GridView_Device_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "cbSelect" && e.Row is GridViewDataRowInfo)
            {
                RemoteDevice remoteDevice;
                if (_deviceManager.GetDevice(e.Row.Cells["MacAddress"].Value.ToString(), out remoteDevice).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (remoteDevice.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        if (e.Row.Cells["cbSelect"].ReadOnly)
                        {
                            e.CellElement.Enabled = false;
                        }
                        else
                        {
                            e.CellElement.Enabled = true;
                        }
                    }
                }
            }
        }

        #region FormEvents
        /// <summary>
        /// Wired to Load by the designer; attaches the header checkbox handler once the form loads
        /// instead of in InitializeComponent.
        /// </summary>
        private void CloudConnector_Load(object sender, EventArgs e)
        {
            this.GridView_Device.HeaderCellToggleStateChanged += this.GridView_Device_HeaderCellToggleStateChanged;
        }
        #endregion

    }
}
