/*
 * Fills a grid with one row per device found by MAC. The main list's enabled columns come first,
 * then one column per report item whose flag is set in reportActivate. Cell values come from the
 * MainColumns getters and the CReportCsv.Items getters, turned into strings. All of this happens
 * in the constructor, before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Report
{
    /// <summary>
    /// Shows the collected report on screen: one row per device, with the main list's visible
    /// columns and a column for each collected item.
    /// </summary>
    public partial class ReportViewerForm : Form
    {
        /// <summary>
        /// Main list columns the viewer can show, by the main list's column name.
        /// </summary>
        private static readonly Dictionary<string, Func<RemoteDevice, object>> MainColumns = new Dictionary<string, Func<RemoteDevice, object>>
        {
            { "Name", d => d.Name }, { "IpMode", d => d.NetworkMode }, { "Hostname", d => d.Network.HostName }, { "SerialNumber", d => d.SerialNumber },
            { "FirmwareVersion", d => d.FirmwareVersion }, { "IspVersion", d => d.IspVersion }, { "Http", d => d.Network.Http }, { "Https", d => d.Network.Https },
            { "Dns1", d => d.Network.Dns1 }, { "Dns2", d => d.Network.Dns2 }, { "Tag", d => string.Join(",", d.TagList) }
        };

        public ReportViewerForm(List<string> macList, EnumReportActivate reportActivate, bool isHighRes, Dictionary<string, bool> main_colList)
        {
            InitializeComponent();
            Text = MultilingualOperation.GetTransText("Report");
            // A column shows only when main_colList has its key and the value is true, so a
            // missing key hides it. Each column is passed as key:key, with the same text on both
            // sides of the colon.
            var columns = MainColumns.Where(x => main_colList.ContainsKey(x.Key) && main_colList[x.Key]).Select(x => x.Key + ":" + x.Key).ToList();
            // An item is kept when every bit of its flag is set in reportActivate. With
            // reportActivate = A|B, key A gives (A|B)&A = A and is kept, while key C is dropped.
            var items = CReportCsv.Items.Keys.Where(x => (reportActivate & x) == x).ToList();
            columns.AddRange(items.Select(x => x + ":" + x));
            DeviceResultGrid.Init(radGridViewDevice, false, columns.ToArray());
            foreach (string mac in macList)
            {
                RemoteDevice device;
                // A MAC the manager can't resolve gets no row, so the total below can be lower
                // than macList's count.
                if (DeviceManagerSingleton.Instance.GetDevice(mac, out device) != IDeviceFunction.FunctionErrorCode.Success)
                {
                    continue;
                }
                GridViewRowInfo row = DeviceResultGrid.AddRow(radGridViewDevice, device);
                // The null test keeps to the columns the grid has, so hidden main columns are
                // skipped rather than written.
                foreach (var column in MainColumns.Where(x => row.Cells[x.Key] != null))
                {
                    row.Cells[column.Key].Value = Convert.ToString(column.Value(device));
                }
                foreach (EnumReportActivate item in items)
                {
                    row.Cells[item.ToString()].Value = Convert.ToString(CReportCsv.Items[item](device));
                }
                row.Cells["Result"].Value = MultilingualOperation.GetTransText(device.LoginStatus.ToString());
            }
            toolStripState.Text = MultilingualOperation.GetTransText("Total") + " : " + radGridViewDevice.Rows.Count;
        }
    }
}
