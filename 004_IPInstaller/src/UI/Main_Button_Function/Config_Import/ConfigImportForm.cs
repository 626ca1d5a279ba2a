using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Config_Import
{
    /// <summary>
    /// Restores a saved configuration file to each checked device (system.cgi configrestore)
    /// through ConfigImport, showing the transfer progress.
    /// </summary>
    public partial class ConfigImportForm : Form
    {
        public ConfigImportForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true, "File:File");
            DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Config Import");
            buttonFile.Text = MultilingualOperation.GetTransText("File Open");
            buttonImport.Text = MultilingualOperation.GetTransText("Import");
        }

        /// <summary>
        /// The chosen file goes to every checked device whose config extension it has.
        /// </summary>
        private void buttonFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Config (*.bin;*.dat)|*.bin;*.dat|All files (*.*)|*.*";
                dialog.InitialDirectory = ConfigImport.Instance.ProcessPath();
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
                {
                    bool accepted = ConfigImport.Instance.CheckFileName(DeviceResultGrid.Cell(row, "MacAddress"), Path.GetFileName(dialog.FileName));
                    row.Cells["File"].Value = accepted ? dialog.FileName : "";
                    row.Cells["Result"].Value = accepted ? "" : MultilingualOperation.GetTransText("Invalid file");
                }
            }
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                string file = DeviceResultGrid.Cell(row, "File");
                if (!File.Exists(file))
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText("Select a file");
                    continue;
                }
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, "Processing");
                ConfigImport.Instance.ProcessConfigImport(device, Path.GetDirectoryName(file), Path.GetFileName(file), UpdateResult);
            }
        }

        /// <summary>
        /// "Transfer" carries the percentage sent so far.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage.Equals("Transfer") ? arg + "%" : resultMessage);
        }
    }
}
