/*
 * Lets the user turn UPnP and Bonjour on or off for a list of devices given by MAC address. A grid
 * shows each logged-in device, its current UPnP and Bonjour state, and a per-row result. On
 * opening, each device's current state is read asynchronously: UPnP first, then Bonjour. On Apply,
 * each checked row gets a set request followed by a read-back that checks the new state. If both
 * settings were chosen, the UPnP chain starts the Bonjour one. All callbacks are moved onto the UI
 * thread, record a per-row ResultValues in the row Tag, and feed a combined Success or Fail text
 * and red cell styling.
 */
using IP_Installer.CommonEnum;
using System;
using System.Collections.Generic;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using System.ComponentModel;
using IP_Installer.MultiLanguage;
using System.Security.Cryptography;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;

namespace IP_Installer.UI.Main_Button_Function.AutoIPConfigure
{
    public partial class AutoIPConfigureForm : System.Windows.Forms.Form
    {
        #region Members

        DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Used as the out target of GetDevice while the grid is filled; its value after that is
        /// whichever device was looked up last.
        /// </summary>
        RemoteDevice _device;
        List<string> _macList;
        /// <summary>
        /// Set on each Apply from the radio buttons. They are read again in checkUPnPCallback to
        /// decide whether a Bonjour set request follows the UPnP one.
        /// </summary>
        private bool isUPnP = false;
        private bool isBonjour = false;

        /// <summary>
        /// Number of checked rows. It starts as the number of rows added and is recounted whenever
        /// a checkbox changes; Apply refuses to run when it is zero.
        /// </summary>
        private int totalCount = 0;

        /// <summary>
        /// Tells setCurrentValue and setTag which grid column and which ResultValues flag a
        /// callback belongs to.
        /// </summary>
        private enum ExecuteType { UPnP, Bonjour }

        /// <summary>
        /// Outcome of one Apply for one row, kept in the row Tag. Null means that setting was not
        /// attempted, true means the device reported the requested state, and false means it did
        /// not or the request failed.
        /// </summary>
        public class ResultValues
        {
            private bool? setUPnP = null;
            private bool? setBonjour = null;

            public bool? SetUPnP
            {
                get { return setUPnP; }
                set { setUPnP = value; }
            }

