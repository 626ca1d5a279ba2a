/*
 * Lets the user rename several devices at once: each MAC passed in is looked up in the shared
 * device manager, and each device that is found and logged in becomes a list row with an editable
 * text box laid over its Name column. Apply reads every row's box and sends the new name to that
 * row's device through SetProductInfo. The callback UpdateResult writes the translated outcome
 * into the matching row's Result cell, switching to the UI thread first when needed. The Close
 * button and Escape close the form.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using DelegateCallback3RemoteDeviceAndStringAndObject = IP_Installer.Common.DelegateCallback3RemoteDeviceAndStringAndObject;

namespace IP_Installer.UI.Main_ContextMenu_Function.ProductInfo
{
    public partial class MultiNameChangeForm : Form
    {
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Counts the rows added so far, and also serves as the row index for the next embedded
        /// text box.
        /// </summary>
        private int _deviceCount;
        private RemoteDevice _device;

        /// <summary>
        /// MACs that fail lookup, or whose device is not logged in, get no row. With MACs A, B and
        /// C where B is not logged in, A gets row 0 and C gets row 1, and C's text box is embedded
        /// at row 1.
        /// </summary>
        public MultiNameChangeForm(List<string> macList)
        {
            InitializeComponent();

            _deviceCount = 0;

            foreach (string macStr in macList)
            {
                RemoteDevice device;
                if (deviceManager.GetDevice(macStr, out device, FormType.All)
                    .Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        // The empty first text fills the zero-width first column. The subitems are
                        // named so later code can find the MAC and Result cells by key rather than
                        // by position.
                        var lvi_SSID = new ListViewItem("");

                        lvi_SSID.SubItems.Add(new ListViewItem.ListViewSubItem
                        { Name = "Model", Text = device.DeviceName });

                        lvi_SSID.SubItems.Add(new ListViewItem.ListViewSubItem
                        { Name = "Name", Text = device.Name });

                        lvi_SSID.SubItems.Add(new ListViewItem.ListViewSubItem
                        { Name = "MacAddress", Text = device.Network.MacAddress });

                        lvi_SSID.SubItems.Add(new ListViewItem.ListViewSubItem
                        { Name = "IpAddress", Text = device.Network.IPAddress });

                        lvi_SSID.SubItems.Add(new ListViewItem.ListViewSubItem
                        { Name = "Result", Text = "" });

                        listviewName.Items.Add(lvi_SSID);
                        // Called after the row is added and before the count is bumped, so the
                        // text box lands on the row just created.
                        MakeInnerComboBox(_deviceCount, device.Name);
                        if (_deviceCount == 0)
                        {
                            _device = device;
                        }
                        _deviceCount++;
                    }
                }
            }

        }

        /// <summary>
        /// Builds a text box holding the current name and embeds it in column 2 of the given row,
        /// which is the Name column. Its key filter limits what can be typed.
        /// </summary>
        void MakeInnerComboBox(int index, string name)
        {
            TextBox textBox;
            textBox = new TextBox();
            textBox.Text = name;
            // Uses Segoe UI at 8.25 pt but keeps the form font's style, unit and character set.
            textBox.Font = new Font("Segoe UI", 8.25F, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            textBox.TextAlign = HorizontalAlignment.Center;
            listviewName.AddEmbeddedControl(textBox, 2, index);
            textBox.TextChanged += textbox_TextChanged;
            textBox.KeyPress += textbox_KeyPress;
        }

        /// <summary>
        /// Returns the text of the control embedded at column 2 of the given row, or an empty
        /// string when that row has none; the first argument is not read.
        /// </summary>
        string GetControlItemString(string str, int index)
        {
            string str2 = string.Empty;
            int index2 = 2;

            if (listviewName.GetEmbeddedControl(index2, index) != null)
            {
                str2 = listviewName.GetEmbeddedControl(index2, index).Text;
                return str2;
            }

            return str2;
        }

        /// <summary>
        /// Sends each row's edited name to its device. A row whose MAC does not resolve under
        /// FormType.Advance is skipped, and its Result cell stays as it was; results for the others
        /// arrive later through UpdateResult.
        /// </summary>
        private void Button_Start_Click(object sender, EventArgs e)
        {
            {
                RemoteDevice dev;
                for (int i = 0; i < listviewName.Items.Count; i++)
                {
                    string str;
                    str = GetControlItemString("Name", i);
                    if (deviceManager.GetDevice(listviewName.Items[i].SubItems["MacAddress"].Text, out dev,
                        FormType.Advance) == IDeviceFunction.FunctionErrorCode.Success)
                    {
                        DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateResult;

                        dev.SetProductInfo(str, callback);
                    }
                }
            }
        }

        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// SetProductInfo may call this off the UI thread, so it re-invokes itself through the
        /// list's parent. It then updates only the first row whose MAC text equals the device's
        /// MAC.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (listviewName.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = UpdateResult;
                listviewName.Parent.Invoke(callback, device, resultMessage, arg);
            }
            else
            {
                for (int i = 0; i < listviewName.Items.Count; i++)
                {
                    if (listviewName.Items[i].SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                    {
                        listviewName.Items[i].SubItems["Result"].Text = MultilingualOperation.GetTransText(resultMessage);
                        break;
                    }
                }
            }
        }


        private void textbox_TextChanged(object sender, EventArgs e)
        {
            TextBox control = sender as TextBox;
            if (control != null)
            {
                string text = control.Text;
            }
        }
        /// <summary>
        /// Rejects any typed character other than a Hangul syllable, an ASCII letter or digit, or
        /// one of the listed punctuation marks, but lets backspace through. Space is not in the
        /// set, so it is blocked.
        /// </summary>
        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Regex.IsMatch(e.KeyChar.ToString(), "^[가-힣a-zA-Z0-9!@^$()\\[\\]{}|~`?,./_-]$") && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

        }

        private void Button_Cancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Because KeyPreview is on, this sees keys for the whole form, so Escape closes it even
        /// while a text box has focus.
        /// </summary>
        private void MultiNameChangeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }

}
