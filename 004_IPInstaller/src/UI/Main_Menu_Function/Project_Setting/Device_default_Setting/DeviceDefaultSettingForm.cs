/*
 * Edits the default device ID and password kept in Program.GUserInfo. The constructor shows the
 * stored ID and translated captions, and leaves both password boxes empty. Apply rejects an empty
 * ID or a password that differs from its confirmation. Otherwise it stores both values, saves the
 * configuration, reports success and closes. Escape and Close shut the form without storing
 * anything.
 */
using System;
using System.Windows.Forms;
using IP_Installer.Properties;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Device_default_Setting
{
	/// <summary>
	/// Description of DeviceDefaultSettingForm.
	/// </summary>
	public partial class DeviceDefaultSettingForm : Form
	{
		public DeviceDefaultSettingForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Replaces the designer's preset text with the stored ID.
			textBoxID.Text = Program.GUserInfo.DeviceDefaultID;
			
			// 다국어 번역 변환
			this.Text = MultilingualOperation.GetTransText("Device") + " " + MultilingualOperation.GetTransText("Default") + " " + MultilingualOperation.GetTransText("Setting");
			labelDefaultID.Text = MultilingualOperation.GetTransText("Default") + " " + MultilingualOperation.GetTransText("ID") + " : ";
			labelDefaultPassword.Text = MultilingualOperation.GetTransText("Default") + " " + MultilingualOperation.GetTransText("Password") + " : ";
			labelDefaultPasswordConfirm.Text = MultilingualOperation.GetTransText("Default") + " " + MultilingualOperation.GetTransText("Password") + "(" + MultilingualOperation.GetTransText("Confirm") + ") :";
			buttonApply.Text = MultilingualOperation.GetTransText("Apply");
			Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
		}
		
		void ButtonApplyClick(object sender, EventArgs e)
		{
			// Only an exactly empty string is rejected; an ID made of spaces passes.
			if(Convert.ToString(textBoxID.Text).Equals(""))
			{
				MessageBox.Show(MultilingualOperation.GetTransText("Please input ID"), 
				                MultilingualOperation.GetTransText("Warning"),
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}
			
			// Two empty boxes match, so an empty password is accepted and stored.
			if(!Convert.ToString(textBoxPW.Text).Equals(Convert.ToString(textBoxPWConfirm.Text)))
			{
				MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), 
				                MultilingualOperation.GetTransText("Warning"),
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
				return;
			}
			
			Program.GUserInfo.DeviceDefaultID = textBoxID.Text;
			Program.GUserInfo.DeviceDefaultPassword = textBoxPW.Text;
			// Both values are assigned before saving, so the saved configuration holds the pair
			// together.
			Program.GUserInfo.SaveConfiguration();
			
			MessageBox.Show(MultilingualOperation.GetTransText("Success"), 
			                MultilingualOperation.GetTransText("Information"),
			                MessageBoxButtons.OK, 
			                MessageBoxIcon.Information);
			// On a validation failure the method returns earlier, and the form stays open with the
			// entries kept.
			this.Close();
			
		}
		/// <summary>
		/// The designer sets KeyPreview, so Escape closes the form from any text box.
		/// </summary>
		void DeviceDefaultSettingForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}
		
		void Button_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
	}
}
