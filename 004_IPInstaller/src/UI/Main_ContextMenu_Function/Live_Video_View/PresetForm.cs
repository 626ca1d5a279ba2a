/*
 * Manages the PTZ presets of one channel of a remote device: a grid lists the presets, and the
 * controls below it save a preset at the chosen number with a name, delete one preset or all of
 * them, and a double-click on a row moves the camera to that preset. Device calls are asynchronous
 * and report back through callbacks. After a save or delete, the device calls GetPresetList, which
 * asks for a fresh list. That request's callback, UpdatePreset, rebuilds the grid from the
 * channel's PresetList, so the grid shows what the device holds rather than what the form assumed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_ContextMenu_Function.Live_Video_View
{
    public partial class PresetForm : Form
    {
        private readonly DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private int _channel;
        private RemoteDevice _device;

        /// <summary>
        /// Used when the device gives no positive limit. For example, a channel reporting MaxPreset
        /// 16 gives combo items "1" to "16".
        /// </summary>
        private int MaxPresetCount = 255;

        public PresetForm(RemoteDevice device, int channel)
        {
            InitializeComponent();
            TranslateFormLanguage();
            // Both fields must be set before InitPresetNumber, which reads them to find the
            // channel's preset limit.
            _channel = channel;
            _device = device;

            InitOpenPlatformGridView(GridView_Device);
            InitPresetNumber();

            // The grid columns must already exist at this point, because UpdatePreset fills cells
            // by column name when the list arrives.
            _device.GetPresetList(channel, UpdatePreset);
        }

        private void InitPresetNumber()
        {
            // MaxPreset is nullable. If it is null, the lifted comparison is false and the default
            // of 255 stays.
            if (_device.Attributes.PTZSupport.Limit[_channel].MaxPreset > 0)
            {
                MaxPresetCount = _device.Attributes.PTZSupport.Limit[_channel].MaxPreset.Value;
            }

            for(var i = 0; i < MaxPresetCount; i++)
            {
                comboBoxIndex.Items.Add((i + 1).ToString());
            }

            // This is always valid because MaxPresetCount is either 255 or a positive device
            // value, so at least one item exists.
            comboBoxIndex.SelectedIndex = 0;
        }

        private void InitOpenPlatformGridView(RadGridView gridView)
        {
            try
            {
                // Both column variables point to the same MasterTemplate column collection. The
                // names "colNumber" and "colName" are the keys that UpdatePreset and the
                // double-click handler look up.
                var columnsNumber = ((GridViewTemplate)gridView.MasterTemplate).Columns;
                var colDevice = new GridViewTextBoxColumn
                {
                    Name = "colNumber",
                    HeaderText = MultilingualOperation.GetTransText("Number"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 40,
                    AllowResize = true,
                    ReadOnly = true
                };

                columnsNumber.Add(colDevice);

                var columnsDevice = ((GridViewTemplate)gridView.MasterTemplate).Columns;
                var colName = new GridViewTextBoxColumn
                {
                    Name = "colName",
                    HeaderText = MultilingualOperation.GetTransText("Name"),
                    TextAlignment = System.Drawing.ContentAlignment.MiddleCenter,
                    Width = 100,
                    AllowResize = true,
                    ReadOnly = true
                };

                columnsDevice.Add(colName);

                gridView.TableElement.TableHeaderHeight = 40;
                gridView.MultiSelect = false;
                gridView.AllowCellContextMenu = true;
                gridView.AllowColumnHeaderContextMenu = false;
                gridView.ShowFilteringRow = false;
                gridView.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // The exception is rethrown after logging, so a failure here also fails the
                // constructor.
                throw;
            }
        }

        /// <summary>
        /// This is the completion callback for SetPreset and DeletePreset. It ignores its arguments
        /// and only asks the device for the list again, with UpdatePreset as the next callback.
        /// </summary>
        private void GetPresetList(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject delegateCallback = GetPresetList;
                // Invoke blocks the calling thread until this method runs again on the UI thread,
                // where InvokeRequired is false.
                GridView_Device.Parent.Invoke(delegateCallback, device, resultMessage, arg);
            }
            else
            {
                _device.GetPresetList(_channel, UpdatePreset);
            }
        }

        private void UpdatePreset(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView_Device.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject delegateCallback = UpdatePreset;
                GridView_Device.Parent.Invoke(delegateCallback, device, resultMessage, arg);
            }
            else
            {
                try
                {
                    this.GridView_Device.Rows.Clear();
                    // Each entry becomes one row: the key is the preset number and the value is
                    // its name. An exception is only logged, so the grid may be left partly
                    // filled.
                    foreach (KeyValuePair<int, String> entry in _device.Channel[_channel].PtzConfig.PresetList)
                    {
                        GridViewDataRowInfo rowInfo = new GridViewDataRowInfo(this.GridView_Device.MasterView);
                        if (rowInfo.Cells["colNumber"] != null)
                        {
                            rowInfo.Cells["colNumber"].Value = entry.Key;
                        }

                        if (rowInfo.Cells["colName"] != null)
                        {
                            rowInfo.Cells["colName"].Value = entry.Value;
                        }
                        this.GridView_Device.Rows.Add(rowInfo);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Preset :: " + e.ToString());
                }
            }
        }

        private void ButtonSaveClick(object sender, EventArgs e)
        {
            // Combo index 0 holds preset 1. For example, picking "5" at index 4 sends preset
            // number 5.
            _device.SetPreset(_channel, comboBoxIndex.SelectedIndex + 1, editBoxPresetName.Text, GetPresetList);
        }

        private void PresetListview_DoubleClick(object sender, EventArgs e)
        {
        }

        private void MovedPrset(RemoteDevice device, string resultMessage, object arg)
        {
        }

        private void ButtonDeleteClick(object sender, EventArgs e)
        {
            // Delete sends the selected item's text, such as "5", in the same string parameter
            // where Delete All sends "All".
            _device.DeletePreset(_channel, comboBoxIndex.SelectedItem.ToString(), GetPresetList);
        }

        private void ButtonDeleteAllClick(object sender, EventArgs e)
        {
            _device.DeletePreset(_channel, "All", GetPresetList);
        }

        #region Form Support

        public void TranslateFormLanguage()
        {
            buttonSave.Text = MultilingualOperation.GetTransText("Save");
            buttonDelete.Text = MultilingualOperation.GetTransText("Delete");
            buttonDeleteAll.Text = MultilingualOperation.GetTransText("Delete All");
            Text = MultilingualOperation.GetTransText("Preset");
        }
        #endregion

        private void PresetForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in the designer, so Escape closes the form even while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void GridView_Device_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Get element at mouse location
                var element = this.GridView_Device.ElementTree.GetElementAtPoint(e.Location);
                // Only a double-click on a data cell acts; clicks on headers or empty grid space
                // do nothing.
                if (element != null && element.Class.Equals("DataCell"))
                {
                    if (this.GridView_Device.SelectedRows[0].Cells["colNumber"] != null &&
                        this.GridView_Device.SelectedRows[0].Cells["colNumber"].Value != null)
                    {
                        // MultiSelect is off, so the first selected row is the clicked one. Its
                        // number was stored as an int key and is parsed back from text. The
                        // MovedPrset callback does nothing with the result.
                        int preset_ch = int.Parse(this.GridView_Device.SelectedRows[0].Cells["colNumber"].Value.ToString());
                        _device.MovePreset(_channel, preset_ch, MovedPrset);
                    }
                }
            }
        }
    }
}
