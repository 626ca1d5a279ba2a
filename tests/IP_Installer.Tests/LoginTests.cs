using System.Threading;
using IP_Installer.Device;
using IP_Installer.Device.IDeviceFunction;
using Xunit;

namespace IP_Installer.Tests
{
    [Collection("camera")]
    public class LoginTests
    {
        private readonly StandInCamera _camera;
        public LoginTests(StandInCamera camera) { _camera = camera; }

        [Fact]
        public void LoginReadsModelAndFirmwareOfTheDevice()
        {
            RemoteDevice device = _camera.Camera();
            var done = new ManualResetEventSlim();
            string result = null;
            // GetDeviceInfo returning Success only means the request started; the result arrives
            // in the callback, so the test waits for it.
            Assert.Equal(FunctionErrorCode.Success, new SunapiLogin().GetDeviceInfo(device, (d, code, arg) => { result = code; done.Set(); }));
            // The 10 s bound makes a callback that never comes fail the test instead of hanging
            // the suite.
            Assert.True(done.Wait(10000));
            Assert.Equal("Success", result);
            Assert.Equal("1.41.00_20240310", device.FirmwareVersion);
            Assert.Equal("CAM-9000", device.Name);
        }
    }
}
