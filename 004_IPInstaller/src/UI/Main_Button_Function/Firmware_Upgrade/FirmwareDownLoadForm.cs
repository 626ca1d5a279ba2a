/*
 * Lists the firmware entries held by FtpManager in a Telerik grid, one row per entry, and
 * downloads the checked ones into the folder taken from the user settings. The constructor builds
 * the rows and adds a filter on the zero-width Select Device column, so only the models passed in
 * are shown until the full-list box is ticked. A download run locks the check column, and then
 * StartFirmwareDownload and NotifyDownload take turns: each pass starts at most one transfer, and
 * the progress callback calls it again when that transfer reports done or failed. The run ends
 * when a pass finds every checked row finished, which unlocks the column and both download
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using IP_Installer.userControl;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Firmware_Upgrade
{
    public partial class FirmwareDownLoadForm : Form
    {
        /// <summary>
        /// Shared singleton whose FwInfoList feeds the grid; each download request goes to its
        /// GetFirmware together with NotifyDownload as the progress callback.
        /// </summary>
        readonly FtpManager ftpManager = FtpManager.Instance;
        /// <summary>
        /// Only queried through IsExistModel, to fill the Search Device column.
        /// </summary>
        readonly DeviceManagerSingleton deviceManager = DeviceManagerSingleton.Instance;

        public FirmwareDownLoadForm(Form parentForm, List<string> modelList)
        {
            InitializeComponent();
            try
            {
                // Telerik view 수정사항
                radGViewDownloadList.EnableFiltering = true; // Grid View 필터링기능 (사용)
                radGViewDownloadList.MasterTemplate.ShowHeaderCellButtons = true; // Grid View Filter 버튼 표현 (사용)
                radGViewDownloadList.MasterTemplate.ShowFilteringRow = false; // Grid View 상단 필터링 

                // Each time the form opens, forced re-download starts switched off.
                checkBoxSameDownload.Checked = false;
                // Called before MakeGridViewDevice, which reads FtpManager.Instance.FwInfoList.
                ftpManager.GetFwInfo();
                // Must be set before the grid is built, because IsExistFile checks each entry
                // against textBoxPath.Text; the box is read-only, so the path is only set here.
                textBoxPath.Text = Program.GUserInfo.FwFilePath;
                
                MakeGridViewDevice(modelList);
                TranslateFormLanguage();

                
            }
            catch (Exception ex)
            {
                // Any failure while loading is shown here, including a file name too short for
                // MakeGridViewDevice; the constructor still finishes with whatever rows were added
                // so far.
                MessageBox.Show(ex.Message, MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Sits after the try block, so the parent's cursor is reset whether loading succeeded
            // or not.
            parentForm.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Gathers the distinct Folder values of FwInfoList after a leading "All", skipping null
        /// entries, and fills comboBoxType in that order, so index 0 is always "All". Folders A, B,
        /// A give All, A, B.
        /// </summary>
        private void MakeFilterType()
        {
            var iterator = FtpManager.Instance.FwInfoList.GetEnumerator();
            var listFolder = new List<string> {"All"};

            while (iterator.MoveNext())
            {
                var info = iterator.Current.Value;
                if (info != null)
                {
                    if (!listFolder.Contains(info.Folder))
                    {
                        listFolder.Add(info.Folder);
                    }
                }
            }

            comboBoxType.Items.Clear();
            foreach (var folder in listFolder.ToList())
            {
                comboBoxType.Items.Add(folder);
            }
            comboBoxType.SelectedIndex = 0;
        }
        
        /// <summary>
        /// Adds one row per FwInfoList entry. Each row shows whether its model is a known device
        /// and whether its file already sits under the download path, and it is flagged when the
        /// caller passed that model in.
        /// </summary>
        private void MakeGridViewDevice(List<string> modelList)
        {
            var iterator = FtpManager.Instance.FwInfoList.GetEnumerator();
            var isFindDevice = false;
            var isExistFile = false;
            var isExistSeries = false;
            var nRow = 0;

            while (iterator.MoveNext())
            {
                // Entries stored under an empty key get no row.
                if (iterator.Current.Key.Equals(""))
                {
                    continue;
                }
                var info = iterator.Current.Value;
                if (info != null)
                {
                    // Drops the last four characters, so "X100.zip" becomes "X100"; a name shorter
                    // than four characters makes Remove throw, and the constructor's catch reports
                    // it.
                    var fileName = info.FileName.Remove(info.FileName.Length - 4);
                    isExistSeries = deviceManager.IsExistModel(info.Model);
                    isExistFile = FwFileManager.Instance.IsExistFile(textBoxPath.Text, info.Series, fileName, info.Extension, info.Vesion);
                    // True only for models the caller passed in; this ends up in hidden cell 8,
                    // which the filter below reads.
                    var isSelect = modelList.Contains(info.Model);

                    MakeItem(info.Model, info.Folder, fileName, info.Series, isExistSeries, isExistFile, 1, isSelect);
                    nRow++;
                }
            }

            // Telerik View 레이아웃
            var descriptor = new FilterDescriptor();
            // Cell 8 holds a bool whose text is "True" or "False", so Contains "Tr" keeps the rows
            // of the passed-in models and hides the rest. chkViewAll_CheckedChanged removes and
            // re-adds this same descriptor by property name, so the two must stay in step.
            descriptor.PropertyName = "columnSelectDevice";
            descriptor.Operator = FilterOperator.Contains;
            descriptor.Value = "Tr";
            descriptor.IsFilterEditor = true;

            radGViewDownloadList.FilterDescriptors.Add(descriptor);
            radGViewDownloadList.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill; // 사이즈 자동 조절

        }

        /// <summary>
        /// Cell indexes follow the designer's column order: 0 select, 1 model, 2 type, 3 series, 4
        /// file name, 5 search device, 6 exist FW, 7 status progress, 8 select device. Reordering
        /// the columns there means changing these indexes.
        /// </summary>
        private void MakeItem(string model, string type, string fileName, string series, bool search, bool exist, Int32 row, bool isSelet)
        {
            // Telerik View 수정사항
            var rowInfo = new GridViewDataRowInfo(radGViewDownloadList.MasterView);
            rowInfo.AllowResize = false;

            // 순서대로 컬럼 변경
            if (rowInfo.Cells[0] != null)
            {
                rowInfo.Cells[0].Value = false;
                // An editable select cell means no download run is active; ButtonCancelClick reads
                // ReadOnly as that flag.
                rowInfo.Cells[0].ReadOnly = false;
            }
            if (rowInfo.Cells[1] != null)
            {
                rowInfo.Cells[1].Value = model;
            }
            if (rowInfo.Cells[2] != null)
            {
                rowInfo.Cells[2].Value = type;
            }
            if (rowInfo.Cells[3] != null)
            {
                rowInfo.Cells[3].Value = series;

            }
            if (rowInfo.Cells[4] != null)
            {
                rowInfo.Cells[4].Value = fileName;
            }
            if (rowInfo.Cells[5] != null)
            {
                rowInfo.Cells[5].Value = search;
            }
            if (rowInfo.Cells[6] != null)
            {
                rowInfo.Cells[6].Value = exist;
            }
            if (rowInfo.Cells[7] != null)
            {
                // Progress starts at 0; StartFirmwareDownload treats 100 as finished.
                rowInfo.Cells[7].Value = 0;
            }

            if (rowInfo.Cells[8] != null)
            {
                rowInfo.Cells[8].Value = isSelet;
            }

            if (isSelet)
            {
                Console.WriteLine("{0}", model);
            }
            radGViewDownloadList.Rows.Add(rowInfo);

        }

        /// <summary>
        /// Any read-only select cell means a run is active, because ButtonSelectDownloadClick locks
        /// every row and only the end of a run in StartFirmwareDownload unlocks them.
        /// </summary>
        void ButtonCancelClick(object sender, EventArgs e)
        {
            var isDownload = false;
            foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.Rows)
            {
                if ((rowInfo.Cells[0] != null) && (rowInfo.Cells[0].ReadOnly))
                {
                    isDownload = true;
                    break;
                }
            }

            if (isDownload)
            {
                if (MessageBox.Show(this, "Download is in progress. Are you sure you want to close?", "Close", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Answering Yes disposes the shared FtpManager before closing; answering No
                    // leaves the form open.
                    ftpManager.Dispose();
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        void ButtonSelectDownloadClick(object sender, EventArgs e)
        {
            // Telerik View 
            ((GridViewCheckBoxColumn)radGViewDownloadList.Columns["columnSelect"]).EnableHeaderCheckBox = false; // 헤더 체크 박스 제거

            foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.Rows)
            {
                if (rowInfo.Cells["columnSelect"] != null)
                {
                    rowInfo.Cells["columnSelect"].ReadOnly = true;
                    
                    if (rowInfo.Cells["columnModelName"] != null && rowInfo.Cells["columnModelName"].Value != null &&
                        rowInfo.Cells["columnSelect"].Value != null && (bool) rowInfo.Cells["columnSelect"].Value)
                    {
                        var fwInfo = ftpManager.GetFwInfo(rowInfo.Cells["columnModelName"].Value.ToString());
                        if (fwInfo != null)
                        {
                            // With Same Version Download on, a row whose file exists has its
                            // series folder deleted so the next pass fetches it again; a row
                            // without the file skips the status reset below.
                            if (checkBoxSameDownload.Checked)
                            {
                                if (rowInfo.Cells["columnExistFW"] != null)
                                {
                                    if (rowInfo.Cells["columnExistFW"].Value != null && (bool)rowInfo.Cells["columnExistFW"].Value)
                                    {
                                        FwFileManager.Instance.DeleteFile(FwFileManager.Instance.MakeSeriesDir(
                                         textBoxPath.Text, fwInfo.Series));
                                        rowInfo.Cells["columnStatus"].Value = 0;
                                    }
                                    else // 파일이 존재하지 않을 경우
                                    {
                                        continue; // 넘어가기
                                    }
                                }
                            }

                            // Resetting to 0 makes a row finished in an earlier run get checked
                            // again instead of being counted as done.
                            if (rowInfo.Cells["columnStatus"] != null)
                            {
                                rowInfo.Cells["columnStatus"].Value = 0;
                            }
                        }
                    }

                }
            }

            // Disabled buttons also block the selection-to-check sync and the Escape key until the
            // run ends.
            buttonSelectDownload.Enabled = false;
            buttonAllDownload.Enabled = false;
            StartFirmwareDownload();
        }

        /// <summary>
        /// Walks the rows in order. Checked rows already at 100, or whose file now exists on disk,
        /// count as finished; the first other checked row gets a download request and the loop
        /// stops.
        /// </summary>
        void StartFirmwareDownload()
        {
            var nSelectCount = 0;
            var nFinishCount = 0;
            foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.Rows)
            {
                if ((rowInfo.Cells["columnSelect"] != null) && (rowInfo.Cells["columnSelect"].Value != null) && (bool)rowInfo.Cells["columnSelect"].Value)
                {
                    nSelectCount++;
                    Int32 nStatus = 0;

                    if (rowInfo.Cells["columnStatus"] != null && rowInfo.Cells["columnStatus"].Value != null)
                    {
                        Int32.TryParse(rowInfo.Cells["columnStatus"].Value.ToString(), out nStatus);
                    }
                   
                    if (nStatus == 100)
                    {
                        nFinishCount++;
                        if (rowInfo.Cells["columnExistFW"] != null && rowInfo.Cells["columnExistFW"].Value != null)
                        {
                            rowInfo.Cells["columnExistFW"].Value = true;
                        }

                    }
                    else
                    {
                        if (rowInfo.Cells["columnModelName"] != null && rowInfo.Cells["columnModelName"].Value != null)
                        {
                            var fwInfo = ftpManager.GetFwInfo(rowInfo.Cells["columnModelName"].Value.ToString());
                            if (fwInfo != null)
                            {
                                var fileName = fwInfo.FileName.Remove(fwInfo.FileName.Length - 4);
                                if(FwFileManager.Instance.IsExistFile(textBoxPath.Text, fwInfo.Series, fileName, fwInfo.Extension, fwInfo.Vesion))
                                {
                                    if (rowInfo.Cells["columnStatus"] != null)
                                    {
                                        rowInfo.Cells["columnStatus"].Value = 100;
                                    }

                                    if (rowInfo.Cells["columnExistFW"] != null)
                                    {
                                        rowInfo.Cells["columnExistFW"].Value = true;
                                    }

                                    nFinishCount++;
                                }
                                else
                                {
                                    var fileDownLoadInfo = new FileDownloadInfo();
                                    fileDownLoadInfo.Model = fwInfo.Model;
                                    // The URL comes from the model, while the output folder and
                                    // zip path are built from the path box, series and full file
                                    // name.
                                    fileDownLoadInfo.Url = ftpManager.GetFullUrl(fileDownLoadInfo.Model);
                                    fileDownLoadInfo.OutputDir = FwFileManager.Instance.MakeOutputDir(
                                        textBoxPath.Text, fwInfo.Series, fwInfo.FileName);
                                    fileDownLoadInfo.OutputFilePath = FwFileManager.Instance.MakeZipFilePath(
                                        textBoxPath.Text, fwInfo.Series, fwInfo.FileName);

                                    DelegateCallback3ObjectAndIntAndString notifyDelegate = NotifyDownload;
                                    ftpManager.GetFirmware(fileDownLoadInfo, notifyDelegate);
                                    // After this break nSelectCount includes the started row but
                                    // nFinishCount does not, so the run stays locked. With three
                                    // checked rows and the first two already on disk, the counts
                                    // are 3 and 2 and the third download starts.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Equal only when this pass started no transfer, including when nothing is checked (0
            // and 0); that ends the run and makes the rows editable again.
            if (nSelectCount == nFinishCount)
            {
                foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.Rows)
                {
                    if (rowInfo.Cells[0] != null)
                    {
                        rowInfo.Cells[0].ReadOnly = false;
                    }
                }
                ((GridViewCheckBoxColumn)radGViewDownloadList.Columns[0]).EnableHeaderCheckBox = true; // 헤더 체크 박스 허용
                buttonSelectDownload.Enabled = true;
                buttonAllDownload.Enabled = true;
            }
        }

        /// <summary>
        /// ChildRows holds only the rows left after filtering, so with the model filter on only the
        /// listed models get checked; hidden rows keep their current check state.
        /// </summary>
        private void buttonAllDownload_Click(object sender, EventArgs e)
        {
            foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.ChildRows)
            {
                rowInfo.IsSelected = true;
                if (rowInfo.Cells["columnSelect"] != null)
                {
                    rowInfo.Cells["columnSelect"].Value = true;
                }
            }

            // Reuses the selected-items path; that handler reads neither sender nor args, so nulls
            // are fine.
            ButtonSelectDownloadClick(null, null);

        }

        /// <summary>
        /// Receives the FileDownloadInfo as sender. When called off the UI thread it re-invokes
        /// itself through the grid's parent, so grid cells are only touched on the UI thread.
        /// </summary>
        public void NotifyDownload(object sender, Int32 percent, String status)
        {

            //알림 델리게이트 ui 스레드 접근
            if (radGViewDownloadList.InvokeRequired)
            {
                DelegateCallback3ObjectAndIntAndString notifydelagate = NotifyDownload;
                radGViewDownloadList.Parent.Invoke(notifydelagate, sender, percent, status);
            }
            else
            {
                try
                {
                    var info = sender as FileDownloadInfo;
                    if (info != null)
                    {
                        foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.Rows)
                        {
                            // Updates the first checked row whose model equals info.Model;
                            // unchecked rows are never updated.
                            if ((rowInfo.Cells[0] != null) && rowInfo.Cells[0].Value != null && (bool)rowInfo.Cells[0].Value &&
                                (rowInfo.Cells["columnModelName"] != null) && (rowInfo.Cells["columnModelName"].Value != null) &&
                                info.Model.Equals(rowInfo.Cells["columnModelName"].Value.ToString()))
                            {
                                if (radGViewDownloadList.Rows == null)
                                {
                                    break;
                                }

                                if (rowInfo.Cells[7] != null)
                                {
                                    rowInfo.Cells[7].Value = percent;
                                }

                                // The status is compared with translated text, so the notifier
                                // must pass "Download" or "Fail" through the same translation.
                                // Either one lets StartFirmwareDownload move on to the next row,
                                // and a finished row is then counted through status 100 or its
                                // file on disk.
                                if (status.Equals(MultilingualOperation.GetTransText("Download")) ||
                                    status.Equals(MultilingualOperation.GetTransText("Fail")))
                                {
                                    StartFirmwareDownload();
                                }
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Column headers are looked up by the Name values set in the designer, so renaming a
        /// column there needs the same change here.
        /// </summary>
        void TranslateFormLanguage()
        {
            Text = MultilingualOperation.GetTransText("Firmware Download");
            chkViewAll.Text = MultilingualOperation.GetTransText("FW Download Full List");
            checkBoxSameDownload.Text = MultilingualOperation.GetTransText("Same Version Download");
            labelDownLoadPath.Text = MultilingualOperation.GetTransText("Download Path");
            buttonSelectDownload.Text = MultilingualOperation.GetTransText("Download selected items");
            buttonAllDownload.Text = MultilingualOperation.GetTransText("Download all items");
            buttonCancel.Text = MultilingualOperation.GetTransText("Close");

            // Telerik View 컬럼 명
            radGViewDownloadList.Columns["columnModelName"].HeaderText = MultilingualOperation.GetTransText("Model");
            radGViewDownloadList.Columns["columnType"].HeaderText = MultilingualOperation.GetTransText("Type");
            radGViewDownloadList.Columns["columnSeries"].HeaderText = MultilingualOperation.GetTransText("Series");
            radGViewDownloadList.Columns["columnFileName"].HeaderText = MultilingualOperation.GetTransText("File Name");
            radGViewDownloadList.Columns["columnSearchDevice"].HeaderText = MultilingualOperation.GetTransText("Search Device");
            radGViewDownloadList.Columns["columnExistFW"].HeaderText = MultilingualOperation.GetTransText("Exist FW");
            radGViewDownloadList.Columns["columnStatus"].HeaderText = MultilingualOperation.GetTransText("Status");
            
            labelFilterType.Text = MultilingualOperation.GetTransText("Device Type");
            labelModelName.Text = MultilingualOperation.GetTransText("Model");
        }

        // 체크 그리드뷰 필터 적용
        private void radGridView1_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Collapses every filter cell except the model column's, leaving the model name as the
            // only field the filter row can filter on.
            if (e.CellElement is GridFilterCellElement && !e.CellElement.ColumnInfo.Name.Equals("columnModelName"))
            {
                e.CellElement.Visibility = ElementVisibility.Collapsed;
            }
        }

        // 그리드 뷰 클릭 시 헤더를 제외한 체크박스 체크
        private void radGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // Runs only outside a download run, since StartFirmwareDownload rereads the check
            // column on each pass. Otherwise row selection is copied into the check column:
            // selected rows are checked and all others unchecked.
            if (buttonSelectDownload.Enabled)
            {
                foreach (GridViewDataRowInfo rowInfo in radGViewDownloadList.Rows)
                {
                    if (rowInfo.IsSelected)
                    {
                        if(rowInfo.Cells["columnSelect"] != null)
                            rowInfo.Cells["columnSelect"].Value = true;
                    }
                    else
                    {
                        if (rowInfo.Cells["columnSelect"] != null)
                            rowInfo.Cells["columnSelect"].Value = false;
                    }
                }
            }
        }

        // 전체 리스트 토글
        private void chkViewAll_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking removes the descriptor by its property name so all rows show; unticking adds
            // back the same Contains "Tr" filter built in MakeGridViewDevice.
            if (chkViewAll.CheckState == CheckState.Checked)
            {
                radGViewDownloadList.FilterDescriptors.Remove("columnSelectDevice");
            }
            else
            {
                var descriptor = new FilterDescriptor();
                descriptor.PropertyName = "columnSelectDevice";
                descriptor.Operator = FilterOperator.Contains;
                descriptor.Value = "Tr";
                descriptor.IsFilterEditor = true;

                radGViewDownloadList.FilterDescriptors.Add(descriptor);
            }

        }

        private void FirmwareDownLoadForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes only when both download buttons are enabled, that is, outside a run;
            // KeyPreview lets the form see keys before the focused control does.
            if (buttonSelectDownload.Enabled && buttonAllDownload.Enabled)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }
        
    }
}
