namespace IP_Installer.UI.Main_ContextMenu_Function.Tag
{
    partial class TagForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxTag = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkedListBoxTag = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // panelTop
            this.panelTop.AutoSize = true;
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.textBoxTag, this.buttonAdd, this.buttonOk, this.buttonCancel });
            // textBoxTag
            this.textBoxTag.Name = "textBoxTag";
            this.textBoxTag.Width = 160;
            // buttonAdd
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.AutoSize = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // buttonOk
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.AutoSize = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // buttonCancel
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.AutoSize = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // checkedListBoxTag
            this.checkedListBoxTag.Name = "checkedListBoxTag";
            this.checkedListBoxTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxTag.CheckOnClick = true;
            // TagForm
            this.ClientSize = new System.Drawing.Size(420, 320);
            this.Controls.Add(this.checkedListBoxTag);
            this.Controls.Add(this.panelTop);
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.Name = "TagForm";
            this.CancelButton = this.buttonCancel;
            this.MaximizeBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel panelTop;
        private System.Windows.Forms.TextBox textBoxTag;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckedListBox checkedListBoxTag;
    }
}
