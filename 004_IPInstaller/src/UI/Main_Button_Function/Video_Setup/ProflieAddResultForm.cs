/*
 * A dialog that lists the devices a profile was added to. Each row shows the MAC address, the IP
 * address and the change from the starting profile number to the device's resulting one. The
 * constructor translates the labels and then fills the list from the given devices.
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
    public partial class ProflieAddResultForm : Form
    {
        List<RemoteDevice> SuccessList;
        /// <summary>
        /// The profile number shown on the left of every row's arrow.
        /// </summary>
        int NowProfileNumber;

        public ProflieAddResultForm(List<RemoteDevice> SuccessList, int NowProfileNumber)
        {
            InitializeComponent();
            TranslateFormLanguage();
            this.SuccessList = SuccessList;
            this.NowProfileNumber = NowProfileNumber;
            InitSuccessList();            
        }

        void InitSuccessList()
        {
            try
            {
                for (int i = 0; i < SuccessList.Count; i++)
                {
                    // The item's own text fills the zero-width first column, so the three
                    // sub-items line up with the MAC, IP and Profile columns.
                    ListViewItem item = new ListViewItem();
                    item.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = "columnMac",
                        Text = SuccessList[i].Network.MacAddress
                    });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = "columnIP",
                        Text = SuccessList[i].Network.IPAddress
                    });
                    // For example, NowProfileNumber 3 and a device ProfileNumber 5 show as "3 ->
                    // 5".
                    item.SubItems.Add(new ListViewItem.ListViewSubItem
                    {
                        Name = "columnProfile",
                        Text = $"{NowProfileNumber} -> {SuccessList[i].ProfileData.ProfileNumber.ToString()}"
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
            this.Text = MultilingualOperation.GetTransText("Proflie Add Result");
            label1.Text = "* " + MultilingualOperation.GetTransText("Proflie Add Result");
            label2.Text = "- " + MultilingualOperation.GetTransText("Check the actual added profile number.");

            btnClose.Text = MultilingualOperation.GetTransText("Close");

            // Columns are indexed from 1 because column 0 is the hidden zero-width column.
            ListViewDevice.Columns[1].Text = MultilingualOperation.GetTransText("MAC Address");
            ListViewDevice.Columns[2].Text = MultilingualOperation.GetTransText("IP Address");
            ListViewDevice.Columns[3].Text = MultilingualOperation.GetTransText("Profile");
        }
    }
}
