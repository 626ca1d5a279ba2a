/*
 * Drives the marking-and-learning screen. On load it lists the device manager's devices, asks the
 * first one for its information and status, and after the status and profile replies polls one
 * camera snapshot at a time from a one-second timer. The pause button switches between following
 * the camera and holding an image on which boxes (AOIList) are marked. Learn_Click keeps the held
 * image in the chosen object's folder, appends each box as a sample to the object's JSON file,
 * feeds it to the native detector through _pAlg and exports the model as a .bin file, which
 * AssignModel can later send to the camera. Camera replies arrive off the UI thread and reach
 * controls only through BeginInvoke; snapshotPending, liveDevice and liveChannel are shared by the
 * timer, the reply callback and ShowSnapshot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AlvaLix.Common;
using IP_Installer.MultiLanguage;
using Newtonsoft.Json;

namespace AlvaLix
{
    /// <summary>
    /// State of the control, its start, the camera list and live snapshots, the object folders and
    /// learned samples, and the detector library's entry points.
    /// </summary>
    public partial class LearnAndSetupControl : UserControl
    {
        #region Detector library
        /// <summary>
        /// The library is found by this name when an entry point is first called; each entry point
        /// here takes the detector handle kept in _pAlg.
        /// </summary>
        private const string WisedetLibrary = "wisedet";

        [DllImport(WisedetLibrary)]
        private static extern int wisedet_alg_create(out IntPtr pAlg);
        [DllImport(WisedetLibrary)]
        private static extern int wisedet_alg_init(IntPtr pAlg);
        [DllImport(WisedetLibrary)]
        private static extern int wisedet_alg_setSensitivity(IntPtr pAlg, uint sensitivity);
        [DllImport(WisedetLibrary)]
        private static extern int wisedet_alg_addSample(IntPtr pAlg, int x, int y, int width, int height, int label);
        /// <summary>
        /// Learn_Click ignores the return value and reads only the out flag into bTrained.
        /// </summary>
        [DllImport(WisedetLibrary)]
        private static extern UInt64 wisedet_alg_istraied(IntPtr pAlg, out bool bTrained);
        /// <summary>
        /// The path goes to the native side as a null-terminated ANSI string (LPStr).
        /// </summary>
        [DllImport(WisedetLibrary)]
        private static extern int wisedet_alg_exportModel_bstr(IntPtr pAlg, [MarshalAs(UnmanagedType.LPStr)] string path);
        #endregion

        #region State
        /// <summary>
        /// Detector handle; it is passed to every detector call in Learn_Click.
        /// </summary>
        private IntPtr _pAlg;
        /// <summary>
        /// Filled from wisedet_alg_istraied right after the samples of a learn are added.
        /// </summary>
        private bool bTrained;
        /// <summary>
        /// Set once Learn_Click has passed samples to the detector.
        /// </summary>
        private bool isLearned;

        // Boxes marked on the held image, in image coordinates.
        public List<AOIObject> AOIList = new List<AOIObject>();
        private Color positiveColor = Color.Blue;
        private Color negativeColor = Color.Black;
        private Color[] selectColorArr = { Color.Empty, Color.Empty };

        /// <summary>
        /// isDrawning and isSelect are the two marking modes; when an image is held and neither is
        /// set, drawing mode is turned on.
        /// </summary>
        private bool isDrawning;
        private bool isSelect;
        private bool isFirstRect;
        private bool isDragDraw;
        private bool isTemporary;
        private bool isShowLabel;
        private bool drawNega;
        private bool isDeleteAllObject;
        private bool isGuideRect;
        private bool isGuideRectUse = true;
        private Point downPoint;
        private Point upPoint;
        private Point EndPoint;
        private Point guidePoint;
        private Point guidePoint_back;
        private int guide_cnt;
        private int objAt = -1;
        private int objAtTmp = -1;
        /// <summary>
        /// Index in AOIList of the selected box under the last left press in selection mode;
        /// FindIndex gives -1 when no selected box contains the point.
        /// </summary>
        private int at = -1;
        private int movingIdx = -1;
        /// <summary>
        /// Passed by ref to determineObjectSize with the held image's width when an image is held.
        /// </summary>
        private int minSizeX = 32;
        private int maxSizeX = 128;
        private int maxSizeY;
        private int sizeX;
        private int sizeY;
        private int defaultSizeX = 32;
        private int defaultSizeY = 32;
        private string labelLastObj;
        /// <summary>
        /// Appended to each saved image name, so two learns within the same millisecond still get
        /// two file names (_1, then _2).
        /// </summary>
        private int timeStamp = 1;
        private int thumbSampleCount;

        /// <summary>
        /// Root holding one folder per object; a folder holds &lt;object&gt;.json,
        /// &lt;object&gt;.bin and the images of its samples.
        /// </summary>
        private readonly string objectDirPath;
        private string connectionFailMsg;
        /// <summary>
        /// Imported image that a hold shows instead of the camera's frame, when isImageImport is
        /// set and the file exists.
        /// </summary>
        private string imageImport_savePath = string.Empty;
        private DateTime? imageImportTime;
        public bool isImageImport;
        public bool pic2Playing;
        /// <summary>
        /// Moved forward on each shown frame, on a new profile and on returning to Play.
        /// </summary>
        public DateTime lastSnapshot = DateTime.Now;
        private int resolution_width;
        private int resolution_height;

        /// <summary>
        /// MAC address (column 6) of the first row, the device connected on load.
        /// </summary>
        public string firstItemMac;
        /// <summary>
        /// Set only after a successful status reply has initialised the device's channels.
        /// </summary>
        public bool isGetinitChannel;
        /// <summary>
        /// Set by GetProfile; RequestSnapshot copies it and liveChannel so that a reply for an
        /// earlier device or channel is dropped in ShowSnapshot.
        /// </summary>
        private FensafenDevice liveDevice;
        private int liveChannel;
        /// <summary>
        /// Keeps at most one snapshot request in flight: set before a request, cleared when its
        /// reply is shown or when starting it throws.
        /// </summary>
        private bool snapshotPending;
        /// <summary>
        /// A Windows Forms timer, so its ticks, and the RequestSnapshot they call, run on the UI
        /// thread.
        /// </summary>
        private readonly Timer liveTimer = new Timer { Interval = 1000 };
        /// <summary>
        /// Calls checkVideoData on a thread-pool thread every second, starting one second after
        /// load.
        /// </summary>
        private System.Threading.Timer videoCheckTimer;
        #endregion

        public LearnAndSetupControl(string objectDirPath)
        {
            InitializeComponent();
            this.objectDirPath = objectDirPath;
            // Creates the object root when it is missing; nothing happens when it exists.
            Directory.CreateDirectory(objectDirPath);
            // The timer is wired here but started only when Load finds at least one device.
            liveTimer.Tick += (s, e) => RequestSnapshot();
            Load += LearnAndSetupControl_Load;
            // Both timers are disposed with the control so their ticks stop with it.
            Disposed += (s, e) => { liveTimer.Dispose(); videoCheckTimer?.Dispose(); };
        }

        private void LearnAndSetupControl_Load(object sender, EventArgs e)
        {
            InitAlvaLix();
            TranslateFormLanguage();
            SingleMode_Click(this, EventArgs.Empty);
            // With null nothing is selected, yet the list is filled and MakeObjectJson still runs.
            GetObjectInDirectory(null);

            // Rows are numbered from 1 in the device manager's order.
            int no = 1;
            foreach (FensafenDevice device in DeviceManagerSingleton.Instance.Devices)
            {
                // Columns: 0 number, 1 model, 2 name, 3 IP, 4 HTTP port, 5 HTTPS port, 6 MAC;
                // column 6 is the key the other handlers match devices by.
                listView1.Items.Add(new ListViewItem(new[] { (no++).ToString(), device.ModelName, device.DeviceName, device.Network.IPAddress,
                    device.Network.Http.ToString(), device.Network.Https.ToString(), device.Network.MacAddress }));
            }
            // With no device, neither timer is started, so no snapshot is ever requested.
            if (listView1.Items.Count == 0)
            {
                SetConnectStatusLabel(MultilingualOperation.GetTransText("No device"));
                return;
            }
            listView1.Items[0].Selected = true;
            firstItemMac = listView1.Items[0].SubItems[6].Text;
            SetConnectStatusLabel(MultilingualOperation.GetTransText("Connecting..."));
            // The first row's MAC looks the device up again in the manager.
            DeviceManagerSingleton.Instance.GetDevice(firstItemMac, out FensafenDevice first);
            // Two requests go out; UpdatedDeviceInfo fills the row and Update opens channel 1 once
            // the status reply is OK.
            first.GetDeviceInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(UpdatedDeviceInfo));
            first.GetinitInfo(new DelegateCallback3RemoteDeviceAndStringAndObject(Update));
            liveTimer.Start();
            videoCheckTimer = new System.Threading.Timer(checkVideoData, null, 1000, 1000);
        }

        /// <summary>
        /// Keeps where a drag starts. In selection mode a press on a selected box makes it the box
        /// (at) that a move or resize of the selection updates when the button is released.
        /// </summary>
        private void pictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left press starts a drag or picks a box.
            if (e.Button != MouseButtons.Left)
                return;
            // Stored in image pixels, the same space as the boxes in AOIList, so zoom and scroll
            // do not affect the hit test.
            downPoint = pictureBox1.PointToImage(e.Location);
            // FindIndex takes the first selected box that contains the point.
            if (isSelect)
                at = AOIList.FindIndex(a => a.IsSelected && pointInRect(downPoint.X, downPoint.Y, a.reg.X, a.reg.Y, a.reg.Width, a.reg.Height));
        }

        #region Camera
        /// <summary>Reply of the device information: the list row shows the model and name.</summary>
        private void UpdatedDeviceInfo(FensafenDevice device, string result, object data)
        {
            // The reply comes off the UI thread, so the list is changed through BeginInvoke.
            BeginInvoke((MethodInvoker)delegate ()
            {
                foreach (ListViewItem item in listView1.Items)
                {
                    // Rows are matched by MAC; each row with this MAC gets the new model and name.
                    if (item.SubItems[6].Text == device.Network.MacAddress)
                    {
                        item.SubItems[1].Text = device.ModelName;
                        item.SubItems[2].Text = device.DeviceName;
                    }
                }
            });
        }

        /// <summary>
        /// Reply of the status check, which gives the channel count. The channel buttons follow on
        /// the next timerGetChennel tick, and the first channel is opened.
        /// </summary>
        private void Update(FensafenDevice device, string result, object data)
        {
            // Any result other than "OK" ends the connection attempt with the failure text.
            if (result != "OK")
            {
                SetConnectStatusLabel(connectionFailMsg);
                return;
            }
            // Channels are set up before isGetinitChannel is raised, so a reader of the flag finds
            // them ready.
            device.InitChannel();
            isGetinitChannel = true;
            // The click is simulated on the UI thread to open the first channel as if the user
            // chose it.
            BeginInvoke((MethodInvoker)delegate ()
            {
                btnCh1.Checked = true;
                btnCh1_Click(btnCh1, EventArgs.Empty);
            });
        }

        /// <summary>
        /// Reply of the channel's video profiles: the resolution of its first profile is kept and
        /// live snapshots of the channel start.
        /// </summary>
        private void GetProfile(FensafenDevice device, string result, object data)
        {
            // The whole handler runs on the UI thread, since it changes controls and the live
            // fields.
            BeginInvoke((MethodInvoker)delegate ()
            {
                // The channel comes in data as an int; null or another type counts as a failure.
                if (result != "OK" || !(data is int channel))
                {
                    SetConnectStatusLabel(MultilingualOperation.GetTransText("Failed to get profile information"));
                    return;
                }
                // The first profile of the channel is used; an unknown channel gives null and
                // leaves the resolution unchanged.
                FensafenDevice.ProfileObject profile = device.Channel.ContainsKey(channel) ? device.Channel[channel].Profiles.Values.FirstOrDefault() : null;
                // "1920x1080" splits into "1920" and "1080", giving 1920 and 1080; a value without
                // exactly one 'x' keeps the previous resolution, and a part that does not parse
                // sets that dimension to 0.
                string[] size = profile?.Resolution?.Split('x');
                if (size != null && size.Length == 2)
                {
                    int.TryParse(size[0], out resolution_width);
                    int.TryParse(size[1], out resolution_height);
                }
                // From here on the timer polls this device and channel.
                liveDevice = device;
                liveChannel = channel;
                lastSnapshot = DateTime.Now;
                pic2Playing = true;
                pictureBox1.Visible = true;
                RequestSnapshot();
                Cursor.Current = Cursors.Default;
            });
        }

        /// <summary>
        /// While the button reads "Snapshot" the image follows the camera: one still image of the
        /// channel is asked for at a time.
        /// </summary>
        private void RequestSnapshot()
        {
            // No request while no channel is open, while one is in flight, or while an image is
            // held (the button then reads "Play" instead of the translated "Snapshot").
            if (liveDevice == null || snapshotPending || button_pause.Text != MultilingualOperation.GetTransText("Snapshot"))
                return;
            // Raised before sending, so timer ticks during the request return at once.
            snapshotPending = true;
            // Local copies travel with the reply, so ShowSnapshot can tell whether the channel
            // changed meanwhile.
            FensafenDevice device = liveDevice;
            int channel = liveChannel;
            try
            {
                // SunapiHttpWebRequest puts the device's address and port in front of this path,
                // and the reply's AsyncState is the HttpWebRequest, cast back below.
                new SunapiHttpWebRequest("/stw-cgi/video.cgi?msubmenu=snapshot&action=view&Channel=" + channel, device).BeginGetResponse(result =>
                {
                    // Stays null on any failure; ShowSnapshot then shows nothing but still clears
                    // snapshotPending.
                    Image frame = null;
                    try
                    {
                        using (WebResponse response = ((HttpWebRequest)result.AsyncState).EndGetResponse(result))
                        using (Stream stream = response.GetResponseStream())
                        using (MemoryStream buffer = new MemoryStream())
                        {
                            stream.CopyTo(buffer);
                            // An image from FromStream needs its stream for its whole life, so it
                            // is copied into a new Bitmap and the buffer can be disposed.
                            using (Image image = Image.FromStream(buffer, true, true))
                            {
                                frame = new Bitmap(image);
                            }
                        }
                    }
                    catch (Exception) { }
                    // The window may have closed while the image was on its way.
                    if (!IsDisposed && IsHandleCreated)
                        BeginInvoke((MethodInvoker)delegate () { ShowSnapshot(frame, device, channel); });
                });
            }
            catch (WebException)
            {
                // A WebException thrown at once means no callback will run, so the flag is cleared
                // here or polling would stop.
                snapshotPending = false;
            }
        }

        private void ShowSnapshot(Image frame, FensafenDevice device, int channel)
        {
            // Cleared first so the next tick may ask again even when this frame is dropped.
            snapshotPending = false;
            // A frame is dropped when it failed, when the device or channel changed since the
            // request, or when an image is now held.
            if (frame == null || device != liveDevice || channel != liveChannel || button_pause.Text != MultilingualOperation.GetTransText("Snapshot"))
                return;
            // The old image is disposed only after the new one is set, so the box never paints a
            // disposed image.
            Image previous = pictureBox1.Image;
            pictureBox1.Image = frame;
            previous?.Dispose();
            pictureBox1.ZoomToFit();
            lastSnapshot = DateTime.Now;
            panel_inform.Visible = false;
            SetConnectStatusLabel(string.Empty);
        }

        /// <summary>
        /// "Snapshot" holds the image shown (or the image just imported) for marking; "Play" returns
        /// to the camera's image and drops the boxes of the held one.
        /// </summary>
        private void button_pause_Click(object sender, EventArgs e)
        {
            // The mode is read from the button text before it is switched.
            bool hold = button_pause.Text == MultilingualOperation.GetTransText("Snapshot");
            if (hold)
            {
                // Image.FromFile keeps the file open while the image lives, so a Bitmap copy is
                // shown and the file is released at once.
                if (isImageImport && File.Exists(imageImport_savePath))
                {
                    using (Image imported = Image.FromFile(imageImport_savePath))
                        pictureBox1.Image = new Bitmap(imported);
                    pictureBox1.ZoomToFit();
                }
                // With nothing to hold the button keeps its text and the mode does not change.
                if (pictureBox1.Image == null)
                    return;
                determineObjectSize(pictureBox1.Image.Width, ref minSizeX, ref maxSizeX);
                button_pause.Text = MultilingualOperation.GetTransText("Play");
                panel_inform.Visible = false;
            }
            else
            {
                button_pause.Text = MultilingualOperation.GetTransText("Snapshot");
                // Going back to the camera drops the held image's boxes and the selection.
                AOIList.Clear();
                pictureBox1.SelectionRegion = RectangleF.Empty;
                isImageImport = false;
                lastSnapshot = DateTime.Now;
                RequestSnapshot();
            }
            pic2Playing = !hold;
            // Marking and learning controls are shown only while an image is held.
            btn_Delete.Visible = btn_Drawing.Visible = btn_Select.Visible = btn_AllDelete.Visible = btn_AllInvert.Visible = button_nega_draw.Visible = hold;
            Learn.Enabled = buttonReset.Enabled = hold;
            // Holding an image with no mode chosen starts drawing mode.
            if (hold && !isDrawning && !isSelect)
                btn_Drawing_Click(sender, e);
            pictureBox1.Refresh();
        }

        /// <summary>Sends the chosen object's model file to the camera channel.</summary>
        public void AssignModel(int channel)
        {
            // Both an object and a device row must be chosen.
            if (lvObj.SelectedItems.Count == 0 || listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please select the object."), MultilingualOperation.GetTransText("Alert"));
                return;
            }
            string objName = lvObj.SelectedItems[0].SubItems[2].Text;
            // The model is the .bin that Learn_Click exported into the object's folder.
            string model = Path.Combine(objectDirPath, objName, objName + ".bin");
            // A missing model file and a failed device lookup give the same message.
            if (!File.Exists(model) || DeviceManagerSingleton.Instance.GetDevice(listView1.SelectedItems[0].SubItems[6].Text, out FensafenDevice device) != EnumList.FuncResult.Success)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("No file") + " : " + model, MultilingualOperation.GetTransText("Alert"));
                return;
            }
            device.PostConfigurationAlvalixModel(new DelegateCallback3RemoteDeviceAndStringAndObject(ResponsePostConfigurationAlvalixModelCallBack), objName, channel, model);
        }

        private void ResponsePostConfigurationAlvalixModelCallBack(FensafenDevice device, string result, object data)
        {
            // The status may come as an HttpStatusCode or as another value; only a value whose
            // text is "OK" counts as success, so HttpStatusCode.OK succeeds while an int 200 gives
            // "200" and a failure message.
            string code = data is HttpStatusCode status ? status.ToString() : Convert.ToString(data);
            BeginInvoke((MethodInvoker)delegate ()
            {
                MessageBox.Show(code == HttpStatusCode.OK.ToString() ? MultilingualOperation.GetTransText("Success") : MultilingualOperation.GetTransText("Fail") + " " + code + " " + result,
                    MultilingualOperation.GetTransText("Alert"));
            });
        }
        #endregion

        #region Objects and samples
        /// <summary>
        /// Fills the object list from the folders under objectDirPath and selects selectName, which
        /// then gets its starting settings file.
        /// </summary>
        private void GetObjectInDirectory(string selectName)
        {
            lvObj.Items.Clear();
            int no = 1;
            // Folders are listed in name order and numbered in that order: folders "cup" and "box"
            // become box 1 and cup 2.
            foreach (DirectoryInfo dir in new DirectoryInfo(objectDirPath).GetDirectories().OrderBy(d => d.Name))
            {
                ListViewItem item = lvObj.Items.Add(new ListViewItem(new[] { string.Empty, (no++).ToString(), dir.Name }));
                if (dir.Name == selectName)
                    item.Selected = true;
            }
            // The delete button is hidden again after each refill.
            btnObjDelete.Visible = false;
            MakeObjectJson();
        }

        /// <summary>Choosing an object brings back its settings and its learned samples.</summary>
        private void lvObj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event also fires when the selection becomes empty; nothing is loaded then.
            if (lvObj.SelectedItems.Count == 0)
                return;
            // Column 2 holds the folder name, which is also the settings file's base name.
            ReadJsonData(lvObj.SelectedItems[0].SubItems[2].Text);
            ShowSamples(lvObj.SelectedItems[0].SubItems[2].Text);
        }

        /// <summary>Creates a folder named baseName, or baseName_2, _3... when taken, and returns its name.</summary>
        private string MakeObjectDirFile(string baseName)
        {
            // With "cup" and "cup_2" taken, the loop ends at "cup_3", which is created and
            // returned.
            string name = baseName;
            for (int i = 2; Directory.Exists(Path.Combine(objectDirPath, name)); i++)
                name = baseName + "_" + i;
            Directory.CreateDirectory(Path.Combine(objectDirPath, name));
            return name;
        }

        /// <summary>Removes the images kept in the object's folder, and the samples list when all.</summary>
        private void deleteSnapshot(string objName, bool all)
        {
            DirectoryInfo dir = new DirectoryInfo(Path.Combine(objectDirPath, objName));
            if (!dir.Exists)
                return;
            // Only .bmp files are removed; the settings file and the model stay.
            foreach (FileInfo file in dir.GetFiles("*.bmp"))
                file.Delete();
            if (all)
            {
                imageListPosi.Images.Clear();
                lvPositive.Items.Clear();
                label_pos_count.Text = string.Format("{0} : 0", MultilingualOperation.GetTransText("Samples"));
            }
        }

        private LearnData ReadLearnData(string objName, out string jsonPath)
        {
            // Missing keys keep the defaults, and a missing file gives Sensitivity 80 with empty
            // lists; since the lists start empty, the file's items are the only ones.
            jsonPath = Path.Combine(objectDirPath, objName, objName + ".json");
            LearnData data = new LearnData();
            if (File.Exists(jsonPath))
                JsonConvert.PopulateObject(File.ReadAllText(jsonPath), data);
            return data;
        }

        /// <summary>Shows the positive samples of the object: one thumbnail per learned box.</summary>
        private void ShowSamples(string objName)
        {
            // Only samples labelled 1 (positive) get thumbnails.
            imageListPosi.Images.Clear();
            lvPositive.Items.Clear();
            foreach (ModelData model in ReadLearnData(objName, out _).ModelDatas.Where(m => m.SeletImage != null && m.SeletImage.Label == 1))
            {
                // A thumbnail of the image list's size; it stays blank when the image file is
                // missing, so thumbnails still line up with the positive samples in order.
                Bitmap thumb = new Bitmap(imageListPosi.ImageSize.Width, imageListPosi.ImageSize.Height);
                string file = Path.Combine(objectDirPath, objName, model.SeletImage.FileName ?? string.Empty);
                if (File.Exists(file))
                {
                    using (Image source = Image.FromFile(file))
                    using (Graphics g = Graphics.FromImage(thumb))
                        g.DrawImage(source, new Rectangle(Point.Empty, thumb.Size), model.SeletImage.Crop, GraphicsUnit.Pixel);
                }
                imageListPosi.Images.Add(thumb);
                // The item points at the image just added, the last in the list.
                lvPositive.Items.Add(new ListViewItem(string.Format("{0} {1}", objName, lvPositive.Items.Count + 1), imageListPosi.Images.Count - 1));
            }
            label_pos_count.Text = string.Format("{0} : {1}", MultilingualOperation.GetTransText("Samples"), lvPositive.Items.Count);
        }

        /// <summary>Removes the chosen positive samples from the object's settings file.</summary>
        private void deletePositiveSample()
        {
            // Without a chosen object nothing is removed.
            string objName = lvObj.SelectedItems.Count > 0 ? lvObj.SelectedItems[0].SubItems[2].Text : null;
            if (objName == null)
                return;
            LearnData data = ReadLearnData(objName, out string jsonPath);
            // One flag per stored sample, true for positive ones, so the chosen thumbnails can be
            // mapped back to positions in ModelDatas.
            bool[] positive = data.ModelDatas.Select(m => m.SeletImage != null && m.SeletImage.Label == 1).ToArray();
            // Indices are removed highest first, so an earlier removal does not shift the ones
            // still to come.
            foreach (int index in SampleMultiSearchIndex(positive, lvPositive.SelectedItems, true).OrderByDescending(i => i))
                data.ModelDatas.RemoveAt(index);
            File.WriteAllText(jsonPath, JsonConvert.SerializeObject(data));
            // The thumbnails are rebuilt from the file just written.
            ShowSamples(objName);
        }

        /// <summary>The boxes are drawn again; the stand-in detector gives no detection results.</summary>
        private void requestResultOntime()
        {
            pictureBox1.Invalidate();
        }

        /// <summary>
        /// Learns the boxes of the held image for the chosen object: the image is kept in the
        /// object's folder, each box becomes a sample in its settings file and goes to the detector,
        /// and the detector's model is written as &lt;object&gt;.bin.
        /// </summary>
        private void Learn_Click(object sender, EventArgs e)
        {
            if (lvObj.SelectedItems.Count == 0 || pictureBox1.Image == null)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("Please select the object."), MultilingualOperation.GetTransText("Alert"));
                return;
            }
            // A box still being drawn is added to AOIList before the boxes are counted.
            if (isDrawning)
                AddSelectionObjectToAOList();
            if (validObjects() == 0)
            {
                MessageBox.Show(MultilingualOperation.GetTransText("At least one rectangle is required for training."));
                return;
            }
            string objName = lvObj.SelectedItems[0].SubItems[2].Text;
            // Makes sure the object's settings file exists before samples are appended.
            MakeObjectJson();
            // The name is built from the current time to the millisecond plus timeStamp.
            string imageName = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + (timeStamp++) + ".bmp";
            pictureBox1.Image.Save(Path.Combine(objectDirPath, objName, imageName), ImageFormat.Jpeg);
            // Only boxes with a positive width and height are stored and passed to the detector.
            foreach (AOIObject aoi in AOIList.Where(a => a.reg.Width > 0 && a.reg.Height > 0))
            {
                // The box's statusObject becomes the sample's label, and the same label goes to
                // the detector.
                AddJsonData(new ModelData { SeletImage = new SelectImage { FileName = imageName, Crop = aoi.reg, Label = aoi.statusObject } });
                wisedet_alg_addSample(_pAlg, aoi.reg.X, aoi.reg.Y, aoi.reg.Width, aoi.reg.Height, aoi.statusObject);
            }
            isLearned = true;
            // Samples are passed first; the trained flag and the model export follow them.
            wisedet_alg_istraied(_pAlg, out bTrained);
            // The model is written into the object's folder, where AssignModel looks for it.
            wisedet_alg_exportModel_bstr(_pAlg, objectDirPath + @"\" + objName + @"\" + objName + ".bin");
            ShowSamples(objName);
            // The button's new text shows that this object has already been learned once.
            Learn.Text = MultilingualOperation.GetTransText("Train Again");
        }
        #endregion
    }

    /// <summary>
    /// A box as the detector library reports it: position and size in image pixels, label (1
    /// positive, -1 negative), two colour codes and the confidence.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WISEDET_BOX_ALTER_T
    {
        /// <summary>
        /// Sequential layout keeps the fields in the native order; adding or reordering fields
        /// changes how a box is read.
        /// </summary>
        public int x;
        public int y;
        public int width;
        public int height;
        public int label;
        public int color1;
        public int color2;
        /// <summary>
        /// Confidence of the box as the library reports it.
        /// </summary>
        public float conf;
    }
}
