/*
 * Partial class of a WinForms control that manages the object list, the boxes drawn on the preview
 * image, per-object JSON settings, channel switching and a connection watchdog. The object
 * selected in lvObj names a folder under objectDirPath, and its column 2 text is also the base
 * name of the `<name>.json` file in that folder. MakeObjectJson creates that file, SaveJsonData
 * and AddJsonData rewrite it with the current sensitivity and selectColorArr, and ReadJsonData
 * loads it back into the UI and the algorithm. The four channel buttons act as a radio group that
 * requests a device profile. buttonReconnect_Click and checkVideoData share lastSnapshot and the
 * "Snapshot" caption of button_pause to decide when to offer a reconnect.
 */
using FFmpeg.AutoGen;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;
using static System.Windows.Forms.ListView;
using static ImageBoxEx;
using OpenCvSharp;
using System.Drawing;
using OpenCvSharp.Extensions;
using AlvaLix.Common;
using IP_Installer.MultiLanguage;

namespace AlvaLix
{
    public partial class LearnAndSetupControl : UserControl
    {
        /// <summary>
        /// Returns true when no filter color is chosen, or when either selected color matches
        /// color1 or color2 by index: Black 0, Gray 1, White 2, Red 3, Orange 4, Yellow 5, Green 6,
        /// Blue 7, Purple 8. Example: selectColorArr = {Red, Empty} with color1 = 3 gives true, and
        /// with color1 = 5, color2 = 7 gives false. Slots 0 and 1 are both read, so the array needs
        /// at least two entries.
        /// </summary>
        private bool colorChecker(int color1, int color2)
        {
            bool color = false;
            // Only when both slots are Empty does every pair pass. If just one slot is Empty, that
            // slot matches nothing and the other slot alone decides.
            if (selectColorArr[0] == System.Drawing.Color.Empty && selectColorArr[1] == System.Drawing.Color.Empty)
            {
                color = true;
            }
            else
            {
                // A slot counts only if it holds one of the nine named colors. Color equality also
                // compares the known-color name, so an unnamed color with the same ARGB as Red is
                // not matched.
                if (selectColorArr[0] == System.Drawing.Color.Black || selectColorArr[0] == System.Drawing.Color.Gray || selectColorArr[0] == System.Drawing.Color.White || selectColorArr[0] == System.Drawing.Color.Red ||
                    selectColorArr[0] == System.Drawing.Color.Orange || selectColorArr[0] == System.Drawing.Color.Yellow || selectColorArr[0] == System.Drawing.Color.Green || selectColorArr[0] == System.Drawing.Color.Blue ||
                    selectColorArr[0] == System.Drawing.Color.Purple)
                {
                    if ((selectColorArr[0] == System.Drawing.Color.Black && (color1 == 0 || color2 == 0)) || (selectColorArr[0] == System.Drawing.Color.Gray && (color1 == 1 || color2 == 1)) ||
                        (selectColorArr[0] == System.Drawing.Color.White && (color1 == 2 || color2 == 2)) || (selectColorArr[0] == System.Drawing.Color.Red && (color1 == 3 || color2 == 3)) ||
                        (selectColorArr[0] == System.Drawing.Color.Orange && (color1 == 4 || color2 == 4)) || (selectColorArr[0] == System.Drawing.Color.Yellow && (color1 == 5 || color2 == 5)) ||
                        (selectColorArr[0] == System.Drawing.Color.Green && (color1 == 6 || color2 == 6)) || (selectColorArr[0] == System.Drawing.Color.Blue && (color1 == 7 || color2 == 7)) ||
                        (selectColorArr[0] == System.Drawing.Color.Purple && (color1 == 8 || color2 == 8)))
                    {
                        color = true;
                    }
                }
                // The second slot is tested on its own, and a match here also sets true, so the
                // two slots combine as OR.
                if (selectColorArr[1] == System.Drawing.Color.Black || selectColorArr[1] == System.Drawing.Color.Gray || selectColorArr[1] == System.Drawing.Color.White || selectColorArr[1] == System.Drawing.Color.Red ||
                    selectColorArr[1] == System.Drawing.Color.Orange || selectColorArr[1] == System.Drawing.Color.Yellow || selectColorArr[1] == System.Drawing.Color.Green || selectColorArr[1] == System.Drawing.Color.Blue ||
                    selectColorArr[1] == System.Drawing.Color.Purple)
                {
                    if ((selectColorArr[1] == System.Drawing.Color.Black && (color1 == 0 || color2 == 0)) || (selectColorArr[1] == System.Drawing.Color.Gray && (color1 == 1 || color2 == 1)) ||
                        (selectColorArr[1] == System.Drawing.Color.White && (color1 == 2 || color2 == 2)) || (selectColorArr[1] == System.Drawing.Color.Red && (color1 == 3 || color2 == 3)) ||
                        (selectColorArr[1] == System.Drawing.Color.Orange && (color1 == 4 || color2 == 4)) || (selectColorArr[1] == System.Drawing.Color.Yellow && (color1 == 5 || color2 == 5)) ||
                        (selectColorArr[1] == System.Drawing.Color.Green && (color1 == 6 || color2 == 6)) || (selectColorArr[1] == System.Drawing.Color.Blue && (color1 == 7 || color2 == 7)) ||
                        (selectColorArr[1] == System.Drawing.Color.Purple && (color1 == 8 || color2 == 8)))
                    {
                        color = true;
                    }
                }
            }

            return color;
        }

