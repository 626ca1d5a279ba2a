/*
 * Shows a modal Windows Forms open-file dialog that starts at the user's desktop. It returns the
 * chosen path, or null when the dialog closes without OK, and a lazily created single instance is
 * reached through Instance.
 */
using System;
using System.Windows.Forms;

namespace IP_Installer.Common
{
	class CommonOpenFileDialog
	{
		#region Singleton
		private static CommonOpenFileDialog instance = null;
		private static readonly object padlock = new object();

		/// <summary>
		/// Every read takes the lock, so two threads can't both see null and create two instances.
		/// </summary>
		public static CommonOpenFileDialog Instance
		{
			get
			{
				lock (padlock)
				{
					if (instance == null)
					{
						instance = new CommonOpenFileDialog();
					}

					return instance;
				}
			}
		}
		#endregion

		/// <summary>
		/// A new dialog is created and disposed on each call, so no selection or folder carries
		/// over between calls.
		/// </summary>
		public string OpenFile()
		{
			using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
			{
				dialog.Filter = "All files(*.*)|*.*";
				dialog.FilterIndex = 1;
				// RestoreDirectory puts the process current directory back after the dialog
				// closes.
				dialog.RestoreDirectory = true;
				dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

				DialogResult result = dialog.ShowDialog();
				if (result.Equals(System.Windows.Forms.DialogResult.OK))
				{
					return dialog.FileName;
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a one-entry filter from a label and an extension given without a dot, e.g. name
		/// "Images" and extension "png" give "Images|*.png".
		/// </summary>
		public string OpenFile(string name, string extension)
		{
			using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
			{
				dialog.Filter = name + "|*." + extension;
				dialog.FilterIndex = 1;
				dialog.RestoreDirectory = true;
				dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

				DialogResult result = dialog.ShowDialog();
				if (result.Equals(System.Windows.Forms.DialogResult.OK))
				{
					return dialog.FileName;
				}
			}

			return null;
		}
	}
}
