/*
 * Manages the camera's on-screen display overlays for this form. A title grid and a date/time grid
 * each hold rows whose Tag is a CameraMultiLineOverlayData. deviceOSDList maps a MAC address to
 * the edited overlay list, and oldList holds the baseline set for the displayed device. Grid edits
 * restart a tick counter, and 20 ticks later UpdateMultiLineOverlayData and then
 * ApplyMultiLineOverlay run. ApplyMultiLineOverlay compares the baseline with the edited list
 * through SetSetType, then starts a sequence driven by addUpdate_idx, remove_idx and removeList
 * that adds, updates or removes one item at a time. isIgnore stays set while rows are filled from
 * code, so grid events do not start the counter.
 */
using IP_Installer.Common;
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.UI.Main_Button_Function;
using IP_Installer.MultiLanguage;
using IP_Installer.LogManager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static IP_Installer.MultiLanguage.MultilingualOperation;
using Button = System.Windows.Forms.Button;
using ComboBox = System.Windows.Forms.ComboBox;
using ContextMenu = System.Windows.Forms.ContextMenu;
using MenuItem = System.Windows.Forms.MenuItem;
using ToolTip = System.Windows.Forms.ToolTip;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        #region 유효하지 않은 타이틀 체크
        /// <summary>
        /// Returns true for null or empty text. Otherwise each character must be an English letter,
        /// a digit, or a letter of the device language's script; any other character must appear in
        /// the device's SupportedSpecialCharacters. For example, with list "-", "Cam-1" passes and
        /// "Cam#1" fails on '#'. When the device gives no special-character list, isNotValid is
        /// never set, so every character is accepted.
        /// </summary>
        private bool isValidTitle(string title)
        {
            if (string.IsNullOrEmpty(title))
            {
                return true;
            }

            List<char> SupportedSpecialCharactersList = new List<char>();

            // The device's special characters arrive as one string, and each of its characters
            // becomes one allowed entry.
            if (multiLineOverlayData != null && !string.IsNullOrEmpty(multiLineOverlayData.SupportedSpecialCharacters))
            {
                string s_sc = multiLineOverlayData.SupportedSpecialCharacters;
                for (int s_i = 0; s_i < s_sc.Length; s_i++)
                {
                    char s_c = s_sc[s_i];
                    SupportedSpecialCharactersList.Add( s_c );
                }
            }

            System.Text.RegularExpressions.Regex eng = new System.Text.RegularExpressions.Regex("[a-zA-Z]"); //영어 정규식
            System.Text.RegularExpressions.Regex num = new System.Text.RegularExpressions.Regex("[0-9]"); // 숫자 정규식
            // The ranges cover hiragana, katakana and halfwidth forms.
            System.Text.RegularExpressions.Regex jpn = new System.Text.RegularExpressions.Regex("[ぁ-ゟ゠-ヿ｟-ﾟ]"); // 일본어 정규식
            System.Text.RegularExpressions.Regex chn = new System.Text.RegularExpressions.Regex("[一-龯]"); // 중국어 정규식
            // Only precomposed Hangul syllables match this range, so standalone jamo do not count
            // as Korean letters.
            System.Text.RegularExpressions.Regex kor = new System.Text.RegularExpressions.Regex("[가-힣]"); // 한글 조합형 정규식

            bool isNotValid = false;

            char[] arr = title.ToCharArray();
            foreach (char c in arr)
            {
                bool isEng = eng.IsMatch(c.ToString());
                bool isOtherLanguage = false;
                bool isNum = num.IsMatch(c.ToString());

                //// 장비 언어 체크
                if (deviceLanguage.Equals("Korean"))
                {
                    isOtherLanguage = kor.IsMatch(c.ToString());
                }
                else if (deviceLanguage.Equals("Japanese"))
                {
                    isOtherLanguage = jpn.IsMatch(c.ToString());
                }
                else if (deviceLanguage.Contains("Chinese"))
                {
                    isOtherLanguage = chn.IsMatch(c.ToString());
                }
                else
                {
                    // Other languages fall back to the English pattern, so only ASCII letters and
                    // digits pass without the special list.
                    isOtherLanguage = eng.IsMatch(c.ToString());
                }

                if (!(isEng || isOtherLanguage || isNum))
                {
                    //// Special Character Check
                    if (SupportedSpecialCharactersList.Count > 0)
                    {
                        // Each mismatch sets isNotValid and a match clears it and stops, so it
                        // ends true only when no entry equals the character.
                        foreach (var v in SupportedSpecialCharactersList)
                        {
                            if (c == v)
                            {
                                isNotValid = false;
                                break;
                            }
                            else
                            {
                                isNotValid = true;
                            }
                        }
                    }

                    if (isNotValid)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Debounce for grid edits, where a count of -1 means idle and the change handlers reset it
        /// to 0. Each tick adds one, and at 20 or more the edited list is rebuilt and sent. While
        /// isIgnore is set, the count keeps rising past 20, so the apply runs on the first tick
        /// after isIgnore clears. The count is set to -1 before updating, so later ticks do nothing
        /// until another edit.
        /// </summary>
        private void CellVaiueTimer_Tick(object sender, EventArgs e)
        {
            if (cellVaiueTimerCNT == -1) { return; }

            cellVaiueTimerCNT++;
            if (cellVaiueTimerCNT >= 20)
            {
                //// 값 변경 후 20 tick 이 지나면 Update 실행
                if (isIgnore == false)
                {
                    cellVaiueTimerCNT = -1;

                    UpdateMultiLineOverlayData();

                    if (GetDevice() != null)
                    {
                        ApplyMultiLineOverlay(GetDevice());
                    }
                }
            }
        }

        /// <summary>
        /// Resetting to 0 restarts the 20-tick window, so a burst of edits produces one apply.
        /// Changes made while rows are filled from code (isIgnore) are skipped.
        /// </summary>
        private void RadTitleGridview_CellValueChanged(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if(isIgnore == false)
            {
                cellVaiueTimerCNT = 0;
            }
        }

        /// <summary>
        /// Turning the checkbox off disables the add button and grid. Turning it on enables them
        /// and returns at once when there are no title rows, so nothing is sent for an empty list.
        /// </summary>
        private void TitleCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (titleCheckBox.Checked)
            {
                addTitleButton.Enabled = true;
                radTitleGridview.Enabled = true;
                if (radTitleGridview.Rows.Count == 0) { return; }
            }
            else
            {
                addTitleButton.Enabled = false;
                radTitleGridview.Enabled = false;
            }

            if (GetDevice() != null)
            {
                // The first title entry is used here. The camera is called only if
                // its stored Enable differs from the checkbox.
                List<CameraMultiLineOverlayData> deviceList;
                // TryGetValue leaves deviceList null when this MAC has no entry, and the apply
                // then goes ahead without the Enable comparison.
                deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out deviceList);
                var titleData = deviceList == null ? null : GetTitleOverlayData(deviceList);
                if (titleData != null)
                {
                    // Both sides are lowercased because the stored Enable text may differ in case
                    // from bool.ToString, e.g. "True" stored and Checked true both become "true",
                    // and no call is made.
                    if (titleData.Enable.ToLower().Equals(titleCheckBox.Checked.ToString().ToLower())) { return; }
                }

                //// OSD New Page 설정 중이 아닐 때
                if (isSetOsdNewPage == false)
                {
                    ApplyMultiLineOverlay(GetDevice());
                }
            }
        }

        /// <summary>
        /// Column 1 is the date-format column (AddDateRow fills Cells[1] with DateFormat or
        /// "Click"). The tooltip shows on both its data cells and its header.
        /// </summary>
        private void RadTimeGridview_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            var dateGridCellElement = sender as GridDataCellElement;
            var headerGridCellElement = sender as GridHeaderCellElement;

            if ((dateGridCellElement != null && dateGridCellElement.ColumnInfo.Index == 1)
                || (headerGridCellElement != null && headerGridCellElement.ColumnIndex == 1))
            {
                e.ToolTipText = GetTransText("Click to set");
            }

        }

        /// <summary>
        /// Same debounce restart as the title grid, shared through the single cellVaiueTimerCNT
        /// counter.
        /// </summary>
        private void RadTimeGridview_CellValueChanged(object sender, Telerik.WinControls.UI.GridViewCellEventArgs e)
        {
            if(isIgnore == false)
            {
                cellVaiueTimerCNT = 0;
            }
            
        }

        /// <summary>
        /// Checkbox and drop-down edits are committed with EndEdit and applied at once instead of
        /// waiting for the 20-tick debounce. Other editors, such as text, rely on CellValueChanged
        /// and the timer.
        /// </summary>
        private void RadTimeGridview_ValueChanged(object sender, EventArgs e)
        {
            if (radTimeGridview.ActiveEditor is RadCheckBoxEditor)
            {
                radTimeGridview.EndEdit();
                if (GetDevice() != null)
                {
                    ApplyMultiLineOverlay(GetDevice());
                }
            }
            else if (radTimeGridview.ActiveEditor is RadDropDownListEditor)
            {
                radTimeGridview.EndEdit();
                if (GetDevice() != null)
                {
                    ApplyMultiLineOverlay(GetDevice());
                }
            }
        }

        /// <summary>
        /// Unlike the title checkbox, this applies even when the date grid has no rows.
        /// </summary>
        private void TimeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (timeCheckBox.Checked)
            {
                radTimeGridview.Enabled = true;
            }
            else
            {
                radTimeGridview.Enabled = false;
            }

            if (GetDevice() != null)
            {
                List<CameraMultiLineOverlayData> deviceList;
                deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out deviceList);
                var dateData = deviceList == null ? null : GetDateOverlayData(deviceList);

                if (dateData != null)
                {
                    if (dateData.Enable.ToLower().Equals(timeCheckBox.Checked.ToString().ToLower())) { return; }
                }

                //// OSD New Page 설정 중이 아닐 때
                if (isSetOsdNewPage == false)
                {
                    ApplyMultiLineOverlay(GetDevice());
                }
            }
        }

        #region Max Setting Check

        /// <summary>
        /// Reads MaxOSDTitles for the selected channel and returns 0 when there is no device or the
        /// limit is null, so this never returns null. AddTitleRow compares the row count with this
        /// value, so with a limit of 0 even the first row is refused.
        /// </summary>
        private int? GetDeviceMaxTitle()
        {
            if (GetDevice() != null)
            {
                // Limit is indexed by the currently selected channel, so the limit follows the
                // channel choice at call time.
                var n_osd = GetDevice().Attributes.Image.Limit[SelectedChannel()].MaxOSDTitles;
                if (n_osd != null)
                {
                    return n_osd;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same as the title limit but reads MaxOSDDates, giving 0 when there is no device or no
        /// value.
        /// </summary>
        private int? GetDeviceMaxDate()
        {
            if (GetDevice() != null)
            {
                var n_osd = GetDevice().Attributes.Image.Limit[SelectedChannel()].MaxOSDDates;
                if (n_osd != null)
                {
                    return n_osd;
                }
                else
                {
                    return 0;
                }
            }

            return 0;
        }
        #endregion

        #region Get Data
        /// <summary>
        /// Returns the first entry whose OSDType is exactly "Date" (case-sensitive), or null for an
        /// empty list or no match. Callers check the list for null before calling.
        /// </summary>
        public CameraMultiLineOverlayData GetDateOverlayData(List<CameraMultiLineOverlayData> overlayList)
        {
            foreach (var item in overlayList)
            {
                if (item.OSDType == "Date")
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first entry whose OSDType is exactly "Title", or null. When several titles
        /// exist, only the first is used for the Enable comparison.
        /// </summary>
        public CameraMultiLineOverlayData GetTitleOverlayData(List<CameraMultiLineOverlayData> overlayList)
        {
            foreach (var item in overlayList)
            {
                if (item.OSDType == "Title")
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Searches the title grid first and then the time grid, skipping rows without overlay data
        /// in Tag. It returns the first tag whose Index equals the given string, or null.
        /// </summary>
        public CameraMultiLineOverlayData SearchRowTagByIndex(string index)
        {
            foreach (GridViewRowInfo item in radTitleGridview.Rows)
            {
                var itemTag = item.Tag as CameraMultiLineOverlayData;
                if (itemTag != null)
                {
                    if (itemTag.Index == index)
                    {
                        return (CameraMultiLineOverlayData)item.Tag;
                    }
                }
            }

            foreach (GridViewRowInfo item in radTimeGridview.Rows)
            {
                var itemTag = item.Tag as CameraMultiLineOverlayData;
                if (itemTag != null)
                {
                    if (itemTag.Index == index)
                    {
                        return (CameraMultiLineOverlayData)item.Tag;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search order as SearchRowTagByIndex, but returns the grid row itself, for code that
        /// needs to change or remove the row.
        /// </summary>
        public GridViewRowInfo SearchRowByDataIndex(string index)
        {
            foreach (GridViewRowInfo item in radTitleGridview.Rows)
            {
                var itemTag = item.Tag as CameraMultiLineOverlayData;
                if (itemTag != null)
                {
                    if (itemTag.Index == index)
                    {
                        return item;
                    }
                }
            }

            foreach (GridViewRowInfo item in radTimeGridview.Rows)
            {
                var itemTag = item.Tag as CameraMultiLineOverlayData;
                if (itemTag != null)
                {
                    if (itemTag.Index == index)
                    {
                        return item;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Linear search by string Index in any list; SetSetType uses it in both directions to
        /// match old and new entries.
        /// </summary>
        public CameraMultiLineOverlayData SearchMultiLineOverlayByIndex(List<CameraMultiLineOverlayData> list, string idx)
        {
            foreach (var item in list)
            {
                if (item.Index.Equals(idx))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// 새로운 타이틀 multiline overlay type 초기값 생성
        /// </summary>
        /// <returns></returns>
        private CameraMultiLineOverlayData CreateNewTitleMultiLineOverlayData()
        {
            // New titles start enabled with text "Text" and SetType "Add". AddTitleRow relies on
            // "Add" to append the data to the device's list. Font size, color and transparency are
            // copied only from combo boxes that have a selection; otherwise they stay unset.
            CameraMultiLineOverlayData multiLineOverlayData = new CameraMultiLineOverlayData
            {
                Enable = "True",
                OSDType = "Title",
                Index = FindAvailableIndex(),
                OSD = "Text",
                SetType = "Add",
            };


            if (sizeComboBox != null && sizeComboBox.SelectedItem != null && sizeComboBox.SelectedValue != null)
            {
                multiLineOverlayData.FontSize = sizeComboBox.SelectedValue.ToString();
            }

            if (colorComboBox != null && colorComboBox.SelectedItem != null && colorComboBox.SelectedValue != null)
            {
                multiLineOverlayData.OSDColor = colorComboBox.SelectedValue.ToString();
            }

            if (transparencyComboBox != null && transparencyComboBox.SelectedItem != null && transparencyComboBox.SelectedValue != null)
            {
                multiLineOverlayData.Transparency = transparencyComboBox.SelectedValue.ToString();
            }

            // When position editing is in use, a new title is placed at the minimum X and Y.
            if (isPositionUse)
            {
                multiLineOverlayData.PositionX = positionX_Minimum.ToString();
                multiLineOverlayData.PositionY = positionY_Minimum.ToString();
            }

            return multiLineOverlayData;
        }

        /// <summary>
        /// 새로운 타이틀 multiline overlay type 추가 시 사용할 index 찾기
        /// </summary>
        /// <localizable> false </localizable>
        /// <returns></returns>
        private string FindAvailableIndex()
        {
            // Finds the smallest free positive index by walking the sorted indexes. Without a
            // device or a list for its MAC, the result is "1".
            int idx = 1;

            if (GetDevice() != null)
            {
                List<CameraMultiLineOverlayData> deviceList;
                deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out deviceList);
                if (deviceList != null)
                {
                    // The sort is on the numeric Index. Every Index must parse as an integer or
                    // int.Parse throws.
                    deviceList = deviceList.OrderBy(o => int.Parse(o.Index)).ToList();
                    // Example: indexes 1,2,4 move idx from 1 to 2 to 3, then 4 differs and the
                    // loop stops, giving "3". Indexes 1,2,3 give "4". Counting stops once idx
                    // passes MAX_INDEX, so the result is at most MAX_INDEX + 1.
                    foreach (var item in deviceList)
                    {
                        if (idx <= MAX_INDEX)
                        {
                            if (idx == int.Parse(item.Index))
                            {
                                idx++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else { break; }
                    }
                }
            }

            return idx.ToString();
        }
        #endregion

        /// <summary>
        /// Command-cell click deletes that row's overlay. removeList and remove_idx are reset so
        /// the removal sequence holds only this item before RemoveAPIMultiLineOverlayData starts.
        /// </summary>
        private void radGridView1_CommandCellClick(object sender, GridViewCellEventArgs e)
        {
            var data = (CameraMultiLineOverlayData)e.Row.Tag;
            if (data != null)
            {
                if (GetDevice() != null)
                {
                    remove_idx = 0;
                    removeList.Clear();
                    removeList.Add(data);
                    RemoveAPIMultiLineOverlayData(GetDevice(), data, false);
                }
            }
        }

        #region Grid Row Remove
        /// <summary>
        /// Can be called from any thread; off the UI thread it runs the removal through Invoke. An
        /// index at or past the row count is ignored, and exceptions from RemoveAt are swallowed.
        /// </summary>
        public void RemoveTitleGridViewRow(int row_idx)
        {
            if (radTitleGridview.InvokeRequired)
            {
                radTitleGridview.Invoke((MethodInvoker)(() =>
                {
                    try
                    {
                        if (radTitleGridview.Rows.Count > row_idx)
                        {
                            radTitleGridview.Rows.RemoveAt(row_idx);
                        }
                    }
                    catch (Exception)
                    {

                    }
                }));
            }
            else
            {
                try
                {
                    if (radTitleGridview.Rows.Count > row_idx)
                    {
                        radTitleGridview.Rows.RemoveAt(row_idx);
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Removes the first entry with the given index from that MAC's edited list. For the
        /// displayed device it also removes it from oldList. Keeping the baseline in step matters
        /// because SetSetType puts baseline items missing from the edited list into removeList, so
        /// a stale baseline entry would be queued for removal again. Runs on the UI thread through
        /// Invoke when needed.
        /// </summary>
        public void RemoveDeviceOSDList(string mac, string OSD_idx)
        {
            if (radTitleGridview.InvokeRequired)
            {
                radTitleGridview.Invoke((MethodInvoker)(() =>
                {
                    List<CameraMultiLineOverlayData> list;
                    deviceOSDList.TryGetValue(mac, out list);
                    if (list != null)
                    {
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i].Index.Equals(OSD_idx))
                            {
                                list.RemoveAt(i);
                                break;
                            }
                        }

                        if (GetDevice() != null)
                        {
                            if (mac.Equals(GetDevice().Network.MacAddress))
                            {
                                for (int i = 0; i < oldList.Count; i++)
                                {
                                    if (oldList[i].Index.Equals(OSD_idx))
                                    {
                                        oldList.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }));
            }
            else
            {
                List<CameraMultiLineOverlayData> list;
                deviceOSDList.TryGetValue(mac, out list);
                if (list != null)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].Index.Equals(OSD_idx))
                        {
                            list.RemoveAt(i);
                            break;
                        }
                    }

                    if (GetDevice() != null)
                    {
                        if (mac.Equals(GetDevice().Network.MacAddress))
                        {
                            for (int i = 0; i < oldList.Count; i++)
                            {
                                if (oldList[i].Index.Equals(OSD_idx))
                                {
                                    oldList.RemoveAt(i);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 최대 오버레이 개수가 넘지 않았으면 추가하고 true 리턴
        /// 최대 개수가 넘어서 추가하지 못하면 false 리턴
        /// </summary>
        /// <localizable> false </localizable>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool AddTitleRow(CameraMultiLineOverlayData data)
        {
            // isIgnore is raised so that filling the new row's cells does not start the debounce
            // counter. It is cleared again on both the refused and the added path.
            isIgnore = true;
            // The check is an equality with the device limit, so adding stops when the row count
            // reaches the maximum, e.g. 4 rows with a limit of 4.
            if (radTitleGridview.Rows.Count == GetDeviceMaxTitle())
            {
                MessageBox.Show(GetTransText("The maximum number of title overlay has been exceeded."), GetTransText("Warning"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                isIgnore = false;
                return false;
            }

            GridViewRowInfo row = new GridViewDataRowInfo(this.radTitleGridview.MasterView);

            row.AllowResize = false;
            row.Height = RowHeight;

            if (row.Cells[0] != null) { row.Cells[0].Value = data.OSD; }

            if (isPositionUse)
            {
                if (row.Cells[1] != null && row.Cells[2] != null)
                {
                    // When the device's X range exceeds 100, the grid shows a scaled value: the
                    // device X divided by positionX_correction, e.g. 960 with a correction of 10
                    // shows 96. If the result still exceeds 100, SetPositionValues is called, the
                    // value is recomputed, and it is capped at 100.
                    if(positionX_Maximum > 100)
                    {
                        var newPosX = (int)((int.Parse(data.PositionX) / positionX_correction));
                        if(newPosX > 100)
                        {
                            SetPositionValues();

                            newPosX = (int)((int.Parse(data.PositionX) / positionX_correction)) > 100
                                ? 100 : (int)((int.Parse(data.PositionX) / positionX_correction));
                        }
                        row.Cells[1].Value = newPosX;
                    }
                    else
                    {
                        // With a range of 100 or less, the device value is shown unchanged.
                        // PositionX must parse as an integer.
                        row.Cells[1].Value = int.Parse(data.PositionX);
                    }

                    // Y uses the same scaling and 100 cap as X, with positionY_correction.
                    if (positionY_Maximum > 100)
                    {
                        var newPosY = (int)((int.Parse(data.PositionY) / positionY_correction));
                        if (newPosY > 100)
                        {
                            SetPositionValues();

                            newPosY = (int)((int.Parse(data.PositionY) / positionY_correction)) > 100
                                ? 100 : (int)((int.Parse(data.PositionY) / positionY_correction));
                        }
                        row.Cells[2].Value = newPosY;
                    }
                    else
                    {
                        row.Cells[2].Value = int.Parse(data.PositionY);
                    }
                }
            }

            // Only data marked "Add" is appended to the displayed device's entry in deviceOSDList.
            // Data with any other SetType only gains a grid row.
            if (!string.IsNullOrEmpty(data.SetType))
            {
                if (data.SetType.Equals("Add"))
                {
                    if (GetDevice() != null)
                    {
                        List<CameraMultiLineOverlayData> deviceList;
                        deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out deviceList);
                        if (deviceList != null)
                        {
                            deviceList.Add(data);
                        }
                    }
                }
            }

            // The row's Tag is the same object that may sit in deviceOSDList, which links the row
            // back to its data for the search and delete handlers.
            row.Tag = data;

            radTitleGridview.Rows.Add(row);
            isIgnore = false;
            return true;
        }

        /// <summary>
        /// Date counterpart of AddTitleRow, returning nothing. Cells are filled only when all four
        /// exist: weekday flag, format, X and Y.
        /// </summary>
        private void AddDateRow(CameraMultiLineOverlayData data)
        {
            isIgnore = true;
            if (radTimeGridview.Rows.Count == GetDeviceMaxDate())
            {
                MessageBox.Show(GetTransText("The maximum number of date overlay has been exceeded."), GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isIgnore = false;
                return;
            }

            GridViewRowInfo row = new GridViewDataRowInfo(this.radTimeGridview.MasterView);

            row.AllowResize = false;
            row.Height = RowHeight;

            if (row.Cells[0] != null && row.Cells[1] != null && row.Cells[2] != null && row.Cells[3] != null)
            {
                // Convert.ToBoolean expects "True"/"False"-style text here.
                row.Cells[0].Value = Convert.ToBoolean(data.WeekDay);

                //// Format 값이 없으면 RadRowTimeGridview에서 event가 발생해서 새로운 data를 만드는데 setType이 Update로 바뀐다. 정상적인 동작을 위해 추가한 코드
                if (string.IsNullOrEmpty(data.DateFormat))
                {
                    row.Cells[1].Value = GetTransText("Click");
                }
                else
                {
                    row.Cells[1].Value = data.DateFormat;
                }

                if (isPositionUse)
                {
                    // Same scaling as title rows, but after SetPositionValues the date value is
                    // only recomputed and not capped at 100.
                    if (positionX_Maximum > 100)
                    {
                        var newPosX = (int)((int.Parse(data.PositionX) / positionX_correction));
                        if (newPosX > 100)
                        {
                            SetPositionValues();

                            newPosX = (int)((int.Parse(data.PositionX) / positionX_correction));
                        }
                        row.Cells[2].Value = newPosX;
                    }
                    else
                    {
                        row.Cells[2].Value = int.Parse(data.PositionX);
                    }

                    if (positionY_Maximum > 100)
                    {
                        var newPosY = (int)((int.Parse(data.PositionY) / positionY_correction));
                        if (newPosY > 100)
                        {
                            SetPositionValues();

                            newPosY = (int)((int.Parse(data.PositionY) / positionY_correction));
                        }
                        row.Cells[3].Value = newPosY;
                    }
                    else
                    {
                        row.Cells[3].Value = int.Parse(data.PositionY);
                    }
                }
            }

            row.Tag = data;

            radTimeGridview.Rows.Add(row);
            isIgnore = false;
        }

        #region Update된 Value 체크
        /// <summary>
        /// Looks up the displayed device's edited list by Index and returns null when there is no
        /// device, no list or no match.
        /// </summary>
        public CameraMultiLineOverlayData SearchDeviceOSDListByIndex(string index)
        {
            if (GetDevice() != null)
            {
                List<CameraMultiLineOverlayData> list;
                deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out list);
                if (list != null)
                {
                    foreach (var item in list)
                    {
                        if (item.Index.Equals(index))
                        {
                            return item;
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        #region Apply OSD
        /// <summary>
        /// Builds new objects with each listed property assigned from the source, so later changes
        /// to a copy's properties, such as SetType, do not touch the original entries. Properties
        /// not listed stay at their defaults.
        /// </summary>
        private List<CameraMultiLineOverlayData> DeepCopyData(List<CameraMultiLineOverlayData> source)
        {
            List<CameraMultiLineOverlayData> result = new List<CameraMultiLineOverlayData>();

            foreach (var item in source)
            {
                var newItem = new CameraMultiLineOverlayData
                {
                    OSD = item.OSD,
                    Index = item.Index,
                    Enable = item.Enable,
                    OSDType = item.OSDType,
                    DateFormat = item.DateFormat,
                    WeekDay = item.WeekDay,
                    OSDBlink = item.OSDBlink,
                    PositionX = item.PositionX,
                    PositionY = item.PositionY,
                    FontSize = item.FontSize,
                    OSDColor = item.OSDColor,
                    Transparency = item.Transparency,
                    ImagePreview = item.ImagePreview,
                    SetType = item.SetType
                };

                result.Add(newItem);
            }

            return result;
        }

        /// <summary>
        /// The refresh and API call run only when AddTitleRow accepted the row. The item sent is
        /// looked up again by Index in deviceOSDList after UpdateMultiLineOverlayData, instead of
        /// using newOverlay directly.
        /// </summary>
        private void AddTitleButton_Click(object sender, EventArgs e)
        {
            var newOverlay = CreateNewTitleMultiLineOverlayData();
            if (AddTitleRow(newOverlay))
            {
                //// DEVICE OSD LIST UPDATE
                UpdateMultiLineOverlayData();
                AddUpdateAPIMultiLineOverlayData(GetDevice(), SearchDeviceOSDListByIndex(newOverlay.Index), false, true);
            }
        }

        /// <summary>
        /// Starts one apply pass: resets the add/update and remove cursors and removeList, chooses
        /// the baseline, and marks Add/Update/remove through SetSetType. It then sends only the
        /// first pending item and returns; the rest of the sequence continues from the shared
        /// indexes and removeList. With an empty edited list, nothing is sent from here even when
        /// removeList has entries.
        /// </summary>
        private void ApplyMultiLineOverlay(RemoteDevice device)
        {
            // deviceLanguage is taken from the target device here, so isValidTitle checks titles
            // against that device's script.
            deviceLanguage = device.DeviceLanguage;
            needUpdate = true;
            addUpdate_idx = 0;
            remove_idx = 0;
            removeList.Clear();

            if (GetDevice() != null)
            {
                List<CameraMultiLineOverlayData> list;
                // The baseline is oldList for the displayed device, and that MAC's deviceOSDList
                // entry for any other device. The edited list below always comes from the
                // displayed device.
                if (device.Network.MacAddress.Equals(GetDevice().Network.MacAddress))
                {
                    list = oldList;
                }
                else
                {
                    deviceOSDList.TryGetValue(device.Network.MacAddress, out list);
                }

                if (list != null)
                {
                    List<CameraMultiLineOverlayData> newList;
                    deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out newList);
                    if (newList != null)
                    {
                        Console.WriteLine(string.Format("[Apply] >> list Count : {0}", newList.Count));
                        //// DEVICE OSD LIST UPDATE
                        UpdateMultiLineOverlayData();

                        SetSetType(list, newList);

                        if (newList.Count > addUpdate_idx)
                        {
                            //// 유효하지 않은 타이틀을 가진 data가 있는지 확인
                            if (ReculsiveVaildTitleCheck(newList))
                            {
                                AddUpdateAPIMultiLineOverlayData(device, newList[addUpdate_idx], false, false);
                                return;
                            }
                            else
                            {
                                //// removeList 업데이트 하는 부분에서 다른 추가작업을 하기때문에
                                //// 다른쓰레드에서 업데이트 해줌 
                                if (removeList.Count > remove_idx)
                                {
                                    RemoveAPIMultiLineOverlayData(device, removeList[remove_idx], false);
                                    return;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A missing baseline list stops the apply and shows a failure message.
                    Console.WriteLine(string.Format("[ApplyMultiLineOverlay] :: old List 에러"));
                    MessageBox.Show(GetTransText("Failed to apply camera osd."), GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// 유효하지 않은 타이틀 데이터는 설정하지 않는다
        /// </summary>
        /// <localizable> false </localizable>
        /// <param name="list"></param>
        /// <returns></returns>
        private bool ReculsiveVaildTitleCheck(List<CameraMultiLineOverlayData> list)
        {
            // Starting at addUpdate_idx, which must be below list.Count, each invalid title is
            // added to removeList and the cursor moves on. Returns true with addUpdate_idx on the
            // first valid entry, or false after the last one. Example: OSD texts "A#", "B" with
            // '#' unsupported leave addUpdate_idx at 1 and return true. Recursion depth grows with
            // the number of consecutive invalid entries.
            if (isValidTitle(list[addUpdate_idx].OSD))
            {
                return true;
            }
            else
            {
                Console.WriteLine(string.Format("[ReculsiveVaildTitleCheck] Fail OSD : {0} / addUpdate_idx : {1} >> removeList 추가 ", list[addUpdate_idx].OSD, addUpdate_idx));
                removeList.Add(list[addUpdate_idx]);
                addUpdate_idx++;

                if (list.Count > addUpdate_idx)
                {
                    return ReculsiveVaildTitleCheck(list);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Date entries always count as changed. Titles count as changed when any of Enable, OSD,
        /// X, Y, font size, color or transparency differs by case-sensitive string comparison.
        /// </summary>
        private bool IsValueChange(CameraMultiLineOverlayData oldData, CameraMultiLineOverlayData newData)
        {
            if (oldData.OSDType.Equals("Date")) { return true; }
            else
            {
                if (!oldData.Enable.Equals(newData.Enable)
                    || !oldData.OSD.Equals(newData.OSD)
                    || !oldData.PositionX.Equals(newData.PositionX)
                    || !oldData.PositionY.Equals(newData.PositionY)
                    || !oldData.FontSize.Equals(newData.FontSize)
                    || !oldData.OSDColor.Equals(newData.OSDColor)
                    || !oldData.Transparency.Equals(newData.Transparency)
                    )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// PUT X
        /// POST, Delete O
        /// </summary>
        /// <localizable> false </localizable>
        /// <param name="oldList"></param>
        /// <param name="newList"></param>
        private void SetSetType(List<CameraMultiLineOverlayData> oldList, List<CameraMultiLineOverlayData> newList)
        {
            //// OLD Index 
            //// OLD에 있는 index가 NEW에 없으면 remove 리스트로
            foreach (var old_item in oldList)
            {
                // Example: baseline indexes {1,2} and edited {2,3}: edited 2 becomes "Update", old
                // 1 is appended to removeList, and edited 3 becomes "Add" in the second loop.
                // removeList is not cleared here; ApplyMultiLineOverlay clears it first.
                var findItem = SearchMultiLineOverlayByIndex(newList, old_item.Index);
                if (findItem != null)
                {
                    findItem.SetType = "Update";
                    continue;
                }
                else
                {
                    removeList.Add(old_item);
                    continue;
                }
            }

            //// NEW Index
            //// NEW에 있는 index가 OLD에 없으면 Add
            foreach (var new_item in newList)
            {
                // Edited entries whose Index is absent from the baseline are marked "Add"; entries
                // with a match keep the "Update" set above.
                var findItem = SearchMultiLineOverlayByIndex(oldList, new_item.Index);
                if (findItem == null)
                {
                    new_item.SetType = "Add";
                    continue;
                }
            }
        }
        #endregion

        /// <summary>
        /// Requests image options for the selected channel, and the result arrives in
        /// GetImageOptionsAPICallback. With no device the null-conditional skips the call, and
        /// exceptions are rethrown unchanged.
        /// </summary>
        private void GetCameraImageOptions()
        {
            try
            {
                RemoteDevice device = GetDevice();
                DelegateCallback3RemoteDeviceAndStringAndObject ImageOptionsCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetImageOptionsAPICallback);
                
                device?.GetCameraImageOptions(ImageOptionsCallback, SelectedChannel());
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// The camera result may arrive off the UI thread. The callback then re-invokes itself
        /// through the grid's parent control and returns, so the rest always runs on the UI thread.
        /// A "Fail" result is logged to the temp log and console; any other result needs no further
        /// handling here.
        /// </summary>
        public void GetImageOptionsAPICallback(RemoteDevice device, string resultMessage, object arg)
        {
            if (this.radTitleGridview.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndObject callback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetImageOptionsAPICallback);
                this.radTitleGridview.Parent.Invoke(callback, device, resultMessage, arg);
                return;
            }

            if (resultMessage.Equals("Fail"))
            {
                LogManagerSingleton.Instance.WriteTempLog("[" + this.Name + "] GetImageOptions Fail");
                Console.WriteLine("GetImageOptions Fail");
                return;
            }

        }

        /// <summary>
        /// CheckMulitLineOSD is set before the request is issued, so it is already true when
        /// GetMultiLineOverlayAPICallback handles the reply.
        /// </summary>
        private void CheckMultiLineOverlayData(RemoteDevice device)
        {
            CheckMulitLineOSD = true;
            DelegateCallback3RemoteDeviceAndStringAndObject GetMultiLineOverlayDataCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetMultiLineOverlayAPICallback);

            device?.GetCameraMultiLineOverlayData(GetMultiLineOverlayDataCallback, SelectedChannel());
        }

        /// <summary>
        /// Waits 50 ms before asking the camera for its overlay list. Because SelectedChannel() is
        /// read after the delay, the channel used is the one selected when the request goes out.
        /// </summary>
        private async void GetMultiLineOverlayData(RemoteDevice device, bool isDisplayDevice = true)
        {
            //// Camera API Delete Issue!! 잠시 지연 처리

            await Task.Delay(50);

            DelegateCallback3RemoteDeviceAndStringAndObject GetMultiLineOverlayDataCallback;

            // The displayed device's reply goes to GetMultiLineOverlayAPICallback, and another
            // device's reply goes to OtherDeviceMultiLineOverlayAPICallback.
            if(isDisplayDevice)
            {
                GetMultiLineOverlayDataCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(GetMultiLineOverlayAPICallback);
            }
            else
            {
                GetMultiLineOverlayDataCallback = new DelegateCallback3RemoteDeviceAndStringAndObject(OtherDeviceMultiLineOverlayAPICallback);
            }

            try
            {
                device?.GetCameraMultiLineOverlayData(GetMultiLineOverlayDataCallback, SelectedChannel());
            }
            catch
            {
                // As an async void method, an exception rethrown here goes to the UI
                // synchronization context, not back to the caller.
                throw;
            }
        }
    }
}
