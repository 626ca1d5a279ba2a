using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.Common
{
    /// <summary>
    /// The per-device grid of the small setup forms: a check column, Model, IP address and MAC
    /// address, the form's own columns, and Result. One row per logged-in device; row.Tag holds
    /// the device.
    /// </summary>
    public static class DeviceResultGrid
    {
        /// <summary>
        /// Each column is "Name:Header" (read only) or "Name:Header:edit" (editable).
        /// </summary>
        public static void Init(RadGridView grid, bool check, params string[] columns)
        {
            grid.AllowAddNewRow = false;
            grid.ShowGroupPanel = false;
            grid.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            if (check)
            {
                grid.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn { Name = "cbSelect", HeaderText = "", MinWidth = 30, MaxWidth = 30, EnableHeaderCheckBox = true });
            }
            var all = new List<string> { "Model:Model", "IpAddress:IP Address", "MacAddress:MAC Address" };
            all.AddRange(columns);
            all.Add("Result:Result");
            foreach (string column in all)
            {
                string[] part = column.Split(':');
                grid.MasterTemplate.Columns.Add(new GridViewTextBoxColumn { Name = part[0], HeaderText = MultilingualOperation.GetTransText(part[1]), ReadOnly = part.Length < 3, Width = 90 });
            }
        }

        /// <summary>
        /// Adds a row for each device of the list that is logged in, and returns those devices.
        /// </summary>
        public static List<RemoteDevice> Fill(RadGridView grid, List<string> macList, FormType type = FormType.All)
        {
            var devices = new List<RemoteDevice>();
            foreach (string mac in macList)
            {
                RemoteDevice device;
                if (DeviceManagerSingleton.Instance.GetDevice(mac, out device, type) == IDeviceFunction.FunctionErrorCode.Success && device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                {
                    AddRow(grid, device);
                    devices.Add(device);
                }
            }
            return devices;
        }

        public static GridViewRowInfo AddRow(RadGridView grid, RemoteDevice device)
        {
            var row = new GridViewDataRowInfo(grid.MasterView);
            if (row.Cells["cbSelect"] != null)
            {
                row.Cells["cbSelect"].Value = true;
            }
            row.Cells["Model"].Value = device.DeviceName;
            row.Cells["IpAddress"].Value = device.Network.IPAddress;
            row.Cells["MacAddress"].Value = device.Network.MacAddress;
            row.Cells["Result"].Value = "";
            row.Tag = device;
            grid.Rows.Add(row);
            return row;
        }

        public static GridViewRowInfo Row(RadGridView grid, RemoteDevice device)
        {
            return grid.Rows.FirstOrDefault(r => r.Tag == device);
        }

        /// <summary>
        /// Rows whose check cell is set (all rows when the grid has no check column).
        /// </summary>
        public static List<GridViewRowInfo> Checked(RadGridView grid)
        {
            return grid.Rows.Where(r => r.Cells["cbSelect"] == null || true.Equals(r.Cells["cbSelect"].Value)).ToList();
        }

        /// <summary>
        /// Device callbacks arrive on pool threads; the action runs on the control's thread. A
        /// form closed meanwhile drops it.
        /// </summary>
        public static void Post(Control control, Action action)
        {
            try
            {
                if (control.InvokeRequired)
                {
                    control.BeginInvoke(action);
                }
                else if (!control.IsDisposed)
                {
                    action();
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Writes one cell of the device's row from any thread.
        /// </summary>
        public static void Set(RadGridView grid, RemoteDevice device, string column, object value)
        {
            Post(grid, () =>
            {
                GridViewRowInfo row = Row(grid, device);
                if (row != null && row.Cells[column] != null)
                {
                    row.Cells[column].Value = value is string ? MultilingualOperation.GetTransText((string)value) : value;
                }
            });
        }

        /// <summary>
        /// Writes the device's result and refreshes the counts in the status label.
        /// </summary>
        public static void SetResult(RadGridView grid, ToolStripStatusLabel label, RemoteDevice device, string result)
        {
            Set(grid, device, "Result", result);
            Post(grid, () => label.Text = Count(grid));
        }

        /// <summary>
        /// Marks the device as processing and starts its request; a request that could not start
        /// gives no callback, so its error code becomes the result.
        /// </summary>
        public static void Run(RadGridView grid, ToolStripStatusLabel label, RemoteDevice device, Func<IDeviceFunction.FunctionErrorCode> request)
        {
            SetResult(grid, label, device, "Processing");
            IDeviceFunction.FunctionErrorCode code = request();
            if (code != IDeviceFunction.FunctionErrorCode.Success)
            {
                SetResult(grid, label, device, code.ToString());
            }
        }

        public static string Cell(GridViewRowInfo row, string column)
        {
            return row.Cells[column].Value == null ? "" : row.Cells[column].Value.ToString().Trim();
        }

        /// <summary>
        /// "Total : n, Success : n, Fail : n" from the Result column: a result that is neither an
        /// error, nor "Processing", nor a percentage counts as a success.
        /// </summary>
        public static string Count(RadGridView grid)
        {
            int fail = grid.Rows.Count(r => Failed(Cell(r, "Result")));
            int success = grid.Rows.Count(r => Cell(r, "Result") != "" && !Failed(Cell(r, "Result")) && Cell(r, "Result") != MultilingualOperation.GetTransText("Processing") && !Cell(r, "Result").EndsWith("%"));
            return $"{MultilingualOperation.GetTransText("Total")} : {grid.Rows.Count}, {MultilingualOperation.GetTransText("Success")} : {success}, {MultilingualOperation.GetTransText("Fail")} : {fail}";
        }

        private static bool Failed(string result)
        {
            return new[] { "Fail", "NotConnect", "Not Supported", "NoSupport", "Invalid", "Timeout", "Select" }.Any(f => result.Contains(MultilingualOperation.GetTransText(f)));
        }
    }
}
