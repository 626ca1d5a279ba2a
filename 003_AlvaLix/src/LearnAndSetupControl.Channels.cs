/*
 * Partial class of a WinForms user control that handles channel buttons, image import, the
 * connection status line and disposal. Showing the control starts a timer, and CheckInitChannel
 * waits for a flag before it lays out one button per device channel and enables assignment on the
 * parent form. Image import copies a picked file into the selected object's folder and then
 * triggers the snapshot path through button_pause_Click. The import time is recorded so that
 * ImageimportTimeCheck can tell, for 300 ms afterwards, that a snapshot came from an import.
 * Methods that touch controls check InvokeRequired and marshal to the UI thread with BeginInvoke.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Drawing;
using AlvaLix.Common;
using IP_Installer.MultiLanguage;

namespace AlvaLix
{
	public partial class LearnAndSetupControl : UserControl
	{
		#region StatusBar
		/// <summary>
		/// Centres the channel label plus up to four buttons in panel3, then shows buttons 1 to
		/// maxchannel. For example, with panel width 800, label width 60, button width 40, all
		/// margins 3 and maxchannel 4, the label goes to x = 400 - 60 - 160 = 180, button 1 to 180
		/// + 60 + 3 + 3 = 246, and button 2 to 246 + 40 + 3 + 3 = 292. Values above 4 lay out only
		/// four buttons. Zero only moves the label. Buttons outside the range are not hidden here.
		/// </summary>
		public void CreateChannelBtn(int maxchannel)
		{

			// If any of these controls needs marshalling, the whole layout is queued on the UI
			// thread with BeginInvoke, so the method returns before the positions change.
			if (btnCh1.InvokeRequired || btnCh2.InvokeRequired || btnCh3.InvokeRequired || btnCh4.InvokeRequired || label_ch_name.InvokeRequired)
			{
				btnCh1.BeginInvoke((MethodInvoker)delegate () {
					int LabelX = panel3.Size.Width / 2 - label_ch_name.Size.Width - (btnCh1.Size.Width * maxchannel);
					int LabelY = label_ch_name.Location.Y;

					label_ch_name.Location = new Point(LabelX, LabelY);


					// Each case advances LabelX by the previous control's width plus both
					// adjoining right margins, so the buttons sit side by side at y = 5.
					for (int i = 0; i < maxchannel; i++)
					{
						switch (i)
						{
							case 0:
								LabelX = LabelX + label_ch_name.Size.Width + label_ch_name.Margin.Right + btnCh1.Margin.Right;
								btnCh1.Location = new Point(LabelX, 5);
								btnCh1.Visible = true;
								break;
							case 1:
								LabelX = LabelX + btnCh1.Size.Width + btnCh1.Margin.Right + btnCh2.Margin.Right;
								btnCh2.Location = new Point(LabelX, 5);
								btnCh2.Visible = true; ;
								break;
							case 2:
								LabelX = LabelX + btnCh2.Size.Width + btnCh2.Margin.Right + btnCh3.Margin.Right;
								btnCh3.Location = new Point(LabelX, 5);
								btnCh3.Visible = true;
								break;
							case 3:
								LabelX = LabelX + btnCh3.Size.Width + btnCh3.Margin.Right + btnCh4.Margin.Right;
								btnCh4.Location = new Point(LabelX, 5);
								btnCh4.Visible = true;
								break;
						}
					}
				});
			}
			else
			{
			int LabelX = panel3.Size.Width / 2 - label_ch_name.Size.Width - (btnCh1.Size.Width * maxchannel);
			int LabelY = label_ch_name.Location.Y;

			label_ch_name.Location = new Point(LabelX, LabelY);


			for (int i = 0; i < maxchannel; i++)
			{
				switch (i)
				{
					case 0:
							LabelX = LabelX + label_ch_name.Size.Width + label_ch_name.Margin.Right + btnCh1.Margin.Right;
							btnCh1.Location = new Point(LabelX, 5);
						btnCh1.Visible = true;
						break;
					case 1:
							LabelX = LabelX + btnCh1.Size.Width + btnCh1.Margin.Right + btnCh2.Margin.Right;
							btnCh2.Location = new Point(LabelX, 5);
						btnCh2.Visible = true; ;
						break;
					case 2:
							LabelX = LabelX + btnCh2.Size.Width + btnCh2.Margin.Right + btnCh3.Margin.Right;
							btnCh3.Location = new Point(LabelX, 5);
						btnCh3.Visible = true;
						break;
					case 3:
							LabelX = LabelX + btnCh3.Size.Width + btnCh3.Margin.Right + btnCh4.Margin.Right;
							btnCh4.Location = new Point(LabelX, 5);
						btnCh4.Visible = true;
						break;
				}
			}
			}
			
		}

		/// <summary>
		/// Restarts timerGetChennel each time the control becomes visible. The Disposing check
		/// avoids starting it while the control is being torn down.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (this.Visible && !this.Disposing)
			{
				timerGetChennel.Start();
			}
		}

		/// <summary>
		/// Does nothing until isGetinitChannel is set. It then reads the device for firstItemMac
		/// from the singleton manager and sizes the channel buttons from its MaxChannel. It stops
		/// the timer so the layout is done only once per start, and calls enableAssignment on the
		/// parent form.
		/// </summary>
		private void CheckInitChannel(object sender, EventArgs e)
		{
			if (this.isGetinitChannel)
			{
				FensafenDevice resultDevice;
				DeviceManagerSingleton.Instance.GetDevice(this.firstItemMac,out resultDevice);
				CreateChannelBtn(resultDevice.MaxChannel);
				this.timerGetChennel.Stop();
				if ((AlvaLixForm)this.ParentForm != null)
				{
					((AlvaLixForm)this.ParentForm).enableAssignment();
				}
			}
		}
		#endregion;

		#region Other Object

		/// <summary>
		/// Gives the list focus when the wheel moves over it, so the wheel scrolls the list.
		/// </summary>
		private void lvObj_MouseWheel(object sender, MouseEventArgs e)
		{
			lvObj.Focus();
		}

		#endregion
		#region snapshot
		/// <summary>
		/// Clears the previous import state first, so a failed or cancelled import leaves
		/// isImageImport false and the save path empty.
		/// </summary>
		private void ImageImportButton_Click(object sender, EventArgs e)
		{
			imageImport_savePath = String.Empty;
			this.isImageImport = false;
			string folderName;
			Image img = null;
			if (lvObj.SelectedItems.Count > 0)
			{
				// The target folder name is taken from the third column of the first selected
				// object.
				folderName = lvObj.SelectedItems[0].SubItems[2].Text;
			}
			else
			{
				MessageBox.Show(MultilingualOperation.GetTransText("Please select the object for image import."), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.OK);
				Cursor.Current = Cursors.Default;
				return;
			}
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.DefaultExt = ".bmp";
			dlg.Filter = "Images Files(*.jpg; *.jpeg; *.bmp; *.png)|*.jpg;*.jpeg;*.bmp;*.png";
			dlg.Multiselect = false;

			dlg.InitialDirectory = objectDirPath;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				try
				{
					img = Image.FromFile(dlg.FileName);
					// When no resolution is known, 1920x1080 is assumed before the size check.
					if (resolution_width == 0 && resolution_height == 0)
					{
						resolution_width = 1920;
						resolution_height = 1080;
					}

					if (img.Width != resolution_width || img.Height != resolution_height)
					{
						MessageBox.Show(MultilingualOperation.GetTransText("Only images with 1920x1080 resolution are possible."), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.OK);
						Cursor.Current = Cursors.Default;
						return;
					}

					// The copy is placed in objectDirPath/<object folder>/<picked file name> with
					// the extension changed to .bmp. An existing file of that name is never
					// overwritten.
					imageImport_savePath = Path.Combine(objectDirPath, folderName) + "\\" + dlg.SafeFileName;

					imageImport_savePath = Path.ChangeExtension(imageImport_savePath, ".bmp");
					if (img != null)
					{
						if (File.Exists(imageImport_savePath) == false)
						{
							img.Save(imageImport_savePath, ImageFormat.Jpeg);
						}
						else
						{
							MessageBox.Show(MultilingualOperation.GetTransText("An image file with the same name exists in the object folder."), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.OK);
							return;
						}
					}

					// With no positive items, the drawn selection on pictureBox1 is cleared so
					// that no stale rectangle carries over to the imported image.
					if (lvPositive.Items.Count == 0)
					{
						pictureBox1.Invoke(new MethodInvoker(delegate ()
						{
							pictureBox1.SelectionRegion = RectangleF.Empty;
							pictureBox1.isChangeSizeOrMove = false;
							pictureBox1.isFixedSizeRec = false;
							pictureBox1.Refresh();
							pictureBox1.isMouseHoldMove = false;
						}));
					}

					this.lastSnapshot = DateTime.Now;
					btn_Delete.Visible = btn_Drawing.Visible = btn_Select.Visible =
						btn_AllDelete.Visible = btn_AllInvert.Visible = button_nega_draw.Visible = false;

					pictureBox1.Visible = true;
					Learn.Enabled = buttonReset.Enabled = false;

					// The editing buttons are hidden, Learn and Reset are disabled, and the pause
					// button is set to its Snapshot state. button_pause_Click then runs the
					// snapshot path with isImageImport set, and the time is stored for
					// ImageimportTimeCheck.
					this.pic2Playing = true;
					button_pause.Text = MultilingualOperation.GetTransText("Snapshot");
					this.isImageImport = true;

					button_pause_Click(sender, e);
					imageImportTime = DateTime.Now;
				}
				catch (Exception)
				{
					this.isImageImport = false;
					imageImport_savePath = String.Empty;
					MessageBox.Show(MultilingualOperation.GetTransText("Image import failed."), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.OK);
					return;
				}
				finally
				{
					// Runs on every exit, including the early returns, so the loaded image always
					// releases its file handle.
					if (img != null)
					{
						img.Dispose();
					}
				}
			}
		}
		/// <summary>
		/// Returns true within 300 ms of the last import and clears isImageImport. A check after
		/// 120 ms gives true, while one after 400 ms clears the timestamp and gives false. With no
		/// timestamp it always gives false.
		/// </summary>
		private bool ImageimportTimeCheck()
		{
			if (imageImportTime.HasValue)
			{
				if ((DateTime.Now - imageImportTime.Value).TotalMilliseconds < 300)
				{
					this.isImageImport = false;
					return true;
				}
				else
				{
					imageImportTime = null;
				}
			}
			return false;
		}
		#endregion

		#region Connect Status Label
		/// <summary>
		/// Sets the status text. When the text contains the translated "Connection Failed" phrase,
		/// it also shows the download path label and link; otherwise it hides them.
		/// </summary>
		private void SetConnectStatusLabel(string txt)
		{
			if (connectStatusLabel.InvokeRequired)
			{
				connectStatusLabel.BeginInvoke((MethodInvoker)delegate () {
						connectStatusLabel.Text = txt;
						if (connectStatusLabel.Text.Contains(MultilingualOperation.GetTransText("Connection Failed")))
						{
							downloadPathLabel.Text = "  * " + MultilingualOperation.GetTransText("Download Path") + " : ";
							downloadPathLabel.Visible = true;
							linkLabel1.Visible = true;
						}
						else
						{
							downloadPathLabel.Visible = false;
							linkLabel1.Visible = false;
						}
					});
			}
			else
			{
				connectStatusLabel.Text = txt;
				if (connectStatusLabel.Text.Contains(MultilingualOperation.GetTransText("Connection Failed")))
				{
					downloadPathLabel.Text = "  * " + MultilingualOperation.GetTransText("Download Path") + " : ";
					downloadPathLabel.Visible = true;
					linkLabel1.Visible = true;
				}
				else
				{
					downloadPathLabel.Visible = false;
					linkLabel1.Visible = false;
				}
			}
			
		}

		/// <summary>
		/// UseShellExecute lets the operating system open the address in the default browser.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(new ProcessStartInfo("http://www.microsoft.com/en-us/download/details.aspx?id=35") 
			{ UseShellExecute = true });
		}

        #endregion

        /// <summary>
        /// Disposes the designer components before the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
