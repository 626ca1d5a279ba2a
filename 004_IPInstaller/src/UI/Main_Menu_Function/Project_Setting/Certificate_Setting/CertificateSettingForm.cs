/*
 * Edits the project's CA certificate options and 802.1x settings, which are held in
 * Program.DMProject.DataCertificate and Program.DMProject.Data802Dot1x. The constructor copies
 * both objects into the controls. The file buttons only change text boxes. Only OK writes values
 * back, and it does so only after the CA file opens with the typed password. Closing through the
 * Close button or Escape discards every edit, because the shared project objects are untouched
 * until OK.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using IP_Installer.Common;
using IP_Installer.MultiLanguage;
using IP_Installer.userControl;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    /// <summary>
    /// The project's certificate setting: its CA (a PKCS#12 file with the CA certificate as the same
    /// path ending in "crt" beside it) and the options of the client certificates issued from it.
    /// Also the project's 802.1x settings the 802.1x tab of Certificate Management sends: the DM certificate or
    /// certificate files, EAPOL ID and password, EAP type, EAPOL version and interface. Saved with the project.
    /// </summary>
    public partial class CertificateSettingForm : Form
    {
        public CertificateSettingForm()
        {
            // Controls must exist before they are translated and filled, so these three calls keep
            // this order.
            InitializeComponent();
            TranslateFormLanguage();
            FormInit();
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Certificate Setting");
            labelCaFile.Text = MultilingualOperation.GetTransText("CA Certificate") + " :";
            labelPassword.Text = MultilingualOperation.GetTransText("Password") + " :";
            CheckBox_PasswordSave.Text = MultilingualOperation.GetTransText("Save Password");
            labelCommonName.Text = MultilingualOperation.GetTransText("Common Name") + " :";
            labelIssuer.Text = MultilingualOperation.GetTransText("Issuer") + " :";
            labelValidity.Text = MultilingualOperation.GetTransText("Client Certificate Validity") + " :";
            labelValidityDays.Text = MultilingualOperation.GetTransText("Days");
            labelCommonNameOption.Text = MultilingualOperation.GetTransText("Client Common Name") + " :";
            labelAlarm.Text = MultilingualOperation.GetTransText("Expiry Alarm") + " :";
            labelAlarmDays.Text = MultilingualOperation.GetTransText("Days");
            CheckBox_DmCertUse.Text = MultilingualOperation.GetTransText("Use the DM certificate for 802.1x");
            labelDot1xCa.Text = "802.1x " + MultilingualOperation.GetTransText("CA Certificate") + " :";
            labelClientCert.Text = MultilingualOperation.GetTransText("Client Certificate") + " :";
            labelClientKey.Text = MultilingualOperation.GetTransText("Client Key") + " :";
            labelEapolId.Text = MultilingualOperation.GetTransText("EAPOL ID") + " :";
            labelEapolPassword.Text = MultilingualOperation.GetTransText("EAPOL Password") + " :";
            labelEap.Text = MultilingualOperation.GetTransText("EAP Type") + " / " + MultilingualOperation.GetTransText("EAPOL Version") + " :";
            labelInterface.Text = MultilingualOperation.GetTransText("Interface Name") + " :";
            buttonOk.Text = MultilingualOperation.GetTransText("OK");
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        private void FormInit()
        {
            // The form reads straight from the live project object, but it does not change it
            // here.
            DataCertificate data = Program.DMProject.DataCertificate;
            // ClientCertCommonNameOption 0 is the IP address, 1 the host name
            ComboBox_CommonNameOption.Items.Add(MultilingualOperation.GetTransText("IP Address"));
            ComboBox_CommonNameOption.Items.Add(MultilingualOperation.GetTransText("Host Name"));
            TextBox_CaFile.Text = data.CaCertPath;
            // A password that was not saved is not shown, so the user must type it again before OK
            // can open the file.
            TextBox_Password.Text = data.CaCertPWSave ? data.CaCertPW : "";
            CheckBox_PasswordSave.Checked = data.CaCertPWSave;
            TextBox_CommonName.Text = data.CaCertCommonName;
            TextBox_Issuer.Text = data.CaCertIssuerName;
            // NumericUpDown.Value throws when it is given a value outside Minimum..Maximum. A
            // stored value beyond either end is therefore clamped to that bound first.
            Numeric_Validity.Value = Math.Max(Numeric_Validity.Minimum, Math.Min(Numeric_Validity.Maximum, data.ClientCertValidityPeriod));
            // Any stored value other than 0 selects the host name. For example, 5 shows index 1,
            // and OK saves it back as 1.
            ComboBox_CommonNameOption.SelectedIndex = data.ClientCertCommonNameOption == 0 ? 0 : 1;
            Numeric_Alarm.Value = Math.Max(Numeric_Alarm.Minimum, Math.Min(Numeric_Alarm.Maximum, data.CertExpireAlarmDays));

            // the values the devices take (their 802Dot1x attributes): EAP-TLS, EAPOL version 1 or 2
            Data802Dot1x dot1x = Program.DMProject.Data802Dot1x;
            ComboBox_EapType.Items.Add("EAP-TLS");
            ComboBox_EapolVersion.Items.AddRange(new object[] { "1", "2" });
            CheckBox_DmCertUse.Checked = dot1x.DmCertUse;
            // The handler is called directly because setting Checked to its current value raises
            // no event. Without this call, the file controls could keep the wrong enabled state.
            // The handler ignores its sender, so null is fine.
            CheckBox_DmCertUse_CheckedChanged(null, EventArgs.Empty);
            TextBox_Dot1xCaFile.Text = dot1x.CaCertPath;
            TextBox_ClientCertFile.Text = dot1x.ClientCertPath;
            TextBox_ClientKeyFile.Text = dot1x.ClientKeyPath;
            TextBox_EapolId.Text = dot1x.EAPOLId;
            TextBox_EapolPassword.Text = dot1x.EAPOLPassword;
            // IndexOf returns -1 for a stored type not in the list. Math.Max turns that into 0, so
            // one item is always selected and the cast in OK gets a string.
            ComboBox_EapType.SelectedIndex = Math.Max(0, ComboBox_EapType.Items.IndexOf(dot1x.EAPOLType));
            // An unknown version is handled the same way. For example, a stored "3" gives -1,
            // which becomes index 0, so "1" is shown and later saved.
            ComboBox_EapolVersion.SelectedIndex = Math.Max(0, ComboBox_EapolVersion.Items.IndexOf(dot1x.EAPOLVersion));
            TextBox_Interface.Text = dot1x.Interfacename;
        }

        // the certificate files are used only without the DM certificate
        private void CheckBox_DmCertUse_CheckedChanged(object sender, EventArgs e)
        {
            // These six controls are only disabled, not cleared. OK still saves their text even
            // when the DM certificate is used.
            foreach (System.Windows.Forms.Control control in new System.Windows.Forms.Control[] { TextBox_Dot1xCaFile, buttonDot1xCa, TextBox_ClientCertFile, buttonClientCert, TextBox_ClientKeyFile, buttonClientKey })
                control.Enabled = !CheckBox_DmCertUse.Checked;
        }

        // "..." of an 802.1x file: the chosen file goes into the text box the button names (its Tag)
        private void buttonFile_Click(object sender, EventArgs e)
        {
            // This handler works only if sender is a Button whose Tag holds the target TextBox.
            // Any other Tag makes the cast fail.
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PEM (*.crt;*.cer;*.pem;*.key)|*.crt;*.cer;*.pem;*.key|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ((TextBox)((Button)sender).Tag).Text = dialog.FileName;
            }
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "PKCS#12 (*.p12;*.pfx)|*.p12;*.pfx|All files (*.*)|*.*" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                // The common name and issuer shown belong to the previously chosen file, so they
                // are cleared here. OK refills them after the new file opens.
                TextBox_CaFile.Text = dialog.FileName;
                TextBox_CommonName.Text = TextBox_Issuer.Text = "";
            }
        }

        /// <summary>Reads the common name and the issuer from the CA file with the password; a file that does not open with it is refused.</summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The path is trimmed but the password is not, because spaces can be part of a
            // password.
            string path = TextBox_CaFile.Text.Trim(), password = TextBox_Password.Text;
            if (!File.Exists(path))
            {
                MessageBox.Show(this, MultilingualOperation.GetTransText("The certificate file does not exist."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Opening the PKCS#12 file with the password is the only check performed. Any
                // CryptographicException stops OK before anything is written.
                using (X509Certificate2 ca = new X509Certificate2(path, password))
                {
                    // Passing false reads the subject's simple name and passing true reads the
                    // issuer's. For a self-signed CA the two are the same.
                    TextBox_CommonName.Text = ca.GetNameInfo(X509NameType.SimpleName, false);
                    TextBox_Issuer.Text = ca.GetNameInfo(X509NameType.SimpleName, true);
                }
            }
            catch (CryptographicException)
            {
                MessageBox.Show(this, MultilingualOperation.GetTransText("The certificate password is incorrect."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The values are written only after a successful open, so the stored common name and
            // issuer always come from the stored path.
            DataCertificate data = Program.DMProject.DataCertificate;
            data.CaCertPath = path;
            // The password is set on the project whatever the checkbox says. CaCertPWSave only
            // decides whether FormInit shows it again.
            data.CaCertPW = password;
            data.CaCertPWSave = CheckBox_PasswordSave.Checked;
            data.CaCertCommonName = TextBox_CommonName.Text;
            data.CaCertIssuerName = TextBox_Issuer.Text;
            data.ClientCertValidityPeriod = (int)Numeric_Validity.Value;
            // This index is 0 or 1, following the IP address / host name mapping set up in
            // FormInit.
            data.ClientCertCommonNameOption = ComboBox_CommonNameOption.SelectedIndex;
            data.CertExpireAlarmDays = (int)Numeric_Alarm.Value;
            Data802Dot1x dot1x = Program.DMProject.Data802Dot1x;
            dot1x.DmCertUse = CheckBox_DmCertUse.Checked;
            dot1x.CaCertPath = TextBox_Dot1xCaFile.Text.Trim();
            dot1x.ClientCertPath = TextBox_ClientCertFile.Text.Trim();
            dot1x.ClientKeyPath = TextBox_ClientKeyFile.Text.Trim();
            dot1x.EAPOLId = TextBox_EapolId.Text;
            dot1x.EAPOLPassword = TextBox_EapolPassword.Text;
            // Both casts rely on FormInit having selected an item in each combo box.
            dot1x.EAPOLType = (string)ComboBox_EapType.SelectedItem;
            dot1x.EAPOLVersion = (string)ComboBox_EapolVersion.SelectedItem;
            dot1x.Interfacename = TextBox_Interface.Text.Trim();
            // This saves the whole project configuration, not just the two settings objects.
            Program.DMProject.SaveConfiguration();

            // The form closes only after the confirmation box is dismissed.
            CustomMessageBox.Show(this, MultilingualOperation.GetTransText("Apply"), MultilingualOperation.GetTransText("OK"));
            Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CertificateSettingForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape behaves like Close, so nothing on the form is written back.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
