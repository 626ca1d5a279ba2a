/*
 * Runs the firmware path against the camera fixture: FtpManager loads the firmware list and ranks
 * a version against it, GetFirmware downloads a listed file into a temporary root laid out by
 * FwFileManager, and UpdateFirmware uploads a generated image the device then reports as its
 * version. Download returns the last status reported and Upgrade the device's answer. The
 * successful upgrade puts the running version back in finally, since the device is shared with the
 * rest of the collection.
 */
using System;
using System.IO;
using System.Threading;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Xunit;

namespace IP_Installer.Tests
{
    // Firmware check and download (FtpManager, pointed at the stand-in's list by the FirmwareServerUrl setting in
    // App.config) and the upgrade upload (SunapiFirmwareUpdate). The stand-in takes an image that starts with
    // "STAND-IN FIRMWARE <model> <version>" as that version.
    [Collection("camera")]
    public class FirmwareTests
    {
        /// <summary>
        /// Latest is the list's newest version for the model and Running the one the device
        /// reports, as the first and last tests assert.
        /// </summary>
        private const string Model = "CAM-9000", Latest = "1.42.00_20240501", Running = "1.41.00_20240310";
        private readonly StandInCamera _camera;
        public FirmwareTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void FirmwareCheckRanksTheDeviceVersionAgainstTheList()
        {
            // GetFwInfo() loads the list that GetFwInfo(Model) and CompareVersion read, so each
            // test calls it first.
            Assert.True(FtpManager.Instance.GetFwInfo());
            Assert.Equal(Latest, FtpManager.Instance.GetFwInfo(Model).Vesion);
            // Texts are compared through GetTransText, so the test holds in any UI language; a
            // version above the list's, 1.43 over 1.42, still ranks Latest.
            Assert.Equal(MultilingualOperation.GetTransText("Old version"), FtpManager.Instance.CompareVersion(Model, Running));
            Assert.Equal(MultilingualOperation.GetTransText("Latest"), FtpManager.Instance.CompareVersion(Model, Latest));
            Assert.Equal(MultilingualOperation.GetTransText("Latest"), FtpManager.Instance.CompareVersion(Model, "1.43.00_20240601"));
            Assert.Equal(MultilingualOperation.GetTransText("Unknown"), FtpManager.Instance.CompareVersion("CAM-0000", Running));
        }

        [Fact]
        public void FirmwareDownloadOfTheListedFileArrivesUnpacked()
        {
            Assert.True(FtpManager.Instance.GetFwInfo());
            FwInfo info = FtpManager.Instance.GetFwInfo(Model);
            string root = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.Equal(MultilingualOperation.GetTransText("Download"), Download(info, FtpManager.Instance.GetFullUrl(Model), root));
                // The listed file name loses its last four characters before the existence check,
                // which is given Series, that trimmed name, Extension and version.
                Assert.True(FwFileManager.Instance.IsExistFile(root, info.Series, info.FileName.Remove(info.FileName.Length - 4), info.Extension, info.Vesion));
            }
            finally { if (Directory.Exists(root)) Directory.Delete(root, true); }
        }

        [Fact]
        public void FirmwareDownloadThatTheServerLacksReportsFail()
        {
            Assert.True(FtpManager.Instance.GetFwInfo());
            FwInfo info = FtpManager.Instance.GetFwInfo(Model);
            string root = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N"));
            try
            {
                // Appending .gone gives a URL the server lacks, so the download ends with Fail.
                Assert.Equal(MultilingualOperation.GetTransText("Fail"), Download(info, FtpManager.Instance.GetFullUrl(Model) + ".gone", root));
            }
            finally { if (Directory.Exists(root)) Directory.Delete(root, true); }
        }

        // a download as FirmwareDownLoadForm builds it, into root; the last status it reports
        private static string Download(FwInfo info, string url, string root)
        {
            var download = new FileDownloadInfo { Model = Model, Url = url };
            download.OutputDir = FwFileManager.Instance.MakeOutputDir(root, info.Series, info.FileName);
            download.OutputFilePath = FwFileManager.Instance.MakeZipFilePath(root, info.Series, info.FileName);
            var done = new ManualResetEventSlim();
            string last = null;
            // Every progress report overwrites last; only the Download or Fail text ends the wait,
            // so the method returns that final status.
            FtpManager.Instance.GetFirmware(download, (o, percent, text) => { last = text; if (text == MultilingualOperation.GetTransText("Download") || text == MultilingualOperation.GetTransText("Fail")) done.Set(); });
            Assert.True(done.Wait(20000), "the download did not finish");
            return last;
        }

        // The upgrade form uploads the image file to each chosen device and reports the device's answer.
        private string Upgrade(RemoteDevice device, string version)
        {
            string image = Path.Combine(Path.GetTempPath(), "cam9000_" + version + ".img");
            // The header line names model and version; 2048 dots pad the body.
            File.WriteAllText(image, "STAND-IN FIRMWARE " + Model + " " + version + "\n" + new string('.', 2048));
            try { return Jobs.Run(cb => device.UpdateFirmware(device, image, "", cb)); }
            finally { File.Delete(image); }
        }

        [Fact]
        public void FirmwareUpgradeUploadsTheImageThatTheDeviceThenRuns()
        {
            RemoteDevice device = Jobs.LoggedIn(_camera);
            try
            {
                Assert.Equal("WriteOK", Upgrade(device, Latest));
                Assert.Contains("FileName=cam9000_" + Latest + ".img", Jobs.View("/stw-cgi/system.cgi?msubmenu=firmwareupdate&action=view"));
                // A fresh login reads the version back, showing the device now runs the uploaded
                // image.
                Assert.Equal("Success", Jobs.Run(device.LoginAsync));
                Assert.Equal(Latest, device.FirmwareVersion);
            }
            finally { Upgrade(device, Running); }
            // The upload in finally restored Running, so later tests of the collection see the
            // original version.
            Assert.Equal("Success", Jobs.Run(device.LoginAsync));
            Assert.Equal(Running, device.FirmwareVersion);
        }

        [Fact]
        public void FirmwareUpgradeRefusedByTheDeviceLeavesItsVersion()
        {
            RemoteDevice device = _camera.Camera();
            // SUNAPI support is forced on and a wrong password set, so the upload is refused with
            // Not Supported.
            device.SupportSunapi = true;
            device.Password = "not-the-password";
            Assert.Equal("Not Supported", Upgrade(device, Latest));
            // The version is read from the device directly, without a login, to show it is
            // unchanged.
            Assert.Contains("FirmwareVersion=" + Running, Jobs.View("/stw-cgi/system.cgi?msubmenu=deviceinfo&action=view"));
        }
    }
}
