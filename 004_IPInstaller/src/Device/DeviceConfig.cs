/*
 * Keeps the user's application settings in memory and saves them to an XML file beside the
 * executable, passing each stored value through the Encription helper. The constructor takes an
 * encryption key from the motherboard serial read through WMI and creates a random default device
 * password. LoadConfiguration then overwrites the in-memory defaults from the file, and
 * SaveConfiguration or NewConfigration rewrite the whole file through WriteData. The load picks
 * one of two layouts from the root's Version attribute: a file with no version is read with a
 * fixed key and one attribute is removed, and a file with any numeric version is read with the
 * serial-derived key. Static helpers read hardware identifiers, build random passwords and draw
 * unbiased random indices.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.UI.Graph;
using IP_Installer.UI.Main_Menu_Function.Project_Setting.Column_Setting;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;


namespace IP_Installer.Device
{
    public class DeviceConfig
    {
        /// <summary>
        /// Every load and save uses this path. Changing it before LoadConfiguration moves both the
        /// read and the rewrite done for unversioned files.
        /// </summary>
        public string ConfigFilePath { get; set; } = Path.Combine(Application.StartupPath, "UserConfig.xml");
        public string UserName { get; set; } = "admin";
        public string UserPassword { get; set; } = "";
        public string UserAutoLogin { get; set; } = "True";
        public string UserLanguage { get; set; } = "";
        public string FwFilePath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Fensafen\Fensafen Device Manager"; // firmware upgrade filepath
        public string GraphDataPath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Fensafen\Fensafen Device Manager";
        public string BrowserName { get; set; } = "Microsoft Edge";
        public string BrowserPath { get; set; } = "msedge.exe";
        /// <summary>
        /// Numeric settings like this one are held as strings and written as they are, so
        /// non-numeric text is stored without complaint and must be parsed by whoever reads it.
        /// </summary>
        public string StatusMonitorPeriodMin { get; set; } = "3";
        public string DeviceDefaultID { get; set; } = "admin";
        public string DeviceDefaultPassword { get; set; } = "";
        public string StatusMonitorLogPath { get; set; } = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Fensafen\Fensafen Device Manager\Log";
        public string StatusMonitorLogDeleteDay { get; set; } = "30";
        public string SearchTime { get; set; } = "5";

        /// <summary>
        /// Saved with bool.ToString as "True" or "False" and read back with bool.Parse, so the
        /// stored text has to stay in that form.
        /// </summary>
        public bool AutoStatusUpdate { get; set; } = true;
        public string TimeSyncPeriod { get; set; } = "0";
        public string LoadProjectPath { get; set; } = string.Empty;
        /// <summary>
        /// Written as a ProjectPathList element only when it has entries. On load, a missing list
        /// gives an empty list and blank entries are dropped.
        /// </summary>
        public List<string> ProjectList { get; set; } = new List<string>();

        public bool SupportDvrChangePassword { get; set; }
        /// <summary>
        /// Backing field for MainColumnList. It stays null until the first read, when the getter
        /// creates an empty list.
        /// </summary>
        private List<ColumnInfo> mainColumnList;

        public bool AutoLoadProject { get; set; }

        /// <summary>
        /// UserPassword gets the motherboard serial, which later serves as the key for the version
        /// 2 format, so it is set before any save or load can run. If the WMI query throws it
        /// becomes "DEFAULT_MB", and if the query returns no board it is empty.
        /// DeviceDefaultPassword is regenerated on every construction and is replaced on load only
        /// when the file holds a non-blank value.
        /// </summary>
        public DeviceConfig()
        {
            UserPassword = GetMotherboardSerial();
            DeviceDefaultPassword = GenerateRandomPassword(); // 등록 디바이스 최초 생성 전용
        }

        /// <summary>
        /// When no file exists at ConfigFilePath this returns Success and creates nothing. When a
        /// file exists, it is overwritten with the current in-memory values in the same layout
        /// SaveConfiguration writes.
        /// </summary>
        public IDeviceFunction.FunctionErrorCode NewConfigration()
        {
            if (!new FileInfo(ConfigFilePath).Exists)
            {
                return IDeviceFunction.FunctionErrorCode.Success;
            }
            XmlTextWriter xmlTextWriter;
            try
            {
                // Only argument errors from the path become InvalidArgument; other exceptions from
                // opening the file, such as I/O or access errors, reach the caller. Opening
                // creates or truncates the file, so an existing file is emptied before any element
                // is written.
                xmlTextWriter = new XmlTextWriter(ConfigFilePath, null);
            }
            catch (ArgumentNullException)
            {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            catch (ArgumentException)
            {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            xmlTextWriter.Formatting = Formatting.Indented;
            try
            {
                xmlTextWriter.WriteStartDocument();
                xmlTextWriter.WriteStartElement("All");
                xmlTextWriter.WriteAttributeString("Version", "2");
                WriteData(xmlTextWriter, UserPassword);
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Flush();
            }
            catch (Exception ex)
            {
                // Errors after the file is opened are only traced, so a partly written file can
                // remain and the method still returns Success.
                Trace.WriteLine(ex);
            }
            finally
            {
                xmlTextWriter?.Close();
            }
            return IDeviceFunction.FunctionErrorCode.Success;
        }

        /// <summary>
        /// The getter never returns null: a null stored through the setter is replaced by a new
        /// empty list on the next read.
        /// </summary>
        public virtual List<ColumnInfo> MainColumnList
        {
            get
            {
                if (mainColumnList == null)
                {
                    mainColumnList = new List<ColumnInfo>();
                }
                return mainColumnList;
            }
            set
            {
                mainColumnList = value;
            }
        }

        /// <summary>
        /// Works like NewConfigration but always writes, creating the file if it is absent. The "2"
        /// version marks the file for the keyed branch of LoadConfiguration.
        /// </summary>
        public IDeviceFunction.FunctionErrorCode SaveConfiguration()
        {
            XmlTextWriter xmlTextWriter;
            try
            {
                xmlTextWriter = new XmlTextWriter(ConfigFilePath, null);
            }
            catch (ArgumentNullException)
            {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            catch (ArgumentException)
            {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            xmlTextWriter.Formatting = Formatting.Indented;
            try
            {
                xmlTextWriter.WriteStartDocument();
                xmlTextWriter.WriteStartElement("All");
                xmlTextWriter.WriteAttributeString("Version", "2");

                WriteData(xmlTextWriter, UserPassword);

                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                xmlTextWriter.Flush();
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
            finally
            {
                xmlTextWriter?.Close();
            }
            return IDeviceFunction.FunctionErrorCode.Success;
        }

        /// <summary>
        /// One Encription built from password encrypts every value, element text and ID attributes
        /// alike, with EncryptXml2. The version 2 load branch reads them with DecryptXml2 and
        /// UserPassword, so save and load need the same key. Element names here must match the
        /// names read in LoadConfiguration; renaming one on only one side leaves that setting at
        /// its in-memory value after a load.
        /// </summary>
        private void WriteData(XmlTextWriter writer, string password)
        {
            IP_Installer.Common.Encription encription = new IP_Installer.Common.Encription(password);

            writer.WriteStartElement("User");
            // The ID attribute holds the user name again. The version 2 loader does not read it,
            // and the unversioned loader removes it from the file.
            writer.WriteAttributeString("ID", encription.EncryptXml2(UserName));
            writer.WriteElementString("UserName", encription.EncryptXml2(UserName));
        
            writer.WriteElementString("AutoLogin", encription.EncryptXml2(UserAutoLogin));
            writer.WriteElementString("Language", encription.EncryptXml2(UserLanguage));
            writer.WriteElementString("FwFilePath", encription.EncryptXml2(FwFilePath));
            writer.WriteElementString("StatusMonitorPeriodMin", encription.EncryptXml2(StatusMonitorPeriodMin));
            writer.WriteElementString("StatusMonitorLogPath", encription.EncryptXml2(StatusMonitorLogPath));
            writer.WriteElementString("StatusMonitorLogDeleteDay", encription.EncryptXml2(StatusMonitorLogDeleteDay));
            writer.WriteElementString("SearchTime", encription.EncryptXml2(SearchTime));
            // Booleans are written through ToString so that bool.Parse on load, together with the
            // PreferNewIfNotEmpty fallback, can restore them.
            writer.WriteElementString("AutoStatusUpdate", encription.EncryptXml2(AutoStatusUpdate.ToString()));
            writer.WriteElementString("BrowserName", encription.EncryptXml2(BrowserName.ToString()));
            writer.WriteElementString("BrowserPath", encription.EncryptXml2(BrowserPath.ToString()));
            writer.WriteElementString("DeviceDefaultID", encription.EncryptXml2(DeviceDefaultID.ToString()));
            writer.WriteElementString("DeviceDefaultPassword", encription.EncryptXml2(DeviceDefaultPassword.ToString()));
            writer.WriteElementString("GraphDataPath", encription.EncryptXml2(GraphDataPath));
            writer.WriteElementString("SupportDvrChangePassword", encription.EncryptXml2(SupportDvrChangePassword.ToString()));
            writer.WriteElementString("TimeSyncPeriod", encription.EncryptXml2(TimeSyncPeriod));
            writer.WriteElementString("AutoLoadProject", encription.EncryptXml2(AutoLoadProject.ToString()));
            writer.WriteElementString("LoadProjectPath", encription.EncryptXml2(LoadProjectPath));     
            writer.WriteEndElement();

            if (ProjectList.Count > 0)
            {
                writer.WriteStartElement("ProjectPathList");
                // Each path becomes its own ProjectPath element, in list order, and the loader
                // reads them back in the same order.
                foreach (var item in ProjectList)
                {   
                    writer.WriteElementString("ProjectPath", encription.EncryptXml2(item));
                }
                writer.WriteEndElement();
            }

            // Each column gets its own Columns element, repeated once per entry. The version 2
            // load path reads them back into MainColumnList.
            if (MainColumnList.Count > 0)
            {
                foreach (var info in MainColumnList)
                {
                    writer.WriteStartElement("Columns");
                    writer.WriteAttributeString("ID", encription.EncryptXml2(UserName));
                    writer.WriteElementString("ColumnName", encription.EncryptXml2(info.Name));//CaptionName
                    // Index and IsCheck are written with ToString, and the loader parses them with
                    // int.Parse and bool.Parse.
                    writer.WriteElementString("ColumnIndex", encription.EncryptXml2(info.Index.ToString()));
                    writer.WriteElementString("ColumnIsCheck", encription.EncryptXml2(info.IsCheck.ToString()));//IsVisible
                    writer.WriteEndElement();
                }

            }

        }
        /// <summary>
        /// Fills the properties from ConfigFilePath. The culture-based language default at the end
        /// runs only after a successful read. Malformed XML throws from XDocument.Load, and a
        /// missing User element throws FormatException, so callers see exceptions as well as error
        /// codes.
        /// </summary>
        public IDeviceFunction.FunctionErrorCode LoadConfiguration()
        {
            // On a missing file this returns before the language default, so every property,
            // UserLanguage included, keeps its constructor or initializer value.
            if (!new FileInfo(ConfigFilePath).Exists)
            {
                var currentCulture = System.Globalization.CultureInfo.CurrentUICulture;
                if (currentCulture.Name.Equals("ko-KR"))
                {
                    Console.WriteLine($"Test::::: {currentCulture.Name}");
                }
                return IDeviceFunction.FunctionErrorCode.NotFound;
            }

            // 1) 문서 로드
            var doc = XDocument.Load(ConfigFilePath);

            // 2) 루트 확인
            var root = (doc.Root)
                ?? throw new FormatException("Root element <All> is missing.");

            // v2(우리 코드가 쓰는 포맷)
            int version = GetAndValidateVersion(root, expectedVersion: 2);
            // A root with no Version attribute comes back as 0 and is read as the older layout.
            // Every numeric version, including values other than 2, goes to the else branch.
            if (version == 0)
            {
                // The older layout is read with this fixed key and DecryptXml, not with the
                // serial-derived key and DecryptXml2.
                IP_Installer.Common.Encription encription = new IP_Installer.Common.Encription("4321");

                // Columns are not read in this layout, so the list ends up empty for these files.
                MainColumnList.Clear();
                // 3) <All>/<User> 확인
                var user = root.Element("User")
                    ?? throw new FormatException("Element <User> is missing.");

                // old 파일에서 User 속성 제거 후 저장
                var oldAttr = user.Attribute("ID");
                if (oldAttr != null)
                {
                    oldAttr.Remove();
                }
                // The save happens before any value is read, so the file on disk loses the ID
                // attribute even if a later line throws. The saved document still has no Version
                // attribute, so the next load takes this branch again unless a save runs in
                // between.
                doc.Save(ConfigFilePath);

                // 4) 값 읽기
                UserName = encription.DecryptXml(GetElVal(user, "UserName"));
                UserAutoLogin = encription.DecryptXml(GetElVal(user, "AutoLogin"));
                UserLanguage = encription.DecryptXml(GetElVal(user, "Language"));
                FwFilePath = encription.DecryptXml(GetElVal(user, "FwFilePath"));
                StatusMonitorPeriodMin = encription.DecryptXml(GetElVal(user, "StatusMonitorPeriodMin"));
                StatusMonitorLogPath = encription.DecryptXml(GetElVal(user, "StatusMonitorLogPath"));
                StatusMonitorLogDeleteDay = encription.DecryptXml(GetElVal(user, "StatusMonitorLogDeleteDay"));
                SearchTime = encription.DecryptXml(GetElVal(user, "SearchTime"));
                // A blank or missing boolean keeps the current value, as in the version 2 branch.
                AutoStatusUpdate = bool.Parse(PreferNewIfNotEmpty(AutoStatusUpdate.ToString(), encription.DecryptXml(GetElVal(user, "AutoStatusUpdate"))));
                BrowserName = encription.DecryptXml(GetElVal(user, "BrowserName"));
                BrowserPath = encription.DecryptXml(GetElVal(user, "BrowserPath"));
                DeviceDefaultID = encription.DecryptXml(GetElVal(user, "DeviceDefaultID"));
                DeviceDefaultPassword = encription.DecryptXml(GetElVal(user, "DeviceDefaultPassword"));
                GraphDataPath = encription.DecryptXml(GetElVal(user, "GraphDataPath"));
                SupportDvrChangePassword = bool.Parse(PreferNewIfNotEmpty(SupportDvrChangePassword.ToString(), encription.DecryptXml(GetElVal(user, "SupportDvrChangePassword"))));
                TimeSyncPeriod = encription.DecryptXml(GetElVal(user, "TimeSyncPeriod"));
                AutoLoadProject = bool.Parse(PreferNewIfNotEmpty(AutoLoadProject.ToString(), encription.DecryptXml(GetElVal(user, "AutoLoadProject"))));      // 파일에 없으면 빈 문자열 주의
                LoadProjectPath = encription.DecryptXml(GetElVal(user, "LoadProjectPath"));
                // 5) 리스트 항목
                var projectPathList = root.Element("ProjectPathList");
                // The list is replaced, not merged. For example, three ProjectPath elements where
                // one decrypts to whitespace give a two-entry list.
                ProjectList = projectPathList == null
                    ? new List<string>()
                    : projectPathList.Elements("ProjectPath")
                                      .Select(e => encription.DecryptXml((string)e))
                                      .Where(s => !string.IsNullOrWhiteSpace(s))
                                      .ToList();
                


            }
            else
            {
                // Decryption uses the motherboard serial read in this instance's constructor, the
                // same key WriteData uses when saving.
                IP_Installer.Common.Encription encription = new IP_Installer.Common.Encription(UserPassword);

                // Columns are replaced as a whole before the User element is checked. int.Parse or
                // bool.Parse throw FormatException when decrypted text is not a number or
                // "True"/"False", which ends the load before any other property is assigned.
                MainColumnList = root.Elements("Columns").Select(c => new ColumnInfo { Name = encription.DecryptXml2(GetElVal(c, "ColumnName")), Index = int.Parse(encription.DecryptXml2(GetElVal(c, "ColumnIndex"))), IsCheck = bool.Parse(encription.DecryptXml2(GetElVal(c, "ColumnIsCheck"))) }).ToList();
                // 3) <All>/<User> 확인
                var user = root.Element("User")
                    ?? throw new FormatException("Element <User> is missing.");

                // 4) 값 읽기
                UserName = PreferNewIfNotEmpty(UserName, encription.DecryptXml2(GetElVal(user, "UserName")));
                UserAutoLogin = PreferNewIfNotEmpty(UserAutoLogin, encription.DecryptXml2(GetElVal(user, "AutoLogin")));
                UserLanguage = PreferNewIfNotEmpty(UserLanguage, encription.DecryptXml2(GetElVal(user, "Language")));
                FwFilePath = PreferNewIfNotEmpty(FwFilePath, encription.DecryptXml2(GetElVal(user, "FwFilePath")));
                StatusMonitorPeriodMin = PreferNewIfNotEmpty(StatusMonitorPeriodMin, encription.DecryptXml2(GetElVal(user, "StatusMonitorPeriodMin")));
                StatusMonitorLogPath = PreferNewIfNotEmpty(StatusMonitorLogPath, encription.DecryptXml2(GetElVal(user, "StatusMonitorLogPath")));
                StatusMonitorLogDeleteDay = PreferNewIfNotEmpty(StatusMonitorLogDeleteDay, encription.DecryptXml2(GetElVal(user, "StatusMonitorLogDeleteDay")));
                SearchTime = PreferNewIfNotEmpty(SearchTime, encription.DecryptXml2(GetElVal(user, "SearchTime")));
                // The current value is turned into "True" or "False" so that the fallback is also
                // parseable. A non-blank value that bool.Parse rejects throws FormatException
                // partway through the load, leaving earlier properties already updated.
                AutoStatusUpdate = bool.Parse(PreferNewIfNotEmpty(AutoStatusUpdate.ToString(), encription.DecryptXml2(GetElVal(user, "AutoStatusUpdate"))));
                BrowserName = PreferNewIfNotEmpty(BrowserName, encription.DecryptXml2(GetElVal(user, "BrowserName")));
                BrowserPath = PreferNewIfNotEmpty(BrowserPath, encription.DecryptXml2(GetElVal(user, "BrowserPath")));
                DeviceDefaultID = PreferNewIfNotEmpty(DeviceDefaultID, encription.DecryptXml2(GetElVal(user, "DeviceDefaultID")));
                DeviceDefaultPassword = PreferNewIfNotEmpty(DeviceDefaultPassword, encription.DecryptXml2(GetElVal(user, "DeviceDefaultPassword")));
                GraphDataPath = PreferNewIfNotEmpty(GraphDataPath, encription.DecryptXml2(GetElVal(user, "GraphDataPath")));
                SupportDvrChangePassword = bool.Parse(PreferNewIfNotEmpty(SupportDvrChangePassword.ToString(), encription.DecryptXml2(GetElVal(user, "SupportDvrChangePassword"))));
                TimeSyncPeriod = PreferNewIfNotEmpty(TimeSyncPeriod, encription.DecryptXml2(GetElVal(user, "TimeSyncPeriod")));
                AutoLoadProject = bool.Parse(PreferNewIfNotEmpty(AutoLoadProject.ToString(), encription.DecryptXml2(GetElVal(user, "AutoLoadProject"))));      
                LoadProjectPath = PreferNewIfNotEmpty(LoadProjectPath, encription.DecryptXml2(GetElVal(user, "LoadProjectPath")));
                // 5) 리스트 항목
                var projectPathList = root.Element("ProjectPathList");
                ProjectList = projectPathList == null
                    ? new List<string>()
                    : projectPathList.Elements("ProjectPath")
                                      .Select(e => encription.DecryptXml2((string)e))
                                      .Where(s => !string.IsNullOrWhiteSpace(s))
                                      .ToList();
      
            }

            // 언어 기본값
            var cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
            // Runs after either branch. An empty value or "Auto" becomes "Korean" under the ko-KR
            // UI culture and "English" otherwise, and any other stored value is kept. For example,
            // "Auto" under en-US becomes "English".
            if (string.IsNullOrEmpty(UserLanguage) || UserLanguage.Equals("Auto"))
            {
                if (cultureInfo.Name.Equals("ko-KR"))
                    UserLanguage = "Korean";
                else
                    UserLanguage = "English";
            }

            return IDeviceFunction.FunctionErrorCode.Success;
        }

        /// <summary>
        /// For example, ("5", " ") returns "5", and ("5", "10") returns "10".
        /// </summary>
        private static string PreferNewIfNotEmpty(string current, string candidate)
        {
            return string.IsNullOrWhiteSpace(candidate) ? current : candidate;
        }

        /// <summary>
        /// Casting a missing XElement to string gives null, so a missing element returns an empty
        /// string. With required set, a missing or whitespace element throws FormatException naming
        /// it instead. A null parent always throws.
        /// </summary>
        private static string GetElVal(XElement parent, string name, bool required = false)
        {
            if (parent == null) throw new ArgumentNullException(nameof(parent));
            var el = parent.Element(name);
            var val = (string)el;

            if (required)
            {
                if (el == null)
                    throw new FormatException($"Required element <{name}> is missing.");
                if (string.IsNullOrWhiteSpace(val))
                    throw new FormatException($"Required element <{name}> is empty.");
            }
            return val ?? string.Empty;
        }
        /// <summary>
        /// Reads ProcessorId from the first processor WMI returns. It returns empty when there are
        /// no rows or the property is null, and "DEFAULT_CPU" when the query throws.
        /// </summary>
        private static string GetCpuId()
        {
            try
            {
                string cpuId = string.Empty;
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT ProcessorId FROM Win32_Processor");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    cpuId = queryObj["ProcessorId"]?.ToString() ?? "";
                    break; // 첫 번째만
                }
                return cpuId;
            }
            catch (Exception ex)
            {
                Console.WriteLine("CPU ID 획득 실패: " + ex.Message);
                return "DEFAULT_CPU";
            }
        }

        /// <summary>
        /// The constructor's key source. Only the first board row is used, and a null SerialNumber
        /// gives an empty string.
        /// </summary>
        private static string GetMotherboardSerial()
        {
            try
            {
                string serial = string.Empty;
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    serial = queryObj["SerialNumber"]?.ToString() ?? "";
                    break;
                }
                return serial;
            }
            catch (Exception ex)
            {
                Console.WriteLine("마더보드 시리얼 획득 실패: " + ex.Message);
                return "DEFAULT_MB";
            }
        }

        /// <summary>
        /// First choice is the slowest active adapter that is not a loopback and has an address;
        /// PhysicalAddress.ToString gives its hex digits with no separators. The WMI fallback
        /// removes colons from MACAddress so both paths give the same form, for example
        /// "AA:BB:CC:DD:EE:FF" becomes "AABBCCDDEEFF".
        /// </summary>
        private static string GetMacAddress()
        {
            try
            {
                // 1) 활성, 루프백 제외, 속도 오름차순
                var selectedNic = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(nic =>
                        nic.OperationalStatus == OperationalStatus.Up &&
                        nic.NetworkInterfaceType != NetworkInterfaceType.Loopback &&
                        !string.IsNullOrEmpty(nic.GetPhysicalAddress().ToString()))
                    .OrderBy(nic => nic.Speed)
                    .FirstOrDefault();

                if (selectedNic != null)
                    return selectedNic.GetPhysicalAddress().ToString();

                // 2) WMI 폴백
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("SELECT MACAddress FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = True");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    string mac = queryObj["MACAddress"]?.ToString() ?? "";
                    if (!string.IsNullOrEmpty(mac))
                        return mac.Replace(":", "");
                }
                // Reached when no adapter passes the filter and no IP-enabled WMI entry has a MAC
                // address.
                return "DEFAULT_MAC";
            }
            catch (Exception ex)
            {
                Console.WriteLine("MAC 주소 획득 실패: " + ex.Message);
                return "DEFAULT_MAC";
            }
        }
        /// <summary>
        /// Walks the fixed disks until one has a non-empty trimmed serial. If every serial is
        /// blank, or there are no such disks, it returns an empty string.
        /// </summary>
        private static string GetHardDiskSerial()
        {
            try
            {
                string serial = string.Empty;
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_DiskDrive WHERE MediaType='Fixed hard disk media'");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    serial = queryObj["SerialNumber"]?.ToString()?.Trim() ?? "";
                    if (!string.IsNullOrEmpty(serial))
                        break;
                }
                return serial ;
            }
            catch (Exception ex)
            {
                Console.WriteLine("하드디스크 시리얼 획득 실패: " + ex.Message);
                return "DEFAULT_HDD";
            }
        }
        /// <summary>
        /// Only the first BIOS row is read. It returns empty on no rows or a null property, and
        /// "DEFAULT_BIOS" when WMI throws.
        /// </summary>
        private static string GetBiosSerial()
        {
            try
            {
                string biosSerial = string.Empty;
                ManagementObjectSearcher searcher =
                    new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BIOS");
                foreach (ManagementObject queryObj in searcher.Get())
                {
                    biosSerial = queryObj["SerialNumber"]?.ToString() ?? "";
                    break;
                }
                return biosSerial;
            }
            catch (Exception ex)
            {
                Console.WriteLine("BIOS 시리얼 획득 실패: " + ex.Message);
                return "DEFAULT_BIOS";
            }
        }
        /// <summary>
        /// Gathers five identifiers and prints them to the console on every call, but writes
        /// HardwareInfo.txt only once. File.Exists returns early, and CreateNew throws IOException
        /// if the file appears between the check and the open; that exception is traced so the
        /// existing file is kept.
        /// </summary>
        public static void PrintHardwareInfo()
        {
            var sb = new System.Text.StringBuilder();

            sb.AppendLine("=== 하드웨어 정보 ===");
            var cpuId = GetCpuId();
            var mbSerial = GetMotherboardSerial();
            var mac = GetMacAddress();
            var hddSerial = GetHardDiskSerial();
            var biosSerial = GetBiosSerial();

            sb.AppendLine("CPU ID: " + cpuId);
            sb.AppendLine("마더보드 시리얼: " + mbSerial);
            sb.AppendLine("MAC 주소: " + mac);
            sb.AppendLine("하드디스크 시리얼: " + hddSerial);
            sb.AppendLine("BIOS 시리얼: " + biosSerial);

            string content = sb.ToString();
            Console.Write(content);
            try
            {
                var logPath = Path.Combine(Application.StartupPath, "HardwareInfo.txt");
                if (File.Exists(logPath))
                {
                    return;
                }
                var logSb = new System.Text.StringBuilder();
                logSb.AppendLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]");
                logSb.Append(content);

                // ★ CreateNew: 생성 시도 → 이미 있으면 예외 발생 → 기존 파일 보존
                using (var fs = new FileStream(logPath, FileMode.CreateNew, FileAccess.Write, FileShare.Read))
                using (var sw = new StreamWriter(fs, System.Text.Encoding.UTF8))
                {
                    sw.Write(logSb.ToString());
                }
            }
            catch (IOException ioex)
            {
                // 파일이 이미 존재하는 경우 포함 (덮어쓰기 방지)
                Trace.WriteLine("Hardware info log skipped (possibly already created): " + ioex.Message);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Hardware info log write failed: " + ex);
            }
        }

        /// <summary>
        /// Returns 0 for a missing or blank attribute and the parsed integer otherwise. For
        /// example, "2" gives 2, while "v2" throws FormatException.
        /// </summary>
        private static int GetAndValidateVersion(XElement root, int expectedVersion)
        {
            var verAttr = (string)root.Attribute("Version");

            // 감당 불가 번호방지 -> 미존재시 ver 0으로 처리
            if (string.IsNullOrWhiteSpace(verAttr))
                return 0;

            if (!int.TryParse(verAttr, out int parsed))
                throw new FormatException($"Attribute 'Version' on <All> is not a number: '{verAttr}'.");
            return parsed;
        }

        /// <summary>
        /// With the defaults there are four sets. One character comes from each, four more come
        /// from the combined 83 characters (26+26+10+21), and then the list is shuffled so the
        /// guaranteed characters do not sit at fixed positions. A length below the number of sets
        /// throws ArgumentException, for example 3 with special characters included.
        /// </summary>
        public static string GenerateRandomPassword(int length = 8, bool includeSpecial = true)
        {
            if (length <= 0) throw new ArgumentOutOfRangeException(nameof(length));

            // 사용 문자집합
            var sets = new List<string>
    {
        "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
        "abcdefghijklmnopqrstuvwxyz",
        "0123456789"
    };
            if (includeSpecial)
            {
                // 특수문자 집합
                sets.Add("!@#$%^&*()-_=+[]{}<>?");
            }

            if (length < sets.Count)
                throw new ArgumentException("length 값은 필수 문자집합 수 이상이어야 합니다.");

            var chars = new List<char>(length);
            using (var rng = RandomNumberGenerator.Create())
            {
                // 1) 각 집합에서 최소 1개씩 보장
                foreach (var set in sets)
                {
                    int idx = GetRandomIndex(rng, set.Length);
                    chars.Add(set[idx]);
                }

                // 2) 전체 집합(모든 sets 합친 것)에서 나머지 채우기
                string universe = string.Concat(sets);
                // Adds length minus sets.Count characters, none when length equals the number of
                // sets.
                while (chars.Count < length)
                {
                    int idx = GetRandomIndex(rng, universe.Length);
                    chars.Add(universe[idx]);
                }

                // 3) 셔플(Fisher–Yates)
                for (int i = chars.Count - 1; i > 0; i--)
                {
                    // j is drawn from 0 to i inclusive, so an element may stay in place. That
                    // keeps every ordering equally likely.
                    int j = GetRandomIndex(rng, i + 1);
                    (chars[i], chars[j]) = (chars[j], chars[i]);
                }
            }

            return new string(chars.ToArray());
        }

        // 모듈로 편향 방지(균등 분포)
        private static int GetRandomIndex(RandomNumberGenerator rng, int maxExclusive)
        {
            if (maxExclusive <= 0) throw new ArgumentOutOfRangeException(nameof(maxExclusive));

            byte[] buffer = new byte[4];
            uint randomValue, limit;

            do
            {
                rng.GetBytes(buffer);
                randomValue = BitConverter.ToUInt32(buffer, 0);

                // 최대값의 모듈로에서 버리기 (균등 분포 보장)
                limit = uint.MaxValue - (uint.MaxValue % (uint)maxExclusive) - 1;
            }
            while (randomValue > limit);

            return (int)(randomValue % (uint)maxExclusive);
        }
    }
}
