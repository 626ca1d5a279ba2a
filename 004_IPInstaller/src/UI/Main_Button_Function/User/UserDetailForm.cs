/*
 * Shows a remote device's user accounts and their permissions in a read-only grid. The constructor
 * builds the designer controls, stores the device, translates the captions and then builds the
 * grid. Any exception from these steps is shown in a message box instead of being thrown, so the
 * form can open with a partly built grid. The grid always has Use and Name columns, plus one
 * column for each permission the device's security attributes report as supported, and one row per
 * user. A formatting handler disables every cell that is not in a text column, and the Close
 * button or the Escape key closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.User
{
    public class UserDetailForm : Form
    {
        /// <summary>
        /// Assigned once in the constructor and read by InitGridView twice: its SecurityAttributes
        /// decide which columns exist, and its Security.Users supplies the rows.
        /// </summary>
        private RemoteDevice device;

        private IContainer components;
        private Panel panel1;
        private RadGridView userGridView;
        private Button buttonClose;

        /// <summary>
        /// The order matters. InitializeComponent must create the controls before
        /// TranslateFormLanguage and InitGridView touch them, and device must be set before
        /// InitGridView reads it.
        /// </summary>
        public UserDetailForm(RemoteDevice _device)
        {
            try
            {
                InitializeComponent();
                device = _device;
                TranslateFormLanguage();
                InitGridView();
            }
            catch (Exception ex)
            {
                // Catching here means the caller always gets a form object, even when building the
                // grid failed partway through.
                MessageBox.Show(ex.Message, @MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the designer's placeholder texts. The title is the translation of "User" and of
        /// "Detail" joined by one space.
        /// </summary>
        private void TranslateFormLanguage()
        {
            buttonClose.Text = MultilingualOperation.GetTransText("Close");
            Text = MultilingualOperation.GetTransText("User") + " " + MultilingualOperation.GetTransText("Detail");
        }

        private void InitGridView()
        {
            // Use and Name are added first, so every later column comes after index 1. Use is
            // fixed at 40 pixels wide because its minimum and maximum width are the same.
            userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
            {
                Name = "Use",
                HeaderText = MultilingualOperation.GetTransText("Use"),
                MinWidth = 40,
                MaxWidth = 40,
                AllowSort = false,
                ReadOnly = true
            });

            userGridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Name",
                HeaderText = MultilingualOperation.GetTransText("Name"),
                MinWidth = 80,
                AllowSort = false,
                ReadOnly = true
            });

            // Each optional column is added only when its capability flag is true. The Contains
            // check skips a name that is already present, which keeps column names unique.
            if (device.SecurityAttributes.Users.IsAdminAccess &&
                !userGridView.MasterTemplate.Columns.Contains("AdminAccess"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "AdminAccess",
                    HeaderText = MultilingualOperation.GetTransText("Admin privilege"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsVideoProfileSettingAccess &&
                !userGridView.MasterTemplate.Columns.Contains("VideoProfileSettingAccess"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "VideoProfileSettingAccess",
                    HeaderText = MultilingualOperation.GetTransText("Profile") + " " +
                                 MultilingualOperation.GetTransText("Setting"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsVideoSetupAccess &&
                !userGridView.MasterTemplate.Columns.Contains("VideoSetupAccess"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "VideoSetupAccess",
                    HeaderText = MultilingualOperation.GetTransText("Video") + " " +
                                 MultilingualOperation.GetTransText("Setting"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsFocusSetupAccess &&
                !userGridView.MasterTemplate.Columns.Contains("FocusSetupAccess"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "FocusSetupAccess",
                    HeaderText = MultilingualOperation.GetTransText("Focus") + " " +
                                 MultilingualOperation.GetTransText("Setting"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsImageSettingAccess &&
                !userGridView.MasterTemplate.Columns.Contains("ImageSettingAccess"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "ImageSettingAccess",
                    HeaderText = MultilingualOperation.GetTransText("Camera") + " " +
                                 MultilingualOperation.GetTransText("Setting"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsAudioInAccess && !userGridView.MasterTemplate.Columns.Contains("AudioIn"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "AudioIn",
                    HeaderText = MultilingualOperation.GetTransText("Audio in"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsAudioOutAccess && !userGridView.MasterTemplate.Columns.Contains("AudioOut"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "AudioOut",
                    HeaderText = MultilingualOperation.GetTransText("Audio out"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsAlarmOutputAccess && !userGridView.MasterTemplate.Columns.Contains("AlarmOutput"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "AlarmOutput",
                    HeaderText = MultilingualOperation.GetTransText("Alarm output"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsPrivacyAreaAccess &&
                !userGridView.MasterTemplate.Columns.Contains("PrivacyArea"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "PrivacyArea",
                    HeaderText = MultilingualOperation.GetTransText("Privacy area"),
                    MinWidth = 90,
                    AllowSort = false,
                    ReadOnly = true
                });

            if (device.SecurityAttributes.Users.IsPTZAccess && !userGridView.MasterTemplate.Columns.Contains("PTZ"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "PTZ",
                    HeaderText = MultilingualOperation.GetTransText("PTZ"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            // Profile is the only optional text column. It shows a word rather than a check box,
            // so CellFormatting leaves its cells enabled.
            if (device.SecurityAttributes.Users.IsVideoProfileAccess &&
                !userGridView.MasterTemplate.Columns.Contains("Profile"))
                userGridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
                {
                    Name = "Profile",
                    HeaderText = MultilingualOperation.GetTransText("Profile"),
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            // A null translation falls back to an empty header instead of a null one.
            if (device.SecurityAttributes.Users.IsPlayBackAccess &&
                !userGridView.MasterTemplate.Columns.Contains("PlayBackAccess"))
                userGridView.MasterTemplate.Columns.Add(new GridViewCheckBoxColumn
                {
                    Name = "PlayBackAccess",
                    HeaderText = MultilingualOperation.GetTransText("Playback") ?? "",
                    MinWidth = 80,
                    AllowSort = false,
                    ReadOnly = true
                });

            // Moves Profile to the last position. For example, with Use, Name, Profile and
            // PlayBackAccess, Profile is at index 2 and Count - 1 is 3, so it is moved to index 3.
            // If it is already last, nothing moves.
            if (userGridView.MasterTemplate.Columns.Contains("Profile"))
            {
                var index = userGridView.Columns.IndexOf("Profile");
                if (userGridView.MasterTemplate.Columns.Count - 1 != index)
                    userGridView.Columns.Move(index, userGridView.MasterTemplate.Columns.Count - 1);
            }

            // Runs only when both columns exist. It moves PrivacyArea to the index one below PTZ's
            // current index.
            if (userGridView.MasterTemplate.Columns.Contains("PrivacyArea") &&
                userGridView.MasterTemplate.Columns.Contains("PTZ"))
            {
                var index1 = userGridView.Columns.IndexOf("PrivacyArea");
                var index2 = userGridView.Columns.IndexOf("PTZ");
                if (index2 > 0) userGridView.Columns.Move(index1, index2 - 1);
            }

            // Fill mode stretches the columns across the grid width. With five columns or fewer,
            // for example Use, Name, AdminAccess, PTZ and Profile, each column keeps its own
            // width.
            if (userGridView.MasterTemplate.Columns.Count > 5)
                userGridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

            // The handler is attached before any rows are added, so it also formats the first rows
            // that are drawn.
            userGridView.CellFormatting += UserGridView_CellFormatting;

            // Rows are collected here and inserted with a single AddRange call after the loop,
            // rather than one at a time.
            var rowInfoList = new List<GridViewRowInfo>();

            foreach (var user in device.Security.Users)
            {
                // The row is bound to the master view so its cells can be looked up by column
                // name. Each value is written only if its named cell is not null, so a permission
                // whose column was never added is skipped.
                var data = new GridViewDataRowInfo(userGridView.MasterView);
                if (data.Cells["Use"] != null) data.Cells["Use"].Value = user.Enable;
                // The two leading spaces pad the text away from the cell edge. Profile uses the
                // same padding.
                if (data.Cells["Name"] != null) data.Cells["Name"].Value = "  " + user.UserID;
                if (data.Cells["AdminAccess"] != null) data.Cells["AdminAccess"].Value = user.AdminAccess;
                if (data.Cells["VideoProfileSettingAccess"] != null)
                    data.Cells["VideoProfileSettingAccess"].Value = user.VideoProfileSettingAccess;
                if (data.Cells["VideoSetupAccess"] != null)
                    data.Cells["VideoSetupAccess"].Value = user.VideoSetupAccess;
                if (data.Cells["FocusSetupAccess"] != null)
                    data.Cells["FocusSetupAccess"].Value = user.FocusSetupAccess;
                if (data.Cells["ImageSettingAccess"] != null)
                    data.Cells["ImageSettingAccess"].Value = user.ImageSettingAccess;
                if (data.Cells["AudioIn"] != null) data.Cells["AudioIn"].Value = user.AudioInAccess;
                if (data.Cells["AudioOut"] != null) data.Cells["AudioOut"].Value = user.AudioOutAccess;
                if (data.Cells["AlarmOutput"] != null) data.Cells["AlarmOutput"].Value = user.AlarmOutputAccess;
                if (data.Cells["PrivacyArea"] != null) data.Cells["PrivacyArea"].Value = user.PrivacyAreaAccess;
                if (data.Cells["PTZ"] != null) data.Cells["PTZ"].Value = user.PTZAccess;
                // VideoProfileAccess is nullable. A user with no value is shown as Default.
                if (data.Cells["Profile"] != null)
                    data.Cells["Profile"].Value = "  " + (user.VideoProfileAccess == true
                        ? MultilingualOperation.GetTransText("All")
                        : MultilingualOperation.GetTransText("Default"));
                if (data.Cells["PlayBackAccess"] != null) data.Cells["PlayBackAccess"].Value = user.PlayBackAccess;

                rowInfoList.Add(data);
            }

            // Inserts all user rows at once. If the device has no users, the grid keeps its
            // headers and shows no rows.
            userGridView.Rows.AddRange(rowInfoList.ToArray());
        }

        /// <summary>
        /// Compares the exact runtime type name, so only GridViewTextBoxColumn cells (Name and
        /// Profile) stay enabled. Check-box cells are disabled, so they are drawn inactive and
        /// cannot be toggled, even though their columns are already read-only.
        /// </summary>
        private void UserGridView_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.Column.GetType().Name != "GridViewTextBoxColumn") e.CellElement.Enabled = false;
        }

        #region Event

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This handler receives key presses even while the grid has focus, because KeyPreview is
        /// set to true in InitializeComponent.
        /// </summary>
        private void UserDetailForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }

        #endregion

        /// <summary>
        /// Disposes the components container when it exists, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: an anchored panel that holds the grid filling it, with the
        /// Close button at the bottom right. AutoGenerateColumns is false, so the grid has only the
        /// columns InitGridView adds. Adding, deleting and resizing rows are turned off, and the
        /// filtering row and row header are hidden. The BeginInit and EndInit calls on the grid and
        /// its template enclose all property changes so the grid applies them together.
        /// </summary>
        private void InitializeComponent()
        {
            var tableViewDefinition = new TableViewDefinition();
            var resources = new ComponentResourceManager(typeof(UserDetailForm));
            panel1 = new Panel();
            userGridView = new RadGridView();
            buttonClose = new Button();
            panel1.SuspendLayout();
            ((ISupportInitialize)userGridView).BeginInit();
            ((ISupportInitialize)userGridView.MasterTemplate).BeginInit();
            SuspendLayout();

            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(userGridView);
            panel1.Location = new Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new Size(960, 271);
            panel1.TabIndex = 18;

            userGridView.AllowDrop = true;
            userGridView.BackColor = SystemColors.ControlLightLight;
            userGridView.Dock = DockStyle.Fill;
            userGridView.EnableGestures = false;
            userGridView.Location = new Point(0, 0);
            userGridView.MasterTemplate.AllowAddNewRow = false;
            userGridView.MasterTemplate.AllowColumnHeaderContextMenu = false;
            userGridView.MasterTemplate.AllowDeleteRow = false;
            userGridView.MasterTemplate.AllowDragToGroup = false;
            userGridView.MasterTemplate.AllowRowResize = false;
            userGridView.MasterTemplate.AutoExpandGroups = true;
            userGridView.MasterTemplate.AutoGenerateColumns = false;
            userGridView.MasterTemplate.EnableFiltering = true;
            userGridView.MasterTemplate.EnableGrouping = false;
            userGridView.MasterTemplate.ShowFilteringRow = false;
            userGridView.MasterTemplate.ShowRowHeaderColumn = false;
            userGridView.MasterTemplate.ViewDefinition = tableViewDefinition;
            userGridView.Name = "ProfileGridView";
            userGridView.RootElement.ControlBounds = new Rectangle(0, 0, 240, 150);
            userGridView.Size = new Size(960, 271);
            userGridView.TabIndex = 16;
            userGridView.ThemeName = "VisualStudio2012Light";

            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Font = new Font("Tahoma", 9.25f);
            buttonClose.Location = new Point(892, 289);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(80, 30);
            buttonClose.TabIndex = 59;
            buttonClose.Text = "Close";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;

            AutoScaleDimensions = new SizeF(7f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(984, 331);
            Controls.Add(buttonClose);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(1000, 370);
            Name = "UserDetailForm";
            StartPosition = FormStartPosition.CenterParent;
            Text = "UserDetailForm";
            KeyDown += UserDetailForm_KeyDown;
            panel1.ResumeLayout(false);
            ((ISupportInitialize)userGridView.MasterTemplate).EndInit();
            ((ISupportInitialize)userGridView).EndInit();
            ResumeLayout(false);
        }
    }
}
