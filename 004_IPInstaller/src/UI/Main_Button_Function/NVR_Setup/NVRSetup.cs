/*
 * Lets the user edit which camera is assigned to each channel of an NVR device, then writes the
 * result back to the device. On construction the form builds one blank row per channel of the NVR
 * and asks the device for its configuration file. When that callback reports success, the file is
 * decrypted through the native DllConfigConverter routines, parsed into the shared NvrInfo object
 * and copied into the rows. The user fills empty rows from a camera picker, clears rows, and picks
 * names and REC/Live profiles through controls embedded in the list at columns 2, 9 and 10. Save
 * copies every row back into NvrInfo, rewrites and encrypts the XML and uploads it asynchronously,
 * showing progress on the Save button. The nvrconfig working files stay on disk between these
 * steps and are deleted when the form closes.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IP_Installer.userControl;
using System.Runtime.InteropServices;
using IP_Installer.MultiLanguage;
using System.Collections.Generic;

namespace IP_Installer.UI.Main_Button_Function.NVR_Setup
{
    public partial class NVRSetup : Form
    {
        /// <summary>
        /// Cdecl entry point in DllConfigConverter.dll. fileDecryption passes it the key and the
        /// input and output file paths, each as a byte array made with Encoding.Default.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("DllConfigConverter.dll", EntryPoint = "DecryptNVRConfig", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int DecryptNVRConfig(byte[] key, [System.Runtime.InteropServices.In] Byte[] infile, [System.Runtime.InteropServices.Out] Byte[] outfile);
        /// <summary>
        /// Counterpart of DecryptNVRConfig with the same argument layout. ConfigImport uses it to
        /// turn nvrconfig2.xml into nvrconfig2.dat before the upload.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("DllConfigConverter.dll", EntryPoint = "EncryptNVRConfig", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        static extern int EncryptNVRConfig(byte[] key, [System.Runtime.InteropServices.In] Byte[] infile, [System.Runtime.InteropServices.Out] Byte[] outfile);
        /// <summary>
        /// One key serves both decryption and encryption. Both calls convert it with
        /// Encoding.Default, so any change to it affects reading and writing alike.
        /// </summary>
        private string ConvertKey = "YOUR_CONFIG_CONVERT_KEY";
        /// <summary>
        /// Last sort state for each clicked column index; only columns 1 and 3 are ever stored.
        /// listViewCameraList_ColumnClick reads it to cycle through None, Ascending and Descending.
        /// </summary>
        private Dictionary<int, SortOrder> sorting = new Dictionary<int, SortOrder>();
        /// <summary>
        /// Source of the cameras offered by the Add Cameras dialog; addCameraItem looks each chosen
        /// camera up here by key.
        /// </summary>
        public DeviceManagerSingleton _deviceList;
        /// <summary>
        /// The NVR being configured. Its channel count sets how many rows the list gets, and it
        /// runs both the configuration download and the upload.
        /// </summary>
        private RemoteDevice _device;
        /// <summary>
        /// Parsed configuration shared by the whole form. fileDecryption fills it, the REC and
        /// Layout dialogs edit it, and ConfigImport writes it back.
        /// </summary>
        private NvrInfo nvrinfo;

        public NVRSetup(DeviceManagerSingleton devicemanager, RemoteDevice nvrdevice)
        {
            // Must run first, because initListview adds rows to listViewCameraList.
            InitializeComponent();
            _deviceList = devicemanager;
            _device = nvrdevice;
            nvrinfo = new NvrInfo();
            // If the device reports a channel count of 1 or less, its attributes are fetched again
            // and initListview receives the result message from that call.
            if (nvrdevice.Attributes.System.Limit.MaxChannel > 1)
            {
                this.initListview(nvrdevice, "Success", null);
            }
            else
            {
                _device.GetAllAttributes(this.initListview);
            }
            // Starts the configuration download. Its callback chain (UpdateExport, fileDecryption,
            // loadCameraItem) fills the rows built above, and loadCameraItem only fills rows that
            // already exist.
            ConfigExport(this._device);
        }
        /// <summary>
        /// Builds one blank row per channel of device, but only when resultMessage is "Success";
        /// any other message leaves the list empty, and loading and saving then have no rows. Each
        /// sub-item gets a Name so the rest of the form can look it up with SubItems["..."].
        /// Sub-item positions match the designer's columns: 0 hidden, 1 CH, 2 name, 3 Model, 4
        /// Protocol, 5 ID, 6 Password, 7 IP, 8 MAC, 9 REC, 10 Live, 11 HttpPort, 12 DevicePort.
        /// </summary>
        public void initListview(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {
                for (int i = 0; i < device.Attributes.System.Limit.MaxChannel; i++)
                {
                    // The item text itself sits in the hidden, zero-width first column.
                    ListViewItem item = new ListViewItem("");
                    item.Checked = true;
                    // Channels are shown 1-based: loop index 0 becomes CH 1.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "CH", Text = (i + 1).ToString() });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Camera Name", Text = "" });
                    // Model's Tag holds the support flag as "0" or "1". ConfigImport calls
                    // ToString on it, so it starts as "0" rather than null.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Model", Text = "", Tag = "0" });
                    // Protocol's Tag carries the camera type string that ConfigImport saves as
                    // cam_model.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Protocol", Text = "", Tag = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "ID", Text = "" });
                    // Password's Tag holds the real password, while Text only shows a mask.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Password", Text = "", Tag = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "IP Address", Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "MAC Address", Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "REC Profile", Text = "" });
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "Live Profile", Text = "" });
                    // Ports start as "0"; buttonDel_Click restores these same defaults.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "HttpPort", Text = "0" });
                    // comboboxREC_SelectedIndexChanged may store a channel number in DevicePort's
                    // Tag. ConfigImport prefers that Tag over Text whenever the Tag parses as an
                    // int.
                    item.SubItems.Add(new ListViewItem.ListViewSubItem() { Name = "DevicePort", Text = "0", Tag = "" });
                    listViewCameraList.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Runs after a successful download. It decrypts nvrconfig.dat into nvrconfig.xml using
        /// ConvertKey, parses that XML into nvrinfo and fills the list. Any other resultMessage
        /// does nothing, and arg is not read.
        /// </summary>
        public void fileDecryption(RemoteDevice device, string resultMessage, object arg)
        {
            string tmpFile = "nvrconfig.xml";
            if (resultMessage.Equals("Success"))
            {
                byte[] keyBytes = System.Text.Encoding.Default.GetBytes(ConvertKey);
                // The native routine receives file paths, not file contents. Relative names
                // resolve against the process's current directory.
                byte[] infile = System.Text.Encoding.Default.GetBytes("nvrconfig.dat");
                byte[] outfile = System.Text.Encoding.Default.GetBytes(tmpFile);
                DecryptNVRConfig(keyBytes, infile, outfile);

                // nvrinfo has to be parsed before loadCameraItem runs, because that method indexes
                // cameraList by row.
                nvrinfo.ParsingXml(tmpFile);
                loadCameraItem(nvrinfo);
            }
        }
        public void configFileExport(RemoteDevice device, string resultMessage, object arg)
        {
            if (resultMessage.Equals("Success"))
            {

            }
            else if (resultMessage.Equals("Not Connect"))
            {

            }
        }
        /// <summary>
        /// Builds the Live profile selector for a newly added camera and embeds it in column 10 of
        /// row index. The Name "LIVE" + index is how comboboxLIVE_SelectedIndexChanged finds the
        /// row again. Items list ten profiles per channel, channel by channel, followed by "Auto
        /// Make".
        /// </summary>
        private void MakeInnerLiveProfile(int index, RemoteDevice device)
        {
            ComboBox combo = new ComboBox();
            combo.Name = "LIVE" + index;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Font = new System.Drawing.Font("Segoe UI", 8.25f, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            for (int i = 0; i < device.Attributes.System.Limit.MaxChannel; i++)
            {
                // Ten profile slots per channel are assumed. GetControlItemString relies on this
                // when it turns a SelectedIndex into a profile number with % 10.
                for (int j = 0; j < 10; j++)
                {
                    try
                    {
                        // A named profile gets a ".(name)" suffix. The change handlers split the
                        // label on "." and need that third part to read the name.
                        if (device.ProfileNameArray[i, j].Equals(""))
                        {
                            combo.Items.Add((i + 1) + "CH.Profile " + (j + 1));
                        }
                        else
                        {
                            combo.Items.Add((i + 1) + "CH.Profile " + (j + 1) + ".(" + device.ProfileNameArray[i, j] + ")");
                        }
                    }
                    catch (Exception)
                    {
                        // If ProfileNameArray cannot supply the entry (out of range or null), the
                        // slot is still listed without a name. This keeps item positions aligned
                        // with the % 10 arithmetic.
                        combo.Items.Add((i + 1) + "CH.Profile " + (j + 1));
                    }

                }
            }
            combo.Items.Add("Auto Make");
            this.listViewCameraList.AddEmbeddedControl(combo, 10, index);
            // The handler is attached before the selection is made, so setting SelectedIndex fires
            // it at once. Index MaxChannel*10 is "Auto Make" (index 10 for a one-channel camera),
            // and the handler writes "Auto Make" into the Live Profile cell.
            combo.SelectedIndexChanged += new EventHandler(this.comboboxLIVE_SelectedIndexChanged);
            combo.SelectedIndex = device.Attributes.System.Limit.MaxChannel * 10;

        }
        /// <summary>
        /// Builds the Live selector for a camera loaded from the NVR's own configuration. It holds
        /// only the saved profile, labelled channel + "CH." + key + ".(" + name + ")", plus "Auto
        /// Make". Tag keeps the saved key, so ConfigImport can reuse it while the first entry stays
        /// selected.
        /// </summary>
        private void MakeInnerLiveProfile(int index, string profilenum, string profilename, string profileChannel)
        {
            ComboBox combo = new ComboBox();
            combo.Name = "LIVE" + index;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Font = new System.Drawing.Font("Segoe UI", 8.25f, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            combo.Items.Add(profileChannel + "CH." + (profilenum) + ".(" + profilename + ")");
            combo.Items.Add("Auto Make");
            combo.Tag = profilenum;
            this.listViewCameraList.AddEmbeddedControl(combo, 10, index);
            // Selecting before attaching the handler keeps the Live Profile cell that
            // loadCameraItem has already filled from being rewritten.
            combo.SelectedIndex = 0;
            combo.SelectedIndexChanged += new EventHandler(this.comboboxLIVE_SelectedIndexChanged);
        }
        /// <summary>
        /// Builds the REC selector for a newly added camera in column 9. It uses the same
        /// ten-slots-per-channel layout as the Live selector but has no "Auto Make" entry. Tag
        /// stays null, so ConfigImport derives the profile key from the selected index.
        /// </summary>
        private void MakeInnerRECProfile(int index, RemoteDevice device)
        {
            ComboBox combo = new ComboBox();
            combo.Name = "REC" + index;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Font = new System.Drawing.Font("Segoe UI", 8.25f, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            for (int i = 0; i < device.Attributes.System.Limit.MaxChannel; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    try
                    {
                        if (device.ProfileNameArray[i, j].Equals(""))
                        {
                            combo.Items.Add((i + 1) + "CH.Profile " + (j + 1));
                        }
                        else
                        {
                            combo.Items.Add((i + 1) + "CH.Profile " + (j + 1) + ".(" + device.ProfileNameArray[i, j] + ")");
                        }
                    }
                    catch (Exception)
                    {
                        combo.Items.Add((i + 1) + "CH.Profile " + (j + 1));
                    }

                }
            }
            this.listViewCameraList.AddEmbeddedControl(combo, 9, index);
            // The handler is attached before index 0 is selected, so it runs once. If channel 1
            // profile 1 has a name, that name becomes the REC Profile text; otherwise the cell
            // stays empty and no error is shown.
            combo.SelectedIndexChanged += new EventHandler(this.comboboxREC_SelectedIndexChanged);
            combo.SelectedIndex = 0;
        }
        /// <summary>
        /// REC selector for a camera loaded from the configuration: one entry for the saved
        /// profile, with its key in Tag. With a single item, comboboxREC_SelectedIndexChanged never
        /// touches the DevicePort Tag, since it requires more than ten items.
        /// </summary>
        private void MakeInnerRECProfile(int index, string profilenum, string profilename, string profileChannel)
        {
            ComboBox combo = new ComboBox();
            combo.Name = "REC" + index;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Font = new System.Drawing.Font("Segoe UI", 8.25f, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            combo.Items.Add(profileChannel + "CH." + (profilenum) + ".(" + profilename + ")");
            combo.Tag = profilenum;
            this.listViewCameraList.AddEmbeddedControl(combo, 9, index);
            combo.SelectedIndex = 0;
            combo.SelectedIndexChanged += new EventHandler(this.comboboxREC_SelectedIndexChanged);
        }
        /// <summary>
        /// Default name box for a newly added camera: row 0 gets "CAM 01" and row 9 gets "CAM 10".
        /// It sits in column 2, where GetControlItemString reads it back.
        /// </summary>
        private void MakeInnerCameraName(int index)
        {
            TextBox textBox = new TextBox();
            textBox.Font = new System.Drawing.Font("Segoe UI", 8.25f, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            textBox.TextAlign = HorizontalAlignment.Center;
            textBox.Text = "CAM " + (index + 1).ToString("D2");
            this.listViewCameraList.AddEmbeddedControl(textBox, 2, index);
        }
        /// <summary>
        /// Name box for a camera loaded from the configuration, pre-filled with the stored name.
        /// </summary>
        private void MakeInnerCameraName(int index, string name)
        {
            TextBox textBox = new TextBox();
            textBox.Font = new System.Drawing.Font("Segoe UI", 8.25f, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            textBox.TextAlign = HorizontalAlignment.Center;
            textBox.Text = name;
            this.listViewCameraList.AddEmbeddedControl(textBox, 2, index);
        }
        /// <summary>
        /// Save path: copies every row into nvrinfo.cameraList, rewrites the XML, encrypts it and
        /// uploads it. cameraList needs at least as many entries as the list has rows, because it
        /// is indexed by item.Index. The method returns once the upload has started;
        /// UdateImportProgress reports the outcome and re-enables Save.
        /// </summary>
        public void ConfigImport()
        {
            // Leftovers from an earlier save are removed whenever the XML file exists. File.Delete
            // does not throw when the .dat file is absent.
            if (File.Exists("nvrconfig2.xml"))
            {
                File.Delete("nvrconfig2.xml");
                File.Delete("nvrconfig2.dat");
            }
            // Receives the parsed DevicePort Tag below.
            int length = 0;
            foreach (ListViewItem item in listViewCameraList.Items)
            {
                // Empty rows are written too. A row without a name box gets "CAM nn" from
                // GetControlItemString.
                nvrinfo.cameraList[item.Index].name = this.GetControlItemString("NAME", item.Index);
                if (item.SubItems["Model"] != null)
                {
                    nvrinfo.cameraList[item.Index].model = item.SubItems["Model"].Text;
                }
                if (item.SubItems["Protocol"] != null)
                {
                    nvrinfo.cameraList[item.Index].protocol = item.SubItems["Protocol"].Text;
                    // The Tag is read with ToString, so each row needs a non-null Protocol Tag;
                    // initListview starts it as an empty string.
                    nvrinfo.cameraList[item.Index].cam_model = item.SubItems["Protocol"].Tag.ToString();
                }
                if (item.SubItems["ID"] != null)
                {
                    nvrinfo.cameraList[item.Index].userid = item.SubItems["ID"].Text;
                }
                if (item.SubItems["Password"] != null)
                {
                    // The real password comes from Tag; Text only holds the mask.
                    nvrinfo.cameraList[item.Index].password = item.SubItems["Password"].Tag.ToString();
                }
                if (item.SubItems["IP Address"] != null)
                {
                    nvrinfo.cameraList[item.Index].ipaddr = item.SubItems["IP Address"].Text;
                }
                if (item.SubItems["REC Profile"] != null)
                {
                    nvrinfo.cameraList[item.Index].recprofilename = item.SubItems["REC Profile"].Text;
                }
                if (item.SubItems["HttpPort"] != null)
                {
                    nvrinfo.cameraList[item.Index].httpport = item.SubItems["HttpPort"].Text;
                }
                if (item.SubItems["DevicePort"] != null)
                {
                    // A numeric DevicePort Tag (the channel chosen in a multi-channel REC
                    // selector) wins over the port in Text. For example, a Tag of 2 stores "2",
                    // while the empty Tag "" fails TryParse and the port text is stored instead.
                    nvrinfo.cameraList[item.Index].deviceport = int.TryParse(item.SubItems["DevicePort"].Tag.ToString(), out length) ? length.ToString() : item.SubItems["DevicePort"].Text;
                }
                if (item.SubItems["Model"] != null)
                {
                    // Only the exact string "1" marks support; anything else is stored as "0".
                    nvrinfo.cameraList[item.Index].supportsunapi = item.SubItems["Model"].Tag.ToString().Equals("1") ? "1" : "0";
                }
                // An empty REC name, as on a cleared row, saves an empty key.
                if (nvrinfo.cameraList[item.Index].recprofilename.Equals(""))
                {
                    nvrinfo.cameraList[item.Index].recprofilekey = "";
                }
                else
                {
                    ComboBox recCombo = listViewCameraList.GetEmbeddedControl(9, item.Index) as ComboBox;
                    // A loaded selector carries the saved key in Tag, and that key is reused as
                    // is. A selector built for a new camera has no Tag, so the key becomes
                    // "Profile" plus SelectedIndex % 10 + 1; for example, index 23 (channel 3,
                    // fourth slot) gives "Profile4".
                    nvrinfo.cameraList[item.Index].recprofilekey = (recCombo != null && recCombo.Tag != null) ? recCombo.Tag.ToString() : "Profile" + this.GetControlItemString("REC", item.Index);
                }
                if (item.SubItems["Live Profile"] != null)
                {
                    nvrinfo.cameraList[item.Index].liveprofilename = item.SubItems["Live Profile"].Text;
                    if (nvrinfo.cameraList[item.Index].liveprofilename.Equals(""))
                    {
                        nvrinfo.cameraList[item.Index].liveprofilekey = "";
                    }
                    else
                    {
                        ComboBox liveCombo = listViewCameraList.GetEmbeddedControl(10, item.Index) as ComboBox;
                        // Same rule as REC, except a loaded key is reused only while its first
                        // entry is selected. Picking "Auto Make" there (index 1) gives "Profile" +
                        // (1 % 10 + 1) = "Profile2". On a new one-channel camera, "Auto Make" is
                        // index 10 and gives "Profile1".
                        nvrinfo.cameraList[item.Index].liveprofilekey = (liveCombo != null && liveCombo.Tag != null && liveCombo.SelectedIndex == 0) ? liveCombo.Tag.ToString() : "Profile" + this.GetControlItemString("LIVE", item.Index);
                    }
                }
            }
            //Change xml
            nvrinfo.ModifyXml("nvrconfig.xml");
            //Encryption 
            byte[] keyBytes = System.Text.Encoding.Default.GetBytes(ConvertKey);
            // Encryption reads nvrconfig2.xml and writes nvrconfig2.dat, the same names that the
            // upload below and fileAllDelete use.
            byte[] tmpinfile = System.Text.Encoding.Default.GetBytes("nvrconfig2.xml");
            byte[] tmpoutfile = System.Text.Encoding.Default.GetBytes("nvrconfig2.dat");
            EncryptNVRConfig(keyBytes, tmpinfile, tmpoutfile);
            //Export
            ExportFileData fileExport = new ExportFileData();
            // The upload path is built from Application.StartupPath, while the native calls used
            // relative names, so both must refer to the same folder.
            fileExport.MakeFileData(Application.StartupPath + "\\nvrconfig2.dat");
            _device.Description = "Config Restore";
            // Adapts the device callback to UdateImportProgress. A progress object that is not a
            // boxed int becomes 0.
            DelegateCallback3RemoteDeviceAndStringAndObject ax = new DelegateCallback3RemoteDeviceAndStringAndObject((d, r, o) => UdateImportProgress(d, r, o as int? ?? 0));
            // The upload runs asynchronously, and UdateImportProgress receives its result.
            _device.ConfigExportAsync(fileExport, ax);
        }
        /// <summary>
        /// Starts fetching the NVR configuration into nvrconfig.dat. If an earlier nvrconfig.dat
        /// exists, all four working files are removed first. UpdateExport receives each result and,
        /// on "Success", continues with fileDecryption.
        /// </summary>
        public void ConfigExport(RemoteDevice nvrdevice)
        {
            if (File.Exists("nvrconfig.dat"))
            {
                File.Delete("nvrconfig.dat");
                File.Delete("nvrconfig.xml");
                File.Delete("nvrconfig2.dat");
                File.Delete("nvrconfig2.xml");
            }
            DelegateCallback3RemoteDeviceAndStringAndObject a = new DelegateCallback3RemoteDeviceAndStringAndObject((d, r, o) => UpdateExport(d, r, o as int? ?? 0));
            nvrdevice.ConfigImportAsync("nvrconfig.dat", "", a);

        }
        /// <summary>
        /// Signature used to re-enter loadCameraItem on the list's UI thread.
        /// </summary>
        delegate void LoadCallback(NvrInfo text);
        /// <summary>
        /// Copies parsed cameras into rows position by position: row i takes cameraList[i]. Only
        /// rows whose Model is still empty are filled, and entries whose model is "UNKNOWN" are
        /// skipped, so rows the user has already filled stay untouched. When called from another
        /// thread, it re-invokes itself synchronously on the UI thread.
        /// </summary>
        private void loadCameraItem(NvrInfo nvrinfo)
        {
            if (this.listViewCameraList.InvokeRequired)
            {
                LoadCallback d = new LoadCallback(loadCameraItem);
                this.listViewCameraList.Invoke(d, new object[] {
			nvrinfo});
            }
            else
            {
                foreach (ListViewItem item in listViewCameraList.Items)
                {
                    if (item.SubItems["Model"] != null && item.SubItems["Model"].Text.Equals("") && !nvrinfo.cameraList[item.Index].model.Equals("UNKNOWN"))
                    {
                        item.SubItems["Model"].Text = nvrinfo.cameraList[item.Index].model;
                        item.SubItems["Model"].Tag = nvrinfo.cameraList[item.Index].supportsunapi;
                        if (item.SubItems["Protocol"] != null)
                        {
                            item.SubItems["Protocol"].Text = nvrinfo.cameraList[item.Index].protocol;
                            item.SubItems["Protocol"].Tag = nvrinfo.cameraList[item.Index].cam_model;
                        }
                        if (item.SubItems["ID"] != null)
                        {
                            item.SubItems["ID"].Text = nvrinfo.cameraList[item.Index].userid;
                        }
                        if (item.SubItems["Password"] != null)
                        {
                            // The password stays in Tag for saving; the visible text is a fixed
                            // mask.
                            item.SubItems["Password"].Tag = nvrinfo.cameraList[item.Index].password;
                            item.SubItems["Password"].Text = "*********";
                        }
                        if (item.SubItems["IP Address"] != null)
                        {
                            item.SubItems["IP Address"].Text = nvrinfo.cameraList[item.Index].ipaddr;
                        }
                        if (item.SubItems["MAC Address"] != null)
                        {
                            item.SubItems["MAC Address"].Text = nvrinfo.cameraList[item.Index].mac;
                        }
                        if (item.SubItems["REC Profile"] != null)
                        {
                            item.SubItems["REC Profile"].Text = nvrinfo.cameraList[item.Index].recprofilename;
                        }
                        if (item.SubItems["Live Profile"] != null)
                        {
                            item.SubItems["Live Profile"].Text = nvrinfo.cameraList[item.Index].liveprofilename;
                        }
                        if (item.SubItems["HttpPort"] != null)
                        {
                            // Null ports from the XML are shown as empty text.
                            item.SubItems["HttpPort"].Text = nvrinfo.cameraList[item.Index].httpport == null ? "" : nvrinfo.cameraList[item.Index].httpport;
                        }
                        if (item.SubItems["DevicePort"] != null)
                        {
                            item.SubItems["DevicePort"].Text = nvrinfo.cameraList[item.Index].deviceport == null ? "" : nvrinfo.cameraList[item.Index].deviceport;
                        }
                        // Embedded controls are created only for filled rows, so empty channels
                        // have no name box and no profile selectors.
                        this.MakeInnerCameraName(item.Index, nvrinfo.cameraList[item.Index].name);

                        // For multi-directional cameras the profile label shows multich plus 1, so
                        // multich "1" labels the profiles "2CH". int.Parse throws if multich is
                        // not a number.
                        if (nvrinfo.cameraList[item.Index].cam_model.Equals("MultiDirectional Network Camera"))
                        {
                            int index = int.Parse(nvrinfo.cameraList[item.Index].multich) + 1;
                            this.MakeInnerRECProfile(item.Index, nvrinfo.cameraList[item.Index].recprofilekey, nvrinfo.cameraList[item.Index].recprofilename, index.ToString());
                            this.MakeInnerLiveProfile(item.Index, nvrinfo.cameraList[item.Index].liveprofilekey, nvrinfo.cameraList[item.Index].liveprofilename, index.ToString());
                        }
                        else
                        {
                            this.MakeInnerRECProfile(item.Index, nvrinfo.cameraList[item.Index].recprofilekey, nvrinfo.cameraList[item.Index].recprofilename, "1");
                            this.MakeInnerLiveProfile(item.Index, nvrinfo.cameraList[item.Index].liveprofilekey, nvrinfo.cameraList[item.Index].liveprofilename, "1");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Places each camera picked in the Add Cameras dialog into the first row whose Model is
        /// empty, then stops searching for that camera. If no empty row remains, the camera is not
        /// placed. Each device is looked up by key in _deviceList. The row gets its model, login,
        /// addresses and ports, plus a default name box and new REC and Live selectors.
        /// </summary>
        private void addCameraItem(List<string> list)
        {
            foreach (string deviceInfo in list)
            {
                RemoteDevice adddevice;
                _deviceList.GetDevice(deviceInfo, out adddevice, CommonEnum.FormType.All);
                foreach (ListViewItem item in listViewCameraList.Items)
                {
                    if (item.SubItems["Model"] != null && item.SubItems["Model"].Text.Equals(""))
                    {
                        item.SubItems["Model"].Text = adddevice.DeviceName;
                        // Stored as the strings "1" or "0", the same format ConfigImport writes as
                        // supportsunapi.
                        item.SubItems["Model"].Tag = adddevice.SupportSunapi ? "1" : "0";
                        if (item.SubItems["Protocol"] != null)
                        {
                            item.SubItems["Protocol"].Text = "QUAVILOR";
                            // A device with more than one channel is typed as multi-directional.
                            // That type decides how loadCameraItem labels its profiles after a
                            // reload.
                            item.SubItems["Protocol"].Tag = adddevice.Attributes.System.Limit.MaxChannel > 1 ? "MultiDirectional Network Camera" : "Quavilor Network Camera/Encoder";
                        }
                        if (item.SubItems["ID"] != null)
                        {
                            item.SubItems["ID"].Text = adddevice.UserName;
                        }
                        if (item.SubItems["Password"] != null)
                        {
                            item.SubItems["Password"].Text = "*********";
                            // The password is kept in Tag, where ConfigImport reads it.
                            item.SubItems["Password"].Tag = adddevice.Password;
                        }
                        if (item.SubItems["IP Address"] != null)
                        {
                            item.SubItems["IP Address"].Text = adddevice.Network.IPAddress;
                        }
                        if (item.SubItems["MAC Address"] != null)
                        {
                            item.SubItems["MAC Address"].Text = adddevice.Network.MacAddress;
                        }
                        if (item.SubItems["REC Profile"] != null)
                        {
                            // Profile names start empty; building the selectors below fills them
                            // through their change handlers.
                            item.SubItems["REC Profile"].Text = "";
                        }
                        if (item.SubItems["Live Profile"] != null)
                        {
                            item.SubItems["Live Profile"].Text = "";
                        }
                        if (item.SubItems["HttpPort"] != null)
                        {
                            item.SubItems["HttpPort"].Text = adddevice.Network.Http.ToString() == null ? "" : adddevice.Network.Http.ToString();
                        }
                        if (item.SubItems["DevicePort"] != null)
                        {
                            item.SubItems["DevicePort"].Text = adddevice.Port.ToString() == null ? "" : adddevice.Port.ToString();
                            // Clears any channel number left by an earlier camera in this row, so
                            // ConfigImport falls back to the port text.
                            item.SubItems["DevicePort"].Tag = "";
                        }
                        this.MakeInnerCameraName(item.Index);
                        this.MakeInnerRECProfile(item.Index, adddevice);
                        this.MakeInnerLiveProfile(item.Index, adddevice);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the camera picker 10 pixels from the active form's position and adds the selection
        /// on OK. If no form of the application is active, the dialog is not shown.
        /// </summary>
        private void buttonLoadCamera_Click(object sender, EventArgs e)
        {
            using (CameraList form = new CameraList(_deviceList))
            {
                if (Form.ActiveForm != null)
                {
                    form.SetDesktopLocation(Form.ActiveForm.Location.X + 10, Form.ActiveForm.Location.Y + 10);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        addCameraItem(form.SelectData);
                    }
                }
            }
        }
        /// <summary>
        /// Resets the selected rows to initListview's defaults and removes their REC and Live
        /// selectors. Model becomes empty, so addCameraItem or loadCameraItem can fill the row
        /// again. The name box in column 2 stays, so a later save still writes its text.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (this.listViewCameraList.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.listViewCameraList.SelectedItems)
                {
                    if (item.SubItems["Model"] != null)
                    {
                        item.SubItems["Model"].Text = "";
                        item.SubItems["Model"].Tag = "0";
                    }
                    if (item.SubItems["Protocol"] != null)
                    {
                        item.SubItems["Protocol"].Text = "";
                        item.SubItems["Protocol"].Tag = "";
                    }
                    if (item.SubItems["ID"] != null)
                    {
                        item.SubItems["ID"].Text = "";
                    }
                    if (item.SubItems["Password"] != null)
                    {
                        item.SubItems["Password"].Tag = "";
                        item.SubItems["Password"].Text = "";
                    }
                    if (item.SubItems["IP Address"] != null)
                    {
                        item.SubItems["IP Address"].Text = "";
                    }
                    if (item.SubItems["MAC Address"] != null)
                    {
                        item.SubItems["MAC Address"].Text = "";
                    }
                    if (item.SubItems["REC Profile"] != null)
                    {
                        item.SubItems["REC Profile"].Text = "";
                    }
                    if (item.SubItems["Live Profile"] != null)
                    {
                        item.SubItems["Live Profile"].Text = "";
                    }
                    if (item.SubItems["HttpPort"] != null)
                    {
                        item.SubItems["HttpPort"].Text = "0";
                    }
                    if (item.SubItems["DevicePort"] != null)
                    {
                        item.SubItems["DevicePort"].Text = "0";
                        item.SubItems["DevicePort"].Tag = "";
                    }
                    // Embedded controls are looked up by column and row index: 9 is REC Profile,
                    // 10 is Live Profile.
                    if (listViewCameraList.GetEmbeddedControl(9, item.Index) != null)
                    {
                        this.listViewCameraList.RemoveEmbeddedControl(this.listViewCameraList.GetEmbeddedControl(9, item.Index));
                    }
                    if (listViewCameraList.GetEmbeddedControl(10, item.Index) != null)
                    {
                        this.listViewCameraList.RemoveEmbeddedControl(this.listViewCameraList.GetEmbeddedControl(10, item.Index));
                    }
                }
            }
        }
        /// <summary>
        /// Sorts by CH (column 1) or Model (column 3) only. Each click advances that column's own
        /// state: None to Ascending with ▲, Ascending to Descending with ▼, Descending back to
        /// None. States are kept per column, so clicking Model after CH starts from Model's last
        /// state.
        /// </summary>
        private void listViewCameraList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            SortOrder order = SortOrder.None;
            if (e.Column == 1 || e.Column == 3)
            {
                // On the first click of a column, None is stored and used as the current state.
                if (!this.sorting.TryGetValue(e.Column, out order))
                {
                    this.sorting.Add(e.Column, order);
                }
                // Strips any arrow from headers 1 to 3 by keeping only the text before the first
                // space.
                for (int i = 1; i < 4; i++)
                {
                    string[] arrow = ((ListView)sender).Columns[i].Text.Split(' ');
                    ((ListView)sender).Columns[i].Text = arrow[0];
                }

                if (order == SortOrder.Ascending)
                {
                    ((ListView)sender).Sorting = SortOrder.Descending;
                    ((ListView)sender).Columns[e.Column].Text += " " + "▼";
                }
                else if (order == SortOrder.Descending)
                {
                    ((ListView)sender).Sorting = SortOrder.None;
                }
                else
                {
                    ((ListView)sender).Sorting = SortOrder.Ascending;
                    ((ListView)sender).Columns[e.Column].Text += " " + "▲";
                }

                // Remove followed by Add replaces this column's stored state.
                this.sorting.Remove(e.Column);
                this.sorting.Add(e.Column, ((ListView)sender).Sorting);
                ((ListView)sender).Sort();
                ((ListView)sender).ListViewItemSorter = new ListViewComparer(e.Column, ((ListView)sender).Sorting);
            }

        }
        /// <summary>
        /// Opens the recording settings dialog for this NVR with the current record list. On OK the
        /// dialog's list replaces nvrinfo.recordList, where it stays until the next save. Nothing
        /// opens when no form is active.
        /// </summary>
        private void buttonREC_Click(object sender, EventArgs e)
        {
            using (RecSetting form = new RecSetting(this._device, this.nvrinfo.recordList))
            {
                if (Form.ActiveForm != null)
                {
                    form.SetDesktopLocation(Form.ActiveForm.Location.X + 10, Form.ActiveForm.Location.Y + 10);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        nvrinfo.recordList = form.RecordDataList;
                    }
                }
            }

        }

        /// <summary>
        /// Same pattern for the screen layout: on OK the chosen layout is stored in nvrinfo.layout.
        /// </summary>
        private void buttonLayout_Click(object sender, EventArgs e)
        {
            using (LayoutSetting form = new LayoutSetting(this.nvrinfo))
            {
                if (Form.ActiveForm != null)
                {
                    form.SetDesktopLocation(Form.ActiveForm.Location.X + 10, Form.ActiveForm.Location.Y + 10);

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        nvrinfo.layout = form.selectLayout;
                    }
                }
            }
        }

        /// <summary>
        /// Save stays disabled until UdateImportProgress reports "Success" or "Fail", so a second
        /// upload cannot be started in the meantime.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            buttonSave.Enabled = false;
            ConfigImport();
        }
        /// <summary>
        /// Closing fires NVRSetup_FormClosing, which deletes the working files.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Get a control of value in grid.
        /// </summary>
        /// <param name="str">NAME, REC, LIVE type. </param>
        /// <param name="index">Index of grid </param>
        /// <returns></returns>
        private string GetControlItemString(string str, int index)
        {
            string result = string.Empty;
            if (str.Equals("NAME"))
            {
                if (listViewCameraList.GetEmbeddedControl(2, index) != null)
                {
                    result = listViewCameraList.GetEmbeddedControl(2, index).Text;
                }
                else
                {
                    // This fallback matches MakeInnerCameraName's default; for example, index 4
                    // gives "CAM 05".
                    result = "CAM " + string.Format("{0:00}", index + 1);
                }
            }
            else if (str.Equals("REC"))
            {
                if (listViewCameraList.GetEmbeddedControl(9, index) != null)
                {
                    // Turns the flat selector index back into a 1-based profile number within its
                    // channel, assuming ten entries per channel: index 13 gives 13 % 10 + 1 = 4.
                    // The result stays empty when the row has no REC selector.
                    int nn = (((ComboBox)listViewCameraList.GetEmbeddedControl(9, index)).SelectedIndex) % 10 + 1;
                    result = nn.ToString();
                }
            }
            else if (str.Equals("LIVE"))
            {
                if (listViewCameraList.GetEmbeddedControl(10, index) != null)
                {
                    // Same mapping for Live. "Auto Make" at index MaxChannel*10 yields 1.
                    result = ((((ComboBox)listViewCameraList.GetEmbeddedControl(10, index)).SelectedIndex) % 10 + 1).ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Parses the chosen REC entry "nCH.Profile m.(name)" by splitting it on ".": for example,
        /// "2CH.Profile 3.(Main)" gives "2CH", "Profile 3" and "(Main)". The name inside the
        /// parentheses goes into the REC Profile cell of the row given by the number in the combo's
        /// Name.
        /// </summary>
        private void comboboxREC_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox curCB = sender as ComboBox;
            if (curCB != null)
            {
                if (curCB.SelectedItem != null)
                {
                    string selectValue = curCB.SelectedItem.ToString();
                    // The Name is "REC" + row index, set when the selector was built.
                    int index = int.Parse(curCB.Name.Replace("REC", ""));
                    string[] splitValue = selectValue.Split(new[] { "." }, StringSplitOptions.None);
                    if (splitValue.Count() > 2)
                    {
                        string profileKey = splitValue[0];
                        string profileNum = splitValue[1];
                        string profileName = splitValue[2];
                        if (listViewCameraList.Items[index].SubItems["REC Profile"] != null)
                        {
                            // Drops the first and last characters, which are the parentheses.
                            listViewCameraList.Items[index].SubItems["REC Profile"].Text = profileName.Substring(1, profileName.Length - 2);
                        }
                        // Only selectors with more than ten entries (cameras with more than one
                        // channel) record the channel. "2CH" without its last two characters is 2,
                        // which is stored in the DevicePort Tag for ConfigImport.
                        if (curCB.Items.Count > 10 && listViewCameraList.Items[index].SubItems["DevicePort"] != null)
                        {
                            listViewCameraList.Items[index].SubItems["DevicePort"].Tag = int.Parse(profileKey.Substring(0, profileKey.Length - 2));
                        }
                    }
                    else if (curCB.SelectedIndex != 0)
                    {
                        // An unnamed profile other than the first is rejected and the selection
                        // returns to index 0; that reselection runs this handler again.
                        MessageBox.Show("Not find profile name", MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        curCB.SelectedIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Live counterpart of the REC handler. A named entry copies its name into the Live Profile
        /// cell, and "Auto Make" writes its own text there. Any other unnamed entry shows an error
        /// and jumps to "Auto Make", the last item; that re-enters this handler, which then writes
        /// "Auto Make".
        /// </summary>
        private void comboboxLIVE_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox curCB = sender as ComboBox;
            if (curCB != null)
            {
                if (curCB.SelectedItem != null)
                {
                    string selectValue = curCB.SelectedItem.ToString();
                    int index = int.Parse(curCB.Name.Replace("LIVE", ""));
                    string[] splitValue = selectValue.Split(new[] { "." }, StringSplitOptions.None);
                    if (splitValue.Count() > 2)
                    {
                        string profileChannel = splitValue[0];
                        string profileNum = splitValue[1];
                        string profileName = splitValue[2];
                        if (listViewCameraList.Items[index].SubItems["Live Profile"] != null)
                        {
                            listViewCameraList.Items[index].SubItems["Live Profile"].Text = profileName.Substring(1, profileName.Length - 2);
                        }
                    }
                    else
                    {
                        if (!curCB.Items[curCB.SelectedIndex].ToString().Equals("Auto Make"))
                        {
                            MessageBox.Show("Not find profile name", MultilingualOperation.GetTransText("Fail"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            curCB.SelectedIndex = curCB.Items.Count - 1;
                        }
                        else if (curCB.Items[curCB.SelectedIndex].ToString().Equals("Auto Make") && listViewCameraList.Items[index].SubItems["Live Profile"] != null)
                        {
                            listViewCameraList.Items[index].SubItems["Live Profile"].Text = curCB.SelectedItem.ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Deletes the four working files. File.Delete does not fail when a file is missing.
        /// </summary>
        public void fileAllDelete()
        {
            File.Delete("nvrconfig.xml");
            File.Delete("nvrconfig.dat");
            File.Delete("nvrconfig2.xml");
            File.Delete("nvrconfig2.dat");
        }
        /// <summary>
        /// Upload callback. Off the UI thread it re-runs itself through Invoke, which blocks until
        /// the UI thread has handled the call. "Success" and "Fail" end the upload: Save is
        /// re-enabled, its label restored and a message shown. "Transfer" only shows progress on
        /// the button, such as "45%". Other messages are ignored, and the return value is always
        /// false.
        /// </summary>
        private Boolean UdateImportProgress(RemoteDevice device, string resultMessage, int nProgress)
        {
            if (this.listViewCameraList.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndInt a
                     = delegate (RemoteDevice remoteDevice, string str, int np)
                     {
                         return UdateImportProgress(remoteDevice, str, np);
                     };
                this.Invoke(a, device, resultMessage, nProgress);
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    buttonSave.Enabled = true;
                    buttonSave.Text = "Save";
                    CustomMessageBox.Show(this, "Success", "OK");
                }
                else if (resultMessage.Equals("Fail"))
                {
                    buttonSave.Enabled = true;
                    buttonSave.Text = "Save";
                    CustomMessageBox.Show(this, "Fail", "Close");
                }
                else if (resultMessage.Equals("Transfer"))
                {
                    buttonSave.Text = nProgress + "%";
                }
            }

            return false;
        }
        /// <summary>
        /// Download callback with the same thread handling. "Success" continues to decryption and
        /// row filling on the UI thread, and "Fail" shows an error; other messages are ignored.
        /// </summary>
        private Boolean UpdateExport(RemoteDevice device, string resultMessage, int nProgress)
        {
            if (this.listViewCameraList.InvokeRequired)
            {
                DelegateCallback3RemoteDeviceAndStringAndInt a
                     = delegate (RemoteDevice remoteDevice, string str, int np)
                     {
                         return UpdateExport(remoteDevice, str, np);
                     };
                this.Invoke(a, device, resultMessage, nProgress);
            }
            else
            {
                if (resultMessage.Equals("Success"))
                {
                    // nProgress is passed as the arg parameter, which fileDecryption does not
                    // read.
                    this.fileDecryption(device, resultMessage, nProgress);
                }
                else if (resultMessage.Equals("Fail"))
                {
                    CustomMessageBox.Show(this, "Export Fail", "Close");
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the working files whenever the form closes, whether or not a save was made.
        /// </summary>
        private void NVRSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            fileAllDelete();
        }
    }
}
