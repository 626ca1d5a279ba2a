/*
 * Edits one device's name. The constructor translates the labels and fills in the model, MAC, IP
 * and current name of the device found for the given MAC. OK sends the new name through
 * SetProductInfo, and UpdateCallback reports success or failure in a message box and then closes
 * the form. The name box accepts at most eight characters and filters keystrokes the same way as
 * the multi-device form.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.CommonEnum;
using IP_Installer.Properties;
using IP_Installer.MultiLanguage;

using DelegateCallback3RemoteDeviceAndStringAndObject = IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject;

namespace IP_Installer.UI.Main_ContextMenu_Function.ProductInfo
{
    public partial class ProductInfoForm : Form
    {
        /// <summary>
        /// Stays null when the constructor's lookup fails; OK then reports failure without calling
        /// SetProductInfo.
        /// </summary>
        RemoteDevice device;
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        public ProductInfoForm(string mac)
        {
            InitializeComponent();

            // Runs before the device lookup, so when the lookup fails the value labels keep their
            // "-" text.
            TranslateFormLanguage();

            if (IDeviceFunction.FunctionErrorCode.Success
                .Equals(deviceManager.GetDevice(mac, out device, FormType.All)))
            {
                TextBox_Name.Text = device.Name;
                labelIpName.Text = device.Network.IPAddress;
                labelMacName.Text = device.Network.MacAddress;
                labelModelName.Text = device.DeviceName;
            }
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty, but a valid name is sent untrimmed.
            if (string.IsNullOrEmpty(TextBox_Name.Text.Trim()))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please enter at least one character."),
                    MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateCallback;
                // With no device, the callback is called directly with "Fail", so the user still
                // sees the failure box and the form closes.
                if (device == null)
                    callback(null, "Fail", null);
                else
                    device.SetProductInfo(TextBox_Name.Text, callback);
            }
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Marshals to the UI thread with Invoke. Only the exact message "Success" counts as
        /// success; any other message shows the failure box, and the form closes in both cases.
        /// </summary>
        public void UpdateCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateCallback;
                this.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Success"),
                        MultilingualOperation.GetTransText(""), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Fail"),
                        MultilingualOperation.GetTransText(""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                Close();
            }
        }

        #region 다국어 번역

        /// <summary>
        /// Appends " : " to each translated caption.
        /// </summary>
        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Edit Device Name");
            ModeLabel.Text = MultilingualOperation.GetTransText("Model") + @" : ";
            labelMac.Text = MultilingualOperation.GetTransText("MAC Address") + @" : ";
            labelIP.Text = MultilingualOperation.GetTransText("IP Address") + @" : ";
            Label_New.Text = MultilingualOperation.GetTransText("Name") + @" : ";
        }

        #endregion

        /// <summary>
        /// Allows only Hangul syllables, ASCII letters and digits, the listed punctuation marks,
        /// and backspace.
        /// </summary>
        private void TextBox_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Regex.IsMatch(e.KeyChar.ToString(), "^[가-힣a-zA-Z0-9!@^$()\\[\\]{}|~`?,./_-]$") && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Because KeyPreview is on, Escape closes the form from any control.
        /// </summary>
        private void ProductInfoForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}
