/*
 * Handles a device rename started from the device grid's context menu. It first checks that the
 * first selected row is logged in. It then opens either a single-device product info dialog or a
 * multi-device name change dialog, depending on how many MACs are selected. After the dialog
 * closes, it copies the device manager's current name back into the grid. The MAC for the
 * single-device dialog and the grid refresh comes from the context menu's Tag, not from the
 * selection.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Control;
using IP_Installer.UI.Main_ContextMenu_Function.ProductInfo;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IP_Installer.UI.main
{
    internal static class EditDeviceName
    {
        public static void Edit(RadGridView gridView, DeviceManagerSingleton deviceManager, ContextMenuStrip contextMenuStripListviewDevice)
        {
            // Only the first selected row is checked, so at least one row must be selected. A
            // missing Status cell or a null value lets the edit continue; only a non-null value
            // other than "Login OK" stops it.
            if (gridView.SelectedRows[0].Cells["Status"] != null && gridView.SelectedRows[0].Cells["Status"].Value != null && !gridView.SelectedRows[0].Cells["Status"].Value.Equals("Login OK"))
            {
                MessageBox.Show(
                    MultilingualOperation.GetTransText("Choose Login OK Device."),
                    MultilingualOperation.GetTransText("Warning"),MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            List<string> macList = ListViewCommon.Instance.GetMacList(gridView);
            // The menu's Tag must hold the right-clicked device's MAC as a string. That one MAC
            // drives both the single-device dialog and the grid refresh below.
            string macAddress = (string)contextMenuStripListviewDevice.Tag;
            // With zero MACs selected, no dialog opens, but the refresh loop still runs.
            if (macList.Count == 1)
            {
                RemoteDevice remoteDevice;
                // The dialog opens only if the lookup succeeds and the protocol is one of the ten
                // types listed; any other device gets a warning.
                if (IDeviceFunction.FunctionErrorCode.Success.Equals(deviceManager.GetDevice(macAddress, out remoteDevice, FormType.All)) &&
                    (remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceNWS) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceLEDBox) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceNWM) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceIOBox) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceSpd) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceEmergencyBell) ||
                     remoteDevice.DeviceProtocol.Equals(DeviceProtocolType.DeviceACS)))
                {
                    ProductInfoForm productInfoForm = new ProductInfoForm(macAddress);
                    productInfoForm.StartPosition = FormStartPosition.CenterParent;
                    productInfoForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show(
                        "This device doesn't support name change",
                        MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
            else if (macList.Count > 1)
            {
                MultiNameChangeForm DHCPInformation_Table3 = new MultiNameChangeForm(macList);
                DHCPInformation_Table3.StartPosition = FormStartPosition.CenterParent;
                DHCPInformation_Table3.ShowDialog();
            }

            // ShowDialog blocks, so this runs after editing ends. The refresh stops at the first
            // row whose MAC matches and whose lookup succeeds. After a multi-device edit, only the
            // Tag device's row is refreshed here.
            foreach (GridViewRowInfo row in gridView.Rows)
            {
                if (row.Cells["MacAddress"] != null && row.Cells["MacAddress"].Value != null &&
                    row.Cells["MacAddress"].Value.ToString().Equals(macAddress))
                {
                    RemoteDevice remoteDevice;
                    if (IDeviceFunction.FunctionErrorCode.Success.Equals(deviceManager.GetDevice(macAddress, out remoteDevice, FormType.All)))
                    {
                        if (row.Cells["Name"] != null)
                        {
                            row.Cells["Name"].Value = remoteDevice.Name;
                        }
                        break;
                    }
                }
            }
        }
    }
}
