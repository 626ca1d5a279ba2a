/*
 * Builds a grid of the given devices and asks each of them for its client access list, on load and
 * on each Refresh. Each answer arrives in UpdateAccessList, which replaces that device's rows with
 * one row per client. If the request failed or found no clients, it adds a single row instead. The
 * translated result is written on every row of the device. Rows are matched to their device
 * through the row Tag, and the status strip shows DeviceResultGrid.Count after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_ContextMenu_Function.User_Access_List
{
    /// <summary>
    /// Lists the clients that are streaming from each device (system.cgi profileaccessinfo): one
    /// row per client, or one row with the result when a device has none.
    /// </summary>
    public partial class UserAccessListForm : Form
    {
        /// <summary>
        /// Holds the devices returned by DeviceResultGrid.Fill; Refresh queries these.
        /// </summary>
        private readonly List<RemoteDevice> _devices;

        public UserAccessListForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            // The part before each ':' is the cell name that UpdateAccessList writes.
            DeviceResultGrid.Init(radGridViewDevice, false, "ClientIP:Client IP", "Profile:Profile", "Bitrate:Bitrate", "Status:Status");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("User Access List");
            buttonRefresh.Text = MultilingualOperation.GetTransText("Refresh");
        }

        /// <summary>
        /// This handler is also wired to the form's Load event, so the list is queried when the
        /// form opens.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                // Each device gets its own request through DeviceResultGrid.Run, with
                // UpdateAccessList as its callback.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.GetProfileAccess2(UpdateAccessList));
            }
        }

        public void UpdateAccessList(RemoteDevice device, string resultMessage, object arg)
        {
            // The list is copied before posting, so the rows are built from the list as it was
            // when the result arrived.
            List<UserAccessInfo> list = device.UserAccessInfo.ToList();
            DeviceResultGrid.Post(this, () =>
            {
                // ToList collects the matching rows first, because removing from Rows while
                // enumerating it would change the collection mid-loop.
                foreach (GridViewRowInfo old in radGridViewDevice.Rows.Where(r => r.Tag == device).ToList())
                {
                    radGridViewDevice.Rows.Remove(old);
                }
                // A successful query with zero clients leaves one row for the device, while two
                // clients give two rows and no extra one.
                if (!resultMessage.Equals("Success") || list.Count == 0)
                {
                    DeviceResultGrid.AddRow(radGridViewDevice, device);
                }
                foreach (UserAccessInfo info in list)
                {
                    GridViewRowInfo row = DeviceResultGrid.AddRow(radGridViewDevice, device);
                    row.Cells["ClientIP"].Value = info.Ipaddress;
                    row.Cells["Profile"].Value = info.ProfileName;
                    row.Cells["Bitrate"].Value = info.Bitrate;
                    row.Cells["Status"].Value = info.ConnectionStatus;
                }
                foreach (GridViewRowInfo row in radGridViewDevice.Rows.Where(r => r.Tag == device))
                {
                    // Every row of this device, placeholder or client, gets the translated result
                    // text.
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText(resultMessage);
                }
                toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
            });
        }
    }
}
