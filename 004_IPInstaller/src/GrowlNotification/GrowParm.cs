/*
 * Captures a device's name, IP, MAC, and previous and current login status as strings when
 * constructed. It can then show such data as a success or error notification popup.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.UI.Notification;

namespace IP_Installer.GrowlNotification
{
    public class GrowParm
    {
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;

        public GrowParm(RemoteDevice device)
        {
            this.Ip = device.Network.IPAddress;
            this.Name = device.DeviceName;            
            this.PrevStatus = device.LoginPrevStatus.ToString();
            this.CurrentStatus = device.LoginStatus.ToString();
            this.Mac = device.Network.MacAddress;
        }

        public string Ip { get; set; }
        public string PrevStatus { get; set; }
        public string CurrentStatus { get; set; }

        public string Name { get; set; }

        public string Mac { get; set; }

        public void GrowlNotify(object sender)
        {
            // The text shown comes from sender, not from this instance, and any sender that is not
            // a GrowParm is ignored.
            var device = sender as GrowParm;
            if (device == null)
                return;

            var ssss = "Device : " + device.Name + "\r\n" + "IP : " + device.Ip + "\r\n" + "Mac : " + device.Mac + "\r\n" + "Status : " + device.PrevStatus + "->" + device.CurrentStatus;

            var errorType = NotificationPopup.InfoType.Error;
            // The current status is matched against the enum name of Ok, so only a current status
            // of Ok gives a Success popup. Any other status shows as Error.
            if (device.CurrentStatus.Equals(DeviceLoginStatus.Ok.ToString()))
                errorType = NotificationPopup.InfoType.Success;

            var popup = new NotificationPopup(null);
            popup.ShowPopup(ssss, errorType);
        }
    }
}
