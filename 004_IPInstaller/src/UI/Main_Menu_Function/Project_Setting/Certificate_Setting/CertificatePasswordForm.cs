/*
 * Modal dialog that asks for a certificate password twice, an optional nickname, and whether the
 * password should be saved. The constructor builds the controls, translates their captions and
 * copies the incoming save flag to the checkbox. On OK, the code first checks the nickname's
 * characters and path length, then the password's length and match. Only full success sets
 * password and DialogResult.OK, and the caller then reads the public fields.
 */
using IP_Installer.MultiLanguage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting
{
    // 비밀번호가 필요할 때 비밀번호를 입력받는 form 클래스
    public class CertificatePasswordForm : Form
    {
        /// <summary>
        /// passSave follows the checkbox as it changes, password is set only by a successful OK,
        /// and nickName is set on every OK press, even one rejected later.
        /// </summary>
        public bool passSave;
        public string password = string.Empty;
        public string nickName = string.Empty;
        private string DirPath = string.Empty;

        public CertificatePasswordForm(bool passSave, string DirPath)
        {
            // TranslateFormLanguage needs these controls to exist, so this order can't be swapped.
            InitializeComponent();
            TranslateFormLanguage();

            MaximizeBox = false;
            this.passSave = passSave;
            this.DirPath = DirPath;

            // Setting Checked to true raises CheckedChanged, which writes the same value back to
            // passSave; false is already the default and raises nothing.
            CheckBox_passSave.Checked = passSave;
        }

        /// <summary>
        /// 패스워드 Chekbox 상태 변경
        /// </summary>
        private void CheckBox_passSave_CheckedChanged(object sender, EventArgs e)
        {
            passSave = CheckBox_passSave.Checked;
        }

        private void checkBox_nickName_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_nickName.Checked)
            {
                TextBox_nickName.Enabled = true;
            }
            else
            {
                TextBox_nickName.Enabled = false;
                nickName = string.Empty;
            }
        }

        private void CertificatePasswordForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets Escape reach the form while a text box
            // has focus; closing a modal form this way leaves DialogResult as Cancel.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// 패스워드 확인
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back into the boxes, so the match test compares trimmed
            // values.
            TextBox_New.Text = TextBox_New.Text.Trim();
            TextBox_Confirm.Text = TextBox_Confirm.Text.Trim();

            nickName = checkBox_nickName.Checked ? TextBox_nickName.Text.Trim() : string.Empty;

            // An empty nickname passes, since the check loops over no characters.
            if(!CheckEnglishAndNumber(nickName))
                return;

            // With a 250-character folder, the nickname abcdef gives 250 + 6 + 4 = 260, which is
            // over 259 and rejected.
            if (!String.IsNullOrEmpty(nickName) && ((DirPath + nickName + ".p12").Length > 259))
            {
                System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("The maximum number of characters in the full path has been exceeded.") + "(" + MultilingualOperation.GetTransText("Add Nickname") +")", MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The length test already implies the text isn't empty; 1 to 3 characters, or blank
            // after trimming, get the tooltip instead.
            if (TextBox_New.Text != "" && TextBox_New.Text.Length >= 4)
            {
                if (TextBox_New.Text.Equals(TextBox_Confirm.Text))
                {
                    password = TextBox_New.Text;
                    // Setting DialogResult on a modal form closes it.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // Shows the tooltip beside the OK button at offset (1, -10) for 2000 ms.
                    toolTipInfo.Show(MultilingualOperation.GetTransText("The entered password does not match."), (Button)sender, 1, -10, 2000);
                }
            }
            else
            {
                toolTipInfo.Show(MultilingualOperation.GetTransText("Try one with at least 4 characters."), (Button)sender, 1, -10, 2000);
            }
        }

        private bool CheckEnglishAndNumber(string str)
        {
            // Both classes are ASCII ranges, so accented letters fail.
            Regex regexEng = new Regex("[a-zA-Z]");
            Regex regexNo = new Regex("[0-9]");

            // 문자열에서 하나씩 추출해서 비교
            foreach (char c in str)
            {
                bool isEng = regexEng.IsMatch(c.ToString());
                bool isNo = regexNo.IsMatch(c.ToString());

                // The first other character shows the alert and ends the check; for ab-1 that is
                // the hyphen.
                if (!isEng && !isNo)
                {
                    System.Windows.Forms.MessageBox.Show(MultilingualOperation.GetTransText("Please enter only numbers and english."), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 닫기(비밀번호를 설정하지 않은 상태로 종료)
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Multilingual - Form Languaging 
        /// </summary>
        private void TranslateFormLanguage()
        {
            this.Text = MultilingualOperation.GetTransText("Certificate Password Setting");
            Label_New.Text = MultilingualOperation.GetTransText("Password");
            Label_Confirm.Text = MultilingualOperation.GetTransText("Confirm Password");
            checkBox_nickName.Text = MultilingualOperation.GetTransText("Add Nickname");
            CheckBox_passSave.Text = MultilingualOperation.GetTransText("Save certificate password");
            passSaveSubLabel.Text = MultilingualOperation.GetTransText("(including automatic renewal of client certificate)");
            Button_OK.Text = MultilingualOperation.GetTransText("OK");
            Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Owns toolTipInfo, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Button Button_OK;

        private System.Windows.Forms.Label Label_New;
        private System.Windows.Forms.TextBox TextBox_New;
        private System.Windows.Forms.Label Label_Confirm;
        private System.Windows.Forms.TextBox TextBox_Confirm;
        private System.Windows.Forms.Button Button_Cancel;
        private ToolTip toolTipInfo;
        private CheckBox CheckBox_passSave;
        private CheckBox checkBox_nickName;
        private TextBox TextBox_nickName;
        private Label passSaveSubLabel;
        /// <summary>
        /// Password boxes take at most 32 characters and the nickname box 30; the nickname box
        /// starts disabled to match its unchecked checkbox.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificatePasswordForm));
            this.Button_OK = new System.Windows.Forms.Button();
            this.Label_New = new System.Windows.Forms.Label();
            this.TextBox_New = new System.Windows.Forms.TextBox();
            this.Label_Confirm = new System.Windows.Forms.Label();
            this.TextBox_Confirm = new System.Windows.Forms.TextBox();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.CheckBox_passSave = new System.Windows.Forms.CheckBox();
            this.checkBox_nickName = new System.Windows.Forms.CheckBox();
            this.TextBox_nickName = new System.Windows.Forms.TextBox();
            this.passSaveSubLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Button_OK
            // 
            this.Button_OK.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_OK.Location = new System.Drawing.Point(129, 166);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(81, 30);
            this.Button_OK.TabIndex = 6;
            this.Button_OK.Text = "OK";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // Label_New
            // 
            this.Label_New.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_New.Location = new System.Drawing.Point(10, 12);
            this.Label_New.Margin = new System.Windows.Forms.Padding(3);
            this.Label_New.Name = "Label_New";
            this.Label_New.Size = new System.Drawing.Size(122, 18);
            this.Label_New.TabIndex = 13;
            this.Label_New.Text = "Password";
            this.Label_New.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBox_New
            // 
            this.TextBox_New.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_New.Location = new System.Drawing.Point(141, 10);
            this.TextBox_New.MaxLength = 32;
            this.TextBox_New.Name = "TextBox_New";
            this.TextBox_New.PasswordChar = '4';
            this.TextBox_New.Size = new System.Drawing.Size(265, 21);
            this.TextBox_New.TabIndex = 1;
            this.TextBox_New.UseSystemPasswordChar = true;
            // 
            // Label_Confirm
            // 
            this.Label_Confirm.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_Confirm.Location = new System.Drawing.Point(10, 36);
            this.Label_Confirm.Margin = new System.Windows.Forms.Padding(3);
            this.Label_Confirm.Name = "Label_Confirm";
            this.Label_Confirm.Size = new System.Drawing.Size(122, 18);
            this.Label_Confirm.TabIndex = 15;
            this.Label_Confirm.Text = "Confirm Password : ";
            this.Label_Confirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TextBox_Confirm
            // 
            this.TextBox_Confirm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_Confirm.Location = new System.Drawing.Point(141, 37);
            this.TextBox_Confirm.MaxLength = 32;
            this.TextBox_Confirm.Name = "TextBox_Confirm";
            this.TextBox_Confirm.PasswordChar = '4';
            this.TextBox_Confirm.Size = new System.Drawing.Size(265, 21);
            this.TextBox_Confirm.TabIndex = 2;
            this.TextBox_Confirm.UseSystemPasswordChar = true;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(216, 166);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 7;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // toolTipInfo
            // 
            this.toolTipInfo.Tag = "Warning !";
            this.toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            this.toolTipInfo.ToolTipTitle = "Warning !";
            // 
            // CheckBox_passSave
            // 
            this.CheckBox_passSave.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.CheckBox_passSave.Location = new System.Drawing.Point(12, 90);
            this.CheckBox_passSave.Name = "CheckBox_passSave";
            this.CheckBox_passSave.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.CheckBox_passSave.Size = new System.Drawing.Size(323, 23);
            this.CheckBox_passSave.TabIndex = 5;
            this.CheckBox_passSave.Text = "인증서 비밀번호 저장";
            this.CheckBox_passSave.UseVisualStyleBackColor = true;
            this.CheckBox_passSave.CheckedChanged += new System.EventHandler(this.CheckBox_passSave_CheckedChanged);
            // 
            // checkBox_nickName
            // 
            this.checkBox_nickName.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBox_nickName.Location = new System.Drawing.Point(12, 60);
            this.checkBox_nickName.Name = "checkBox_nickName";
            this.checkBox_nickName.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_nickName.Size = new System.Drawing.Size(120, 23);
            this.checkBox_nickName.TabIndex = 3;
            this.checkBox_nickName.Text = "닉네임 추가";
            this.checkBox_nickName.UseVisualStyleBackColor = true;
            this.checkBox_nickName.CheckedChanged += new System.EventHandler(this.checkBox_nickName_CheckedChanged);
            // 
            // TextBox_nickName
            // 
            this.TextBox_nickName.Enabled = false;
            this.TextBox_nickName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TextBox_nickName.Location = new System.Drawing.Point(141, 64);
            this.TextBox_nickName.MaxLength = 30;
            this.TextBox_nickName.Name = "TextBox_nickName";
            this.TextBox_nickName.Size = new System.Drawing.Size(265, 21);
            this.TextBox_nickName.TabIndex = 4;
            // 
            // passSaveSubLabel
            // 
            this.passSaveSubLabel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.passSaveSubLabel.Location = new System.Drawing.Point(10, 111);
            this.passSaveSubLabel.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.passSaveSubLabel.Name = "passSaveSubLabel";
            this.passSaveSubLabel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.passSaveSubLabel.Size = new System.Drawing.Size(325, 21);
            this.passSaveSubLabel.TabIndex = 16;
            this.passSaveSubLabel.Text = "(Client 인증서 자동 갱신 포함)";
            this.passSaveSubLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CertificatePasswordForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(418, 208);
            this.Controls.Add(this.passSaveSubLabel);
            this.Controls.Add(this.TextBox_nickName);
            this.Controls.Add(this.checkBox_nickName);
            this.Controls.Add(this.CheckBox_passSave);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Label_Confirm);
            this.Controls.Add(this.TextBox_Confirm);
            this.Controls.Add(this.Label_New);
            this.Controls.Add(this.TextBox_New);
            this.Controls.Add(this.Button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CertificatePasswordForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Certificate Password Setting";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CertificatePasswordForm_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
