/*
 * Saves and restores a project configuration as an XML file whose element names and text values
 * all pass through Encription, keyed by the project password. SaveConfiguration opens the file,
 * and WriteData writes a Setting block of general, certificate and 802.1X values, then one Device
 * element per managed device, then Bookmark elements in tree order, then an optional WDSetting
 * block. LoadConfiguration clears the shared device manager and walks the root's children. It
 * writes settings into Program.DMProject, re-adds devices, and passes each Bookmark to
 * LoadConfigurationAll3, which rebuilds the bookmark tree on the UI thread and raises
 * LoadEventHandler. IsCorrectPassword and IsCorrectNoPassword only test whether the first child's
 * name decrypts with a given key. TRACE is defined so that the Trace.WriteLine call in
 * SaveConfiguration is compiled in.
 */
#define TRACE
using IP_Installer.BookmarkManager;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.MultiLanguage;
using IP_Installer.UI;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Certificate_Setting;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace IP_Installer.Device {
    internal class ProjectConfig {
        /// <summary>
        /// Shared device registry. WriteData writes its DeviceList, and LoadConfiguration empties
        /// it and then refills it through AddDevice.
        /// </summary>
        private DeviceManagerSingleton _deviceManager = DeviceManagerSingleton.Instance;
        /// <summary>
        /// Shared bookmark registry. WriteData reads its BookmarkList, and LoadConfigurationAll3
        /// fills it and sets its Key and LastBookmarkCount.
        /// </summary>
        private BookmarkManagerSingleton _bookmarkManager = BookmarkManagerSingleton.Instance;
        private SSLcertificateWrapper _certificateManager = SSLcertificateWrapper.Instance;
        /// <summary>
        /// The same path is the target of the XmlTextWriter in SaveConfiguration and the source of
        /// every XmlDocument.Load in this class.
        /// </summary>
        private string _configFilePath;
        /// <summary>
        /// Key for the Encription created in SaveConfiguration and LoadConfigurationAll3.
        /// LoadConfiguration replaces it with its argument before any Bookmark element is read, so
        /// bookmarks decrypt with the same key as the rest of the file.
        /// </summary>
        private string _password;

        //내보내기 정보 불러오기
        private string logPath = string.Empty;
        /// <summary>
        /// Defaults to 30 until a loaded LogSaveDays element replaces it.
        /// </summary>
        private int logSaveDays = 30;

        /// <summary>
        /// Defaults to 5. It is saved as its decimal text and restored with int.Parse.
        /// </summary>
        private int loginCheckTime = 5;
        /// <summary>
        /// Saved as comma-joined text, so the default { 0, 3 } becomes "0,3". LoadConfiguration
        /// splits that text on commas and parses each piece back into an int.
        /// </summary>
        private int[] certCheckTime = { 0, 3 };
        private TreeView _tv;
        /// <summary>
        /// Tree that LoadConfigurationAll3 fills through BeginInvoke. It must be non-null and
        /// already hold a root node at Nodes[0] before a file with Bookmark elements is loaded.
        /// </summary>
        private TreeView _tv_bookmark;

        private bool certRenewCheck;
        private bool loginStatusCheck;
        private bool certExpireCheck;

        /// <summary>
        /// Parameterless callback signature for LoadEventHandler.
        /// </summary>
        public delegate void ConfigLoadEvent();

        /// <summary>
        /// Raised once for each bookmark added to the tree. It is invoked without a null check, so
        /// a handler must be attached before a file containing Bookmark elements is loaded.
        /// </summary>
        public event ConfigLoadEvent LoadEventHandler;

        /// <summary>
        /// Starts as a fresh instance, so LoadConfiguration can assign its members without creating
        /// it first.
        /// </summary>
        private DataCertificate dataCertificate = new DataCertificate();
        /// <summary>
        /// Starts as a fresh instance, so LoadConfiguration can assign its members directly through
        /// the field.
        /// </summary>
        private Data802Dot1x data802Dot1x = new Data802Dot1x();

        /// <summary>
        /// 마지막 업데이트 체크 시간.
        /// </summary>
        private DateTime lastUpdateCheckTime;

        /// <summary>
        /// 마지막 업데이트 체크 시간.
        /// </summary>
        public DateTime LastUpdateCheckDate
        {
            get { return this.lastUpdateCheckTime; }
            set { this.lastUpdateCheckTime = value; }
        }

        #region FensaFen Device Manager 환경설정
        /// <summary>
        /// Saved as Device entries under WDSetting. The block is written only when this list holds
        /// at least one item.
        /// </summary>
        private List<string> _WDDeviceList = new List<string>();
        #endregion

        /// <summary>
        /// Leaves the path and password empty and attaches no trees. LogPath keeps its empty
        /// default.
        /// </summary>
        public ProjectConfig() {
            this._configFilePath = string.Empty;
            this.Password = string.Empty;
            this._tv = null;
            this._tv_bookmark = null;
        }

        /// <summary>
        /// The bookmark tree arrives as tv2. Without it, loading any Bookmark element fails when
        /// LoadConfigurationAll3 reaches _tv_bookmark.
        /// </summary>
        public ProjectConfig(string configFilePath, string password = "", TreeView tv = null, TreeView tv2 = null) {
            this._configFilePath = configFilePath;
            this.Password = password;
            this._tv = tv;
            this._tv_bookmark = tv2;
            // The log folder defaults to the configuration file's folder. For example,
            // "C:\proj\site.xml" gives "C:\proj"; a null or empty path leaves LogPath empty.
            if (string.IsNullOrEmpty(configFilePath) == false) {
                this.logPath = System.IO.Path.GetDirectoryName(configFilePath);
            }
        }

        /// <summary>
        /// prjPath+prjName
        /// </summary>
        public string ConfigFilePath {
            get { return _configFilePath; }
            set { _configFilePath = value; }
        }

        public string Password {
            get { return _password; }
            set { _password = value; }
        }

        //내보내기 시 경로 정보 추가

        public string LogPath {
            get { return logPath; }
            set { logPath = value; }
        }

        public int LogSaveDays {
            get { return logSaveDays; }
            set { logSaveDays = value; }
        }

        public int LoginCheckTime
        {
            get { return loginCheckTime; }
            set { loginCheckTime = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so changing its elements changes this
        /// setting directly.
        /// </summary>
        public int[] CertCheckTime
        {
            get { return certCheckTime; }
            set { certCheckTime = value; }
        }

        public bool CertRenewCheck
        {
            get { return certRenewCheck; }
            set { certRenewCheck = value; }
        }

        public bool LoginStatusCheck
        {
            get { return loginStatusCheck; }
            set { loginStatusCheck = value; }
        }

        public bool CertExpireCheck
        {
            get { return certExpireCheck; }
            set { certExpireCheck = value; }
        }
        public DataCertificate DataCertificate
        {
            get { return dataCertificate; }
            set { dataCertificate = value; }
        }
        public Data802Dot1x Data802Dot1x
        {
            get { return data802Dot1x; }
            set { data802Dot1x = value; }
        }
        #region FensaFen Device Manager 환경설정

        public List<string> WDDeviceList
        {
            get { return _WDDeviceList; }
            set { _WDDeviceList = value; }
        }
        #endregion
        /// <summary>
        /// A null or invalid path is reported as InvalidArgument. Errors while writing are traced
        /// and return Fail, and can leave a partly written file.
        /// </summary>
        public IDeviceFunction.FunctionErrorCode SaveConfiguration() {
            // XmlTextWriter opens and truncates the file at construction. A null encoding makes it
            // write UTF-8.
            XmlTextWriter writer = null;
            try {
                writer = new XmlTextWriter(this._configFilePath, null);
            }
            catch (ArgumentNullException) {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            catch (ArgumentException) {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }

            // Indentation affects only the file's layout. The loaders read elements by name and
            // order, not by whitespace.
            writer.Formatting = Formatting.Indented;
            try {
                writer.WriteStartDocument();
                // The root name "All2" is one of the two names that IsCorrectPassword and
                // LoadConfiguration treat as an encrypted file needing a key.
                writer.WriteStartElement("All2");
                WriteData(writer, this.Password);
                // WriteEndDocument closes the still-open root element, and Flush pushes the
                // buffered XML to the file before the finally block closes it.
                writer.WriteEndDocument();
                writer.Flush();
            }
            catch (Exception e) {
                // This output appears only because TRACE is defined at the top of the file.
                System.Diagnostics.Trace.WriteLine(e);
                return IDeviceFunction.FunctionErrorCode.Fail;
            }
            finally {
                    // Closing in finally releases the file handle on both the success path and the
                    // Fail path.
                    if (writer != null) {
                    writer.Close();
                }
            }
            return IDeviceFunction.FunctionErrorCode.Success;
        }

        /// <summary>
        /// 저장 Write
        /// </summary>
        /// <param name="writer"></param>
        private void WriteData(XmlTextWriter writer, string password) {
            // Element names are encrypted as well as values. A reader must therefore use the same
            // key just to recognise tags such as Setting or Device.
            Encription encription = new Encription(password);
            writer.WriteStartElement(encription.EncryptXml("Setting"));

            // Settings are read from Program.DMProject rather than from this instance's fields, so
            // every ProjectConfig saves the global project's values.
            writer.WriteElementString(encription.EncryptXml("LoginStatusCheck"), encription.EncryptXml(Program.DMProject.LoginStatusCheck.ToString()));
            writer.WriteElementString(encription.EncryptXml("CertRenewCheck"), encription.EncryptXml(Program.DMProject.CertRenewCheck.ToString()));
            writer.WriteElementString(encription.EncryptXml("CertExpireCheck"), encription.EncryptXml(Program.DMProject.CertExpireCheck.ToString()));
            writer.WriteElementString(encription.EncryptXml("LoginCheckTime"), encription.EncryptXml(Program.DMProject.LoginCheckTime.ToString()));
            // A null LogPath is written as an empty string so the element is always present.
            writer.WriteElementString(encription.EncryptXml("LogPath"), encription.EncryptXml(Program.DMProject.LogPath == null ? "" : Program.DMProject.LogPath));
            writer.WriteElementString(encription.EncryptXml("LogSaveDays"), encription.EncryptXml(Program.DMProject.LogSaveDays.ToString()));
            // string.Join over the int array produces text such as "0,3", which LoadConfiguration
            // splits back apart.
            writer.WriteElementString(encription.EncryptXml("CertCheckTime"), encription.EncryptXml(string.Join(",", Program.DMProject.CertCheckTime)));


            // Nested block inside Setting. LoadConfiguration recognises it by its decrypted name
            // and reads its children instead of its InnerText.
            writer.WriteStartElement(encription.EncryptXml("DataCertificate"));
            // Null or empty string fields are normalised to "" so each child element is always
            // written.
            writer.WriteElementString(encription.EncryptXml("CaCertPath"), encription.EncryptXml(string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertPath) ? "" : Program.DMProject.DataCertificate.CaCertPath));
            writer.WriteElementString(encription.EncryptXml("CaCertCommonName"), encription.EncryptXml(string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertCommonName) ? "" : Program.DMProject.DataCertificate.CaCertCommonName));
            writer.WriteElementString(encription.EncryptXml("CaCertIssuerName"), encription.EncryptXml(string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertIssuerName) ? "" : Program.DMProject.DataCertificate.CaCertIssuerName));
            writer.WriteElementString(encription.EncryptXml("CaCertPW"), encription.EncryptXml(string.IsNullOrEmpty(Program.DMProject.DataCertificate.CaCertPW) ? "" : Program.DMProject.DataCertificate.CaCertPW));
            writer.WriteElementString(encription.EncryptXml("CaCertPWSave"), encription.EncryptXml(Program.DMProject.DataCertificate.CaCertPWSave.ToString()));
            writer.WriteElementString(encription.EncryptXml("CaCertValidityPeriod"), encription.EncryptXml(Program.DMProject.DataCertificate.CaCertValidityPeriod.ToString()));
            writer.WriteElementString(encription.EncryptXml("ClientCertValidityPeriod"), encription.EncryptXml(Program.DMProject.DataCertificate.ClientCertValidityPeriod.ToString()));
            writer.WriteElementString(encription.EncryptXml("ClientCertCommonNameOption"), encription.EncryptXml(Program.DMProject.DataCertificate.ClientCertCommonNameOption.ToString()));
            writer.WriteElementString(encription.EncryptXml("CertExpireAlarmDays"), encription.EncryptXml(Program.DMProject.DataCertificate.CertExpireAlarmDays.ToString()));
            writer.WriteEndElement();

            writer.WriteStartElement(encription.EncryptXml("Data802dot1x"));
            writer.WriteElementString(encription.EncryptXml("Interfacename"), encription.EncryptXml(Program.DMProject.Data802Dot1x.Interfacename == null ? "" : Program.DMProject.Data802Dot1x.Interfacename));
            writer.WriteElementString(encription.EncryptXml("Password"), encription.EncryptXml(Program.DMProject.Data802Dot1x.EAPOLPassword == null ? "" : Program.DMProject.Data802Dot1x.EAPOLPassword));
            writer.WriteElementString(encription.EncryptXml("Id"), encription.EncryptXml(Program.DMProject.Data802Dot1x.EAPOLId == null ? "" : Program.DMProject.Data802Dot1x.EAPOLId));
            // Writes "false" when disabled and otherwise the bool's own text, "True". bool.Parse
            // on load accepts both forms regardless of case. The element name must stay identical
            // to the one LoadConfiguration compares against.
            writer.WriteElementString(encription.EncryptXml("Enalbe"), encription.EncryptXml(!Program.DMProject.Data802Dot1x.Enable ? "false" : Program.DMProject.Data802Dot1x.Enable.ToString()));
            writer.WriteElementString(encription.EncryptXml("CaCertPath"), encription.EncryptXml(Program.DMProject.Data802Dot1x.CaCertPath == null ? "" : Program.DMProject.Data802Dot1x.CaCertPath.ToString()));
            writer.WriteElementString(encription.EncryptXml("ClientCertPath"), encription.EncryptXml(Program.DMProject.Data802Dot1x.ClientCertPath == null ? "" : Program.DMProject.Data802Dot1x.ClientCertPath));
            writer.WriteElementString(encription.EncryptXml("ClientKeyPath"), encription.EncryptXml(Program.DMProject.Data802Dot1x.ClientKeyPath == null ? "" : Program.DMProject.Data802Dot1x.ClientKeyPath));
            writer.WriteElementString(encription.EncryptXml("EapolVersion"), encription.EncryptXml(Program.DMProject.Data802Dot1x.EAPOLVersion.ToString()));
            writer.WriteElementString(encription.EncryptXml("EapType"), encription.EncryptXml(Program.DMProject.Data802Dot1x.EAPOLType.ToString()));
            writer.WriteElementString(encription.EncryptXml("DmCertUse"), encription.EncryptXml(Program.DMProject.Data802Dot1x.DmCertUse.ToString()));
            writer.WriteEndElement();


            // Closes the Setting element. Device and Bookmark elements follow as siblings directly
            // under the root.
            writer.WriteEndElement();

            
            //기기정보 state data insert
            foreach (KeyValuePair<string, RemoteDevice> pair in _deviceManager.DeviceList) {
                RemoteDevice dev = pair.Value;
                writer.WriteStartElement(encription.EncryptXml("Device"));
                writer.WriteAttributeString(encription.EncryptXml("Key"), encription.EncryptXml(pair.Key));

                writer.WriteElementString(encription.EncryptXml("DeviceName"), encription.EncryptXml(dev.DeviceName));
                writer.WriteElementString(encription.EncryptXml("ModelType"), encription.EncryptXml(dev.ModelType));
                // The timestamp uses a fixed 24-hour pattern, for example 2 PM gives "… 14:00:00",
                // independent of the machine's culture.
                writer.WriteElementString(encription.EncryptXml("UpdateTime"), encription.EncryptXml(dev.LastRefreshTime.ToString("yyyy-MM-dd HH:mm:ss")));
                writer.WriteElementString(encription.EncryptXml("IpAddress"), encription.EncryptXml(dev.Network.IPAddress));
                writer.WriteElementString(encription.EncryptXml("MacAddress"), encription.EncryptXml(dev.Network.MacAddress));
                writer.WriteElementString(encription.EncryptXml("SubnetMask"), encription.EncryptXml(dev.Network.SubnetMask));
                writer.WriteElementString(encription.EncryptXml("Gateway"), encription.EncryptXml(dev.Network.Gateway));
                writer.WriteElementString(encription.EncryptXml("FirmwareVersion"), encription.EncryptXml(dev.FirmwareVersion));
                writer.WriteElementString(encription.EncryptXml("MotionBoardVersion"), encription.EncryptXml(dev.MotionBoardVersion));
                writer.WriteElementString(encription.EncryptXml("IspVersion"), encription.EncryptXml(dev.IspVersion));
                writer.WriteElementString(encription.EncryptXml("SerialNumber"), encription.EncryptXml(dev.SerialNumber));
                writer.WriteElementString(encription.EncryptXml("Port"), encription.EncryptXml(dev.Port.ToString()));
                writer.WriteElementString(encription.EncryptXml("HttpPort"), encription.EncryptXml(dev.Network.Http.ToString()));
                writer.WriteElementString(encription.EncryptXml("RtspPort"), encription.EncryptXml(dev.Network.Rtsp.ToString()));
                writer.WriteElementString(encription.EncryptXml("UserName"), encription.EncryptXml(dev.UserName));
                writer.WriteElementString(encription.EncryptXml("Password"), encription.EncryptXml(dev.Password));
                writer.WriteElementString(encription.EncryptXml("SupportIpInstall"), encription.EncryptXml(dev.IsSupportIpInstall.ToString()));
                writer.WriteElementString(encription.EncryptXml("LoginStatus"), encription.EncryptXml(dev.LoginStatus.ToString()));
                writer.WriteElementString(encription.EncryptXml("NetworkMode"), encription.EncryptXml(dev.NetworkMode.ToString()));
                writer.WriteElementString(encription.EncryptXml("Protocol"), encription.EncryptXml(dev.DeviceProtocol.ToString()));
                writer.WriteElementString(encription.EncryptXml("Name"), encription.EncryptXml(dev.Name));
                writer.WriteElementString(encription.EncryptXml("SupportSunapi"), encription.EncryptXml(dev.SupportSunapi.ToString()));
                writer.WriteElementString(encription.EncryptXml("SupportSunapiStatus"), encription.EncryptXml(dev.SupportSunapiStatus.ToString()));
                writer.WriteElementString(encription.EncryptXml("IsOnlySunapiProtocol"), encription.EncryptXml(dev.IsOnlySunapiProtocol.ToString()));

                // The Tag element is omitted when the list is empty. Tags are comma-joined and
                // split on commas when loaded, so a tag that itself contains a comma comes back as
                // several tags.
                if (dev.TagList.Count != 0) {
                    writer.WriteElementString(encription.EncryptXml("Tag"), encription.EncryptXml(string.Join(",", dev.TagList.ToArray())));
                }

                writer.WriteEndElement();
            }

            //북마크 정보 state data insert
            foreach (Bookmark item1 in _bookmarkManager.BookmarkList.OrderBy(kp => kp.Value.Node.Level).ThenBy(kp => kp.Value.Node.Index).Select(kp => kp.Value).ToList()) {
                writer.WriteStartElement(encription.EncryptXml("Bookmark"));
                // The node's Tag holds the bookmark GUID, which is written both as the attribute
                // and as the BookmarkGuid child. The loader uses only the child.
                writer.WriteAttributeString(encription.EncryptXml("Key"), encription.EncryptXml(item1.Node.Tag.ToString()));
                writer.WriteElementString(encription.EncryptXml("BookmarkGuid"), encription.EncryptXml(item1.Node.Tag.ToString()));
                writer.WriteElementString(encription.EncryptXml("BookmarkName"), encription.EncryptXml(item1.Node.Text));
                writer.WriteElementString(encription.EncryptXml("BookmarkLevel"), encription.EncryptXml(item1.Level.ToString()));
                writer.WriteElementString(encription.EncryptXml("BookmarkIndex"), encription.EncryptXml(item1.Index.ToString()));
                // ParentGuid is written only when set. LoadConfigurationAll3 otherwise keeps its
                // empty default.
                if (String.IsNullOrEmpty(item1.ParentGuid) == false) {
                    writer.WriteElementString(encription.EncryptXml("ParentGuid"), encription.EncryptXml(item1.ParentGuid.ToString()));
                }

                // Each MAC gets its own repeated BookmarkMac element, which the loader collects
                // into a list in file order.
                foreach (string item2 in item1.MacList) {
                    writer.WriteElementString(encription.EncryptXml("BookmarkMac"), encription.EncryptXml(item2));
                }

                writer.WriteEndElement();
            }

            #region FensaFen Device Manager 환경설정
            if (_WDDeviceList.Count > 0)
            {
                writer.WriteStartElement(encription.EncryptXml("WDSetting"));
                foreach (string item1 in _WDDeviceList)
                {
                    writer.WriteElementString(encription.EncryptXml("Device"), encription.EncryptXml(item1));
                }
                // Inside WDSetting the configuration path and the user's language are also stored,
                // each only when non-empty.
                if (String.IsNullOrEmpty(ConfigFilePath) == false)
                {
                    writer.WriteElementString(encription.EncryptXml("ConfigFilePath"), encription.EncryptXml(ConfigFilePath));
                }
                if (string.IsNullOrEmpty(Program.GUserInfo.UserLanguage) == false)
                {
                    writer.WriteElementString(encription.EncryptXml("Language"), encription.EncryptXml(Program.GUserInfo.UserLanguage));
                }
                writer.WriteEndElement();
            }
            #endregion
        }

        /// <summary>
        /// 비밀번호가 맞는지 비교
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public IDeviceFunction.FunctionErrorCode IsCorrectPassword(string password) {
            // The Encription is keyed with the candidate password being tested, not the stored
            // one.
            XmlNode rootNode;
            Encription encription = new Encription(password);

            try {
                XmlDocument xml = new XmlDocument();
                xml.Load(this._configFilePath);
                rootNode = xml.DocumentElement;
            }
            catch (Exception e) {
                Console.WriteLine(e.ToString());
                throw;
            }

            if (rootNode != null) {
                // Only roots named All2 or All3 are checked. Any other root name, or a null root,
                // returns Success without using the password.
                if (rootNode.Name.Equals("All2") || rootNode.Name.Equals("All3")) {
                    if (rootNode != null && rootNode.Name.Equals("All") == false) {
                        try {
                            // The first child's name is the encrypted "Setting" written by
                            // WriteData. A null result or an exception from decrypting it counts
                            // as a wrong password. A root with no children gives a null
                            // ChildNodes[0] and passes.
                            if (rootNode.ChildNodes[0] != null && encription.DecryptXml(rootNode.ChildNodes[0].Name) == null) {
                                MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return IDeviceFunction.FunctionErrorCode.Fail;
                            }
                        }
                        catch (Exception) {
                            MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return IDeviceFunction.FunctionErrorCode.Fail;
                        }
                    }
                }
            }

            return IDeviceFunction.FunctionErrorCode.Success;
        }

        /// <summary>
        /// Runs the same first-element test as IsCorrectPassword with an empty key and shows no
        /// message. A Success result means the file's names decrypt without a password.
        /// </summary>
        public IDeviceFunction.FunctionErrorCode IsCorrectNoPassword() {
            XmlNode rootNode;
            Encription encription = new Encription("");

            try {
                XmlDocument xml = new XmlDocument();
                xml.Load(this._configFilePath);
                rootNode = xml.DocumentElement;
            }
            catch (Exception e) {
                Console.WriteLine(e.ToString());
                throw;
            }

            if (rootNode != null) {
                if (rootNode.Name.Equals("All2") || rootNode.Name.Equals("All3")) {
                    if (rootNode != null && rootNode.Name.Equals("All") == false) {
                        try {
                            if (rootNode.ChildNodes[0] != null && encription.DecryptXml(rootNode.ChildNodes[0].Name) == null) {
                                return IDeviceFunction.FunctionErrorCode.Fail;
                            }
                        }
                        catch (Exception) {
                            return IDeviceFunction.FunctionErrorCode.Fail;
                        }
                    }
                }
            }

            return IDeviceFunction.FunctionErrorCode.Success;
        }

        public IDeviceFunction.FunctionErrorCode LoadConfiguration(string _password) {
            // The device list is emptied before the file is even opened. A load that later fails
            // or throws therefore still leaves the manager with no devices.
            this._deviceManager.ClearDeviceList();
            XmlNode rootNode;
            // The empty-key Encription stays in use only when the root is neither All2 nor All3.
            Encription encription = new Encription("");

            try {
                XmlDocument xml = new XmlDocument();
                xml.Load(this._configFilePath);
                rootNode = xml.DocumentElement;
            }
            catch (Exception e) {
                Console.WriteLine(e.ToString());
                throw;
            }

            if (rootNode != null) {
                if (rootNode.Name.Equals("All2") || rootNode.Name.Equals("All3")) {
                    // For an encrypted root a null password returns Fail at once. Any other value
                    // becomes the stored Password, which LoadConfigurationAll3 later uses for
                    // bookmarks.
                    if (_password != null) {
                        Password = _password;
                        encription = new Encription(Password);
                    }
                    else {
                        return IDeviceFunction.FunctionErrorCode.Fail;
                    }
                }
            }

            if (rootNode != null) {
                foreach (XmlNode node in rootNode.ChildNodes) {
                    #region Local Variables

                    // These defaults apply to any field a Device element lacks. For example, a
                    // missing Port stays 0, and a missing Protocol stays Unknown and becomes
                    // DeviceIpcam2 when the device is filled.
                    string deviceName = string.Empty;
                    string modelType = string.Empty;
                    string ipAddress = string.Empty;
                    string macAddress = string.Empty;
                    string subnetMask = string.Empty;
                    string gateway = string.Empty;
                    string firmwareVersion = string.Empty;
                    string motionBoardVersion = string.Empty;
                    string ispVersion = string.Empty;
                    string serialNumber = string.Empty;
                    int port = 0;
                    int httpPort = 0;
                    int rtspPort = 0;
                    string userName = string.Empty;
                    string password = string.Empty;
                    bool supportIpInstall = false;
                    DeviceLoginStatus loginStatus = DeviceLoginStatus.Ready;
                    DeviceNetworkMode networkMode = DeviceNetworkMode.Static;
                    DeviceProtocolType protocol = DeviceProtocolType.Unknown;
                    string name = "Unknown";
                    bool supportSunapi = false;
                    bool supportOutOfBand = false;
                    SunapiVersionStatus supportSunapiStatus = SunapiVersionStatus.Unknown;
                    List<string> tags = new List<string>();
                    #endregion

                    string tagName;

                    string tempKey;

                    // Under a root named All, element names are compared as plain text. Otherwise
                    // each name is decrypted, and an exception is reported as a wrong password and
                    // ends the load with Fail.
                    if (rootNode.Name.Equals("All")) {
                        tagName = node.Name;
                    }
                    else {
                        try {
                            tagName = encription.DecryptXml(node.Name);
                        }
                        catch (Exception) {
                            MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return IDeviceFunction.FunctionErrorCode.Fail;
                        }
                    }

                    if (tagName != null && tagName.Equals("Setting")) {
                        foreach (XmlNode nodeChild in node.ChildNodes) {
                            // Every Setting child name is decrypted with the current key. The
                            // nested blocks are matched after decryption, like the plain settings.
                            string enElementName = encription.DecryptXml(nodeChild.Name);
                            string tempValue = string.Empty;
                            
                            // The two nested blocks are skipped here because their InnerText is
                            // the concatenation of their children's encrypted texts, which is not
                            // one decryptable value.
                            if (enElementName != "DataCertificate" && enElementName != "Data802dot1x" && nodeChild.InnerText != null) {
                                tempValue = encription.DecryptXml(nodeChild.InnerText);
                            }


                            if (enElementName == "LoginStatusCheck") {
                                // bool.Parse and int.Parse throw on malformed text, and nothing in
                                // this loop catches the exception, so it propagates out of
                                // LoadConfiguration.
                                Program.DMProject.loginStatusCheck = bool.Parse(tempValue);
                            }
                            else if (enElementName == "CertRenewCheck") {
                                Program.DMProject.CertRenewCheck = bool.Parse(tempValue);
                            }
                            else if (enElementName == "CertExpireCheck") {
                                Program.DMProject.CertExpireCheck = bool.Parse(tempValue);
                            }
                            else if (enElementName == "LoginCheckTime") {
                                Program.DMProject.LoginCheckTime = int.Parse(tempValue);
                            }
                            else if (enElementName == "LogPath") {
                                Program.DMProject.LogPath = tempValue != null ? tempValue : "";
                            }
                            else if (enElementName == "LogSaveDays") {
                                Program.DMProject.LogSaveDays = int.Parse(tempValue);
                            }
                            else if (enElementName == "CertCheckTime") {
                                // Reverses the comma join from WriteData, so "0,3" yields { 0, 3
                                // }. Empty text fails in int.Parse.
                                Program.DMProject.CertCheckTime = Array.ConvertAll(tempValue.Split(','), s => int.Parse(s));
                            }

                            // Each certificate child is decrypted by name and value. Unrecognised
                            // names are ignored, and null or empty strings are stored as "".
                            if (enElementName != null && enElementName.Equals("DataCertificate")) {
                                foreach (XmlNode dataCertificateChild in nodeChild.ChildNodes) {
                                    string enElementSubName = encription.DecryptXml(dataCertificateChild.Name);
                                    string tempSubValue = string.Empty;
                                    if (dataCertificateChild.InnerText != null) {
                                        tempSubValue = encription.DecryptXml(dataCertificateChild.InnerText);
                                    }

                                    if (enElementSubName == "CaCertPath") {
                                        Program.DMProject.DataCertificate.CaCertPath = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "CaCertCommonName") {
                                        Program.DMProject.DataCertificate.CaCertCommonName = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "CaCertIssuerName") {
                                        Program.DMProject.DataCertificate.CaCertIssuerName = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "CaCertPW") {
                                        Program.DMProject.DataCertificate.CaCertPW = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "CaCertPWSave") {
                                        Program.DMProject.DataCertificate.CaCertPWSave = bool.Parse(tempSubValue);
                                    }
                                    else if (enElementSubName == "CaCertValidityPeriod") {
                                        Program.DMProject.DataCertificate.CaCertValidityPeriod = int.Parse(tempSubValue);
                                    }
                                    else if (enElementSubName == "ClientCertValidityPeriod") {
                                        Program.DMProject.DataCertificate.ClientCertValidityPeriod = int.Parse(tempSubValue);
                                    }
                                    else if (enElementSubName == "ClientCertCommonNameOption") {
                                        Program.DMProject.DataCertificate.ClientCertCommonNameOption = int.Parse(tempSubValue);
                                    }
                                    else if (enElementSubName == "CertExpireAlarmDays") {
                                        Program.DMProject.DataCertificate.CertExpireAlarmDays = int.Parse(tempSubValue);
                                    }
                                }
                            }
                            // The 802.1X children are written into the data802Dot1x field of
                            // Program.DMProject. Matching uses the same element names that
                            // WriteData emits.
                            if (enElementName != null && enElementName.Equals("Data802dot1x")) {
                                foreach (XmlNode dataCertificateChild in nodeChild.ChildNodes) {
                                    string enElementSubName = encription.DecryptXml(dataCertificateChild.Name);
                                    string tempSubValue = string.Empty;
                                    if (dataCertificateChild.InnerText != null) {
                                        tempSubValue = encription.DecryptXml(dataCertificateChild.InnerText);
                                    }

                                    if (enElementSubName == "Interfacename") {
                                        Program.DMProject.data802Dot1x.Interfacename = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "Password") {
                                        Program.DMProject.data802Dot1x.EAPOLPassword = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "Id") {
                                        Program.DMProject.data802Dot1x.EAPOLId = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "Enalbe") {
                                        Program.DMProject.data802Dot1x.Enable = bool.Parse(tempSubValue);
                                    }
                                    else if (enElementSubName == "CaCertPath") {
                                        Program.DMProject.data802Dot1x.CaCertPath = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "ClientCertPath") {
                                        Program.DMProject.data802Dot1x.ClientCertPath = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "ClientKeyPath") {
                                        Program.DMProject.data802Dot1x.ClientKeyPath = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "EapolVersion") {
                                        Program.DMProject.data802Dot1x.EAPOLVersion = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "EapType") {
                                        Program.DMProject.data802Dot1x.EAPOLType = string.IsNullOrEmpty(tempSubValue) ? "" : tempSubValue;
                                    }
                                    else if (enElementSubName == "DmCertUse") {
                                        Program.DMProject.data802Dot1x.DmCertUse = bool.Parse(tempSubValue);
                                    }
                                }
                            }
                        }

                    }
                    else if (tagName != null && tagName.Equals("Device")) {
                        foreach (XmlNode nodeChild in node.ChildNodes) {
                            // Under a root named All, each device child's name is its key and its
                            // raw text is its value.
                            if (rootNode.Name.Equals("All")) {
                                tempKey = nodeChild.Name;
                                tagName = nodeChild.InnerText;
                            }
                            else {
                                try {
                                    // A child with no name or no text is skipped instead of being
                                    // treated as an error.
                                    if (nodeChild.Name != null && nodeChild.InnerText != null) {
                                        tempKey = encription.DecryptXml(nodeChild.Name);
                                        tagName = encription.DecryptXml(nodeChild.InnerText);
                                    }
                                    else {
                                        continue;
                                    }
                                }
                                catch (Exception) {
                                    MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return IDeviceFunction.FunctionErrorCode.Fail;
                                }
                            }

                            if (tempKey == "DeviceName") {
                                deviceName = tagName;
                            }

                            // The key selects which local receives the value. Numbers go through
                            // Convert.ToInt32 and enums through Enum.Parse, both of which throw on
                            // bad text. The LoginStatus branch always sets Ready, whatever text is
                            // stored.
                            if (tempKey == "ModelType")
                                modelType = tagName;
                            else if (tempKey == "IpAddress")
                                ipAddress = tagName;
                            else if (tempKey == "MacAddress")
                                macAddress = tagName;
                            else if (tempKey == "SubnetMask")
                                subnetMask = tagName;
                            else if (tempKey == "Gateway")
                                gateway = tagName;
                            else if (tempKey == "FirmwareVersion")
                                firmwareVersion = tagName;
                            else if (tempKey == "MotionBoardVersion")
                                motionBoardVersion = tagName;
                            else if (tempKey == "IspVersion")
                                ispVersion = tagName;
                            else if (tempKey == "SerialNumber")
                                serialNumber = tagName;
                            else if (tempKey == "Port")
                                port = Convert.ToInt32(tagName);
                            else if (tempKey == "HttpPort")
                                httpPort = Convert.ToInt32(tagName);
                            else if (tempKey == "RtspPort")
                                rtspPort = Convert.ToInt32(tagName);
                            else if (tempKey == "UserName")
                                userName = tagName;
                            else if (tempKey == "Password")
                                password = tagName;
                            else if (tempKey == "SupportIpInstall")
                                supportIpInstall = Convert.ToBoolean(tagName);
                            else if (tempKey == "LoginStatus")
                                loginStatus = (DeviceLoginStatus)Enum.Parse(typeof(DeviceLoginStatus), "Ready", true);
                            else if (tempKey == "NetworkMode")
                                networkMode = (DeviceNetworkMode)Enum.Parse(typeof(DeviceNetworkMode), tagName, true);
                            else if (tempKey == "Protocol") {
                                // The name is first tried against the current protocol enum, and
                                // the older enum is used only when that fails.
                                if (!Enum.TryParse(tagName, out protocol)) {
                                    //예전 필드 변환처리
                                    DeviceProtocolTypeOld oldProtocol = DeviceProtocolTypeOld.Unknown;
                                    // When this parse also fails, TryParse leaves the older enum's
                                    // zero value.
                                    Enum.TryParse(tagName, out oldProtocol);
                                    // This cast maps by underlying number, not by name, so an old
                                    // value becomes the current member with the same number.
                                    protocol = (DeviceProtocolType)oldProtocol;
                                }
                            }
                            else if (tempKey == "Name")
                                name = tagName;
                            else if (tempKey == "SupportSunapi") {
                                supportSunapi = Convert.ToBoolean(tagName);
                            }
                            else if (tempKey == "SupportSunapiStatus") {
                                supportSunapiStatus = (SunapiVersionStatus)Enum.Parse(typeof(SunapiVersionStatus), tagName, true);
                            }
                            else if (tempKey == "IsOnlySunapiProtocol") {
                                // The stored IsOnlySunapiProtocol value is held in
                                // supportOutOfBand and assigned to IsOnlySunapiProtocol when the
                                // device is filled.
                                supportOutOfBand = Convert.ToBoolean(tagName);
                            }
                            else if (tempKey == "Tag") {
                                // Reverses the comma join written by WriteData.
                                tags = tagName.Split(',').ToList();
                            }
                        }


                        {
                            RemoteDevice newDev = null;
                            // The device is registered from its name, model and MAC. On Success or
                            // AlreadyExist the returned newDev is overwritten with the file's
                            // values. Any other result skips this device without reporting it.
                            IDeviceFunction.FunctionErrorCode res = this._deviceManager.AddDevice(deviceName, modelType, macAddress, ref newDev);
                            if (res == IDeviceFunction.FunctionErrorCode.Success || res == IDeviceFunction.FunctionErrorCode.AlreadyExist) {
                                newDev.DeviceName = deviceName;
                                newDev.Network.IPAddress = ipAddress;
                                newDev.IsSupportIpInstall = supportIpInstall;
                                newDev.NetworkMode = networkMode;
                                newDev.Network.MacAddress = macAddress;
                                newDev.Network.Gateway = gateway;
                                newDev.Network.SubnetMask = subnetMask;
                                newDev.Port = port;
                                newDev.Network.Http = httpPort;
                                newDev.Network.Rtsp = rtspPort;

                                newDev.UserName = userName;
                                newDev.Password = password;
                                newDev.LoginStatus = loginStatus;
                                // A missing or unparsed Protocol that ends as Unknown defaults the
                                // device to DeviceIpcam2.
                                if (protocol == DeviceProtocolType.Unknown)
                                    newDev.DeviceProtocol = DeviceProtocolType.DeviceIpcam2;
                                else
                                    newDev.DeviceProtocol = protocol;
                                newDev.FirmwareVersion = firmwareVersion;
                                newDev.MotionBoardVersion = motionBoardVersion;
                                newDev.IspVersion = ispVersion;
                                newDev.SerialNumber = serialNumber;

                                newDev.Name = name;
                                newDev.ModelType = modelType;
                                newDev.SupportSunapi = supportSunapi;
                                newDev.SupportSunapiStatus = supportSunapiStatus;
                                newDev.IsOnlySunapiProtocol = supportOutOfBand;
                                // AddRange appends to the device's current TagList rather than
                                // replacing it.
                                if (tags.Count > 0)
                                    newDev.TagList.AddRange(tags);
                            }
                        }
                    }
                    else if (tagName != null && tagName.Equals("Bookmark")) {
                        // Each Bookmark element is handed to LoadConfigurationAll3. A Fail from
                        // it, which happens when decryption throws, is reported as a wrong
                        // password.
                        if (LoadConfigurationAll3(node).Equals(IDeviceFunction.FunctionErrorCode.Success)) {
                            continue;
                        }
                        else {
                            MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return IDeviceFunction.FunctionErrorCode.Fail;
                        }
                    }
                    else if (tagName == null || !tagName.Equals("WDSetting")) {
                        MessageBox.Show(MultilingualOperation.GetTransText("The entered password does not match."), MultilingualOperation.GetTransText("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return IDeviceFunction.FunctionErrorCode.Fail;
                    }
                }
            }
            return IDeviceFunction.FunctionErrorCode.Success;
        }

        private IDeviceFunction.FunctionErrorCode LoadConfigurationCertificate(XmlNode nodeDevice) {
            #region DM_Cert
            Encription encription = new Encription(_password);
            string tempKey = "";
            string tempValue = "";
            
            return IDeviceFunction.FunctionErrorCode.Success;
            #endregion

        }

        /// <summary>
        /// Rebuilds one bookmark node from a single Bookmark element. It decrypts with the stored
        /// Password, which LoadConfiguration has already set, and adds the node to _tv_bookmark on
        /// the UI thread.
        /// </summary>
        private IDeviceFunction.FunctionErrorCode LoadConfigurationAll3(XmlNode nodeDevice) {
            Encription encription = new Encription(Password);
            string key = string.Empty;
            string value = string.Empty;
            string bookmarkName = string.Empty;
            int bookmarkLevel = 0;
            int bookmarkIndex = 0;
            string bookmarkGuid = string.Empty;
            string parentGuid = string.Empty;
            List<string> bookmarkMac = new List<string>();

            foreach (XmlNode nodeChild in nodeDevice.ChildNodes) {
                try {
                    key = encription.DecryptXml(nodeChild.Name);
                    // Any decryption exception ends this bookmark with Fail before the tree is
                    // touched.
                    value = encription.DecryptXml(nodeChild.InnerText);
                }
                catch (Exception) {
                    return IDeviceFunction.FunctionErrorCode.Fail;
                }

                if (key == "BookmarkGuid") {
                    bookmarkGuid = value;
                }

                if (key == "BookmarkName") {
                    bookmarkName = value;

                    // Splitting "New Site #3" on '#' gives "New Site " and "3", so
                    // LastBookmarkCount becomes 3. Each later matching name overwrites it, and a
                    // name ending in "#" with no number leaves it unchanged.
                    if (bookmarkName.Contains("New Site #")) {
                        string[] split = bookmarkName.Split('#');
                        int index = 0;
                        if (int.TryParse(split[1], out index))
                            _bookmarkManager.LastBookmarkCount = index;
                    }
                }
                else if (key == "BookmarkLevel")
                    int.TryParse(value, out bookmarkLevel);
                else if (key == "BookmarkIndex")
                    int.TryParse(value, out bookmarkIndex);
                else if (key == "BookmarkMac") {
                    bookmarkMac.Add(value);
                }
                else if (key == "ParentGuid") {
                    parentGuid = value;
                }
            }

            // The task only posts the delegate with BeginInvoke, so Wait returns once the post is
            // made. The tree itself changes later on the UI thread, with the posted delegates
            // running in the order they were posted.
            Task.Factory.StartNew(() => {
                this._tv_bookmark.BeginInvoke((Action)(() => {
                    TreeNode newNode = null;

                    // A level-0 bookmark named "Site" does not add a node. It re-tags the existing
                    // root with the file's GUID and makes that GUID the bookmark manager's Key.
                    if (bookmarkLevel == 0 && bookmarkName == "Site") {
                        this._tv_bookmark.Nodes[0].Tag = bookmarkGuid;
                        this._tv_bookmark.Nodes[0].Text = bookmarkName;
                        this._bookmarkManager.Key = bookmarkGuid;
                        newNode = this._tv_bookmark.Nodes[0];
                    }
                    else if (bookmarkLevel == 1) {
                        // Nodes.Add(key, text) sets the node's Name to the GUID, which lets later
                        // Find calls locate it as a parent.
                        newNode = this._tv_bookmark.Nodes[0].Nodes.Add(bookmarkGuid, bookmarkName);
                        newNode.Tag = bookmarkGuid;
                    }
                    else {
                        // Deeper nodes find their parent by GUID across the whole tree. Find
                        // returns an empty array when the parent has not been added, and indexing
                        // it then throws on the UI thread.
                        newNode = this._tv_bookmark.Nodes.Find(parentGuid, true)[0].Nodes.Add(bookmarkGuid, bookmarkName);
                        newNode.Tag = bookmarkGuid;
                    }

                    if (newNode != null) {
                        this._bookmarkManager.AddBookmark(newNode, bookmarkMac);
                    }
                    // The root bookmark registers its MACs with the overload that takes no GUID.
                    // Every other bookmark registers them under its own GUID.
                    if (bookmarkLevel == 0) {
                        this._bookmarkManager.AddBookmarkDevice(bookmarkMac);
                    }
                    else {
                        this._bookmarkManager.AddBookmarkDevice(bookmarkGuid, bookmarkMac);
                    }

                    // The tree is expanded again after every bookmark, so the fully loaded tree
                    // ends expanded.
                    _tv_bookmark.ExpandAll();

                    LoadEventHandler();
                }));
            }).Wait();

            // Success is returned once all children have been decrypted, whether or not the posted
            // tree update has run yet.
            return IDeviceFunction.FunctionErrorCode.Success;
        }
    }
}
