/*
 * Backs up the shared camera's configuration into a file and restores it, using the same calls the
 * config import and export forms make. A further test checks the system support flags parsed from
 * a device's attribute XML. Backup and Restore wrap the asynchronous calls with Jobs.Run, which
 * returns the result string the device code reports. The round-trip test changes one setting in
 * the saved file and restores it. Its finally block then restores the unchanged file, so later
 * tests in the collection find the camera as it was.
 */
using System;
using System.IO;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function.Config_Import;
using Xunit;

namespace IP_Installer.Tests
{
    // Config backup (ConfigImportForm: ConfigImport.ProcessConfigImport, XnsConfigImport) and restore
    // (ConfigExport_Form: ExportFileData, RemoteDevice.ConfigExportAsync, XnsConfigExport).
    [Collection("camera")]
    public class ConfigTests
    {
        private readonly StandInCamera _camera;
        public ConfigTests(StandInCamera camera) { _camera = camera; }

        // the backup file of the device, as the import form saves it into a folder
        private static string Backup(RemoteDevice device, string dir)
        {
            string name = ConfigImport.Instance.MakeDefaultFileName(device);
            // The lambda returns Success itself because the outcome arrives through cb, and the
            // predicate passes over the "Transfer" result so the assertion sees the one after it.
            Assert.Equal("Success", Jobs.Run(cb => { ConfigImport.Instance.ProcessConfigImport(device, dir, name, cb); return Device.IDeviceFunction.FunctionErrorCode.Success; }, r => r != "Transfer"));
            return Path.Combine(dir, name);
        }

        private static string Restore(RemoteDevice device, string file)
        {
            var data = new ExportFileData();
            data.MakeFileData(file);
            return Jobs.Run(cb => device.ConfigExportAsync(data, cb));
        }

        [Fact]
        public void BackupSavesTheDeviceConfigAndRestoreTakesItBack()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            string dir = Path.Combine(Path.GetTempPath(), "config-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string file = Backup(device, dir);
                Assert.EndsWith("CAM-9000_127.0.0.1_000918A00001.bin", file);
                string saved = File.ReadAllText(file);
                Assert.Contains("SerialNumber=SN0000000001", saved);

                // Only the WiseStream mode of channel 0 changes, from Off to High, so a successful
                // restore shows up in the wisestream view.
                File.WriteAllText(file, saved.Replace("Channel.0.Mode=Off", "Channel.0.Mode=High"));
                try
                {
                    Assert.Equal("Success", Restore(device, file));
                    Assert.Contains("Channel.0.Mode=High", Jobs.View("/stw-cgi/media.cgi?msubmenu=wisestream&action=view"));
                }
                finally
                {
                    File.WriteAllText(file, saved);
                    Restore(device, file);
                }
                Assert.Contains("Channel.0.Mode=Off", Jobs.View("/stw-cgi/media.cgi?msubmenu=wisestream&action=view"));
            }
            finally { Directory.Delete(dir, true); }
        }

        // The system supports in the attributes (ConfigBackup, ConfigRestore, GPS, ...) each set the flag of their name.
        [Fact]
        public void SystemSupportsFromTheAttributesAreKept()
        {
            string attributes = "<attributes><group name=\"System\"><category name=\"Support\"><attribute name=\"ConfigBackup\" type=\"bool\" value=\"True\"/>"
                + "<attribute name=\"GPS\" type=\"bool\" value=\"True\"/><attribute name=\"ConfigRestore\" type=\"bool\" value=\"True\"/></category></group></attributes>";
            // The scripted device answers every request with the same attribute XML.
            using (var camera = new ScriptedDevice(c => ScriptedDevice.Reply(c, attributes)))
            {
                RemoteDevice device = camera.Device("Camera");
                Assert.Equal("Success", Jobs.Run(device.GetAllAttributes));
                Assert.True(device.Attributes.System.Support.ConfigBackup);
                Assert.True(device.Attributes.System.Support.GPS);
                Assert.True(device.Attributes.System.Support.ConfigRestore);
            }
        }

        [Fact]
        public void RestoreOfAFileTheDeviceRefusesIsAFailure()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "not a configuration");
                // The device refuses text that is not a configuration file, and the restore
                // reports Fail.
                Assert.Equal("Fail", Restore(device, file));
            }
            finally { File.Delete(file); }
        }
    }
}