        /// <summary>
        /// Keyboard shortcuts for the image. These are separate ifs that ignore modifiers, so I, S
        /// and D also fire with Ctrl held. Only A requires Ctrl.
        /// </summary>
        private void pictureBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedObjects();
            }
            if (e.KeyCode == Keys.I)
            {
                btn_AllInsert_Click(sender, e);
            }
            if (e.KeyCode == Keys.S)
            {
                btn_Select_Click(sender, e);
            }
            if (e.KeyCode == Keys.D)
            {
                btn_Drawing_Click(sender, e);
            }
            if (e.KeyCode == Keys.A && e.Control == true)
            {
                // A rubber-band box still being drawn is committed to AOIList, and the mode
                // switches to select first, so select-all includes the new box.
                if (isDrawning && !isSelect)
                {
                    AddSelectionObjectToAOList();

                    isDrawning = false;
                    isSelect = true;
                }

                foreach (AOIObject aoi in AOIList)
                {
                    aoi.IsSelected = true;
                }

                // The repaint is marshalled to the UI thread through Invoke.
                pictureBox1.Invoke(new MethodInvoker(delegate ()
                {
                    pictureBox1.Refresh();
                }));
            }
        }

        /// <summary>
        /// Turns the current selection rectangle into an AOIObject. Casting to int truncates the
        /// coordinates, so X = 10.7 becomes 10. Boxes with zero or negative width or height are
        /// ignored. A box exactly equal to an existing one is not added twice.
        /// </summary>
        private void AddSelectionObjectToAOList()
        {
            var selectRegion = pictureBox1.SelectionRegion;
            Rectangle reg = new Rectangle((int)selectRegion.X, (int)selectRegion.Y, (int)selectRegion.Width, (int)selectRegion.Height);

            // AOIList is created lazily on the first box.
            if (AOIList == null)
            {
                AOIList = new List<AOIObject>();
            }

            AOIObject aoi = null;
            int labelState = 1;

            if (reg.Width > 0 && reg.Height > 0)
            {
                // The drawing color decides the label: the positive color gives 1 and any other
                // color gives -1.
                if (pictureBox1.SelectionColor == positiveColor)
                {
                    labelState = 1;
                }
                else
                {
                    labelState = -1;
                };

                // The object is built before the duplicate test and is simply dropped if an
                // identical rectangle already exists.
                aoi = new AOIObject(reg, false, ShapeType.RECTANGLE, labelState, -1, -1);


                // Rectangle equality compares X, Y, Width and Height, so a box shifted by one
                // pixel counts as new.
                if (AOIList.Where(x => x.reg == reg).Count() == 0)
                {
                    string folderLabel;
                    // The box is tagged with the selected object's folder name from column 2, or
                    // "New Object" when nothing is selected.
                    if (lvObj.SelectedItems.Count > 0)
                    {
                        folderLabel = lvObj.SelectedItems[0].SubItems[2].Text;
                    }
                    else
                    {
                        folderLabel = "New Object";
                    };

                    aoi.folderLabel = folderLabel;

                    AOIList.Add(aoi);
                }
            }
        }

        /// <summary>
        /// Delete in the positive-sample list. It is refused when the list holds a single item. The
        /// test is on the total item count, so with two items both selected it still proceeds.
        /// After deleting, requestResultOntime is called.
        /// </summary>
        private void lvPositive_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (lvPositive.SelectedItems.Count > 0)
                {
                    if (lvPositive.Items.Count == 1)
                    {
                        DialogResult result = MessageBox.Show(string.Format(MultilingualOperation.GetTransText("It cannot be performed when there is only 1 remaining.")));
                        return;
                    }
                    else
                    {
                        deletePositiveSample();
                        requestResultOntime();
                    }
                }
            }
        }

        private void lvPositive_MouseUp(object sender, MouseEventArgs e)
        {
            // Recomputes objAt, then clears the selection rectangle and repaints, and resets the
            // resize/move flag so the next mouse action starts fresh.
            objAt = ObjectsBeingSelected(-4, -4);
            pictureBox1.SelectionRegion = RectangleF.Empty;
            pictureBox1.Invoke(new MethodInvoker(delegate ()
            {
                pictureBox1.Refresh();
            }));
            pictureBox1.isChangeSizeOrMove = false;
        }

        /// <summary>
        /// Maps list-view selections back to positions in arr. Each selected item's ImageIndex is
        /// its rank among the entries of arr equal to isPositive. Example: arr = {true, false,
        /// true, true}, isPositive = true, selected ImageIndex 1. The matching entries at positions
        /// 0, 2 and 3 get ranks 0, 1 and 2, so the result is [2]. Results come out in ascending
        /// position, and an empty selection gives an empty list.
        /// </summary>
        private List<int> SampleMultiSearchIndex(bool[] arr, SelectedListViewItemCollection seletitem, bool isPositive)
        {
            List<int> seletedIndexes = new List<int>();
            List<int> returnIndexes = new List<int>();

            int index = 0;

            seletedIndexes.AddRange(seletitem.Cast<ListViewItem>().Select(item => item.ImageIndex));

            // Index is the position in the full array, while index counts only the entries that
            // match isPositive.
            foreach (var (Value, Index) in arr.Select((Value, Index) => (Value, Index)))
            {
                if (Value == isPositive)
                {
                    if (seletedIndexes.Contains(index))
                    {
                        returnIndexes.Add(Index);
                    }
                    // The counter advances after the Contains test, so during the test it equals
                    // the rank of the current match.
                    index++;
                }
            }

            return returnIndexes;
        }

        private void chk_Release_Click(object sender, EventArgs e)
        {
            // Mirrors the checkbox into isShowLabel and repaints so labels appear or disappear at
            // once.
            if (chkBoxRelease.Checked)
            {
                isShowLabel = true;
            }
            else
            {
                isShowLabel = false;
            }

            pictureBox1.Invoke(new MethodInvoker(delegate ()
            {
                pictureBox1.Refresh();
            }));
        }

        private void button_new_Click(object sender, EventArgs e)
        {
            // Object creation stops at 100 entries in lvObj.
            if (lvObj.Items.Count >= 100 )
            {
                MessageBox.Show(MultilingualOperation.GetTransText("The number of objects has exceeded the maximum."));
                return;
            }
            else
            {
                // The name returned by MakeObjectDirFile is passed to GetObjectInDirectory and
                // shown in the message. It can differ from the "NewObject" base passed in.
                string newobj = MakeObjectDirFile("NewObject");
                GetObjectInDirectory(newobj);
                MessageBox.Show(newobj + " " + MultilingualOperation.GetTransText("is created."), MultilingualOperation.GetTransText("New Object"));

            }
        }

        private void splitContainer2_Panel1_Leave(object sender, EventArgs e)
        {
            // When focus leaves the image panel during drawing, select and then drawing are
            // toggled once. isTemporary stays set afterwards, so later leaves do nothing until it
            // is cleared.
            if (isDrawning && !isTemporary)
            {
                btn_Select_Click(sender, e);
                btn_Drawing_Click(sender, e);
                isTemporary = true;
            }
        }

        /// <summary>
        /// Creates the selected object's JSON file only if it does not exist, so existing settings
        /// are never overwritten here. It starts from a default LearnData, because populating from
        /// "{}" changes nothing, then stores the current sensitivity and colors.
        /// </summary>
        private void MakeObjectJson()
        {
            if (lvObj.SelectedItems != null && lvObj.SelectedItems.Count > 0)
            {
                string dir_path = lvObj.SelectedItems[0].SubItems[2].Text;
                FileInfo jsonFile = new FileInfo(System.IO.Path.Combine(objectDirPath, dir_path, dir_path + ".json"));

                if (!jsonFile.Exists)
                {
                    string param = @"{}";
                    LearnData data = new LearnData();
                    JsonConvert.PopulateObject(param, data);

                    data.Sensitivity = trackBar_Sensitivity.Value;
                    data.Color.Clear();
                    data.Color.AddRange(selectColorArr);

                    // File.CreateText creates or truncates the file. The object's folder must
                    // already exist, otherwise it throws DirectoryNotFoundException.
                    using (StreamWriter writer = File.CreateText(jsonFile.FullName))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(writer, data);
                    }
                }
            }
        }

        /// <summary>
        /// Read-modify-write: loads the existing file, refreshes sensitivity and colors, appends
        /// one model entry and rewrites the whole file. Nothing happens with no selection or no
        /// file. ResetGetObjectCrop reads the last entry, so the append order matters.
        /// </summary>
        private void AddJsonData(AlvaLix.Common.ModelData data)
        {
            if (lvObj.SelectedItems != null && lvObj.SelectedItems.Count > 0)
            {
                string dir_path = lvObj.SelectedItems[0].SubItems[2].Text;

                FileInfo jsonFile = new FileInfo(System.IO.Path.Combine(objectDirPath, dir_path, dir_path + ".json"));


                if (jsonFile.Exists)
                {
                    string param = File.ReadAllText(jsonFile.FullName);

                    LearnData learnData = new LearnData();
                    JsonConvert.PopulateObject(param, learnData);

                    learnData.Sensitivity = trackBar_Sensitivity.Value;
                    // The list is cleared before AddRange so the stored colors are replaced rather
                    // than accumulated on each save.
                    learnData.Color.Clear();
                    learnData.Color.AddRange(selectColorArr);

                    learnData.ModelDatas.Add(data);

                    using (StreamWriter writer = File.CreateText(jsonFile.FullName))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(writer, learnData);
                    }
                }
            }
        }

        /// <summary>
        /// Same rewrite as AddJsonData without appending. ModelDatas survive because they are read
        /// back from the file before writing.
        /// </summary>
        private void SaveJsonData()
        {
            if (lvObj.SelectedItems != null && lvObj.SelectedItems.Count > 0)
            {
                string dir_path = lvObj.SelectedItems[0].SubItems[2].Text;
                FileInfo jsonFile = new FileInfo(System.IO.Path.Combine(objectDirPath, dir_path, dir_path + ".json"));

                if (jsonFile.Exists)
                {
                    string param = File.ReadAllText(jsonFile.FullName);

                    LearnData data = new LearnData();
                    JsonConvert.PopulateObject(param, data);

                    data.Sensitivity = trackBar_Sensitivity.Value;
                    data.Color.Clear();
                    data.Color.AddRange(selectColorArr);

                    using (StreamWriter writer = File.CreateText(jsonFile.FullName))
                    {
                        JsonSerializer serializer = new JsonSerializer();
                        serializer.Serialize(writer, data);
                    }
                }
            }
        }

        /// <summary>
        /// Loads an object's settings into the UI and the algorithm. If the file is missing,
        /// nothing changes.
        /// </summary>
        private void ReadJsonData(string selectDir)
        {
            FileInfo jsonFile = new FileInfo(System.IO.Path.Combine(objectDirPath, selectDir, selectDir + ".json"));

            if (jsonFile.Exists)
            {
                string param = File.ReadAllText(jsonFile.FullName);
                LearnData data = new LearnData();
                JsonConvert.PopulateObject(param, data);

                // TrackBar.Value throws ArgumentOutOfRangeException if the stored value lies
                // outside Minimum..Maximum.
                trackBar_Sensitivity.Value = data.Sensitivity;
                val_Sensitivity.Text = trackBar_Sensitivity.Value.ToString();

                selectColorArr = data.Color.ToArray();

                // Panels whose BackColor equals one of the first two stored colors lose their
                // border. Other panels are left as they are, with no reset here.
                foreach (object child in tableLayoutPanel1.Controls)
                {
                    Panel childcontrol = child as Panel;
                    if (childcontrol != null)
                    {
                        if (selectColorArr.Count() > 0 && childcontrol.BackColor.Equals(selectColorArr[0]))
                        {
                            childcontrol.BorderStyle = BorderStyle.None;
                        }
                        else if (selectColorArr.Count() > 1 && childcontrol.BackColor.Equals(selectColorArr[1]))
                        {
                            childcontrol.BorderStyle = BorderStyle.None;
                        }
                    }

                }

                // Pushes the loaded sensitivity to the algorithm handle, cast to uint.
                wisedet_alg_setSensitivity(_pAlg, (uint)trackBar_Sensitivity.Value);
            }
        }

        /// <summary>
        /// Integer division: width 1920 gives min 96 and max 384, and width 30 gives 1 and 6. The
        /// default box becomes a square of the min size unless isDeleteAllObject is set.
        /// </summary>
        private void determineObjectSize(int imageWidth, ref int sizeObjMinX, ref int sizeObjMaxX)
        {
            sizeObjMinX = imageWidth / 20;
            sizeObjMaxX = imageWidth / 5;

            if (!isDeleteAllObject)
            {
                defaultSizeX = sizeObjMinX;
                defaultSizeY = sizeObjMinX;
            }
        }

        /// <summary>
        /// Channel 1 maps to device index 0. With CheckState unchecked after the click, the button
        /// is forced back on, so the active channel cannot be switched off. listView1 must have a
        /// selected device, since column 6 of its first selected item is the lookup key.
        /// </summary>
        private void btnCh1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Invoke runs the body synchronously on the UI thread. The wait cursor is set
            // beforehand.
            this.Invoke((Action)(() =>
            {
                if (btnCh1.CheckState == CheckState.Checked)
                {
                    DeviceManagerSingleton.Instance.GetDevice(listView1.SelectedItems[0].SubItems[6].Text, out FensafenDevice device);
                    btnCh2.Checked = false;
                    btnCh3.Checked = false;
                    btnCh4.Checked = false;

                    if (lvObj.SelectedItems.Count > 0)
                    {
                        lvObj.SelectedItems[0].Selected = false;
                    }

                    // Editing tools, learning and reset are hidden or disabled and the image is
                    // hidden while the new profile is requested.
                    button_nega_draw.Visible = false;
                    btn_Select.Visible = false;
                    btn_Drawing.Visible = false;
                    btn_Delete.Visible = false;
                    btn_AllDelete.Visible = false;
                    btn_AllInvert.Visible = false;

                    Learn.Enabled = false;
                    buttonReset.Enabled = false;
                    
                    pictureBox1.Visible = false;

                    // This caption is the condition checkVideoData watches, so setting it arms the
                    // 12-second timeout.
                    button_pause.Text = MultilingualOperation.GetTransText("Snapshot");

                    // GetProfile is the callback for the answer. The last argument is the channel
                    // index, 0 to 3 for btnCh1 to btnCh4.
                    device.GetProfile(new DelegateCallback3RemoteDeviceAndStringAndObject(GetProfile), 0);
                }
                else
                {
                    btnCh1.Checked = true;
                }

                // selectChannel is written in both branches, so it always reflects this button.
                if (ParentForm is AlvaLixForm form)
                {
                    form.selectChannel = 0;
                }
            }));
        }

        /// <summary>
        /// Same steps as btnCh1_Click for channel index 1.
        /// </summary>
        private void btnCh2_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.Invoke((Action)(() =>
            {
                if (btnCh2.CheckState == CheckState.Checked)
                {
                    DeviceManagerSingleton.Instance.GetDevice(listView1.SelectedItems[0].SubItems[6].Text, out FensafenDevice device);
                    btnCh1.Checked = false;
                    btnCh3.Checked = false;
                    btnCh4.Checked = false;

                    if (lvObj.SelectedItems.Count > 0)
                    {
                        lvObj.SelectedItems[0].Selected = false;
                    }

                    button_nega_draw.Visible = false;
                    btn_Select.Visible = false;
                    btn_Drawing.Visible = false;
                    btn_Delete.Visible = false;
                    btn_AllDelete.Visible = false;
                    btn_AllInvert.Visible = false;

                    Learn.Enabled = false;
                    buttonReset.Enabled = false;

                    pictureBox1.Visible = false;

                    button_pause.Text = MultilingualOperation.GetTransText("Snapshot");

                    device.GetProfile(new DelegateCallback3RemoteDeviceAndStringAndObject(GetProfile), 1);
                }
                else
                {
                    btnCh2.Checked = true;
                }

                if (ParentForm is AlvaLixForm form)
                {
                    form.selectChannel = 1;
                }
            }));
        }

        /// <summary>
        /// Same steps as btnCh1_Click for channel index 2.
        /// </summary>
        private void btnCh3_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.Invoke((Action)(() =>
            {
                if (btnCh3.CheckState == CheckState.Checked)
                {
                    DeviceManagerSingleton.Instance.GetDevice(listView1.SelectedItems[0].SubItems[6].Text, out FensafenDevice device);
                    btnCh1.Checked = false;
                    btnCh2.Checked = false;
                    btnCh4.Checked = false;

                    if (lvObj.SelectedItems.Count > 0)
                    {
                        lvObj.SelectedItems[0].Selected = false;
                    }

                    button_nega_draw.Visible = false;
                    btn_Select.Visible = false;
                    btn_Drawing.Visible = false;
                    btn_Delete.Visible = false;
                    btn_AllDelete.Visible = false;
                    btn_AllInvert.Visible = false;

                    Learn.Enabled = false;
                    buttonReset.Enabled = false;

                    pictureBox1.Visible = false;

                    button_pause.Text = MultilingualOperation.GetTransText("Snapshot");

                    device.GetProfile(new DelegateCallback3RemoteDeviceAndStringAndObject(GetProfile), 2);
                }
                else
                {
                    btnCh3.Checked = true;
                }

                if (ParentForm is AlvaLixForm form)
                {
                    form.selectChannel = 2;
                }
            }));
        }

        /// <summary>
        /// Same steps as btnCh1_Click for channel index 3.
        /// </summary>
        private void btnCh4_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            this.Invoke((Action)(() =>
            {
                if (btnCh4.CheckState == CheckState.Checked)
                {
                    DeviceManagerSingleton.Instance.GetDevice(listView1.SelectedItems[0].SubItems[6].Text, out FensafenDevice device);
                    btnCh1.Checked = false;
                    btnCh2.Checked = false;
                    btnCh3.Checked = false;

                    if (lvObj.SelectedItems.Count > 0)
                    {
                        lvObj.SelectedItems[0].Selected = false;
                    }

                    button_nega_draw.Visible = false;
                    btn_Select.Visible = false;
                    btn_Drawing.Visible = false;
                    btn_Delete.Visible = false;
                    btn_AllDelete.Visible = false;
                    btn_AllInvert.Visible = false;

                    Learn.Enabled = false;
                    buttonReset.Enabled = false;

                    pictureBox1.Visible = false;

                    button_pause.Text = MultilingualOperation.GetTransText("Snapshot");

                    device.GetProfile(new DelegateCallback3RemoteDeviceAndStringAndObject(GetProfile), 3);
                }
                else
                {
                    btnCh4.Checked = true;
                }

                if (ParentForm is AlvaLixForm form)
                {
                    form.selectChannel = 3;
                }
            }));
        }

        private void lvObj_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Places the 23x23 delete button at the right edge of the hovered row. x = item X +
            // lvObj.Right - button width - 3, and y = item Y + lvObj.Top.
            int x = e.Item.Bounds.X;
            int y = e.Item.Bounds.Y;

            btnObjDelete.SetBounds((x + lvObj.Right - btnObjDelete.Width - 3),
                (y + lvObj.Top), 23, 23);
            // Column 1 text goes into Tag, and ObjDelete uses it to find the row to remove.
            btnObjDelete.Tag = e.Item.SubItems[1].Text;
            btnObjDelete.Visible = true;
        }

        private void btnObjDel_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
                ObjDelete(btn);
        }

        /// <summary>
        /// After a Yes, rows whose column 1 equals the Tag are removed and their folder, named by
        /// column 2, is deleted recursively. IOException is swallowed, and the list is reloaded
        /// even if deletion failed.
        /// </summary>
        private void ObjDelete(Button button)
        {
            DialogResult result = System.Windows.Forms.MessageBox.Show(
            MultilingualOperation.GetTransText("Remove selected item?"),
            MultilingualOperation.GetTransText("Alert"),
            MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                try
                {
                    if (button.Tag != null)
                    {
                        int index = Convert.ToInt32(button.Tag.ToString());
                        foreach (ListViewItem item in lvObj.Items)
                        {
                            if (!string.IsNullOrEmpty(button.Tag.ToString()) && item.SubItems[1].Text == button.Tag.ToString())
                            {
                                item.Remove();

                                // The path is joined with a backslash, so objectDirPath is
                                // expected without a trailing separator.
                                DirectoryInfo deleteDir = new DirectoryInfo(objectDirPath + "\\" + item.SubItems[2].Text);
                                deleteDir.Delete(recursive: true);
                            }
                        }
                    }
                }
                catch (IOException)
                { }

                GetObjectInDirectory(null);
            }
        }

        /// <summary>
        /// The default box size comes from the crop of the most recently saved model data. With no
        /// model data, it falls back to the size derived from the image width. With no object
        /// selected, "New Object" is read, as MouseUp does.
        /// </summary>
        public void ResetGetObjectCrop()
        {
            string dir_path = lvObj.SelectedItems.Count > 0 ? lvObj.SelectedItems[0].SubItems[2].Text : "New Object";
            FileInfo jsonFile = new FileInfo(System.IO.Path.Combine(objectDirPath, dir_path, dir_path + ".json"));

            if (jsonFile.Exists)
            {
                string param = File.ReadAllText(jsonFile.FullName);
                LearnData data = new LearnData();
                JsonConvert.PopulateObject(param, data);

                // With a missing file nothing changes. With null or empty ModelDatas, the size
                // falls back to determineObjectSize, which also updates minSizeX and maxSizeX and
                // needs pictureBox1.Image to be set.
                if (data.ModelDatas != null)
                {
                    var indexLen = data.ModelDatas.Count - 1;

                    if (indexLen >= 0)
                    {
                        // Only the last entry is used. If it has no SeletImage, the defaults stay
                        // as they were and earlier entries are not searched.
                        if (data.ModelDatas[indexLen].SeletImage != null)
                        {
                            defaultSizeX = data.ModelDatas[indexLen].SeletImage.Crop.Width;
                            defaultSizeY = data.ModelDatas[indexLen].SeletImage.Crop.Height;
                        }
                    }
                    else
                    {
                        determineObjectSize(pictureBox1.Image.Width, ref minSizeX, ref maxSizeX);
                    }
                }
                else
                {
                    determineObjectSize(pictureBox1.Image.Width, ref minSizeX, ref maxSizeX);
                }
            }
        }

        /// <summary>
        /// Shows the reconnecting state, then reopens the active channel. With none of channels 1,
        /// 3 or 4 checked, it falls back to channel 2.
        /// </summary>
        private void buttonReconnect_Click(object sender, EventArgs e)
        {
            connectStatusLabel.Invoke((MethodInvoker)delegate ()
            {
                SetConnectStatusLabel(MultilingualOperation.GetTransText("Reconnecting..."));
            });

            panel_inform.Invoke((MethodInvoker)delegate ()
            {
                // lastSnapshot is reset so the 12-second watchdog in checkVideoData counts from
                // this reconnect, not from the earlier failure.
                lastSnapshot = DateTime.Now;
                panel_inform.Visible = true;
                circleProgress1.Visible = true;
                circleProgress1.BringToFront();
                buttonReconnect.Visible = false;
                
            });

                // The checked channel's handler is called directly. Its CheckState is already
                // Checked, so it takes the reopen branch. Channels are tried in the order 1, 3, 4,
                // with 2 as the fallback.
                if (btnCh1.Checked == true)
                    {
                    btnCh1_Click(sender, e);
                    }
                else if (btnCh3.Checked == true)
                    {
                    btnCh3_Click(sender, e);
                    }
                else if (btnCh4.Checked == true)
                    {
                    btnCh4_Click(sender, e);
                    }
                else
                    {
                    btnCh2_Click(sender, e);
                    }
            
        }

            /// <summary>
            /// The signature fits a TimerCallback. UI changes go through Invoke. It acts only while
            /// button_pause reads "Snapshot", that is, while a channel is being opened.
            /// </summary>
            public void checkVideoData(Object stateInfo)
            {
            DateTime now = DateTime.Now;

                if (button_pause.Text == MultilingualOperation.GetTransText("Snapshot"))

                {

                    // Strictly more than 12000 ms. Example: 12.5 s after lastSnapshot it fires,
                    // and at exactly 12 s it does not.
                    if (now.Subtract(lastSnapshot).TotalMilliseconds > 12000)
                    {
                        // The status is compared with translated texts, so it must have been set
                        // through the same GetTransText keys. Only a pending connect or reconnect
                        // status is replaced with the failure message.
                        if (connectStatusLabel.Text.Equals(MultilingualOperation.GetTransText("Connecting...")) || connectStatusLabel.Text.Equals(MultilingualOperation.GetTransText("Reconnecting...")))
                        {
                            connectStatusLabel.Invoke((MethodInvoker)delegate ()
                            {
                                SetConnectStatusLabel(connectionFailMsg);
                            });
                        }

                        panel_inform.Invoke((MethodInvoker)delegate ()
                        {
                            // The wait cursor is cleared, the spinner is hidden and the reconnect
                            // button is shown on top so the user can retry.
                            Cursor.Current = Cursors.Default;

                            panel_inform.Visible = true;
                            buttonReconnect.BringToFront();
                            buttonReconnect.Visible = true;
                            circleProgress1.Visible = false;
                        });
                    }
                }
            }
    }
}
