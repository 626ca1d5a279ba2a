/*
 * Lists a certificate's details in a two-column field/value table and shows the whole value of the
 * selected row in the read-only box below it, where long values such as keys can be read in full.
 * The constructor fills the table once, in the order the information's SortList returns. After
 * that only selection changes update the form. The Close button or Escape ends it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    /// <summary>
    /// Shows the fields of a certificate; the selected field's whole value is shown below.
    /// </summary>
    public partial class CertificateViewForm : Form
    {
        /// <summary>
        /// English labels for each detail type, looked up by the constructor and then passed
        /// through translation. Both alternative-name types share one label, so their rows carry
        /// the same field name.
        /// </summary>
        private static readonly Dictionary<CertificateInfomation.INFO_TYPE, string> FieldNames = new Dictionary<CertificateInfomation.INFO_TYPE, string>
        {
            { CertificateInfomation.INFO_TYPE.VERSION, "Version" }, { CertificateInfomation.INFO_TYPE.SERIAL, "Serial Number" },
            { CertificateInfomation.INFO_TYPE.ALGORITHM, "Signature Algorithm" }, { CertificateInfomation.INFO_TYPE.ISSUER, "Issuer" },
            { CertificateInfomation.INFO_TYPE.FROM, "Valid From" }, { CertificateInfomation.INFO_TYPE.TO, "Valid To" },
            { CertificateInfomation.INFO_TYPE.SUBJECT, "Subject" }, { CertificateInfomation.INFO_TYPE.PUBLICKEY, "Public Key" },
            { CertificateInfomation.INFO_TYPE.SUBJECT_KEY_IDENTIFIER, "Subject Key Identifier" }, { CertificateInfomation.INFO_TYPE.AUTHORITY_KEY_IDENTIFIER, "Authority Key Identifier" },
            { CertificateInfomation.INFO_TYPE.KEYUSAGE, "Key Usage" }, { CertificateInfomation.INFO_TYPE.SUBJECT_ALTERNATIVE_NAME, "Subject Alternative Name" },
            { CertificateInfomation.INFO_TYPE.SUBJECT_ALTERNATIVE_NAME_WEB, "Subject Alternative Name" }, { CertificateInfomation.INFO_TYPE.BASIC, "Basic Constraints" },
            { CertificateInfomation.INFO_TYPE.EXTENDED_KEYUSAGE, "Extended Key Usage" }, { CertificateInfomation.INFO_TYPE.THUMBPRINT, "Thumbprint" }
        };

        public CertificateViewForm(CertificateInfomation information)
        {
            InitializeComponent();
            Text = MultilingualOperation.GetTransText("Certificate");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
            listViewField.Columns.Add(MultilingualOperation.GetTransText("Field"), 180);
            listViewField.Columns.Add(MultilingualOperation.GetTransText("Value"), 360);
            foreach (KeyValuePair<CertificateInfomation.INFO_TYPE, string> item in information.SortList())
            {
                string name;
                // A type that has no entry here falls back to its enum name, which is still passed
                // through GetTransText like the mapped labels.
                if (!FieldNames.TryGetValue(item.Key, out name))
                {
                    name = item.Key.ToString();
                }
                // Column order matters: the selection handler reads SubItems[1] as the value.
                listViewField.Items.Add(new ListViewItem(new[] { MultilingualOperation.GetTransText(name), item.Value }));
            }
        }

        private void listViewField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, so with no selected
            // row the box is emptied instead of keeping the previous value.
            textBoxValue.Text = listViewField.SelectedItems.Count > 0 ? listViewField.SelectedItems[0].SubItems[1].Text : "";
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
