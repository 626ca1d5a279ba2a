/*
 * Lets the user push event-detection settings (motion, tampering, defocus, AI object
 * classification and best shot) and wiper or heater commands to several devices of one model at
 * once. The constructor fills the model combo from the given MAC list, and choosing a model
 * refills the device list. It then queries only the first matching device; the callbacks from
 * those queries decide which group boxes are enabled and what the sensitivity combos offer. Every
 * action handler walks the checked rows, looks each device up by the MAC text in sub-item 1, and
 * sends one request per device with UpdateResult as the callback. UpdateResult writes the Result
 * column and the shared success and fail counters, which each batch resets first. Device callbacks
 * can arrive on other threads, so each one re-invokes itself on the UI thread before it touches
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using IP_Installer.Common;//DataDefine

using IP_Installer.Device;
using ResultType = IP_Installer.Device.IDeviceFunction.FunctionErrorCode;
using IP_Installer.CommonEnum;
using IP_Installer.MultiLanguage;
using IP_Installer.Properties;
using IP_Installer.UI.Main_Button_Function.Advance_Setup;//UpdateListViewImageIndexAll

using System.Net;
using System.IO;

using System.Drawing.Imaging;

using Ionic.Zip;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionForm : Form
    {
        /// <summary>
        /// MAC addresses handed in by the caller; every device lookup on this form starts from this
        /// list or from the MAC column of the list view.
        /// </summary>
        List<string> macList;
        /// <summary>
        /// Tri-state of the check-all header. Its integer value is used directly as an image index
        /// into imageListCheckBox, so the enum values must line up with the empty, full, half order
        /// in which the constructor loads those images.
        /// </summary>
        AllCheckIndex allCheckIndex;
        /// <summary>
        /// Number of checked rows when the current batch started; shown as Total in the status
        /// strip.
        /// </summary>
        int deviceTotalCount;
        /// <summary>
        /// Incremented by UpdateResult for each device that answers with Success; reset to zero at
        /// the start of each batch that resets the status line.
        /// </summary>
        int successCount;
        /// <summary>
        /// Incremented by UpdateResult for each device whose answer is anything other than Success.
        /// </summary>
        int failCount;
        /// <summary>
        /// Owner form, used only to update and close its wait dialog.
        /// </summary>
        MainForm _mainform;
        private ImageList _imageList = new ImageList();
        /// <summary>
        /// Refresh timer for the wiper preview. It is created by SetWiperOn, stays null while no
        /// wiper run is active, and is set back to null when it stops, so null checks elsewhere
        /// mean a wiper run is active or not.
        /// </summary>
        private Timer timerAuxWorking;
        /// <summary>
        /// Ticks counted since the current wiper run started; timerWorking_Tick stops the run once
        /// it passes 72.
        /// </summary>
        private int timerCount;
        /// <summary>
        /// Allows only one preview JPEG request at a time. The tick handler clears it when it sends
        /// a request, and UpdateJpegImage sets it again once it has handled the reply.
        /// </summary>
        private bool imgUpdated;
        private IContainer components;
        private SplitContainer splitContainer;
        private Label Label_ModelInfo;
        private ComboBox comboBoxModelName;
        private userControl.CoustomListViewEx listViewDevice;
        private ColumnHeader columnCheckBox;
        private ColumnHeader columnMacAddress;
        private ColumnHeader columnIpAddress;
        private ColumnHeader columnResult;
        private ImageList imageList;
        private ImageList imageListCheckBox;
        private Label labelSupportVersion;
        private Label labelSetupMotionDetection;
        private GroupBox groupBoxMotion;
        private Button buttonDisable;
        private Button buttonMotionNondetectionArea;
        private Button buttonClose;
        private Label labelSensitivity;
        private ComboBox comboBoxSensitivity;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;
        private GroupBox groupBoxDefocus;
        private Label labelDefocus;
        private ComboBox comboBoxDefocus;
        private Button buttonDefocusDisable;
        private Button buttonDefocusEnable;
        private GroupBox groupBoxTampering;
        private Label labelTampering;
        private ComboBox comboBoxTampering;
        private Button buttonTamperingDisable;
        private Button buttonTamperingEnable;
        private Label labelChannel;
        private ComboBox comboBoxChannel;
        private GroupBox groupBox1;
        private Button button_IVA_OFF;
        private Button button_IVA_ON;

        private GroupBox groupBoxObject;
        private GroupBox groupBoxAux;
        private Button buttonVibOn;
        private Button buttonHeaterOn;
        private Button buttonWiperOn;
        private PictureBox pictureBoxAux;

        /// <summary>
        /// Shared device registry; lookups below pass different FormType values (VideoSetup,
        /// Advance, All) depending on the caller.
        /// </summary>
        DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;
        private GroupBox groupBox_BS;
        private Button button_apply_bestshot;
        private GroupBox groupBox_OC;
        private Button button_apply_object;
        private Panel panel1;
        private Panel panel4;
        private RadioButton radioButton_OC_L_OFF;
        private RadioButton radioButton_OC_L_ON;
        private Panel panel3;
        private RadioButton radioButton_OC_F_OFF;
        private RadioButton radioButton_OC_F_ON;
        private Panel panel2;
        private RadioButton radioButton_OC_P_OFF;
        private RadioButton radioButton_OC_P_ON;
        private RadioButton radioButton_OC_V_OFF;
        private RadioButton radioButton_OC_V_ON;
        private Label label_oc_license;
        private Label label_oc_face;
        private Label label_oc_vehicle;
        private Label label_oc_person;
        private Panel panel5;
        private RadioButton radioButton_BS_L_OFF;
        private RadioButton radioButton_BS_L_ON;
        private Panel panel6;
        private RadioButton radioButton_BS_F_OFF;
        private RadioButton radioButton_BS_F_ON;
        private Panel panel7;
        private RadioButton radioButton_BS_P_OFF;
        private RadioButton radioButton_BS_P_ON;
        private Panel panel8;
        private RadioButton radioButton_BS_V_OFF;
        private RadioButton radioButton_BS_V_ON;
        private Label label_bs_license;
        private Label label_bs_face;
        private Label label_bs_vehicle;
        private Label label_bs_person;


        /// <summary>
        /// InitializeComponent must run first because every control field used below is created
        /// there. Any exception after that point is reported in a message box, and the form is
        /// still returned half set up.
        /// </summary>
        public SetMotionDetectionForm(List<string> macList, MainForm mainform)
        {
            InitializeComponent();
            this.macList = macList;
            _mainform = mainform;

            try
            {
                // Selecting the first model inside this call fires
                // ComboBoxModelNameSelectedIndexChanged at once. The list view is therefore filled
                // and the first device queried before the checkbox images below are loaded.
                AddComboBoxModelName(this.macList);

                // Load order fixes the indices: empty is 0, full is 1 and half is 2. The column
                // header icon is picked by these indices.
                imageListCheckBox.Images.Add(Resources.CheckboxEmpty);
                imageListCheckBox.Images.Add(Resources.CheckboxFull);
                imageListCheckBox.Images.Add(Resources.CheckboxHalf);
                // State image list for the list view's row checkboxes; WinForms shows index 0 for
                // unchecked and 1 for checked rows.
                imageList.Images.Add(Resources.CheckboxEmpty);
                imageList.Images.Add(Resources.CheckboxFull);

                // allCheckIndex still holds its default enum value here, so the header starts with
                // the image whose index equals that value.
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);

                TranslateFormLanguage();
                string str = string.Format("Form Loaded");
                // Updates and closes the wait dialog the owner opened before building this form.
                _mainform.SetWaitText(str);
                _mainform.CloseWaitFormAsync();
            }
            catch (Exception ex)
            {
                // The caption is translated; the exception text is shown as is.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Form Initialize

        /// <summary>
        /// Replaces the designer's English captions with translated text. Each key passed to
        /// GetTransText is the English phrase, and the two prefixes "*" and ": " are kept outside
        /// the lookup.
        /// </summary>
        private void TranslateFormLanguage()
        {
            //Set UI Language
            Text = MultilingualOperation.GetTransText("Event") + " " + MultilingualOperation.GetTransText("Setup");
            Label_ModelInfo.Text = MultilingualOperation.GetTransText("Model Name");
            labelChannel.Text = MultilingualOperation.GetTransText("Channel");
            labelSetupMotionDetection.Text = "*" + MultilingualOperation.GetTransText("Motion Detection Setup");
            labelSupportVersion.Text = ": " + MultilingualOperation.GetTransText("Only SUNAPI 2.0 or higher version support");
            labelSensitivity.Text = MultilingualOperation.GetTransText("Sensitivity");
            labelTampering.Text = MultilingualOperation.GetTransText("Sensitivity");
            labelDefocus.Text = MultilingualOperation.GetTransText("Sensitivity");
            groupBox_BS.Text = MultilingualOperation.GetTransText("BestShot");
            groupBox_OC.Text = MultilingualOperation.GetTransText("Object Detection");
            columnMacAddress.Text = MultilingualOperation.GetTransText("MAC Address");
            columnIpAddress.Text = MultilingualOperation.GetTransText("IP Address");
            columnResult.Text = MultilingualOperation.GetTransText("Result");
            buttonMotionNondetectionArea.Text = MultilingualOperation.GetTransText("Motion ON");
            buttonDisable.Text = MultilingualOperation.GetTransText("Motion OFF");
            buttonTamperingEnable.Text = MultilingualOperation.GetTransText("Tampering ON");
            buttonTamperingDisable.Text = MultilingualOperation.GetTransText("Tampering OFF");
            buttonDefocusEnable.Text = MultilingualOperation.GetTransText("Defocus ON");
            buttonDefocusDisable.Text = MultilingualOperation.GetTransText("Defocus OFF");
            groupBoxMotion.Text = MultilingualOperation.GetTransText("Motion Detection") + " (" + MultilingualOperation.GetTransText("Entire area") + ")";
            groupBoxTampering.Text = MultilingualOperation.GetTransText("Tampering Detection");
            groupBoxDefocus.Text = MultilingualOperation.GetTransText("Defocus Detection");
            groupBoxObject.Text = MultilingualOperation.GetTransText("AI");
            groupBoxAux.Text = MultilingualOperation.GetTransText("Water Remove");

            // Chained assignment gives the object classification and best shot rows the same
            // caption from a single lookup.
            label_oc_face.Text = label_bs_face.Text = MultilingualOperation.GetTransText("Face");
            label_oc_person.Text = label_bs_person.Text = MultilingualOperation.GetTransText("Person");
            label_oc_license.Text = label_bs_license.Text = MultilingualOperation.GetTransText("License Plate");
            label_oc_vehicle.Text = label_bs_vehicle.Text = MultilingualOperation.GetTransText("Vehicle");

            button_apply_bestshot.Text = MultilingualOperation.GetTransText("Apply");
            button_apply_object.Text = MultilingualOperation.GetTransText("Apply");

            buttonClose.Text = MultilingualOperation.GetTransText("Close");
        }

        /// <summary>
        /// Collects distinct model names for the combo. A MAC counts only if its lookup succeeds,
        /// its DeviceName is not already listed, its protocol is DeviceIpcam2 and its login status
        /// is Ok. Example: three MACs, two logged-in DeviceIpcam2 units of the same model and one
        /// device on another protocol, yield a single entry.
        /// </summary>
        private void AddComboBoxModelName(List<string> macList)
        {
            List<string> modelList = new List<string>();

            foreach (string item in macList)
            {
                RemoteDevice device;
                if (deviceManager.GetDevice(item, out device, FormType.VideoSetup) == ResultType.Success)
                {
                    // The duplicate check runs before the protocol and login checks. It only
                    // compares names, so the order of the checks does not change the result.
                    if (!modelList.Contains(device.DeviceName))
                    {
                        if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
                        {
                            if (device.LoginStatus.Equals(DeviceLoginStatus.Ok))
                            {
                                modelList.Add(device.DeviceName);
                            }
                        }
                    }
                }
            }

            foreach (string modelName in modelList)
            {
                comboBoxModelName.Items.Add(modelName.ToString());
            }

            // With no qualifying device nothing is selected, the model handler never runs, and the
            // list and all group boxes stay empty and disabled.
            if (modelList.Count > 0)
            {
                comboBoxModelName.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Rebuilds the channel choices for the given device. SUNAPI devices get the integers 1
        /// through MaxChannel; others get the single string "1". Everywhere else the zero-based
        /// SelectedIndex, not the shown number, is what is sent as the channel.
        /// </summary>
        private void AddComboBoxChannel(RemoteDevice device)
        {
            if (comboBoxChannel.InvokeRequired)
            {
                DelegateCallbackRemoteDevice myDelegate = AddComboBoxChannel;
                // Invoke on the parent blocks the calling thread until the UI thread has run this
                // same method with the same device.
                comboBoxChannel.Parent.Invoke(myDelegate, new object[] { device });
            }
            else
            {
                comboBoxChannel.Items.Clear();
                comboBoxChannel.Enabled = true;
                int cnt;
                if (device.SupportSunapi)
                {
                    // Example: MaxChannel 4 produces items 1, 2, 3, 4, and selecting index 0 means
                    // the first channel.
                    for (cnt = 1; cnt <= device.Attributes.System.Limit.MaxChannel; cnt++)
                    {
                        comboBoxChannel.Items.Add(cnt);
                    }
                }
                else
                {
                    comboBoxChannel.Items.Add("1");
                }
                // Setting the index fires comboBoxChannel_SelectedIndexChanged, which re-decides
                // which group boxes are enabled for that channel.
                comboBoxChannel.SelectedIndex = 0;
                if (comboBoxChannel.Items.Count == 1)
                {
                    // A single channel leaves nothing to choose, so the combo is locked.
                    comboBoxChannel.Enabled = false;
                }
            }
        }

        #endregion
        #region Get Device Informnation

        /*************************************************************************
           function name  : GetEventSource
           input          : RemoteDevice
           output         : none
           description    : Event Source
        ************************************************************************/
        public void GetEventSource(RemoteDevice device, string resultMessage, object arg)
        {
            // Callback for GetEventSourcesMotion started in the model handler. On the UI thread it
            // starts a second query, GetVideoAnalysis2, but only for devices that report the
            // Videoanalysis2 attribute.
            if (groupBoxMotion.InvokeRequired || listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = GetEventSource;
                // Marshals through the list view's parent. This assumes the list view is already
                // parented, which InitializeComponent ensures.
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (device.EventAttributes.Videoanalysis2.UseAttribute)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = GetAnalysisSource;
                    device.GetVideoAnalysis2(myDelegate);
                }
            }
        }

        public void GetAnalysisSource(RemoteDevice device, string resultMessage, object arg)
        {
        }


        /*************************************************************************
           function name  : UpdateAttribute
           input          : RemoteDevice
           output         : none
           description    : Tampering/Defocus
        ************************************************************************/
        public void UpdateAttribute(RemoteDevice device, string resultMessage, object arg)
        {
            // Callback for the first GetAttributeEvent request. On Success it chains two more
            // queries: the event attributes again, this time feeding UpdateEventSources, and the
            // auxiliary functions, feeding UpdateAuxFunction. On any other result nothing is
            // chained, so the group boxes stay disabled.
            if (groupBoxMotion.InvokeRequired || listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateAttribute;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals(ResultType.Success.ToString()))
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate1 = UpdateEventSources;
                    device.GetAttributeEvent(myDelegate1);

                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate2 = UpdateAuxFunction;
                    device.GetAttributeAuxFunction(myDelegate2);
                }

            }
        }

        /// <summary>
        /// Fills the sensitivity combos and enables each group whose feature lists the current
        /// channel. Channels are matched as the zero-based index turned into a string, so channel 1
        /// in the combo is looked up as "0". This method only enables groups; disabling happens in
        /// the model and channel handlers.
        /// </summary>
        public void UpdateEventSources(RemoteDevice device, string resultMessage, object arg)
        {
            if (groupBoxMotion.InvokeRequired || listViewDevice.InvokeRequired
                || comboBoxSensitivity.InvokeRequired || comboBoxTampering.InvokeRequired || comboBoxDefocus.InvokeRequired
                || groupBoxObject.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateEventSources;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                // Clearing the items and then selecting index 0 fires
                // comboBoxSensitivity_SelectedIndexChanged twice, once with null and once with
                // "Select". That handler returns early for both, so repopulating sends nothing to
                // the devices.
                if (device.EventAttributes.Videoanalysis.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                {
                    comboBoxSensitivity.Items.Clear();
                    comboBoxSensitivity.Items.Add("Select");
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                        // Newer attribute set: the range from Min to Max is inclusive, so Min 1
                        // and Max 10 give "Select" plus ten numeric items.
                        for (int i = device.EventAttributes.Videoanalysis2.SensitivityLevel.Min; i <= device.EventAttributes.Videoanalysis2.SensitivityLevel.Max; i++)
                        {
                            comboBoxSensitivity.Items.Add(i);
                        }
                    }
                    else
                    {
                        // Older attribute set: the device's own list of sensitivity strings is
                        // offered as it is.
                        foreach (string item in device.EventAttributes.Videoanalysis.Sensitivity)
                        {
                            comboBoxSensitivity.Items.Add(item);
                        }
                    }
                    comboBoxSensitivity.SelectedIndex = 0;
                    groupBoxMotion.Enabled = true;
                }

                if (device.EventAttributes.Tamperingdetection.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                {
                    comboBoxTampering.Items.Clear();
                    comboBoxTampering.Items.Add("Select");
                    // Tampering levels are a fixed range of 1 to 100, whatever the device reports.
                    for (int i = 1; i <= 100; i++)
                    {
                        comboBoxTampering.Items.Add(i);
                    }
                    comboBoxTampering.SelectedIndex = 0;
                    groupBoxTampering.Enabled = true;
                }

                if (device.EventAttributes.Defocusdetection.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                {
                    comboBoxDefocus.Items.Clear();
                    comboBoxDefocus.Items.Add("Select");
                    for (int i = 1; i <= 100; i++)
                    {
                        comboBoxDefocus.Items.Add(i);
                    }
                    comboBoxDefocus.SelectedIndex = 0;
                    groupBoxDefocus.Enabled = true;
                }


                // The AI group needs at least one supported object type as well as the channel;
                // the radio rows themselves are not filtered by type here.
                if (device.EventAttributes.Objectdetection.ObjectTypes.Count > 0)
                {
                    if (device.EventAttributes.Objectdetection.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                    {
                        groupBoxObject.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Callback for GetAttributeMotionDetection. It copies the reported ROI maximum X and Y for
        /// the selected channel, and the new-video-analysis flag, into every registry entry from
        /// macList with the same DeviceName. Devices of one model thus share the first device's
        /// limits. The result message is not checked.
        /// </summary>
        public void UpdateTampering(RemoteDevice device, string resultMessage, object arg)
        {
            if (groupBoxMotion.InvokeRequired || listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateTampering;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                RemoteDevice deviceInMap;
                foreach (string item in macList)
                {
                    if (deviceManager.GetDevice(item, out deviceInMap, FormType.VideoSetup) == ResultType.Success)
                    {
                        if (deviceInMap.DeviceName == device.DeviceName)
                        {
                            // Limit is keyed by the zero-based channel index as read now, when the
                            // callback runs, not when the request was sent.
                            if (device.Attributes.Eventsource.Limit.ContainsKey(comboBoxChannel.SelectedIndex))
                            {
                                deviceInMap.Attributes.Eventsource.Limit[comboBoxChannel.SelectedIndex].ROICoordinateMaxX = device.Attributes.Eventsource.Limit[comboBoxChannel.SelectedIndex].ROICoordinateMaxX;
                                deviceInMap.Attributes.Eventsource.Limit[comboBoxChannel.SelectedIndex].ROICoordinateMaxY = device.Attributes.Eventsource.Limit[comboBoxChannel.SelectedIndex].ROICoordinateMaxY;
                            }

                            deviceInMap.IsSupportNewVideoAnalysis = device.IsSupportNewVideoAnalysis;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refills the defocus combo when the device reports defocus support, with the "Select"
        /// placeholder followed by numeric levels starting at 1.
        /// </summary>
        public void UpdateDefocus(RemoteDevice device, string resultMessage, object arg)
        {
            if (groupBoxMotion.InvokeRequired || listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateDefocus;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals(ResultType.Success.ToString()))
                {
                    if (device.IsSupportDefocusDetection)
                    {
                        comboBoxDefocus.Items.Clear();
                        comboBoxDefocus.Items.Add("Select");
                        for (int i = 1; i < 100; i++)
                        {
                            comboBoxDefocus.Items.Add(i);
                        }
                        comboBoxDefocus.SelectedIndex = 0;
                        groupBoxDefocus.Enabled = true;

                    }
                }
            }
        }

        /// <summary>
        /// Enables the heater and wiper buttons independently, and the Water Remove group if either
        /// one is supported. A device with neither leaves the group disabled.
        /// </summary>
        public void UpdateAuxFunction(RemoteDevice device, string resultMessage, object arg)
        {
            if (groupBoxAux.InvokeRequired || listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateAuxFunction;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals(ResultType.Success.ToString()))
                {
                    if (device.isSupportAuxHeater)
                    {
                        buttonHeaterOn.Enabled = true;
                        groupBoxAux.Enabled = true;
                    }

                    if (device.isSupportAuxWiper)
                    {
                        buttonWiperOn.Enabled = true;
                        groupBoxAux.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same channel rebuild as AddComboBoxChannel, but it runs only on a Success result and
        /// also updates the owner's wait text. For non-SUNAPI devices the combo is disabled before
        /// its single "1" item is added.
        /// </summary>
        public void UpdateChannel(RemoteDevice device, string resultMessage, object arg)
        {
            if (comboBoxChannel.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateChannel;
                comboBoxChannel.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals(ResultType.Success.ToString()))
                {
                    comboBoxChannel.Items.Clear();
                    comboBoxChannel.Enabled = true;
                    if (device.SupportSunapi)
                    {
                        for (int i = 1; i <= device.Attributes.System.Limit.MaxChannel; i++)
                        {
                            comboBoxChannel.Items.Add(i);
                        }
                    }
                    else
                    {
                        comboBoxChannel.Enabled = false;
                        comboBoxChannel.Items.Add("1");
                    }
                    comboBoxChannel.SelectedIndex = 0;

                    string str = string.Format("Channel Updated.");
                    _mainform.SetWaitText(str);
                }
            }
        }

        #endregion
        #region Form and Control Event (Resize, Closing, CheckAll)

        /*************************************************************************
           function name  : splitContainerPanel1_Resize
           input          : none
           output         : none
           description    : Form resize
        ************************************************************************/
        private void SplitContainerPanel1Resize(object sender, EventArgs e)
        {
            // Stretches the list to fill Panel1 below its top offset, with the same left margin on
            // both sides. Example: Location (0,58) in a 387 by 423 panel gives a 387 by 365 list.
            Size listViewSize = listViewDevice.Size;

            listViewSize.Width = splitContainer.Panel1.Width - (listViewDevice.Location.X * 2);
            listViewSize.Height = splitContainer.Panel1.Height - listViewDevice.Location.Y;

            listViewDevice.Size = listViewSize;
        }

        private void SplitContainerPanel2Resize(object sender, EventArgs e)
        {
        }
        /*************************************************************************
           function name  : ListView_Device_ColumnClick
           input          : none
           output         : none
           description    : Select/Unselect All Devices
        ************************************************************************/
        private void ListView_Device_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Only a click on column 0, the checkbox column, toggles all rows. Other columns fall
            // through unchanged.
            if (e.Column == 0)
            {
                // Unhooks ItemChecked so that checking rows one by one does not recompute the
                // tri-state mid-loop and overwrite the value chosen here.
                listViewDevice.ItemChecked -= ListViewDeviceItemChecked;
                // Toggle rule: from AllUnchecked go to AllChecked; from AllChecked or HalfChecked
                // go to AllUnchecked.
                if (allCheckIndex == AllCheckIndex.AllUnchecked)
                {
                    allCheckIndex = AllCheckIndex.AllChecked;
                }
                else
                {
                    allCheckIndex = AllCheckIndex.AllUnchecked;
                }
                columnCheckBox.ImageIndex = Convert.ToInt32(allCheckIndex);

                foreach (ListViewItem item in listViewDevice.Items)
                {
                    item.Checked = allCheckIndex != AllCheckIndex.AllUnchecked;
                }
                listViewDevice.ItemChecked += ListViewDeviceItemChecked;
            }
        }

        #endregion
        private void ComboBoxModelNameSelectedIndexChanged(object sender, EventArgs e)
        {
            // This is a UI event, but it is guarded the same way as the device callbacks in case
            // it is ever raised from another thread.
            if (listViewDevice.InvokeRequired || groupBoxMotion.InvokeRequired || comboBoxModelName.InvokeRequired || _mainform.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs myDelegate = ComboBoxModelNameSelectedIndexChanged;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { sender, e });
            }
            else
            {
                // Resets the form for the new model: groups disabled, every AI radio set to Off,
                // the preview image disposed and any wiper timer stopped. Nothing from the
                // previous model's capabilities stays visible.
                groupBoxMotion.Enabled = false;
                groupBoxObject.Enabled = false;
                groupBoxTampering.Enabled = false;
                groupBoxDefocus.Enabled = false;
                groupBoxAux.Enabled = false;

                radioButton_BS_F_OFF.Checked = true;
                radioButton_BS_L_OFF.Checked = true;
                radioButton_BS_P_OFF.Checked = true;
                radioButton_BS_V_OFF.Checked = true;
                radioButton_OC_F_OFF.Checked = true;
                radioButton_OC_L_OFF.Checked = true;
                radioButton_OC_P_OFF.Checked = true;
                radioButton_OC_V_OFF.Checked = true;

                if (pictureBoxAux.Image != null)
                {
                    pictureBoxAux.Image.Dispose();
                    pictureBoxAux.Image = null;
                }

                if (timerAuxWorking != null)
                {
                    timerAuxWorking.Stop();
                    timerAuxWorking.Dispose();
                    timerAuxWorking = null;
                }

                // Rows are rebuilt from macList, keeping logged-in devices whose DeviceName equals
                // the chosen model text.
                listViewDevice.Items.Clear();
                RemoteDevice device = null;
                int index = 0;
                foreach (string item in macList)
                {
                    if (deviceManager.GetDevice(item, out device, FormType.VideoSetup) == ResultType.Success)
                    {
                        if (device.LoginStatus.Equals(DeviceLoginStatus.Ok) && comboBoxModelName.SelectedItem.ToString().Equals(device.DeviceName))
                        {
                            // The empty item text occupies column 0, which is why the MAC is
                            // SubItems[1] in every lookup elsewhere.
                            ListViewItem item1 = new ListViewItem("");
                            item1.Checked = true;
                            // Sub-item names MacAddress, IpAddress and Result are what
                            // UpdateResult, UpdateClearAllArea and ClearListViewItem look up by
                            // key.
                            item1.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "MacAddress", Text = device.Network.MacAddress });
                            item1.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "IpAddress", Text = device.Network.IPAddress });
                            item1.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Result", Text = "" });
                            listViewDevice.Items.Add(item1);


                            // Only the first matching device is queried. The groups, sensitivity
                            // ranges and channel list then come from that one device, and the
                            // settings are sent to every checked row of the model.
                            if (index == 0)
                            {
                                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate1 = GetEventSource;
                                device.GetEventSourcesMotion(myDelegate1);

                                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate2 = UpdateAttribute;
                                device.GetAttributeEvent(myDelegate2);

                                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate3 = UpdateTampering;
                                // The channel index passed here is the one selected before
                                // AddComboBoxChannel below repopulates the channel combo.
                                device.GetAttributeMotionDetection(myDelegate3, comboBoxChannel.SelectedIndex);

                                AddComboBoxChannel(device);
                            }
                            index++;
                        }
                    }
                }
            }
        }
        #region GridView Event (Buttons)

        /*************************************************************************
           function name  : ButtonClearAllAreaClick
           input          : none
           output         : none
           description    : Send Clear All Area to devices
        ************************************************************************/
        private void ButtonClearAllAreaClick(object sender, EventArgs e)
        {
            // Sends a clear-all-area request to every checked device. With nothing checked it
            // returns before clearing the Result column. Unlike the other batch handlers it does
            // not reset the counters or the status line.
            if (listViewDevice.CheckedItems.Count == 0)
            {
                return;
            }

            ClearListViewItem();

            RemoteDevice device;
            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                if (deviceManager.GetDevice(listViewDevice.CheckedItems[i].SubItems[1].Text, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetClearAllArea(comboBoxChannel.SelectedIndex, myDelegate);
                }
            }
        }
        /// <summary>
        /// Blanks the Result column of every row, checked or not, by sub-item key.
        /// </summary>
        private void ClearListViewItem()
        {
            for (int i = 0; i < listViewDevice.Items.Count; i++)
            {
                listViewDevice.Items[i].SubItems["Result"].Text = "";
            }

        }

        /// <summary>
        /// Shared completion callback for the batch requests. It finds the checked row whose
        /// MacAddress matches the reporting device, counts the answer as success or failure, and
        /// writes its translated text. A row unchecked before its answer arrives is not found, so
        /// that answer is neither shown nor counted.
        /// </summary>
        public void UpdateResult(RemoteDevice device, string resultMessage, object arg)
        {
            if (listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
                {
                    if (listViewDevice.CheckedItems[i].SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                    {
                        if (resultMessage.Equals(ResultType.Success.ToString()))
                        {
                            successCount++;
                        }
                        else
                        {
                            failCount++;
                        }
                        listViewDevice.CheckedItems[i].SubItems["Result"].Text = MultilingualOperation.GetTransText(resultMessage);
                        // MAC addresses are expected to be unique in the list, so the search stops
                        // at the first match.
                        break;
                    }
                }
            }
            // Example: a total of 3 with two Success answers and one failure gives "Total : 3 ,
            // Success : 2 , Fail : 1".
            toolStripState.Text = "Total : " + deviceTotalCount.ToString() + " , Success : " + successCount.ToString() + " , Fail : " + failCount.ToString();

        }

        /*************************************************************************
           function name  : ButtonMotionNondetectionAreaClick
           input          : none
           output         : none
           description    : Send Set Motion Non Detection Area to devices
        ************************************************************************/
        private void ButtonMotionNondetectionAreaClick(object sender, EventArgs e)
        {
            // Motion ON. It resets the batch counters and status line first, so the totals
            // describe only this click.
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text = "Total : " + deviceTotalCount.ToString() + " , Success : " + successCount.ToString() + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            RemoteDevice device;
            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                string macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    // Devices with the Videoanalysis2 attribute get the enable request directly.
                    // Other devices first get a clear-all-area request, and UpdateClearAllArea
                    // sends the enable only after that succeeds.
                    if (device.EventAttributes.Videoanalysis2.UseAttribute)
                    {
                        DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                        device.SetMotionNonDetectionArea("True", comboBoxChannel.SelectedIndex, myDelegate);
                    }
                    else
                    {
                        DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateClearAllArea;
                        device.SetClearAllArea(comboBoxChannel.SelectedIndex, myDelegate);
                    }
                }
            }
        }

        /// <summary>
        /// Second step of the two-step Motion ON path. On Success it sends the enable with
        /// UpdateResult as the callback, using the channel selected when this callback runs. On
        /// failure it writes only the translated text to the row. Counters change only through the
        /// second step's UpdateResult.
        /// </summary>
        public void UpdateClearAllArea(RemoteDevice device, string resultMessage, object arg)
        {
            if (listViewDevice.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateClearAllArea;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
            }
            else
            {
                if (resultMessage.Equals(ResultType.Success.ToString()))
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetMotionNonDetectionArea("True", comboBoxChannel.SelectedIndex, myDelegate);
                }
                else
                {
                    for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
                    {
                        if (listViewDevice.CheckedItems[i].SubItems["MacAddress"].Text.Equals(device.Network.MacAddress))
                        {
                            listViewDevice.CheckedItems[i].SubItems["Result"].Text = MultilingualOperation.GetTransText(resultMessage);
                            break;
                        }
                    }
                }
            }
        }

        /*************************************************************************
         function name  : ButtonDisableClick
         input          : none
         output         : none
         description    : Send Disable to devices
        ************************************************************************/
        private void ButtonDisableClick(object sender, EventArgs e)
        {
            // Motion OFF: same batch pattern, one SetMotionDetectionOff request per checked
            // device, each answered through UpdateResult.
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text = "Total : " + deviceTotalCount.ToString() + " , Success : " + successCount.ToString() + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            RemoteDevice device;
            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                if (deviceManager.GetDevice(listViewDevice.CheckedItems[i].SubItems[1].Text, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetMotionDetectionOff(comboBoxChannel.SelectedIndex, myDelegate);
                }
            }
        }
        #endregion
        #region Other Event (Form Size, Close)

        /*************************************************************************
           function name  : SetMotionDetectionForm_Resize
           input          : none
           output         : none
           description    : Form resize
        ************************************************************************/
        private void SetMotionDetectionForm_Resize(object sender, EventArgs e)
        {
            // Sizes the split container to the full client width, and to the client height minus
            // the Close button's height and vertical margins. Example: client height 451, button
            // height 23 and default margins of 3 give 451 - 23 - 3 - 3 = 422.
            Size splitSize = splitContainer.Size;
            splitSize.Height = ClientSize.Height - buttonClose.Size.Height - buttonClose.Margin.Top - buttonClose.Margin.Bottom;
            splitSize.Width = ClientSize.Width;
            splitContainer.Size = splitSize;

            // The Close button is placed against the right edge and just below the split
            // container's height. With a width of 1008, a button width of 75 and margins of 3, X
            // is 1008 - 75 - 3 - 3 = 927.
            buttonClose.Location = new Point(splitContainer.Width - buttonClose.Width - buttonClose.Margin.Left - buttonClose.Margin.Right, splitContainer.Height + splitContainer.Margin.Bottom);
        }

        /*************************************************************************
           function name  : ButtonCloseClick
           input          : none
           output         : none
           description    : Close Form
        ************************************************************************/
        private void ButtonCloseClick(object sender, EventArgs e)
        {
            // Stops and releases the wiper preview timer before closing, so no tick runs against a
            // closing form.
            if (timerAuxWorking != null)
            {
                timerAuxWorking.Stop();
                timerAuxWorking.Dispose();
                timerAuxWorking = null;
            }
            Close();
        }
        #endregion


        /// <summary>
        /// Recomputes the header's tri-state after any row's check changes. Both branches run the
        /// same logic; the first only marshals it onto the UI thread. Example: 2 of 5 checked gives
        /// HalfChecked, 5 of 5 gives AllChecked and 0 gives AllUnchecked. An empty list also gives
        /// AllUnchecked because the zero test comes before the all-checked test.
        /// </summary>
        private void ListViewDeviceItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (listViewDevice.InvokeRequired)
            {
                this.listViewDevice.Invoke(new System.Action(() =>
                {
                    int checkedCount = listViewDevice.CheckedItems.Count;
                    int itemCount = listViewDevice.Items.Count;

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
                }));
            }
            else
            {
                int checkedCount = listViewDevice.CheckedItems.Count;
                int itemCount = listViewDevice.Items.Count;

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
        }
        /// <summary>
        /// Sends a motion sensitivity value to every checked device and reports progress in the
        /// owner's wait dialog. Example with three checked rows: "(1/3)", "(2/3)" and "(3/3)
        /// Progress updated." followed by "Finished". "Finished" is written only when the last
        /// row's lookup succeeds, but the dialog is closed in every case, including when nothing is
        /// checked.
        /// </summary>
        public void SetMotion(string str)
        {
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text
                = "Total : " + deviceTotalCount.ToString()
                + " , Success : " + successCount.ToString()
                + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                RemoteDevice device;
                string macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetMotionNonDetectionArea(str, comboBoxChannel.SelectedIndex, myDelegate);

                    // string.Format is given an already concatenated string with no placeholders,
                    // so the text is used exactly as built.
                    string msg = string.Format("(" + (i + 1) + "/" + listViewDevice.CheckedItems.Count + ") Progress updated.");
                    _mainform.SetWaitText(msg);
                    if (i + 1 == listViewDevice.CheckedItems.Count)
                    {
                        _mainform.SetWaitText("Finished");
                    }

                }
            }
            _mainform.CloseWaitFormAsync();
        }

        /// <summary>
        /// Sends tampering on, off or a level to every checked device, with the same progress and
        /// wait-dialog handling as SetMotion. The value is "True", "False" or a level such as "37",
        /// depending on the caller.
        /// </summary>
        public void SetTampering(string str)
        {
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text
                = "Total : " + deviceTotalCount.ToString()
                + " , Success : " + successCount.ToString()
                + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                RemoteDevice device;
                string macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetTampering(str, comboBoxChannel.SelectedIndex, myDelegate);

                    string msg = string.Format("(" + (i + 1) + "/" + listViewDevice.CheckedItems.Count + ") Progress updated.");
                    _mainform.SetWaitText(msg);
                    if (i + 1 == listViewDevice.CheckedItems.Count)
                    {
                        _mainform.SetWaitText("Finished");
                    }
                }
            }
            _mainform.CloseWaitFormAsync();
        }

        /// <summary>
        /// Defocus counterpart of SetTampering. It sends "True", "False" or a level, but reports no
        /// progress and does not touch the wait dialog.
        /// </summary>
        public void SetDefocus(string str)
        {
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text
                = "Total : " + deviceTotalCount.ToString()
                + " , Success : " + successCount.ToString()
                + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                RemoteDevice device;
                string macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetDefocus(str, comboBoxChannel.SelectedIndex, myDelegate);
                }
            }
        }

        /// <summary>
        /// Sends a wiper command to every checked device. On the first device found while no run is
        /// active, it also starts the preview refresh. The timer ticks every 250 ms and stops after
        /// its 73rd tick, about 18 seconds. onoff.ToString() sends "True" or "False".
        /// </summary>
        public void SetWiperOn(bool onoff)
        {
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text
                = "Total : " + deviceTotalCount.ToString()
                + " , Success : " + successCount.ToString()
                + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                RemoteDevice device;
                string macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    if (timerAuxWorking == null)
                    {
                        // Set before the first tick so that tick is allowed to request a frame.
                        imgUpdated = true;
                        // Created inside the components container, so disposing the form also
                        // disposes a timer that is still running.
                        timerAuxWorking = new Timer(components);
                        timerAuxWorking.Interval = 250;
                        timerCount = 0;
                        timerAuxWorking.Tick += new EventHandler(timerWorking_Tick);
                        timerAuxWorking.Start();

                        // Shows whatever preview file already exists for this device straight
                        // away; the empty message and null argument are not read by
                        // UpdateJpegImage.
                        UpdateJpegImage(device, "", null);
                    }
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetAuxWiper(onoff.ToString(), comboBoxChannel.SelectedIndex, myDelegate);
                    // The wiper button stays disabled until the timer's final tick re-enables it,
                    // which blocks overlapping runs from the UI.
                    buttonWiperOn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Heater command: one SetAuxHeater request per checked device, counted through
        /// UpdateResult, with no preview refresh.
        /// </summary>
        public void SetHeatOn()
        {
            deviceTotalCount = listViewDevice.CheckedItems.Count;
            successCount = failCount = 0;
            toolStripState.Text
                = "Total : " + deviceTotalCount.ToString()
                + " , Success : " + successCount.ToString()
                + " , Fail : " + failCount.ToString();

            ClearListViewItem();

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                RemoteDevice device;
                string macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {

                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetAuxHeater(comboBoxChannel.SelectedIndex, myDelegate);
                }
            }
        }

        /// <summary>
        /// Drives the wiper preview. Past 72 ticks it ends the run and re-enables the wiper button.
        /// Otherwise it makes sure a row is selected, then requests a fresh JPEG if the previous
        /// one has been handled.
        /// </summary>
        private void timerWorking_Tick(object sender, EventArgs e)
        {
            timerCount++;
            if (timerCount > 72)
            {
                timerAuxWorking.Stop();
                timerAuxWorking.Dispose();
                timerAuxWorking = null;
                buttonWiperOn.Enabled = true;
            }
            else
            {
                if (listViewDevice.SelectedItems.Count == 0)
                {
                    // Selecting row 0 raises listViewDevice_ItemSelectionChanged. While the timer
                    // exists, that handler only clears the picture box and does not request a
                    // frame itself.
                    listViewDevice.Items[0].Selected = true;
                }
                if (imgUpdated)
                {
                    // Cleared before the request, so ticks that arrive while the reply is pending
                    // skip the request. If the device lookup fails or the device is not SUNAPI,
                    // nothing sets the flag back, and no more frames are requested during this
                    // run.
                    imgUpdated = false;
                    for (int i = 0; i < listViewDevice.SelectedItems.Count; i++)
                    {
                        RemoteDevice device;
                        // MultiSelect is off, so at most one row is selected and index 0 is that
                        // row.
                        if (deviceManager.GetDevice(listViewDevice.SelectedItems[0].SubItems[1].Text, out device, FormType.Advance) == ResultType.Success)
                        {
                            if (device.SupportSunapi)
                            {
                                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateJpegImage;
                                device.GetJpegImage(0, myDelegate);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the preview image stored on disk for this device. The image is loaded only while
        /// the Water Remove group is enabled; otherwise the call just re-arms imgUpdated. Any
        /// exception is swallowed, which leaves imgUpdated false.
        /// </summary>
        public void UpdateJpegImage(RemoteDevice device, string resultMessage, object arg)
        {
            if (groupBoxAux.InvokeRequired || pictureBoxAux.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateJpegImage;
                // Returns after marshalling, so the file is read only once, on the UI thread.
                listViewDevice.Parent.Invoke(myDelegate, new object[] { device, resultMessage, arg });
                return;
            }

            // The file path is derived from the device name and IP by the shared DataDefine helper
            // with fixed arguments; it must match the path under which the image file is saved.
            string fileName = Common.DataDefine.GetImageFileName("Login OK", Telerik.WinControls.UI.ListViewType.ListView, device.DeviceName, device.Network.IPAddress, 0, false);

            try
            {
                if (File.Exists(fileName))
                {
                    if (groupBoxAux.Enabled == true)
                    {
                        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                        // The previous image is disposed before it is replaced, so its GDI+ handle
                        // does not leak over many ticks.
                        if (pictureBoxAux.Image != null) pictureBoxAux.Image.Dispose();
                        using (Image img = Image.FromStream(fs))
                        {
                            // GDI+ needs the source stream open for as long as an image made by
                            // FromStream lives. Copying into a new Bitmap detaches the shown
                            // image, so the stream and the temporary image can be closed right
                            // away.
                            pictureBoxAux.Image = new Bitmap(img);
                        }
                        fs.Close();
                    }
                }
                // Set even when the file does not exist yet, so the next tick asks the device
                // again.
                imgUpdated = true;
            }
            catch (System.Exception)
            {
            }
        }

        private void buttonTamperingEnable_Click(object sender, EventArgs e)
        {

            // The wait dialog opened here is updated and closed by SetTampering.
            _mainform.ShowWaitForm("Send to set up tampering.");

            SetTampering("True");
        }

        private void buttonTamperingDisable_Click(object sender, EventArgs e)
        {
            _mainform.ShowWaitForm("Send to set up tampering.");
            SetTampering("False");
        }

        /// <summary>
        /// Ignores the null selection that Items.Clear causes and the "Select" placeholder. Any
        /// real choice, for example 37, is sent at once as the string "37".
        /// </summary>
        private void comboBoxTampering_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTampering.SelectedItem == null || comboBoxTampering.SelectedItem.ToString() == "Select")
            {
                return;
            }
            SetTampering(comboBoxTampering.SelectedItem.ToString());
        }

        /// <summary>
        /// Defocus ON sends "True"; no wait dialog is shown for defocus.
        /// </summary>
        private void buttonDefocusEnable_Click(object sender, EventArgs e)
        {
            SetDefocus("True");
        }

        private void buttonDefocusDisable_Click(object sender, EventArgs e)
        {
            SetDefocus("False");
        }

        /// <summary>
        /// Same filtering as the tampering combo: null or "Select" sends nothing.
        /// </summary>
        private void comboBoxDefocus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxDefocus.SelectedItem == null) return;
            if (comboBoxDefocus.SelectedItem.ToString() == "Select") return;
            SetDefocus(comboBoxDefocus.SelectedItem.ToString());
        }

        /// <summary>
        /// Same filtering as the other sensitivity combos; a real value goes to SetMotion, which
        /// also closes the owner's wait dialog.
        /// </summary>
        private void comboBoxSensitivity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxSensitivity.SelectedItem == null || comboBoxSensitivity.SelectedItem.ToString() == "Select")
            {
                return;
            }
            SetMotion(comboBoxSensitivity.SelectedItem.ToString());
        }



        /// <summary>
        /// The button only ever turns the wiper on.
        /// </summary>
        private void buttonWiperOn_Click(object sender, EventArgs e)
        {
            SetWiperOn(true);
        }

        private void buttonHeaterOn_Click(object sender, EventArgs e)
        {
            SetHeatOn();
        }

        private void buttonVibOn_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// A selection change clears the preview. When no wiper run is active and the Water Remove
        /// group is enabled, it also asks the newly selected device for a frame. The event fires
        /// for both deselection and selection; only the selection finds a selected row.
        /// </summary>
        private void listViewDevice_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (pictureBoxAux.Image != null)
            {
                pictureBoxAux.Image.Dispose();
                pictureBoxAux.Image = null;
            }

            if (timerAuxWorking == null)
            {
                if (groupBoxAux.Enabled == true)
                {
                    for (int i = 0; i < listViewDevice.SelectedItems.Count; i++)
                    {
                        RemoteDevice device;
                        if (deviceManager.GetDevice(listViewDevice.SelectedItems[0].SubItems[1].Text, out device, FormType.Advance) == ResultType.Success)
                        {
                            if (device.SupportSunapi)
                            {
                                DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateJpegImage;
                                device.GetJpegImage(0, myDelegate);
                            }
                        }
                    }
                }
            }
        }

        private void checkBoxObjedtDetction_CheckedChanged(object sender, EventArgs e)
        {


        }

        private void checkBoxBestShot_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends the object classification choice to every checked device. Only the checked rows'
        /// Result cells are blanked, and the counters and status line are left as they were. Types
        /// are joined in the fixed order Person, Vehicle, Face, LicensePlate, and the trailing
        /// comma is cut.
        /// </summary>
        private void button_apply_object_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                listViewDevice.CheckedItems[i].SubItems["Result"].Text = "";
            }


            RemoteDevice device;
            string macAddress;

            string objectTypes = "";
            objectTypes += radioButton_OC_P_ON.Checked ? "Person," : "";
            objectTypes += radioButton_OC_V_ON.Checked ? "Vehicle," : "";
            objectTypes += radioButton_OC_F_ON.Checked ? "Face," : "";
            objectTypes += radioButton_OC_L_ON.Checked ? "LicensePlate," : "";
            // Example: Person and Face on gives "Person,Face,", trimmed to "Person,Face". All four
            // off sends an empty string.
            if (objectTypes.Length != 0)
            {
                objectTypes = objectTypes.Substring(0, objectTypes.Length - 1);
            }

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetObjectDection(comboBoxChannel.SelectedIndex, objectTypes, myDelegate);
                }
            }
        }
            /// <summary>
            /// Best shot counterpart of button_apply_object_Click: same clearing, the same list
            /// built from the best shot radios, and one SetBestShot request per checked device.
            /// </summary>
            private void button_apply_bestshot_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                listViewDevice.CheckedItems[i].SubItems["Result"].Text = "";
            }


            RemoteDevice device;
            string macAddress;

            string objectTypes = "";
            objectTypes += radioButton_BS_P_ON.Checked ? "Person," : "";
            objectTypes += radioButton_BS_V_ON.Checked ? "Vehicle," : "";
            objectTypes += radioButton_BS_F_ON.Checked ? "Face," : "";
            objectTypes += radioButton_BS_L_ON.Checked ? "LicensePlate," : "";
            // Example: only Vehicle on gives "Vehicle," trimmed to "Vehicle".
            if (objectTypes.Length != 0)
            {
                objectTypes = objectTypes.Substring(0, objectTypes.Length - 1);
            }

            for (int i = 0; i < listViewDevice.CheckedItems.Count; i++)
            {
                macAddress = listViewDevice.CheckedItems[i].SubItems[1].Text;
                if (deviceManager.GetDevice(macAddress, out device, FormType.Advance) == ResultType.Success)
                {
                    DelegateCallback3RemoteDeviceAndStringAndObject myDelegate = UpdateResult;
                    device.SetBestShot(comboBoxChannel.SelectedIndex, objectTypes, myDelegate);
                }
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape reaches this handler even while a child control
        /// has focus.
        /// </summary>
        private void SetMotionDetectionForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if the pressed key is the Escape key.
            if (e.KeyCode == Keys.Escape)
            {
                // Close the form.
                this.Close();
            }
        }
        /// <summary>
        /// Re-decides each group's enabled state for the newly selected channel, using the first
        /// row's device as the source of capabilities. A group is enabled only if its feature is in
        /// use and its channel list contains the zero-based index as a string. The AI group also
        /// needs at least one object type. Unlike UpdateEventSources, this handler can also disable
        /// groups; it leaves the sensitivity combos as they are.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewDevice.InvokeRequired || comboBoxChannel.InvokeRequired || groupBoxMotion.InvokeRequired || groupBoxTampering.InvokeRequired || groupBoxDefocus.InvokeRequired
                || groupBoxObject.InvokeRequired)
            {
                DelegateCallback2ObjectAndEventArgs myDelegate = comboBoxChannel_SelectedIndexChanged;
                listViewDevice.Parent.Invoke(myDelegate, new object[] { sender, e });
                return;
            }


            // With an empty list there is no device to consult, so the groups keep their current
            // state.
            if (listViewDevice.Items.Count > 0)
            {
                RemoteDevice device;
                deviceManager.GetDevice(listViewDevice.Items[0].SubItems[1].Text, out device, FormType.All);
                if (device.EventAttributes.Videoanalysis.UseAttribute)
                {
                    if (device.EventAttributes.Videoanalysis.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                    {
                        groupBoxMotion.Enabled = true;
                    }
                    else
                    {
                        groupBoxMotion.Enabled = false;
                    }
                }
                else
                {
                    groupBoxMotion.Enabled = false;
                }

                if (device.EventAttributes.Tamperingdetection.UseAttribute)
                {
                    if (device.EventAttributes.Tamperingdetection.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                    {
                        groupBoxTampering.Enabled = true;
                    }
                    else
                    {
                        groupBoxTampering.Enabled = false;
                    }
                }
                else
                {
                    groupBoxTampering.Enabled = false;
                }

                if (device.EventAttributes.Defocusdetection.UseAttribute)
                {
                    if (device.EventAttributes.Defocusdetection.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                    {
                        groupBoxDefocus.Enabled = true;
                    }
                    else
                    {
                        groupBoxDefocus.Enabled = false;
                    }
                }
                else
                {
                    groupBoxDefocus.Enabled = false;
                }

                if (device.EventAttributes.Objectdetection.UseAttribute)
                {
                    if (device.EventAttributes.Objectdetection.ObjectTypes.Count > 0)
                    {
                        if (device.EventAttributes.Objectdetection.AbleChannel.Contains(comboBoxChannel.SelectedIndex.ToString()))
                        {
                            groupBoxObject.Enabled = true;
                        }
                        else
                        {
                            groupBoxObject.Enabled = false;
                        }
                    }
                    else
                    {
                        groupBoxObject.Enabled = false;
                    }
                }
                else
                {
                    groupBoxObject.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Repeats the wait-dialog update and close from the end of the constructor.
        /// </summary>
        private void SetMotionDetectionForm_Shown(object sender, EventArgs e)
        {
            string str = string.Format("Form Loaded");
            _mainform.SetWaitText(str);
            _mainform.CloseWaitFormAsync();
        }
    }
}
