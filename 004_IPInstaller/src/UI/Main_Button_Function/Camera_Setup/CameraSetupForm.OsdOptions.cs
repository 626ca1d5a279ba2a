/*
 * Builds and runs the camera overlay part of the setup form: two Telerik grids hold title lines
 * and date/time lines, and font size, color and transparency combo boxes are created only when the
 * overlay data offers choices for them. Per-camera overlay entries live in deviceOSDList, keyed by
 * MAC address, and grid rows carry tags of the same type; the update methods copy grid cells and
 * combo selections into both. A combo change runs UpdateOptionData and then ApplyMultiLineOverlay
 * for the current device, and a font size change first recomputes position ranges and resets
 * positions. SetPositionValues reads sizeComboBox, so a font-size-specific maximum is picked only
 * after SetOption has created that combo and a value is selected.
 */
using IP_Installer.Common.Attribute;
using IP_Installer.Common.Value;
using IP_Installer.Device;
using IP_Installer.MultiLanguage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Export;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        /// <summary>
        /// Adds the title grid's columns in a fixed order: text at cell 0, position X at 1,
        /// position Y at 2 and delete at 3. UpdateMultiLineOverlayData and the size handler read
        /// cells by these indexes, and CellFormatting finds the delete button the same way, so
        /// reordering the columns here breaks them.
        /// </summary>
        private void SetTitleGridView()
        {
            // The header height is set only when the table element already exists; without it the
            // default height stays.
            if (radTitleGridview.TableElement != null)
                radTitleGridview.TableElement.TableHeaderHeight = RowHeight;

            // ValueChanging runs before an edit is committed, so a rejected title never reaches
            // the cell; CellValueChanged then handles only accepted values.
            this.radTitleGridview.ValueChanging += RadTitleGridview_ValueChanging;
            (this.radTitleGridview as RadControl).ToolTipTextNeeded += RadTitleGridview_ToolTipTextNeeded;
            // Delete clicks in the command column go to the shared command-cell handler.
            this.radTitleGridview.CommandCellClick += radGridView1_CommandCellClick;
            this.radTitleGridview.CellFormatting += radTitleGridview_CellFormatting;
            this.radTitleGridview.CellValueChanged += RadTitleGridview_CellValueChanged;

            GridViewTextBoxColumn TitleColumn = new GridViewTextBoxColumn();
            TitleColumn.Name = "TitleColumn";
            // The header lists a fixed set of allowed characters, while the tooltip builds its
            // list from the device language and the supported special characters, so the two texts
            // can differ.
            TitleColumn.HeaderText = MultilingualOperation.GetTransText("Title overlay") + " [" +
                                    "가-핳" + "," +
                                    "A-Z" + "," +
                                    "a-z" + "," +
                                    "0~9" + "," +
                                    "Space" + "," +
                                    ". -#*+/()_,:" + "]";
            TitleColumn.FieldName = "TitleColumn";
            TitleColumn.Width = 180;
            TitleColumn.MinWidth = 180;
            // The editor accepts at most 17 characters per title line.
            TitleColumn.MaxLength = 17;
            this.radTitleGridview.Columns.Add(TitleColumn);

            // The position columns are custom column types built with their field name; the range
            // they allow is set in their own class.
            PositionX_Column PositionX_Column = new PositionX_Column("PositionX_Column");
            PositionX_Column.Name = "PositionX_Column";
            PositionX_Column.HeaderText = "Position X";
            PositionX_Column.FieldName = "PositionX_Column";
            PositionX_Column.Width = 145;
            PositionX_Column.MinWidth = 145;
            // Width, MinWidth and MaxWidth are equal, so users cannot resize the position columns.
            PositionX_Column.MaxWidth = 145;
            this.radTitleGridview.Columns.Add(PositionX_Column);

            PositionY_Column PositionY_Column = new PositionY_Column("PositionY_Column");
            PositionY_Column.Name = "PositionY_Column";
            PositionY_Column.HeaderText = "Position Y";
            PositionY_Column.FieldName = "PositionY_Column";
            PositionY_Column.Width = 145;
            PositionY_Column.MinWidth = 145;
            PositionY_Column.MaxWidth = 145;
            this.radTitleGridview.Columns.Add(PositionY_Column);

            // The delete column sits at index 3, which radTitleGridview_CellFormatting relies on
            // to find and label its button.
            GridViewCommandColumn delCmdColumn = new GridViewCommandColumn();
            delCmdColumn.Name = "deleteCmdColumn";
            // With default text turned off, the button label comes from CellFormatting, where it
            // is translated.
            delCmdColumn.UseDefaultText = false;
            delCmdColumn.FieldName = "deleteCmdColumn";
            delCmdColumn.HeaderText = "Delete";
            delCmdColumn.Width = 50;
            delCmdColumn.MinWidth = 50;
            delCmdColumn.MaxWidth = 50;
            this.radTitleGridview.Columns.Add(delCmdColumn);
        }

        /// <summary>
        /// Adds the time grid's columns in a fixed order: weekday check at cell 0, date format at
        /// 1, position X at 2 and position Y at 3. These indexes are what
        /// UpdateMultiLineOverlayData and the size handler read.
        /// </summary>
        private void SetTimeGridView()
        {
            if (radTimeGridview.TableElement != null)
                radTimeGridview.TableElement.TableHeaderHeight = RowHeight;

            (this.radTimeGridview as RadControl).ToolTipTextNeeded += RadTimeGridview_ToolTipTextNeeded;
            // The time grid gets no ValueChanging handler, so none of its cell values are checked
            // by isValidTitle.
            this.radTimeGridview.ValueChanged += RadTimeGridview_ValueChanged;
            this.radTimeGridview.CellValueChanged += RadTimeGridview_CellValueChanged;

            // The weekday column is a check box, so its cell value is a boolean;
            // UpdateMultiLineOverlayData stores it as text with ToString.
            GridViewCheckBoxColumn WeekdayColumn = new GridViewCheckBoxColumn();
            WeekdayColumn.Name = "WeekdayColumn";
            WeekdayColumn.HeaderText = "Weekday overlay";
            WeekdayColumn.Width = 100;
            WeekdayColumn.MinWidth = 100;
            this.radTimeGridview.Columns.Add(WeekdayColumn);

            GridViewComboBoxColumn FormatColumn = new GridViewComboBoxColumn();
            FormatColumn.Name = "FormatColumn";
            FormatColumn.HeaderText = "Format";
            FormatColumn.Width = 100;
            FormatColumn.MinWidth = 100;
            // DropDownList limits the format cell to the entries in the data source, with no free
            // text.
            FormatColumn.DropDownStyle = RadDropDownStyle.DropDownList;
            // ToArray copies the device's date formats when the grid is set up; later changes to
            // that list do not reach the combo.
            FormatColumn.DataSource = multiLineOverlayData.DateFormat.ToArray();
            this.radTimeGridview.Columns.Add(FormatColumn);

            PositionX_Column PositionX_Column = new PositionX_Column("PositionX_Column");
            PositionX_Column.Name = "PositionX_Column";
            PositionX_Column.HeaderText = "Position X";
            PositionX_Column.FieldName = "PositionX_Column";
            PositionX_Column.Width = 145;
            PositionX_Column.MinWidth = 145;
            PositionX_Column.MaxWidth = 145;
            this.radTimeGridview.Columns.Add(PositionX_Column);

            PositionY_Column PositionY_Column = new PositionY_Column("PositionY_Column");
            PositionY_Column.Name = "PositionY_Column";
            PositionY_Column.HeaderText = "Position Y";
            PositionY_Column.FieldName = "PositionY_Column";
            PositionY_Column.Width = 145;
            PositionY_Column.MinWidth = 145;
            PositionY_Column.MaxWidth = 145;
            this.radTimeGridview.Columns.Add(PositionY_Column);
        }

        /// <summary>
        /// Creates one row in tableLayoutPanel1 for each of size, color and transparency whose
        /// option list is not empty. Rows are packed in that order with no gaps, so a missing
        /// option moves the ones after it up a row.
        /// </summary>
        private void SetOption()
        {
            // optionTableRow_idx is both the next free row and the count of rows added so far.
            optionTableRow_idx = 0;
            
            // If the list is empty, sizeComboBox is not created here, and the later null checks on
            // it skip font size handling.
            if (multiLineOverlayData.FontSize.Count > 0)
            {
                Panel sizePanel = new Panel();
                sizePanel.Dock = DockStyle.Fill;

                sizeLabel = new Label();
                sizeLabel.Text = MultilingualOperation.GetTransText("Size");
                sizeLabel.Font = new Font("Tahoma", 9.25F);
                sizeLabel.AutoSize = false;
                sizeLabel.Size = new Size(100, 23);

                sizeComboBox = new ComboBox();
                sizeComboBox.Size = new Size(150, 23);
                // Each item pairs the translated text with the raw option string; DisplayMember
                // shows the text, and ValueMember makes SelectedValue return the raw string that
                // is stored in the overlay data and used as the font size key.
                BindingList<Object> sizeBindList = new BindingList<Object>();
                foreach (var item in multiLineOverlayData.FontSize)
                {
                    sizeBindList.Add(new MyPair<string, string>(MultilingualOperation.GetTransText(item), item));
                }
                sizeComboBox.DataSource = sizeBindList;
                sizeComboBox.DisplayMember = "Text";
                sizeComboBox.ValueMember = "Value";
                sizeComboBox.Font = new Font("Tahoma", 8.25F);
                sizeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // The combo starts 40 pixels past the label's 100-pixel width, at x = 140, on the
                // label's row.
                sizeComboBox.Location = new Point(sizeLabel.Width + 40, sizeLabel.Location.Y);
                // The handler is attached after DataSource is set, so filling the list does not
                // run it during setup.
                sizeComboBox.SelectedIndexChanged += SizeComboBox_SelectedIndexChanged;

                sizePanel.Controls.Add(sizeLabel);
                sizePanel.Controls.Add(sizeComboBox);
                // Column 0 of the current row holds the panel; the index then moves to the next
                // row.
                tableLayoutPanel1.Controls.Add(sizePanel, 0, optionTableRow_idx);
                optionTableRow_idx += 1;
            }

            if (multiLineOverlayData.OSDColor.Count > 0)
            {
                Panel colorPanel = new Panel();
                colorPanel.Dock = DockStyle.Fill;
                colorPanel.Controls.Clear();

                colorLabel = new Label();
                colorLabel.Text = MultilingualOperation.GetTransText("Color");
                colorLabel.Font = new Font("Tahoma", 9.25F);
                colorLabel.AutoSize = false;
                colorLabel.Size = new Size(100, 23);

                colorComboBox = new ComboBox();
                colorComboBox.Size = new Size(150, 23);
                BindingList<Object> colorBindList = new BindingList<Object>();
                foreach (var item in multiLineOverlayData.OSDColor)
                {
                    string OSDColor_Text;
                    // For Black under a Korean user language, a fixed literal is shown instead of
                    // the translation lookup; the bound value is still "Black".
                    if (item.Equals("Black") && (Program.GUserInfo.UserLanguage.Equals("Korean")))
                        OSDColor_Text = "검정색";
                    else
                        OSDColor_Text = MultilingualOperation.GetTransText(item);

                    colorBindList.Add(new MyPair<string, string>(OSDColor_Text, item));
                }
                colorComboBox.DataSource = colorBindList;
                colorComboBox.DisplayMember = "Text";
                colorComboBox.ValueMember = "Value";
                colorComboBox.Font = new Font("Tahoma", 8.25F);
                colorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                colorComboBox.Location = new Point(colorLabel.Width + 40, colorLabel.Location.Y);
                colorComboBox.SelectedIndexChanged += ColorComboBox_SelectedIndexChanged;

                colorPanel.Controls.Add(colorLabel);
                colorPanel.Controls.Add(colorComboBox);
                tableLayoutPanel1.Controls.Add(colorPanel, 0, optionTableRow_idx);
                optionTableRow_idx += 1;
            }

            if (multiLineOverlayData.Transparency.Count > 0)
            {
                Panel transparencyPanel = new Panel();
                transparencyPanel.Dock = DockStyle.Fill;
                transparencyPanel.Controls.Clear();

                transparencyLabel = new Label();
                transparencyLabel.Text = MultilingualOperation.GetTransText("OSD 텍스트 투명도");
                transparencyLabel.Font = new Font("Tahoma", 9.25F);
                transparencyLabel.AutoSize = false;
                transparencyLabel.Size = new Size(100, 23);

                transparencyComboBox = new ComboBox();
                transparencyComboBox.Size = new Size(150, 23);
                BindingList<Object> transparencyBindList = new BindingList<Object>();
                foreach (var item in multiLineOverlayData.Transparency)
                {
                    // Transparency values are bound the same way: translated text is displayed and
                    // the raw string is the value.
                    transparencyBindList.Add(new MyPair<string, string>(MultilingualOperation.GetTransText(item), item));
                }
                transparencyComboBox.DataSource = transparencyBindList;
                transparencyComboBox.DisplayMember = "Text";
                transparencyComboBox.ValueMember = "Value";
                transparencyComboBox.Font = new Font("Tahoma", 8.25F);
                transparencyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                transparencyComboBox.Location = new Point(transparencyLabel.Width + 40, transparencyLabel.Location.Y);
                transparencyComboBox.SelectedIndexChanged += TransparencyComboBox_SelectedIndexChanged;

                transparencyPanel.Controls.Add(transparencyLabel);
                transparencyPanel.Controls.Add(transparencyComboBox);
                tableLayoutPanel1.Controls.Add(transparencyPanel, 0, optionTableRow_idx);
                optionTableRow_idx += 1;
            }

            // With no option lists at all, no rows were added, so the section label is hidden.
            if (optionTableRow_idx == 0)
            {
                optionLabel.Visible = false;
            }
        }

        /// <summary>
        /// Sets the allowed position range and correction factor for each axis from the current
        /// device's overlay data. The method returns early when there is no device or no overlay
        /// data, and the previous values stay.
        /// </summary>
        private void SetPositionValues()
        {
            RemoteDevice remoteDevice = GetDevice();
            if (remoteDevice == null)
            {
                return;
            }

            if (remoteDevice.ImageAttributes.MultiLineOverlay != null)
            {
                // A non-empty table of font-size maximums means the X maximum depends on the
                // selected font size; otherwise fixed limits from the device are used.
                if (remoteDevice.ImageAttributes.MultiLineOverlay.Title_MAXpositionX_FontSize.Count > 0)
                {
                    // A minimum of zero or below is raised to 1 in this branch only; the
                    // fixed-limit branch copies PositionMinX as it is.
                    positionX_Minimum = remoteDevice.ImageAttributes.MultiLineOverlay.PositionMinX > 0 ? remoteDevice.ImageAttributes.MultiLineOverlay.PositionMinX : 1;
                    // With no size combo or no selection, positionX_Maximum keeps its previous
                    // value. The lookup key is the raw option string from SelectedValue, not the
                    // translated text shown.
                    if ((sizeComboBox != null) && (sizeComboBox.SelectedValue != null))
                    {
                        positionX_Maximum = int.Parse(remoteDevice.ImageAttributes.MultiLineOverlay.Title_MAXpositionX_FontSize[sizeComboBox.SelectedValue.ToString()]);
                    }
                }
                else
                {
                    positionX_Minimum = remoteDevice.ImageAttributes.MultiLineOverlay.PositionMinX;
                    positionX_Maximum = remoteDevice.ImageAttributes.MultiLineOverlay.PositionMaxX;
                }
                // The correction factor is one hundredth of the maximum, with at least 1. For an
                // integer maximum of 1920 this gives 19; a maximum below 100 gives 0 in integer
                // division, so it falls back to 1.
                positionX_correction = positionX_Maximum / 100 > 0 ? positionX_Maximum / 100 : 1;

                if (remoteDevice.ImageAttributes.MultiLineOverlay.Title_MAXpositionY_FontSize.Count > 0)
                {
                    positionY_Minimum = remoteDevice.ImageAttributes.MultiLineOverlay.PositionMinY > 0 ? remoteDevice.ImageAttributes.MultiLineOverlay.PositionMinY : 1;
                    if ((sizeComboBox != null) && (sizeComboBox.SelectedValue != null))
                    {
                        // The Y maximum is looked up in the Y table with the same raw font size
                        // key.
                        positionY_Maximum = int.Parse(remoteDevice.ImageAttributes.MultiLineOverlay.Title_MAXpositionY_FontSize[sizeComboBox.SelectedValue.ToString()]);
                    }
                }
                else
                {
                    positionY_Minimum = remoteDevice.ImageAttributes.MultiLineOverlay.PositionMinY;
                    positionY_Maximum = remoteDevice.ImageAttributes.MultiLineOverlay.PositionMaxY;

                }
                // Same rule as for X: an integer maximum of 1080 gives 10, and anything below 100
                // gives 1.
                positionY_correction = positionY_Maximum / 100 > 0 ? positionY_Maximum / 100 : 1;
            }
        }

        /// <summary>
        /// Sends a new transparency choice to the current device, unless that device's overlay
        /// entry already holds the same value.
        /// </summary>
        private void TransparencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty selected value ends the handler without touching the device.
            if (string.IsNullOrEmpty(transparencyComboBox.SelectedValue.ToString()))
            {
                return;
            }

            if (GetDevice() != null)
            {
                // Options are only compared for cameras that already have an entry keyed by MAC
                // address.
                if (deviceOSDList.ContainsKey(GetDevice().Network.MacAddress))
                {
                    List<CameraMultiLineOverlayData> cameraMultiLineOverlayDatas = deviceOSDList[GetDevice().Network.MacAddress];
                    // Only the first entry of the list is compared, so all entries of a camera are
                    // taken to share one transparency. An equal value means nothing changed, and
                    // the device is not updated again.
                    if ((transparencyComboBox.SelectedValue != null) && (cameraMultiLineOverlayDatas[0].Transparency.Equals(transparencyComboBox.SelectedValue.ToString())))
                    {
                        return;
                    }
                }

                // The stored entries are updated first, so ApplyMultiLineOverlay works with the
                // new option values.
                UpdateOptionData();
                ApplyMultiLineOverlay(GetDevice());
            }
        }

        /// <summary>
        /// Sends a new color choice to the current device, unless the device's first overlay entry
        /// already holds that color.
        /// </summary>
        private void ColorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(colorComboBox.SelectedValue.ToString()))
            {
                return;
            }
            
            if (GetDevice() != null)
            {
                if (deviceOSDList.ContainsKey(GetDevice().Network.MacAddress))
                {
                    List<CameraMultiLineOverlayData> cameraMultiLineOverlayDatas = deviceOSDList[GetDevice().Network.MacAddress];
                    // The comparison uses the raw value ("Black"), not the displayed text, so the
                    // fixed display literal for Black does not affect it.
                    if ((colorComboBox.SelectedValue != null) && (cameraMultiLineOverlayDatas[0].OSDColor.Equals(colorComboBox.SelectedValue.ToString())))
                    {
                        return;
                    }
                }

                // Without a stored entry for this MAC address, no comparison is made and the
                // update and apply always run.
                UpdateOptionData();
                ApplyMultiLineOverlay(GetDevice());
            }
        }

        /// <summary>
        /// Handles a font size change. Because the allowed position range depends on font size,
        /// positions are reset before the new options are sent to the device.
        /// </summary>
        private void SizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(sizeComboBox.SelectedValue.ToString()))
            {
                return;
            }
            
            if (GetDevice() != null)
            {
                if (deviceOSDList.ContainsKey(GetDevice().Network.MacAddress))
                {
                    List<CameraMultiLineOverlayData> cameraMultiLineOverlayDatas = deviceOSDList[GetDevice().Network.MacAddress];
                    
                    // An unchanged size ends the handler here, before any ranges are recomputed or
                    // positions reset.
                    if ((sizeComboBox.SelectedValue != null) && (cameraMultiLineOverlayDatas[0].FontSize.Equals(sizeComboBox.SelectedValue.ToString())))
                    {
                        return;
                    }
                    
                    // New ranges and correction factors are computed before the reset, so the
                    // reset values are later scaled with the factors that match the new size.
                    SetPositionValues();

                    // Only title rows whose X and Y cells both hold a value are reset, to X = 1
                    // and Y = 1; rows with an empty position cell keep it empty.
                    foreach (GridViewRowInfo row in this.radTitleGridview.Rows)
                    {
                        if (row.Cells[1] != null && row.Cells[1].Value != null && row.Cells[2] != null && row.Cells[2].Value != null)
                        {
                            row.Cells[1].Value = "1";
                            row.Cells[2].Value = "1";
                        }
                    }

                    // In the time grid, positions are in cells 2 and 3, and the reset gives X = 1
                    // and Y = 3.
                    foreach (GridViewRowInfo row in this.radTimeGridview.Rows)
                    {
                        if (row.Cells[2] != null && row.Cells[2].Value != null && row.Cells[3] != null && row.Cells[3].Value != null)
                        {
                            row.Cells[2].Value = "1";
                            row.Cells[3].Value = "3";
                        }
                    }
                }

                // This also runs when the camera has no entry yet; UpdateOptionData then finds no
                // list and leaves the data unchanged before the apply.
                UpdateOptionData();
                ApplyMultiLineOverlay(GetDevice());
            }
        }

        /// <summary>
        /// Copies the selected size, color and transparency into every overlay entry of the current
        /// camera and into the row tag that has the same Index. Each option is written only if its
        /// combo exists and has a selection; otherwise the stored value stays.
        /// </summary>
        private void UpdateOptionData()
        {
            if (GetDevice() != null)
            {
                IP_Installer.Common.Value.CameraMultiLineOverlayData tag;

                // An unknown MAC address leaves Data_list null, so the null check covers both a
                // missing entry and an entry that is present but null.
                List<CameraMultiLineOverlayData> Data_list;
                deviceOSDList.TryGetValue(GetDevice().Network.MacAddress, out Data_list);

                if (Data_list != null)
                {
                    for(int i=0; i<Data_list.Count; i++)
                    {
                        // SearchRowTagByIndex may find no row for an entry; the entry in the list
                        // is still updated and only the tag is skipped.
                        tag = SearchRowTagByIndex(Data_list[i].Index);

                        // Raw option strings are stored, not the translated display text.
                        if ((sizeComboBox != null) && (sizeComboBox.SelectedItem != null) && (sizeComboBox.SelectedValue != null))
                        {
                            Data_list[i].FontSize = sizeComboBox.SelectedValue.ToString();

                            if (tag != null)
                            {
                                tag.FontSize = sizeComboBox.SelectedValue.ToString();
                            }
                        }

                        if ((colorComboBox != null) && (colorComboBox.SelectedItem != null) && (colorComboBox.SelectedValue != null))
                        {
                            Data_list[i].OSDColor = colorComboBox.SelectedValue.ToString();

                            if (tag != null)
                            {
                                tag.OSDColor = colorComboBox.SelectedValue.ToString();
                            }
                        }

                        if ((transparencyComboBox != null) && (transparencyComboBox.SelectedItem != null) && (transparencyComboBox.SelectedValue != null))
                        {
                            Data_list[i].Transparency = transparencyComboBox.SelectedValue.ToString();

                            if (tag != null)
                            {
                                tag.Transparency = transparencyComboBox.SelectedValue.ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the grid contents and option selections into the current camera's overlay entries
        /// and into the matching row tags. Entries without both a tag and a row are skipped.
        /// </summary>
        private void UpdateMultiLineOverlayData()
        {
            RemoteDevice remoteDevice = GetDevice();
            if (remoteDevice == null)
            {
                return;
            }

            List<CameraMultiLineOverlayData> deviceOSDData;
            deviceOSDList.TryGetValue(remoteDevice.Network.MacAddress, out deviceOSDData);
            if (deviceOSDData != null)
            {
                // OrderBy with ToList builds a new list for the loop, but it holds the same
                // objects, so every change below also changes the entries stored in deviceOSDList.
                deviceOSDData = deviceOSDData.OrderBy(o => o.Index).ToList();

                CameraMultiLineOverlayData tag;
                GridViewRowInfo row;
                for (int i = 0; i < deviceOSDData.Count; i++)
                {
                    // The tag and the row are looked up separately by the entry's Index, and both
                    // must be found for the entry to be updated.
                    tag = SearchRowTagByIndex(deviceOSDData[i].Index);
                    row = SearchRowByDataIndex(deviceOSDData[i].Index);

                    if ((tag != null) && (row != null))
                    {
                        // OSDType decides the cell layout: Title rows use the title grid layout
                        // and Date rows the time grid layout; other types get only the option
                        // values further down.
                        if (tag.OSDType.Equals("Title"))
                        {
                            // One check box enables or disables all title lines, and
                            // Checked.ToString stores "True" or "False".
                            tag.Enable = titleCheckBox.Checked.ToString();
                            deviceOSDData[i].Enable = titleCheckBox.Checked.ToString();

                            // An empty title cell is stored as an empty string, not left at its
                            // old text.
                            if (row.Cells[0] != null && row.Cells[0].Value != null)
                            {
                                tag.OSD = row.Cells[0].Value.ToString();
                                deviceOSDData[i].OSD = row.Cells[0].Value.ToString();
                            }
                            else
                            {
                                tag.OSD = string.Empty;
                                deviceOSDData[i].OSD = string.Empty;
                            }

                            // Position cells must hold integer text, since int.Parse is used.
                            if (row.Cells[1] != null && row.Cells[1].Value != null)
                            {
                                int positionX = int.Parse(row.Cells[1].Value.ToString());
                                // A value of 1 is stored unscaled, while other values are
                                // multiplied by the correction factor. With factor 19, a cell
                                // value of 10 becomes 190 and a value of 1 stays 1.
                                if (positionX != 1)
                                {
                                    positionX = (int)(positionX * positionX_correction);
                                }
                                tag.PositionX = positionX.ToString();
                                deviceOSDData[i].PositionX = positionX.ToString();
                            }

                            if (row.Cells[2] != null && row.Cells[2].Value != null)
                            {
                                int positionY = int.Parse(row.Cells[2].Value.ToString());
                                if (positionY != 1)
                                {
                                    positionY = (int)(positionY * positionY_correction);
                                }
                                tag.PositionY = positionY.ToString();
                                deviceOSDData[i].PositionY = positionY.ToString();
                            }
                        }
                        else if (tag.OSDType.Equals("Date"))
                        {
                            // The time check box enables or disables all date lines at once.
                            tag.Enable = timeCheckBox.Checked.ToString();
                            deviceOSDData[i].Enable = timeCheckBox.Checked.ToString();

                            // The weekday cell comes from a check box column, so it is usually
                            // stored as "True" or "False", and as an empty string when the cell is
                            // empty.
                            if (row.Cells[0] != null && row.Cells[0].Value != null)
                            {
                                tag.WeekDay = row.Cells[0].Value.ToString();
                                deviceOSDData[i].WeekDay = row.Cells[0].Value.ToString();
                            }
                            else
                            {
                                tag.WeekDay = string.Empty;
                                deviceOSDData[i].WeekDay = string.Empty;
                            }

                            // The chosen format is stored as the text of the combo item, and an
                            // empty cell stores an empty string.
                            if (row.Cells[1] != null && row.Cells[1].Value != null)
                            {
                                tag.DateFormat = row.Cells[1].Value.ToString();
                                deviceOSDData[i].DateFormat = row.Cells[1].Value.ToString();
                            }
                            else
                            {
                                tag.DateFormat = string.Empty;
                                deviceOSDData[i].DateFormat = string.Empty;
                            }

                            // Time grid positions are read from cells 2 and 3 and scaled by the
                            // same rule as title positions, so a stored 1 stays 1.
                            if (row.Cells[2] != null && row.Cells[2].Value != null)
                            {
                                int positionX = int.Parse(row.Cells[2].Value.ToString());
                                if (positionX != 1)
                                {
                                    positionX = (int)(positionX * positionX_correction);
                                }
                                tag.PositionX = positionX.ToString();
                                deviceOSDData[i].PositionX = positionX.ToString();
                            }

                            if (row.Cells[3] != null && row.Cells[3].Value != null)
                            {
                                int positionY = int.Parse(row.Cells[3].Value.ToString());
                                if (positionY != 1)
                                {
                                    positionY = (int)(positionY * positionY_correction);
                                }
                                tag.PositionY = positionY.ToString();
                                deviceOSDData[i].PositionY = positionY.ToString();
                            }
                        }

                        // These option writes run for every matched entry, whatever its OSDType,
                        // with the same selection rules as UpdateOptionData.
                        if ((sizeComboBox != null) && (sizeComboBox.SelectedItem != null) && (sizeComboBox.SelectedValue != null))
                        {
                            deviceOSDData[i].FontSize = sizeComboBox.SelectedValue.ToString();

                            if (tag != null)
                            {
                                tag.FontSize = sizeComboBox.SelectedValue.ToString();
                            }
                        }

                        if ((colorComboBox != null) && (colorComboBox.SelectedItem != null) && (colorComboBox.SelectedValue != null))
                        {
                            deviceOSDData[i].OSDColor = colorComboBox.SelectedValue.ToString();

                            if (tag != null)
                            {
                                tag.OSDColor = colorComboBox.SelectedValue.ToString();
                            }
                        }

                        if ((transparencyComboBox != null) && (transparencyComboBox.SelectedItem != null) && (transparencyComboBox.SelectedValue != null))
                        {
                            deviceOSDData[i].Transparency = transparencyComboBox.SelectedValue.ToString();

                            if (tag != null)
                            {
                                tag.Transparency = transparencyComboBox.SelectedValue.ToString();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the tooltip for the title column from the device language and the supported
        /// special characters.
        /// </summary>
        private void RadTitleGridview_ToolTipTextNeeded(object sender, ToolTipTextNeededEventArgs e)
        {
            var dataCell = sender as GridDataCellElement;
            var headerCell = sender as GridHeaderCellElement;

            // The tooltip is set for data cells and the header of column 0 only; tooltips of other
            // columns are left unchanged.
            if (dataCell != null && dataCell.ColumnInfo.Index == 0 || (headerCell != null && headerCell.ColumnIndex == 0 && multiLineOverlayData != null))
            {
                // Without special characters, the list ends with Space; otherwise the special
                // characters, in parentheses, take the place of Space.
                if (string.IsNullOrEmpty(multiLineOverlayData.SupportedSpecialCharacters))
                {
                    // deviceLanguage is refreshed in ValueChanging, so the tooltip follows the
                    // language last read from the device.
                    if (deviceLanguage.Equals("Korean"))
                    {
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Korean") + "," + "A-Z" + "," + "a-z" + "," + "0~9" + "," + "Space" + "]";
                    }
                    else if (deviceLanguage.Equals("Japanese"))
                    {
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Japanese") + "," + "A-Z" + "," + "a-z" + "," + "0~9" + "," + "Space" + "]";
                    }
                    else if (deviceLanguage.Contains("Chinese"))
                    {
                        // Contains is used instead of Equals, so any language name with "Chinese"
                        // in it gets this text.
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Chinese") + "," + "A-Z" + "," + "a-z" + "," + "0~9" + "," + "Space" + "]";
                    }
                    else
                    {
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + "A-Z" + "," + "a-z" + "," + "0~9" + "," + "Space" + "]";
                    }
                }
                else
                {
                    // Same language choices as above, each followed by the device's special
                    // characters.
                    if (deviceLanguage.Equals("Korean"))
                    {
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Korean") + "," + "A-Z" + "," + "a-z" + "," + "0~9" + ",(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                    }
                    else if (deviceLanguage.Equals("Japanese"))
                    {
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Japanese") + "," + "A-Z" + "," + "a-z" + "," + "0~9" + ",(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                    }
                    else if (deviceLanguage.Contains("Chinese"))
                    {
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + MultilingualOperation.GetTransText("Chinese") + "," + "A-Z" + "," + "a-z" + "," + "0~9" + ",(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                    }
                    else
                    {
                        // Other languages list only Latin letters, digits and the special
                        // characters.
                        e.ToolTipText = MultilingualOperation.GetTransText("Title overlay") + " [" + "A-Z" + "," + "a-z" + "," + "0~9" + ",(" + multiLineOverlayData.SupportedSpecialCharacters + ")]";
                    }
                }
            }
        }

        /// <summary>
        /// Sets the look and text of the delete buttons in the title grid.
        /// </summary>
        private void radTitleGridview_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Index 3 is the delete command column added last in SetTitleGridView.
            if (e.CellElement.ColumnInfo.Index == 3)
            {
                // The command cell's first child is used as its button, and the label is set here
                // because the column's default text is turned off.
                var btn = (RadButtonElement)e.CellElement.Children[0];
                btn.TextAlignment = ContentAlignment.MiddleCenter;
                btn.Text = MultilingualOperation.GetTransText("Delete");
                btn.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            }
        }

        /// <summary>
        /// Rejects a title edit that isValidTitle does not accept, before the cell takes the value.
        /// </summary>
        private void RadTitleGridview_ValueChanging(object sender, ValueChangingEventArgs e)
        {
            // Only string values are checked, so edits to other value types pass through.
            if (e.NewValue.GetType() == typeof(string))
            {
                string newValue = e.NewValue.ToString();
                if(GetDevice() != null)
                {
                    // The device language is read on each edit, so the check follows a device
                    // change; without a device, the last known language is used.
                    deviceLanguage = GetDevice().DeviceLanguage;
                }
                // Cancelling keeps the previous cell value.
                if (!isValidTitle(newValue))
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
