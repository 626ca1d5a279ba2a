/*
 * Lets the user view and change the thermal color palette and variation sensitivity on the
 * logged-in devices whose MAC addresses the caller passes in. The constructor builds one grid row
 * per logged-in device, fills the model combo box with the distinct names of logged-in
 * DeviceIpcam2 devices, and asks each logged-in device for its current palette. Choosing a model
 * filters the grid to that model and loads the palette list and sensitivity range from one
 * matching device. Apply sends SetColorPalette for the checked visible rows; each reply goes to
 * UpdateResult, which reads the palette back through CheckResult, and the pass or fail recorded in
 * the row Tag is painted by CellFormatting. Device callbacks may arrive off the UI thread, so each
 * one re-invokes itself on the UI thread before touching controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.Common;
using Telerik.WinControls.UI;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using IP_Installer.MultiLanguage;
using System.Drawing;
using Newtonsoft.Json;
using System.Linq;
using IP_Installer.Definitions;

namespace IP_Installer.UI.Main_Button_Function.ColorPalette
{
    public partial class ColorPaletteForm : Form
    {
        /// <summary>
        /// Shared by the grid setup loop, the model-change handler and setCurrentValue; each
        /// GetDevice call that uses it overwrites it, so it holds whatever device the latest of
        /// those lookups returned.
        /// </summary>
        RemoteDevice _device = null;
        /// <summary>
        /// Every device lookup in this form goes through DeviceManagerSingleton with these strings,
        /// so this list decides which devices can appear in the grid.
        /// </summary>
        List<string> _macList;

        /// <summary>
        /// The order matters: controls must exist before they are translated and before columns are
        /// added, and rows must exist before AddComboBoxModelName sets SelectedIndex, because that
        /// raises comboBoxModelName_SelectedIndexChanged, which filters the grid. GetColorPalette
        /// runs last because its UpdateInfo callbacks look rows up by MAC.
        /// </summary>
        public ColorPaletteForm(List<string> macList)
        {
            InitializeComponent();
            try
            {
                this._macList = macList;

                TranslateFormLanguage();

                // 그리드 컬럼 설정
                InitProfileGridView(GridView_Device);

                //2023-05-08 - 최초 진입 시 선택된 장비 중 카메라에 대한 모델명만 가져오게 처리
                AddComboBoxModelName(_macList);

                //2023-05-04 - Color Palette 정보를 가져오기 위해 로딩 시 필요한 데이터 수집
                GetColorPalette();

            }
            catch (Exception ex)
            {
                // Exceptions rethrown from InitProfileGridView end up here; the form is still
                // created, keeping whatever rows were added before the failure.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Field initializers run before the constructor body, so this registry is already set when
        /// the constructor calls the helpers below.
        /// </summary>
        DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// Starts one asynchronous read per logged-in device and returns nothing itself; each
        /// result is delivered to UpdateInfo, which writes it into the row with the same MAC.
        /// Devices that are not found or not logged in are skipped, so their palette cells keep the
        /// text set in InitProfileGridView.
        /// </summary>
        private void GetColorPalette()
        {
            IP_Installer.Device.RemoteDevice device;

            foreach (string mac in _macList)
            {
                // Uses FormType.All, while the model combo box, the model change and Apply look
                // devices up with FormType.VideoSetup.
                if (deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                    {
                        // UpdateInfo ignores resultMessage and only copies the device's cached
                        // channel values, so it relies on the device having refreshed them before
                        // calling back.
                        DelegateCallback3RemoteDeviceAndStringAndObject afterGetColorPalette = UpdateInfo;
                        device.GetColorPalette(afterGetColorPalette);
                    }
                }
            }
        }
        /// <summary>
        ///  결과와 현재 값을 확인 할 수 있도록 그리드 뷰 컬럼 추가 처리
        /// </summary>
        /// <param name="gridView"></param>
        private void InitProfileGridView(RadGridView gridView)
        {
            // Any failure is written to the console and rethrown, so the constructor's catch shows
            // it to the user.
            try
            {
                // Only rows where this check box is true are targeted by Apply and receive text
                // from SetResultMessage; the header check box toggles every row at once.
                gridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "cbSelect",
                    HeaderText = "",
                    MinWidth = 30,
                    MaxWidth = 30,
                    EnableHeaderCheckBox = true,
                });
                // Hidden, but still filled with the device name for each row.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colName",
                    HeaderText = MultilingualOperation.GetTransText("Name"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true,
                    IsVisible = false,
                });
                // This cell's string is the key that GetRowByMac, UpdateInfo, SetResultMessage and
                // Apply use to match a grid row to a device.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "MacAddress",
                    HeaderText = MultilingualOperation.GetTransText("MAC Address"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true
                });
                // Holds DeviceName; GetListViewDevice filters on this column by exact equality
                // with the model chosen in the combo box.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "Model",
                    HeaderText = MultilingualOperation.GetTransText("Model"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 100,
                });
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "IpAddress",
                    HeaderText = MultilingualOperation.GetTransText("IP Address"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 90,
                    AllowResize = false,
                    ReadOnly = true
                });
                // Starts blank for thermal devices or as "Not Supported" for others, and is later
                // filled by UpdateInfo and setCurrentValue.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colColorPalette",
                    HeaderText = MultilingualOperation.GetTransText("Color Palette"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80,
                });
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colSensitivity",
                    HeaderText = MultilingualOperation.GetTransText("Sensitivity"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80,
                });
                // Shows the raw resultMessage text from SetColorPalette replies and is cleared at
                // the start of each Apply.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colResult",
                    HeaderText = MultilingualOperation.GetTransText("Result"),
                    TextAlignment = ContentAlignment.MiddleCenter,
                    Width = 67,
                    AllowResize = false,
                    ReadOnly = true
                });

                //컬럼 넓이 조정
                gridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;

                //멀티 선택 불가
                gridView.MultiSelect = false;

                //컨텍스트 메뉴 사용
                gridView.AllowCellContextMenu = true;
                //컬럼 컨텍스트 메뉴 사용 안 함
                gridView.AllowColumnHeaderContextMenu = false;

                //필터링 행 비활성화
                gridView.ShowFilteringRow = false;

                // Guarded so that the header height is set only when the table element already
                // exists.
                if (gridView.TableElement != null)
                {
                    gridView.TableElement.TableHeaderHeight = 40;
                }
                //뷰에 장비가 표시 할 내용
                foreach (string mac in _macList)
                {
                    // Writes into the shared _device field rather than a local variable.
                    if (deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.All).Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {

                        // Only logged-in devices get a row; the others are left out of the grid
                        // entirely.
                        if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                        {
                            // Becomes true as soon as any image channel reports ThermalFeatures as
                            // true, and the first such channel ends the search; a null flag counts
                            // as not thermal.
                            bool bThermalFeaturs = false;
                            foreach (KeyValuePair<int, IP_Installer.Common.Attribute.AttributesImageGroup.ImageSupport> value in _device.Attributes.Image.Support)
                            {
                                if (value.Value.ThermalFeatures == true)
                                {
                                    bThermalFeaturs = value.Value.ThermalFeatures.Value;
                                    break;
                                }
                            }
                            // The row is built against MasterView so its cells can be reached by
                            // column name before it is added; each cell is null-checked, so a
                            // column that is missing just stays unset.
                            GridViewDataRowInfo dataRow = new GridViewDataRowInfo(GridView_Device.MasterView);
                            if (dataRow.Cells["cbSelect"] != null)
                            {
                                // Every row starts checked, so Apply targets all visible devices
                                // unless the user unchecks some.
                                dataRow.Cells["cbSelect"].Value = true;
                                dataRow.Cells["cbSelect"].ReadOnly = false;
                            }
                            if (dataRow.Cells["colName"] != null)
                            {
                                dataRow.Cells["colName"].Value = _device.Name;
                            }
                            if (dataRow.Cells["MacAddress"] != null)
                            {
                                dataRow.Cells["MacAddress"].Value = _device.Network.MacAddress;
                            }
                            if (dataRow.Cells["IpAddress"] != null)
                            {
                                dataRow.Cells["IpAddress"].Value = _device.Network.IPAddress;
                            }
                            if (dataRow.Cells["Model"] != null)
                            {
                                dataRow.Cells["Model"].Value = _device.DeviceName;
                            }
                            if (dataRow.Cells["colColorPalette"] != null)
                            {
                                // Non-thermal devices show the translated "Not Supported"; thermal
                                // ones stay blank until UpdateInfo fills them in.
                                dataRow.Cells["colColorPalette"].Value = bThermalFeaturs == true ? "" : MultilingualOperation.GetTransText("Not Supported");
                            }
                            if (dataRow.Cells["colSensitivity"] != null)
                            {
                                dataRow.Cells["colSensitivity"].Value = bThermalFeaturs == true ? "" : MultilingualOperation.GetTransText("Not Supported");
                            }
                            if (dataRow.Cells["colResult"] != null)
                            {
                                dataRow.Cells["colResult"].Value = "";
                            }
                            // 데이터 행 (DataRow) 을 그리드 뷰에 추가한다.
                            gridView.Rows.Add(dataRow);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        ///  모델명 콤보 박스에 추가한다. 2023-05-09
        /// </summary>
        /// <param name="macList"></param>
        /// <returns></returns>
        private bool AddComboBoxModelName(List<string> macList)
        {
            // Collects each model name once, in the order the MACs first produce it.
            List<string> list = new List<string>();

            RemoteDevice findData;

            //Mac에 해당하는 모델들을 리스트에 담는다.
            foreach (string mac in macList)
            {
                if ((deviceManager.GetDevice(mac, out findData, CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success))
                {
                    // Example: MACs for two logged-in DeviceIpcam2 cameras of model A and one of
                    // model B give the items A, B; a device that is logged out or uses another
                    // protocol adds nothing.
                    if (findData.LoginStatus == CommonEnum.DeviceLoginStatus.Ok && !list.Contains(findData.DeviceName))
                    {
                        if (findData.DeviceProtocol == CommonEnum.DeviceProtocolType.DeviceIpcam2)
                        {
                            list.Add(findData.DeviceName);
                        }
                    }
                }
            }
            foreach (string model in list)
            {
                comboBoxModelName.Items.Add(model.ToString());
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which filters the grid and loads
            // the palette controls; with no eligible device the combo box stays empty and the
            // method returns false.
            if (list.Count > 0)
            {
                comboBoxModelName.SelectedIndex = 0;
                return true;
            }

            return false;
        }

        /// <summary>
        ///  모델별 필터링 2023-05-09
        /// </summary>
        /// <param name="modelName"></param>
        private void GetListViewDevice(string modelName)
        {
            //아래 모델명 별로 필터링 하기 위한 코드
            this.GridView_Device.FilterDescriptors.Clear();
            // Holds a single equality filter on the Model column; the existing filters are cleared
            // first, so only the rows of the current model stay visible, and those visible rows
            // are the ones ChildRows returns to Apply and SetResultMessage.
            Telerik.WinControls.Data.CompositeFilterDescriptor filterGroupDescriptor = new Telerik.WinControls.Data.CompositeFilterDescriptor();

            filterGroupDescriptor.FilterDescriptors.Add(
                new Telerik.WinControls.Data.FilterDescriptor("Model", Telerik.WinControls.Data.FilterOperator.IsEqualTo, modelName));

            this.GridView_Device.FilterDescriptors.Add(filterGroupDescriptor);
        }

        /// <summary>
        /// 컨트롤 제어부 초기화 
        /// </summary>
        private void Contorl_Initailize()
        {
            //thermal 카메라의 경우에만 활성화 되어 있고
            comboBox_PaletteType.Items.Clear();
            // The palette list is emptied and both controls are disabled here;
            // UpdateGetAttributeImage enables them again based on what the chosen device supports.
            comboBox_PaletteType.Enabled = false;

            trackSensitivity.Enabled = false;
        }

        /// <summary>
        /// Builds the palette choices and sensitivity range from one device's cached attributes.
        /// The first item is a translated placeholder that Apply treats as no selection. A thermal
        /// channel adds the device's palette names and enables the combo box and Apply; a channel
        /// with variation sensitivity enables the slider, sets its range from the device's min and
        /// max, puts it at the min, and ends the loop. Example: min 1 and max 10 give a slider from
        /// 1 to 10 starting at 1.
        /// </summary>
        public void UpdateGetAttributeImage(RemoteDevice device, string resultMessage, object arg)
        {
            // Re-invokes this method through the parent control on the UI thread with the same
            // arguments, then returns so the rest only ever runs on that thread.
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject CallBack = UpdateGetAttributeImage;
                GridView_Device.Parent.Invoke(CallBack, new object[] { device, resultMessage, arg });
                return;
            }

            comboBox_PaletteType.Items.Clear();
            comboBox_PaletteType.Items.Add(MultilingualOperation.GetTransText("Select the palette type"));

            // 2023-05-28 수정 처리
            // channel 수에 상관없이 추가가능 한 color palette는 무조건 Thermal channel 값을 탐색하여 채워 줍니다.
            foreach (KeyValuePair<int, IP_Installer.Common.Attribute.AttributesImageGroup.ImageSupport> value in device.Attributes.Image.Support)
            {
                if (value.Value.ThermalFeatures == true)
                {
                    if (comboBox_PaletteType.Items.Contains(value.ToString()))
                    {
                        continue;
                    }
                    // The palette names come from the device's ThermalColorPalette attributes, not
                    // from the channel entry itself.
                    comboBox_PaletteType.Items.AddRange(device.ImageAttributes.ThermalColorPalette.PaletteType.ToArray());
                    comboBox_PaletteType.Enabled = true;
                    button_ApplyColorPalette.Enabled = true;
                }
                if (value.Value.ThermalVariationSensitivity == true)
                {
                    trackSensitivity.Enabled = true;
                    trackSensitivity.Minimum = device.ImageAttributes.ThermalColorPalette.MinthermalVariationSensitivity.Value;
                    trackSensitivity.Maximum = device.ImageAttributes.ThermalColorPalette.MaxthermalVariationSensitivity.Value;
                    trackSensitivity.Value = device.ImageAttributes.ThermalColorPalette.MinthermalVariationSensitivity.Value;
                    break;
                }
            }

            // A count of 1 means only the placeholder was added, meaning no thermal channel was
            // found, so the combo box and Apply are disabled.
            if (comboBox_PaletteType.Items.Count == 1)
            {
                comboBox_PaletteType.Enabled = false;
                button_ApplyColorPalette.Enabled = false;
            }

            // Shows the placeholder, so the user has to choose a palette before Apply sends
            // anything.
            comboBox_PaletteType.SelectedIndex = 0;

        }

        /// <summary>
        /// Receives each SetColorPalette reply. It writes the message into the matching checked
        /// row's Result cell; on "Success" it reads the palette back through CheckResult to verify
        /// it, and otherwise it marks the row failed at once.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject CallBack = UpdateResult;
                GridView_Device.Parent.Invoke(CallBack, new object[] { device, resultMessage, arg });
                return;
            }

            SetResultMessage(device, resultMessage);

            // An exact, case-sensitive match with "Success"; any other text counts as a failure.
            if (resultMessage.Equals("Success"))
            {
                device.GetColorPalette(CheckResult);
            }
            else
            {
                setTag(device, true);
            }

            // A log entry is written only when the device carries a non-empty description.
            if (!device.Description.Equals(""))
            {
                LogManager.LogManagerSingleton.Instance.WriteLog(device.DeviceName, device.Network.MacAddress, device.Network.IPAddress, device.Description, resultMessage);
            }
        }

        /// <summary>
        /// Second stage after the read-back: on success, setTag compares the device's values with
        /// the controls and setCurrentValue shows the new values; on failure, the row is forced to
        /// the failed state.
        /// </summary>
        public void CheckResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject CallBack = CheckResult;
                GridView_Device.Parent.Invoke(CallBack, new object[] { device, resultMessage, arg });
                return;
            }

            if (resultMessage.Equals("Success"))
            {
                setTag(device);
                setCurrentValue(device);
            }
            else
            {
                setTag(device, true);
            }
            if (!device.Description.Equals(""))
            {
                LogManager.LogManagerSingleton.Instance.WriteLog(device.DeviceName, device.Network.MacAddress, device.Network.IPAddress, device.Description, resultMessage);
            }
        }

        /// <summary>
        /// Takes the channel from the first thermal entry in the image support list and falls back
        /// to channel 0 when none is thermal. The sensitivity cell is overwritten only when that
        /// channel supports sensitivity; otherwise it keeps its earlier text.
        /// </summary>
        private void setCurrentValue(RemoteDevice device)
        {
            GridViewDataRowInfo row = GetRowByMac(GridView_Device, device.Network.MacAddress);
            if (row == null) return;

            int CHANNEL_ID = 0;
            bool bThermalSensitivity = false;

            foreach (KeyValuePair<int, IP_Installer.Common.Attribute.AttributesImageGroup.ImageSupport> value in _device.Attributes.Image.Support)
            {
                if (value.Value.ThermalFeatures == true)
                {
                    CHANNEL_ID = value.Key;
                    if (value.Value.ThermalVariationSensitivity != true) break;

                    bThermalSensitivity = value.Value.ThermalVariationSensitivity.Value;
                    break;
                }
            }

            if (row.Cells["colColorPalette"] != null)
            {
                row.Cells["colColorPalette"].Value = device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalColorPalette;
            }
            if (bThermalSensitivity && (row.Cells["colSensitivity"] != null))
            {
                row.Cells["colSensitivity"].Value = device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalVariationSensitivity;
            }
        }

        /// <summary>
        /// Walks only the visible rows, so a row hidden by the model filter or left unchecked never
        /// receives a result, even when its MAC matches.
        /// </summary>
        public void SetResultMessage(RemoteDevice device, string resultMessage)
        {
            foreach (GridViewRowInfo row in GridView_Device.ChildRows)
            {
                if (row.Cells["cbSelect"] != null && row.Cells["cbSelect"].Value != null && (bool)row.Cells["cbSelect"].Value)
                {
                    if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null && device.Network.MacAddress.Equals(row.Cells["MacAddress"].Value.ToString()))
                    {
                        if (row.Cells["colResult"] != null)
                        {
                            row.Cells["colResult"].Value = resultMessage;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every row, including rows the filter hides, so results from an earlier Apply
        /// disappear everywhere.
        /// </summary>
        public void ResetcolumnrResultText()
        {
            foreach (GridViewRowInfo row in GridView_Device.Rows)
            {
                // 결과에 대한 텍스트 값 초기화(이전 기록은 지우도록 한다.)
                if (row.Cells["colResult"] != null)
                {
                    row.Cells["colResult"].Value = "";
                }
            }
        }
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // 그리드 뷰에 있는 데이터 업데이트 ( 2023-05-02 추가 ) - 수집된 데이터 활용
        public void UpdateInfo(RemoteDevice device, string resultMessage, object arg)
        {
            // Callback for GetColorPalette: finds the row by MAC, picks the first thermal channel,
            // and copies its current palette and sensitivity, or "Not Supported" when the
            // sensitivity has no value. Exceptions are only written to the temp log, because this
            // runs from device callbacks with no caller to catch them.
            try
            {
                if (GridView_Device.InvokeRequired)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject CallBack = UpdateInfo;
                    GridView_Device.Parent.Invoke(CallBack, new object[] { device, resultMessage, arg });
                    return;
                }

                foreach (GridViewRowInfo row in GridView_Device.Rows)
                {
                    if ((row.Cells["MacAddress"] != null) && (row.Cells["MacAddress"].Value != null) && device.Network.MacAddress.Equals(row.Cells["MacAddress"].Value.ToString()))
                    {
                        int CHANNEL_ID = 0;
                        bool IS_THERMAL_CHANNEL = false;
                        foreach (KeyValuePair<int, IP_Installer.Common.Attribute.AttributesImageGroup.ImageSupport> value in device.Attributes.Image.Support)
                        {
                            if (value.Value.ThermalFeatures == true)
                            {
                                CHANNEL_ID = value.Key;
                                IS_THERMAL_CHANNEL = true;
                                break;
                            }
                        }
                        // A device with no thermal channel leaves its row unchanged and ends the
                        // search, so the "Not Supported" text from grid setup stays.
                        if (!IS_THERMAL_CHANNEL) break;

                        if (row.Cells["colColorPalette"] != null)
                        {
                            row.Cells["colColorPalette"].Value = device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalColorPalette;
                        }

                        if (row.Cells["colSensitivity"] == null) break;

                        if (device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalVariationSensitivity.HasValue)
                        {
                            row.Cells["colSensitivity"].Value = device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalVariationSensitivity;
                        }
                        else
                        {
                            row.Cells["colSensitivity"].Value = MultilingualOperation.GetTransText("Not Supported");
                        }

                        // Stops at the first row with this MAC.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][UpdateInfo][Exception] {1}", this.Name, e));
            }
        }

        //해당 폼 언어 변경 ( 2022-01-27 - 수정)
        private void TranslateFormLanguage()
        {
            // Replaces the English designer text with the translations for the current language.
            labelModelInfo.Text = MultilingualOperation.GetTransText("Model Name");
            lbColorPalette.Text = MultilingualOperation.GetTransText("Color Palette");
            lbSensitivity.Text = MultilingualOperation.GetTransText("Sensitivity");
            label1.Text = MultilingualOperation.GetTransText("Select the color preset for thermal camera's temperature information");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
            button_ApplyColorPalette.Text = MultilingualOperation.GetTransText("Apply");

            groupBoxColorPalette.Text = MultilingualOperation.GetTransText("Color Palette");
            this.Text = MultilingualOperation.GetTransText("Color Palette");
        }

        /// <summary>
        /// 컬러팔레트 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_ApplyColorPalette_Click(object sender, EventArgs e)
        {
            // 2023-05-18 - 결과 메시지 초기화
            ResetcolumnrResultText();
            // For each visible, checked row whose device is found, builds one request from the
            // controls. If the device lists image support entries, the first thermal channel is
            // targeted, and its sensitivity is sent only when that channel supports it. With no
            // support entries, each AbleChannel is targeted, and with no AbleChannel either,
            // channel "0" is. Example: support {0: not thermal, 1: thermal without sensitivity}
            // gives one call for channel "1" with the sensitivity set to null.
            IP_Installer.Device.RemoteDevice device;

            foreach (GridViewRowInfo row in GridView_Device.ChildRows)
            {
                if ((row.Cells["colResult"] != null) && (row.Cells["cbSelect"] != null) && (row.Cells["cbSelect"].Value != null) && (row.Cells["MacAddress"] != null) && (row.Cells["MacAddress"].Value != null))
                {
                    // Cleared again per row, so only replies from this Apply show up.
                    row.Cells["colResult"].Value = "";
                    if ((bool)row.Cells["cbSelect"].Value == true)
                    {
                        if (deviceManager.GetDevice(row.Cells["MacAddress"].Value.ToString(), out device, CommonEnum.FormType.VideoSetup).Equals(IDeviceFunction.FunctionErrorCode.Success))
                        {
                            // The placeholder is recognized by comparing with the same translated
                            // text that UpdateGetAttributeImage adds. Because the combo box cannot
                            // change during the loop, the first checked row that reaches this
                            // check returns before any request is sent.
                            if (comboBox_PaletteType.SelectedItem != null && !comboBox_PaletteType.SelectedItem.ToString().Equals(MultilingualOperation.GetTransText("Select the palette type")))
                            {
                                ThermalObject thermalObject = new ThermalObject();
                                thermalObject.ThermalColorPalette = comboBox_PaletteType.SelectedItem.ToString();
                                // The slider value is sent even when the slider is disabled; only
                                // the thermal support branch below sets it to null.
                                thermalObject.ThermalVariationSensitivity = trackSensitivity.Value;
                                DelegateCallback3RemoteDeviceAndStringAndObject CallBack = UpdateResult;
                                // With support entries present but none marked thermal, no request
                                // is sent and the row's result stays empty.
                                if (device.Attributes.Image.Support.Count != 0)
                                {
                                    foreach (KeyValuePair<int, IP_Installer.Common.Attribute.AttributesImageGroup.ImageSupport> value in device.Attributes.Image.Support)
                                    {
                                        if (value.Value.ThermalFeatures == true)
                                        {
                                            if (value.Value.ThermalVariationSensitivity == true)
                                            {
                                                device.SetColorPalette(thermalObject, value.Key.ToString(), CallBack);
                                                break;
                                            }
                                            else
                                            {
                                                thermalObject.ThermalVariationSensitivity = null;
                                                device.SetColorPalette(thermalObject, value.Key.ToString(), CallBack);
                                                break;
                                            }
                                        }
                                    }
                                }
                                else if ((device.ImageAttributes.ThermalColorPalette.AbleChannel != null) && (device.ImageAttributes.ThermalColorPalette.AbleChannel.Count > 0))
                                {
                                    // One request per listed channel, each replying to
                                    // UpdateResult, so the row shows whichever reply arrives last.
                                    foreach (var ableChannel in device.ImageAttributes.ThermalColorPalette.AbleChannel)
                                    {
                                        device.SetColorPalette(thermalObject, ableChannel.ToString(), CallBack);
                                    }
                                }
                                else
                                {
                                    // Channel "0" is the last fallback when the device lists
                                    // neither support entries nor able channels.
                                    device.SetColorPalette(thermalObject, "0", CallBack);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please select the color palette", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }
            }
        }

        //2023-05-09 추가 
        private void setTag(RemoteDevice device, bool forceFail = false)
        {
            // Records in the row Tag whether the device now matches the controls. Example: the
            // combo box shows X and the device reports Y, so SetColorPalette becomes false and the
            // palette cell turns red and bold. forceFail sets both flags to false, whatever was
            // compared.
            GridViewDataRowInfo row = GetRowByMac(GridView_Device, device.Network.MacAddress);
            if (row == null) return;

            // Any existing Tag is reused, so a flag from an earlier call survives when the device
            // reports no value for it this time.
            ThermalFeatures thermalFeatures = row.Tag == null ? new ThermalFeatures() : row.Tag as ThermalFeatures;
            int CHANNEL_ID = 0;

            foreach (KeyValuePair<int, IP_Installer.Common.Attribute.AttributesImageGroup.ImageSupport> value in device.Attributes.Image.Support)
            {
                if (value.Value.ThermalFeatures == true)
                {
                    CHANNEL_ID = value.Key;
                    break;
                }
            }

            // An empty palette string, or no selected item, leaves the palette flag as it was.
            if ((device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalColorPalette != "") && (comboBox_PaletteType.SelectedItem != null))
            {
                thermalFeatures.SetColorPalette = comboBox_PaletteType.SelectedItem.ToString() == device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalColorPalette;
            }
            if (device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalVariationSensitivity != null)
            {
                // Compares the slider's int with the device's nullable value, which has already
                // been checked to be non-null.
                thermalFeatures.SetSensitivity = trackSensitivity.Value == device.Channel[CHANNEL_ID].CamSetup.Thermal.ThermalVariationSensitivity;
            }
            if (forceFail)
            {
                thermalFeatures.SetColorPalette = false;
                thermalFeatures.SetSensitivity = false;
            }

            row.Tag = thermalFeatures;
        }

        /// <summary>
        /// Searches all rows, including hidden ones, and returns the first whose MAC cell equals
        /// the given string; it returns null when none does, and callers then return without
        /// changes.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo dataInfo in gridView.Rows)
            {
                if (dataInfo.Cells["MacAddress"] != null && dataInfo.Cells["MacAddress"].Value != null && dataInfo.Cells["MacAddress"].Value.Equals(mac))
                {
                    return dataInfo;
                }
            }
            return null;
        }

        private void ColorPaletteForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// 모델명 변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxModelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null sender ends the handler before anything is reset.
            if (sender == null) return;

            Contorl_Initailize();

            // The foreach stops at the first logged-in device whose DeviceName equals the chosen
            // model, leaving it in _device; if none matches, _device and result come from the last
            // MAC looked up.
            IP_Installer.Device.IDeviceFunction.FunctionErrorCode result = IDeviceFunction.FunctionErrorCode.Success;
            string modelName = this.comboBoxModelName.SelectedItem.ToString();
            do
            {
                //그리드뷰에 표시할 장치 1개 가져 옴
                foreach (string mac in _macList)
                {
                    result = deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.VideoSetup);
                    if (result.Equals(IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) && _device.DeviceName.Equals(modelName))
                        {
                            break;
                        }
                    }
                }
                // After a successful lookup, the grid is filtered to the model, the palette
                // controls are loaded from _device with a fixed "Success" message, and the do loop
                // ends.
                if (result == IDeviceFunction.FunctionErrorCode.Success)
                {
                    this.GridView_Device.Enabled = true;

                    //그리드 뷰에서 필터링
                    GetListViewDevice(modelName);

                    //해당 장비 정보로 Attribute 표시, 수신한 정보를 표현하는 역할을 수행
                    UpdateGetAttributeImage(_device, "Success", null);

                    break;
                }
            }
            while (_device != null);

        }

        /// <summary>
        /// Grid cells are reused as rows scroll, so local styles are reset each time before a new
        /// one is applied. The palette cell is drawn red and bold only when its row Tag has
        /// SetColorPalette set to false; null or true keeps the default look.
        /// </summary>
        private void GridView_Device_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement.ColumnInfo.Name == "colColorPalette")
            {
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                ThermalFeatures user = GridView_Device.Rows[e.RowIndex].Tag as ThermalFeatures;
                if (user != null)
                {
                    if ((user.SetColorPalette != null) && (user.SetColorPalette == false))
                    {
                        e.CellElement.ForeColor = System.Drawing.Color.Red;
                        Font defaultFont = e.CellElement.Font;
                        e.CellElement.Font = new Font(defaultFont.FontFamily, defaultFont.Size, FontStyle.Bold);
                    }
                }
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
            }
        }

        /// <summary>
        /// Per-row verification flags kept in the row Tag: null means not checked yet, true means
        /// matched, false means a mismatch or a failed request. CellFormatting reads
        /// SetColorPalette.
        /// </summary>
        public class ThermalFeatures
        {
            public bool? SetColorPalette { get; set; }
            public bool? SetSensitivity { get; set; }
        }

        /// <summary>
        /// Shows the slider's number next to it, such as "5" when the thumb sits at 5.
        /// </summary>
        private void trackSensitivity_ValueChanged(object sender, EventArgs e)
        {
            lbSensitivityLevel.Text = trackSensitivity.Value.ToString();
        }
    }
}
