/*
 * Handles the asynchronous replies a camera sends while the form applies detection settings, and
 * turns them into results in the device grid. Each callback first re-runs itself on the grid's UI
 * thread. On success it either issues the next device request in a chain or records the device's
 * current values, and on failure it marks the row failed. setTag compares the values the form sent
 * with what the device now reports for the selected channel and stores each comparison in a grid
 * cell's Tag. SetResultMessage folds those tags into the Result cell and the success and fail
 * counters, and re-enables the form once the counters together reach totalCount. For water-removal
 * actions, a one-second timer refreshes the preview image for a short while so the effect can be
 * watched.
 */
#region << Using >>
using IP_Installer.CommonApp;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IP_Installer.CommonEnum;
using static IP_Installer.CommonEnum.ErrorCode;
using static IP_Installer.Device.RemoteDevice;

using IP_Installer.Common;
using System.Linq;
using Telerik.WinControls.UI;
using static Telerik.WinControls.UI.RadTreeNode;
#endregion << Using >>

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        #region Callback ...
        /// <summary>
        /// Handles the reply to a best-shot attribute write. On "Success" nothing is reported yet;
        /// instead the device is asked for its current best-shot attributes, so the row's result is
        /// decided by GetWiseAIBestShotAttributesCallback after the read-back. Any other message
        /// marks the row failed straight away.
        /// </summary>
        public void SetWiseAIBestShotAttributesCallback(RemoteDevice device, string resultMessage, object arg)
        {
            // Replies can arrive on a worker thread, and grid cells may only be touched on the
            // thread that owns the control. The call is therefore re-sent through Invoke with the
            // same three arguments and runs again, this time down the else branch.
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = SetWiseAIBestShotAttributesCallback;
                // Control.Invoke blocks until the UI thread has run the re-entered callback, so
                // the calling thread waits for the grid update to finish.
                this.GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                // The test is an exact, case-sensitive match on "Success". Any other text,
                // including a translated success string, takes the fail path.
                if (resultMessage.Equals("Success"))
                {
                    device.GetWiseAIBestShotAttributes(this.GetWiseAIBestShotAttributesCallback);
                }
                else
                {
                    // forceFail sets the compared cells' Tags to false before the translated
                    // "Fail" is written. The row is then counted once in failCount by
                    // SetResultMessage.
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Final step of the best-shot attribute chain. On success the reported values are stored
        /// through setCurrentValue and compared with the request by setTag. The empty message then
        /// lets SetResultMessage derive Success or Fail from the cell tags.
        /// </summary>
        public void GetWiseAIBestShotAttributesCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = GetWiseAIBestShotAttributesCallback;
                this.GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    setCurrentValue(device);
                    setTag(device);
                    SetResultMessage(device, "");
                }
                else
                {
                    // A failed read-back counts as a failed device even though the earlier write
                    // was accepted.
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Handles the reply to clearing all detection areas. The motion detection data for the
        /// selected channel is sent only after the clear succeeds, and the reply to that write is
        /// routed to SetRequestCallback.
        /// </summary>
        public void SetClearAllAreaCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = SetClearAllAreaCallback;
                this.GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    // detectionData is the same form-level request that setTag later compares
                    // against. It is therefore what the device is expected to report once the
                    // chain finishes.
                    device.SetMotionDetection(detectionData, SelectedChannel(), this.SetRequestCallback);
                }
                else
                {
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Handles the reply to a settings write. On success control passes to CheckBranchFunction
        /// and this method leaves the Result cell and the counters untouched, so the row is not
        /// counted yet.
        /// </summary>
        public void SetRequestCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = SetRequestCallback;
                this.GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    CheckBranchFunction(device);
                }
                else
                {
                    // Failure here ends the chain for this device and counts it as failed.
                    setTag(device, true);
                    SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                }
            }
        }

        /// <summary>
        /// Handles a device reply according to the tab that is selected when the reply arrives, not
        /// when the request was sent. Switching tabs while requests are in flight therefore changes
        /// which branch runs and which cells are tagged.
        /// </summary>
        public void CheckCallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.GridView.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject d = this.CheckCallback;
                this.GridView.Parent.Invoke(d, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Any tab whose Name contains "Water" is treated as water removal. The device's
                // message itself is translated and shown, and SetResultMessage counts it as
                // success unless it contains "Fail" in English or translated form.
                if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Name.Contains("Water"))
                {
                    SetResultMessage(device, MultilingualOperation.GetTransText(resultMessage));

                    // Only the three "On" actions start the preview refresh. executeAuxType holds
                    // the enum name as a string; for example, WaterRemove_Type.WiperOn.ToString()
                    // gives "WiperOn".
                    if (executeAuxType.Equals(WaterRemove_Type.WiperOn.ToString()) || executeAuxType.Equals(WaterRemove_Type.SpinningDryOn.ToString()) || executeAuxType.Equals(WaterRemove_Type.VibrationOn.ToString()))
                    {
                        // A timer that is already running is kept, so repeated replies neither
                        // reset timerCount nor attach extra Tick handlers.
                        if (timerAuxWorking == null)
                        {
                            // Passing components registers the timer in the form's components
                            // container.
                            timerAuxWorking = new Timer(components);
                            // With a 1000 ms interval and the stop test timerCount > 10, the
                            // preview is refreshed on ticks 1 to 10 and the timer stops on tick
                            // 11, roughly eleven seconds after it starts.
                            timerAuxWorking.Interval = 1000;
                            timerCount = 0;
                            timerAuxWorking.Tick += TimerAuxWorking_Tick;
                            timerAuxWorking.Start();
                        }
                    }
                }
                else
                {
                    // Outside the water tabs, a success runs setCurrentValue and then setTag for
                    // the replying device, so the Tags reflect the values just reported.
                    if (resultMessage.Equals("Success"))
                    {
                        setCurrentValue(device);
                        setTag(device);

                        // On the best-shot tab with the attributes group box shown, no result is
                        // written here and the device is not yet counted toward totalCount.
                        // ApplyWiseAIBestShotAttributes carries the sequence on instead.
                        if (tabControl1.SelectedTab != null && tabControl1.SelectedTab.Name.Equals("WiseAIBestShot") && wiseAIBestShotAttributesGroupBox.Visible)
                        {
                            ApplyWiseAIBestShotAttributes(device);
                        }
                        else
                        {
                            // The empty message makes SetResultMessage decide Success or Fail from
                            // the Tags that setTag has just set.
                            SetResultMessage(device, "");
                        }
                    }
                    else
                    {
                        setTag(device, true);
                        SetResultMessage(device, MultilingualOperation.GetTransText("Fail"));
                    }
                }
            }
        }

        /// <summary>
        /// Each tick increments the count. Until the limit is reached, it asks the device chosen in
        /// the preview combo box for a JPEG of the selected channel, and the reply goes to
        /// UpdateJpegImage.
        /// </summary>
        private void TimerAuxWorking_Tick(object sender, EventArgs e)
        {
            timerCount++;

            if (timerCount > 10)
            {
                // Stopping, disposing and nulling the field together let a later water command in
                // CheckCallback create a fresh timer, with timerCount reset to 0.
                if (timerAuxWorking != null)
                {
                    timerAuxWorking.Stop();
                    timerAuxWorking.Dispose();
                    timerAuxWorking = null;
                }
            }
            else
            {
                // 동작 상태 확인을 위해 미리보기 이미지를 주기적으로 갱신
                SetMotionDetectionFormNew.ComboBoxItem selectedCBI = (SetMotionDetectionFormNew.ComboBoxItem)this.previewComboBox.SelectedItem;
                RemoteDevice device;
                // The device is looked up by the combo item's Value on every tick, so changing the
                // preview selection while the timer runs changes which device is polled. A lookup
                // that does not return Success skips the refresh but still uses up one of the ten
                // counts.
                if (selectedCBI != null && (this.deviceManager.GetDevice(selectedCBI.Value, out device, FormType.Advance) == Device.IDeviceFunction.FunctionErrorCode.Success))
                {
                    // Only devices flagged SupportSunapi are asked for an image; for other devices
                    // the ticks pass without a refresh.
                    if (device.SupportSunapi == true)
                    {
                        // UpdateJpegImage is wrapped in the same three-argument delegate type that
                        // the other reply handlers use.
                        Common.DelegateCallback3RemoteDeviceAndStringAndObject deleCall = new Common.DelegateCallback3RemoteDeviceAndStringAndObject(this.UpdateJpegImage);
                        device.GetJpegImage(SelectedChannel(), deleCall);
                    }
                }
            }
        }

        #endregion << Callback >>
        #region function ...
        /// <summary>
        /// Records, for cells in the device's row, whether the value the form sent matches what the
        /// device holds for the selected channel. Tag true means equal, false means different or
        /// forced failure, and null means not compared. SetResultMessage skips null tags and fails
        /// the row on the first false one, so the Tags written here decide the Result. The cells
        /// touched depend on the selected tab's Name; an unlisted name or a missing row changes
        /// nothing.
        /// </summary>
        private void setTag(RemoteDevice device, bool forceFail = false)
        {
            GridViewDataRowInfo row = GetRowByMac(GridView, device.Network.MacAddress);

            // The channel is read from the form when the reply arrives, so the comparison uses
            // whichever channel is selected at that moment.
            int channelIndex = SelectedChannel();

            if (row != null && tabControl1.SelectedTab != null)
            {
                switch (tabControl1.SelectedTab.Name)
                {
                    // 모션감지
                    case "Motion":
                        // Tags are written only when both cells are non-null. With forceFail set,
                        // both are marked false without comparing anything.
                        if (row.Cells["Enable"] != null && row.Cells["Sensitivity"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["Enable"].Tag = false;
                                row.Cells["Sensitivity"].Tag = false;
                            }
                            else
                            {
                                // When detectionData is null no motion request is held, so both
                                // cells are cleared to null and left out of the result.
                                if (detectionData != null)
                                {
                                    // 모션감지 활성화
                                    string detectionType = device.Channel[channelIndex].Analytics.MotionDetection?.DetectionType;
                                    // If the device reports no DetectionType, the Enable Tag keeps
                                    // whatever value it had before this call.
                                    if (detectionType != null)
                                    {
                                        // Motion detection counts as on when the type string
                                        // contains either enum name. For example, a device
                                        // reporting "MDAndIV" and a request with Enable true give
                                        // an Enable Tag of true, while a type containing neither
                                        // name gives false for that request.
                                        bool selectMotionDetection = detectionType.Contains(DetectionType.MotionDetection.ToString()) || detectionType.Contains(DetectionType.MDAndIV.ToString());

                                        if (detectionData.Enable != null)
                                        {
                                            row.Cells["Enable"].Tag = detectionData.Enable.Value == selectMotionDetection;
                                        }
                                    }

                                    // 모션감지 감도 설정.
                                    bool sensitivityEquals = false;

                                    // When the Videoanalysis2 attribute is in use and the motion
                                    // track panel is shown, the numeric SensitivityLevel of the
                                    // first ROI is compared. Otherwise the Sensitivity values are
                                    // compared with Equals.
                                    if (device.EventAttributes.Videoanalysis2.UseAttribute && this.motionTrackPanel.Visible)
                                    {
                                        // If MotionDetection is null, the whole ?. chain yields
                                        // null and the comparison is false.
                                        sensitivityEquals = detectionData.SensitivityLevel == device.Channel[channelIndex].Analytics.MotionDetection?.Rois[0].SensitivityLevel;
                                    }
                                    else
                                    {
                                        sensitivityEquals = detectionData.Sensitivity.Equals(device.Channel[channelIndex].Analytics.MotionDetection?.Sensitivity);
                                    }

                                    row.Cells["Sensitivity"].Tag = sensitivityEquals;

                                    // Duration is compared only when the device advertises a
                                    // duration attribute, so the Duration column gets a Tag only
                                    // for such devices.
                                    if (device.EventAttributes.Videoanalysis2.UseAttribute && device.EventAttributes.Videoanalysis2.isDuration)
                                    {
                                        row.Cells["Duration"].Tag = detectionData.Duration == device.Channel[channelIndex].Analytics.MotionDetection?.Rois[0].Duration;
                                    }
                                }
                                else
                                {
                                    row.Cells["Enable"].Tag = null;
                                    row.Cells["Sensitivity"].Tag = null;
                                }
                            }
                        }
                        break;


                    // 변조감지
                    case "Tampering":
                        if (row.Cells["Enable"] != null && row.Cells["Sensitivity"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["Enable"].Tag = false;
                                row.Cells["Sensitivity"].Tag = false;
                            }
                            else
                            {
                                if (detectionData != null)
                                {
                                    // 변조감지 활성화
                                    if (detectionData.Enable != null)
                                    {
                                        // Enable.Value is compared with the device's nullable
                                        // Enable. A missing TamperingDetection yields null, which
                                        // makes the Tag false.
                                        row.Cells["Enable"].Tag = detectionData.Enable.Value == device.Channel[channelIndex].Analytics.TamperingDetection?.Enable;
                                    }

                                    // 변조감지 감도 설정.
                                    bool sensitivityEquals = false;
                                    // A positive SensitivityLevel on the device selects the level
                                    // comparison. When the level is zero or negative, or
                                    // TamperingDetection is null (the lifted comparison with null
                                    // is false), the Sensitivity values are compared instead.
                                    if (device.Channel[channelIndex].Analytics.TamperingDetection?.SensitivityLevel > 0)
                                    {
                                        sensitivityEquals = detectionData.SensitivityLevel == device.Channel[channelIndex].Analytics.TamperingDetection?.SensitivityLevel;
                                    }
                                    else
                                    {
                                        sensitivityEquals = detectionData.Sensitivity.Equals(device.Channel[channelIndex].Analytics.TamperingDetection?.Sensitivity);
                                    }
                                    row.Cells["Sensitivity"].Tag = sensitivityEquals;

                                    // Attribute 별로 확인하기!!
                                    if (device.EventAttributes.Tamperingdetection.isDuration)
                                    {
                                        // The Duration and Darkness tags are set only when the
                                        // device's tampering attributes advertise those features,
                                        // so these columns stay untouched for other devices.
                                        row.Cells["Duration"].Tag = detectionData.Duration == device.Channel[channelIndex].Analytics.TamperingDetection.Duration;
                                    }

                                    if (device.EventAttributes.Tamperingdetection.DarknessDetection)
                                    {
                                        row.Cells["Darkness"].Tag = detectionData.DarknessDetection == device.Channel[channelIndex].Analytics.TamperingDetection.DarknessDetection;
                                    }
                                }
                                else
                                {
                                    row.Cells["Enable"].Tag = null;
                                    row.Cells["Sensitivity"].Tag = null;
                                }
                            }
                        }
                        break;

                    // 초점이탈감지
                    case "Defocus":
                        if (row.Cells["Enable"] != null && row.Cells["Sensitivity"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["Enable"].Tag = false;
                                row.Cells["Sensitivity"].Tag = false;
                            }
                            else
                            {
                                if (detectionData != null)
                                {
                                    // 초점이탈감지 활성화
                                    if (detectionData.Enable != null)
                                    {
                                        // Unlike the Tampering case, Defocus sensitivity is always
                                        // checked as the request's SensitivityLevel against the
                                        // device's Sensitivity value, with no switch on the
                                        // device's level.
                                        row.Cells["Enable"].Tag = detectionData.Enable.Value == device.Channel[channelIndex].Analytics.DefocusDetection?.Enable;
                                    }

                                    // 초점이탈감지 감도 설정.
                                    row.Cells["Sensitivity"].Tag = detectionData.SensitivityLevel == device.Channel[channelIndex].Analytics.DefocusDetection?.Sensitivity;

                                    // Attribute 별로 확인하기!!
                                    if (device.EventAttributes.Defocusdetection.isDuration)
                                    {
                                        row.Cells["Duration"].Tag = detectionData.Duration == device.Channel[channelIndex].Analytics.DefocusDetection.Duration;
                                    }

                                    // AutoSimpleFocus is compared only for devices whose defocus
                                    // attributes advertise it.
                                    if (device.EventAttributes.Defocusdetection.AutoSimpleFocus)
                                    {
                                        row.Cells["AutoSimpleFocus"].Tag = detectionData.AutoSimpleFocus == device.Channel[channelIndex].Analytics.DefocusDetection.AutoSimpleFocus;
                                    }
                                }
                                else
                                {
                                    row.Cells["Enable"].Tag = null;
                                    row.Cells["Sensitivity"].Tag = null;
                                }
                            }
                        }
                        break;

                    // 객체 (지능형영상분석)
                    case "Object":
                        // Object detection is judged on three cells. Both type lists are compared
                        // without regard to order: the counts must be equal and each requested
                        // item must appear in the device's list.
                        if (row.Cells["Enable"] != null && row.Cells["ObjectTypes"] != null && row.Cells["ObjectTypeDetails"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["Enable"].Tag = false;
                                row.Cells["ObjectTypes"].Tag = false;
                                row.Cells["ObjectTypeDetails"].Tag = false;
                            }
                            else
                            {
                                if (objectDetectionData != null)
                                {
                                    // 객체 활성화
                                    if (objectDetectionData.Enable != null)
                                    {
                                        row.Cells["Enable"].Tag = objectDetectionData.Enable == device.Channel[channelIndex].Analytics.ObjectDetection?.Enable;
                                    }

                                    // 객체 대분류
                                    bool objectTypeEquals = false;
                                    // Two empty lists match. If ObjectDetection is null, the
                                    // device count is null, so 0 == null is false and the count
                                    // test below (n != null) is true, which makes the Tag false.
                                    if (objectDetectionData.ObjectTypesList.Count == 0 && device.Channel[channelIndex].Analytics.ObjectDetection?.ObjectTypesList.Count == 0)
                                    {
                                        objectTypeEquals = true;
                                    }
                                    else
                                    {
                                        if (objectDetectionData.ObjectTypesList.Count != device.Channel[channelIndex].Analytics.ObjectDetection?.ObjectTypesList.Count)
                                        {
                                            objectTypeEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            // Each requested item is searched for in the device
                                            // list, and the inner loop leaves isMatched true only
                                            // when it stops on an equal item. For example, a
                                            // request of [A, B] against a device list of [B, A]
                                            // has counts 2 and 2, finds A second and B first, and
                                            // so gives true.
                                            foreach (string selectedItem in objectDetectionData.ObjectTypesList)
                                            {
                                                foreach (string item in device.Channel[channelIndex].Analytics.ObjectDetection?.ObjectTypesList)
                                                {
                                                    isMatched = selectedItem.Equals(item);
                                                    if (isMatched)
                                                        break;
                                                }

                                                // The first requested item not found ends the outer
                                                // loop with isMatched false.
                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeEquals = isMatched;
                                        }
                                    }
                                    row.Cells["ObjectTypes"].Tag = objectTypeEquals;

                                    // 객체 소분류
                                    bool objectTypeDetailEquals = false;
                                    // The details list follows the same rules: two empty lists
                                    // match, different counts fail, and otherwise every requested
                                    // detail must appear in the device's details list.
                                    if (objectDetectionData.ObjectTypeDetailsList.Count == 0 && device.Channel[channelIndex].Analytics.ObjectDetection?.ObjectTypeDetailsList.Count == 0)
                                    {
                                        objectTypeDetailEquals = true;
                                    }
                                    else
                                    {
                                        if (objectDetectionData.ObjectTypeDetailsList.Count != device.Channel[channelIndex].Analytics.ObjectDetection?.ObjectTypeDetailsList.Count)
                                        {
                                            objectTypeDetailEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            foreach (string selectedItem in objectDetectionData.ObjectTypeDetailsList)
                                            {
                                                foreach (string item in device.Channel[channelIndex].Analytics.ObjectDetection?.ObjectTypeDetailsList)
                                                {
                                                    isMatched = selectedItem.Equals(item);

                                                    if (isMatched)
                                                        break;
                                                }

                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeDetailEquals = isMatched;
                                        }
                                    }
                                    row.Cells["ObjectTypeDetails"].Tag = objectTypeDetailEquals;

                                    // Attribute 별로 확인하기!!
                                    if (device.EventAttributes.Objectdetection.isDuration)
                                    {
                                        // The Object tab's Duration cell is tagged only when the
                                        // device's object detection attributes include duration.
                                        row.Cells["Duration"].Tag = objectDetectionData.Duration == device.Channel[channelIndex].Analytics.ObjectDetection.Duration;
                                    }
                                }
                                else
                                {
                                    row.Cells["Enable"].Tag = null;
                                    row.Cells["ObjectTypes"].Tag = null;
                                    row.Cells["ObjectTypeDetails"].Tag = null;
                                }
                            }
                        }
                        break;

                    // 탐지샷
                    case "DetectionShot":
                        // Uses the same objectDetectionData request as the Object tab but compares
                        // its type list with the device's MetaImageTransfer types, and writes a
                        // single DetectionShot cell.
                        if (row.Cells["DetectionShot"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["DetectionShot"].Tag = false;
                                // This break leaves the switch directly; the case's closing break
                                // does the same for the other paths.
                                break;
                            }
                            else
                            {
                                if (objectDetectionData != null)
                                {
                                    // 객체 대분류
                                    bool objectTypeEquals = false;
                                    // As in the Object case, a null MetaImageTransfer makes the
                                    // device count null, so neither count test passes as equal and
                                    // the Tag ends up false.
                                    if (objectDetectionData.ObjectTypesList.Count == 0 && device.Channel[channelIndex].Analytics.MetaImageTransfer?.ObjectTypesList.Count == 0)
                                    {
                                        objectTypeEquals = true;
                                    }
                                    else
                                    {
                                        if (objectDetectionData.ObjectTypesList.Count != device.Channel[channelIndex].Analytics.MetaImageTransfer?.ObjectTypesList.Count)
                                        {
                                            objectTypeEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            foreach (string selectedItem in objectDetectionData.ObjectTypesList)
                                            {
                                                foreach (string item in device.Channel[channelIndex].Analytics.MetaImageTransfer?.ObjectTypesList)
                                                {
                                                    isMatched = selectedItem.Equals(item);
                                                    if (isMatched)
                                                        break;
                                                }

                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeEquals = isMatched;
                                        }
                                    }
                                    row.Cells["DetectionShot"].Tag = objectTypeEquals;
                                }
                                else
                                {
                                    row.Cells["DetectionShot"].Tag = null;
                                }
                            }
                        }
                        break;

                    // WiseAIObject
                    case "WiseAIObject":
                        // Compares the form's WiseAIObject request with the device's
                        // WiseAIObjectDetection values, using the three cells Enable, ObjectTypes
                        // and ObjectTypeDetails.
                        if (row.Cells["Enable"] != null && row.Cells["ObjectTypes"] != null && row.Cells["ObjectTypeDetails"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["Enable"].Tag = false;
                                row.Cells["ObjectTypes"].Tag = false;
                                row.Cells["ObjectTypeDetails"].Tag = false;
                            }
                            else
                            {
                                if (wiseAIObjectData != null)
                                {
                                    // WiseAIObject 활성화
                                    if (wiseAIObjectData.enable != null)
                                    {
                                        row.Cells["Enable"].Tag = wiseAIObjectData.enable == device.Channel[channelIndex].Analytics.WiseAIObjectDetection?.Enable;
                                    }

                                    // 폼에서 선택된 목록과 기기에서 지원하는 List 일치하는지 체크
                                    List<string> supportObjectTypeList = new List<string>();
                                    // The device's ObjectTypes are copied into a new list, so the
                                    // removal below changes only this local list used for
                                    // comparison.
                                    foreach (string item in device.Channel[channelIndex].Analytics.WiseAIObjectDetection?.ObjectTypes)
                                    {
                                        supportObjectTypeList.Add(item);
                                    }

                                    // Attribute 별로 확인하기!!
                                    if (supportObjectTypeList.Contains("Vehicle") && device.EventAttributes.WiseAIObjectdetection[channelIndex].ObjectTypeDetails.Count != 0)
                                    {
                                        // When the channel's WiseAIObject attributes list object
                                        // type details, "Vehicle" is dropped from the supported
                                        // list before comparing. A request without Vehicle can
                                        // then still match; for example, a device list of [A,
                                        // Vehicle] with details present becomes [A] and matches a
                                        // request of [A].
                                        supportObjectTypeList.Remove("Vehicle");
                                    }

                                    // WiseAIObject 대분류
                                    bool objectTypeEquals = false;
                                    // The form's objectTypes are compared with the reduced list,
                                    // using the same rules: two empty lists match, counts must be
                                    // equal, and every requested item must be found.
                                    if (wiseAIObjectData.objectTypes.Count == 0 && supportObjectTypeList.Count == 0)
                                    {
                                        objectTypeEquals = true;
                                    }
                                    else
                                    {
                                        if (wiseAIObjectData.objectTypes.Count != supportObjectTypeList.Count)
                                        {
                                            objectTypeEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            foreach (string selectedItem in wiseAIObjectData.objectTypes)
                                            {
                                                foreach (string item in supportObjectTypeList)
                                                {
                                                    isMatched = selectedItem.Equals(item);
                                                    if (isMatched)
                                                        break;
                                                }

                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeEquals = isMatched;
                                        }
                                    }
                                    row.Cells["ObjectTypes"].Tag = objectTypeEquals;

                                    // WiseAIObject 소분류
                                    bool objectTypeDetailEquals = false;
                                    // Details are compared against the device's ObjectTypesDetail
                                    // directly, without the Vehicle adjustment made for the type
                                    // list.
                                    if (wiseAIObjectData.objectTypesDetail.Count == 0 && device.Channel[channelIndex].Analytics.WiseAIObjectDetection?.ObjectTypesDetail.Count == 0)
                                    {
                                        objectTypeDetailEquals = true;
                                    }
                                    else
                                    {
                                        if (wiseAIObjectData.objectTypesDetail.Count != device.Channel[channelIndex].Analytics.WiseAIObjectDetection?.ObjectTypesDetail.Count)
                                        {
                                            objectTypeDetailEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            foreach (string selectedItem in wiseAIObjectData.objectTypesDetail)
                                            {
                                                foreach (string item in device.Channel[channelIndex].Analytics.WiseAIObjectDetection?.ObjectTypesDetail)
                                                {
                                                    isMatched = selectedItem.Equals(item);

                                                    if (isMatched)
                                                        break;
                                                }

                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeDetailEquals = isMatched;
                                        }
                                    }
                                    row.Cells["ObjectTypeDetails"].Tag = objectTypeDetailEquals;
                                }
                                else
                                {
                                    row.Cells["Enable"].Tag = null;
                                    row.Cells["ObjectTypes"].Tag = null;
                                    row.Cells["ObjectTypeDetails"].Tag = null;
                                }
                            }
                        }
                        break;

                    // WiseAIBestShot
                    case "WiseAIBestShot":
                        // The visibility of the attributes group box is read once. On forced
                        // failure the Attributes cell is marked false only when the box is shown;
                        // otherwise that cell keeps its earlier Tag.
                        bool previewVisible = wiseAIBestShotAttributesGroupBox.Visible;
                        if (row.Cells["Enable"] != null && row.Cells["ObjectTypes"] != null && row.Cells["Attributes"] != null)
                        {
                            if (forceFail == true)
                            {
                                row.Cells["Enable"].Tag = false;
                                row.Cells["ObjectTypes"].Tag = false;

                                if (previewVisible)
                                {
                                    row.Cells["Attributes"].Tag = false;
                                }
                            }
                            else
                            {
                                // Enable and ObjectTypes are judged from wiseAIBestShotData
                                // against the device's WiseAIBestShot values. A null request
                                // clears both Tags to null.
                                if (wiseAIBestShotData != null)
                                {
                                    // WiseAIBestShot 활성화
                                    if (wiseAIBestShotData.enable != null)
                                    {
                                        row.Cells["Enable"].Tag = wiseAIBestShotData.enable == device.Channel[channelIndex].Analytics.WiseAIBestShot?.Enable;
                                    }

                                    // WiseAIBestShot
                                    bool objectTypeEquals = false;
                                    // As elsewhere, a null WiseAIBestShot on the device makes its
                                    // count null, so the ObjectTypes Tag becomes false unless the
                                    // two lists actually compare equal.
                                    if (wiseAIBestShotData.objectTypes.Count == 0 && device.Channel[channelIndex].Analytics.WiseAIBestShot?.ObjectTypes.Count == 0)
                                    {
                                        objectTypeEquals = true;
                                    }
                                    else
                                    {
                                        if (wiseAIBestShotData.objectTypes.Count != device.Channel[channelIndex].Analytics.WiseAIBestShot?.ObjectTypes.Count)
                                        {
                                            objectTypeEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            foreach (string selectedItem in wiseAIBestShotData.objectTypes)
                                            {
                                                foreach (string item in device.Channel[channelIndex].Analytics.WiseAIBestShot?.ObjectTypes)
                                                {
                                                    isMatched = selectedItem.Equals(item);

                                                    if (isMatched)
                                                        break;
                                                }

                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeEquals = isMatched;
                                        }
                                    }
                                    row.Cells["ObjectTypes"].Tag = objectTypeEquals;
                                }
                                else
                                {
                                    row.Cells["Enable"].Tag = null;
                                    row.Cells["ObjectTypes"].Tag = null;
                                }

                                // The attributes comparison runs independently of the block above
                                // and of the group box visibility. When
                                // wiseAIBestShotAttributesData exists, its object types are
                                // matched against the device's WiseAIBestShotAttributes types;
                                // otherwise Attributes is cleared to null.
                                if (wiseAIBestShotAttributesData != null)
                                {
                                    bool objectTypeEquals = false;
                                    if (wiseAIBestShotAttributesData.objectTypes.Count == 0 && device.Channel[channelIndex].Analytics.WiseAIBestShotAttributes?.ObjectTypes.Count == 0)
                                    {
                                        objectTypeEquals = true;
                                    }
                                    else
                                    {
                                        if (wiseAIBestShotAttributesData.objectTypes.Count != device.Channel[channelIndex].Analytics.WiseAIBestShotAttributes?.ObjectTypes.Count)
                                        {
                                            objectTypeEquals = false;
                                        }
                                        else
                                        {
                                            bool isMatched = true;

                                            foreach (string selectedItem in wiseAIBestShotAttributesData.objectTypes)
                                            {
                                                foreach (string item in device.Channel[channelIndex].Analytics.WiseAIBestShotAttributes?.ObjectTypes)
                                                {
                                                    isMatched = selectedItem.Equals(item);

                                                    if (isMatched)
                                                        break;
                                                }

                                                if (!isMatched)
                                                    break;
                                            }

                                            objectTypeEquals = isMatched;
                                        }
                                    }
                                    row.Cells["Attributes"].Tag = objectTypeEquals;
                                }
                                else
                                {
                                    row.Cells["Attributes"].Tag = null;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the Result cell of the device's row and updates the counters. A non-empty
        /// forceMsg is shown as given; an empty one makes the result follow the Tags left by
        /// setTag. The toolbar counts are refreshed on every call, even when no row is found for
        /// the MAC address. Once successCount plus failCount equals totalCount, the form's controls
        /// are enabled again.
        /// </summary>
        private void SetResultMessage(RemoteDevice device, string forceMsg = "")
        {
            GridViewDataRowInfo row = GetRowByMac(GridView, device.Network.MacAddress);

            if (row != null)
            {
                if (row.Cells["Result"] != null)
                {
                    if (!string.IsNullOrEmpty(forceMsg))
                    {
                        row.Cells["Result"].Value = forceMsg;

                        // Checking both the English word and its translation lets raw device
                        // messages and already translated text both count as failures; any other
                        // non-empty message counts as a success.
                        if (forceMsg.Contains("Fail") || forceMsg.Contains(MultilingualOperation.GetTransText("Fail")))
                        {
                            failCount++;
                        }
                        else
                        {
                            successCount++;
                        }

                    }
                    else
                    {
                        bool success = true;
                        // Cells with a null Tag are skipped, and the first false Tag stops the
                        // scan. For example, Enable true, Sensitivity false and Duration null give
                        // Fail; all non-null Tags true give Success, and a row with no Tags at all
                        // also gives Success.
                        foreach (GridViewCellInfo cell in row.Cells)
                        {
                            if (!cell.ColumnInfo.Name.Equals("Result"))
                            {
                                if (cell.Tag != null)
                                {
                                    // The Tag is cast to bool, so any non-null Tag here must be a
                                    // bool, as setTag stores.
                                    success = (bool)cell.Tag;
                                    if (!success)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                        row.Cells["Result"].Value = success ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail");

                        if (success)
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                    }
                }
            }

            SetToolStripStateCount();

            // The comparison uses ==, so it is true only on the call where the sum reaches
            // totalCount exactly.
            if (totalCount == (successCount + failCount))
            {
                setComponentEnable(true);
                // setRefreshTag receives the device whose reply completed the count.
                setRefreshTag(device, true);
            }
        }
        #endregion << function >>
        #region event ...
        /// <summary>
        /// The preview is disposed before Close, so it is released when the form is closed by this
        /// button.
        /// </summary>
        private void ButtonCloseClick(object sender, EventArgs e)
        {
            DisposePreview();
            this.Close();
        }

        private void SetMotionDetectionForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape runs the same steps as the close button: dispose the preview, then close the
            // form.
            if (e.KeyCode == Keys.Escape)
            {
                DisposePreview();
                this.Close();
            }
        }
        #endregion << event >>
    }
}
