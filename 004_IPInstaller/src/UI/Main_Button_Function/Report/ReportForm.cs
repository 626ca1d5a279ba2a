/*
 * Lets the user tick report items and pick Excel, CSV or the viewer, then starts a new ReportKD
 * run over the given MAC list and tracks it in a grid and status strip. Start and Stop switch each
 * other's enabled state through NotifyControlStatus, and ReportKD reports per-device progress to
 * NotifyProgress. SelectedItems adds the flags that the ticked items depend on before the run
 * begins. Closing the form goes through the Stop path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Report
{
    /// <summary>
    /// Collects the chosen report items from the devices through ReportKD, showing each device's
    /// progress, and writes them to an Excel or CSV file or shows them in the report viewer.
    /// </summary>
    public partial class ReportForm : Form
    {
        /// <summary>
        /// The items offered for ticking, in list order; each is added checked, so a fresh form
        /// reports everything.
        /// </summary>
        private static readonly EnumReportActivate[] Items =
        {
            EnumReportActivate.Profile, EnumReportActivate.ProfilePolicy, EnumReportActivate.MotionDetection, EnumReportActivate.TamperingDetection,
            EnumReportActivate.ObjectDetection, EnumReportActivate.PeopleCounting, EnumReportActivate.NetworkDisconnection, EnumReportActivate.QueueManage,
            EnumReportActivate.Heatmap, EnumReportActivate.SystemTime, EnumReportActivate.Image, EnumReportActivate.SSL, EnumReportActivate.TLS,
            EnumReportActivate.WiseStream, EnumReportActivate.Cret802dot1x, EnumReportActivate.DNS, EnumReportActivate.OpenSDK,
            EnumReportActivate.WiseAIObjectDetection, EnumReportActivate.WiseAIBestShot
        };

        private readonly List<string> _macList;
        /// <summary>
        /// Passed unchanged to each ReportKD run.
        /// </summary>
        private readonly Dictionary<string, bool> _visibleColumns;
        /// <summary>
        /// The latest run; null until Start is first pressed, and replaced by each later Start.
        /// </summary>
        private ReportKD _report;

        public ReportForm(List<string> macList, Dictionary<string, bool> visibleDic)
        {
            InitializeComponent();
            TranslateFormLanguage();
            _macList = macList;
            _visibleColumns = visibleDic;
            foreach (EnumReportActivate item in Items)
            {
                checkedListBoxItem.Items.Add(item, true);
            }
            DeviceResultGrid.Init(radGridViewDevice, false);
            DeviceResultGrid.Fill(radGridViewDevice, macList);
            toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice);
            // Start enabled and Stop disabled, before any run exists.
            NotifyControlStatus(true);
        }

        private void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Report");
            radioExcel.Text = "Excel";
            radioCsv.Text = "CSV";
            radioViewer.Text = MultilingualOperation.GetTransText("Viewer");
            checkBoxHighRes.Text = MultilingualOperation.GetTransText("High resolution image");
            buttonStart.Text = MultilingualOperation.GetTransText("Start");
            buttonStop.Text = MultilingualOperation.GetTransText("Stop");
        }

        /// <summary>
        /// ReportKD reports each device's progress here ("0%" .. "Success", or an error).
        /// </summary>
        public void NotifyProgress(RemoteDevice device, string status, object arg)
        {
            DeviceResultGrid.SetResult(radGridViewDevice, toolStripState, device, status);
        }

        public void NotifyControlStatus(bool enable)
        {
            // Both flags are set together, so Start and Stop are never enabled at once.
            DeviceResultGrid.Post(this, () =>
            {
                buttonStart.Enabled = enable;
                buttonStop.Enabled = !enable;
            });
        }

        /// <summary>
        /// The WiseAI items need the app list and their options; motion needs the event
        /// attributes first.
        /// </summary>
        private EnumReportActivate SelectedItems()
        {
            // ORs every ticked flag into one value, starting from None, so an empty selection
            // gives None.
            EnumReportActivate activate = checkedListBoxItem.CheckedItems.Cast<EnumReportActivate>().Aggregate(EnumReportActivate.None, (all, item) => all | item);
            if ((activate & EnumReportActivate.MotionDetection) != 0)
            {
                activate |= EnumReportActivate.Videoanalysis2Check;
            }
            if ((activate & EnumReportActivate.Image) != 0)
            {
                activate |= EnumReportActivate.ImageEnd;
            }
            if ((activate & EnumReportActivate.WiseAIObjectDetection) != 0)
            {
                activate |= EnumReportActivate.OpenSDK | EnumReportActivate.WiseAIObjectDetectionOptions;
            }
            // Example: ticking only WiseAIBestShot yields WiseAIBestShot | OpenSDK |
            // WiseAIBestShotOptions; these are added even if OpenSDK itself was left unticked.
            if ((activate & EnumReportActivate.WiseAIBestShot) != 0)
            {
                activate |= EnumReportActivate.OpenSDK | EnumReportActivate.WiseAIBestShotOptions;
            }
            return activate;
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // Viewer mode passes the fixed name "Viewer" instead of a path and skips the dialog.
            string fileName = "Viewer";
            if (!radioViewer.Checked)
            {
                using (var dialog = new SaveFileDialog())
                {
                    dialog.Filter = radioExcel.Checked ? "Excel (*.xlsx)|*.xlsx" : "CSV (*.csv)|*.csv";
                    // The default name is stamped with the current local time, to the second.
                    dialog.FileName = "Report_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
                    // Cancelling the dialog returns before the buttons change or a run is created.
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    fileName = dialog.FileName;
                }
            }
            // The buttons are switched before the run starts; Stop or closing the form restores
            // them.
            NotifyControlStatus(false);
            _report = new ReportKD(this, _macList, SelectedItems(), fileName, checkBoxHighRes.Checked, _visibleColumns);
            // Each run's events show the grid's count plus the translated message in the status
            // strip.
            _report.EventHappened += message => toolStripState.Text = DeviceResultGrid.Count(radGridViewDevice) + " - " + MultilingualOperation.GetTransText(message);
            _report.InitReportKD();
            _report.GatherInformation();
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Stop can also be pressed before any run has started; then only the buttons are
            // reset.
            if (_report != null)
            {
                _report.Stop();
            }
            NotifyControlStatus(true);
        }

        private void ReportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form calls Stop on the current run, if any, and resets the buttons.
            buttonStop_Click(sender, e);
        }
    }
}
