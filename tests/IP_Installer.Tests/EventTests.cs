/*
 * Sets motion detection and tampering on a SUNAPI device from the camera fixture and saves its
 * snapshot, each call run through DeviceCall.Ok or DeviceCall.Run. Results are checked either as
 * raw eventsources.cgi values read with DeviceCall.Value or as fields read back into
 * device.Channel[0].Analytics; the snapshot test opens the two JPEG files the call writes.
 */
using System.Drawing;
using System.IO;
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Device;
using Xunit;

namespace IP_Installer.Tests
{
    // Events / analytics (SetMotionDetectionFormNew): eventsources.cgi motion detection and the video.cgi snapshot preview.
    [Collection("camera")]
    public class EventTests
    {
        private readonly StandInCamera _camera;
        public EventTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void MotionDetectionIsClearedThenSetOverTheWholeImage()
        {
            RemoteDevice device = _camera.Sunapi();
            // Marking videoanalysis as in use sends SetMotionDetection to the videoanalysis
            // submenu that the checks below read.
            device.EventAttributes.Videoanalysis.UseAttribute = true;
            // These limits set the whole-image polygon: with 1919 and 1079 the corners run (0,0),
            // (0,1079), (1919,1079), (1919,0), the Coordinate value asserted below.
            device.Attributes.Eventsource.Limit[0] = new AttributesEventsourceGroup.EventsourceLimit { ROICoordinateMaxX = 1919, ROICoordinateMaxY = 1079 };
            // Existing areas are cleared first, so the ROI read back is the one just set.
            DeviceCall.Ok(cb => device.SetClearAllArea(0, cb));
            DeviceCall.Ok(cb => device.SetMotionDetection(new DetectionData { Enable = true, Sensitivity = "60" }, 0, cb));
            Assert.Equal("MotionDetection", DeviceCall.Value(device, "eventsources.cgi", "videoanalysis", "Channel.0.DetectionType"));
            Assert.Equal("60", DeviceCall.Value(device, "eventsources.cgi", "videoanalysis", "Channel.0.Sensitivity"));
            Assert.Equal("0,0,0,1079,1919,1079,1919,0", DeviceCall.Value(device, "eventsources.cgi", "videoanalysis", "Channel.0.ROI.1.Coordinate"));

            DeviceCall.Ok(cb => device.SetMotionDetection(new DetectionData { Enable = false }, 0, cb));
            Assert.Equal("Off", DeviceCall.Value(device, "eventsources.cgi", "videoanalysis", "Channel.0.DetectionType"));
        }

        // Event Setup on a camera with videoanalysis2: the ROI's sensitivity and duration are set and read back into the channel
        [Fact]
        public void MotionDetectionRoiIsSetAndReadBackIntoTheChannel()
        {
            RemoteDevice device = _camera.Sunapi();
            // With videoanalysis2 in use instead, the setting carries SensitivityLevel and
            // Duration, and GetVideoAnalysis2 reads them back into Rois[0].
            device.EventAttributes.Videoanalysis2.UseAttribute = true;
            device.Attributes.Eventsource.Limit[0] = new AttributesEventsourceGroup.EventsourceLimit { ROICoordinateMaxX = 1919, ROICoordinateMaxY = 1079 };
            DeviceCall.Ok(cb => device.SetMotionDetection(new DetectionData { Enable = true, SensitivityLevel = 60, Duration = 3 }, 0, cb));
            DeviceCall.Run(cb => device.GetVideoAnalysis2(cb));
            Assert.Equal("MotionDetection", device.Channel[0].Analytics.MotionDetection.DetectionType);
            Assert.Equal(60, device.Channel[0].Analytics.MotionDetection.Rois[0].SensitivityLevel);
            Assert.Equal(3, device.Channel[0].Analytics.MotionDetection.Rois[0].Duration);
        }

        [Fact]
        public void TamperingIsSetAndReadBackIntoTheChannel()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.SetTampering(new DetectionData { Enable = true, SensitivityLevel = 7, Sensitivity = "High", DarknessDetection = true }, 0, cb));
            // Both a level and a text sensitivity are given, yet no Sensitivity key is written;
            // the level of 7 is what comes back.
            Assert.Null(DeviceCall.Value(device, "eventsources.cgi", "tamperingdetection", "Channel.0.Sensitivity"));
            DeviceCall.Run(cb => device.GetTampering(cb));
            Assert.True(device.Channel[0].Analytics.TamperingDetection.Enable);
            Assert.Equal(7, device.Channel[0].Analytics.TamperingDetection.SensitivityLevel);
            Assert.True(device.Channel[0].Analytics.TamperingDetection.DarknessDetection);
        }

        [Fact]
        public void SnapshotIsSavedAsFullImageAndThumbnail()
        {
            RemoteDevice device = _camera.Sunapi();
            device.DeviceName = "SnapTest";
            // Names are built from device name, IP, channel 0 and full or List; the relative paths
            // put both files in the working directory, deleted in finally.
            string full = "SnapTest_127.0.0.1_0_full.jpg", thumb = "SnapTest_127.0.0.1_0_List.jpg";
            try
            {
                DeviceCall.Ok(cb => device.GetJpegImage(0, cb));
                using (var image = Image.FromFile(full)) Assert.Equal(640, image.Width);
                // The thumbnail is scaled to 160×120 while the full image keeps the camera's
                // 640-pixel width.
                using (var image = Image.FromFile(thumb)) Assert.Equal(new Size(160, 120), image.Size);
            }
            finally { File.Delete(full); File.Delete(thumb); }
        }
    }
}
