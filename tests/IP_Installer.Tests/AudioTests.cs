using IP_Installer.Common;
using IP_Installer.Device;
using Xunit;

namespace IP_Installer.Tests
{
    // Audio (AudioSetupForm): media.cgi audioinput / audiooutput, read back into the channel.
    [Collection("camera")]
    public class AudioTests
    {
        private readonly StandInCamera _camera;
        public AudioTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void InputAndOutputAreSetAndReadBack()
        {
            RemoteDevice device = _camera.Sunapi();
            DeviceCall.Ok(cb => device.SetMediaAudioInput(cb, new AudioInputData { Channel = 0, Source = "ExternalMIC", ExtMicPower = true, Codec = "G711", Bitrate = 64, Gain = 8 }));
            Assert.Equal("", DeviceCall.Run(cb => device.GetMediaAudioInput(cb)).Item1); // a read answers "" on success
            Assert.Equal("ExternalMIC", device.Channel[0].AudioSetup.AudioInput.Source);
            // ExtMicPower is read back as PowerOnExternalMIC.
            Assert.True(device.Channel[0].AudioSetup.AudioInput.PowerOnExternalMIC);
            Assert.Equal(8, device.Channel[0].AudioSetup.AudioInput.Gain);

            DeviceCall.Ok(cb => device.SetMediaAudioOutput(cb, new AudioOutputData { Channel = 0, Enable = true, Gain = 9 }));
            DeviceCall.Ok(cb => device.GetMediaAudioOutput(cb));
            Assert.True(device.Channel[0].AudioSetup.AudioOutput.Enable);
            Assert.Equal(9, device.Channel[0].AudioSetup.AudioOutput.Gain);
        }

        [Fact]
        public void OutputOffSendsNoGain()
        {
            RemoteDevice device = _camera.Sunapi();
            // Enabling with gain 6 first makes the gain stored on the device known.
            DeviceCall.Ok(cb => device.SetMediaAudioOutput(cb, new AudioOutputData { Channel = 0, Enable = true, Gain = 6 }));
            DeviceCall.Ok(cb => device.SetMediaAudioOutput(cb, new AudioOutputData { Channel = 0, Enable = false, Gain = 2 }));
            Assert.Equal("False", DeviceCall.Value(device, "media.cgi", "audiooutput", "Channel.0.Enable"));
            // The gain is still 6, not 2, which shows that disabling the output sent no gain.
            Assert.Equal("6", DeviceCall.Value(device, "media.cgi", "audiooutput", "Channel.0.Gain"));
        }
    }
}
