/*
 * A borderless popup that lets the user pick profile types from a checked drop-down list and
 * returns the choice as a semicolon-terminated string. The constructor loads the items and sets
 * their initial checked and enabled state from the current value and three lock flags. Shown sizes
 * the control and opens the list. ItemCheckedChanged keeps ProfileTypeText in step with the
 * checks. Deactivate puts that text into list order, hands it to ShowResultEvent and closes the
 * form.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.userControl;
using IP_Installer.Util;
using System.ComponentModel;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Data;

namespace IP_Installer.UI.Main_Button_Function.Video_Setup
{
    public partial class ProfileTypeSetting : Form
    {
        public delegate void ShowResult(string result);
        public event ShowResult ShowResultEvent;
        /// <summary>
        /// Built up as "Type;Type;" entries; every entry, including the last, ends with ';'.
        /// </summary>
        public string ProfileTypeText = "";
        /// <summary>
        /// Kept so the size can be applied in Shown.
        /// </summary>
        int formWidth, formHeight;
        /// <summary>
        /// Kept both as the item source and as the fixed order used by SortProfileTypeText.
        /// </summary>
        BindingList<string> itemList;
        /// <summary>
        /// When set, the Default, Record or DigitalPTZ item stays checked and cannot be unchecked.
        /// </summary>
        bool defaultFix, recordFix, dptzFix;

        public ProfileTypeSetting(BindingList<string> list, string nowValue, int Width, int Height, bool defaultFix, bool recordFix, bool dptzFix)
        {
            InitializeComponent();
            formWidth = Width;
            formHeight = Height;
            itemList = list;
            this.defaultFix = defaultFix;
            this.recordFix = recordFix;
            this.dptzFix = dptzFix;

            radCheckedDropDownList1.Items.AddRange(itemList);

            radCheckedDropDownList1.DropDownStyle = RadDropDownStyle.DropDownList;
            radCheckedDropDownList1.DropDownListElement.SyncSelectionWithText = true;

            this.radCheckedDropDownList1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.radCheckedDropDownList1.KeyPress += RadCheckedDropDownList1_KeyPress;
            // The handler is attached before the loop below, so the loop's own checks go through
            // it and fill ProfileTypeText with the starting selection.
            this.radCheckedDropDownList1.ItemCheckedChanged += RadCheckedDropDownList1_ItemCheckedChanged;

            for (int i = 0; i < radCheckedDropDownList1.Items.Count; i++)
            {
                // Matching against nowValue is by substring, so an item counts as selected if its
                // text appears anywhere in nowValue. When VoIP is current, only VoIP items are
                // checked, and all others are unchecked and disabled.
                if (nowValue.Contains("VoIP"))
                {
                    if (radCheckedDropDownList1.Items[i].Text.Contains("VoIP"))
                    {
                        radCheckedDropDownList1.Items[i].Checked = true;
                    }
                    else
                    {
                        radCheckedDropDownList1.Items[i].Checked = false;
                        radCheckedDropDownList1.Items[i].Enabled = false;
                    }
                }
                else
                {
                    // A locked Default or Record type keeps VoIP unchecked and disabled.
                    if ((this.defaultFix || this.recordFix) && radCheckedDropDownList1.Items[i].Text.Contains("VoIP"))
                    {
                        radCheckedDropDownList1.Items[i].Checked = false;
                        radCheckedDropDownList1.Items[i].Enabled = false;
                    }
                    else if (nowValue.Contains(radCheckedDropDownList1.Items[i].Text))
                    {
                        radCheckedDropDownList1.Items[i].Checked = true;

                        if ((this.defaultFix && radCheckedDropDownList1.Items[i].Text.Contains("Default")) || 
                            this.recordFix && radCheckedDropDownList1.Items[i].Text.Contains("Record"))
                        {
                            radCheckedDropDownList1.Items[i].Enabled = false;
                        }
                    }
                    else
                    {
                        radCheckedDropDownList1.Items[i].Checked = false;
                    }
                }
                // This runs after the VoIP branches, so it can re-enable a DigitalPTZ item that
                // they disabled.
                if (nowValue.Contains("DigitalPTZ"))
                {
                    if ((this.dptzFix && radCheckedDropDownList1.Items[i].Text.Contains("DigitalPTZ")))
                    {
                        radCheckedDropDownList1.Items[i].Enabled = false;
                    }
                    else if (radCheckedDropDownList1.Items[i].Text.Contains("DigitalPTZ"))
                    {
                        radCheckedDropDownList1.Items[i].Enabled = true;
                    }
                }
            }

            this.Shown += ProfileTypeSetting_Shown;
        }

        private void ProfileTypeSetting_Shown(object sender, EventArgs e)
        {            
            this.Width = formWidth;
            this.Height = formHeight;
            // AutoSize is turned off so the list takes the given height instead of its preferred
            // one.
            radCheckedDropDownList1.AutoSize = false;

            radCheckedDropDownList1.Width = this.Width;
            radCheckedDropDownList1.Height = this.Height;
            // Opens the list at once, so the popup appears already expanded.
            radCheckedDropDownList1.ShowDropDown();
        }

        private void RadCheckedDropDownList1_ItemCheckedChanged(object sender, RadCheckedListDataItemEventArgs e)
        {
            if (e.Item.Checked)
            {
                // Checking VoIP resets the text to "VoIP;", then unchecks and disables every other
                // type; a fixed type this handler checks again is added back to the text.
                if (e.Item.Text.Equals("VoIP"))
                {
                    ProfileTypeText = e.Item.Text + ";";
                    for (int i = 0; i < radCheckedDropDownList1.Items.Count; i++)
                    {
                        if (!radCheckedDropDownList1.Items[i].Text.Equals("VoIP"))
                        {
                            radCheckedDropDownList1.Items[i].Checked = false;
                            radCheckedDropDownList1.Items[i].Enabled = false;
                        }
                    }
                    return;
                }
                else
                    ProfileTypeText += e.Item.Text + ";";
            }
            else
            {
                // A locked type is checked again, so the text is not trimmed for it here. Default
                // is matched exactly, while Record and DigitalPTZ are matched by substring.
                if (defaultFix && e.Item.Text.Equals("Default"))
                {
                    e.Item.Checked = true;
                }
                else if (recordFix && e.Item.Text.Contains("Record"))
                {
                    e.Item.Checked = true;
                }
                else if (dptzFix && e.Item.Text.Contains("DigitalPTZ"))
                {
                    e.Item.Checked = true;
                }
                else
                {
                    if (e.Item.Text.Contains("VoIP"))
                    {
                        // Unchecking VoIP re-enables every item, including any that the
                        // constructor disabled.
                        for (int i = 0; i < radCheckedDropDownList1.Items.Count; i++)
                        {
                            radCheckedDropDownList1.Items[i].Enabled = true;
                        }
                    }
                    if (ProfileTypeText.Contains(e.Item.Text))
                    {
                        string text = "";
                        // Rebuilds the text without the unchecked entry. For example,
                        // "Default;Record;" minus Record splits into "Default", "Record" and "",
                        // which gives "Default;".
                        string[] textS = ProfileTypeText.Split(';');

                        for (int i = 0; i < textS.Length; i++)
                        {
                            if (!textS[i].Equals(e.Item.Text) && !string.IsNullOrEmpty(textS[i]))
                            {
                                text += textS[i] + ";";
                            }
                        }
                        ProfileTypeText = text;
                    }
                }
            }
        }

        private void RadCheckedDropDownList1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled ignores typing, so only checking items changes the
            // selection.
            e.Handled = true;
        }

        private void ProfileTypeSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void ProfileTypeSetting_Deactivate(object sender, EventArgs e)
        {
            // Sorting before raising the event means the receiver always gets types in itemList
            // order.
            ProfileTypeText = SortProfileTypeText(ProfileTypeText);

            ShowResultEvent(ProfileTypeText);
            this.Close();
        }

        private string SortProfileTypeText(string text)
        {
            string returnStr = "";
            // Keeps itemList order and drops anything not in it. For example, with the list
            // Default, Record, VoIP, the text "Record;Default;" becomes "Default;Record;", and
            // empty text gives "".
            foreach (var item in itemList)
            {
                if (text.Contains(item))
                {
                    returnStr += item + ";";
                }
            }
            return returnStr;
        }
    }
}
