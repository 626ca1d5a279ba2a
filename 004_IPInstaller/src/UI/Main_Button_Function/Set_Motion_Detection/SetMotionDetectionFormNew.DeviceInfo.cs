/*
 * Lists the logged-in devices of one chosen model in a Telerik grid and fills each row with that
 * device's analytics settings for the selected tab and channel. AddComboBoxModelName fills the
 * model list, and choosing a model rebuilds the channel list and the rows through
 * GetGridViewDevice. getInfomation starts a callback chain for every logged-in device. Each step
 * moves to the UI thread, then either asks the device for the next settings group or, when the
 * device does not use that group, writes the row and goes straight to the next step. The chain
 * ends in finishGetinfo, and setCurrentValue writes only the columns of the current tab, whose
 * column group SetColumnGroup shows.
 */
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        /// <summary>
        /// Telerik reuses cell elements as rows scroll, so local style values are reset on every
        /// pass; otherwise a red bold font set for one row would stay on the element when it shows
        /// another row. Setting columns are highlighted when their cell Tag holds false, and all
        /// other columns get their fill, back color and gradient cleared.
        /// </summary>
        private void GridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Hidden columns and columns outside this list take the reset at the end of the method
            // instead.
            if (e.CellElement.ColumnInfo.IsVisible &&
                (e.CellElement.ColumnInfo.Name == "Enable" ||
                 e.CellElement.ColumnInfo.Name == "Sensitivity" ||
                 e.CellElement.ColumnInfo.Name == "Attributes" ||
                 e.CellElement.ColumnInfo.Name == "ObjectTypes" ||
                 e.CellElement.ColumnInfo.Name == "ObjectTypeDetails" ||
                 e.CellElement.ColumnInfo.Name == "DetectionShot"))
            {
                e.CellElement.ResetValue(LightVisualElement.BackColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                e.CellElement.ResetValue(VisualElement.FontProperty, ValueResetFlags.Local);
                // The "as bool?" comparison is true only for a boxed false, so a Tag that is null,
                // true or of another type leaves the default style.
                if (GridView.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name] != null &&
                    GridView.Rows[e.RowIndex].Cells[e.CellElement.ColumnInfo.Name].Tag as bool? == false)
                {
                    e.CellElement.ForeColor = Color.Red;
                    Font f = e.CellElement.Font;
                    // Only the style changes; family and size come from the cell's current font,
                    // which was just reset to the inherited value.
                    e.CellElement.Font = new Font(f.FontFamily, f.Size, FontStyle.Bold);
                }
                // Returning here keeps the fill and gradient reset below from applying to the
                // setting columns.
                return;
            }
            e.CellElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
            e.CellElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
            e.CellElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
        }
        /// <summary>
        /// For the listed columns the tooltip shows the cell's whole text, so a long comma-joined
        /// list cut off in the cell can still be read. When sender is not a data cell, such as a
        /// header, the as-cast gives null and no tooltip is set.
        /// </summary>
        private void GridView_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            GridDataCellElement cell = sender as GridDataCellElement;
            if (cell != null)
            {
                if (cell.ColumnInfo.Name == "Result" ||
                    cell.ColumnInfo.Name == "Enable" ||
                    cell.ColumnInfo.Name == "Sensitivity" ||
                    cell.ColumnInfo.Name == "Duration" ||
                    cell.ColumnInfo.Name == "ObjectTypes" ||
                    cell.ColumnInfo.Name == "ObjectTypeDetails" ||
                    cell.ColumnInfo.Name == "DetectionShot")
                {
                    // An empty cell with a null value leaves the tooltip text unset.
                    if (cell.Value != null)
                    {
                        e.ToolTipText = cell.Value.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds all rows from scratch. A device gets a row only if GetDevice returns Success,
        /// its login status is Ok and its DeviceName equals modelName exactly. Rows are built
        /// detached, counted, and then added in one AddRange. With first set to true the setting
        /// columns stay empty until the callback chain writes them through setCurrentValue.
        /// </summary>
        private void GetGridViewDevice(string modelName, bool first = false)
        {
            totalCount = 0;
            // Clearing first means a model switch never leaves rows from the previous model
            // behind.
            GridView.Rows.Clear();
            RemoteDevice remoteDevice;
            List<GridViewRowInfo> gridViewList = new List<GridViewRowInfo>();
            foreach (string mac in macList)
            {
                if (deviceManager.GetDevice(mac, out remoteDevice, IP_Installer.CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (remoteDevice.LoginStatus.Equals(IP_Installer.CommonEnum.DeviceLoginStatus.Ok))
                    {
                        if (remoteDevice.DeviceName.Equals(modelName))
                        {
                            // The row is created against MasterView so it has a cell for each grid
                            // column, but it is not in GridView.Rows yet. That is why it is passed
                            // straight to setCurrentValue, since GetRowByMac could not find it.
                            GridViewDataRowInfo row = new GridViewDataRowInfo(this.GridView.MasterView);

                            // The first three cells are set by index. GetRowByMac later matches
                            // the cell named "MacAddress", so the column at index 1 must carry
                            // that name, or rows written here can never be found by MAC.
                            if (row.Cells[0] != null)
                            {
                                row.Cells[0].ReadOnly = false;
                                // The first column starts as true and is made editable for this
                                // row.
                                row.Cells[0].Value = true;
                            }

                            if (row.Cells[1] != null)
                            {
                                row.Cells[1].Value = remoteDevice.Network.MacAddress;
                            }

                            if (row.Cells[2] != null)
                            {
                                row.Cells[2].Value = remoteDevice.Network.IPAddress;
                            }

                            // A failure while reading one device's values is logged under this
                            // form's name, and the row is still added with its MAC and IP.
                            try
                            {
                                if (!first)
                                {
                                    setCurrentValue(remoteDevice, row);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][GetGridViewDevice][Exception] {1}", this.Name, ex));
                            }

                            if (row.Cells["Result"] != null)
                            {
                                // Result starts blank for each device, with Tag set to true.
                                row.Cells["Result"].Value = "";
                                row.Cells["Result"].Tag = true;
                            }
                            gridViewList.Add(row);
                        }
                    }
                }
            }
            // totalCount counts the rows built for this model, not the MACs in macList, and is set
            // before SetToolStripStateCount runs and before the rows reach the grid.
            totalCount = gridViewList.Count();
            SetToolStripStateCount();
            GridView.Rows.AddRange(gridViewList.ToArray());
        }
        /// <summary>
        /// Writes one row from the data the device already holds, for the selected tab and channel
        /// only, so switching tabs or channels needs another call to show other values. Without a
        /// row argument the row is looked up by MAC. Any exception is logged, and the row keeps
        /// whatever cells were written before it was thrown.
        /// </summary>
        private void setCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo = null)
        {
            try
            {
                if (rowInfo == null)
                {
                    // Devices of other models have no row, so lookups for them return null and
                    // nothing is written. This filters out the callback chains that getInfomation
                    // runs for every logged-in device.
                    rowInfo = GetRowByMac(GridView, device.Network.MacAddress);
                }
                if (rowInfo != null)
                {
                    // With no tab selected nothing is written and the column groups are left as
                    // they were.
                    if (tabControl1.SelectedTab != null)
                    {
                        // With no channel entry selected, channel 0 is used. Otherwise the
                        // one-based entry is turned back into the device channel: an entry of 2
                        // gives channel 1, which indexes device.Channel.
                        int channel = comboBoxChannel.SelectedIndex == -1 ? 0 : SelectedChannel();
                        string tabName = tabControl1.SelectedTab.Name;

                        // The column group is switched on every write so the visible columns
                        // always match the tab whose values are written. The tab's Name must equal
                        // a column group's Name for any group to show.
                        SetColumnGroup(tabName);
                        switch (tabName)
                        {
                            // The first four tabs delegate to per-tab methods that write their own
                            // columns from the same device and channel.
                            case "Motion":
                                SetMotionCurrentValue(device, rowInfo, channel);
                                break;
                            case "Tampering":
                                SetTamperingCurrentValue(device, rowInfo, channel);
                                break;
                            case "Defocus":
                                SetDefocusCurrentValue(device, rowInfo, channel);
                                break;
                            case "Object":
                                SetObjectCurrentValue(device, rowInfo, channel);
                                break;
                            case "DetectionShot":
                                // Builds a comma-joined list of translated object types from
                                // MetaImageTransfer. For example, ["Person", "LicensePlate"] gives
                                // the translation of "Person", a comma, then the translation of
                                // "License Plate".
                                String objectTypes = "";
                                foreach (var type in device.Channel[channel].Analytics.MetaImageTransfer?.ObjectTypesList)
                                {
                                    String value = type;
                                    // "LicensePlate" is turned into "License Plate" before
                                    // translation, so the translation lookup gets the spaced key.
                                    // The same step recurs in each list below.
                                    if (value.Equals("LicensePlate"))
                                    {
                                        value = "License Plate";
                                    }
                                    // The first item goes in without a separator and each later
                                    // item gets a leading comma, so the text has no stray comma at
                                    // either end.
                                    objectTypes += String.IsNullOrEmpty(objectTypes) ? MultilingualOperation.GetTransText(value) : "," + MultilingualOperation.GetTransText(value);
                                }
                                if (rowInfo.Cells["DetectionShot"] != null)
                                {
                                    rowInfo.Cells["DetectionShot"].Value = objectTypes;
                                }
                                break;
                            case "WiseAIObject":
                                // All three cells must exist before anything is written, so a grid
                                // lacking any of these columns leaves this row untouched.
                                if (rowInfo.Cells["ObjectTypes"] != null && rowInfo.Cells["Enable"] != null && rowInfo.Cells["ObjectTypeDetails"] != null)
                                {
                                    rowInfo.Cells["Enable"].Value = IP_Installer.Common.Converter.Enable(device.Channel[channel].Analytics.WiseAIObjectDetection?.Enable);
                                    // Switch sections share one scope in C#, so objectTypes
                                    // declared under DetectionShot is reused here and must be
                                    // reset before building a new list.
                                    objectTypes = "";
                                    foreach (var type in device.Channel[channel].Analytics.WiseAIObjectDetection?.ObjectTypes)
                                    {
                                        String value = type;
                                        if (value.Equals("LicensePlate"))
                                        {
                                            value = "License Plate";
                                        }
                                        objectTypes += String.IsNullOrEmpty(objectTypes) ? MultilingualOperation.GetTransText(value) : "," + MultilingualOperation.GetTransText(value);
                                    }
                                    rowInfo.Cells["ObjectTypes"].Value = objectTypes;
                                    {
                                        objectTypes = "";
                                        // Detail entries are dotted pairs. Only entries with
                                        // exactly two parts whose first part is "Vehicle" are
                                        // kept, and the second part is shown translated:
                                        // "Vehicle.Bus" adds "Bus", while a one-part or three-part
                                        // entry is skipped.
                                        foreach (var detailType in device.Channel[channel].Analytics.WiseAIObjectDetection?.ObjectTypesDetail)
                                        {
                                            string[] types = detailType.Split('.');
                                            if (types.Length == 2 && types[0].Equals("Vehicle"))
                                            {
                                                objectTypes += String.IsNullOrEmpty(objectTypes) ? MultilingualOperation.GetTransText(types[1]) : "," + MultilingualOperation.GetTransText(types[1]);
                                            }

                                        }
                                        // An empty result here leaves the details cell as an empty
                                        // string rather than null.
                                        rowInfo.Cells["ObjectTypeDetails"].Value = objectTypes;
                                    }
                                }
                                break;
                            case "WiseAIBestShot":
                                // Enable and ObjectTypes come from the WiseAIBestShot settings,
                                // and the Attributes cell from the separate
                                // WiseAIBestShotAttributes settings.
                                if (rowInfo.Cells["ObjectTypes"] != null && rowInfo.Cells["Enable"] != null)
                                {
                                    rowInfo.Cells["Enable"].Value = IP_Installer.Common.Converter.Enable(device.Channel[channel].Analytics.WiseAIBestShot?.Enable);
                                    objectTypes = "";
                                    foreach (var type in device.Channel[channel].Analytics.WiseAIBestShot?.ObjectTypes)
                                    {
                                        String value = type;
                                        if (value.Equals("LicensePlate"))
                                        {
                                            value = "License Plate";
                                        }
                                        objectTypes += String.IsNullOrEmpty(objectTypes) ? MultilingualOperation.GetTransText(value) : "," + MultilingualOperation.GetTransText(value);

                                    }
                                    rowInfo.Cells["ObjectTypes"].Value = objectTypes;
                                    {
                                        objectTypes = "";
                                        // The attribute list is built with the same rename,
                                        // translate and comma-join steps as the object types
                                        // above.
                                        foreach (var type in device.Channel[channel].Analytics.WiseAIBestShotAttributes?.ObjectTypes)
                                        {
                                            String value = type;
                                            if (value.Equals("LicensePlate"))
                                            {
                                                value = "License Plate";
                                            }
                                            objectTypes += String.IsNullOrEmpty(objectTypes) ? MultilingualOperation.GetTransText(value) : "," + MultilingualOperation.GetTransText(value);

                                        }
                                        // When the attributes group box is hidden, the list just
                                        // built is replaced by the translated "Not Supported", so
                                        // the cell shows that text whatever the device returned.
                                        if (!wiseAIBestShotAttributesGroupBox.Visible)
                                        {
                                            objectTypes = MultilingualOperation.GetTransText("Not Supported");
                                        }
                                        rowInfo.Cells["Attributes"].Value = objectTypes;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][setCurrentValue][Exception] {1}", this.Name, ex));
            }
        }
        /// <summary>
        /// Linear scan that returns the first row whose MacAddress cell value equals mac, or null
        /// when none does. The comparison uses the boxed value's Equals, so it matches only when
        /// the stored value is a string with the same characters and case.
        /// </summary>
        private GridViewDataRowInfo GetRowByMac(RadGridView gridView, string mac)
        {
            foreach (GridViewDataRowInfo row in gridView.Rows)
            {
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null && row.Cells["MacAddress"].Value.Equals(mac))
                {
                    return row;
                }
            }
            return null;
        }
        /// <summary>
        /// Starts one read chain per device in macList whose GetDevice succeeds and whose login is
        /// Ok, whatever its model. Rows for other models are skipped later because setCurrentValue
        /// finds no row for them.
        /// </summary>
        private void getInfomation()
        {
            RemoteDevice remoteDevice;
            foreach (string mac in macList)
            {
                if (deviceManager.GetDevice(mac, out remoteDevice, IP_Installer.CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    if (remoteDevice.LoginStatus == IP_Installer.CommonEnum.DeviceLoginStatus.Ok)
                    {
                        if (remoteDevice.EventAttributes.Videoanalysis.UseAttribute)
                        {
                            // The device fetch reports back through the callback, which may run
                            // off the UI thread. Each callback therefore checks InvokeRequired
                            // before touching controls.
                            remoteDevice.GetMotionStatus(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getvideoanalysisCallback));
                        }
                        else
                        {
                            // No callback in the chain reads resultMessage, so the text passed
                            // when a step is skipped has no effect.
                            getvideoanalysisCallback(remoteDevice, "Succsee", null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Video analysis 값 가져오기 콜백함수
        /// </summary>
        public void getvideoanalysisCallback(RemoteDevice device, string resultMessage, object arg)
        {
            // Each callback in the chain follows the same pattern. Off the UI thread, it calls
            // itself again through the grid's parent with Invoke, which waits until that call
            // finishes. On the UI thread, it asks the device for the next group when that group's
            // UseAttribute is set, or else writes the row and calls the next callback directly.
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getvideoanalysisCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The order is Videoanalysis2, tampering, defocus, object detection, meta image
                // transfer, then the OpenSDK and WiseAI steps. Reordering the calls changes which
                // data is present when each intermediate setCurrentValue runs.
                if (device.EventAttributes.Videoanalysis2.UseAttribute)
                {
                    device.GetVideoAnalysis2(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getvideoanalysis2Callback));
                }
                else
                {
                    // When a step is skipped the row is written before moving on, so values
                    // already read show up without waiting for the end of the chain.
                    setCurrentValue(device);
                    getvideoanalysis2Callback(device, "Success", null);
                }
            }
        }

        public void getvideoanalysis2Callback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getvideoanalysis2Callback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (device.EventAttributes.Tamperingdetection.UseAttribute)
                {
                    device.GetTampering(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getTamperingCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getTamperingCallback(device, "Success", null);
                }
            }
        }

        public void getTamperingCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getTamperingCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (device.EventAttributes.Defocusdetection.UseAttribute)
                {
                    device.GetDefocus(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getDefocusCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getDefocusCallback(device, "Success", null);
                }
            }
        }

        public void getDefocusCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getDefocusCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (device.EventAttributes.Objectdetection.UseAttribute)
                {
                    device.GetObjectDetection(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getObjectCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getObjectCallback(device, "Success", null);
                }
            }
        }

        public void getObjectCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getObjectCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (device.EventAttributes.MetaimageTransfer.UseAttribute)
                {
                    device.GetMetaImageTransfer(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getMetaImageTransferCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getMetaImageTransferCallback(device, "Success", null);
                }
            }
        }

        public void getMetaImageTransferCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getMetaImageTransferCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // OpenSDK is a nullable flag, and null counts as unsupported. Without OpenSDK
                // support the chain ends here and every WiseAI step is skipped.
                if (device.Attributes.System.Support.OpenSDK != null && device.Attributes.System.Support.OpenSDK.Value)
                {
                    device.GetOpenSdkInfo(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getOpenSdkInfoCallback));
                }
                else
                {
                    finishGetinfo(device);
                }
            }
        }

        public void getOpenSdkInfoCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getOpenSdkInfoCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The WiseAI steps run only when the device's OpenSDK app list has a "WiseAI"
                // entry. Otherwise the chain ends at once in finishGetinfo.
                if (device.OpenSDK.AppList.Count > 0 && device.OpenSDK.AppList.ContainsKey("WiseAI"))
                {
                    device.GetWiseAIObjectDetectionOptions(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIObjectDetectionOptionsCallback));
                }
                else
                {
                    finishGetinfo(device);
                }
            }
        }

        public void getWiseAIObjectDetectionOptionsCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIObjectDetectionOptionsCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Only the first entry of the WiseAIObjectdetection list decides whether detection
                // settings are fetched, and an empty list counts as not used.
                if (device.EventAttributes.WiseAIObjectdetection.Count > 0 && device.EventAttributes.WiseAIObjectdetection[0].UseAttribute)
                {
                    device.GetWiseAIObjectDetection(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIObjectDetectionCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getWiseAIObjectDetectionCallback(device, "Success", null);
                }
            }
        }
        public void getWiseAIObjectDetectionCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIObjectDetectionCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The WiseAI app check is repeated before the best shot options are requested.
                if (device.OpenSDK.AppList.Count > 0 && device.OpenSDK.AppList.ContainsKey("WiseAI"))
                {
                    device.GetWiseAIBestShotOptions(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotOptionsCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getWiseAIBestShotOptionsCallback(device, "Success", null);
                }
            }
        }
        public void getWiseAIBestShotOptionsCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotOptionsCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The first WiseAIBestShot entry gates the best shot fetch here and also the
                // attribute options fetch in the next step.
                if (device.EventAttributes.WiseAIBestShot.Count > 0 && device.EventAttributes.WiseAIBestShot[0].UseAttribute)
                {
                    device.GetWiseAIBestShot(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getWiseAIBestShotCallback(device, "Success", null);
                }
            }
        }
        public void getWiseAIBestShotCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The same first-entry check as the previous step decides whether the attribute
                // options are requested, so a device without best shot skips both.
                if (device.EventAttributes.WiseAIBestShot.Count > 0 && device.EventAttributes.WiseAIBestShot[0].UseAttribute)
                {
                    device.GetWiseAIBestShotAttributesOptions(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotAttributesOptionsCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getWiseAIBestShotAttributesOptionsCallback(device, "Success", null);
                }
            }
        }
        public void getWiseAIBestShotAttributesOptionsCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotAttributesOptionsCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Attribute values are fetched only when the first WiseAIBestShotAttributes entry
                // is in use; otherwise the row is written and the chain goes on to its end.
                if (device.EventAttributes.WiseAIBestShotAttributes.Count > 0 && device.EventAttributes.WiseAIBestShotAttributes[0].UseAttribute)
                {
                    device.GetWiseAIBestShotAttributes(new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotAttributesCallback));
                }
                else
                {
                    setCurrentValue(device);
                    getWiseAIBestShotAttributesCallback(device, "Success", null);
                }
            }
        }
        public void getWiseAIBestShotAttributesCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject callback = new IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.getWiseAIBestShotAttributesCallback);
                this.GridView.Parent.Invoke(callback, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The last step always ends the chain in finishGetinfo, whether or not attribute
                // values were fetched.
                finishGetinfo(device);
            }
        }


        /// <summary>
        /// Ends one device's read chain. The first finished device of the selected model calls
        /// initComponentActivate. The check and set of renewComponent happen inside objectLock, so
        /// later devices skip it until renewComponent is set back to false. Every device then has
        /// its row written and setRefreshTag called with true.
        /// </summary>
        private void finishGetinfo(RemoteDevice device)
        {
            if (comboBoxModelName.SelectedItem != null)
            {
                // The name comparison is exact, so a device of another model never activates the
                // components, even when its chain finishes first.
                if (device.DeviceName.Equals(comboBoxModelName.SelectedItem.ToString()))
                {
                    lock (objectLock)
                    {
                        if (!renewComponent)
                        {
                            renewComponent = true;
                            initComponentActivate(device);
                        }
                    }
                }

            }
            setCurrentValue(device);
            setRefreshTag(device, true);
        }



        /// <summary>
        /// Collects distinct model names, in the order first seen, from devices that resolve, use
        /// the DeviceIpcam2 protocol and are logged in. For example, MACs of models X, Y and X give
        /// the items X and Y.
        /// </summary>
        private void AddComboBoxModelName(List<string> macList)
        {
            List<string> nameList = new List<string>();
            RemoteDevice device;
            foreach (string mac in macList)
            {
                if (deviceManager.GetDevice(mac, out device, IP_Installer.CommonEnum.FormType.VideoSetup) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    // The duplicate check comes first, so each model name is tested against the
                    // protocol and login rules only until one device of that model passes.
                    if (!nameList.Contains(device.DeviceName))
                    {
                        if (device.DeviceProtocol.Equals(IP_Installer.CommonEnum.DeviceProtocolType.DeviceIpcam2))
                        {
                            if (device.LoginStatus.Equals(IP_Installer.CommonEnum.DeviceLoginStatus.Ok))
                            {
                                nameList.Add(device.DeviceName);
                            }
                        }
                    }
                }
            }

            foreach (string name in nameList)
            {
                // Items are appended to whatever the combo box already holds.
                comboBoxModelName.Items.Add(name.ToString());
            }
            if (nameList.Count > 0)
            {
                // Selecting the first model changes SelectedIndex, which raises the
                // selection-changed event and so builds the grid for that model. An empty list
                // leaves nothing selected and no grid is built.
                comboBoxModelName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Channel entries come from the Videoanalysis2 AbleChannel list as zero-based strings and
        /// are shown one-based, so "0" shows as 1. SelectedChannel turns the entry back into the
        /// channel. With a single channel the box is disabled.
        /// </summary>
        private void AddComboBoxChannel(RemoteDevice device)
        {
            comboBoxChannel.Items.Clear();
            // Enabling first undoes a lock left by a previous one-channel device before the new
            // count is checked.
            comboBoxChannel.Enabled = true;
            foreach (string chString in device.EventAttributes.Videoanalysis2.AbleChannel)
            {
                // int.Parse throws on an entry that is not a whole number, which stops the method
                // before any later channels are added.
                int ch = int.Parse(chString) + 1;
                comboBoxChannel.Items.Add(ch);
            }
            if (comboBoxChannel.Items.Count > 0)
            {
                comboBoxChannel.SelectedIndex = 0;
            }
            // With exactly one channel the box is disabled, and with none nothing is selected, so
            // setCurrentValue falls back to channel 0.
            if (comboBoxChannel.Items.Count == 1)
            {
                comboBoxChannel.Enabled = false;
            }
        }

        /// <summary>
        /// Items are the one-based ints added by AddComboBoxChannel, so an item of 3 gives channel
        /// 2. With no item selected the method returns SelectedIndex, which is -1 in that case.
        /// </summary>
        private int SelectedChannel()
        {
            return comboBoxChannel.SelectedItem != null ? Convert.ToInt32(comboBoxChannel.SelectedItem) - 1 : comboBoxChannel.SelectedIndex;
        }

        /// <summary>
        /// 모델명 콤보박스 선택 변경
        /// </summary>

        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            // Off the UI thread the handler runs itself again on that thread and returns only
            // after that run finishes.
            if (this.GridView.InvokeRequired)
            {
                IP_Installer.Common.DelegateCallback2ObjectAndEventArgs invokeDele = new IP_Installer.Common.DelegateCallback2ObjectAndEventArgs(this.ComboBoxModelNameSelectedIndexChanged);
                this.GridView.Parent.Invoke(invokeDele, new object[] { sender, e });
            }
            else
            {
                if (comboBoxModelName.SelectedItem != null)
                {
                    string currentModelName = comboBoxModelName.SelectedItem.ToString();
                    // Picking the model already shown returns early, so the preview and rows are
                    // not rebuilt needlessly.
                    if (!String.IsNullOrEmpty(previousModelName) && previousModelName.Equals(currentModelName))
                    {
                        return;
                    }
                    // The preview is released and the rows cleared before the new model's device
                    // is looked up.
                    DisposePreview();
                    GridView.Rows.Clear();
                    RemoteDevice device = null;
                    IDeviceFunction.FunctionErrorCode errorCode = IDeviceFunction.FunctionErrorCode.Success;
                    do
                    {
                        // The inner break stops at the first logged-in device of the chosen model,
                        // leaving it in device with errorCode Success.
                        foreach (string mac in macList)
                        {
                            errorCode = deviceManager.GetDevice(mac, out device, IP_Installer.CommonEnum.FormType.VideoSetup);
                            if (errorCode.Equals(IDeviceFunction.FunctionErrorCode.Success))
                            {
                                if (device.LoginStatus.Equals(IP_Installer.CommonEnum.DeviceLoginStatus.Ok))
                                {
                                    if (device.DeviceName.Equals(currentModelName))
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        // After a successful lookup, the break below ends the do-loop, so the loop
                        // body runs once.
                        if (errorCode == IDeviceFunction.FunctionErrorCode.Success)
                        {
                            if (device != null)
                            {
                                if (comboBoxChannel.Items.Count > 0 && comboBoxChannel.Enabled && comboBoxChannel.SelectedIndex != -1)
                                    comboBoxChannel.SelectedIndex = 0;

                                // The channel list is rebuilt from this device's Videoanalysis2
                                // channels before activation, so setCurrentValue reads a channel
                                // the device reports.
                                AddComboBoxChannel(device);
                                initComponentActivate(device);
                            }

                            // Passing false fills the setting columns at once from data the
                            // devices already hold, instead of waiting for their read chains.
                            GetGridViewDevice(currentModelName, false);
                            break;
                        }
                    }
                    while (device != null);

                    // The new name is stored so a later selection of the same model returns early.
                    previousModelName = currentModelName;
                }
            }
        }
        /// <summary>
        /// Assumes the grid uses a ColumnGroupsViewDefinition; with any other view definition the
        /// cast throws. The "DeviceInfo" group is never changed, and every other group is shown
        /// only when its name equals the given tab name, so "Motion" shows the Motion group and
        /// hides all others.
        /// </summary>
        private void SetColumnGroup(string name)
        {
            foreach (GridViewColumnGroup gridViewColumnGroup in ((ColumnGroupsViewDefinition)GridView.ViewDefinition).ColumnGroups)
            {
                if (!gridViewColumnGroup.Name.Equals("DeviceInfo"))
                {
                    gridViewColumnGroup.IsVisible = gridViewColumnGroup.Name.Equals(name);
                }
            }
        }

    }
}
