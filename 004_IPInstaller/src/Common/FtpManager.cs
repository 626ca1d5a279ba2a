/*
 * Keeps the firmware catalogue and downloads firmware files. GetFwInfo fetches a comma-separated
 * list from the firmware server, stores it per model in two dictionaries and writes the raw text
 * to a local cache file; GetLocalFwInfo rebuilds only the local dictionary from that cache.
 * CompareVersion, GetFullUrl and GetFwInfo(model) read the server dictionary, which only GetFwInfo
 * fills, while the local-path and flag helpers read the local dictionary, which either loader
 * fills. GetFirmware starts an asynchronous download. Its progress and completion handlers report
 * through one stored callback and hand the finished file to FwFileManager for extraction or
 * moving.
 */
using System;
using System.Net;
using System.IO;
using CommonStatic;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using IP_Installer.MultiLanguage;

namespace IP_Installer.Common
{
    public class FtpManager : IDisposable
    {
        /// <summary>
        /// Created on first access through Instance. Dispose sets it back to null, so the next
        /// Instance call builds a new manager with empty lists.
        /// </summary>
        private static FtpManager _instance = null;
        /// <summary>
        /// Holds the last progress percentage reported. It is static, so it is shared by every
        /// download, and it is reset to -1 whenever any download completes.
        /// </summary>
        private static int prevPercent = -1;
        /// <summary>
        /// The server catalogue, keyed by model and filled only by GetFwInfo.
        /// </summary>
        private Dictionary<String, FwInfo> _fwInfoList;
        /// <summary>
        /// The catalogue used for local paths and flags. GetFwInfo fills it with the same FwInfo
        /// objects as the server list, and GetLocalFwInfo fills it from the cache file.
        /// </summary>
        private Dictionary<String, FwInfo> _localFwInfoList;        
        /// <summary>
        /// A single callback slot. Each GetFirmware call replaces it, so overlapping downloads all
        /// report through the most recently supplied callback.
        /// </summary>
        private DelegateCallback3ObjectAndIntAndString _callback;

        /// <summary>
        /// The first line of the most recently parsed catalogue text, set by either loader.
        /// </summary>
        public String FwInfoVersion { get; set; }
        // The firmware server's address; the appSettings key "FirmwareServerUrl" points it elsewhere (for a test server).
        private static readonly String FwServerUrl = System.Configuration.ConfigurationSettings.AppSettings["FirmwareServerUrl"] ?? "https://update.vendor.example/FW/";
        private FtpManager()
        {
            _fwInfoList = new Dictionary<String, FwInfo>();
            _localFwInfoList = new Dictionary<string, FwInfo>();
        }

        /// <summary>
        /// Drops the shared instance and the callback. This object's lists are left as they are,
        /// but Instance hands out a fresh manager afterwards.
        /// </summary>
        public void Dispose()
        {
            _instance = null;
            _callback = null;
        }

        public Dictionary<String, FwInfo> FwInfoList
        {
            get
            {
                return _fwInfoList;
            }
        }

        public Dictionary<String, FwInfo> LocalFwInfoList
        {
            get
            {
                return _localFwInfoList;
            }
        }

        public static FtpManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FtpManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Returns an empty string for a model that is not in the server catalogue.
        /// </summary>
        public String GetFileName(String model)
        {
            String fileName = "";
            if (_fwInfoList.ContainsKey(model))
            {
                fileName = _fwInfoList[model].FileName;
            }
            return fileName;
        }

        /// <summary>
        /// Returns an empty string for a model that is not in the server catalogue.
        /// </summary>
        public String GetSeries(String model)
        {
            String folder = "";
            if (_fwInfoList.ContainsKey(model))
            {
                folder = _fwInfoList[model].Series;
            }
            return folder;
        }
        /// <summary>
        /// Joins the server base address with the model entry's folder, series and file name,
        /// separated by backslashes. Returns an empty string for unknown models.
        /// </summary>
        public String GetFullUrl(String model)
        {
            String fullUrl = "";
            if (_fwInfoList.ContainsKey(model))
            {
                fullUrl = FwServerUrl + _fwInfoList[model].Folder + @"\" + _fwInfoList[model].Series + @"\" + _fwInfoList[model].FileName;
            }
            return fullUrl;
        }

