/*
 * Lists the selected devices with an editable file-name column prefilled by ConfigImport, lets the
 * user choose a target folder, and for each checked row hands device, folder and name to
 * ConfigImport. Rows whose name fails ConfigImport's check get an error text and are skipped.
 * Progress comes back through UpdateResult, which writes each status into the row's Result cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Config_Import
{
    /// <summary>
    /// Saves the configuration of each checked device to a file in the chosen folder (system.cgi
    /// configbackup) through ConfigImport, showing the transfer progress. Each file name is
    /// model_ip_mac with the device's config extension, and can be edited.
    /// </summary>
    public partial class ConfigImportForm : Form
    {
        public ConfigImportForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true, "File:File Name:edit");
            foreach (RemoteDevice device in DeviceResultGrid.Fill(radGridViewDevice, macList))
            {
                DeviceResultGrid.Set(radGridViewDevice, device, "File", ConfigImport.Instance.MakeDefaultFileName(device));
            }
            // The path box starts with what ProcessPath returns when called without an argument.
            textBoxPath.Text = ConfigImport.Instance.ProcessPath();
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Config Import");
            labelPath.Text = MultilingualOperation.GetTransText("Path");
            buttonPath.Text = "...";
            buttonImport.Text = MultilingualOperation.GetTransText("Import");
        }

        private void buttonPath_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // The dialog opens at the folder typed in the box, so editing the box first
                // changes where browsing starts.
                dialog.SelectedPath = textBoxPath.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBoxPath.Text = dialog.SelectedPath;
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The typed folder is trimmed and passed through ProcessPath once, and that one result
            // is used for every row.
            string path = ConfigImport.Instance.ProcessPath(textBoxPath.Text.Trim());
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                string fileName = DeviceResultGrid.Cell(row, "File");
                if (!ConfigImport.Instance.CheckFileName(device.Network.MacAddress, fileName))
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText("Invalid file name");
                    continue;
                }
                // The row shows Processing before the request is handed to ConfigImport.
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, "Processing");
                ConfigImport.Instance.ProcessConfigImport(device, path, fileName, UpdateResult);
            }
        }

        /// <summary>
        /// "Transfer" carries the percentage received so far.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            // For Transfer the arg gets a percent sign, so an arg of 45 shows 45%; any other
            // message is shown as it is.
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage.Equals("Transfer") ? arg + "%" : resultMessage);
        }
    }
}
