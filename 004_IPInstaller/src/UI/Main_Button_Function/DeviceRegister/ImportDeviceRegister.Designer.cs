namespace IP_Installer.UI.Main_Button_Function.DeviceRegister {
   partial class ImportDeviceRegister {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if( disposing && (components != null) ) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn1 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "Type");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn2 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "ID");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn3 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 2", "Password");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn4 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 3", "IP Address");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn5 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 4", "Http Port");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn6 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 7", "Htts Port");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn7 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 5", "Device Port");
         Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn8 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 6", "Result");
         Telerik.WinControls.UI.ListViewDataItem listViewDataItem1 = new Telerik.WinControls.UI.ListViewDataItem("ListViewItem 1");
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDeviceRegister));
         this.btnAddDevice = new System.Windows.Forms.Button();
         this.btnClose = new System.Windows.Forms.Button();
         this.btnLoadFile = new System.Windows.Forms.Button();
         this.timer1 = new System.Windows.Forms.Timer(this.components);
         this.btnCSVSample = new System.Windows.Forms.Button();
         this.radListView = new Telerik.WinControls.UI.RadListView();
         ((System.ComponentModel.ISupportInitialize)(this.radListView)).BeginInit();
         this.SuspendLayout();
         // 
         // btnAddDevice
         // 
         this.btnAddDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnAddDevice.Font = new System.Drawing.Font("Tahoma", 9.25F);
         this.btnAddDevice.Location = new System.Drawing.Point(668, 372);
         this.btnAddDevice.Name = "btnAddDevice";
         this.btnAddDevice.Size = new System.Drawing.Size(110, 30);
         this.btnAddDevice.TabIndex = 17;
         this.btnAddDevice.Text = "Try Add Device";
         this.btnAddDevice.UseVisualStyleBackColor = true;
         this.btnAddDevice.Click += new System.EventHandler(this.btnAddDevice_Click);
         // 
         // btnClose
         // 
         this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         this.btnClose.Font = new System.Drawing.Font("Tahoma", 9.25F);
         this.btnClose.Location = new System.Drawing.Point(791, 372);
         this.btnClose.Name = "btnClose";
         this.btnClose.Size = new System.Drawing.Size(81, 30);
         this.btnClose.TabIndex = 18;
         this.btnClose.Text = "Close";
         this.btnClose.UseVisualStyleBackColor = true;
         this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
         // 
         // btnLoadFile
         // 
         this.btnLoadFile.Font = new System.Drawing.Font("Tahoma", 9.25F);
         this.btnLoadFile.Location = new System.Drawing.Point(13, 13);
         this.btnLoadFile.Name = "btnLoadFile";
         this.btnLoadFile.Size = new System.Drawing.Size(110, 25);
         this.btnLoadFile.TabIndex = 19;
         this.btnLoadFile.Text = "Load CSV File";
         this.btnLoadFile.UseVisualStyleBackColor = true;
         this.btnLoadFile.Click += new System.EventHandler(this.btnLoadFile_Click);
         // 
         // timer1
         // 
         this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
         // 
         // btnCSVSample
         // 
         this.btnCSVSample.Font = new System.Drawing.Font("Tahoma", 9.25F);
         this.btnCSVSample.Location = new System.Drawing.Point(129, 13);
         this.btnCSVSample.Name = "btnCSVSample";
         this.btnCSVSample.Size = new System.Drawing.Size(100, 25);
         this.btnCSVSample.TabIndex = 20;
         this.btnCSVSample.Text = "CSV Sample";
         this.btnCSVSample.UseVisualStyleBackColor = true;
         this.btnCSVSample.Click += new System.EventHandler(this.btnCSVSample_Click);
         // 
         // radListView
         // 
         this.radListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.radListView.BackColor = System.Drawing.SystemColors.ControlLightLight;
         listViewDetailColumn1.HeaderText = "Type";
         listViewDetailColumn1.Width = 80F;
         listViewDetailColumn2.HeaderText = "ID";
         listViewDetailColumn2.Width = 80F;
         listViewDetailColumn3.HeaderText = "Password";
         listViewDetailColumn3.Width = 100F;
         listViewDetailColumn4.HeaderText = "IP Address";
         listViewDetailColumn4.Width = 130F;
         listViewDetailColumn5.HeaderText = "Http Port";
         listViewDetailColumn5.Width = 80F;
         listViewDetailColumn6.HeaderText = "Htts Port";
         listViewDetailColumn6.Width = 80F;
         listViewDetailColumn7.HeaderText = "Device Port";
         listViewDetailColumn7.Width = 80F;
         listViewDetailColumn8.HeaderText = "Result";
         listViewDetailColumn8.Width = 210F;
         this.radListView.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn1,
            listViewDetailColumn2,
            listViewDetailColumn3,
            listViewDetailColumn4,
            listViewDetailColumn5,
            listViewDetailColumn6,
            listViewDetailColumn7,
            listViewDetailColumn8});
         listViewDataItem1.Text = "ListViewItem 1";
         listViewDataItem1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
         this.radListView.Items.AddRange(new Telerik.WinControls.UI.ListViewDataItem[] {
            listViewDataItem1});
         this.radListView.ItemSpacing = -1;
         this.radListView.Location = new System.Drawing.Point(13, 50);
         this.radListView.Name = "radListView";
         this.radListView.RootElement.ControlBounds = new System.Drawing.Rectangle(13, 50, 120, 95);
         this.radListView.Size = new System.Drawing.Size(859, 305);
         this.radListView.TabIndex = 21;
         this.radListView.ThemeName = "Office2013Dark";
         this.radListView.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
         // 
         // ImportDeviceRegister
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(884, 414);
         this.Controls.Add(this.radListView);
         this.Controls.Add(this.btnCSVSample);
         this.Controls.Add(this.btnLoadFile);
         this.Controls.Add(this.btnClose);
         this.Controls.Add(this.btnAddDevice);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ImportDeviceRegister";
         this.Text = "CSV Manually Add Device";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImportDeviceRegister_FormClosing);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ImportDeviceRegister_KeyDown);
         ((System.ComponentModel.ISupportInitialize)(this.radListView)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
      private System.Windows.Forms.Button btnAddDevice;
      private System.Windows.Forms.Button btnClose;
      private System.Windows.Forms.Button btnLoadFile;
      private System.Windows.Forms.Timer timer1;
      private System.Windows.Forms.Button btnCSVSample;
      private Telerik.WinControls.UI.RadListView radListView;
   }
}