            public bool? SetBonjour
            {
                get { return setBonjour; }
                set { setBonjour = value; }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Each step is wrapped so that a failure is shown in a message box instead of escaping the
        /// constructor. The form can then still open with whatever part of the grid was built.
        /// </summary>
        public AutoIPConfigureForm(List<string> macList)
        {
            InitializeComponent();

            try
            {
                this._macList = macList;
                this.TranslateFormLanguage();
                this.InitGridView();
                // Must run after InitGridView, because it walks the grid rows to decide which
                // devices to query.
                this.getUpnpInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds seven columns, and their order fixes the cell indexes used below: 0 SelectCheck,
        /// 1 Model, 2 MacAddress, 3 IpAddress, 4 UPnP, 5 Bonjour, 6 Result. It then adds one row
        /// per MAC that resolves to a device with LoginStatus Ok; other MACs are skipped without
        /// notice.
        /// </summary>
        private void InitGridView()
        {
            GridViewCheckBoxColumn gridCheckColumn = new GridViewCheckBoxColumn();
            gridCheckColumn.Name = "SelectCheck";
            gridCheckColumn.HeaderText = "";
            gridCheckColumn.MinWidth = 30;
            gridCheckColumn.MaxWidth = 30;
            gridCheckColumn.EnableHeaderCheckBox = true;
            gridCheckColumn.AllowSort = false;
            this.GridView.MasterTemplate.Columns.Add(gridCheckColumn);

            GridViewTextBoxColumn ModelColumn = new GridViewTextBoxColumn();
            ModelColumn.Name = "Model";
            ModelColumn.HeaderText = MultilingualOperation.GetTransText("Model");
            ModelColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            ModelColumn.ReadOnly = true;
            ModelColumn.Width = 100;
            this.GridView.MasterTemplate.Columns.Add(ModelColumn);

            GridViewTextBoxColumn MacAddressColumn = new GridViewTextBoxColumn();
            MacAddressColumn.Name = "MacAddress";
            MacAddressColumn.HeaderText = MultilingualOperation.GetTransText("MAC Address");
            MacAddressColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            MacAddressColumn.Width = 100;
            MacAddressColumn.AllowResize = false;
            MacAddressColumn.ReadOnly = true;

            this.GridView.MasterTemplate.Columns.Add(MacAddressColumn);

            GridViewTextBoxColumn IpAddressColumn = new GridViewTextBoxColumn();
            IpAddressColumn.Name = "IpAddress";
            IpAddressColumn.HeaderText = MultilingualOperation.GetTransText("IP Address");
            IpAddressColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            IpAddressColumn.Width = 90;
            IpAddressColumn.AllowResize = false;
            IpAddressColumn.ReadOnly = true;

            this.GridView.MasterTemplate.Columns.Add(IpAddressColumn);

            GridViewTextBoxColumn upnpColumn = new GridViewTextBoxColumn();
            upnpColumn.Name = "UPnP";
            upnpColumn.HeaderText = MultilingualOperation.GetTransText("UPnP");
            upnpColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            upnpColumn.ReadOnly = true;
            upnpColumn.Width = 60;

            this.GridView.MasterTemplate.Columns.Add(upnpColumn);

            GridViewTextBoxColumn bonjourColumn = new GridViewTextBoxColumn();
            bonjourColumn.Name = "Bonjour";
            bonjourColumn.HeaderText = MultilingualOperation.GetTransText("Bonjour");
            bonjourColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            bonjourColumn.ReadOnly = true;
            bonjourColumn.Width = 60;

            this.GridView.MasterTemplate.Columns.Add(bonjourColumn);

            GridViewTextBoxColumn resultColumn = new GridViewTextBoxColumn();
            resultColumn.Name = "Result";
            resultColumn.HeaderText = MultilingualOperation.GetTransText("Result");
            resultColumn.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            resultColumn.Width = 67;
            resultColumn.AllowResize = false;
            resultColumn.ReadOnly = true;
            this.GridView.MasterTemplate.Columns.Add(resultColumn);

            if (GridView.TableElement != null)
            {
                GridView.TableElement.TableHeaderHeight = 25;
            }
            GridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            // The three handlers are attached before any rows exist. ValueChanged and
            // CellValueChanged work together to keep totalCount current.
            GridView.CellFormatting += GridView_CellFormatting;
            GridView.ValueChanged += GridView_ValueChanged;
            GridView.CellValueChanged += GridView_CellValueChanged;

            totalCount = 0;
            var rows = new List<GridViewRowInfo>();

            foreach (string mac in _macList)
            {

                if (deviceManager.GetDevice(mac, out _device, FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (_device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        // Rows are built off-grid and added in one AddRange, so the grid is
                        // updated once rather than per device.
                        GridViewDataRowInfo dataRowInfo = new GridViewDataRowInfo(GridView.MasterView);

                        if (dataRowInfo.Cells[0] != null)
                        {
                            dataRowInfo.Cells[0].ReadOnly = false;
                            // Every row starts checked, including rows whose checkbox is made
                            // read-only below.
                            dataRowInfo.Cells[0].Value = true;
                        }
                        if (dataRowInfo.Cells[1] != null) dataRowInfo.Cells[1].Value = _device.DeviceName;
                        if (dataRowInfo.Cells[2] != null) dataRowInfo.Cells[2].Value = _device.Network.MacAddress;
                        if (dataRowInfo.Cells[3] != null) dataRowInfo.Cells[3].Value = _device.Network.IPAddress;
                        // A device lacking either UPnP or Bonjour gets a read-only checkbox, and
                        // the missing feature's cell shows a translated "Not Supported" text.
                        if (!_device.NetworkAttributes.IpConfigure.IsUPnP && dataRowInfo.Cells[0] != null && dataRowInfo.Cells[4] != null)
                        {
                            dataRowInfo.Cells[0].ReadOnly = true;
                            dataRowInfo.Cells[4].Value = MultilingualOperation.GetTransText("Not Supported");
                        }
                        if (!_device.NetworkAttributes.IpConfigure.IsBonjour && dataRowInfo.Cells[0] != null && dataRowInfo.Cells[5] != null)
                        {
                            dataRowInfo.Cells[0].ReadOnly = true;
                            dataRowInfo.Cells[5].Value = MultilingualOperation.GetTransText("Not Supported");
                        }
                        if (dataRowInfo.Cells[6] != null) dataRowInfo.Cells[6].Value = "";

                        rows.Add(dataRowInfo);
                    }
                }
            }
            // Every added row starts checked, so the checked count equals the row count here.
            totalCount = rows.Count;
            GridView.Rows.AddRange(rows.ToArray());
        }

        /// <summary>
        /// Recounts the checked rows from scratch each time a SelectCheck cell changes, rather than
        /// adding or subtracting one. This keeps the count right after the header checkbox toggles
        /// many rows at once.
        /// </summary>
        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            if (e.Column.Name == "SelectCheck" && e.Row is GridViewDataRowInfo)
            {
                // Commits any pending edit so that the values read below are the final ones.
                this.GridView.EndEdit();

                totalCount = 0;
                foreach (GridViewDataRowInfo gridrow in GridView.Rows)
                {
                    if (gridrow.Cells["SelectCheck"] != null && gridrow.Cells["SelectCheck"].Value != null)
                    {
                        totalCount = ((bool)gridrow.Cells["SelectCheck"].Value) ? totalCount + 1 : totalCount;
                    }
                }
            }
        }

        /// <summary>
        /// Commits a checkbox edit as soon as it is clicked. Without this, the new value would only
        /// reach CellValueChanged when the cell lost focus.
        /// </summary>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            if (this.GridView.ActiveEditor is RadCheckBoxEditor)
                this.GridView.EndEdit();
        }

        /// <summary>
        /// Linear search for the first row whose MacAddress cell equals mac; returns null when none
        /// matches. Every callback finds its row this way, so the MAC text the device reports must
        /// match the text stored at fill time.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo gridrow in gridView.Rows)
            {
                if ((gridrow.Cells["MacAddress"] != null) && (gridrow.Cells["MacAddress"].Value != null) && ((gridrow.Cells["MacAddress"].Value)).Equals(mac))
                {
                    return gridrow;
                }
            }
            return null;
        }

        /// <summary>
        /// For a device without UPnP support, the callback is called directly with "Success".
        /// setCurrentValue ignores that text, so the UPnP cell keeps its "Not Supported" value, but
        /// the Bonjour query still runs from inside the callback.
        /// </summary>
        private void getUpnpInfo()
        {
            foreach (GridViewDataRowInfo gridrow in GridView.Rows)
            {
                RemoteDevice device;
                if ((gridrow.Cells["MacAddress"] != null) && (gridrow.Cells["MacAddress"].Value != null) && (deviceManager.GetDevice((gridrow.Cells["MacAddress"].Value).ToString(), out device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.NetworkAttributes.IpConfigure.IsUPnP)
                    {
                        device.GetUPnP(getUPnPCallback);
                    }
                    else
                    {
                        this.getUPnPCallback(device, "Success", null);
                    }
                }
            }
        }

        /// <summary>
        /// Device callbacks may arrive on another thread. Invoke re-enters this same method on the
        /// UI thread, and only the else branch touches the grid.
        /// </summary>
        void getUPnPCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject del = new DelegateCallback3RemoteDeviceAndStringAndObject(getUPnPCallback);
                GridView.Parent.Invoke(del, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Starts the Bonjour read only after the UPnP answer has come in, so each device
                // runs its two queries one after the other.
                if (device.NetworkAttributes.IpConfigure.IsBonjour)
                {
                    device.GetBonjour(getBonjourCallback);
                }

                this.setCurrentValue(device, resultMessage, ExecuteType.UPnP);
            }
        }

        void getBonjourCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject del = new DelegateCallback3RemoteDeviceAndStringAndObject(getBonjourCallback);
                GridView.Parent.Invoke(del, new object[] { device, resultMessage, arg });
            }
            else
            {
                this.setCurrentValue(device, resultMessage, ExecuteType.Bonjour);
            }
        }

