namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    partial class NVRSetup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NVRSetup));
            this.buttonREC = new System.Windows.Forms.Button();
            this.buttonLayout = new System.Windows.Forms.Button();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonLoadCamera = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.imageListInput = new System.Windows.Forms.ImageList(this.components);
            this.imageListCombo = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.listViewCameraList = new IP_Installer.userControl.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnChannel = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnProtocol = new System.Windows.Forms.ColumnHeader();
            this.columnID = new System.Windows.Forms.ColumnHeader();
            this.columnPW = new System.Windows.Forms.ColumnHeader();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnREC = new System.Windows.Forms.ColumnHeader();
            this.columnLive = new System.Windows.Forms.ColumnHeader();
            this.columnHttpPort = new System.Windows.Forms.ColumnHeader();
            this.columnDevicePort = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // buttonREC
            // 
            this.buttonREC.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonREC.Location = new System.Drawing.Point(277, 12);
            this.buttonREC.Name = "buttonREC";
            this.buttonREC.Size = new System.Drawing.Size(100, 35);
            this.buttonREC.TabIndex = 1;
            this.buttonREC.Text = "REC Setting";
            this.buttonREC.UseVisualStyleBackColor = true;
            this.buttonREC.Click += new System.EventHandler(this.buttonREC_Click);
            // 
            // buttonLayout
            // 
            this.buttonLayout.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonLayout.Location = new System.Drawing.Point(392, 12);
            this.buttonLayout.Name = "buttonLayout";
            this.buttonLayout.Size = new System.Drawing.Size(100, 35);
            this.buttonLayout.TabIndex = 2;
            this.buttonLayout.Text = "Layout Setting";
            this.buttonLayout.UseVisualStyleBackColor = true;
            this.buttonLayout.Click += new System.EventHandler(this.buttonLayout_Click);
            // 
            // buttonDel
            // 
            this.buttonDel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonDel.Location = new System.Drawing.Point(170, 12);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(75, 35);
            this.buttonDel.TabIndex = 3;
            this.buttonDel.Text = "Delete";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonCancel.Location = new System.Drawing.Point(498, 362);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 35);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLoadCamera
            // 
            this.buttonLoadCamera.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonLoadCamera.Location = new System.Drawing.Point(12, 12);
            this.buttonLoadCamera.Name = "buttonLoadCamera";
            this.buttonLoadCamera.Size = new System.Drawing.Size(143, 35);
            this.buttonLoadCamera.TabIndex = 5;
            this.buttonLoadCamera.Text = "Add Cameras";
            this.buttonLoadCamera.UseVisualStyleBackColor = true;
            this.buttonLoadCamera.Click += new System.EventHandler(this.buttonLoadCamera_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSave.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.buttonSave.Location = new System.Drawing.Point(402, 362);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 35);
            this.buttonSave.TabIndex = 6;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // imageListInput
            // 
            this.imageListInput.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListInput.ImageSize = new System.Drawing.Size(16, 20);
            this.imageListInput.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListCombo
            // 
            this.imageListCombo.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListCombo.ImageSize = new System.Drawing.Size(16, 20);
            this.imageListCombo.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.DarkGray;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Location = new System.Drawing.Point(260, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(2, 35);
            this.label2.TabIndex = 51;
            this.label2.Text = "This is BG";
            // 
            // listViewCameraList
            // 
            this.listViewCameraList.AllowDrop = true;
            this.listViewCameraList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewCameraList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnChannel,
            this.columnName,
            this.columnModel,
            this.columnProtocol,
            this.columnID,
            this.columnPW,
            this.columnIP,
            this.columnMacAddress,
            this.columnREC,
            this.columnLive,
            this.columnHttpPort,
            this.columnDevicePort});
            this.listViewCameraList.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listViewCameraList.FullRowSelect = true;
            this.listViewCameraList.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listViewCameraList.Location = new System.Drawing.Point(12, 53);
            this.listViewCameraList.Name = "listViewCameraList";
            this.listViewCameraList.Size = new System.Drawing.Size(971, 301);
            this.listViewCameraList.SmallImageList = this.imageListCombo;
            this.listViewCameraList.StateImageList = this.imageListInput;
            this.listViewCameraList.TabIndex = 0;
            this.listViewCameraList.UseCompatibleStateImageBehavior = false;
            this.listViewCameraList.View = System.Windows.Forms.View.Details;
            this.listViewCameraList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewCameraList_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 10;
            this.columnHeader1.Width = 0;
            // 
            // columnChannel
            // 
            this.columnChannel.DisplayIndex = 0;
            this.columnChannel.Text = "CH";
            this.columnChannel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnChannel.Width = 53;
            // 
            // columnName
            // 
            this.columnName.DisplayIndex = 1;
            this.columnName.Text = "Camera Name";
            this.columnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnName.Width = 100;
            // 
            // columnModel
            // 
            this.columnModel.DisplayIndex = 2;
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 77;
            // 
            // columnProtocol
            // 
            this.columnProtocol.DisplayIndex = 3;
            this.columnProtocol.Text = "Protocol";
            this.columnProtocol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnProtocol.Width = 93;
            // 
            // columnID
            // 
            this.columnID.DisplayIndex = 4;
            this.columnID.Text = "ID";
            this.columnID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnID.Width = 72;
            // 
            // columnPW
            // 
            this.columnPW.DisplayIndex = 5;
            this.columnPW.Text = "Password";
            this.columnPW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnPW.Width = 75;
            // 
            // columnIP
            // 
            this.columnIP.DisplayIndex = 6;
            this.columnIP.Text = "IP Address";
            this.columnIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIP.Width = 111;
            // 
            // columnMacAddress
            // 
            this.columnMacAddress.DisplayIndex = 7;
            this.columnMacAddress.Text = "MAC Address";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 120;
            // 
            // columnREC
            // 
            this.columnREC.DisplayIndex = 8;
            this.columnREC.Text = "REC Profile";
            this.columnREC.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnREC.Width = 125;
            // 
            // columnLive
            // 
            this.columnLive.DisplayIndex = 9;
            this.columnLive.Text = "Live Profile";
            this.columnLive.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnLive.Width = 125;
            // 
            // columnHttpPort
            // 
            this.columnHttpPort.Text = "";
            this.columnHttpPort.Width = 0;
            // 
            // columnDevicePort
            // 
            this.columnDevicePort.Text = "";
            this.columnDevicePort.Width = 0;
            // 
            // NVRSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 406);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listViewCameraList);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonLoadCamera);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonDel);
            this.Controls.Add(this.buttonLayout);
            this.Controls.Add(this.buttonREC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NVRSetup";
            this.Text = "NVRSetup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NVRSetup_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonREC;
        private System.Windows.Forms.Button buttonLayout;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonLoadCamera;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.ImageList imageListCombo;
        private System.Windows.Forms.ImageList imageListInput;
        private IP_Installer.userControl.ListViewEx listViewCameraList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnChannel;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnProtocol;
        private System.Windows.Forms.ColumnHeader columnID;
        private System.Windows.Forms.ColumnHeader columnPW;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnREC;
        private System.Windows.Forms.ColumnHeader columnLive;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHttpPort;
        private System.Windows.Forms.ColumnHeader columnDevicePort;
    }
}
