/*
 * Collects the devices for the given MACs and offers the known tags, pre-checking those that every
 * device already has. Typed tags join the same list and are checked. On OK, each checked tag is
 * appended to every device that lacks it. Nothing is ever removed from a device, so unchecking a
 * tag only keeps it from being added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_ContextMenu_Function.Tag
{
    /// <summary>
    /// Adds tags to the selected devices: tags used anywhere in the list are offered, new ones can
    /// be typed in, and OK adds the checked tags to each device's TagList.
    /// </summary>
    public partial class TagForm : Form
    {
        /// <summary>
        /// Holds only the devices the manager could find; MACs it does not resolve are left out.
        /// </summary>
        private readonly List<RemoteDevice> _devices = new List<RemoteDevice>();

        public TagForm(List<string> macAddressList, List<string> existingTags)
        {
            InitializeComponent();
            TranslateFormLanguage();
            foreach (string mac in macAddressList)
            {
                RemoteDevice device;
                if (DeviceManagerSingleton.Instance.GetDevice(mac, out device) == IDeviceFunction.FunctionErrorCode.Success)
                {
                    _devices.Add(device);
                }
            }
            // Blank or whitespace-only tags are skipped.
            foreach (string tag in existingTags.Where(x => x.Trim() != ""))
            {
                // A tag is pre-checked only when every collected device has it. The Count guard
                // stops an empty device list from checking everything, since All is true on an
                // empty sequence.
                checkedListBoxTag.Items.Add(tag, _devices.Count > 0 && _devices.All(x => x.TagList.Contains(tag)));
            }
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("TAG");
            buttonAdd.Text = MultilingualOperation.GetTransText("Add");
            buttonOk.Text = MultilingualOperation.GetTransText("OK");
            buttonCancel.Text = MultilingualOperation.GetTransText("Cancel");
        }

        /// <summary>
        /// Tags are joined with ',' in the list, so a comma cannot be part of a tag.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Commas are removed, not treated as separators: " a,b " becomes "ab".
            string tag = textBoxTag.Text.Replace(",", "").Trim();
            if (tag == "")
            {
                return;
            }
            // An existing entry is checked instead of added again. IndexOf matches the exact text,
            // so a tag that differs only in case counts as new.
            int index = checkedListBoxTag.Items.IndexOf(tag);
            if (index < 0)
            {
                index = checkedListBoxTag.Items.Add(tag);
            }
            checkedListBoxTag.SetItemChecked(index, true);
            textBoxTag.Text = "";
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            foreach (RemoteDevice device in _devices)
            {
                // Only checked tags the device lacks are appended, so a repeated OK adds no
                // duplicates. Unchecked tags stay on devices that already have them.
                foreach (string tag in checkedListBoxTag.CheckedItems.Cast<string>().Where(x => !device.TagList.Contains(x)))
                {
                    device.TagList.Add(tag);
                }
            }
            // OK tells the caller that the devices' TagList may have changed.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves every TagList as it was.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
