/*
 * A dialog that lists the devices whose profile information could not be read. Each row shows the
 * model, the MAC address and the IP address. The constructor fills the list from the given devices
 * and then translates the labels, and the Close button dismisses the form.
 */
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Timer = System.Timers.Timer;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProflieListResultForm : Form
    {
        List<RemoteDevice> FailList;

        public ProflieListResultForm(List<RemoteDevice> FailList)
        {
            InitializeComponent();
            this.FailList = FailList;
            InitList();
            TranslateFormLanguage();
        }

        void InitList()
        {
            try
            {
                for (int i = 0; i < FailList.Count; i++)
                {
                    // The item's own text fills the zero-width first column, so the sub-items line
                    // up with the Model, MAC and IP columns.
                    ListViewItem item = new ListViewItem();
                    // A null device name is shown as an empty cell.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = "columnModel",
                        Text = FailList[i].DeviceName == null ? "" : FailList[i].DeviceName
                    });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = "columnMac",
                        Text = FailList[i].Network.MacAddress
                    });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = "columnIP",
                        Text = FailList[i].Network.IPAddress
                    });
                    ListViewDevice.Items.Add(item);
                }
            }
            catch (Exception) { }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Proflie List Result");
            label1.Text = "* " + MultilingualOperation.GetTransText("List of failure to get profile information.");

            btnClose.Text = MultilingualOperation.GetTransText("Close");

            // Columns are indexed from 1 because column 0 is the hidden zero-width column.
            ListViewDevice.Columns[1].Text = MultilingualOperation.GetTransText("Model");
            ListViewDevice.Columns[2].Text = MultilingualOperation.GetTransText("MAC Address");
            ListViewDevice.Columns[3].Text = MultilingualOperation.GetTransText("IP Address");
        }
    }
}
