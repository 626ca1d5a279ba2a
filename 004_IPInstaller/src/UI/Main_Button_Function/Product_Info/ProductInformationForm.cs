/*
 * Lists the given devices in a grid with serial number, firmware version, language and a device
 * name cell that Apply reads back. It reads their details again by logging in, both on load and on
 * Refresh, and on Apply it renames the checked devices and changes their menu language. Each
 * request goes through DeviceResultGrid.Run and answers through a callback that updates the
 * device's row and the status strip. For a renamed device, the language request is sent only from
 * UpdateName after the rename returns "Success", so the two requests follow each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Main_Button_Function.Device_Setup;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Product_Info
{
    /// <summary>
    /// Shows the product information of the checked devices and sets their device name and menu
    /// language (system.cgi deviceinfo).
    /// </summary>
    public partial class ProductInformationForm : Form
    {
        private readonly List<RemoteDevice> _devices;

        public ProductInformationForm(List<string> macList)
        {
            InitializeComponent();
            TranslateFormLanguage();
            // Each string pairs a column key, the one Set and Cell use later, with its header
            // text; only the device name column carries the extra edit part.
            DeviceResultGrid.Init(radGridViewDevice, true, "SerialNumber:Serial Number", "FirmwareVersion:Firmware Version", "Language:Language", "DeviceName:Device Name:edit");
            _devices = DeviceResultGrid.Fill(radGridViewDevice, macList);
            // Index 0 ("-") means no language change, and item n+1 is sent as language number n by
            // SetLanguage. The list comes from the first device's model only and is applied to
            // every checked device.
            comboBoxLanguage.Items.Add("-");
            if (_devices.Count > 0)
            {
                comboBoxLanguage.Items.AddRange(SupportLanguage.GetLanguage(_devices[0].DeviceName).ToArray());
            }
            comboBoxLanguage.SelectedIndex = 0;
            foreach (RemoteDevice device in _devices)
            {
                ShowInfo(device);
            }
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Product Information");
            labelLanguage.Text = MultilingualOperation.GetTransText("Language");
            buttonRefresh.Text = MultilingualOperation.GetTransText("Refresh");
            buttonApply.Text = MultilingualOperation.GetTransText("Apply");
        }

        /// <summary>
        /// Loading the form runs the same login-based read as Refresh, so the grid fills without a
        /// click.
        /// </summary>
        private void ProductInformationForm_Load(object sender, EventArgs e)
        {
            buttonRefresh_Click(sender, e);
        }

        private void ShowInfo(RemoteDevice device)
        {
            DeviceResultGrid.Set(radGridViewDevice, device, "SerialNumber", device.SerialNumber);
            DeviceResultGrid.Set(radGridViewDevice, device, "FirmwareVersion", device.FirmwareVersion);
            DeviceResultGrid.Set(radGridViewDevice, device, "Language", device.DeviceLanguage);
            DeviceResultGrid.Set(radGridViewDevice, device, "DeviceName", device.Name);
        }

        /// <summary>
        /// The device information is read again through the login request (deviceinfo view).
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                // The lambda is handed to Run rather than called here; UpdateInfo then redraws the
                // row and writes the result message.
                DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.LoginAsync(UpdateInfo));
            }
        }

        public void UpdateInfo(RemoteDevice device, string resultMessage, object arg)
        {
            ShowInfo(device);
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            foreach (GridViewRowInfo row in DeviceResultGrid.Checked(radGridViewDevice))
            {
                RemoteDevice device = (RemoteDevice)row.Tag;
                string name = DeviceResultGrid.Cell(row, "DeviceName");
                // An empty name cell or an unchanged name skips the rename; if a language is
                // chosen, it is then sent at once.
                if (name != "" && name != device.Name)
                {
                    DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.SetProductInfo(name, UpdateName));
                }
                else if (comboBoxLanguage.SelectedIndex > 0)
                {
                    SetLanguage(device);
                }
            }
        }

        /// <summary>
        /// The language follows the name, one request at a time for each device.
        /// </summary>
        public void UpdateName(RemoteDevice device, string resultMessage, object arg)
        {
            // Only the exact string "Success" counts; any other message becomes the row's result,
            // and no language change is tried for this device.
            if (resultMessage.Equals("Success"))
            {
                DeviceResultGrid.Post(this, () =>
                {
                    // The new name is read back from the grid cell when the reply arrives. The
                    // language request follows if one is chosen; otherwise the rename result is
                    // shown.
                    device.Name = DeviceResultGrid.Cell(DeviceResultGrid.Row(radGridViewDevice, device), "DeviceName");
                    if (comboBoxLanguage.SelectedIndex > 0)
                    {
                        SetLanguage(device);
                    }
                    else
                    {
                        DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
                    }
                });
                return;
            }
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
        }

        private void SetLanguage(RemoteDevice device)
        {
            // Shifts past the "-" entry: selecting the third item (index 2) sends language 1.
            int language = comboBoxLanguage.SelectedIndex - 1;
            DeviceResultGrid.Run(radGridViewDevice, toolStripState, device, () => device.ChangeLanguage(language, UpdateResult));
        }

        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            DeviceResultGrid.Post(this, () =>
            {
                if (resultMessage.Equals("Success"))
                {
                    // The combo box text is recorded as the device's language only on success; a
                    // failure leaves the Language column unchanged but still shows the message.
                    device.DeviceLanguage = comboBoxLanguage.SelectedItem.ToString();
                    DeviceResultGrid.Set(radGridViewDevice, device, "Language", device.DeviceLanguage);
                }
                DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, resultMessage);
            });
        }
    }
}
