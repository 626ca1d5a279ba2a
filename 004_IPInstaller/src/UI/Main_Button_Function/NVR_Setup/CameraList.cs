/*
 * Builds, in code, a dialog that lists every device in the device manager's list with model, IP
 * address and MAC columns and a checkbox on each row. OK copies the keys of the checked rows into
 * SelectData and closes the dialog with DialogResult.OK; Cancel closes it through its DialogResult
 * and leaves SelectData as it was.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    /// <summary>
    /// Lets the user tick the known devices to add as cameras of the recorder; SelectData holds
    /// their MAC addresses after OK.
    /// </summary>
    public class CameraList : Form
    {
        private readonly ListView listViewDevice = new ListView();
        private readonly Button buttonOK = new Button();
        private readonly Button buttonCancel = new Button();

        /// <summary>
        /// Filled only by OK, and cleared first, so confirming the same instance again does not
        /// repeat entries.
        /// </summary>
        public List<string> SelectData { get; } = new List<string>();

        public CameraList(DeviceManagerSingleton deviceManager)
        {
            Text = MultilingualOperation.GetTransText("Camera List");
            // Manual placement means the form opens at whatever Location the caller gives it,
            // since none is set here.
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(520, 360);
            MinimizeBox = false;
            MaximizeBox = false;

            listViewDevice.View = View.Details;
            listViewDevice.CheckBoxes = true;
            listViewDevice.FullRowSelect = true;
            listViewDevice.SetBounds(10, 10, 500, 300);
            // Anchored on all four sides, the list grows with the form, while the two buttons stay
            // at the bottom right.
            listViewDevice.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewDevice.Columns.Add(MultilingualOperation.GetTransText("Model"), 180);
            listViewDevice.Columns.Add(MultilingualOperation.GetTransText("IP Address"), 140);
            listViewDevice.Columns.Add(MultilingualOperation.GetTransText("MAC Address"), 150);
            // The list is locked while it is walked, so other code that locks the same object
            // cannot change it during the loop.
            lock (deviceManager.DeviceList)
            {
                foreach (KeyValuePair<string, RemoteDevice> pair in deviceManager.DeviceList)
                {
                    ListViewItem item = new ListViewItem(new[] { pair.Value.DeviceName, pair.Value.Network.IPAddress, pair.Key });
                    // The key of the device list, shown in the MAC column, is kept in Tag; OK
                    // returns this key.
                    item.Tag = pair.Key;
                    listViewDevice.Items.Add(item);
                }
            }

            buttonOK.Text = MultilingualOperation.GetTransText("OK");
            buttonOK.SetBounds(354, 320, 75, 28);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Click += ButtonOK_Click;
            buttonCancel.Text = MultilingualOperation.GetTransText("Cancel");
            buttonCancel.SetBounds(435, 320, 75, 28);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // The Cancel button closes the dialog through its DialogResult alone, with no click
            // handler.
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new System.Windows.Forms.Control[] { listViewDevice, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            SelectData.Clear();
            foreach (ListViewItem item in listViewDevice.CheckedItems)
                SelectData.Add((string)item.Tag);
            DialogResult = DialogResult.OK;
        }
    }
}
