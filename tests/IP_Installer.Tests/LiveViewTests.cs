/*
 * Checks two live-view calls against the camera fixture through OpenSdkTests.Call: GetJpegImage
 * writes channel 0's full snapshot under the name the viewer reads, and SetPreset, GetPresetList
 * and DeletePreset change and reload channel 0's PTZ preset list.
 */
using System.Drawing;
using System.IO;
using IP_Installer.Common;
using IP_Installer.Device;
using Xunit;

namespace IP_Installer.Tests
{
    // Live view: the snapshot LiveViewer_Form shows and the PTZ presets PresetForm lists, saves and deletes.
    [Collection("camera")]
    public class LiveViewTests
    {
        private readonly StandInCamera _camera;
        public LiveViewTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void SnapshotOfTheChannelIsSavedWhereTheViewerReadsIt()
        {
            RemoteDevice device = _camera.Camera();
            device.DeviceName = "Live";
            string file = "Live_127.0.0.1_0_full.jpg"; // LiveViewer_Form.UpdateImage reads this name
            // Deleted first so a file left by an earlier run cannot pass the check.
            File.Delete(file);
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.GetJpegImage(0, cb)));
            using (var image = Image.FromFile(file))
                Assert.Equal(640, image.Width);
            File.Delete(file);
        }

        [Fact]
        public void PresetSavedIsListedAndDeleted()
        {
            RemoteDevice device = _camera.Camera();
            // Channel 0 is added so the preset calls have a PtzConfig to fill.
            device.Channel.Add(0, new ChannelObject());
            // as PresetForm: save or delete, then read the list again
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.SetPreset(0, 3, "Door", cb)));
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.GetPresetList(0, cb)));
            // The list is keyed by preset number, here 3.
            Assert.Equal("Door", device.Channel[0].PtzConfig.PresetList[3]);
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.DeletePreset(0, "3", cb)));
            Assert.Equal("Success", OpenSdkTests.Call(cb => device.GetPresetList(0, cb)));
            Assert.Empty(device.Channel[0].PtzConfig.PresetList);
        }
    }
}
