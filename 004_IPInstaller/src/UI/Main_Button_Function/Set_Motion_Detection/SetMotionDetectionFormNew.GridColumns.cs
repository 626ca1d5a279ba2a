/*
 * Sets up the device grid on the motion detection form and keeps a count of the selected rows. The
 * grid gets a selection checkbox column, fixed-width MAC and IP columns, and read-only setting and
 * result columns. It then groups these columns into several named column groups and hides every
 * group except the device information group. Event handlers are attached so that checkbox edits
 * are committed at once. Each commit recounts the checked rows into the totalCount field, resets
 * the successCount and failCount fields to zero, and writes all three counts to the status strip.
 */
using IP_Installer.MultiLanguage;
using IP_Installer.SetMotionDetection;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Localization;

namespace IP_Installer.UI.Main_Button_Function.Set_Motion_Detection
{
    public partial class SetMotionDetectionFormNew : Form
    {
        #region function
        /// <summary>
        /// Builds every column, column group and event subscription for the grid. The column Name
        /// strings are the keys used both by the group rows below and by GridView_CellValueChanged,
        /// so renaming a column means changing every place that uses its name.
        /// </summary>
        private void InitGridViewColumn()
        {
            #region SelectCheck
            // The selection column has MinWidth and MaxWidth both set to 30, which fixes its width
            // at 30 pixels.
            GridViewCheckBoxColumn checkBoxColumn = new GridViewCheckBoxColumn();
            checkBoxColumn.Name = "SelectCheck";
            checkBoxColumn.HeaderText = "";
            checkBoxColumn.MinWidth = 30;
            checkBoxColumn.MaxWidth = 30;
            // The header checkbox lets the user check or uncheck the whole column at once, and
            // sorting on this column is turned off.
            checkBoxColumn.EnableHeaderCheckBox = true;
            checkBoxColumn.AllowSort = false;

            this.GridView.MasterTemplate.Columns.Add(checkBoxColumn);
            #endregion
            #region MacAddress
            // The MAC and IP columns are pinned at 100 pixels by equal MinWidth and MaxWidth,
            // cannot be resized and are read only. Their header text is translated through
            // GetTransText.
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "MacAddress",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("MAC Address"),
                TextAlignment = ContentAlignment.MiddleCenter,
                MaxWidth = 100,
                MinWidth = 100,
                AllowResize = false,
                ReadOnly = true
            });
            #endregion
            #region IpAddress
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "IpAddress",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("IP Address"),
                TextAlignment = ContentAlignment.MiddleCenter,
                MaxWidth = 100,
                MinWidth = 100,
                AllowResize = false,
                ReadOnly = true
            });
            #endregion
            #region Enable
            // From here on, the setting columns set only a MinWidth, so the Fill mode at the end
            // of this method can widen them to use the space left over.
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Enable",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Enable"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 60
            });
            #endregion
            #region Sentitivity
            // The groups below refer to this column by the Name "Sensitivity", not by the region
            // label.
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Sensitivity",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Sensitivity"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 60
            });
            #endregion
            #region Duration
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Duration",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Minimum duration(s)"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 60
            });
            #endregion
            #region Darkness
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Darkness",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Except dark images"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 60
            });
            #endregion
            #region AutoSimpleFocus
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "AutoSimpleFocus",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Simple Focus"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 60
            });
            #endregion
            #region ObjectTypes
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "ObjectTypes",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Object Types"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 100
            });
            #endregion
            #region ObjectTypeDetails
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "ObjectTypeDetails",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Detail"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 100
            });
            #endregion
            #region Attributes
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Attributes",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Attributes"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 100
            });
            #endregion
            #region DetectionShot
            // This column's Name is the same as the name given to the DetectionShot group further
            // down, but the two are separate objects.
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "DetectionShot",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("DetectionShot"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth=100
            });
            #endregion

            #region Result
            // Result is added to every detection group below, so each feature view shows its own
            // outcome in this one column.
            this.GridView.MasterTemplate.Columns.Add(new GridViewTextBoxColumn
            {
                Name = "Result",
                HeaderText = IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Result"),
                TextAlignment = ContentAlignment.MiddleCenter,
                ReadOnly = true,
                MinWidth = 80
            });
            #endregion

            // Each GridViewColumnGroup gets a translated header text and a fixed internal name. It
            // has one GridViewColumnGroupRow, which lists the column names it shows side by side.
            GridViewColumnGroup groupDeviceInfo = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Device Information"), "DeviceInfo");
            groupDeviceInfo.Rows.Add(new GridViewColumnGroupRow());
            groupDeviceInfo.Rows[0].ColumnNames.Add("SelectCheck");
            groupDeviceInfo.Rows[0].ColumnNames.Add("MacAddress");
            groupDeviceInfo.Rows[0].ColumnNames.Add("IpAddress");

            GridViewColumnGroup groupMotion = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Motion Detection"), "Motion");
            groupMotion.Rows.Add(new GridViewColumnGroupRow());
            groupMotion.Rows[0].ColumnNames.Add("Enable");
            groupMotion.Rows[0].ColumnNames.Add("Sensitivity");
            groupMotion.Rows[0].ColumnNames.Add("Duration");
            groupMotion.Rows[0].ColumnNames.Add("Result");
            // This group is hidden, like all the groups after it. Only the device information
            // group, which keeps the default visibility, is shown at first.
            groupMotion.IsVisible = false;

            GridViewColumnGroup groupTampering = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Tampering Detection"), "Tampering");
            groupTampering.Rows.Add(new GridViewColumnGroupRow());
            groupTampering.Rows[0].ColumnNames.Add("Enable");
            groupTampering.Rows[0].ColumnNames.Add("Sensitivity");
            groupTampering.Rows[0].ColumnNames.Add("Duration");
            groupTampering.Rows[0].ColumnNames.Add("Darkness");
            groupTampering.Rows[0].ColumnNames.Add("Result");
            groupTampering.IsVisible = false;

            GridViewColumnGroup groupDefocus = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Defocus Detection"), "Defocus");
            groupDefocus.Rows.Add(new GridViewColumnGroupRow());
            groupDefocus.Rows[0].ColumnNames.Add("Enable");
            groupDefocus.Rows[0].ColumnNames.Add("Sensitivity");
            groupDefocus.Rows[0].ColumnNames.Add("Duration");
            groupDefocus.Rows[0].ColumnNames.Add("AutoSimpleFocus");
            groupDefocus.Rows[0].ColumnNames.Add("Result");
            groupDefocus.IsVisible = false;

            GridViewColumnGroup groupObject = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Object Detection"), "Object");
            groupObject.Rows.Add(new GridViewColumnGroupRow());
            groupObject.Rows[0].ColumnNames.Add("Enable");
            groupObject.Rows[0].ColumnNames.Add("ObjectTypes");
            groupObject.Rows[0].ColumnNames.Add("ObjectTypeDetails");
            groupObject.Rows[0].ColumnNames.Add("Duration");
            groupObject.Rows[0].ColumnNames.Add("Result");
            groupObject.IsVisible = false;

            // This group shows just the DetectionShot column and the Result column.
            GridViewColumnGroup groupDetectionShot = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("DetectionShot"), "DetectionShot");
            groupDetectionShot.Rows.Add(new GridViewColumnGroupRow());
            groupDetectionShot.Rows[0].ColumnNames.Add("DetectionShot");
            groupDetectionShot.Rows[0].ColumnNames.Add("Result");
            groupDetectionShot.IsVisible = false;

            // The header joins a fixed "WIseAI (" prefix, the translated word and a closing
            // parenthesis. Only the middle part is translated.
            GridViewColumnGroup groupWiseAIObject = new GridViewColumnGroup("WIseAI ("+ IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Object") +")", "WiseAIObject");
            groupWiseAIObject.Rows.Add(new GridViewColumnGroupRow());
            groupWiseAIObject.Rows[0].ColumnNames.Add("Enable");
            groupWiseAIObject.Rows[0].ColumnNames.Add("ObjectTypes");
            groupWiseAIObject.Rows[0].ColumnNames.Add("ObjectTypeDetails");
            groupWiseAIObject.Rows[0].ColumnNames.Add("Result");
            groupWiseAIObject.IsVisible = false;

            // Unlike the WiseAI object group, this group shows Attributes in place of
            // ObjectTypeDetails.
            GridViewColumnGroup groupWiseAIBestShot = new GridViewColumnGroup("WIseAI (" + IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("BestShot") + ")", "WiseAIBestShot");
            groupWiseAIBestShot.Rows.Add(new GridViewColumnGroupRow());
            groupWiseAIBestShot.Rows[0].ColumnNames.Add("Enable");
            groupWiseAIBestShot.Rows[0].ColumnNames.Add("ObjectTypes");
            groupWiseAIBestShot.Rows[0].ColumnNames.Add("Attributes");
            groupWiseAIBestShot.Rows[0].ColumnNames.Add("Result");
            groupWiseAIBestShot.IsVisible = false;

            // The water remove group holds only the Result column.
            GridViewColumnGroup groupWaterRemove = new GridViewColumnGroup(IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Water Remove"), "Water");
            groupWaterRemove.Rows.Add(new GridViewColumnGroupRow());
            groupWaterRemove.Rows[0].ColumnNames.Add("Result");
            groupWaterRemove.IsVisible = false;

            // Groups are added to the view definition in this order: device information first,
            // then the feature groups.
            ColumnGroupsViewDefinition viewDefinition1 = new ColumnGroupsViewDefinition();
            viewDefinition1.ColumnGroups.Add(groupDeviceInfo);
            viewDefinition1.ColumnGroups.Add(groupMotion);
            viewDefinition1.ColumnGroups.Add(groupTampering);
            viewDefinition1.ColumnGroups.Add(groupDefocus);
            viewDefinition1.ColumnGroups.Add(groupObject);
            viewDefinition1.ColumnGroups.Add(groupDetectionShot);
            viewDefinition1.ColumnGroups.Add(groupWiseAIObject);
            viewDefinition1.ColumnGroups.Add(groupWiseAIBestShot);
            viewDefinition1.ColumnGroups.Add(groupWaterRemove);
            // This is assigned after all the columns have been added, because the groups find
            // their columns by name.
            this.GridView.ViewDefinition = viewDefinition1;

            // Fill mode stretches the columns to the grid width while keeping the min and max
            // widths set above. The fixed 30- and 100-pixel columns therefore stay fixed.
            this.GridView.MasterTemplate.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;
            // Two handlers are attached to ToolTipTextNeeded. C# calls them in the order they were
            // attached, so GridView_ToolTipTextNeeded1 runs last, and for header cells its text
            // replaces whatever the first handler set.
            this.GridView.ToolTipTextNeeded += new ToolTipTextNeededEventHandler(GridView_ToolTipTextNeeded);
            this.GridView.CellFormatting += new CellFormattingEventHandler(GridView_CellFormatting);
            // ValueChanged commits checkbox edits straight away, which makes CellValueChanged fire
            // while the cell is still active rather than after focus leaves it.
            this.GridView.ValueChanged += GridView_ValueChanged;
            this.GridView.CellValueChanged += GridView_CellValueChanged;
            this.GridView.ToolTipTextNeeded += GridView_ToolTipTextNeeded1;
        }

        /// <summary>
        /// Header cells get their tooltip from the element's AccessibleName. Any other sender is
        /// left alone, so the tooltip set by the first handler stays.
        /// </summary>
        private void GridView_ToolTipTextNeeded1(object sender, ToolTipTextNeededEventArgs e)
        {
            if (sender is GridHeaderCellElement)
            {
                GridHeaderCellElement cellElement = sender as GridHeaderCellElement;
                e.ToolTipText = cellElement.AccessibleName;
            }
        }

        private void GridView_CellValueChanged(object sender, GridViewCellEventArgs e)
        {
            // Only edits in the SelectCheck column on data rows trigger a recount. Edits in other
            // columns or on header rows are ignored.
            if (e.Column.Name == "SelectCheck" && e.Row is GridViewDataRowInfo)
            {
                // The pending edit is committed first so that the loop reads the new checkbox
                // value and not the old one.
                GridView.EndEdit();
                // Every selection change sets the success and fail counts back to zero and
                // rebuilds the total from scratch.
                totalCount = 0;
                successCount = failCount = 0;
                // The foreach casts each row to GridViewDataRowInfo.
                foreach (GridViewDataRowInfo item in GridView.Rows)
                {
                    // Rows whose SelectCheck cell or value is null are skipped, so a row that was
                    // never checked or unchecked does not count.
                    if (item.Cells["SelectCheck"] != null && item.Cells["SelectCheck"].Value != null)
                    {
                        // Each checked row adds one to totalCount. For example, rows that are
                        // checked, unchecked and null give totalCount 1, and unchecking every row
                        // gives 0.
                        totalCount = (bool)item.Cells["SelectCheck"].Value == true ? totalCount += 1 : totalCount;
                    }
                }

                // The status strip is refreshed once, after the whole count is done.
                SetToolStripStateCount();
            }
        }

        /// <summary>
        /// Writes the three counters with translated labels. With two rows checked it shows the
        /// pattern "Total : 2, Success : 0, Fail : 0".
        /// </summary>
        private void SetToolStripStateCount()
        {
            toolStripState.Text = string.Format("{0} : {1}, {2} : {3}, {4} : {5}", IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Total"),totalCount, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Success"),successCount, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Fail"),failCount);
        }

        /// <summary>
        /// GridView ValueChanged立即更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridView_ValueChanged(object sender, EventArgs e)
        {
            // Only a checkbox editor is committed at once. Text or other editors finish editing in
            // the usual way.
            if (this.GridView.ActiveEditor is RadCheckBoxEditor)
            {
                GridView.EndEdit();
            }
        }
        #endregion
    }


}
