/*
 * Reads the video settings of one profile from the SDK and stores them as a readable summary
 * string in the device's ProfileInformation table.
 */
namespace IP_Installer.Device.IDeviceFunction
{
    class XnsVideoInfo : IXNSVideoInfo
    {
        private readonly DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        public FunctionErrorCode GetXnsVideoInfo(RemoteDevice device, int profileNumber)
        {
            int hDevice = deviceManager.XnsSdkDevice.GetDeviceHandle(device.DeviceID);

            int picWidth = 0,
                picHeight = 0,
                picFrameRate = 0,
                picQuality = 0;

            string szConfigName = "";

            // The SDK profile index is profileNumber + 3, so profile 0 is read as 3.
            deviceManager.XnsSdkDevice.GetVideoInfo(hDevice, profileNumber + 3, ref picWidth, ref picHeight, ref picFrameRate, ref picQuality, ref szConfigName);

            // Integer division by 1000, so 30000 becomes 30 and 29970 becomes 29.
            picFrameRate /= 1000;

            // Stored at row 0, column profileNumber, for example "name : 1920 * 1080 / 30fps /
            // 10quality".
            device.ProfileInformation[0, profileNumber] = (szConfigName + " : " + picWidth.ToString() + " * " + picHeight.ToString() + " / " + picFrameRate.ToString() + "fps / " + picQuality.ToString() + "quality");

            return FunctionErrorCode.Success;
        }
    }
}
