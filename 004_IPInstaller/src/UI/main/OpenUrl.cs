/*
 * Opens the first selected grid row's device. The row's MacAddress cell value is the key for
 * looking the device up in the manager across all form types, and the device's OpenUrl is called
 * only when the lookup reports Success. A missing row, cell or value does nothing.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using System.Linq;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.main
{
    static class OpenUrl
    {
        public static void Open(RadGridView gridview, DeviceManagerSingleton deviceManager)
        {
            if (gridview.SelectedRows.Count > 0 && gridview.SelectedRows[0].Cells["MacAddress"] != null && gridview.SelectedRows[0].Cells["MacAddress"].Value != null)
            {
                string szMac = gridview.SelectedRows[0].Cells["MacAddress"].Value.ToString();
                System.Diagnostics.Trace.WriteLine("[Post]double click, mac=" + szMac);

                RemoteDevice device;
                Device.IDeviceFunction.FunctionErrorCode ret = deviceManager.GetDevice(szMac, out device, FormType.All);
                if (ret == Device.IDeviceFunction.FunctionErrorCode.Success)
                {
                    device.OpenUrl();
                }
            }
        }
    }
}
