/*
 * Lists the selected devices with their firmware version and a File column, fills that column from
 * downloaded firmware or a picked file, and uploads the file to each checked row. Matching
 * downloaded firmware runs when the form is built and again after the download dialog closes.
 * Uploading skips rows whose path does not exist, and UpdateResult turns each progress message
 * into a short status for the row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Firmware_Upgrade
{
    /// <summary>
    /// Uploads a firmware file to each checked device (system.cgi firmwareupdate) and shows its
    /// progress. A file is offered from the downloaded firmware folder when one matches the model.
    /// </summary>
    public partial class FirmwareUpgrade_Form : Form
    {
        /// <summary>
        /// The devices placed in the grid, kept so the download dialog gets their distinct model
        /// names.
        /// </summary>
        private readonly List<RemoteDevice> _devices;

        public FirmwareUpgrade_Form(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            DeviceResultGrid.Init(radGridViewDevice, true, "FirmwareVersion:Firmware Version", "File:File");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            foreach (GridViewRowInfo row in radGridViewDevice.Rows)
            {
                // Each row's Tag is cast to RemoteDevice; the version is copied once here and is
                // not refreshed after an upgrade.
                row.Cells["FirmwareVersion"].Value = ((RemoteDevice)row.Tag).FirmwareVersion;
            }
            MatchDownloadedFiles();
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Firmware Upgrade");
            buttonFile.Text = MultilingualOperation.GetTransText("File Open");
            buttonDownload.Text = MultilingualOperation.GetTransText("Firmware Download");
            buttonUpgrade.Text = MultilingualOperation.GetTransText("Upgrade");
        }

        /// <summary>
        /// Fills the File cell from the firmware that the download form saved for the model.
        /// </summary>
        private void MatchDownloadedFiles()
        {
            foreach (GridViewRowInfo row in radGridViewDevice.Rows)
            {
                // Takes the first FwInfo whose Model equals the device name; with several entries
                // for one model, the dictionary's enumeration order decides.
                FwInfo info = FtpManager.Instance.FwInfoList.Values.FirstOrDefault(x => x.Model == ((RemoteDevice)row.Tag).DeviceName);
                // A File cell that already holds a value is kept, so a file picked by hand
                // survives a download, and nothing is filled when no firmware folder is set in the
                // user settings.
                if (info != null && DeviceResultGrid.Cell(row, "File") == "" && !string.IsNullOrEmpty(Program.GUserInfo.FwFilePath))
                {
                    row.Cells["File"].Value = FwFileManager.Instance.MakeFullFilePath(Program.GUserInfo.FwFilePath, info.Series, info.FileName, info.Extension);
                }
            }
        }

        /// <summary>
        /// The chosen file goes to every checked device whose model accepts its name.
        /// </summary>
        private void buttonFile_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = "Firmware (*.img;*.bin;*.tar;*.zip)|*.img;*.bin;*.tar;*.zip|All files (*.*)|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
                {
                    // Each model judges only the file name, not its folder; a rejected row has its
                    // File cleared, so an earlier valid choice for that row is lost.
                    bool accepted = FirmwareRule.CheckFileName(((RemoteDevice)row.Tag).DeviceName, Path.GetFileName(dialog.FileName));
                    row.Cells["File"].Value = accepted ? dialog.FileName : "";
                    row.Cells["Result"].Value = accepted ? "" : MultilingualOperation.GetTransText("Invalid file");
                }
            }
        }

        private void buttonDownload_Click(object sender, EventArgs e)
        {
            // Each model is passed once even when several devices share it.
            using (var download = new FirmwareDownLoadForm(this, _devices.Select(x => x.DeviceName).Distinct().ToList()))
            {
                download.StartPosition = FormStartPosition.CenterParent;
                download.ShowDialog(this);
            }
            // Runs after the dialog closes, whatever its result, to pick up any newly saved files.
            MatchDownloadedFiles();
        }

        private void buttonUpgrade_Click(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                string file = DeviceResultGrid.Cell(row, "File");
                // File.Exists is false for an empty cell, so rows never given a file show Select a
                // file and are skipped.
                if (!File.Exists(file))
                {
                    row.Cells["Result"].Value = MultilingualOperation.GetTransText("Select a file");
                    continue;
                }
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.UpdateFirmware(device, file, Path.GetFileName(file), UpdateResult));
            }
        }

        /// <summary>
        /// The device reports "WriteOK" when the upload is taken, then "Status,Module,Progress"
        /// lines until "End".
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            // The message is split on commas first; only three-part lines and WriteOK are
            // rewritten, and any other text is shown unchanged.
            string[] part = resultMessage.Split(',');
            if (resultMessage.Equals("WriteOK"))
            {
                resultMessage = "Uploaded";
            }
            else if (part.Length == 3 && part[0] == "End")
            {
                resultMessage = "Success";
            }
            else if (part.Length == 3 && part[0] == "Fail")
            {
                // A failure line shows the translated Fail word and the second part, so
                // Fail,Kernel,0 shows Fail Kernel.
                resultMessage = MultilingualOperation.GetTransText("Fail") + " " + part[1];
            }
            else if (part.Length == 3)
            {
                // A progress line such as Writing,Kernel,40 becomes Writing Kernel 40%; a None
                // module leaves that place empty.
                resultMessage = string.Format("{0} {1} {2}%", part[0], part[1] == "None" ? "" : part[1], part[2]);
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }
    }
}
