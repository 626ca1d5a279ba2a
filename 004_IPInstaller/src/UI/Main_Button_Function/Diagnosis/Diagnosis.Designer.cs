using System.Windows.Forms;
namespace IP_Installer.UI.Main_Button_Function.Diagnosis
{
    partial class Diagnosis
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Diagnosis));
            this.Button_Apply = new System.Windows.Forms.Button();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.imageListCheckBox = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.Button_Add = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.Label_InputRange = new System.Windows.Forms.Label();
            this.labelPacketSize = new System.Windows.Forms.Label();
            this.textBoxPacketSize = new System.Windows.Forms.TextBox();
            this.labelByteRange = new System.Windows.Forms.Label();
            this.checkBoxFragmentation = new System.Windows.Forms.CheckBox();
            this.CustomTextBox_StartIP = new IP_Installer.CustomIPInputBoxEx();
            this.CustomTextBox_EndIP = new IP_Installer.CustomIPInputBoxEx();
            this.ListView_Device = new IP_Installer.userControl.CoustomListViewEx();
            this.columnCheckBox = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnMacAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnModel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnIpAddress = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnPing = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnRTT = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHTTP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHttpNumber = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnDevicePort = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnDevicePortNumber = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnUpdateTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnType = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnDetail = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.buttonPortAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // Button_Apply
            //
            this.Button_Apply.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Apply.Location = new System.Drawing.Point(604, 383);
            this.Button_Apply.Name = "Button_Apply";
            this.Button_Apply.Size = new System.Drawing.Size(81, 30);
            this.Button_Apply.TabIndex = 27;
            this.Button_Apply.Text = "Apply";
            this.Button_Apply.UseVisualStyleBackColor = true;
            this.Button_Apply.Click += new System.EventHandler(this.Button_Apply_Click);
            //
            // Button_Cancel
            //
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(691, 383);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 26;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            //
            // imageListCheckBox
            //
            this.imageListCheckBox.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListCheckBox.ImageSize = new System.Drawing.Size(13, 17);
            this.imageListCheckBox.TransparentColor = System.Drawing.Color.Transparent;
            //
            // imageList
            //
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(13, 17);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // Button_Add
            //
            this.Button_Add.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Add.Location = new System.Drawing.Point(464, 14);
            this.Button_Add.Name = "Button_Add";
            this.Button_Add.Size = new System.Drawing.Size(75, 25);
            this.Button_Add.TabIndex = 76;
            this.Button_Add.Text = "Add";
            this.Button_Add.UseVisualStyleBackColor = true;
            this.Button_Add.Click += new System.EventHandler(this.Button_Add_Click);
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.label6.Location = new System.Drawing.Point(280, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 16);
            this.label6.TabIndex = 75;
            this.label6.Text = "-";
            //
            // Label_InputRange
            //
            this.Label_InputRange.AutoSize = true;
            this.Label_InputRange.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Label_InputRange.Location = new System.Drawing.Point(15, 17);
            this.Label_InputRange.Name = "Label_InputRange";
            this.Label_InputRange.Size = new System.Drawing.Size(92, 16);
            this.Label_InputRange.TabIndex = 88;
            this.Label_InputRange.Text = "Input IP Range";
            //
            // labelPacketSize
            //
            this.labelPacketSize.AutoSize = true;
            this.labelPacketSize.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPacketSize.Location = new System.Drawing.Point(15, 385);
            this.labelPacketSize.Name = "labelPacketSize";
            this.labelPacketSize.Size = new System.Drawing.Size(101, 16);
            this.labelPacketSize.TabIndex = 90;
            this.labelPacketSize.Text = "Ping Packet Size";
            //
            // textBoxPacketSize
            //
            this.textBoxPacketSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPacketSize.Location = new System.Drawing.Point(130, 383);
            this.textBoxPacketSize.MaxLength = 5;
            this.textBoxPacketSize.Name = "textBoxPacketSize";
            this.textBoxPacketSize.Size = new System.Drawing.Size(52, 21);
            this.textBoxPacketSize.TabIndex = 91;
            this.textBoxPacketSize.Text = "32";
            this.textBoxPacketSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxPacketSizeKeyPress);
            //
            // labelByteRange
            //
            this.labelByteRange.AutoSize = true;
            this.labelByteRange.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelByteRange.Location = new System.Drawing.Point(207, 385);
            this.labelByteRange.Name = "labelByteRange";
            this.labelByteRange.Size = new System.Drawing.Size(105, 16);
            this.labelByteRange.TabIndex = 92;
            this.labelByteRange.Text = "byte (0 ~ 65500)";
            //
            // checkBoxFragmentation
            //
            this.checkBoxFragmentation.AutoSize = true;
            this.checkBoxFragmentation.Checked = true;
            this.checkBoxFragmentation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFragmentation.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.checkBoxFragmentation.Location = new System.Drawing.Point(318, 385);
            this.checkBoxFragmentation.Name = "checkBoxFragmentation";
            this.checkBoxFragmentation.Size = new System.Drawing.Size(151, 20);
            this.checkBoxFragmentation.TabIndex = 93;
            this.checkBoxFragmentation.Text = "Packet Fragmentation";
            this.checkBoxFragmentation.UseVisualStyleBackColor = true;
            //
            // CustomTextBox_StartIP
            //
            this.CustomTextBox_StartIP.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_StartIP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_StartIP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_StartIP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_StartIP.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_StartIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_StartIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.CustomTextBox_StartIP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.CustomTextBox_StartIP.Location = new System.Drawing.Point(115, 14);
            this.CustomTextBox_StartIP.Name = "CustomTextBox_StartIP";
            this.CustomTextBox_StartIP.Size = new System.Drawing.Size(160, 21);
            this.CustomTextBox_StartIP.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.CustomTextBox_StartIP.TabIndex = 72;
            this.CustomTextBox_StartIP.Text = "...";
            //
            // CustomTextBox_EndIP
            //
            this.CustomTextBox_EndIP.BackColor = System.Drawing.SystemColors.Window;
            this.CustomTextBox_EndIP.BackgroundImageSet = new System.Drawing.Image[] {
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_EndIP.BackgroundImageSet"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_EndIP.BackgroundImageSet1"))),
        ((System.Drawing.Image)(resources.GetObject("CustomTextBox_EndIP.BackgroundImageSet2"))),
        null};
            this.CustomTextBox_EndIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CustomTextBox_EndIP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.CustomTextBox_EndIP.ForeColorSet = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(201)))), ((int)(((byte)(201)))))};
            this.CustomTextBox_EndIP.Location = new System.Drawing.Point(298, 15);
            this.CustomTextBox_EndIP.Name = "CustomTextBox_EndIP";
            this.CustomTextBox_EndIP.Size = new System.Drawing.Size(160, 21);
            this.CustomTextBox_EndIP.Style = IP_Installer.UI.Main_Button_Function.Diagnosis.TextBoxStatus.Normal;
            this.CustomTextBox_EndIP.TabIndex = 73;
            this.CustomTextBox_EndIP.Text = "...";
            //
            // ListView_Device
            //
            this.ListView_Device.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.ListView_Device.AllowColumnReorder = true;
            this.ListView_Device.CheckBoxes = true;
            this.ListView_Device.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCheckBox,
            this.columnMacAddress,
            this.columnModel,
            this.columnIpAddress,
            this.columnPing,
            this.columnRTT,
            this.columnHTTP,
            this.columnHttpNumber,
            this.columnDevicePort,
            this.columnDevicePortNumber,
            this.columnUpdateTime,
            this.columnType,
            this.columnDetail});
            this.ListView_Device.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.ListView_Device.FullRowSelect = true;
            this.ListView_Device.GridLines = true;
            this.ListView_Device.HideSelection = false;
            this.ListView_Device.Location = new System.Drawing.Point(12, 44);
            this.ListView_Device.MultiSelect = false;
            this.ListView_Device.Name = "ListView_Device";
            this.ListView_Device.Size = new System.Drawing.Size(760, 326);
            this.ListView_Device.SmallImageList = this.imageListCheckBox;
            this.ListView_Device.StateImageList = this.imageList;
            this.ListView_Device.TabIndex = 71;
            this.ListView_Device.UseCompatibleStateImageBehavior = false;
            this.ListView_Device.View = System.Windows.Forms.View.Details;
            this.ListView_Device.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_Device_ColumnClick);
            this.ListView_Device.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.ListView_Device_ItemChecked);
            //
            // columnCheckBox
            //
            this.columnCheckBox.Text = "";
            this.columnCheckBox.Width = 25;
            //
            // columnMacAddress
            //
            this.columnMacAddress.Text = "MAC";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 0;
            //
            // columnModel
            //
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 75;
            //
            // columnIpAddress
            //
            this.columnIpAddress.Text = "IP Address";
            this.columnIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIpAddress.Width = 115;
            //
            // columnPing
            //
            this.columnPing.Text = "Ping";
            this.columnPing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnPing.Width = 50;
            //
            // columnRTT
            //
            this.columnRTT.Text = "RTT";
            this.columnRTT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnRTT.Width = 50;
            //
            // columnHTTP
            //
            this.columnHTTP.Text = "Http";
            this.columnHTTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHTTP.Width = 65;
            //
            // columnHttpNumber
            //
            this.columnHttpNumber.Text = "HttpNumber";
            this.columnHttpNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHttpNumber.Width = 0;
            //
            // columnDevicePort
            //
            this.columnDevicePort.Text = "Device Port";
            this.columnDevicePort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnDevicePort.Width = 165;
            //
            // columnDevicePortNumber
            //
            this.columnDevicePortNumber.Text = "DevicePortNumber";
            this.columnDevicePortNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnDevicePortNumber.Width = 0;
            //
            // columnUpdateTime
            //
            this.columnUpdateTime.Text = "Update Time";
            this.columnUpdateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnUpdateTime.Width = 100;
            //
            // columnType
            //
            this.columnType.Text = "Type";
            this.columnType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnType.Width = 0;
            //
            // columnDetail
            //
            this.columnDetail.Text = "Detail";
            this.columnDetail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnDetail.Width = 100;
            //
            // textBoxPort
            //
            this.textBoxPort.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxPort.Location = new System.Drawing.Point(606, 15);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(77, 21);
            this.textBoxPort.TabIndex = 94;
            this.textBoxPort.Text = "80";
            //
            // labelPort
            //
            this.labelPort.AutoSize = true;
            this.labelPort.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.labelPort.Location = new System.Drawing.Point(562, 17);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(31, 16);
            this.labelPort.TabIndex = 95;
            this.labelPort.Text = "Port";
            //
            // buttonPortAdd
            //
            this.buttonPortAdd.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.buttonPortAdd.Location = new System.Drawing.Point(689, 14);
            this.buttonPortAdd.Name = "buttonPortAdd";
            this.buttonPortAdd.Size = new System.Drawing.Size(75, 25);
            this.buttonPortAdd.TabIndex = 96;
            this.buttonPortAdd.Text = "Add";
            this.buttonPortAdd.UseVisualStyleBackColor = true;
            this.buttonPortAdd.Click += new System.EventHandler(this.ButtonPortAddClick);
            //
            // Diagnosis
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 422);
            this.Controls.Add(this.buttonPortAdd);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.checkBoxFragmentation);
            this.Controls.Add(this.labelByteRange);
            this.Controls.Add(this.textBoxPacketSize);
            this.Controls.Add(this.labelPacketSize);
            this.Controls.Add(this.Label_InputRange);
            this.Controls.Add(this.Button_Add);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.CustomTextBox_StartIP);
            this.Controls.Add(this.CustomTextBox_EndIP);
            this.Controls.Add(this.ListView_Device);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_Apply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Diagnosis";
            this.Text = "Network Diagnosis";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Diagnosis_KeyDown);
            this.Resize += new System.EventHandler(this.Diagnosis_Form_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Button_Apply;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.ImageList imageListCheckBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button Button_Add;
        private System.Windows.Forms.Label label6;
        private CustomIPInputBoxEx CustomTextBox_StartIP;
        private CustomIPInputBoxEx CustomTextBox_EndIP;
        private IP_Installer.userControl.CoustomListViewEx ListView_Device;
        private System.Windows.Forms.ColumnHeader columnCheckBox;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIpAddress;
        private System.Windows.Forms.ColumnHeader columnPing;
        private System.Windows.Forms.ColumnHeader columnRTT;
        private System.Windows.Forms.ColumnHeader columnDevicePortNumber;
        private System.Windows.Forms.ColumnHeader columnHTTP;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.Label Label_InputRange;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnDevicePort;
        private System.Windows.Forms.ColumnHeader columnHttpNumber;
        private System.Windows.Forms.ColumnHeader columnUpdateTime;
        private System.Windows.Forms.ColumnHeader columnDetail;
        private System.Windows.Forms.Label labelPacketSize;
        private System.Windows.Forms.TextBox textBoxPacketSize;
        private System.Windows.Forms.Label labelByteRange;
        private System.Windows.Forms.CheckBox checkBoxFragmentation;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.Label labelPort;
        private System.Windows.Forms.Button buttonPortAdd;
    }
}
