namespace IP_Installer.UI.Main_ContextMenu_Function.ProductInfo
{
    partial class MultiNameChangeForm
    {
        /// <summary>
        /// Designer에 필요한 개체 컬렉션입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiNameChangeForm));
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.listviewName = new IP_Installer.userControl.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddress = new System.Windows.Forms.ColumnHeader();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.columnResult = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_Cancel.Location = new System.Drawing.Point(410, 407);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(81, 30);
            this.Button_Cancel.TabIndex = 36;
            this.Button_Cancel.Text = "Close";
            this.Button_Cancel.UseVisualStyleBackColor = true;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click_1);
            // 
            // Button_OK
            // 
            this.Button_OK.Font = new System.Drawing.Font("Tahoma", 9.25F);
            this.Button_OK.Location = new System.Drawing.Point(323, 407);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(81, 30);
            this.Button_OK.TabIndex = 35;
            this.Button_OK.Text = "Apply";
            this.Button_OK.UseVisualStyleBackColor = true;
            this.Button_OK.Click += new System.EventHandler(this.Button_Start_Click);
            // 
            // listviewName
            // 
            this.listviewName.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnModel,
            this.columnName,
            this.columnMacAddress,
            this.columnIP,
            this.columnResult});
            this.listviewName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listviewName.FullRowSelect = true;
            this.listviewName.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listviewName.HideSelection = false;
            this.listviewName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.listviewName.Location = new System.Drawing.Point(12, 12);
            this.listviewName.Name = "listviewName";
            this.listviewName.Size = new System.Drawing.Size(479, 390);
            this.listviewName.SmallImageList = this.imageList1;
            this.listviewName.TabIndex = 34;
            this.listviewName.UseCompatibleStateImageBehavior = false;
            this.listviewName.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 0;
            // 
            // columnModel
            // 
            this.columnModel.Text = "Model";
            this.columnModel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnModel.Width = 83;
            // 
            // columnName
            // 
            this.columnName.Text = "Name";
            this.columnName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnName.Width = 87;
            // 
            // columnMacAddress
            // 
            this.columnMacAddress.Text = "MAC Address";
            this.columnMacAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnMacAddress.Width = 109;
            // 
            // columnIP
            // 
            this.columnIP.Text = "IP";
            this.columnIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnIP.Width = 116;
            // 
            // columnResult
            // 
            this.columnResult.Text = "Result";
            this.columnResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(1, 22);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // MultiNameChangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(503, 442);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.listviewName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "MultiNameChangeForm";
            this.Text = "MultiNameChangeForm";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MultiNameChangeForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private userControl.ListViewEx listviewName;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnMacAddress;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.Button Button_Cancel;
        private System.Windows.Forms.Button Button_OK;
        private System.Windows.Forms.ColumnHeader columnResult;
        private System.Windows.Forms.ImageList imageList1;
    }


}
