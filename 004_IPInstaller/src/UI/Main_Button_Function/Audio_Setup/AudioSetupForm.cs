/*
 * Lets the user push one set of audio-in and audio-out settings to many camera devices at once,
 * and shows each device's current values and outcome in a grid. The constructor builds one grid
 * row per logged-in device from the MAC list and fills the model combo; selecting a model filters
 * the grid and loads that model's attribute ranges into the editors. It then asks every logged-in
 * device for its current audio input and output so the rows show live values. Apply copies the
 * editors into two shared request objects and sends audio input to each checked, visible row, and
 * each input reply either sends the output settings or records the result directly. Once both
 * results are known, SetResultMessage counts success or failure and tags the cells with the
 * requested values, which cell formatting compares against the refreshed values to draw
 * differences in red bold. Device callbacks can arrive on other threads, so they re-invoke
 * themselves on the UI thread before touching controls.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
#endregion

///  IP Installer UI Namespace
namespace IP_Installer.UI.Main_Button_Function.Audio_Setup
{
    /// <summary>
    /// Description of AudioSetupForm.
    /// </summary>
    public partial class AudioSetupForm : System.Windows.Forms.Form
    {
        #region define field
        private ImageList _imageList = new ImageList();
        /// <summary>
        /// Shared "current device" slot: the grid build leaves it on the last device it read, and
        /// the model change leaves it on the first logged-in device of the chosen model. The codec
        /// handler reads its bitrate list from whatever device is stored here.
        /// </summary>
        private Device.RemoteDevice _device;
        /// <summary>
        /// Single shared device registry; every lookup in this form goes through GetDevice by MAC
        /// address.
        /// </summary>
        private Device.DeviceManagerSingleton deviceManager = Device.DeviceManagerSingleton.Instance;
        /// <summary>
        /// Request objects reused across Apply clicks: a combo with no selection leaves the value
        /// from the previous click in place. SetResultMessage copies their fields into cell tags
        /// for the mismatch highlighting.
        /// </summary>
        private Common.AudioInputData setAudioInput = new Common.AudioInputData();
        private Common.AudioOutputData setAudioOutput = new Common.AudioOutputData();

        /// <summary>
        /// Names compared against codec strings through ToString, so the device's codec names must
        /// match these spellings exactly (for example "G711") to get a filtered bitrate list.
        /// </summary>
        private enum AudioEncodingType
        {
            G711,
            G726,
            AAC,
            OPUS
        }

        /// <summary>
        /// MAC addresses handed in by the caller; every device lookup in this form starts from this
        /// list.
        /// </summary>
        private List<string> _macList;

        /// <summary>
        /// Per-Apply outcome strings keyed by MAC address; both are cleared at the start of each
        /// Apply, and a MAC is expected to be added once to each per round, since Dictionary.Add
        /// throws on a duplicate key.
        /// </summary>
        private Dictionary<string, string> audioInResult = new Dictionary<string, string>();
        private Dictionary<string, string> audioOutResult = new Dictionary<string, string>();

        /// <summary>
        /// Counters for the status strip; success and fail are reset on Apply, while totalCount is
        /// set to the number of visible rows.
        /// </summary>
        private int totalCount = 0;
        private int successCount = 0;
        private int failCount = 0;

        #endregion

        #region Constructors
        /// <summary>
        /// The steps must run in this order: _macList is read by both the grid build and the model
        /// fill, and the grid rows must exist before the model combo selects its first item,
        /// because that selection filters the grid.
        /// </summary>
        public AudioSetupForm(List<string> macList)
        {
            InitializeComponent();

            try
            {
                // Kept by reference; the list is not copied.
                _macList = macList;

                TranslateFormLanguage();

                // Adds the columns and one row per logged-in device, and leaves _device on the
                // last device it read.
                InitProfileGridView(this.GridView_Device);
                // Selecting index 0 inside this call raises ComboBoxModelNameSelectedIndexChanged
                // at once, which filters the grid and fills the editors before the constructor
                // goes on.
                AddComboBoxModelName(_macList);

                // Shows zero counts at start; the same three-part format is rebuilt by
                // SetResultMessage and ButtonApplyClick.
                toolStripState.Text = String.Format("{0} : {1}, {2} : {3}, {4} : {5}",
                               MultiLanguage.MultilingualOperation.GetTransText("Total"), totalCount,
                               MultiLanguage.MultilingualOperation.GetTransText("Success"), successCount,
                               MultiLanguage.MultilingualOperation.GetTransText("Fail"), failCount);

                // Starts the asynchronous read of current values; the grid cells stay empty until
                // the UpdateAudioInfo callbacks fill them.
                GetAudioInfo();

            }
            catch (Exception ex)
            {
                // Any failure during setup is shown in a box and the form stays open, possibly
                // with an empty grid or empty editors.
                MessageBox.Show(ex.Message, MultiLanguage.MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        //device modelname에 맞는 모든 장비 초기화
        private void GetAudioInfo()
        {
            // Sends a read request to each device in the MAC list whose lookup succeeds and which
            // is logged in; replies go to UpdateInfo, which chains the output read and then
            // UpdateAudioInfo.
            Device.RemoteDevice device;
            foreach (string mac in _macList)
            {
                //디바이스 조회
                Device.IDeviceFunction.FunctionErrorCode errorCode = deviceManager.GetDevice(mac, out device, CommonEnum.FormType.All);

                // Devices that are not found or not logged in are skipped silently, so their rows
                // (if any) keep empty audio cells.
                if (errorCode.Equals(Device.IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                    {
                        Task.Delay(200);
                        // UpdateInfo receives the input reply and then requests the output
                        // settings, so one row is refreshed only after both reads return.
                        Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateInfo);
                        device.GetMediaAudioInput(deviceCallback);
                    }

                }


            }
        }
        /// <summary>
        /// Re-reads one device after an Apply, so its row shows what the device now reports rather
        /// than what was requested.
        /// </summary>
        private void GetAudioInfo(Device.RemoteDevice device)
        {
            Console.WriteLine(String.Format("[TESTGET][{0}]", device.LoginStatus));
            Task.Delay(200);
            Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateInfo);
            device.GetMediaAudioInput(deviceCallback);
        }

        #region Control initialize
        //그리드뷰 세팅 
        private void InitProfileGridView(RadGridView gridView)
        {
            // Column names added here are the keys used by every cell lookup in this form;
            // renaming one needs the same change in all the Cells[...] strings and the column
            // groups.
            try
            {
                // 체크박스 컬럼
                gridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn()
                {
                    Name = "cbSelect",
                    HeaderText = "",
                    MinWidth = 30,
                    MaxWidth = 30,
                    EnableHeaderCheckBox = true
                });

                // 장비 이름 (숨김)
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colName",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Name"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true,
                    IsVisible = false
                });

                // Mac Address
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "MacAddress",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("MAC Address"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = false,
                    ReadOnly = true
                });

                // 모델명
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "Model",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Model"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 100
                });

                // IP Address
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "IpAddress",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("IP Address"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 90,
                    AllowResize = false,
                    ReadOnly = true
                });

                // The six audio columns (source, codec, bitrate, gain, out-enable, out-gain) hold
                // read-back values as text; their Tag carries the requested value after an Apply.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colSource",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Source"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 80
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colCodec",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Codec"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 65
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colBitrate",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Bitrate"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 65
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colGain",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Gain"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 65
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colAudioOutEnable",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Enable"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 65
                });

                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colAudioOutGain",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Gain"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    ReadOnly = true,
                    Width = 65
                });

                // colResult doubles as the gate for highlighting: cell formatting only compares
                // values while this cell is non-empty.
                gridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn()
                {
                    Name = "colResult",
                    HeaderText = MultiLanguage.MultilingualOperation.GetTransText("Result"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 67,
                    AllowResize = false,
                    ReadOnly = true
                });

                // Fill mode spreads the total grid width over the columns, so the Width values act
                // as proportions rather than fixed pixels.
                gridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
                gridView.MultiSelect = false; // 여러 로우를 선택할 수 있는 기능. true = 선택 가능
                gridView.AllowCellContextMenu = true; // 우 클릭 시 기능 노출을 허용. 셀 값복사와 같은 기능.
                gridView.AllowColumnHeaderContextMenu = false; // 그리드 뷰 헤더 우 클릭 시 기능 노출을 허용.
                gridView.ShowFilteringRow = false; // 필터 기능을 사용하기 위한 설정. 한 라인 생성해서 표시된다.
                // The header height is only set if the table element already exists.
                if (gridView.TableElement != null)
                {
                    gridView.TableElement.TableHeaderHeight = 40; // 그리드뷰 헤더 행의 높이
                }
                // Result text can be longer than its narrow column, so the full text is offered as
                // a tooltip.
                gridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded;

                // Only devices found in the registry and logged in get a row; all other MACs are
                // left out of the grid entirely, so later loops over the rows never see them.
                foreach (string mac in _macList)
                {
                    //디바이스 조회
                    Device.IDeviceFunction.FunctionErrorCode errorCode = deviceManager.GetDevice(mac, out _device, CommonEnum.FormType.All);

                    if (errorCode.Equals(Device.IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                        {
                            Console.WriteLine(_device.Network.IPAddress + " ::: Channel : " + _device.Channel.Count);
                            // The row is created against this form's grid even though the columns
                            // were added through the gridView parameter; the constructor passes
                            // the same grid.
                            GridViewDataRowInfo dataRow = new GridViewDataRowInfo(this.GridView_Device.MasterView);
                            if (dataRow.Cells["cbSelect"] != null)
                            {
                                // Rows start checked, so Apply targets every visible device unless
                                // the user unticks it.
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
                            // Audio cells start as empty strings rather than null so later
                            // ToString and Equals calls on them have a value to work with.
                            if (dataRow.Cells["colSource"] != null)
                            {
                                dataRow.Cells["colSource"].Value = "";
                            }
                            if (dataRow.Cells["colCodec"] != null)
                            {
                                dataRow.Cells["colCodec"].Value = "";
                            }
                            if (dataRow.Cells["colGain"] != null)
                            {
                                dataRow.Cells["colGain"].Value = "";
                            }
                            if (dataRow.Cells["colBitrate"] != null)
                            {
                                dataRow.Cells["colBitrate"].Value = "";
                            }
                            if (dataRow.Cells["colAudioOutEnable"] != null)
                            {
                                dataRow.Cells["colAudioOutEnable"].Value = "";
                            }
                            if (dataRow.Cells["colAudioOutGain"] != null)
                            {
                                dataRow.Cells["colAudioOutGain"].Value = "";
                            }
                            if (dataRow.Cells["colResult"] != null)
                            {
                                // An empty result keeps cell formatting from highlighting anything
                                // until an Apply has produced a result for the row.
                                dataRow.Cells["colResult"].Value = "";
                            }
                            // Rows are added in MAC-list order; duplicate MACs in the list would
                            // produce duplicate rows.
                            gridView.Rows.Add(dataRow);

                        }

                    }

                }

                #region GridViewDefinition
                // create instance of ColumnGroupsViewDefinition
                ColumnGroupsViewDefinition viewDefinition = new ColumnGroupsViewDefinition();

                // Four header groups are stacked over the columns. The Model column is not placed
                // in any group, yet GetListViewDevice still filters on its value.
                viewDefinition.ColumnGroups.Add(new GridViewColumnGroup((MultiLanguage.MultilingualOperation.GetTransText("Device Information")), "DeviceInfo"));
                if (viewDefinition.ColumnGroups["DeviceInfo"] != null)
                {
                    viewDefinition.ColumnGroups["DeviceInfo"].Rows.Add(new GridViewColumnGroupRow());
                    viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("cbSelect");
                    viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("colName");
                    viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("MacAddress");
                    viewDefinition.ColumnGroups["DeviceInfo"].Rows[0].ColumnNames.Add("IpAddress");
                }

                viewDefinition.ColumnGroups.Add(new GridViewColumnGroup((MultiLanguage.MultilingualOperation.GetTransText("Audio in")), "AudioIn"));
                if (viewDefinition.ColumnGroups["AudioIn"] != null)
                {
                    viewDefinition.ColumnGroups["AudioIn"].Rows.Add(new GridViewColumnGroupRow());
                    viewDefinition.ColumnGroups["AudioIn"].Rows[0].ColumnNames.Add("colSource");
                    viewDefinition.ColumnGroups["AudioIn"].Rows[0].ColumnNames.Add("colCodec");
                    viewDefinition.ColumnGroups["AudioIn"].Rows[0].ColumnNames.Add("colBitrate");
                    viewDefinition.ColumnGroups["AudioIn"].Rows[0].ColumnNames.Add("colGain");
                }

                viewDefinition.ColumnGroups.Add(new GridViewColumnGroup((MultiLanguage.MultilingualOperation.GetTransText("Audio out")), "AudioOut"));
                if (viewDefinition.ColumnGroups["AudioOut"] != null)
                {
                    viewDefinition.ColumnGroups["AudioOut"].Rows.Add(new GridViewColumnGroupRow());
                    viewDefinition.ColumnGroups["AudioOut"].Rows[0].ColumnNames.Add("colAudioOutEnable");
                    viewDefinition.ColumnGroups["AudioOut"].Rows[0].ColumnNames.Add("colAudioOutGain");
                }

                viewDefinition.ColumnGroups.Add(new GridViewColumnGroup((MultiLanguage.MultilingualOperation.GetTransText("Result")), "Result"));
                if (viewDefinition.ColumnGroups["Result"] != null)
                {
                    viewDefinition.ColumnGroups["Result"].Rows.Add(new GridViewColumnGroupRow());
                    viewDefinition.ColumnGroups["Result"].Rows[0].ColumnNames.Add("colResult");
                }
                #endregion

                // Applying the view definition last means the groups refer to columns that already
                // exist.
                gridView.ViewDefinition = viewDefinition;

            }
            catch (Exception ex)
            {
                // Logs and rethrows, so the constructor's catch shows the message to the user.
                Console.WriteLine(ex.Message);
                throw;
            }

        }


        /// <summary>
        /// Tooltips are only supplied for result cells that hold a value; other cells get none.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, Telerik.WinControls.ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement element = sender as GridDataCellElement;
            if (element != null && element.ColumnInfo.Name == "colResult")
            {
                if (element.Value != null)
                {
                    e.ToolTipText = element.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Clears the editor lists and turns every editor off before a model's attributes are
        /// loaded. The channel and model combos are left as they are.
        /// </summary>
        private void Contorl_Initailize()
        {
            this.comboBoxSource.Items.Clear();
            this.comboBoxCodec.Items.Clear();
            this.comboBoxBitrate.Items.Clear();
            this.comboBoxAudioInGain.Items.Clear();
            this.comboBoxAudioOutGain.Items.Clear();
            // Checking On raises RadioButtonEnableOnCheckedChanged, which enables the out-gain
            // combo; DisableControl must run after this to turn it off again.
            this.radioButtonEnableOn.Checked = true;
            this.checkBoxApplyPower.Checked = true;

            DisableControl();
        }

        //조회된 모델명을 리스트에 추가
        private bool AddComboBoxModelName(List<string> macList)
        {

            // Collects each distinct model name once, in first-seen MAC order.
            List<string> modelNameList = new List<string>();

            Device.RemoteDevice device;
            foreach (string mac in macList)
            {
                Device.IDeviceFunction.FunctionErrorCode errCode = deviceManager.GetDevice(mac, out device, CommonEnum.FormType.VideoSetup);
                if (errCode == Device.IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                    {
                        // The duplicate check runs before the protocol check, so a name already
                        // listed is skipped without being looked at again.
                        if (modelNameList.Contains(device.DeviceName))
                        {
                            continue;
                        }
                        // Only devices of this one protocol type contribute a model name; other
                        // logged-in devices still have grid rows but can never be selected through
                        // the model combo.
                        if (device.DeviceProtocol.Equals(CommonEnum.DeviceProtocolType.DeviceIpcam2))
                        {
                            modelNameList.Add(device.DeviceName);
                        }

                    }

                }

            }
            foreach (string modelName in modelNameList)
            {
                // The combo holds names in the order collected; with none collected it stays empty
                // and no model handler runs.
                comboBoxModelName.Items.Add(modelName.ToString());
            }
            if (modelNameList.Count > 0)
            {
                // Triggers ComboBoxModelNameSelectedIndexChanged for the first model; returns
                // false when no eligible device exists.
                comboBoxModelName.SelectedIndex = 0;
                return true;
            }
            return false;

        }

        //모델명에 맞는 그리드뷰 목록 필터
        private void GetListViewDevice(string modelName)
        {
            // Replacing all filters means only one model is ever shown; the previous model's rows
            // are hidden, not removed.
            this.GridView_Device.FilterDescriptors.Clear();

            CompositeFilterDescriptor compositeFilterDes = new CompositeFilterDescriptor();
            // Matches the Model cell exactly, so a device whose name differs only in case or
            // spacing is hidden.
            compositeFilterDes.FilterDescriptors.Add(new FilterDescriptor("Model", FilterOperator.IsEqualTo, modelName));

            this.GridView_Device.FilterDescriptors.Add(compositeFilterDes);
        }

        /// <summary>
        /// 결과 설정
        /// </summary>
        /// <param name="device"></param>
        /// <param name="resultMessage"></param>
        public void SetResultMessage(Device.RemoteDevice device, string resultMessage)
        {
            // ChildRows holds only the rows left after filtering, so devices of other models are
            // never updated here.
            foreach (GridViewRowInfo item in this.GridView_Device.ChildRows)
            {
                try
                {
                    // Only checked rows are considered; the cast assumes the checkbox cell holds a
                    // bool.
                    if (item.Cells["cbSelect"] != null && item.Cells["cbSelect"].Value != null
                      && item.Cells["colResult"] != null && (bool)item.Cells["cbSelect"].Value)
                    {
                        // The row is found by MAC address text; the device's MAC string must match
                        // the grid value exactly.
                        if (item.Cells["MacAddress"] != null && item.Cells["MacAddress"].Value != null
                            && device.Network.MacAddress.Equals(item.Cells["MacAddress"].Value.ToString()))
                        {
                            string audioInR = "";
                            string audioOutR = "";

                            // A result is written only when both input and output outcomes are
                            // recorded for this MAC; otherwise only the tags below are set.
                            if (audioInResult.TryGetValue(device.Network.MacAddress, out audioInR) && audioOutResult.TryGetValue(device.Network.MacAddress, out audioOutR))
                            {
                                Console.WriteLine("[" + device.Network.IPAddress + "][" + audioInR + "][" + audioOutR + "]");
                                // Equal outcomes are shown as the translated outcome text and
                                // counted once. Example: "Success" and "Success" adds one to
                                // successCount; "Fail" and "Fail" adds one to failCount.
                                if (audioInR == audioOutR)
                                {
                                    item.Cells["colResult"].Value = MultiLanguage.MultilingualOperation.GetTransText(audioInR);
                                    if (audioInR.Equals("Fail"))
                                    {
                                        failCount++;
                                    }
                                    else
                                    {
                                        successCount++;
                                    }
                                }
                                else if (audioInR != audioOutR)
                                {
                                    // Mixed outcomes count as a failure; the tag keeps both
                                    // strings, for example "Success,Fail" when input succeeded and
                                    // output failed.
                                    item.Cells["colResult"].Value = "Partial Fail";
                                    item.Cells["colResult"].Tag = audioInR + "," + audioOutR;

                                    failCount++;
                                }

                            }

                            // These tags are the values that were sent. Cell formatting compares
                            // each refreshed cell value against its tag and marks differences.
                            item.Cells["colSource"].Tag = setAudioInput.Source;
                            item.Cells["colCodec"].Tag = setAudioInput.Codec;
                            item.Cells["colGain"].Tag = setAudioInput.Gain;
                            item.Cells["colBitrate"].Tag = setAudioInput.Bitrate;
                            item.Cells["colAudioOutEnable"].Tag = setAudioOutput.Enable;
                            item.Cells["colAudioOutGain"].Tag = setAudioOutput.Gain;
                            // Stops at the first matching row, so a duplicate row for the same MAC
                            // is never updated.
                            break;

                        }

                    }
                }
                catch (Exception ex)
                {
                    // A bad row is logged and the loop goes on to the next row.
                    LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][{1}] SetResultMessage Fail\n{2}", this.Name, device.Network.IPAddress, ex));
                }

            }

            // Rewritten after every reply, so the counts grow as devices answer.
            toolStripState.Text = String.Format("{0} : {1}, {2} : {3}, {4} : {5}",
                                                                       MultiLanguage.MultilingualOperation.GetTransText("Total"), totalCount,
                                                                       MultiLanguage.MultilingualOperation.GetTransText("Success"), successCount,
                                                                       MultiLanguage.MultilingualOperation.GetTransText("Fail"), failCount);


        }

        public void ResetcolumnrResultText()
        {
        }

        /// <summary>
        /// Clearing the tags switches off the mismatch highlight, since cell formatting needs a
        /// non-null tag before it compares anything.
        /// </summary>
        public void InitColumnTag()
        {
            foreach (GridViewRowInfo item in this.GridView_Device.ChildRows)
            {
                // Only the six audio cells carry tags; colResult's tag from a partial failure is
                // left in place.
                if (item.Cells["colSource"] != null) { item.Cells["colSource"].Tag = null; }
                if (item.Cells["colCodec"] != null) { item.Cells["colCodec"].Tag = null; }
                if (item.Cells["colGain"] != null) { item.Cells["colGain"].Tag = null; }
                if (item.Cells["colBitrate"] != null) { item.Cells["colBitrate"].Tag = null; }
                if (item.Cells["colAudioOutEnable"] != null) { item.Cells["colAudioOutEnable"].Tag = null; }
                if (item.Cells["colAudioOutGain"] != null) { item.Cells["colAudioOutGain"].Tag = null; }



            }

        }

        #endregion

        #region Control Event

        /// <summary>
        /// Turns off every audio editor. Each is turned back on only when a device's attributes
        /// show it is supported.
        /// </summary>
        private void DisableControl()
        {
            this.comboBoxSource.Enabled = false;
            this.comboBoxCodec.Enabled = false;
            this.comboBoxBitrate.Enabled = false;
            this.comboBoxAudioInGain.Enabled = false;
            this.checkBoxApplyPower.Enabled = false;
            this.comboBoxAudioOutGain.Enabled = false;
            this.radioButtonEnableOn.Enabled = false;
            this.radioButtonEnableOff.Enabled = false;
        }

        /// <summary>
        /// Copies the current editor selections into channel 0 of the device held in _device. A
        /// combo with items but no selection would throw on SelectedItem.ToString.
        /// </summary>
        private void SetAudioData(ref Device.RemoteDevice device)
        {
            //device에 셋팅
            if (this.comboBoxSource.Items.Count > 0)
            {
                _device.Channel[0].AudioSetup.AudioInput.Source = this.comboBoxSource.SelectedItem.ToString();
            }

            if (this.comboBoxCodec.Items.Count > 0)
            {
                _device.Channel[0].AudioSetup.AudioInput.EncodingType = this.comboBoxCodec.SelectedItem.ToString();
            }

            if (this.comboBoxBitrate.Items.Count > 0)
            {
                // Bitrate and gain items are parsed back to integers; a non-numeric item throws a
                // FormatException.
                _device.Channel[0].AudioSetup.AudioInput.Bitrate = Convert.ToInt32(this.comboBoxBitrate.SelectedItem.ToString());
            }
            if (this.comboBoxAudioInGain.Items.Count > 0)
            {
                _device.Channel[0].AudioSetup.AudioInput.Gain = Convert.ToInt32(this.comboBoxAudioInGain.SelectedItem.ToString());
            }

            // The mic power flag is only written when the checkbox is enabled, that is when the
            // external microphone source is selected.
            if (this.checkBoxApplyPower.Enabled)
            {
                _device.Channel[0].AudioSetup.AudioInput.PowerOnExternalMIC = this.checkBoxApplyPower.Checked;
            }

            // With output switched off, the output gain is forced to 0 instead of using the combo.
            if (this.radioButtonEnableOn.Checked)
            {
                _device.Channel[0].AudioSetup.AudioOutput.Enable = true;

                if (this.comboBoxAudioOutGain.Items.Count > 0)
                {
                    _device.Channel[0].AudioSetup.AudioOutput.Gain = Convert.ToInt32(this.comboBoxAudioOutGain.SelectedItem.ToString());
                }

            }
            else
            {
                _device.Channel[0].AudioSetup.AudioOutput.Enable = false;
                _device.Channel[0].AudioSetup.AudioOutput.Gain = 0;
            }
        }

        //source selected change
        private void ComboBoxSourceSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a null sender is filtered out; a cleared list with no selected item is not
            // checked here.
            if (sender == null)
            {
                return;
            }
            // Only this exact source string enables the microphone power option; every other
            // source disables it.
            if (this.comboBoxSource.SelectedItem.ToString().Equals("ExternalMIC"))
            {
                this.checkBoxApplyPower.Enabled = true;

            }
            else
            {
                this.checkBoxApplyPower.Enabled = false;

            }

        }

        //codec selected change
        private void ComboBoxCodecSelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the bitrate list whenever the codec changes, from the bitrates that the
            // _device attributes list.
            if (sender == null)
            {
                return;
            }
            // The combo is cleared and enabled first; the G711 branch disables it again once its
            // single rate is found.
            this.comboBoxBitrate.Items.Clear();
            string item = this.comboBoxCodec.SelectedItem.ToString();
            this.comboBoxBitrate.Enabled = true;


            // Each codec keeps a different subset. G711 keeps only "64000" and locks the combo;
            // G726 keeps every rate except "64000" and "48000"; AAC keeps only "48000"; OPUS keeps
            // only "64000". Any other codec name keeps nothing.
            foreach (string bitrate in _device.MediaAttributes.AudioInput.Bitrate)
            {
                // For G711 the loop stops at the first "64000"; if the device lists no such rate,
                // the combo stays enabled and empty.
                if (item.Equals(AudioEncodingType.G711.ToString()))
                {
                    if (!bitrate.Equals("64000"))
                    {
                        continue;
                    }
                    else
                    {
                        this.comboBoxBitrate.Enabled = false;
                        this.comboBoxBitrate.Items.Add(bitrate);
                        break;
                    }
                }
                else if (item.Equals(AudioEncodingType.G726.ToString()))
                {
                    // Example: a device listing 16000, 24000, 32000, 40000, 48000 and 64000 gives
                    // G726 the four rates 16000 to 40000, and 40000 is selected afterwards.
                    if (!bitrate.Equals("64000") && !bitrate.Equals("48000"))
                    {
                        this.comboBoxBitrate.Items.Add(bitrate);
                    }
                }
                else if (item.Equals(AudioEncodingType.AAC.ToString()))
                {
                    // AAC and OPUS keep the list enabled even though it can hold at most one item
                    // per matching entry.
                    if (bitrate.Equals("48000"))
                    {
                        this.comboBoxBitrate.Items.Add(bitrate);
                    }
                }
                else if (item.Equals(AudioEncodingType.OPUS.ToString()))
                {
                    if (bitrate.Equals("64000"))
                    {
                        this.comboBoxBitrate.Items.Add(bitrate);
                    }
                }

            }
            // Picks the last item, which is the highest rate when the device lists rates in
            // ascending order; an empty list gives -1 and leaves nothing selected.
            this.comboBoxBitrate.SelectedIndex = this.comboBoxBitrate.Items.Count - 1;


        }

        // modelname selected change > setting initailize, check Grid, rewmove device control
        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            // Resets everything tied to the previous model, then loads the attributes of one
            // device of the newly chosen model.
            if (sender == null)
            {
                return;
            }

            // Tags are cleared first so no row keeps a highlight from results of the previous
            // model.
            InitColumnTag();
            // The editors are emptied before UpdateAttributeAudioIn adds items, otherwise the new
            // ranges would be appended to the old ones.
            Contorl_Initailize();

            //group Grid
            Device.IDeviceFunction.FunctionErrorCode errCode = Device.IDeviceFunction.FunctionErrorCode.Success;
            // The model name text is the filter key and the match key for the device search below.
            string modelName = comboBoxModelName.SelectedItem.ToString();
            do
            {

                // The search stops at the first logged-in device whose DeviceName matches; that
                // device stays in _device and supplies the attribute ranges for all rows of the
                // model.
                foreach (string _mac in _macList)
                {
                    errCode = deviceManager.GetDevice(_mac, out _device, CommonEnum.FormType.VideoSetup);
                    if (errCode.Equals(Device.IDeviceFunction.FunctionErrorCode.Success))
                    {
                        if (_device.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok) && _device.DeviceName.Equals(modelName))
                        {
                            break;
                        }
                    }
                }

                // errCode holds the outcome of the last GetDevice call the loop made.
                if (errCode == Device.IDeviceFunction.FunctionErrorCode.Success)
                {
                    this.GridView_Device.Enabled = true;
                    GetListViewDevice(modelName);

                    // Called directly on the UI thread with "Success", so it takes the
                    // attribute-filling path at once without a network round trip.
                    UpdateAttributeAudioIn(_device, "Success", null);

                    return;
                }

            } while (_device != null);
        }
        #endregion

        #region Layout Event

        // splitcontaner1 panle1 (그리드뷰) SIZE
        private void SplitContainer1Panel1Resize(object sender, EventArgs e)
        {
            // Keeps the grid as wide as the left panel and 60 pixels shorter than it, leaving room
            // above for the model and channel row. Example: a 712 by 418 panel gives a 712 by 358
            // grid.
            int containerWidth = this.splitContainer.Panel1.Width;
            int containerHeight = this.splitContainer.Panel1.Height;

            Size size = GridView_Device.Size;
            size.Width = containerWidth;
            size.Height = containerHeight - 60;
            GridView_Device.Size = size;
        }

        //splitcontainer1 Panel2(그리드 박스들) SIZE
        private void SplitContainer1Panel2Resize(object sender, EventArgs e)
        {
            // Both group boxes track the right panel width minus 30. Example: a 292-pixel panel
            // gives 262-pixel boxes.
            int width = this.splitContainer.Panel2.Width - 30;
            this.groupBoxAudioIn.Width = width;
            this.groupBoxAudioOut.Width = width;
        }

        // 폼 사이즈
        private void AudioSetup_Form_Resize(object sender, EventArgs e)
        {
            // The split container height excludes the strip above the grid, and its width leaves
            // 17 pixels. Example: a 1008 by 418 client area gives 991 by 386 (418 minus the grid's
            // top of 32).
            int height = this.ClientSize.Height - this.GridView_Device.Location.Y;
            int width = this.ClientSize.Width - 17;

            Size size = this.splitContainer.Panel1.Size;
            // Half of the container's width as it was before the resize below is applied.
            size.Width = this.splitContainer.Width / 2;
            this.splitContainer.Panel1.Size = size;

            size = this.splitContainer.Size;
            size.Height = height;
            size.Width = width;
            this.splitContainer.Size = size;

            // Buttons are pinned to the bottom right. Example: with a 1008 by 418 client area,
            // Apply goes to (818, 378) and Close to (908, 378).
            this.buttonApply.Location = new System.Drawing.Point(this.ClientSize.Width - 190, this.ClientSize.Height - 40);
            this.buttonCancel.Location = new System.Drawing.Point(this.ClientSize.Width - 100, this.ClientSize.Height - 40);
        }

        #region Audio OUT Enable
        //Audio-Out Enable Control
        void RadioButtonEnableOffCheckedChanged(object sender, EventArgs e)
        {
            // Both radios raise CheckedChanged when either is clicked; each handler acts only when
            // its own radio became checked.
            if (this.radioButtonEnableOff.Checked)
            {
                this.comboBoxAudioOutGain.Enabled = false;
            }
        }
        void RadioButtonEnableOnCheckedChanged(object sender, EventArgs e)
        {
            // Enabling here is also why Contorl_Initailize must call DisableControl after setting
            // On.
            if (this.radioButtonEnableOn.Checked)
            {
                this.comboBoxAudioOutGain.Enabled = true;
            }
        }
        #endregion

        // Apply
        void ButtonApplyClick(object sender, EventArgs e)
        {
            // Only success and fail are reset; totalCount is recomputed below from the visible
            // rows.
            successCount = failCount = 0;
            InitColumnTag();
            ResetcolumnrResultText();
            Device.RemoteDevice remoteDevice;

            //audioin data setting
            int channel = 0;
            // The channel sent is the combo's zero-based index, not the number displayed. The
            // combo shows channel+1, so the item "1" sends 0.
            if (comboBoxChannel.SelectedItem != null)
            {
                channel = comboBoxChannel.SelectedIndex;
            }
            // Input and output requests share the same channel and are sent unchanged to every
            // selected device.
            setAudioInput.Channel = channel;

            // Each field is overwritten only when its combo has a selection; otherwise the
            // previous Apply's value is sent again.
            if (comboBoxSource.SelectedItem != null)
            {
                setAudioInput.Source = comboBoxSource.SelectedItem.ToString();
            }
            if (comboBoxCodec.SelectedItem != null)
            {
                setAudioInput.Codec = comboBoxCodec.SelectedItem.ToString();
            }
            if (comboBoxBitrate.SelectedItem != null)
            {
                setAudioInput.Bitrate = int.Parse(comboBoxBitrate.SelectedItem.ToString());
            }
            // Taken from Checked even when the checkbox is disabled because a non-external source
            // is selected.
            setAudioInput.ExtMicPower = checkBoxApplyPower.Checked;
            if (comboBoxAudioInGain.SelectedItem != null)
            {
                setAudioInput.Gain = int.Parse(comboBoxAudioInGain.SelectedItem.ToString());
            }

            //audioout setting
            setAudioOutput.Channel = channel;
            // On sends Enable true; Off sends false with whatever gain was last selected.
            setAudioOutput.Enable = radioButtonEnableOn.Checked;
            if (comboBoxAudioOutGain.SelectedItem != null)
            {
                setAudioOutput.Gain = int.Parse(comboBoxAudioOutGain.SelectedItem.ToString());
            }

            // remove
            audioInResult.Clear();
            // Results from the previous Apply are dropped so Dictionary.Add in the callbacks does
            // not meet an existing key.
            audioOutResult.Clear();

            // Counts all visible rows, checked or not, which is compared with success plus fail
            // below.
            totalCount = GridView_Device.ChildRows.Count;

            // Requests are issued one after another here; the replies arrive later through
            // UpdateResultAudioInput.
            foreach (GridViewDataRowInfo dataRow in GridView_Device.ChildRows)
            {

                Task.Delay(200);
                try
                {
                    // Blanking the result turns off highlighting for this row until its new result
                    // arrives.
                    dataRow.Cells["colResult"].Value = "";
                    // A null checkbox value cannot be unboxed to bool and throws; the catch below
                    // logs it and moves to the next row.
                    if (dataRow.Cells["cbSelect"] != null && (bool)dataRow.Cells["cbSelect"].Value)
                    {
                        if (dataRow.Cells["MacAddress"] != null)
                        {
                            if (deviceManager.GetDevice(dataRow.Cells["MacAddress"].Value.ToString(), out remoteDevice, CommonEnum.FormType.VideoSetup) == Device.IDeviceFunction.FunctionErrorCode.Success)
                            {
                                // Devices whose input attribute channel maximum is below the
                                // chosen index are not contacted and are marked as unsupported.
                                if (channel <= remoteDevice.MediaAttributes.AudioInput.Channel.Max)
                                {
                                    Console.WriteLine("[SetAUDIO][" + remoteDevice.Network.IPAddress + "]");
                                    Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResultAudioInput);
                                    remoteDevice.SetMediaAudioInput(deviceCallback, setAudioInput);
                                }
                                else if (dataRow.Cells["colResult"] != null)
                                {
                                    // Example: choosing the second channel (index 1) for a device
                                    // whose maximum channel is 0 shows "Channel Not Supported" and
                                    // adds one failure.
                                    dataRow.Cells["colResult"].Value = MultiLanguage.MultilingualOperation.GetTransText("Channel") + " " +
                                           MultiLanguage.MultilingualOperation.GetTransText("Not Supported");
                                    failCount++;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The IP address is logged only when the row has one; otherwise the error is
                    // dropped.
                    if (dataRow.Cells["IpAddress"] != null && dataRow.Cells["IpAddress"].Value != null)
                    {

                        LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][{1}] ButtonApplyClick Fail\n{2}", this.Name, dataRow.Cells["IpAddress"].Value, ex));
                    }

                }
            }

            // The status text is updated here only when every visible row was already settled in
            // this loop, for example three rows all rejected for channel gives 3 == 3 + 0. In all
            // other cases SetResultMessage updates it as replies arrive.
            if (totalCount == (failCount + successCount))
            {
                toolStripState.Text = String.Format("{0} : {1}, {2} : {3}, {4} : {5}",
                                                                      MultiLanguage.MultilingualOperation.GetTransText("Total"), totalCount,
                                                                      MultiLanguage.MultilingualOperation.GetTransText("Success"), successCount,
                                                                      MultiLanguage.MultilingualOperation.GetTransText("Fail"), failCount);
            }

        }

        // button close click event
        void Button_Cancel_Click(object sender, EventArgs e)
        {
            // Same effect as pressing Escape, which the KeyDown handler also turns into Close.
            this.Close();
        }

        #endregion

        #region Callback Event

        // control data initailize
        public void UpdateAttributeAudioIn(Device.RemoteDevice device, string resultMessage, object arg)
        {
            // Callbacks may arrive on a device thread; the call is repeated through the parent's
            // Invoke so controls are touched only on the UI thread.
            if (this.comboBoxSource.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAttributeAudioIn);
                this.comboBoxSource.Parent.Invoke(deviceCallback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Only the literal "Success" fills the editors; any other message only ensures the
                // channel combo has an item.
                if (resultMessage.Equals("Success"))
                {
                    // attribute is null >> attribute init

                    try
                    {
                        //audio-In Channel 설정
                        int min = device.MediaAttributes.AudioInput.Channel.Min;
                        // The channel range comes from the device's input attributes and includes
                        // both ends.
                        int max = device.MediaAttributes.AudioInput.Channel.Max;
                        // The list is rebuilt only when empty or shorter than the range, so a
                        // longer list from an earlier model is kept. Example: Min 0 and Max 3 need
                        // four items, shown as 1, 2, 3, 4.
                        if (this.comboBoxChannel.Items.Count == 0 || this.comboBoxChannel.Items.Count< (max-min+1))
                        {
                            this.comboBoxChannel.Items.Clear();
                            for (int channel = min; channel <= max; channel++)
                            {
                                
                                // Items are the displayed numbers channel+1; code elsewhere uses
                                // SelectedIndex, not these values.
                                this.comboBoxChannel.Items.Add(channel+1);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // If the attributes cannot be read, a single item 0 is offered so a
                        // channel index still exists.
                        this.comboBoxChannel.Items.Clear();
                        this.comboBoxChannel.Items.Add(0);
                    }

                    // Selecting index 0 raises comboBoxChannel_SelectedIndexChanged when the index
                    // changes, which refreshes every row for the first channel.
                    if (this.comboBoxChannel.Items.Count > 0)
                    {
                        //channel list 는 0부터 시작하므로 첫 index 0 서택
                        this.comboBoxChannel.SelectedIndex = 0;
                    }

                    //audioIn attribute

                    if (device.MediaAttributes.AudioInput.Source.Count > 0)
                    {
                        // Sources are appended to the list Contorl_Initailize emptied; selecting
                        // the last one raises the source handler, which decides whether the mic
                        // power option is enabled.
                        foreach (string source in device.MediaAttributes.AudioInput.Source)
                        {
                            this.comboBoxSource.Items.Add(source);
                        }
                        this.comboBoxSource.Enabled = true;
                        // The last listed source is preselected.
                        this.comboBoxSource.SelectedIndex = this.comboBoxSource.Items.Count - 1;

                    }

                    if (device.MediaAttributes.AudioInput.EncodingType.Count > 0)
                    {
                        foreach (string codec in device.MediaAttributes.AudioInput.EncodingType)
                        {
                            this.comboBoxCodec.Items.Add(codec);
                        }
                        this.comboBoxCodec.Enabled = true;
                        // Selecting the last codec raises ComboBoxCodecSelectedIndexChanged, which
                        // fills the bitrate list from the _device attributes.
                        this.comboBoxCodec.SelectedIndex = this.comboBoxCodec.Items.Count - 1;

                    }


                    if (device.MediaAttributes.AudioInput.MinGain != null)
                    {

                        // The list is filled only when MinGain is zero or above. Min 1 and Max 3
                        // give 1, 2, 3, with 3 preselected. A null MinGain leaves the list
                        // empty and the combo disabled.
                        if (device.MediaAttributes.AudioInput.MinGain >= 0)
                        {
                            int i = device.MediaAttributes.AudioInput.MinGain.Value;

                            // The loop includes MaxGain and reads it as a value, so a range with a
                            // MinGain but no MaxGain throws here.
                            while (i <= device.MediaAttributes.AudioInput.MaxGain.Value)
                            {
                                this.comboBoxAudioInGain.Items.Add(i);
                                i++;
                            }
                            this.comboBoxAudioInGain.Enabled = true;
                            this.comboBoxAudioInGain.SelectedIndex = this.comboBoxAudioInGain.Items.Count - 1;

                        }
                    }


                    // get audio output
                    if (!device.MediaAttributes.AudioOutput.UseAttribute)
                    {
                       // When output attributes are not already held on the device, they are
                       // fetched on a pool thread; the radios and out-gain combo stay disabled
                       // until UpdateAttributeAudioOut enables them.
                       ThreadPool.QueueUserWorkItem(GetAttributesAudioOut, device);
                    }
                    else
                    {
                        // The gain range is only filled when both limits are present, yet the
                        // radios and the combo are enabled either way, possibly with an empty
                        // list.
                        if ((device.MediaAttributes.AudioOutput.MinGain != null))
                        {
                            if (device.MediaAttributes.AudioOutput.MaxGain != null)
                            {
                                int i = device.MediaAttributes.AudioOutput.MinGain.Value;

                                while (i <= device.MediaAttributes.AudioOutput.MaxGain.Value)
                                {
                                    this.comboBoxAudioOutGain.Items.Add(i);
                                    i++;
                                }
                            }
                        }

                        // Enabled radios are also the signal UpdateResultAudioInput uses to decide
                        // whether to send output settings after an input reply.
                        this.radioButtonEnableOn.Enabled = true;
                        this.radioButtonEnableOff.Enabled = true;

                        this.comboBoxAudioOutGain.Enabled = true;
                        // The highest gain is preselected; an empty list gives -1 and no
                        // selection.
                        this.comboBoxAudioOutGain.SelectedIndex = this.comboBoxAudioOutGain.Items.Count - 1;
                    }


                    // Texts are translated again after the lists change.
                    TranslateFormLanguage();
                }
                else
                {
                    // On a failed attribute read, a lone item 0 keeps the channel combo usable.
                    if (this.comboBoxChannel.Items.Count == 0)
                    {
                        this.comboBoxChannel.Items.Add(0);
                        this.comboBoxChannel.SelectedIndex = 0;
                    }
                }

                // With a single channel there is nothing to choose, so the combo is locked.
                if (this.comboBoxChannel.Items.Count == 1)
                {
                    this.comboBoxChannel.Enabled = false;

                }
                else
                {

                    this.comboBoxChannel.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Runs from the thread pool. The 100 ms wait happens before the request, and the reply
        /// reaches UpdateAttributeAudioOut, which marshals itself onto the UI thread.
        /// </summary>
        private async void GetAttributesAudioOut(object obj)
        {
            // After this await, the rest of the method may continue on another pool thread; it
            // does not touch any control.
            await Task.Delay(100);
            Device.RemoteDevice device = (Device.RemoteDevice)obj;
            Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAttributeAudioOut);
            // The reply, success or not, ends in UpdateAttributeAudioOut.
            device.GetAttributeAudioOut(deviceCallback);
        }


        //2020/06/16 Create Thread - > check attributes audio out
        public void UpdateAttributeAudioOut(Device.RemoteDevice device, string resultMessage, object arg)
        {
            // Marshals through the out-gain combo's parent, as UpdateAttributeAudioIn does through
            // the source combo's parent.
            if (this.comboBoxAudioOutGain.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAttributeAudioOut);
                this.comboBoxAudioOutGain.Parent.Invoke(deviceCallback, new object[] { device, resultMessage, arg });
            }
            else
            {

                // On any other message, output editing stays disabled, so later Apply replies take
                // the input-only path.
                if (resultMessage.Equals("Success"))
                {
                   
                    // The gain range runs from MinGain to MaxGain inclusive; MaxGain is read as a
                    // value and must be present whenever MinGain is.
                    if ((device.MediaAttributes.AudioOutput.MinGain != null))
                    {
                        int i = device.MediaAttributes.AudioOutput.MinGain.Value;

                        while (i <= device.MediaAttributes.AudioOutput.MaxGain.Value)
                        {
                            this.comboBoxAudioOutGain.Items.Add(i);
                            i++;
                        }

                        // Enabling the radios here is what lets UpdateResultAudioInput send output
                        // settings after the input reply.
                        this.radioButtonEnableOn.Enabled = true;
                        this.radioButtonEnableOff.Enabled = true;

                        this.comboBoxAudioOutGain.Enabled = true;
                        this.comboBoxAudioOutGain.SelectedIndex = this.comboBoxAudioOutGain.Items.Count - 1;
                    }
                
                }
                // Runs for every reply, success or not.
                TranslateFormLanguage();


            }
        }
        /// <summary>
        /// Receives the reply to SetMediaAudioInput for one device and records it under that
        /// device's MAC before deciding about output.
        /// </summary>
        public void UpdateResultAudioInput(Device.RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView_Device.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResultAudioInput);
                this.GridView_Device.Parent.Invoke(deviceCallback, new object[] { device, resultMessage, arg });
            }
            else
            {

                // Throws ArgumentException if the same MAC replies twice in one Apply round.
                audioInResult.Add(device.Network.MacAddress, resultMessage);
                Console.WriteLine("[UpdateResultAudioInput][" + device.Network.IPAddress + "][" + resultMessage + "]z");
                // The output settings are sent only after this device's input reply, and only when
                // an attribute callback has enabled the audio-out radios. Otherwise the device is
                // read again, the input result is also recorded as the output result for the MAC,
                // and the row result is set from here.
                if (radioButtonEnableOn.Enabled && radioButtonEnableOff.Enabled)
                {
                    Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResultAudioOutput);
                    device.SetMediaAudioOutput(deviceCallback, setAudioOutput);
                }
                else
                {
                    GetAudioInfo(device);
                    audioOutResult.Add(device.Network.MacAddress, resultMessage);
                    SetResultMessage(device, "");
                }
            }
        }



        /// <summary>
        /// Receives the output reply, re-reads the device so its row shows live values, and then
        /// settles the row's result.
        /// </summary>
        public void UpdateResultAudioOutput(Device.RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView_Device.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResultAudioOutput);
                this.GridView_Device.Parent.Invoke(deviceCallback, new object[] { device, resultMessage, arg });
            }
            else
            {
                Console.WriteLine("[UpdateResultAudioOutput][" + device.Network.IPAddress + "][" + resultMessage + "]");
                // The refresh chain runs GetMediaAudioInput, UpdateInfo, GetMediaAudioOutput and
                // then UpdateAudioInfo, and completes after SetResultMessage below has set the
                // tags, so the refreshed values are compared against them.
                GetAudioInfo(device);
                // Both results now exist for this MAC, which SetResultMessage requires before it
                // counts anything.
                audioOutResult.Add(device.Network.MacAddress, resultMessage);

                // The empty message is passed on; the row outcome comes from the two dictionaries.
                SetResultMessage(device, "");

            }

        }


        //장비 값 최신으로 업데이트 
        public void UpdateInfo(Device.RemoteDevice device, string resultMessage, object arg)
        {
            // Not marshalled: it only logs and chains the next request, touching no control. The
            // log reads channel 0 whatever channel is selected.
            Console.WriteLine(String.Format("[GETINPUTUPDATE][{0}][{1}]", device.Network.IPAddress,device.Channel[0].AudioSetup.AudioInput.Gain));
            Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAudioInfo);
            // The output read's reply goes to UpdateAudioInfo, which writes the row.
            device.GetMediaAudioOutput(deviceCallback);
        }
        /// <summary>
        /// Writes the device's current values into its row once both input and output reads have
        /// returned.
        /// </summary>
        public void UpdateAudioInfo(Device.RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView_Device.InvokeRequired)
            {
                Common.DelegateCallback3RemoteDeviceAndStringAndObject deviceCallback = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(UpdateAudioInfo);
                this.GridView_Device.Parent.Invoke(deviceCallback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Rows, unlike ChildRows, includes rows hidden by the model filter, so devices of
                // other models are still refreshed.
                foreach (GridViewDataRowInfo dataRow in GridView_Device.Rows)
                {
                    if (dataRow.Cells["MacAddress"] != null && dataRow.Cells["MacAddress"].Value != null)
                    {
                        if (device.Network.MacAddress.Equals(dataRow.Cells["MacAddress"].Value.ToString()))
                        {

                            // The row is matched on MAC, so IP address and model name are
                            // refreshed from the device each time.
                            dataRow.Cells["MacAddress"].Value = device.Network.MacAddress;
                            if (dataRow.Cells["IpAddress"] != null) { dataRow.Cells["IpAddress"].Value = device.Network.IPAddress; }
                            if (dataRow.Cells["Model"] != null) { dataRow.Cells["Model"].Value = device.DeviceName; }


                            // Values come from the channel now selected in the channel combo.
                            setCurrentValue(device, dataRow);
                           
                            // Only the first row with this MAC is updated.
                            return;
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Fills the six audio cells of one row from the device's settings on the selected channel,
        /// or "Not Supported" where the device attributes show nothing.
        /// </summary>
        private void setCurrentValue(Device.RemoteDevice device, GridViewDataRowInfo item = null)
        {


            try
            {
                // A missing row is ignored.
                if (item == null)
                    return;
                int index;

                // The selected channel index applies to every device; with no selection, channel 0
                // is used.
                if (this.comboBoxChannel.Items.Count > 0 && this.comboBoxChannel.SelectedItem !=null)
                {
                    index = this.comboBoxChannel.SelectedIndex;
                }
                else
                {
                    index = 0;
                }
                
                if (item.Cells["colSource"] != null)
                {
                    // Supported means the attribute list is non-empty; the shown value is the
                    // channel's current setting, not the attribute list.
                    item.Cells["colSource"].Value = device.MediaAttributes.AudioInput.Source.Count > 0 ? device.Channel[index].AudioSetup.AudioInput.Source : MultiLanguage.MultilingualOperation.GetTransText("Not Supported");
                }

                if (item.Cells["colCodec"] != null)
                {
                    item.Cells["colCodec"].Value = device.MediaAttributes.AudioInput.EncodingType.Count > 0 ? device.Channel[index].AudioSetup.AudioInput.EncodingType : MultiLanguage.MultilingualOperation.GetTransText("Not Supported");
                }

                if (item.Cells["colGain"] != null)
                {
                    // Gain counts as supported only when MaxGain is above zero; a null MaxGain
                    // makes the comparison false and shows "Not Supported".
                    item.Cells["colGain"].Value = device.MediaAttributes.AudioInput.MaxGain > 0 ? device.Channel[index].AudioSetup.AudioInput.Gain.ToString() : MultiLanguage.MultilingualOperation.GetTransText("Not Supported");
                }

                if (item.Cells["colBitrate"] != null)
                {
                    item.Cells["colBitrate"].Value = device.MediaAttributes.AudioInput.Bitrate.Count > 0 ? device.Channel[index].AudioSetup.AudioInput.Bitrate.ToString() : MultiLanguage.MultilingualOperation.GetTransText("Not Supported");

                }

                if (item.Cells["colAudioOutEnable"] != null)
                {
                    // The enable flag is shown as text from Converter.Enable; cell formatting
                    // compares that text with the translated "Enabled".
                    item.Cells["colAudioOutEnable"].Value = device.MediaAttributes.AudioOutput.Enable.Count > 0 ? Common.Converter.Enable(device.Channel[index].AudioSetup.AudioOutput.Enable) : MultiLanguage.MultilingualOperation.GetTransText("Not Supported");
                }

                if (item.Cells["colAudioOutGain"] != null)
                {
                    // Uses the same MaxGain rule as input gain, applied to the output attributes.
                    item.Cells["colAudioOutGain"].Value = device.MediaAttributes.AudioOutput.MaxGain > 0 ? device.Channel[index].AudioSetup.AudioOutput.Gain.ToString() : MultiLanguage.MultilingualOperation.GetTransText("Not Supported");
                }



            }
            catch (Exception e)
            {
                // Any exception, such as a channel index the device does not have, is logged;
                // cells already set keep their new values and the rest stay as they were.
                LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}][setCurrentValue][Exception] {1}", this.Name, e));
            }

        }





        #endregion

        #region Translate Language
        //Translate
        private void TranslateFormLanguage()
        {
            // Runs at start and after each attribute callback, so every label follows the current
            // language.
            labelModelInfo.Text = MultiLanguage.MultilingualOperation.GetTransText("Model Name");
            labelSource.Text = MultiLanguage.MultilingualOperation.GetTransText("Source");
            labelCodec.Text = MultiLanguage.MultilingualOperation.GetTransText("Codec");
            labelBitrate.Text = MultiLanguage.MultilingualOperation.GetTransText("Bitrate");
            labelAudioInGain.Text = MultiLanguage.MultilingualOperation.GetTransText("Gain");
            labelEnable.Text = MultiLanguage.MultilingualOperation.GetTransText("Enable");
            labelAudioOutGain.Text = MultiLanguage.MultilingualOperation.GetTransText("Gain");
            LabelCameraChannel.Text = MultiLanguage.MultilingualOperation.GetTransText("Channel");
            buttonCancel.Text = MultiLanguage.MultilingualOperation.GetTransText("Close");
            buttonApply.Text = MultiLanguage.MultilingualOperation.GetTransText("Apply");
            radioButtonEnableOn.Text = MultiLanguage.MultilingualOperation.GetTransText("On");
            radioButtonEnableOff.Text = MultiLanguage.MultilingualOperation.GetTransText("Off");
            checkBoxApplyPower.Text = MultiLanguage.MultilingualOperation.GetTransText("Apply power to Ext. Mic.");
            groupBoxAudioIn.Text = MultiLanguage.MultilingualOperation.GetTransText("Audio-In");
            groupBoxAudioOut.Text = MultiLanguage.MultilingualOperation.GetTransText("Audio-Out");

            // The window title is translated as well.
            this.Text = MultiLanguage.MultilingualOperation.GetTransText("Audio Setup");
        }

        #endregion

        #region Form Control Event

        // ESC Key Down Event Close Form
        private void AudioSetupForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The form sees keys first because KeyPreview is set in the designer, so Escape closes
            // it even while the grid has focus.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Grid cell elements are reused between rows, so each audio column first clears local
        /// styles and then reapplies red bold only where the shown value differs from the requested
        /// tag.
        /// </summary>
        private void GridView_Device_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            try
            {

                if (e.CellElement.ColumnInfo.Name == "colCodec")
                {
                    // Without these resets, a reused element would keep the red bold style from
                    // another row.
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
                    //// 갱신 완료 후 이전 셀값과 달라짐 여부 체크
                    GridViewCellInfo cell = GridView_Device.Rows[e.RowIndex].Cells["colCodec"];
                    // Highlighting needs a result and a tag. Reading colResult as text throws if
                    // its value is null; the catch at the end logs that.
                    if (!GridView_Device.Rows[e.RowIndex].Cells["colResult"].Value.ToString().Equals("") && cell.Tag != null)
                    {
                        // Compares the shown text with the requested value as text. Example: tag
                        // "AAC" and value "G711" turn the cell red and bold.
                        if (!cell.Value.Equals(cell.Tag.ToString()))
                        {
                            e.CellElement.ForeColor = System.Drawing.Color.Red;

                            //font-Bold
                            Font font = e.CellElement.Font;
                            e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                        }
                    }

                }
                else if (e.CellElement.ColumnInfo.Name == "colSource")
                {
                    // Source follows the same compare-to-tag rule as codec.
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);
                    //// 갱신 완료 후 이전 셀값과 달라짐 여부 체크
                    GridViewCellInfo cell = GridView_Device.Rows[e.RowIndex].Cells["colSource"];
                    if (!GridView_Device.Rows[e.RowIndex].Cells["colResult"].Value.ToString().Equals("") && cell.Tag != null)
                    {
                        if (!cell.Value.Equals(cell.Tag.ToString()))
                        {
                            e.CellElement.ForeColor = System.Drawing.Color.Red;

                            //font-Bold
                            Font font = e.CellElement.Font;
                            e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                        }
                    }


                }
               
                else if (e.CellElement.ColumnInfo.Name == "colGain")
                {
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                    // Gain tags are integers, compared as text. Example: tag 3 against value "3"
                    // matches; "2" is highlighted.
                    GridViewCellInfo cell = GridView_Device.Rows[e.RowIndex].Cells["colGain"];
                    if (!GridView_Device.Rows[e.RowIndex].Cells["colResult"].Value.ToString().Equals("") && cell.Tag != null)
                    {
                        if (!cell.Value.Equals(cell.Tag.ToString()))
                        {
                            e.CellElement.ForeColor = System.Drawing.Color.Red;

                            //font-Bold
                            Font font = e.CellElement.Font;
                            e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);

                        }
                    }
                }
                else if (e.CellElement.ColumnInfo.Name == "colBitrate")
                {
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                    // Example: requested 48000 against a read-back of "40000" is highlighted.
                    GridViewCellInfo cell = GridView_Device.Rows[e.RowIndex].Cells["colBitrate"];
                    if (!GridView_Device.Rows[e.RowIndex].Cells["colResult"].Value.ToString().Equals("") && cell.Tag != null)
                    {
                        if (!cell.Value.Equals(cell.Tag.ToString()))
                        {
                            e.CellElement.ForeColor = System.Drawing.Color.Red;
                            //font-Bold
                            Font font = e.CellElement.Font;
                            e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                        }
                    }
                }
                else if (e.CellElement.ColumnInfo.Name == "colAudioOutEnable")
                {
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                    GridViewCellInfo cell = GridView_Device.Rows[e.RowIndex].Cells["colAudioOutEnable"];

                    if (!GridView_Device.Rows[e.RowIndex].Cells["colResult"].Value.ToString().Equals("") && cell.Tag != null)
                    {
                        // The shown text becomes a bool by comparing it to the translated
                        // "Enabled", which is then compared to the requested flag. Example: tag
                        // true with "Enabled" shown gives true equals true, so no highlight.
                        if (!cell.Value.ToString().Equals(MultiLanguage.MultilingualOperation.GetTransText("Enabled")).Equals((bool)cell.Tag))
                        {
                            e.CellElement.ForeColor = System.Drawing.Color.Red;
                            //font-Bold
                            Font font = e.CellElement.Font;
                            e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                        }
                    }

                }
                else if (e.CellElement.ColumnInfo.Name == "colAudioOutGain")
                {
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.ForeColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.FontProperty, Telerik.WinControls.ValueResetFlags.Local);

                    GridViewCellInfo cellOutEnable = GridView_Device.Rows[e.RowIndex].Cells["colAudioOutEnable"];
                    GridViewCellInfo cell = GridView_Device.Rows[e.RowIndex].Cells["colAudioOutGain"];

                    if (!GridView_Device.Rows[e.RowIndex].Cells["colResult"].Value.ToString().Equals("") && cell.Tag != null)
                    {
                        // Output gain is only marked when it differs and output is shown as
                        // enabled; a disabled output's gain is never highlighted.
                        if (!cell.Value.Equals(cell.Tag.ToString()) && cellOutEnable.Value.Equals(MultiLanguage.MultilingualOperation.GetTransText("Enabled")))
                        {
                            e.CellElement.ForeColor = System.Drawing.Color.Red;
                            //font-Bold
                            Font font = e.CellElement.Font;
                            e.CellElement.Font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                        }
                    }
                }
                else
                {
                    // Non-audio columns only have their fill and background reset, so they never
                    // show the mismatch style.
                    e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.VisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
                    e.CellElement.ResetValue(Telerik.WinControls.UI.LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
                }



            }
            catch (Exception ex)
            {
                // Formatting errors are logged and the cell keeps whatever style it had at that
                // point.
                LogManager.LogManagerSingleton.Instance.WriteTempLog(String.Format("[{0}] GridView_Device_CellFormatting Fail\n{1}", this.Name, ex));
            }
        }
        
        /// <summary>
        /// Refreshes every row to show the newly selected channel's values.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Marshals through the grid's parent if either control is on another thread.
            if (this.GridView_Device.InvokeRequired || this.comboBoxChannel.InvokeRequired)
            {
                Common.DelegateCallback2ObjectAndEventArgs DelegateCallback = new Common.DelegateCallback2ObjectAndEventArgs(comboBoxChannel_SelectedIndexChanged);
                this.GridView_Device.Parent.Invoke(DelegateCallback, new object[] { sender, e });
            }
            else
            {
                 // Clearing tags stops comparisons against requests made for the previous channel.
                 InitColumnTag();
                // All rows, including those hidden by the model filter, are refreshed.
                foreach (GridViewDataRowInfo dataRow in GridView_Device.Rows)
                {
                    if (dataRow.Cells["MacAddress"] != null && dataRow.Cells["MacAddress"].Value != null)
                    {
                        Device.RemoteDevice deviceInfo;
                        if (deviceManager.GetDevice(dataRow.Cells["MacAddress"].Value.ToString(), out deviceInfo, CommonEnum.FormType.VideoSetup) == Device.IDeviceFunction.FunctionErrorCode.Success)
                        {

                            // Rows of devices no longer logged in keep their old values.
                            if (deviceInfo.LoginStatus.Equals(CommonEnum.DeviceLoginStatus.Ok))
                            {
                                // Each row is refreshed from the device's stored settings without
                                // a new read request.
                                setCurrentValue(deviceInfo, dataRow);
                            }

                        }
                    }
                }
            }
        }

        #endregion

    }
}
