/*
 * A dialog for editing the pending network settings of one device row in a ListView. The
 * constructor fills the IP, subnet, gateway and HTTP port fields from the row's named subitems.
 * Apply runs NetworkUtility.CheckControlValidation on the fields and, if it passes, writes them
 * back into the same row's New* and HttpPort subitems before closing. The ListViewItem is the only
 * state shared with the caller, so edits reach the caller by changing that item rather than
 * through a return value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.IP_Install
{
  public class Multi_AssingnIPAddress_Edit : Form
  {
    /// <summary>
    /// Reference to the caller's row; Button_OK_Click writes into its subitems directly.
    /// </summary>
    private ListViewItem _lvItem;
    private System.ComponentModel.IContainer components;
    private TextBox TextBox_HTTP;
    private Label Label_HTTP;
    private Button Button_OK;
    private Button Button_Cancel;
    private Label Label_Gateway;
    private Label Label_Subnetmask;
    private Label Label_IPAddress;
    private CustomIPInputBoxEx CustomTextBox_IP;
    private CustomIPInputBoxEx CustomTextBox_Gateway;
    private CustomIPInputBoxEx CustomTextBox_Subnet;
    private Label label5;
    private Label label6;
    private Label Label_DeviceName;
    private Label Label_Mac;

    public Multi_AssingnIPAddress_Edit(ListViewItem lvItem, DeviceProtocolType type)
    {
      InitializeComponent();
      // InitializeComponent must run first because it creates the labels and buttons that
      // TranslateFormLanguage sets text on.
      TranslateFormLanguage();
      _lvItem = lvItem;

      // Looking up a subitem by key gives null when the row has no subitem with that name, so each
      // column is treated as optional and skipped if absent.
      if (_lvItem.SubItems["Model"] != null)
      {
        Label_DeviceName.Text = _lvItem.SubItems["Model"].Text;
      }

      if (_lvItem.SubItems["MacAddress"] != null)
      {
        Label_Mac.Text = _lvItem.SubItems["MacAddress"].Text;
      }

      // A non-empty NewIpAddress wins over CurrentIpAddress. If NewIpAddress is "", the current
      // address is shown instead, so a row with no pending change opens with the device's present
      // value. Subnet and gateway below follow the same rule.
      if (_lvItem.SubItems["NewIpAddress"] != null)
      {
        if (_lvItem.SubItems["NewIpAddress"].Text.Equals(""))
        {
          if (_lvItem.SubItems["CurrentIpAddress"] != null)
          {
            CustomTextBox_IP.Text = _lvItem.SubItems["CurrentIpAddress"].Text;
          }
        }
        else if (_lvItem.SubItems["NewIpAddress"] != null)
        {
          CustomTextBox_IP.Text = _lvItem.SubItems["NewIpAddress"].Text;
        }
      }

      if (_lvItem.SubItems["NewSubnet"] != null)
      {
        if (_lvItem.SubItems["NewSubnet"].Text.Equals(""))
        {
          if (_lvItem.SubItems["CurrentSubnet"] != null)
          {
            CustomTextBox_Subnet.Text = _lvItem.SubItems["CurrentSubnet"].Text;
          }
        }
        else if (_lvItem.SubItems["NewSubnet"] != null)
        {
          CustomTextBox_Subnet.Text = _lvItem.SubItems["NewSubnet"].Text;
        }
      }

      if (_lvItem.SubItems["NewGateway"] != null)
      {
        if (_lvItem.SubItems["NewGateway"].Text.Equals(""))
        {
          if (_lvItem.SubItems["CurrentGateway"] != null)
          {
            CustomTextBox_Gateway.Text = _lvItem.SubItems["CurrentGateway"].Text;
          }
        }
        else if (_lvItem.SubItems["NewGateway"] != null)
        {
          CustomTextBox_Gateway.Text = _lvItem.SubItems["NewGateway"].Text;
        }
      }

      if (_lvItem.SubItems["HttpPort"] != null)
      {
        TextBox_HTTP.Text = _lvItem.SubItems["HttpPort"].Text;
      }
    }

    private void Button_OK_Click(object sender, EventArgs e)
    {
      var returnMessage = string.Empty;
      // On failure, returnMessage holds a key that is passed through GetTransText before display,
      // and the method returns without touching the row.
      if (
        !NetworkUtility.CheckControlValidation(
          false,
          CustomTextBox_IP,
          CustomTextBox_Gateway,
          CustomTextBox_Subnet,
          TextBox_HTTP.Text,
          out returnMessage,
          DeviceProtocolType.DeviceIpcam2,
          false))
      {
        MessageBox.Show(MultilingualOperation.GetTransText(returnMessage), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK,
          MessageBoxIcon.Warning);
        return;
      }

      // Writes happen only after validation succeeds, so the row never receives values that were
      // rejected. Only subitems that exist are updated.
      if (_lvItem.SubItems["NewIpAddress"] != null)
      {
        _lvItem.SubItems["NewIpAddress"].Text = CustomTextBox_IP.Text;
      }

      if (_lvItem.SubItems["NewSubnet"] != null)
      {
        _lvItem.SubItems["NewSubnet"].Text = CustomTextBox_Subnet.Text;
      }

      if (_lvItem.SubItems["NewGateway"] != null)
      {
        _lvItem.SubItems["NewGateway"].Text = CustomTextBox_Gateway.Text;
      }

      if (_lvItem.SubItems["HttpPort"] != null)
      {
        _lvItem.SubItems["HttpPort"].Text = TextBox_HTTP.Text;
      }

      Close();
    }

    private void Button_Cancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and Backspace are let through. Together with MaxLength 5 set in
      // InitializeComponent, this keeps the port field to at most five numeric characters typed by
      // key.
      if (!char.IsNumber(e.KeyChar) & (e.KeyChar != (char) Keys.Back))
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Replaces the designer's fixed English text with translated strings. The colon suffixes are
    /// added here rather than translated.
    /// </summary>
    private void TranslateFormLanguage()
    {
      Label_HTTP.Text = MultilingualOperation.GetTransText("HTTP") + " " + MultilingualOperation.GetTransText("Port");
      Button_OK.Text = MultilingualOperation.GetTransText("Apply");
      Button_Cancel.Text = MultilingualOperation.GetTransText("Close");
      Label_Gateway.Text = MultilingualOperation.GetTransText("Gateway") + "  : ";
      Label_Subnetmask.Text = MultilingualOperation.GetTransText("Subnet mask") + "  : ";
      Label_IPAddress.Text = MultilingualOperation.GetTransText("IP Address") + "  : ";
      label5.Text = MultilingualOperation.GetTransText("Device Name") + "  :";
      label6.Text = MultilingualOperation.GetTransText("MAC Address") + "  :";
      Text = MultilingualOperation.GetTransText("Multi Assign IP Address Edit");
    }

    /// <summary>
    /// The form sees Escape even when a text box has focus, because InitializeComponent sets
    /// KeyPreview to true.
    /// </summary>
    private void Multi_AssingnIPAddress_Edit_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        Close();
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// The three CustomIPInputBoxEx fields start as "...", and the constructor overwrites that text
    /// only when the matching subitems exist.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Multi_AssingnIPAddress_Edit));
      this.TextBox_HTTP = new System.Windows.Forms.TextBox();
      this.Label_HTTP = new System.Windows.Forms.Label();
      this.Button_OK = new System.Windows.Forms.Button();
      this.Button_Cancel = new System.Windows.Forms.Button();
      this.Label_Gateway = new System.Windows.Forms.Label();
      this.Label_Subnetmask = new System.Windows.Forms.Label();
      this.Label_IPAddress = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.Label_DeviceName = new System.Windows.Forms.Label();
      this.Label_Mac = new System.Windows.Forms.Label();
      this.CustomTextBox_IP = new IP_Installer.CustomIPInputBoxEx();
      this.CustomTextBox_Gateway = new IP_Installer.CustomIPInputBoxEx();
      this.CustomTextBox_Subnet = new IP_Installer.CustomIPInputBoxEx();
      this.SuspendLayout();
      // 
      // TextBox_HTTP
      // 
      this.TextBox_HTTP.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.TextBox_HTTP.Location = new System.Drawing.Point(427, 53);
      this.TextBox_HTTP.MaxLength = 5;
      this.TextBox_HTTP.MinimumSize = new System.Drawing.Size(100, 21);
      this.TextBox_HTTP.Name = "TextBox_HTTP";
      this.TextBox_HTTP.Size = new System.Drawing.Size(100, 21);
      this.TextBox_HTTP.TabIndex = 4;
      this.TextBox_HTTP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
      // 
      // Label_HTTP
      // 
      this.Label_HTTP.AutoSize = true;
      this.Label_HTTP.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.Label_HTTP.Location = new System.Drawing.Point(321, 53);
      this.Label_HTTP.Name = "Label_HTTP";
      this.Label_HTTP.Size = new System.Drawing.Size(65, 16);
      this.Label_HTTP.TabIndex = 22;
      this.Label_HTTP.Text = "HTTP Port";
      // 
      // Button_OK
      // 
      this.Button_OK.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.Button_OK.Location = new System.Drawing.Point(365, 158);
      this.Button_OK.Name = "Button_OK";
      this.Button_OK.Size = new System.Drawing.Size(81, 30);
      this.Button_OK.TabIndex = 6;
      this.Button_OK.Text = "Apply";
      this.Button_OK.UseVisualStyleBackColor = true;
      this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
      // 
      // Button_Cancel
      // 
      this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.Button_Cancel.Location = new System.Drawing.Point(452, 158);
      this.Button_Cancel.Name = "Button_Cancel";
      this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
      this.Button_Cancel.TabIndex = 7;
      this.Button_Cancel.Text = "Close";
      this.Button_Cancel.UseVisualStyleBackColor = true;
      this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
      // 
      // Label_Gateway
      // 
      this.Label_Gateway.AutoSize = true;
      this.Label_Gateway.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.Label_Gateway.Location = new System.Drawing.Point(12, 133);
      this.Label_Gateway.Name = "Label_Gateway";
      this.Label_Gateway.Size = new System.Drawing.Size(73, 16);
      this.Label_Gateway.TabIndex = 16;
      this.Label_Gateway.Text = "Gateway  : ";
      // 
      // Label_Subnetmask
      // 
      this.Label_Subnetmask.AutoSize = true;
      this.Label_Subnetmask.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.Label_Subnetmask.Location = new System.Drawing.Point(12, 92);
      this.Label_Subnetmask.Name = "Label_Subnetmask";
      this.Label_Subnetmask.Size = new System.Drawing.Size(98, 16);
      this.Label_Subnetmask.TabIndex = 15;
      this.Label_Subnetmask.Text = "Subnet mask  : ";
      // 
      // Label_IPAddress
      // 
      this.Label_IPAddress.AutoSize = true;
      this.Label_IPAddress.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.Label_IPAddress.Location = new System.Drawing.Point(12, 53);
      this.Label_IPAddress.Name = "Label_IPAddress";
      this.Label_IPAddress.Size = new System.Drawing.Size(85, 16);
      this.Label_IPAddress.TabIndex = 14;
      this.Label_IPAddress.Text = "IP Address  : ";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.label5.Location = new System.Drawing.Point(12, 15);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(94, 16);
      this.label5.TabIndex = 26;
      this.label5.Text = "Device Name  :";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("Tahoma", 9.25F);
      this.label6.Location = new System.Drawing.Point(321, 15);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(93, 16);
      this.label6.TabIndex = 27;
      this.label6.Text = "Mac Address  :";
      // 
      // Label_DeviceName
      // 
      this.Label_DeviceName.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.Label_DeviceName.Location = new System.Drawing.Point(118, 15);
      this.Label_DeviceName.MinimumSize = new System.Drawing.Size(173, 21);
      this.Label_DeviceName.Name = "Label_DeviceName";
      this.Label_DeviceName.Size = new System.Drawing.Size(173, 21);
      this.Label_DeviceName.TabIndex = 28;
      // 
      // Label_Mac
      // 
      this.Label_Mac.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.Label_Mac.Location = new System.Drawing.Point(424, 15);
      this.Label_Mac.MinimumSize = new System.Drawing.Size(100, 21);
      this.Label_Mac.Name = "Label_Mac";
      this.Label_Mac.Size = new System.Drawing.Size(100, 21);
      this.Label_Mac.TabIndex = 29;
      // 
      // CustomTextBox_IP
      // 
      this.CustomTextBox_IP.BackColor = System.Drawing.SystemColors.Window;
      this.CustomTextBox_IP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_IP.BackgroundImageSet2"))),
        null};
      this.CustomTextBox_IP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.CustomTextBox_IP.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.CustomTextBox_IP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
      this.CustomTextBox_IP.Location = new System.Drawing.Point(115, 52);
      this.CustomTextBox_IP.MinimumSize = new System.Drawing.Size(173, 21);
      this.CustomTextBox_IP.Name = "CustomTextBox_IP";
      this.CustomTextBox_IP.Size = new System.Drawing.Size(173, 21);
      this.CustomTextBox_IP.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
      this.CustomTextBox_IP.TabIndex = 1;
      this.CustomTextBox_IP.Text = "...";
      // 
      // CustomTextBox_Gateway
      // 
      this.CustomTextBox_Gateway.BackColor = System.Drawing.SystemColors.Window;
      this.CustomTextBox_Gateway.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Gateway.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Gateway.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Gateway.BackgroundImageSet2"))),
        null};
      this.CustomTextBox_Gateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.CustomTextBox_Gateway.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.CustomTextBox_Gateway.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
      this.CustomTextBox_Gateway.Location = new System.Drawing.Point(115, 132);
      this.CustomTextBox_Gateway.MinimumSize = new System.Drawing.Size(173, 21);
      this.CustomTextBox_Gateway.Name = "CustomTextBox_Gateway";
      this.CustomTextBox_Gateway.Size = new System.Drawing.Size(173, 21);
      this.CustomTextBox_Gateway.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
      this.CustomTextBox_Gateway.TabIndex = 3;
      this.CustomTextBox_Gateway.Text = "...";
      // 
      // CustomTextBox_Subnet
      // 
      this.CustomTextBox_Subnet.BackColor = System.Drawing.SystemColors.Window;
      this.CustomTextBox_Subnet.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Subnet.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Subnet.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_Subnet.BackgroundImageSet2"))),
        null};
      this.CustomTextBox_Subnet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.CustomTextBox_Subnet.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.CustomTextBox_Subnet.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
      this.CustomTextBox_Subnet.Location = new System.Drawing.Point(115, 91);
      this.CustomTextBox_Subnet.MinimumSize = new System.Drawing.Size(173, 21);
      this.CustomTextBox_Subnet.Name = "CustomTextBox_Subnet";
      this.CustomTextBox_Subnet.Size = new System.Drawing.Size(173, 21);
      this.CustomTextBox_Subnet.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
      this.CustomTextBox_Subnet.TabIndex = 2;
      this.CustomTextBox_Subnet.Text = "...";
      // 
      // Multi_AssingnIPAddress_Edit
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(545, 200);
      this.Controls.Add(this.Label_Mac);
      this.Controls.Add(this.Label_DeviceName);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.TextBox_HTTP);
      this.Controls.Add(this.Label_HTTP);
      this.Controls.Add(this.Button_OK);
      this.Controls.Add(this.Button_Cancel);
      this.Controls.Add(this.Label_Gateway);
      this.Controls.Add(this.Label_Subnetmask);
      this.Controls.Add(this.Label_IPAddress);
      this.Controls.Add(this.CustomTextBox_IP);
      this.Controls.Add(this.CustomTextBox_Gateway);
      this.Controls.Add(this.CustomTextBox_Subnet);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Multi_AssingnIPAddress_Edit";
      this.Text = "Multi Assign IP Address Edit";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Multi_AssingnIPAddress_Edit_KeyDown);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
