/*
 * Fills the event-setup form's captions with translated text and keeps its device grid, preview
 * image and layout in step with the devices. The refresh button asks each checked, idle device for
 * its motion status, using each row's Result cell Tag as a busy flag that setRefreshTag sets per
 * MAC address. The preview button asks the device chosen in previewComboBox for a JPEG, and
 * UpdateJpegImage later loads the saved file into pictureBoxAux on the UI thread. DisposePreview
 * clears that image and the aux timer when another device is chosen. The Set*CurrentValue methods
 * turn a channel's analytics settings into grid cell text, with "Not Supported" where the device's
 * event attributes lack a feature.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;
using IP_Installer.UI.Translations;
using System.Linq;
using System.IO;
using System.Reflection;
using System.ComponentModel;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
	public partial class SetMotionDetectionFormNew : Form
	{
		/// <summary>
		/// Each caption is a lookup in the current language; the WiseAI captions join a fixed
		/// prefix with a translated word, so only the word changes with the language.
		/// </summary>
		private void TranslateFormLanguage()
        {
			base.Text = MultilingualOperation.GetTransText("Event") + " " + MultilingualOperation.GetTransText("Setup");
			this.Label_ModelInfo.Text = MultilingualOperation.GetTransText("Model Name");
			this.labelChannel.Text = MultilingualOperation.GetTransText("Channel");
			this.labelPreview.Text = "* " + MultilingualOperation.GetTransText("Image Preview");
			this.TabPageMotion.Text = MultilingualOperation.GetTransText("Motion");
			this.TabPageTampering.Text = MultilingualOperation.GetTransText("Tampering");
			this.TabPageDefocus.Text = MultilingualOperation.GetTransText("Defocus");
			this.TabPageObject.Text = MultilingualOperation.GetTransText("Object");
            this.TabPageWiseAIObject.Text = "WIseAI ("+ MultilingualOperation.GetTransText("Object") + ")";
            this.TabPageWater.Text = MultilingualOperation.GetTransText("Water Remove");

            this.groupBoxMotion.Text = MultilingualOperation.GetTransText("Motion Detection") + " (" + MultilingualOperation.GetTransText("Entire Area") + ")";
			this.labelMotion.Text = MultilingualOperation.GetTransText("Motion Detection");
			this.motionEnable.Text = MultilingualOperation.GetTransText("Enable");
			this.motionDisable.Text = MultilingualOperation.GetTransText("Disable");
			this.labelSensitivity.Text = MultilingualOperation.GetTransText("Sensitivity");
			this.labelSetupMotionDetection.Text = "* " + MultilingualOperation.GetTransText("Motion Detection Setup");
			this.labelSupportVersion.Text = ": " + MultilingualOperation.GetTransText("Only SUNAPI 2.0 or higher version support");
			this.labelDuration.Text = MultilingualOperation.GetTransText("Minimum duration(s)");
			this.groupBoxTampering.Text = MultilingualOperation.GetTransText("Tampering Detection");
			this.labelTampering.Text = MultilingualOperation.GetTransText("Tampering Detection");
			this.tamperingEnable.Text = MultilingualOperation.GetTransText("Enable");
			this.tamperingDisable.Text = MultilingualOperation.GetTransText("Disable");
			this.labelSensitivity2.Text = MultilingualOperation.GetTransText("Sensitivity");
			this.checkBoxDarkImage.Text = MultilingualOperation.GetTransText("Enable");
			this.labelDuration2.Text = MultilingualOperation.GetTransText("Minimum duration(s)");
			this.labelDarkImage.Text = MultilingualOperation.GetTransText("Except dark images");
			this.groupBoxDefocus.Text = MultilingualOperation.GetTransText("Defocus Detection");
			this.labelDefocus.Text = MultilingualOperation.GetTransText("Defocus Detection");
			this.defocusEnable.Text = MultilingualOperation.GetTransText("Enable");
			this.defocusDisable.Text = MultilingualOperation.GetTransText("Disable");
			this.labelSensitivity3.Text = MultilingualOperation.GetTransText("Sensitivity");
			this.checkBoxSimpleFocus.Text = MultilingualOperation.GetTransText("Enable");
			this.labelDuration3.Text = MultilingualOperation.GetTransText("Minimum duration(s)");
			this.labelAutoSimpleFocus.Text = MultilingualOperation.GetTransText("Simple Focus");
			this.groupBoxObject.Text = MultilingualOperation.GetTransText("Object Detection");
			this.labelObject.Text = MultilingualOperation.GetTransText("Object Detection");
			this.objectEnable.Text = MultilingualOperation.GetTransText("Enable");
			this.objectDisable.Text = MultilingualOperation.GetTransText("Disable");
			this.objTypeGroupBox.Text = MultilingualOperation.GetTransText("Object Types");
			this.labelDuration4.Text = MultilingualOperation.GetTransText("Minimum duration(s)");
			
			this.groupBoxDetectionShot.Text = MultilingualOperation.GetTransText("DetectionShot");
			this.detectionShotGroupBox.Text = MultilingualOperation.GetTransText("Object Types");

            this.groupBoxWiseAIObject.Text = "WIseAI (" + MultilingualOperation.GetTransText("Object") + ")";
            this.labelWiseAIObject.Text = MultilingualOperation.GetTransText("Object Detection");
            this.wiseAIobjectEnable.Text = MultilingualOperation.GetTransText("Enable");
            this.wiseAIobjectDisable.Text = MultilingualOperation.GetTransText("Disable");
            this.wiseAIobjTypeGroupBox.Text = MultilingualOperation.GetTransText("Object Types");

            this.groupBoxWiseAIBestShot.Text = "WIseAI (" + MultilingualOperation.GetTransText("BestShot") + ")";
            this.labelWiseAIBestShot.Text = MultilingualOperation.GetTransText("BestShot");
            this.wiseAIbestShotEnable.Text = MultilingualOperation.GetTransText("Enable");
            this.wiseAIbestShotDisable.Text = MultilingualOperation.GetTransText("Disable");
            this.wiseAIBestShotObjTypeGroupBox.Text = MultilingualOperation.GetTransText("Object Types");

            this.groupBoxWaterRemove.Text = MultilingualOperation.GetTransText("Water Remove");

            this.buttonApply.Text = MultilingualOperation.GetTransText("Apply");
			this.buttonClose.Text = MultilingualOperation.GetTransText("Close");
			this.buttonPreview.Text = MultilingualOperation.GetTransText("Preview");
		}

		/// <summary>
		/// A row is refreshed only when it is checked, has a MAC address and its Result Tag is
		/// true, meaning no request is pending for it. Rows without a Result cell are skipped.
		/// </summary>
		private void refreshButton_Click(object sender, EventArgs e)
		{
			foreach (GridViewDataRowInfo gridViewRow in this.GridView.Rows)
			{
				GridViewRowInfo gridViewRowInfo = gridViewRow;
				if (gridViewRowInfo.Cells["Result"] == null)
				{
					continue;
				}
				// A null Tag gives a flag with no value, so the row is treated as not ready and
				// skipped.
				bool? flag = (bool?)gridViewRow.Cells["Result"].Tag;
				if (gridViewRowInfo.Cells["SelectCheck"] != null && gridViewRowInfo.Cells["SelectCheck"].Value != null && (bool)gridViewRowInfo.Cells["SelectCheck"].Value && gridViewRowInfo.Cells["MacAddress"] != null && gridViewRowInfo.Cells["MacAddress"].Value != null && flag.HasValue && flag.Value)
				{
					// Clears the previous result text so the cell only shows the outcome of this
					// refresh.
					gridViewRowInfo.Cells["Result"].Value = "";
					if (this.deviceManager.GetDevice(gridViewRowInfo.Cells["MacAddress"].Value.ToString(), out RemoteDevice remoteDevice, FormType.VideoSetup) == Device.IDeviceFunction.FunctionErrorCode.Success && remoteDevice.LoginStatus == DeviceLoginStatus.Ok)
					{
						// Marks the row busy before the request goes out, so a second click during
						// the request skips this device instead of sending another request.
						this.setRefreshTag(remoteDevice, false);
						if (remoteDevice.EventAttributes.Videoanalysis.UseAttribute)
						{
							// The status comes back through getvideoanalysisCallback with the
							// device, a message and an argument.
							remoteDevice.GetMotionStatus(new DelegateCallback3RemoteDeviceAndStringAndObject(this.getvideoanalysisCallback));
						}
						else
						{
							// When the device does not use the video-analysis attribute, no
							// request is sent and the same callback runs at once with a null
							// argument, so both cases finish through one path.
							this.getvideoanalysisCallback(remoteDevice, "Succsee", null);
						}
					}
				}
			}
		}

		/// <summary>
		/// Finds the grid row by the device's MAC address and stores the flag in its Result cell
		/// Tag; does nothing if there is no such row or cell.
		/// </summary>
		private void setRefreshTag(RemoteDevice device, bool isPossible)
		{
			GridViewDataRowInfo rowByMac = this.GetRowByMac(this.GridView, device.Network.MacAddress);
			if (rowByMac != null && rowByMac.Cells["Result"] != null)
			{
				rowByMac.Cells["Result"].Tag = isPossible;
			}
		}

		/// <summary>
		/// Takes the second '_'-separated part of the name and keeps it only if it is in
		/// WaterRemove_TypeList. For example "x_A_b" gives "A" when "A" is listed. A name without
		/// '_' or with an unlisted part leaves executeAuxType as "".
		/// </summary>
		private void SetExecuteAuxType(string name)
		{
			this.executeAuxType = "";
			string[] array = name.Split(new char[] { '_' });
			if (array.Length > 1)
			{
				foreach(string type in this.WaterRemove_TypeList)
				{
					if (array[1].Equals(type))
					{
						this.executeAuxType = type;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Resets the timer count, then disposes and nulls the preview image and the aux timer, so
		/// later null checks see them as gone. A second call only resets the count.
		/// </summary>
		private void DisposePreview()
		{
			this.timerCount = 0;
			if (this.pictureBoxAux.Image != null)
			{
				this.pictureBoxAux.Image.Dispose();
				this.pictureBoxAux.Image = null;
			}
			if (this.timerAuxWorking != null)
			{
				this.timerAuxWorking.Stop();
				this.timerAuxWorking.Dispose();
				this.timerAuxWorking = null;
			}
		}

		/// <summary>
		/// The combo item's Value is the device key passed to GetDevice. Only SUNAPI devices are
		/// asked for an image. The button stays disabled until UpdateJpegImage runs, and stays
		/// enabled if the lookup fails.
		/// </summary>
		private void buttonPreview_Click(object sender, EventArgs e)
		{
			SetMotionDetectionFormNew.ComboBoxItem comboBoxItem = (SetMotionDetectionFormNew.ComboBoxItem)this.previewComboBox.SelectedItem;
			if (this.previewComboBox.SelectedIndex == -1 || comboBoxItem == null)
			{
				return;
			}
			if (this.deviceManager.GetDevice(comboBoxItem.Value, out RemoteDevice remoteDevice, FormType.Advance) == Device.IDeviceFunction.FunctionErrorCode.Success && remoteDevice.SupportSunapi)
			{
				this.buttonPreview.Enabled = false;
				DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateJpegImage);
				remoteDevice.GetJpegImage(this.SelectedChannel(), callback);
			}
		}

		/// <summary>
		/// Picking the device that is already selected keeps the current image; picking another one
		/// clears the image and timer before recording the new choice.
		/// </summary>
		private void previewComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox comboBox = (ComboBox)sender;
			SetMotionDetectionFormNew.ComboBoxItem comboBoxItem = (SetMotionDetectionFormNew.ComboBoxItem)comboBox.SelectedItem;
			if (comboBoxItem == null || comboBox.SelectedIndex == -1 || comboBoxItem.Value == this.previousSelection)
			{
				return;
			}
			this.DisposePreview();
			this.previousSelection = comboBoxItem.Value;
		}

		/// <summary>
		/// The device may call this from a worker thread; in that case it calls itself again
		/// through the parent control's Invoke and returns, so the rest always runs on the UI
		/// thread.
		/// </summary>
		public void UpdateJpegImage(RemoteDevice device, string resultMessage, object arg)
		{
			if (this.pictureBoxAux.InvokeRequired)
			{
				DelegateCallback3RemoteDeviceAndStringAndObject method = new DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateJpegImage);
				this.pictureBoxAux.Parent.Invoke(method, new object[]
				{
					device,
					resultMessage,
					arg
				});
				return;
			}
			try
			{
				// Re-enabled first, so a result for another device or a failed load still frees
				// the button.
				this.buttonPreview.Enabled = true;
				lock (this.objectLock)
				{
					// A reply for a device that is no longer selected in the combo box is dropped,
					// so a slow reply cannot replace the newer device's image.
					if (this.previewComboBox.SelectedItem != null && ((SetMotionDetectionFormNew.ComboBoxItem)this.previewComboBox.SelectedItem).Value.Equals(device.Network.MacAddress))
					{
						// The image is read from the file path derived from the device name and IP
						// address, not from the callback argument. Nothing changes if the file
						// does not exist.
						string imageFileName = DataDefine.GetImageFileName("Login OK", Telerik.WinControls.UI.ListViewType.ListView, device.DeviceName, device.Network.IPAddress, 0, false);
						if (File.Exists(imageFileName))
						{
							using (FileStream fileStream = new FileStream(imageFileName, FileMode.Open, FileAccess.Read))
							{
								// The old image is disposed before it is replaced, so its GDI+
								// resources are not held until garbage collection.
								if (this.pictureBoxAux.Image != null)
								{
									this.pictureBoxAux.Image.Dispose();
								}
								// An Image from FromStream needs its stream to stay open; copying
								// it into a new Bitmap lets both the stream and the temporary
								// image be closed while the copy stays valid.
								using (Image image = Image.FromStream(fileStream))
								{
									this.pictureBoxAux.Image = new Bitmap(image);
								}
								fileStream.Close();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are logged with the form name and not rethrown, so a bad file does not
				// stop the UI thread.
				LogManagerSingleton.Instance.WriteTempLog(string.Format("[{0}][UpdateJpegImage][Exception] {1}", this.Name, ex));
			}
		}

		/// <summary>
		/// The grid fills the panel, keeping its left offset on both sides and its top offset
		/// above. For example, a panel 400 wide with the grid at X = 10 gives a width of 380.
		/// </summary>
		private void SplitContainerPanel1Resize(object sender, EventArgs e)
		{
			System.Drawing.Size size = this.GridView.Size;
			size.Width = this.splitContainer.Panel1.Width - this.GridView.Location.X * 2;
			size.Height = this.splitContainer.Panel1.Height - this.GridView.Location.Y;
			this.GridView.Size = size;
		}

		private void SplitContainerPanel2Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The split container takes the client height minus the close button and its top and
		/// bottom margins. For example, 600 − 30 − 5 − 5 gives 560; the width follows the client
		/// width.
		/// </summary>
		private void SetMotionDetectionForm_Resize(object sender, EventArgs e)
		{
			System.Drawing.Size size = this.splitContainer.Size;
			size.Height = base.ClientSize.Height - this.buttonClose.Size.Height - this.buttonClose.Margin.Top - this.buttonClose.Margin.Bottom;
			size.Width = base.ClientSize.Width;
			this.splitContainer.Size = size;
		}

		/// <summary>
		/// Opens the current preview image in a modal PreviewForm; does nothing while there is no
		/// image.
		/// </summary>
		private void scaleButton_Click(object sender, EventArgs e)
		{
			if (this.pictureBoxAux.Image == null)
			{
				return;
			}
			PreviewForm previewForm = new PreviewForm(this.pictureBoxAux.Image);
			previewForm.ShowDialog();
		}

		/// <summary>
		/// Runs only when the row has all three cells. If MotionDetection is null, the
		/// null-conditional comparisons are false, so the fallback branches are used.
		/// </summary>
		private void SetMotionCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo, int ch)
		{
			if (rowInfo.Cells["Sensitivity"] != null && rowInfo.Cells["Enable"] != null && rowInfo.Cells["Duration"] != null)
			{
				// With Videoanalysis2 and at least one ROI, the first ROI's numeric level is
				// shown, e.g. 80 becomes "80". Otherwise the Sensitivity text is used, and it is
				// translated before display.
				string value = ((!device.EventAttributes.Videoanalysis2.UseAttribute || !(device.Channel[ch].Analytics.MotionDetection?.Rois.Count > 0)) ? device.Channel[ch].Analytics.MotionDetection?.Sensitivity : device.Channel[ch].Analytics.MotionDetection?.Rois[0].SensitivityLevel.ToString());
				rowInfo.Cells["Sensitivity"].Value = ((value != null) ? MultilingualOperation.GetTransText(value, new string[0]) : "");
				string text = (device.EventAttributes.Videoanalysis2.UseAttribute && device.EventAttributes.Videoanalysis2.isDuration && device.Channel[ch].Analytics.MotionDetection?.Rois.Count > 0) ? device.Channel[ch].Analytics.MotionDetection?.Rois[0].Duration.ToString() : MultilingualOperation.GetTransText("Not Supported");
				rowInfo.Cells["Duration"].Value = text;
				// Without a DetectionType, the translated "Not Supported" text is what the next
				// line tests for the two markers.
				string text2 = (!string.IsNullOrEmpty(device.Channel[ch].Analytics.MotionDetection?.DetectionType)) ? device.Channel[ch].Analytics.MotionDetection?.DetectionType : MultilingualOperation.GetTransText("Not Supported");
				// Shown as enabled when the detection type contains "MotionDetection" or
				// "MDAndIV".
				rowInfo.Cells["Enable"].Value = Converter.Enable(new bool?(text2.Contains("MotionDetection") || text2.Contains("MDAndIV")));
			}
		}

		/// <summary>
		/// A SensitivityLevel above 0 is shown as a number; otherwise the Sensitivity text is used.
		/// A null TamperingDetection makes the comparison false and the value null.
		/// </summary>
		private void SetTamperingCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo, int ch)
		{
			if (rowInfo.Cells["Sensitivity"] != null && rowInfo.Cells["Enable"] != null && rowInfo.Cells["Duration"] != null && rowInfo.Cells["Darkness"] != null)
			{
				string value = ((device.Channel[ch].Analytics.TamperingDetection?.SensitivityLevel > 0) ? device.Channel[ch].Analytics.TamperingDetection?.SensitivityLevel.ToString() : device.Channel[ch].Analytics.TamperingDetection?.Sensitivity);
				rowInfo.Cells["Enable"].Value = Converter.Enable(device.Channel[ch].Analytics.TamperingDetection?.Enable);
				rowInfo.Cells["Sensitivity"].Value = value;
				rowInfo.Cells["Duration"].Value = (device.EventAttributes.Tamperingdetection.isDuration ? (device.Channel[ch].Analytics.TamperingDetection?.Duration.ToString()) : MultilingualOperation.GetTransText("Not Supported"));
				// Darkness is only read from the channel when the device's tampering attributes
				// include darkness detection.
				rowInfo.Cells["Darkness"].Value = (device.EventAttributes.Tamperingdetection.DarknessDetection ? Converter.Enable(device.Channel[ch].Analytics.TamperingDetection?.DarknessDetection) : MultilingualOperation.GetTransText("Not Supported"));
			}
		}

		/// <summary>
		/// Duration and auto simple focus are shown only when the defocus attributes support them;
		/// otherwise "Not Supported" is shown.
		/// </summary>
		private void SetDefocusCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo, int ch)
		{
			if (rowInfo.Cells["Sensitivity"] != null && rowInfo.Cells["Enable"] != null && rowInfo.Cells["Duration"] != null && rowInfo.Cells["AutoSimpleFocus"] != null)
			{
				rowInfo.Cells["Enable"].Value = Converter.Enable(device.Channel[ch].Analytics.DefocusDetection?.Enable);
				rowInfo.Cells["Sensitivity"].Value = device.Channel[ch].Analytics.DefocusDetection?.Sensitivity.ToString();
				rowInfo.Cells["Duration"].Value = (device.EventAttributes.Defocusdetection.isDuration ? (device.Channel[ch].Analytics.DefocusDetection?.Duration.ToString()) : MultilingualOperation.GetTransText("Not Supported"));
				rowInfo.Cells["AutoSimpleFocus"].Value = (device.EventAttributes.Defocusdetection.AutoSimpleFocus ? Converter.Enable(device.Channel[ch].Analytics.DefocusDetection?.AutoSimpleFocus) : MultilingualOperation.GetTransText("Not Supported"));
			}
		}

		/// <summary>
		/// Both type lists are turned into comma-separated translated text by the two helpers
		/// below. A null ObjectDetection gives empty strings.
		/// </summary>
		private void SetObjectCurrentValue(RemoteDevice device, GridViewDataRowInfo rowInfo, int ch)
		{
			if (rowInfo.Cells["ObjectTypes"] != null && rowInfo.Cells["Enable"] != null && rowInfo.Cells["ObjectTypeDetails"] != null && rowInfo.Cells["Duration"] != null)
			{
				rowInfo.Cells["Enable"].Value = Converter.Enable(device.Channel[ch].Analytics.ObjectDetection?.Enable);
				rowInfo.Cells["Duration"].Value = (device.EventAttributes.Objectdetection.isDuration ? (device.Channel[ch].Analytics.ObjectDetection?.Duration.ToString()) : MultilingualOperation.GetTransText("Not Supported"));
				string value = this.BuildObjectTypesList(device.Channel[ch].Analytics.ObjectDetection?.ObjectTypesList);
				rowInfo.Cells["ObjectTypes"].Value = value;
				string value2 = this.BuildObjectTypeDetailsList(device.Channel[ch].Analytics.ObjectDetection?.ObjectTypeDetailsList);
				rowInfo.Cells["ObjectTypeDetails"].Value = value2;
			}
		}

		/// <summary>
		/// Joins the translated names with commas. "LicensePlate" is first changed to "License
		/// Plate" so the spaced key is looked up. For example ["Person","LicensePlate"] gives
		/// "Person,License Plate" in translation; null gives "".
		/// </summary>
		private string BuildObjectTypesList(IEnumerable<string> objectTypes)
		{
			if (objectTypes == null)
			{
				return "";
			}
			string text = "";
			foreach (string str in objectTypes)
			{
				string text2 = str.Equals("LicensePlate") ? "License Plate" : str;
				text += string.IsNullOrEmpty(text) ? MultilingualOperation.GetTransText(text2, new string[0]) : ("," + MultilingualOperation.GetTransText(text2, new string[0]));
			}
			return text;
		}

		/// <summary>
		/// Keeps only entries shaped "Vehicle.Types.X" and joins the translated X parts with
		/// commas. For example ["Vehicle.Types.Car","Person.Gender.Male"] gives just "Car". Entries
		/// with another prefix or more or fewer than three parts are dropped.
		/// </summary>
		private string BuildObjectTypeDetailsList(IEnumerable<string> objectTypeDetails)
		{
			if (objectTypeDetails == null)
			{
				return "";
			}
			string text = "";
			foreach (string text2 in objectTypeDetails)
			{
				string[] array = text2.Split(new char[]
				{
					'.'
				});
				if (array.Length == 3 && array[0].Equals("Vehicle") && array[1].Equals("Types"))
				{
					text += string.IsNullOrEmpty(text) ? MultilingualOperation.GetTransText(array[2], new string[0]) : ("," + MultilingualOperation.GetTransText(array[2], new string[0]));
				}
			}
			return text;
		}

		/// <summary>
		/// The designer component container is disposed only on an explicit dispose; the base form
		/// then releases its own controls and handle.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
