/*
 * Keeps a list of other cameras of the same model beside a live preview, and pushes the current
 * settings tab to every checked camera. Picking a channel disconnects the player, shows the
 * selected device's MAC, rebuilds the list from macList and reconnects the player when it is
 * paused or stopped. ButtonApplyClick looks up each checked row by MAC and sends it to the current
 * tab's Set method, with UpdateListView as the callback that writes into that row's Result cell.
 * Callbacks that may arrive off the UI thread re-invoke themselves through Invoke before they
 * touch any control. The Flyleaf player is wired on Load, fed an RTSP URL with credentials by
 * UpdateSunapiStreamUrl, and stopped and disposed on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.MultiLanguage;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        /// <summary>
        /// Rebuilds the target list from scratch. A row is added only for a MAC whose lookup
        /// succeeds, whose login status is Ok and whose DeviceName matches the model combo's
        /// selected text. The MAC of the passed device is skipped, so the camera being previewed is
        /// never a target of Apply. comboBoxModelName must have a selection, because its
        /// SelectedItem is read for every MAC.
        /// </summary>
        private void AddListViewDevice(RemoteDevice device)
        {
            if (listViewDevice.InvokeRequired)
            {
                DelegateCallbackRemoteDevice d = new DelegateCallbackRemoteDevice(AddListViewDevice);
                // Re-invokes this method on the UI thread with the same device and returns, so the
                // rest of the body only runs on the UI thread.
                listViewDevice.Parent.Invoke(d, new object[] { device });
                return;
            }

            listViewDevice.Items.Clear();

            foreach (string mac in macList)
            {
                RemoteDevice tempDevice;
                if ((deviceManager.GetDevice(mac, out tempDevice, FormType.VideoSetup)).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    if (!tempDevice.LoginStatus.Equals(DeviceLoginStatus.Ok))
                    {
                        continue;
                    }

                    if (!tempDevice.DeviceName.Equals(comboBoxModelName.SelectedItem.ToString()))
                    {
                        continue;
                    }

                    if (tempDevice.Network.MacAddress.Equals(device.Network.MacAddress))
                    {
                        continue;
                    }

                    // The empty first cell sits under the checkbox column (column 0), which
                    // ListView_Device_ColumnClick treats as select-all.
                    ListViewItem newItem = new ListViewItem("");
                    newItem.Checked = true;

                    // The subitem names MacAddress and Result are the keys that UpdateListView and
                    // ButtonApplyClick use to find a row and write its outcome.
                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem()
                    {
                        Name = "MacAddress",
                        Text = tempDevice.Network.MacAddress
                    });

                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem()
                    {
                        Name = "IpAddress",
                        Text = tempDevice.Network.IPAddress
                    });

                    newItem.SubItems.Add(new ListViewItem.ListViewSubItem()
                    {
                        Name = "Result",
                        Text = ""
                    });

                    listViewDevice.Items.Add(newItem);
                }
            }
        }

		/// <summary>
		/// 사용자 설정 폼 리사이징 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CameraSetupForm_Resize(object sender, EventArgs e)
        {
            Point Location = new Point(this.panelTop.Location.X, this.panelTop.Location.Y);

            // The bottom panel is resized first to the form width minus horizontal padding. The
            // top panel then reuses that width, so both panels end up equally wide.
            Size panelSize = new Size(this.panelBottom.Width, this.panelBottom.Height);

            panelSize.Width = this.Width - this.Padding.Left - this.Padding.Right;
            this.panelBottom.Size = panelSize;

            // The top panel gets whatever height is left after its own offset, the bottom panel's
            // unchanged height, the form padding and both panels' vertical margins. Example: form
            // height 600, padding 0, top at Y=10, bottom height 200, all four margins 3 gives
            // 600-10-200-12 = 378.
            panelSize.Height = this.Height
                - this.panelTop.Location.Y
                - this.panelBottom.Height
                - this.Padding.Top
                - this.Padding.Bottom
                - this.panelTop.Margin.Top
                - this.panelTop.Margin.Bottom
                - this.panelBottom.Margin.Bottom
                - this.panelBottom.Margin.Top;
            this.panelTop.Size = panelSize;
            // Repositions the bottom panel from the top panel's new height plus its bottom margin,
            // so the bottom panel follows any height change made above.
            Location.Y = this.panelTop.Location.X + this.panelTop.Height + this.panelTop.Margin.Bottom;
            this.panelBottom.Location = Location;
		}

        /// <summary>
        /// 세팅 패널 리사이징 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelTopResize(object sender, EventArgs e)
        {
            Size size = new Size();
            // Splits the top panel into two equal halves side by side. Integer division drops an
            // odd pixel: width 801 with zero margins gives 400 for each half.
            size.Width = (this.panelTop.Width - this.panelTop.Margin.Left - this.panelTop.Margin.Right) / 2;
            size.Height = this.panelTop.Height - this.panelTop.Margin.Top - this.panelTop.Margin.Bottom - this.panelTop.Location.Y;
            this.panelTopLeft.Size = size;
            this.panelTopRight.Size = size;

            Point point = new Point(this.panelTop.Location.X, this.panelTop.Location.Y);
            this.panelTopLeft.Location = point;
            // The right half starts where the left half ends.
            point.X += this.panelTopLeft.Width;
            this.panelTopRight.Location = point;
        }

        /// <summary>
        /// 세팅 패널 리사이징 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelBottomResize(object sender, EventArgs e)
        {
            Size size = new Size(this.tabControl1.Width, this.tabControl1.Height);
            // Subtracting the tab control's X offset twice leaves the same gap on its right as on
            // its left. Only the width changes; the height is kept.
            size.Width = this.panelBottom.Width
                - this.panelBottom.Padding.Left
                - this.panelBottom.Padding.Right
                - this.tabControl1.Margin.Left
                - this.tabControl1.Margin.Right
                - this.tabControl1.Location.X
                - this.tabControl1.Location.X;
            this.tabControl1.Size = size;
        }

        private void PanelTopLeftResize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 장치 목록 패널 리사이징 이벤트 (패널 내부 사이즈 조정)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PanelTopRightResize(object sender, EventArgs e)
        {
            Size size = new Size();
            // The device list fills the right panel, less twice its own offset and the panel's
            // padding and margins, so its gaps stay equal on both sides as the panel resizes.
            size.Width = this.panelTopRight.Width
                - this.listViewDevice.Location.X
                - this.listViewDevice.Location.X
                - this.listViewDevice.Margin.Left
                - this.listViewDevice.Margin.Right
                - this.panelTopRight.Padding.Left
                - this.panelTopRight.Padding.Right;
            size.Height = this.panelTopRight.Height
                - this.panelTopRight.Location.Y
                - this.listViewDevice.Location.Y
                - this.listViewDevice.Margin.Top
                - this.listViewDevice.Margin.Bottom
                - this.panelTopRight.Padding.Top
                - this.panelTopRight.Padding.Bottom
                - this.panelTopRight.Margin.Top
                - this.panelTopRight.Margin.Bottom;
            this.listViewDevice.Size = size;
        }

		/// <summary>
		/// Tab Change 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TabControl1SelectedIndexChanged(object sender, EventArgs e)
        {
            // Most tabs run Disable, then Set...Page, then Get...Data. Exposure and Special also
            // call GetBackLightData first, Sensor has no Set step, and OsdNew reads the image
            // options before it builds its page. sender and e are not read, which is why
            // UpdateSunapiStreamUrl can call this with nulls to reload the current tab.
            switch (tabControl1.SelectedTab.Name)
            {
                case "tabPageSensor":
                    DisableSensorPage();
                    GetAttributeSensor();
                    break;
                case "tabPageSsdr":
                    DisableSsdrPage();
                    SetSsdrPage();
                    GetSsdrData();
                    break;
                case "tabPageWhiteBalance":
                    DisableWhiteBalancePage();
                    SetWhiteBalancePage();
                    GetWhiteBalanceData();
                    break;
                case "tabPageBackLight":
                    DisableBackLightPage();
                    SetBackLightPage();
                    GetBackLightData();
                    break;
                case "tabPageExposure":
                    GetBackLightData();
                    DisableExposurePage();
                    SetExposurePage();
                    GetExposureData();
                    break;
                case "tabPageDayNight":
                    DisableDayNightPage();
                    SetDayNightPage();
                    GetDayNightData();
                    break;
                case "tabPageSpecial":
                    GetBackLightData();
                    DisableSpecialPage();
                    SetSpecialPage();
                    GetSpecialData();
                    break;
                case "tabPageOsd":
                    DisableOsdPage();
                    SetOsdPage();
                    GetOsdData();
                    break;
                case "tabPageIR":
                    DisableIRPage();
                    SetIRPage();
                    GetIRData();
                    break;
                case "tabPageOsdNew":
                    try
					{
                        DisableOsdNewPage();
                        GetCameraImageOptions();
                        SetOsdNewPage();
                    }
                    catch (Exception ex)
                    {
                        // A failure while building the OsdNew page is logged with its message and
                        // stack trace instead of propagating out of the event handler.
                        LogManager.LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "] Message : " + ex.Message);
                        LogManager.LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "] Stack : " + ex.StackTrace);
					}
                    break;
                default:
                    break;
            }
        }

        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (tabControl1.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateResult);
                tabControl1.Parent.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }

            // Only an exact "Success" is silent; any other text is shown as a warning whose title
            // is translated.
            if (!resultMessage.Equals("Success"))
            {
                MessageBox.Show(resultMessage,
                    MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Marks the outcome of a per-device Apply. Only the first row whose MacAddress cell
        /// matches gets its Result cell set, and a device with no row is ignored. arg defaults to
        /// null so the method fits the three-argument callback delegate.
        /// </summary>
        private void UpdateListView(RemoteDevice device, string resultMessage, object arg = null)
        {
            if (listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListView);
                this.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }

            foreach (ListViewItem item in listViewDevice.Items)
            {
                if (item.SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                {
                    item.SubItems["Result"].Text = resultMessage;
                    return;
                }
            }
        }

        private void UpdateSunapiStreamUrl(RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxChannel.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateSunapiStreamUrl);
                comboBoxChannel.Invoke(d, new object[] { device, resultMessage, arg });
                return;
            }

			Console.WriteLine("[" + this.Name + "][" + resultMessage + "]");

            if (resultMessage.Contains("rtsp"))
            {
				string rtsp = new System.Text.StringBuilder(resultMessage)
						.Insert(7, Uri.EscapeDataString(device.UserName) + ":" + Uri.EscapeDataString(device.Password) + "@")
						.ToString();

				_player.OpenAsync(rtsp, true, true, true, true);
			}

			// Reloads the current tab's data after every stream URL reply, whether or not it held
			// an RTSP address.
			TabControl1SelectedIndexChanged(null, null);
		}

        private void ButtonApplyClick(object sender, EventArgs e)
        {
            //체크된 장치들에 현재 탭의 설정을 Setting
            foreach (ListViewItem selectedItem in listViewDevice.CheckedItems)
            {
                RemoteDevice clickedRemoteDevice;
                // A row whose MAC lookup fails is skipped with no entry in its Result cell. The
                // lookup uses FormType.All, where AddListViewDevice used FormType.VideoSetup.
                if ((deviceManager.GetDevice(selectedItem.SubItems["MacAddress"].Text,
                     out clickedRemoteDevice, FormType.All)).Equals(IDeviceFunction.FunctionErrorCode.Success))
                {
                    // Each Set method receives UpdateListView, so its outcome lands in the Result
                    // cell of the matching device's row.
                    DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateListView);

                    switch (tabControl1.SelectedTab.Name)
                    {
                        case "tabPageSensor":
                            SetSensorData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageSsdr":
                            SetSsdrData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageWhiteBalance":
                            SetWhiteBalanceData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageBackLight":
                            SetBackLightData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageExposure":
                            SetExposureData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageDayNight":
                            SetDayNightData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageSpecial":
                            SetSpecialData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageOsd":
                            SetOsdData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageIR":
                            SetIRData(clickedRemoteDevice, callback);
                            break;
                        case "tabPageOsdNew":
                            // The OsdNew tab passes no callback, so this path leaves the Result
                            // column unchanged.
                            ApplyMultiLineOverlay(clickedRemoteDevice);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Does nothing until a display device is chosen. The order matters: the player
            // disconnects before the device changes, and reconnects last, only when it is paused
            // or stopped.
            if (comboBoxDisplayDevice.SelectedItem != null)
            {
                DisconnectDevice();

                RemoteDevice device = GetDevice();

                //선택된 장치에 대한 MAC 표시
                textBoxMac.Text = device.Network.MacAddress;

                //선택된 장치와 모델명이 같은 장치의 MAC List 생성
                AddListViewDevice(device);

                // Requests the camera's image attributes; UpdateGetAttributeImage receives the
                // reply.
                DelegateCallback3RemoteDeviceAndStringAndObject d = new DelegateCallback3RemoteDeviceAndStringAndObject(UpdateGetAttributeImage);
                device.GetAttributeImage(d);

                if (_player != null && (_player.Status == FlyleafLib.MediaPlayer.Status.Paused || _player.Status == FlyleafLib.MediaPlayer.Status.Stopped))
                {
                    ConnectDevice(device.Network.MacAddress);
                }
            }
        }

        private void ListView_Device_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0) //Click to CheckBox column
            {
                // The ItemChecked handler is detached while every row is toggled, so it does not
                // recompute the header state once per row. It is reattached afterwards.
                this.listViewDevice.ItemChecked -= ListView_Device_ItemChecked;

                // Only AllUnchecked turns into AllChecked. AllChecked and HalfChecked both turn
                // into AllUnchecked, so clicking a half-checked header clears every row.
                if (allCheckIndex == AllCheckIndex.AllUnchecked)
                {
                    allCheckIndex = AllCheckIndex.AllChecked;
                }
                else
                {
                    allCheckIndex = AllCheckIndex.AllUnchecked;
                }

                //All Check or UnCheck
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
                foreach (ListViewItem item in listViewDevice.Items)
                {
                    item.Checked = (allCheckIndex != AllCheckIndex.AllUnchecked);
                }

                this.listViewDevice.ItemChecked += ListView_Device_ItemChecked;
            }
        }

        private void ListView_Device_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            var checkedCount = listViewDevice.CheckedItems.Count;
            var itemCount = listViewDevice.Items.Count;

            // Sets the header to one of three states. Example: 1 of 3 rows checked gives
            // HalfChecked. An empty list has 0 checked, so it falls into the AllUnchecked branch
            // first.
            if (checkedCount > 0 && checkedCount < itemCount)
            {
                allCheckIndex = AllCheckIndex.HalfChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
            }
            else if (checkedCount == 0)
            {
                allCheckIndex = AllCheckIndex.AllUnchecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
            }
            else if (checkedCount == itemCount)
            {
                allCheckIndex = AllCheckIndex.AllChecked;
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);
            }
        }

        private void CameraSetupForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

		private void _player_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Position and buffer updates arrive often and are ignored on purpose.
                case nameof(_player.CurTime):
                case nameof(_player.BufferedDuration):
                    break;
                case nameof(_player.Status):
                    Console.WriteLine("Status :: " + _player.Status.ToString());

                    // Any pause is turned straight back into playback, so the preview keeps
                    // running.
                    if (_player.Status == FlyleafLib.MediaPlayer.Status.Paused)
                    {
                        _player.Play();
                    }
                    break;
            }
        }

        private void CameraSetupForm_Load(object sender, EventArgs e)
        {
            // Without a player the form loads with no video handlers attached.
            if (_player == null)
                return;
            // Binds the player to the flyleaf1 control on the form, which shows the video.
            _player.Control = this.flyleaf1;

			// Playback starts only once an open succeeds for a video stream; other completed opens
			// are ignored.
			_player.OpenCompleted += (o, x) =>
			{
				if (x.Success && x.Type == FlyleafLib.MediaType.Video)
                {
                    _player.Play();
                }
			};

			_player.PropertyChanged += _player_PropertyChanged;
		}

		private void CameraSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Playback is stopped before the player is disposed; the null-conditional calls skip
            // both when no player exists.
            _player?.Stop();
            _player?.Dispose();
		}

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose, not during
            // finalization, then defers to the Form's own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
