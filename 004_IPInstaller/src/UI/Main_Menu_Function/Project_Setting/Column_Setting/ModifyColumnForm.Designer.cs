namespace IP_Installer.UI.Main_Menu_Function.Project_Setting.Column_Setting
{
	partial class ModifyColumnForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button buttonSave;
		private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
		private Telerik.WinControls.UI.RadGridView radGridView1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button buttonReset;
		
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyColumnForm));
			this.buttonSave = new System.Windows.Forms.Button();
			this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
			this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
			this.buttonClose = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonReset = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonSave.Location = new System.Drawing.Point(462, 171);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(0, 30, 3, 3);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(100, 28);
			this.buttonSave.TabIndex = 45;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// radGridView1
			// 
			this.radGridView1.AllowDrop = true;
			this.radGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.radGridView1.Location = new System.Drawing.Point(12, 79);
			this.radGridView1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			// 
			// radGridView1
			// 
			this.radGridView1.MasterTemplate.AllowAddNewRow = false;
			this.radGridView1.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.radGridView1.MasterTemplate.AllowColumnResize = false;
			this.radGridView1.MasterTemplate.AllowDeleteRow = false;
			this.radGridView1.MasterTemplate.EnableGrouping = false;
			this.radGridView1.MasterTemplate.ShowRowHeaderColumn = false;
			this.radGridView1.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.radGridView1.Name = "radGridView1";
			this.radGridView1.NewRowEnterKeyMode = Telerik.WinControls.UI.RadGridViewNewRowEnterKeyMode.None;
			this.radGridView1.ShowItemToolTips = false;
			this.radGridView1.Size = new System.Drawing.Size(982, 79);
			this.radGridView1.TabIndex = 48;
			this.radGridView1.ThemeName = "VisualStudio2012Light";
			this.radGridView1.ValueChanged += new System.EventHandler(this.radGridView1_ValueChanged);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonClose.Location = new System.Drawing.Point(592, 171);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(100, 28);
			this.buttonClose.TabIndex = 49;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(548, 26);
			this.label1.TabIndex = 50;
			this.label1.Text = "* 컬럼 위치 변경 : 컬럼 헤더를 마우스 클릭하여 변경할 위치로 이동해주세요.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(548, 26);
			this.label2.TabIndex = 51;
			this.label2.Text = "* 컬럼 숨김 설정 : 숨김 처리할 컬럼의 체크박스를 해제해주세요.";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// buttonReset
			// 
			this.buttonReset.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.buttonReset.Location = new System.Drawing.Point(332, 171);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(100, 28);
			this.buttonReset.TabIndex = 52;
			this.buttonReset.Text = "Reset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
			// 
			// ModifyColumnForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 209);
			this.Controls.Add(this.buttonReset);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.radGridView1);
			this.Controls.Add(this.buttonSave);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(512, 248);
			this.Name = "ModifyColumnForm";
			this.Text = "List Item Setting";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SetColumnForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