        /// <summary>
        /// 현재 펌웨어 버전과 서버의 최신 버전을 비교합니다.
        /// </summary>
        public String CompareVersion(String model, String version)
        { 

            // Placeholder versions, including the translated form of "Unknown", return the
            // translated "Unknown" before any parsing.
            if (version.Equals("None") || version.Equals("Unknown") || version.Equals(MultiLanguage.MultilingualOperation.GetTransText("Unknown")) || version.Equals(""))
            {
                return MultiLanguage.MultilingualOperation.GetTransText("Unknown");
            }

            string retString, currCompletedVersion;
            // Models missing from the server catalogue end with the translated "Unknown", as do
            // parse failures caught below.
            if (_fwInfoList.ContainsKey(model))
            {
                try
                {
                    // Mind the naming: versionSplit and subVersion hold the server's version,
                    // while versionMappingValue and subVersionServer hold the device version
                    // passed in.
                    currCompletedVersion = _fwInfoList[model].Vesion;
                    if (currCompletedVersion.Equals(version))
                    {
                        retString = MultiLanguage.MultilingualOperation.GetTransText("Latest");  //"최신버전";
                        return retString;
                    }
                    else
                    {
                        // Each version is split on "_" into a dotted main part and an optional
                        // build part. A v or V is then stripped from the main part.
                        String[] versionSplit = Regex.Split(currCompletedVersion, "_");
                        String[] versionMappingValue = Regex.Split(version, "_");
                        if (versionSplit.Length != 0 && versionMappingValue.Length != 0)
                        {
                            if (versionSplit[0].Contains('v'))
                            {
                                versionSplit[0] = versionSplit[0].Replace("v", "");
                            }else if(versionSplit[0].Contains('V'))
                            {
                                versionSplit[0] = versionSplit[0].Replace("V", "");
                            }
                            if (versionMappingValue[0].Contains('v'))
                            {
                                versionMappingValue[0] = versionMappingValue[0].Replace("v", "");
                            }else if(versionMappingValue[0].Contains('V'))
                            {
                                versionMappingValue[0] = versionMappingValue[0].Replace("V", "");
                            }
                            String targetSubVersion;
                            String mappingSubVersion;
                            String[] subVersion = versionSplit[0].Split('.');
                            String[] subVersionServer = versionMappingValue[0].Split('.');

                            // Without a "_" part, the last dotted component of the main part
                            // becomes the tie-breaking sub version and is left out of the
                            // component loop. For example, "1.2.3" compares 1 and 2 in the loop
                            // and uses 3 as the sub version.
                            bool isOnlyMainVersion = versionSplit.Count() == 1 ? true : false;
                            bool isOnlyMainVersionResult = versionMappingValue.Count() == 1 ? true : false;

                            if (isOnlyMainVersion)
                                targetSubVersion = subVersion[subVersion.Length - 1];
                            else
                                targetSubVersion = versionSplit[1];

                            if (isOnlyMainVersionResult)
                                mappingSubVersion = subVersionServer[subVersionServer.Length - 1];
                            else
                                mappingSubVersion = versionMappingValue[1];

                            int maxIterationCount = isOnlyMainVersion ? subVersion.Length - 1 : subVersion.Length;
                            int maxIterationCountResult = isOnlyMainVersionResult ? subVersionServer.Length - 1 : subVersionServer.Length;
                            // Only the components that both versions have are compared.
                            int checkMaxIterationCount = Math.Min(maxIterationCount, maxIterationCountResult);

                            bool isLatest = false;

                            // Worked example: server "v2.10_230101" against device "2.05_221201"
                            // gives components [2,10] and [2,05] and sub versions 230101 and
                            // 221201. Index 0 ties and index 1 has 10 > 5, so isLatest stays
                            // false. The result is "Old version", or "Required" when the server
                            // entry's SecurityFlag is "YES".
                            for (int i = 0; i < checkMaxIterationCount; i++)
                            {
                                // A higher server component means the device is behind, and a
                                // lower one means the device counts as latest. Either case stops
                                // the loop.
                                if (double.Parse(subVersion[i]) > double.Parse(subVersionServer[i]))
                                {
                                    isLatest = false;
                                    break;
                                }
                                else if (double.Parse(subVersion[i]) == double.Parse(subVersionServer[i]))
                                {
                                    // When all shared components tie, the sub versions decide: the
                                    // device counts as latest unless the server's sub version is
                                    // larger.
                                    if ((i + 1) == checkMaxIterationCount)
                                    {
                                        if (double.Parse(targetSubVersion) > double.Parse(mappingSubVersion))
                                        {
                                            isLatest = false;
                                        }
                                        else
                                        {
                                            isLatest = true;
                                        }
                                    }
                                    else
                                    {
                                        isLatest = true;
                                    }
                                }
                                else
                                {
                                    if (double.Parse(subVersion[i]) < double.Parse(subVersionServer[i]))
                                    {
                                        isLatest = true;
                                        break;
                                    }
                                }

                            }

                            // isLatest also stays false when there are no shared components at
                            // all, for example two single-number versions such as "5" and "6".
                            // Such versions are reported as not latest.
                            if (!isLatest)
                            {
                                // Only an exact "YES" turns the outdated message into "Required".
                                if (_fwInfoList[model].SecurityFlag.Equals("YES"))
                                {
                                    retString = MultiLanguage.MultilingualOperation.GetTransText("Required");
                                }
                                else
                                {
                                    retString = MultiLanguage.MultilingualOperation.GetTransText("Old version");
                                }                                
                                
                            }
                            else
                            {
                                retString = MultiLanguage.MultilingualOperation.GetTransText("Latest");  //"최신버전";
                            }

                            return retString;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A non-numeric component makes double.Parse throw. The exception is written
                    // to the console and the method falls through to "Unknown".
                    Console.WriteLine(e);
                }
            }
            
            return MultiLanguage.MultilingualOperation.GetTransText("Unknown");
        }

        /// <summary>
        /// Rebuilds only the local catalogue from the cache file that GetFwInfo writes, using the
        /// same line format. If the file cannot be read, the exception comes before Clear, so the
        /// previous local list stays as it was.
        /// </summary>
        public void GetLocalFwInfo()
        {
            try
            {
                var txtContents = File.ReadAllText(FwFileManager.Instance.UpdateFwInfoFilePath());
                // The text is split on CRLF. The first line is the catalogue version; each later
                // line holds model, folder, extension, series, file name, version and auto-upgrade
                // alert, followed by optional security and factory-reset flags.
                String[] strList = Regex.Split(txtContents, "\r\n");
                bool isFirst = true;

                _localFwInfoList.Clear();

                foreach (var info in strList)
                {
                    if (isFirst)
                    {
                        FwInfoVersion = info;
                        isFirst = false;
                    }
                    else
                    {
                        FwInfo newInfo = new FwInfo();

                        String[] infos = Regex.Split(info, ",");
                        // Lines with fewer than seven fields, such as a trailing empty line, are
                        // skipped.
                        if (infos.Length >= 7)
                        {
                            newInfo.Model = infos[0];
                            newInfo.Folder = infos[1];
                            newInfo.Extension = infos[2];
                            newInfo.Series = infos[3];
                            newInfo.FileName = infos[4];
                            newInfo.Vesion = infos[5];
                            newInfo.AutoUpgradeAlert = infos[6];

                            if (infos.Length > 7)
                            {
                                newInfo.SecurityFlag = infos[7];
                            }

                            if (infos.Length > 8)
                            {
                                newInfo.FactoryResetFlag = infos[8];
                            }

                            // For a duplicate model, the first line wins.
                            if (!_localFwInfoList.ContainsKey(newInfo.Model))
                            {
                                _localFwInfoList.Add(newInfo.Model, newInfo);
                            }
                        }
                    }
                }

            }
            catch(Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        //출고상태초기화 필요 여부 반환
        public String GetFactoryResetFlag(String model)
        {
            // Only an exact "YES" in the local entry produces the translated notice; any other
            // value gives an empty string.
            if(_localFwInfoList.ContainsKey(model) && _localFwInfoList[model].FactoryResetFlag.Equals("YES"))
            {
                return MultilingualOperation.GetTransText("Need to Factory Reset");
            }
            return "";
        }

        public String GetAutoUpgradeAlert(String model)
        {
            // Only an exact "YES" in the local entry produces the translated warning; any other
            // value gives an empty string.
            if (_localFwInfoList.ContainsKey(model) && _localFwInfoList[model].AutoUpgradeAlert.Equals("YES"))
            {
                return MultilingualOperation.GetTransText("Warning");
            }

            return "";
        }
        
        public String GetLocalFullPath(String defaultPath, String model)
        {
            //로컬에 펌웨어가 존재하면 return full file path
            if(_localFwInfoList.ContainsKey(model))
            {
                var info = _localFwInfoList[model];
                return FwFileManager.Instance.MakeFullFilePath(defaultPath, info.Series, info.FileName, info.Extension);
            }

            return "";
        }

        /// <summary>
        /// Creates the series folder and the per-file folder if needed, then returns the per-file
        /// folder.
        /// </summary>
        public String GetLocalDir(String defaultPath, String model)
        {
            if (_localFwInfoList.ContainsKey(model))
            {
                var info = _localFwInfoList[model];
                return FwFileManager.Instance.MakeOutputDir(defaultPath, info.Series, info.FileName);                
            }

            return "";
        }

        /// <summary>
        /// Returns the last segment of the local full path, which is the bare file name. The result
        /// is empty when no local file was found.
        /// </summary>
        public String GetLocalFileName(String defaultPath, String model)
        {
            var path = GetLocalFullPath(defaultPath, model);

            if(path.Equals(""))
            {
                return "";
            }

            if(_localFwInfoList.ContainsKey(model))
            {
                string [] split = path.Split(System.IO.Path.DirectorySeparatorChar);

                if(split.Length != 0)
                {
                    return split[split.Length - 1];
                }
            }

            return "";
        }

        /// <summary>
        /// 서버에 올라온 펌웨어 정보를 얻어옵니다.
        /// </summary>
        public bool GetFwInfo()
        {
            try
            {
                // The catalogue is the Update_FW_Info.txt file under the server base address.
                var target = FwServerUrl + "Update_FW_Info.txt";
                WebRequest webRequest = WebRequest.Create(target);
                HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());

                var txtContents = reader.ReadToEnd();
                String[] strList = Regex.Split(txtContents, "\r\n");
                bool isFirst = true;

                // Both lists are cleared before parsing. After a successful fetch, the local list
                // therefore mirrors the server list rather than the older cache.
                _fwInfoList.Clear();
                _localFwInfoList.Clear();

                foreach (var info in strList)
                {
                    if (isFirst)
                    {
                        FwInfoVersion = info;
                        isFirst = false;
                    }
                    else
                    {
                        FwInfo newInfo = new FwInfo();

                        String[] infos = Regex.Split(info, ",");
                        if (infos.Length >= 7)
                        {
                            newInfo.Model = infos[0];
                            newInfo.Folder = infos[1];
                            newInfo.Extension = infos[2];
                            newInfo.Series = infos[3];
                            newInfo.FileName = infos[4];
                            newInfo.Vesion = infos[5];
                            newInfo.AutoUpgradeAlert = infos[6];

                            if (infos.Length > 7)
                            {
                                newInfo.SecurityFlag = infos[7];
                            }

                            if (infos.Length > 8)
                            {
                                newInfo.FactoryResetFlag = infos[8];
                            }

                            // The same FwInfo object goes into both lists, and for duplicate
                            // models the first line wins.
                            if (!_fwInfoList.ContainsKey(newInfo.Model))
                            {
                                _fwInfoList.Add(newInfo.Model, newInfo);
                                _localFwInfoList.Add(newInfo.Model, newInfo);
                            }                        
                        }
                    }
                }

                // The raw text is cached so that GetLocalFwInfo can rebuild the local list without
                // contacting the server.
                FwFileManager.Instance.UpdateFwInfoFile(txtContents);

                reader.Close();
                response.Close();
            }
            catch(Exception e)
            {
                // Any network, parse or file error is logged and reported as false. The lists keep
                // whatever state they had reached when the error occurred.
                LogManager.LogManagerSingleton.Instance.WriteTempLog($"[ftpManager][Exception] {e}");
                Console.Write(e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns null for models that are not in the server catalogue.
        /// </summary>
        public FwInfo GetFwInfo(String model)
        {
            if(_fwInfoList.ContainsKey(model))
            {
                return _fwInfoList[model];
            }

            return null;
        }
        
        /// <summary>
        /// Firmware를 다운로드 합니다.
        /// </summary>
        /// <param name="info">callback와 같이 연계되므로 되도록이면 이 인자를 사용합니다. (callback.Invoke에)</param>
        public void GetFirmware(FileDownloadInfo info, DelegateCallback3ObjectAndIntAndString callback)
        {
            try
            {
                // The callback is stored in the shared field because the WebClient handlers below
                // report through it.
                _callback = callback;
                using (WebClient client = new WebClient())
                {                    
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(ClientDownloadFileCompleted);
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ClientDownloadProgressChanged);
                    // info travels as the user state, so both handlers get it back in e.UserState.
                    // This call returns once the download has started.
                    client.DownloadFileAsync(new Uri(info.Url), info.OutputFilePath, info);
                }
            }
            catch(Exception ex)
            {
                // Errors raised while starting the download are only written to the console; the
                // callback is not told.
                Console.WriteLine(ex);                
            }
        }

        private void ClientDownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The reset comes first so that the next download reports its first percentage even if
            // it equals the last one seen.
            prevPercent = -1;
            FileDownloadInfo info = e.UserState as FileDownloadInfo;
            // Completions that carry no FileDownloadInfo are ignored, and no callback is made.
            if(info != null)
            {
                try
                {
                    if (e.Error != null || e.Cancelled)
                    {
                        // Raising the error or cancellation as an exception sends it to the catch
                        // below. There the output file and folder are deleted and "Fail" is
                        // reported.
                        throw e.Error ?? new OperationCanceledException();
                    }

                    if (_callback != null)
                    {
                        _callback.Invoke(e.UserState, 100, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Extracting"));
                    }

                    // Any output path containing "zip" anywhere is treated as an archive and
                    // extracted. Other files are moved into OutputDir unchanged.
                    if (info.OutputFilePath.Contains("zip"))
                    {
                        FwFileManager.Instance.Extract(info.OutputDir, info.OutputFilePath);
                    }
                    else
                    {
                        FwFileManager.Instance.MoveFile(info.OutputDir, info.OutputFilePath);
                    }
                    

                    // Success is reported in two steps, each at 100: "Extracting" before the file
                    // is handled and "Download" after.
                    if (_callback != null)
                    {
                        _callback.Invoke(e.UserState, 100, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Download"));
                    }                    
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex);

                    if (info != null)
                    {
                        File.Delete(info.OutputFilePath);
                        if (Directory.Exists(info.OutputDir))
                        {
                            Directory.Delete(info.OutputDir, true);
                        }

                        if (_callback != null)
                        {
                            _callback.Invoke(e.UserState, 100, IP_Installer.MultiLanguage.MultilingualOperation.GetTransText("Fail"));
                        }                        
                    }                    
                }
                
            }
        }

        /// <summary>
        /// Forwards progress only when the percentage changes, so several events at 42 produce one
        /// "42%" callback. prevPercent is updated only when a callback exists.
        /// </summary>
        private void ClientDownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                if (!prevPercent.Equals(e.ProgressPercentage))
                {
                    if(_callback != null)
                    {
                        _callback.Invoke(e.UserState, e.ProgressPercentage, e.ProgressPercentage.ToString() + "%");
                        prevPercent = e.ProgressPercentage;
                    }
                }
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