        /// <summary>
        /// Writes the translated state into the UPnP or Bonjour cell, but only when the message is
        /// exactly "Enabled" or "Disabled". Any other reply leaves the cell as it was. Exceptions
        /// are logged rather than shown.
        /// </summary>
        void setCurrentValue(RemoteDevice device, string resultMessage, ExecuteType type)
        {
            try
            {
                if (resultMessage.Equals("Enabled") || resultMessage.Equals("Disabled"))
                {
                    GridViewDataRowInfo row = GetRowByMac(GridView, device.Network.MacAddress);
                    if (row != null)
                    {
                        if (type == ExecuteType.UPnP && row.Cells["UPnP"] != null)
                        {
                            row.Cells["UPnP"].Value = MultilingualOperation.GetTransText(resultMessage);
                        }
                        else if (type == ExecuteType.Bonjour && row.Cells["Bonjour"] != null)
                        {
                            row.Cells["Bonjour"].Value = MultilingualOperation.GetTransText(resultMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][setCurrentValue][Exception] {1}", Name, ex));
            }
        }

        private void SplitContainer1Panel1Resize(object sender, EventArgs e)
        {

        }

        private void SplitContainer1Panel2Resize(object sender, EventArgs e)
        {

        }

        #endregion

        #region CellFormatting

        /// <summary>
        /// Before styling, each cell first resets its local colour and font values. This stops a
        /// cell element drawn for one row from keeping another row's red bold style.
        /// </summary>
        private void GridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "UPnP")
            {
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.FontProperty, ValueResetFlags.Local);

                ResultValues values = this.GridView.Rows[e.RowIndex].Tag as ResultValues;
                if (values != null)
                {
                    // This test is true only when SetUPnP holds false. For example, Tag
                    // {SetUPnP=false} gives red bold text, while true or null keeps the default
                    // look.
                    if (values.SetUPnP.HasValue && (!values.SetUPnP.HasValue ? (bool?)null : new bool?(!values.SetUPnP.GetValueOrDefault())) == true)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        Font ft = e.CellElement.Font;
                        e.CellElement.Font = new Font(ft.FontFamily, ft.Size, FontStyle.Bold);
                    }
                }
            }
            else if (e.CellElement.ColumnInfo.Name == "Bonjour")
            {
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.FontProperty, ValueResetFlags.Local);

