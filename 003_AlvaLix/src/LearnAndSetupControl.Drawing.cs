/*
 * Manages the rectangles (AOIList) that the user draws, selects, inverts and deletes on
 * pictureBox1, and the detection settings tied to them, for the learn-and-setup control. Button
 * handlers and DeleteSelectedObjects change AOIList and pictureBox1.SelectionRegion, then ask
 * pictureBox1 to refresh through Invoke. The repaint goes through On_Paint into DrawGraphic, which
 * outlines and labels each rectangle. displayDetectObjs adds boxes that come back from the
 * detection algorithm. Sensitivity and the colour choice in selectColorArr go to the algorithm
 * handle _pAlg and are saved as JSON. InitAlvaLix rebuilds that handle and resets every shared
 * flag, list and control to its starting state.
 */
namespace AlvaLix
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Cyotek.Windows.Forms;
    using System.Windows.Forms;
    using System.IO;
    using Newtonsoft.Json;
    using AlvaLix.Common;
    using IP_Installer.MultiLanguage;
    using System.IO.Compression;
    using SsmSdkWrapper;

    public partial class LearnAndSetupControl : UserControl
    {
        /// <summary>
        /// Keeps the drawing and select buttons opposite to each other: the button for the current
        /// mode is greyed (ActiveBorder) and disabled, and the other stays enabled. Both branches
        /// give keyboard focus back to pictureBox1.
        /// </summary>
        void SetButtonLayout()
        {
            if (isDrawning)
            {
                btn_Drawing.BackColor = System.Drawing.SystemColors.ActiveBorder;
                btn_Select.BackColor = System.Drawing.SystemColors.Window;
                btn_Drawing.Enabled = false;
                btn_Select.Enabled = true;
                pictureBox1.Focus();
            }
            else
            {
                btn_Drawing.BackColor = System.Drawing.SystemColors.Window;
                btn_Select.BackColor = System.Drawing.SystemColors.ActiveBorder;
                btn_Drawing.Enabled = true;
                btn_Select.Enabled = false;
                pictureBox1.Focus();
            }
        }
        
        /// <summary>
        /// All checks and messages are in DeleteSelectedObjects. isFirstRect is cleared whether or
        /// not anything was deleted.
        /// </summary>
        private void btn_Delete_Click(object sender, EventArgs e)
        {
            DeleteSelectedObjects();
            isFirstRect = false;
        }

        /// <summary>
        /// With no rectangles this only clears any rectangle still being drawn. Otherwise, after a
        /// Yes/No confirmation, it records a default rectangle size and replaces AOIList.
        /// </summary>
        private void btn_AllDelete_Click(object sender, EventArgs e)
        {
            if (AOIList == null || AOIList.Count == 0)
            {
                pictureBox1.SelectionRegion = System.Drawing.RectangleF.Empty;
            }
            else
            {
                if (MessageBox.Show(MultilingualOperation.GetTransText("Are you sure to delete all?"), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Before training, fixed-size drawing is turned off. After training, the last
                    // rectangle's size is kept if both sides are non-negative.
                    if (bTrained == false)
                    {
                        pictureBox1.isFixedSizeRec = false;
                    }
                    else
                    {
                        int j = AOIList.Count - 1;
                        if (AOIList[j].reg.Width >= 0 && AOIList[j].reg.Height >= 0)
                        {
                            defaultSizeX = AOIList[j].reg.Width;
                            defaultSizeY = AOIList[j].reg.Height;
                        }
                    }
                    isDeleteAllObject = true;
                    // The first entry is still in the list here, because AOIList is replaced only
                    // on the next line.
                    defaultSizeX = AOIList[0].reg.Width;
                    defaultSizeY = AOIList[0].reg.Height;
                    // A new list is assigned instead of clearing the old one, so any other
                    // reference to the old list keeps its entries.
                    AOIList = new List<AOIObject>();
                    objAtTmp = -1;
                    pictureBox1.SelectionRegion = new System.Drawing.RectangleF();
                    pictureBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
                    {
                        pictureBox1.Refresh();
                    });
                }
            }
            // These two flags are reset on every path, including an empty list and a No answer.
            isFirstRect = false;
            pictureBox1.isMouseHoldMove = false;
        }

        /// <summary>
        /// Despite its name, this handler swaps selected rectangles between positive and negative.
        /// A rectangle being drawn (positive width and height) first has its pending colour
        /// switched between positiveColor and negativeColor.
        /// </summary>
        private void btn_AllInsert_Click(object sender, EventArgs e)
        {
            if (pictureBox1.SelectionRegion.Width > 0)
            {
                if (pictureBox1.SelectionRegion.Height > 0)
                {
                    if (pictureBox1.SelectionColor == this.positiveColor)
                    {
                        pictureBox1.SelectionColor = this.negativeColor;
                    }
                    else
                    {
                        pictureBox1.SelectionColor = this.positiveColor;
                    }
                }
            }

            if (AOIList != null && AOIList.Count > 0)
            {
                // Inverting needs either at least one selected rectangle or a drawn region. With
                // neither, the user is told and nothing is repainted.
                if (!ObjectsHasSelected())
                {
                    if (pictureBox1.SelectionRegion.Width <= 0 || pictureBox1.SelectionRegion.Height <= 0)
                    {
                        MessageBox.Show(MultilingualOperation.GetTransText("Please select objects before invert."));
                        return;
                    }
                }
                foreach (AOIObject aoi in AOIList)
                {
                    if (aoi.IsSelected)
                    {
                        // Any status other than 1 becomes 1. For example, selected entries with
                        // statuses 1, -1 and 0 end up as -1, 1 and 1.
                        if (aoi.statusObject == 1)
                            aoi.statusObject = -1;
                        else
                            aoi.statusObject = 1;
                    }
                }                
            }
            // The repaint runs even when AOIList is empty, so a colour change made above shows at
            // once.
            pictureBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                pictureBox1.Refresh();
            });
            isFirstRect = false;
        }

        /// <summary>
        /// Shows the sensitivity and colour panels and hides splitContainer1. It then loads the
        /// JSON settings of the object selected in lvObj, using the name in sub-item 2.
        /// </summary>
        public void MultipleMode_Click(object sender, EventArgs e)
        {
            TranslateFormLanguage();
            panel_sen.Visible = true;
            panel_col.Visible = true;
            splitContainer1.Visible = false;
            if (lvObj.SelectedItems.Count > 0)
            {
                ReadJsonData(lvObj.SelectedItems[0].SubItems[2].Text);
            }
        }

        /// <summary>
        /// Does the reverse of MultipleMode_Click but reloads no settings.
        /// </summary>
        public void SingleMode_Click(object sender, EventArgs e)
        {
            TranslateFormLanguage();
            panel_sen.Visible = false;
            panel_col.Visible = false;
            splitContainer1.Visible = true;
            
        }

        /// <summary>
        /// Re-translates the control's visible text. Labels whose text shows a state are first
        /// matched against both their English and Korean wording to find that state, and are then
        /// set to the translation of it. Text that matches neither is left as it is.
        /// </summary>
        void TranslateFormLanguage()
        {
            button_new.Text = MultilingualOperation.GetTransText("New Object");

            if (button_pause.Text == "Snapshot" || button_pause.Text == "스냅샷")
            {
                button_pause.Text = MultilingualOperation.GetTransText("Snapshot");
            }
            else if (button_pause.Text == "Play" || button_pause.Text == "재생")
            {
                button_pause.Text = MultilingualOperation.GetTransText("Play");
            }
            else if (button_pause.Text == "Stopped" || button_pause.Text == "중지됨")
            {
                button_pause.Text = MultilingualOperation.GetTransText("Stopped");
            }

            if (Learn.Text == "Train" || Learn.Text == "학습")
            {
                Learn.Text = MultilingualOperation.GetTransText("Train");
            }
            else if (Learn.Text == "Train Again" || Learn.Text == "재학습")
            {
                Learn.Text = MultilingualOperation.GetTransText("Train Again");
            }
            else if(Learn.Text == "Wait.." || Learn.Text == "대기..")
            {
                Learn.Text = MultilingualOperation.GetTransText("Wait..");
            }
            else if (Learn.Text == "Training end" || Learn.Text == "학습 종료")
            {
                Learn.Text = MultilingualOperation.GetTransText("Training end");
            }

            if (label_pos.Text == "Detect" || label_pos.Text == "검출")
            {
                label_pos.Text = MultilingualOperation.GetTransText("Detect");
            }
            else
            {
                // Keeps whatever is inside the parentheses. For example, "Detect(3)" splits into
                // "Detect", "3" and "", and becomes the translated "Detect" followed by "(3)".
                string[] s2 = label_pos.Text.Split(new char[2] { '(', ')' });
                label_pos.Text = string.Format("{0}({1})", MultilingualOperation.GetTransText("Detect"), s2[1]);
            }

            if (label_pos_count.Text == "Samples : 0" || label_pos_count.Text == "샘플 : 0")
            {
                label_pos_count.Text = string.Format("{0} : 0", MultilingualOperation.GetTransText("Samples"));
            }
            else
            {
                // Takes the count after the colon. For example, "Samples : 12" gives "12".
                string val = label_pos_count.Text.Split(':')[1].Trim();
                label_pos_count.Text = string.Format("{0} : {1}", MultilingualOperation.GetTransText("Samples"), val);
            }


            buttonReset.Text = MultilingualOperation.GetTransText("Reset");
            btnObjImport.Text = MultilingualOperation.GetTransText("Load");
            btnObjExport.Text= MultilingualOperation.GetTransText("Save");

            btn_Delete.Text = MultilingualOperation.GetTransText("Delete");
            btn_AllDelete.Text = MultilingualOperation.GetTransText("Delete All");

            lvObj.Columns[1].Text = MultilingualOperation.GetTransText("Columns_No");
            lvObj.Columns[2].Text = MultilingualOperation.GetTransText("Name");

            // The failure message is rebuilt on each call so that it follows the current language.
            // The status label is then switched to it only if the label already shows a failure in
            // either language.
            connectionFailMsg = "[" + MultilingualOperation.GetTransText("Connection Failed") + "]\n\n" + MultilingualOperation.GetTransText("If there is no problem with the device, please install DirectX SDK and try again.");

            if (connectStatusLabel.Text.Contains("Connection Failed") || connectStatusLabel.Text.Contains("연결 실패"))
            {
                SetConnectStatusLabel(connectionFailMsg);
            }

            if (connectStatusLabel.Text == "Failed to get video address" || connectStatusLabel.Text == "영상 주소 가져오기 실패")
            {
                SetConnectStatusLabel(MultilingualOperation.GetTransText("Failed to get video address"));
            }
            else if (connectStatusLabel.Text == "Failed to get profile information" || connectStatusLabel.Text == "프로파일 정보 가져오기 실패")
            {
                SetConnectStatusLabel(MultilingualOperation.GetTransText("Failed to get profile information"));
            }


            // multiple mode
            buttonReconnect.Text = MultilingualOperation.GetTransText("Reconnect");
            label1.Text = MultilingualOperation.GetTransText("Sensitivity");
            lbl_Sensitivity.Text = MultilingualOperation.GetTransText("Sensitivity");
            label_sen_help.Text = MultilingualOperation.GetTransText("The sensitivity setting can be set as a value from 1 to 100. The higher the number, the more objects are detected. It can be adjusted and used according to the characteristics of the object.");
            label2.Text = MultilingualOperation.GetTransText("Color");
            label3.Text = MultilingualOperation.GetTransText("Color");
            label6.Text = MultilingualOperation.GetTransText("You can choose up to 2 colors. If at least one color overlaps with the selected color and the color of the detected object, it will be displayed as a final result.");

            btn_Import.Text = MultilingualOperation.GetTransText("Import");
        }

        /// <summary>
        /// The label always shows the slider value. Only values from 1 to 100 go to the algorithm,
        /// and the result is requested again. Settings are written to JSON only when an object is
        /// selected in lvObj, because SaveJsonData works on that object.
        /// </summary>
        private void trackBar_Sensitivity_Scroll(object sender, EventArgs e) // multiple mode
        {
            val_Sensitivity.Text = trackBar_Sensitivity.Value.ToString();
            if (trackBar_Sensitivity.Value > 0 && trackBar_Sensitivity.Value <= 100)
            {
                int ret = wisedet_alg_setSensitivity(_pAlg, (uint)trackBar_Sensitivity.Value);
                requestResultOntime();
                if (lvObj.SelectedItems.Count>0)
                    SaveJsonData();
            }
        }

        /// <summary>
        /// A colour panel counts as chosen when its BorderStyle is None; panel_color_Paint draws a
        /// lime frame around those. The click toggles the panel, then the chosen panels among the
        /// first nine children of tableLayoutPanel1 are counted.
        /// </summary>
        private void tableLayoutPanel_Color_Click(object sender, EventArgs e)
        {
            if (((Panel)sender).BorderStyle == BorderStyle.FixedSingle)
                ((Panel)sender).BorderStyle = BorderStyle.None;
            else
                ((Panel)sender).BorderStyle = BorderStyle.FixedSingle;


            int Idx = 0;
            for (byte i = 0; i < 9; i++)
            {
                Panel p = tableLayoutPanel1.Controls[i] as Panel;
                if (p != null)
                {
                    if (p.BorderStyle == BorderStyle.None)
                        Idx++;
                }
            }

            // A third choice is undone by toggling the same panel back, and the arrays are left
            // unchanged.
            if (Idx > 2)
            {
                if (((Panel)sender).BorderStyle == BorderStyle.FixedSingle)
                    ((Panel)sender).BorderStyle = BorderStyle.None;
                else
                    ((Panel)sender).BorderStyle = BorderStyle.FixedSingle;

                MessageBox.Show(MultilingualOperation.GetTransText("Only 2 colors are available."));
                return;
            }

            Idx = 0;
            // The first two chosen panels, in control order, fill slots 0 and 1. Each unchosen
            // panel clears any slot holding its colour. For example, choosing panels 2 and then 5
            // from nothing gives [colour of 2, colour of 5]. The detection result is then
            // refreshed and saved.
            for (byte i = 0; i < 9; i++)
            {
                Panel p = tableLayoutPanel1.Controls[i] as Panel;
                if (p != null)
                {
                    if (p.BorderStyle == BorderStyle.None)
                    {
                        if (Idx < 2)
                            selectColorArr[Idx++] = p.BackColor;
                    }
                    else
                    {
                        if (selectColorArr[0] == p.BackColor)
                            selectColorArr[0] = Color.Empty;
                        if (selectColorArr[1] == p.BackColor)
                            selectColorArr[1] = Color.Empty;
                    }
                }                    
            }
            requestResultOntime();
            SaveJsonData();
        }

        /// <summary>
        /// Marks a chosen colour panel (BorderStyle None) with a 3-pixel solid lime frame on all
        /// four sides. It uses the clip rectangle of the paint event.
        /// </summary>
        private void panel_color_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            if (panel != null)
            {
                if (panel.BorderStyle == BorderStyle.None)
                {
                    int thickness = 3;
                    Color color = Color.Lime;
                    ButtonBorderStyle borderStyle = ButtonBorderStyle.Solid;

                    if (e.Graphics != null)
                    {
                        Rectangle rectangle = e.ClipRectangle;
                        ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, color, thickness, borderStyle, color, thickness, borderStyle, color, thickness, borderStyle, color, thickness, borderStyle);
                    }
                }
            }
        }

        /// <summary>
                /// PictureBox의 온 페인트 영역
                /// </summary>
        private void On_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // true tells DrawGraphic to map image coordinates through pictureBox1. Any
                // exception during painting is swallowed so it does not reach the paint event.
                DrawGraphic(e.Graphics, true);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Draws the label for the rectangle in progress, then an outline and label for every
        /// RECTANGLE entry in AOIList. The work runs through pictureBox1.Invoke. When bpictureBox1
        /// is false, rectangles are drawn at their stored coordinates without mapping.
        /// </summary>
        private void DrawGraphic(Graphics graphics, bool bpictureBox1)
        {
            if (AOIList == null)
                return;
            pictureBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                try
                {
                    // The label for the rectangle being drawn is shown only while a selection
                    // region exists and isShowLabel is set. t is 1 for the positive colour and -1
                    // otherwise.
                    if (pictureBox1.SelectionRegion.Width != 0 || pictureBox1.SelectionRegion.Height != 0)
                    {
                        if (isShowLabel)
                        {
                            int t = 1;
                            if (pictureBox1.SelectionColor == this.positiveColor)
                            {
                                t = 1;
                            }
                            else
                            {
                                t = -1;
                            }
                            string strTitle0 = "";
                            if (lvObj.SelectedItems.Count > 0)
                                strTitle0 = lvObj.SelectedItems[0].SubItems[2].Text;
                            else
                                strTitle0 = "New Object";
                            string szTitle0 = "";
                            // A new rectangle is labelled with AOIList.Count, which is the index
                            // it will get when added. While a rectangle is being moved or resized,
                            // movingIdx is used instead; if movingIdx is negative the title stays
                            // empty.
                            if (pictureBox1.isChangeSizeOrMove == false)
                            {
                                if (t == 1)
                                    szTitle0 = strTitle0 + ", [P] " + AOIList.Count;
                                else
                                    szTitle0 = "[N] " + AOIList.Count;
                            }
                            else
                            {
                                if (movingIdx >= 0)
                                {
                                    if (t == 1)
                                        szTitle0 = strTitle0 + ", [P] " + movingIdx;
                                    else
                                        szTitle0 = "[N] " + movingIdx;
                                }
                            }

                            // In select mode, the title of a selected rectangle with positive size
                            // replaces that text. If several are selected, the last one in the
                            // list wins.
                            if (isSelect)
                            {
                                foreach (AOIObject aoi in AOIList)
                                {
                                    if (aoi.IsSelected)
                                    {
                                        if (aoi.reg.Height > 0 && aoi.reg.Width > 0)
                                        {
                                            if (aoi.statusObject == 1)
                                                szTitle0 = aoi.folderLabel + ", [P] " + AOIList.IndexOf(aoi) + " C-" + aoi.color1.ToString() + "," + aoi.color2.ToString();
                                            else                                            
                                                szTitle0 = "[N] " + AOIList.IndexOf(aoi);                                            
                                        }
                                    }
                                }
                            }

                            RectangleF rectOffset = new System.Drawing.RectangleF();
                            if (bpictureBox1)
                            {
                                rectOffset = pictureBox1.GetOffsetRectangle(pictureBox1.SelectionRegion);
                            }
                            else
                            {
                                rectOffset = new System.Drawing.RectangleF(pictureBox1.SelectionRegion.Location, pictureBox1.SelectionRegion.Size);
                            }
                            if (isShowLabel)
                            {
                                // Labels sit 2 pixels left of and 16 pixels above the rectangle's
                                // top-left corner: dark green for positive, dark red otherwise.
                                graphics.DrawString(szTitle0, new Font("Arial", 8), (t == 1 ? Brushes.DarkGreen : Brushes.DarkRed), new Point((int)rectOffset.X - 2, (int)rectOffset.Y - 16));                                
                            }
                        }
                    }                    
                    foreach (AOIObject r in this.AOIList)
                    {
                        if (r.shtype == ShapeType.RECTANGLE)
                        {
                            RectangleF rectRect = new RectangleF();
                            try
                            {
                                if (bpictureBox1)
                                {
                                    rectRect = pictureBox1.GetOffsetRectangle(r.reg);
                                }
                                else
                                {
                                    rectRect = new System.Drawing.RectangleF(r.reg.Location, r.reg.Size);
                                }
                                string szTitle = "";
                                // Only the drawn size is rounded; r.reg is unchanged. Each side is
                                // rounded up to a whole number and then to the next multiple of 4.
                                // For example, a width of 37.2 becomes 38 and then 40. The WH
                                // values in the label show these rounded sizes.
                                rectRect.Width = (float)Math.Ceiling(rectRect.Width);
                                rectRect.Height = (float)Math.Ceiling(rectRect.Height);
                                while (rectRect.Width % 4 != 0)
                                    rectRect.Width += 1;
                                while (rectRect.Height % 4 != 0)
                                    rectRect.Height += 1;
                                // Selected rectangles with positive size get a 5-pixel outline,
                                // and all others a 2-pixel one, in the positive or negative colour
                                // by statusObject.
                                if (r.IsSelected && r.reg.Height > 0 && r.reg.Width > 0)
                                {
                                    if (r.statusObject == 1)
                                    {
                                        graphics.DrawRectangle(new System.Drawing.Pen(this.positiveColor, 5), rectRect.X, rectRect.Y, rectRect.Width, rectRect.Height);
                                        szTitle = r.folderLabel + ", [P] " + AOIList.IndexOf(r) + " C-" + r.color1 + "," + r.color2 + " WH-" + rectRect.Width + "," + rectRect.Height;
                                    }
                                    else
                                    {
                                        graphics.DrawRectangle(new System.Drawing.Pen(this.negativeColor, 5), rectRect.X, rectRect.Y, rectRect.Width, rectRect.Height);
                                        szTitle = r.folderLabel + ", [N] " + AOIList.IndexOf(r) + " WH-" + rectRect.Width + "," + rectRect.Height;
                                    }
                                    if (isShowLabel)
                                    {
                                        graphics.DrawString(szTitle, new Font("Arial", 8), (r.statusObject == 1 ? Brushes.DarkGreen : Brushes.DarkRed), new Point((int)rectRect.X - 2, (int)rectRect.Y - 16));
                                    }
                                }
                                else
                                {
                                    if (r.statusObject == 1)
                                        graphics.DrawRectangle(new System.Drawing.Pen(this.positiveColor, 2), rectRect.X, rectRect.Y, rectRect.Width, rectRect.Height);
                                    else
                                        graphics.DrawRectangle(new System.Drawing.Pen(this.negativeColor, 2), rectRect.X, rectRect.Y, rectRect.Width, rectRect.Height);

                                }

                                // A rectangle with zero or negative size gets an empty label
                                // string.
                                if (isShowLabel)
                                {
                                    if (r.reg.Height > 0 && r.reg.Width > 0)
                                    {
                                        if (r.statusObject == 1)
                                            szTitle = r.folderLabel + ", [P] " + AOIList.IndexOf(r) + " C-" + r.color1 + "," + r.color2 + " WH-" + rectRect.Width + "," + rectRect.Height;
                                        else
                                            szTitle = r.folderLabel + ", [N] " + AOIList.IndexOf(r) + " WH-" + rectRect.Width + "," + rectRect.Height;
                                    }

                                    graphics.DrawString(szTitle, new Font("Arial", 8), (r.statusObject == 1 ? Brushes.DarkGreen : Brushes.DarkRed), new Point((int)rectRect.X - 2, (int)rectRect.Y - 16));
                                }
                            }
                            catch (Exception exc)
                            { }
                        }
                    }
                }
                catch
                {

                }
            });

        }

        private void pictureBox1_Resize(object sender, EventArgs e)
        {
            // Refits the image whenever the picture box changes size.
            pictureBox1.ZoomToFit();
        }

        /// <summary>
        /// Turns algorithm result boxes into AOIObject entries and appends them to AOIList;
        /// existing entries are kept. A box is accepted only if its label is -1, 0 or 1, its width
        /// and height are positive, and its x and y are not negative. Other boxes are dropped
        /// without notice.
        /// </summary>
        void displayDetectObjs(WISEDET_BOX_ALTER_T[] arrBoxs)
        {
            if (AOIList == null)
                AOIList = new List<AOIObject>();
            if (arrBoxs.Length == 0)
                return;
            for (int i = 0; i < arrBoxs.Length; i++)
            {
                if(arrBoxs[i].label >= -1 && arrBoxs[i].label <= 1 && arrBoxs[i].height > 0 && arrBoxs[i].width > 0
                    && arrBoxs[i].x >= 0 && arrBoxs[i].y >= 0)
                {
                    AOIObject aoi = new AOIObject(new Rectangle(arrBoxs[i].x, arrBoxs[i].y, arrBoxs[i].width, arrBoxs[i].height),
                         false, ShapeType.RECTANGLE, arrBoxs[i].label, arrBoxs[i].color1, arrBoxs[i].color2);
                    aoi.conf = arrBoxs[i].conf;

                    // Each accepted box is labelled with the object name selected in lvObj, or
                    // "New Object" when nothing is selected.
                    string strFolderLabel = "";
                    if (lvObj.SelectedItems.Count > 0)
                        strFolderLabel = lvObj.SelectedItems[0].SubItems[2].Text;
                    else
                        strFolderLabel = "New Object";

                    aoi.folderLabel = strFolderLabel;
                    AOIList.Add(aoi);
                }                
            }
        }

        /// <summary>
        /// Returns true as soon as one entry is selected. AOIList must not be null; the callers
        /// check this first.
        /// </summary>
        private bool ObjectsHasSelected()
        {
            foreach (AOIObject aoi in AOIList)
            {
                if (aoi.IsSelected)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the selected rectangles. It shows a wait cursor and puts the default cursor back
        /// on every exit. Deletion is refused while btn_AllDelete is hidden.
        /// </summary>
        private void DeleteSelectedObjects()
        {
            Cursor.Current = Cursors.WaitCursor;
            if (btn_AllDelete.Visible == false)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Training results cannot be modified."));
                Cursor.Current = Cursors.Default;
                return;
            }

            if (AOIList == null || (AOIList.Count == 0 && pictureBox1.SelectionRegion == System.Drawing.RectangleF.Empty))
            {
                pictureBox1.SelectionRegion = System.Drawing.RectangleF.Empty;
                Cursor.Current = Cursors.Default;
                return;
            }

            // Refuses when deletion would leave no rectangle to train on: either the list is empty
            // while a region is drawn, or the only entry is selected.
            if ((AOIList.Count == 0 && pictureBox1.SelectionRegion != System.Drawing.RectangleF.Empty) ||
                (AOIList.Count == 1 && AOIList[0].IsSelected))
            {
                MessageBox.Show(MultilingualOperation.GetTransText("At least one rectangle is required for training."));
                Cursor.Current = Cursors.Default;
                return;
            }

            // With nothing selected, a drawn region lets the method go on. It then removes nothing
            // and only clears that region.
            if (!ObjectsHasSelected())
            {
                if (pictureBox1.SelectionRegion.Width <= 0 || pictureBox1.SelectionRegion.Height <= 0)
                {
                    MessageBox.Show(MultilingualOperation.GetTransText("Please select objects before delete."));
                    Cursor.Current = Cursors.Default;
                    return;
                }
            }
            defaultSizeX = AOIList[0].reg.Width;
            defaultSizeY = AOIList[0].reg.Height;
            // Walks the list backwards so that RemoveAt does not shift entries not yet visited.
            // For example, [A selected, B, C selected] removes C, keeps B, removes A, and leaves
            // [B].
            for (int i = AOIList.Count - 1; i >= 0; i--)            
            {
                if (AOIList[i].IsSelected)
                {
                    AOIList.RemoveAt(i);                                           
                }
            }
            objAtTmp = -1;

            // One rectangle or fewer turns off fixed-size drawing. An empty list also sets
            // isDeleteAllObject and stops mouse-hold moving.
            if (AOIList.Count <= 1)
            {
                pictureBox1.isFixedSizeRec = false;
            }
            if (AOIList.Count == 0)
            {
                isDeleteAllObject = true;
                pictureBox1.isMouseHoldMove = false;
            }            
            pictureBox1.SelectionRegion = System.Drawing.RectangleF.Empty;
            pictureBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                 pictureBox1.Refresh();
                 Cursor.Current = Cursors.Default;
            });
        }

        /// <summary>
        /// After a Yes answer, InitAlvaLix resets the algorithm and the UI. The selected object's
        /// saved JSON is then rewritten with the reset settings and no model data.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e) // multiple mode reset
        {
            if (MessageBox.Show(MultilingualOperation.GetTransText("All learning data will be deleted. Are you sure you want to reset?"), MultilingualOperation.GetTransText("Alert"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                InitAlvaLix();
                // With no item selected in lvObj there is no object file to update.
                if (lvObj.SelectedItems.Count == 0)
                    return;
                String objName = lvObj.SelectedItems[0].SubItems[2].Text;
                FileInfo file = new FileInfo(Path.Combine(objectDirPath, objName, objName + ".json"));
                if (file.Exists)
                {                    
                    string json = File.ReadAllText(file.FullName);
                    LearnData learnData = new LearnData();
                    // Fields not in the JSON keep LearnData's defaults. Sensitivity and colours
                    // come from the controls that InitAlvaLix just reset, so this is 80 and two
                    // empty colours.
                    JsonConvert.PopulateObject(json, learnData);
                    learnData.Sensitivity = trackBar_Sensitivity.Value;
                    learnData.Color.Clear();
                    learnData.Color.AddRange(selectColorArr);
          
                    learnData.ModelDatas.Clear();

                    // File.CreateText truncates the existing file before the serializer writes it.
                    using (StreamWriter sw = File.CreateText(file.FullName))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(sw, learnData);
                    }
                }
                if (objName != "")
                {
                    // Exports the freshly initialised model to the object's .bin file, in the same
                    // folder as the JSON. The object's snapshots are then deleted.
                    int ret = wisedet_alg_exportModel_bstr(_pAlg, objectDirPath + @"\" + objName + @"\" + objName + ".bin");
                    deleteSnapshot(objName, true);
                }                
            }
        }

        /// <summary>
        /// Creates and initialises a new algorithm handle in _pAlg with sensitivity 80. It then
        /// returns every flag, counter, list and control used by this class to its starting state.
        /// </summary>
        private void InitAlvaLix()
        {
            _pAlg = new IntPtr();
            int ret = wisedet_alg_create(out _pAlg);
            ret = wisedet_alg_init(_pAlg);
            ret = wisedet_alg_setSensitivity(_pAlg, 80);
            thumbSampleCount = 0;
            connectStatusLabel.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                SetConnectStatusLabel(connectionFailMsg);
            });
            bTrained = false;
            isLearned = false;

            // The slider is set to the same 80 given to the algorithm, so the UI and the handle
            // agree.
            trackBar_Sensitivity.Value = 80;
            val_Sensitivity.Text = trackBar_Sensitivity.Value.ToString();
            // All nine colour panels are marked unchosen, and selectColorArr is emptied to match.
            for (byte i = 0; i < 9; i++)
            {
                Panel p = tableLayoutPanel1.Controls[i] as Panel;
                if (p != null)
                {
                    p.BorderStyle = BorderStyle.FixedSingle;
                }
            }

            selectColorArr[0] = Color.Empty;
            selectColorArr[1] = Color.Empty;
            // AOIList is cleared in place here, unlike btn_AllDelete_Click, which assigns a new
            // list.
            if (AOIList != null)
            {
                AOIList.Clear();
            }
            isDrawning = false;
            isSelect = false;

            timeStamp = 1;
            imageListPosi.Images.Clear();
            lvPositive.Items.Clear();
            // Both buttons are enabled and neutral-coloured. btn_Drawing_Click is then called with
            // null sender and arguments, so that handler must not depend on them.
            btn_Drawing.Enabled = true;
            btn_Select.Enabled = true;
            btn_Drawing.BackColor = System.Drawing.SystemColors.Control;
            btn_Select.BackColor = System.Drawing.SystemColors.Control;
            btn_Drawing_Click(null, null);

            // Selection, move and fixed-size state are reset on the UI thread before the repaint.
            // Mouse-hold moving is turned off after it.
            pictureBox1.Invoke((System.Windows.Forms.MethodInvoker)delegate ()
            {
                pictureBox1.SelectionRegion = System.Drawing.RectangleF.Empty;
                pictureBox1.isChangeSizeOrMove = false;
                pictureBox1.isFixedSizeRec = false;
                pictureBox1.Refresh();
                pictureBox1.isMouseHoldMove = false;
            });
            // Sample and detection labels go back to their translated zero state.
            label_pos.Text = MultilingualOperation.GetTransText("Detect");

            label_pos_count.Text = string.Format("{0} : 0", MultilingualOperation.GetTransText("Samples"));
            isFirstRect = false;
            isDeleteAllObject = false;
        }
    }
}
