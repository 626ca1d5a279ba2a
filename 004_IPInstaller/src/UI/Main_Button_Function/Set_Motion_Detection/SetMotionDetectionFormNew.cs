/*
 * Sets up a Windows Forms dialog for applying detection settings to several devices, identified by
 * the MAC strings the caller passes in. The constructor keeps that MAC list and copies the
 * WaterRemove_Type enum names into a string list. It then runs its setup steps in a fixed order
 * inside one try block: translation, grid columns, the model combo box, the grid rows for the
 * selected model, and getInfomation. AddComboBoxModelName must run before GetGridViewDevice,
 * because the latter's argument is read from the combo box's selection. Alongside the controls,
 * the fields hold success and failure counters, the aux type string, rebuild and detail flags, and
 * previousChannel, which starts at -2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IP_Installer.Device;
using IP_Installer.Common;
using IP_Installer.UI.Custom;
using IP_Installer.Dialog;
using IP_Installer.Utility;
using IP_Installer.MultiLanguage;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        /// <summary>
        /// DeviceManagerSingleton 클래스 인스턴스 
        /// </summary>
        private DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        /// <summary>
        /// 채널 선택을 위한 체크박스 리스트
        /// </summary>
        private List<CheckBox> detailCheckBoxList = new List<CheckBox>();

        /// <summary>
        /// 체크박스 리스트 접근시 스레드 동기화를 위한 Lock 객체
        /// </summary>
        private readonly object objectLock = new object();

        /// <summary>
        /// 미리보기 채널 변수
        /// </summary>
        private int previousChannel = -2;

        /// <summary>
        /// Motion Detection을 실행하는 장치의 MAC 리스트
        /// </summary>
        private List<string> macList;

        /// <summary>
        /// Motion Detection을 실행하려는 장치의 갯수
        /// </summary>
        private int totalCount;

        /// <summary>
        /// Motion Detection이 성공한 장치의 갯수
        /// </summary>
        private int successCount;

        /// <summary>
        /// Motion Detection이 실패한 장치의 갯수
        /// </summary>
        private int failCount;

        /// <summary>
        /// Auxiliary 타입(Motion / Tampring / Defocus)
        /// </summary>
        private string executeAuxType = "";

        //그리드뷰 재조립 필요 유무
        private bool renewComponent;

        //디테일 정보 입력 여부
        private bool detailExecute;

        //Detection 데이터 관련 변수
        private DetectionData detectionData;
        /// <summary>
        /// Data holders kept next to detectionData, one field per kind, none set in the
        /// constructor. Two of them share the WiseAIBestShotData type, so that one type backs two
        /// separate fields.
        /// </summary>
        private ObjectDetectionData objectDetectionData;
        private WiseAIObjectData wiseAIObjectData;
        private WiseAIBestShotData wiseAIBestShotData;
        private WiseAIBestShotData wiseAIBestShotAttributesData;

        /// <summary>
        /// Filled once in the constructor with the WaterRemove_Type names in Enum.GetNames order,
        /// which sorts by underlying value, so a position in this list follows that value order.
        /// </summary>
        private List<string> WaterRemove_TypeList = new List<string>();

        // Label_ModelInfo 텍스트가 변경되는지 확인
        private string previousSelection;

        // ModelName 텍스트가 변경되는지 확인
        private string previousModelName;

        //AUX Working Timer
        private Timer timerAuxWorking;
        /// <summary>
        /// Paired with timerAuxWorking. It has no initializer and is not set in the constructor, so
        /// it starts at zero.
        /// </summary>
        private int timerCount;

        /// <summary>
        /// These control fields have no initializers, so each stays null until assigned. The
        /// constructor reads comboBoxModelName and splitContainer only after InitializeComponent
        /// has returned.
        /// </summary>
        private IContainer components;
        private SplitContainer splitContainer;
        private Label Label_ModelInfo;
        private ComboBox comboBoxModelName;
        private ImageList imageList;
        private ImageList imageListCheckBox;
        private Button buttonClose;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripState;
        private Label labelChannel;
        private ComboBox comboBoxChannel;
        private Button buttonApply;
        private TabControl tabControl1;
        private Panel gridviewPanel;
        /// <summary>
        /// Telerik grid. The constructor calls InitGridViewColumn before GetGridViewDevice, so
        /// column setup comes before device rows are requested.
        /// </summary>
        private RadGridView GridView;
        private TabPage TabPageMotion;
        private TabPage TabPageTampering;
        private TabPage TabPageDefocus;
        private TabPage TabPageObject;
        private GroupBox groupBoxMotion;
        private Label labelSensitivity;
        private Panel motionPanel;
        private Label labelMotion;
        private RadioButton motionDisable;
        private RadioButton motionEnable;
        private Label labelSupportVersion;
        private Label labelSetupMotionDetection;
        /// <summary>
        /// Sensitivity and duration settings each use a Telerik RadTrackBar next to a TextBox, and
        /// the pattern repeats for the motion, tampering, defocus and object groups declared below.
        /// </summary>
        private RadTrackBar motionSensTrackBar;
        private GroupBox groupBoxTampering;
        private Panel panel1;
        private Label labelTampering;
        private RadioButton tamperingDisable;
        private RadioButton tamperingEnable;
        private GroupBox groupBoxDefocus;
        private Panel panel2;
        private Label labelDefocus;
        private RadioButton defocusDisable;
        private RadioButton defocusEnable;
        private Panel motionSensPanel;
        private TextBox motionSensTextBox;
        private ComboBox motionComboBox;
        private Panel panel3;
        private ComboBox tamperingComboBox;
        private Label labelSensitivity2;
        private Panel panel4;
        private Label labelSensitivity3;
        private Panel motionTrackPanel;
        private Panel tamperingTrackPanel;
        private RadTrackBar tamperingSensTrackBar;
        private TextBox tamperingSensTextBox;
        private Panel panel6;
        private RadTrackBar defocusSensTrackBar;
        private TextBox defocusSensTextBox;
        private GroupBox groupBoxObject;
        private Panel panel8;
        private Label labelObject;
        private RadioButton objectDisable;
        private RadioButton objectEnable;
        private GroupBox objTypeGroupBox;
        private TabPage TabPageWiseAIObject;
        private GroupBox groupBoxWiseAIObject;
        private GroupBox wiseAIobjTypeGroupBox;
        private Panel panel5;
        private Label labelWiseAIObject;
        private RadioButton wiseAIobjectDisable;
        private RadioButton wiseAIobjectEnable;
        private TabPage TabPageWiseAIBestShot;
        private GroupBox groupBoxWiseAIBestShot;
        private GroupBox wiseAIBestShotObjTypeGroupBox;
        private Panel panel7;
        private Label labelWiseAIBestShot;
        private RadioButton wiseAIbestShotDisable;
        private RadioButton wiseAIbestShotEnable;
        private TabPage TabPageDetectionShot;
        private GroupBox groupBoxDetectionShot;
        private GroupBox detectionShotGroupBox;
        private TabPage TabPageWater;
        private GroupBox groupBoxWaterRemove;
        private Button refreshButton;
        private PictureBox pictureBoxAux;
        private Label labelPreview;
        private ComboBox previewComboBox;
        private Button buttonPreview;
        private Button scaleButton;
        private ImageList imageList1;
        private Panel motionDurationpanel;
        private Panel panel10;
        private RadTrackBar motionDurationTrackBar;
        private TextBox motionDurationTextBox;
        private Label labelDuration;
        private Panel tamperingDurationpanel;
        private Panel panel12;
        private RadTrackBar tamperingDurationTrackBar;
        private TextBox tamperingDurationTextBox;
        private Label labelDuration2;
        private Panel defocusDurationpanel;
        private Panel panel14;
        private RadTrackBar defocusDurationTrackBar;
        private TextBox defocusDurationTextBox;
        private Label labelDuration3;
        private Panel objectDurationpanel;
        private Panel panel16;
        private RadTrackBar objectDurationTrackBar;
        private TextBox objectDurationTextBox;
        private Label labelDuration4;
        private Panel darkImagePanel;
        private Label labelDarkImage;
        private CheckBox checkBoxDarkImage;
        private Panel AutoSimpleFocusPanel;
        private CheckBox checkBoxSimpleFocus;
        private Label labelAutoSimpleFocus;
        private GroupBox wiseAIBestShotAttributesGroupBox;

        //Initialize 함수
        public SetMotionDetectionFormNew(List<string> macList, MainForm mainform)
        {
            // Must run first, since the setup calls below read control fields such as
            // comboBoxModelName and splitContainer.
            InitializeComponent();

            //MAC 목록 저장
            this.macList = macList;

            //WaterRemove 타입 목록 저장
            foreach (string wateType in Enum.GetNames(typeof(WaterRemove_Type)))
            {
                // This loop sits outside the try block, so an exception here is not caught by the
                // message box handler below. If the enum has no members, the list stays empty.
                WaterRemove_TypeList.Add(wateType);
            }

            // One try covers every setup step. If any step throws, the later steps are skipped,
            // the error text is shown, and construction still completes with whatever was already
            // set up.
            try
            {
                //폼 언어 번역
                TranslateFormLanguage();
                //GridView 동적 컬럼 추가
                InitGridViewColumn();
                //상단의 MAC 별 Comboxbox Device 목록 추가
                AddComboBoxModelName(macList);
                // SelectedItem is null when nothing is selected, so an empty string is passed
                // instead of calling ToString on null. The second argument is always true here.
                GetGridViewDevice(comboBoxModelName.SelectedItem == null ? "" : comboBoxModelName.SelectedItem.ToString(), true);
                // Reached only if translation, column setup, combo box filling and the grid
                // request all completed without throwing.
                getInfomation();
                // With Panel2 fixed, resizing the form changes only Panel1's size. This line is
                // also skipped if any earlier step throws.
                splitContainer.FixedPanel = FixedPanel.Panel2;
            }
            catch (Exception ex)
            {
                // The exception message is the body and the translated "Fail" text is the caption.
                // Nothing is rethrown, so the caller still gets a form after a failed setup.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