                ResultValues values = this.GridView.Rows[e.RowIndex].Tag as ResultValues;
                if (values != null)
                {
                    if (values.SetBonjour.HasValue && (!values.SetBonjour.HasValue ? (bool?)null : new bool?(!values.SetBonjour.GetValueOrDefault())) == true)
                    {
                        e.CellElement.ForeColor = Color.Red;
                        Font ft = e.CellElement.Font;
                        e.CellElement.Font = new Font(ft.FontFamily, ft.Size, FontStyle.Bold);
                    }
                }
            }
            else
            {
                // The other columns only have their local fill, back colour and gradient cleared.
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
            }
        }
        #endregion

        #region Button

        /// <summary>
        /// Each press first clears the Result texts and Tags left by the previous press. For every
        /// checked row, it sends UPnP first when a UPnP radio is chosen; otherwise it sends Bonjour
        /// when a Bonjour radio is chosen. If no radio is chosen in either group, nothing is sent.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            ResetcolumnrResultText();

            if (totalCount == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No device selected"), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // True when either radio in the group is checked. The Enable radio alone then decides
            // the requested value passed to SetUPnP or SetBonjour.
            this.isUPnP = (this.radioButtonUpnpEnable.Checked || this.radioButtonUpnpDisable.Checked);
            this.isBonjour = (this.radioButtonBonjourEnable.Checked || this.radioButtonBonjourDisable.Checked);

            foreach (GridViewDataRowInfo gridrow in this.GridView.Rows)
            {

                if ((gridrow.Cells["SelectCheck"] != null) && (gridrow.Cells["SelectCheck"].Value != null) && ((bool)gridrow.Cells["SelectCheck"].Value))
                {
                    if ((gridrow.Cells["MacAddress"] != null) && (gridrow.Cells["MacAddress"].Value != null))
                    {
                        RemoteDevice device;
                        if (deviceManager.GetDevice(((gridrow.Cells["MacAddress"].Value)).ToString(), out device, FormType.All) == IDeviceFunction.FunctionErrorCode.Success)
                        {
                            device.Description = "";
                            if (this.isUPnP)
                            {
                                // When Bonjour was also chosen, it is not sent here.
                                // checkUPnPCallback sends it after the UPnP change has been
                                // confirmed.
                                device.SetUPnP(UPnPResult, this.radioButtonUpnpEnable.Checked);
                            }
                            else if (this.isBonjour)
                            {
                                device.SetBonjour(BonjourResult, this.radioButtonBonjourEnable.Checked);
                            }
                        }
                        else
                        {
                            // A row whose MAC no longer resolves to a device is marked as a forced
                            // UPnP failure and shows "Fail" at once.
                            this.setTag(gridrow.Cells["MacAddress"].Value.ToString(), "", ExecuteType.UPnP, true);
                            this.SetResultMessage(gridrow.Cells["MacAddress"].Value.ToString(), MultilingualOperation.GetTransText("Fail"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// "Success" only means the set request was accepted. The state is then read back, and
        /// checkUPnPCallback decides the outcome. Any other reply marks the row as failed.
        /// </summary>
        public void UPnPResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject del = new DelegateCallback3RemoteDeviceAndStringAndObject(UPnPResult);
                GridView.Parent.Invoke(del, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    device.GetUPnP(checkUPnPCallback);
                }
                else
                {
                    this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.UPnP, true);
                    this.SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// A read-back of "Enabled" or "Disabled" is compared with the requested state, and the
        /// UPnP cell is refreshed. After that, either the Bonjour step is chained or the final
        /// result is written. Any other reply forces a failure.
        /// </summary>
        void checkUPnPCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject del = new DelegateCallback3RemoteDeviceAndStringAndObject(checkUPnPCallback);
                GridView.Parent.Invoke(del, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Enabled") || resultMessage.Equals("Disabled"))
                {
                    this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.UPnP);
                    this.setCurrentValue(device, resultMessage, ExecuteType.UPnP);

                    if (this.isBonjour)
                    {
                        device.SetBonjour(BonjourResult, this.radioButtonBonjourEnable.Checked);
                    }
                    else
                    {
                        this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.UPnP);
                        // An empty message makes SetResultMessage work out Success or Fail from
                        // the Tag flags.
                        this.SetResultMessage(device.Network.MacAddress, "");
                    }
                }
                else
                {
                    this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.UPnP, true);
                    this.SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as UPnPResult. A reply of "Success" leads to a read-back
        /// through checkBonjourCallback; anything else marks Bonjour as failed.
        /// </summary>
        public void BonjourResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject del = new DelegateCallback3RemoteDeviceAndStringAndObject(BonjourResult);
                GridView.Parent.Invoke(del, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    device.GetBonjour(checkBonjourCallback);
                }
                else
                {
                    this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.Bonjour, true);
                    this.SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        void checkBonjourCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject del = new DelegateCallback3RemoteDeviceAndStringAndObject(checkBonjourCallback);
                GridView.Parent.Invoke(del, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Enabled") || resultMessage.Equals("Disabled"))
                {
                    this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.Bonjour);
                    this.setCurrentValue(device, resultMessage, ExecuteType.Bonjour);
                    // This is the last step of the chain, so the combined result is written here.
                    // If UPnP was also applied, both flags now exist and both must be true.
                    this.SetResultMessage(device.Network.MacAddress, "");
                }
                else
                {
                    this.setTag(device.Network.MacAddress, resultMessage, ExecuteType.Bonjour, true);
                    this.SetResultMessage(device.Network.MacAddress, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Success means the reported state matches the Enable radio as it reads when the callback
        /// runs. For example, with Enable checked and "Disabled" reported, true == false gives
        /// false; with Disable checked and "Disabled" reported, false == false gives true.
        /// forceFail overrides the comparison.
        /// </summary>
        private void setTag(String mac, String resultMessage, ExecuteType type, bool forceFail = false)
        {
            GridViewDataRowInfo row = GetRowByMac(GridView, mac);
            if (row != null)
            {
                bool isSuccess = ((type == ExecuteType.UPnP) ? this.radioButtonUpnpEnable.Checked == resultMessage.Equals("Enabled") : this.radioButtonBonjourEnable.Checked == resultMessage.Equals("Enabled"));
                if (forceFail)
                {
                    isSuccess = false;
                }
                // The ResultValues is created on the first flag after a reset, then reused so the
                // second flag is added beside the first. If the Tag holds some other type, nothing
                // is recorded.
                ResultValues values = (row.Tag == null) ? new ResultValues() : row.Tag as ResultValues;
                if (values != null)
                {
                    if (type == ExecuteType.UPnP)
                    {
                        values.SetUPnP = new bool?(isSuccess);
                    }
                    else
                    {
                        values.SetBonjour = new bool?(isSuccess);
                    }
                    row.Tag = values;
                }
            }
        }

        /// <summary>
        /// A non-empty forceMsg is shown as given. Otherwise, the Tag flags are combined: both
        /// present are ANDed, and a single one is used as is. For example, SetUPnP=true with
        /// SetBonjour=false shows "Fail". With no Tag, the Result cell is left unchanged.
        /// </summary>
        public void SetResultMessage(String mac, String forceMsg = "")
        {
            GridViewDataRowInfo gridrow = GetRowByMac(GridView, mac);
            if (gridrow != null)
            {
                if (gridrow.Cells["Result"] != null)
                {
                    if (!string.IsNullOrEmpty(forceMsg)) gridrow.Cells["Result"].Value = forceMsg;
                    else
                    {
                        ResultValues values = gridrow.Tag as ResultValues;
                        bool result = false;
                        if (values != null)
                        {
                            if (values.SetUPnP.HasValue && values.SetBonjour.HasValue)
                            {
                                result = (values.SetUPnP.Value && values.SetBonjour.Value);
                            }
                            else if (values.SetUPnP.HasValue)
                            {
                                result = values.SetUPnP.Value;
                            }
                            else if (values.SetBonjour.HasValue)
                            {
                                result = values.SetBonjour.Value;
                            }
                            gridrow.Cells["Result"].Value = (result ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail"));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears every row's Result text and Tag. Old flags would otherwise keep cells red and mix
        /// into the next combined result.
        /// </summary>
        public void ResetcolumnrResultText()
        {
            foreach (GridViewDataRowInfo gridrow in this.GridView.Rows)
            {
                GridViewRowInfo info = (GridViewRowInfo)gridrow;
                // Reads the Result cell by name without a null check, unlike the other methods, so
                // it relies on InitGridView having created that column.
                info.Cells["Result"].Value = "";
                info.Tag = null;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Translate 
        /// <summary>
        /// Replaces the designer's fixed English captions with their translated texts. It runs in
        /// the constructor before the grid is built.
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.radioButtonUpnpEnable.Text = MultilingualOperation.GetTransText("Enable");
            this.radioButtonUpnpDisable.Text = MultilingualOperation.GetTransText("Disable");
            this.radioButtonBonjourEnable.Text = MultilingualOperation.GetTransText("Enable");
            this.radioButtonBonjourDisable.Text = MultilingualOperation.GetTransText("Disable");
            this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
            this.buttonApply.Text = MultilingualOperation.GetTransText("Apply");
            this.Text = MultilingualOperation.GetTransText("Auto IP Configure");
        }
        #endregion

        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a grid cell or button has
        /// focus.
        /// </summary>
        private void AutoIPConfigureForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.Close();
        }
    }
}
