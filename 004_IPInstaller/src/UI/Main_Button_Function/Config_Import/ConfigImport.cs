/*
 * Builds default names and folders for device configuration files, checks chosen file names, and
 * starts the transfer on a thread-pool worker. ProcessConfigImport packs the device, the joined
 * path, the file name and the callback into a ThreadParam and queues
 * ThreadConfigImportExam.ConfigImport, which hands them to the device's ConfigImportAsync. Results
 * and progress come back through the callback, and UpdateCallback shows them on a TextProgressBar
 * and writes a log entry for each one.
 */
using IP_Installer.CommonEnum;
using IP_Installer.Common;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.userControl;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;

namespace IP_Installer.UI.Main_Button_Function.Config_Import
{
    class ThreadConfigImportExam
    {
        /// <summary>
        /// Config import 동작
        /// </summary>
        /// <param name="obj"></param>
        public void ConfigImport(Object obj)
        {
            // The cast assumes obj is the ThreadParam queued by ProcessConfigImport; any other
            // object throws InvalidCastException.
            ThreadParam param = (ThreadParam)obj;
            param.Device.ConfigImportAsync(param.Path, param.FileName, param.Callback);
        }
    }

    class ConfigImport
    {
        private static volatile ConfigImport singleton;
        private ConfigImport() { }

        /// <summary>
        /// Config import 호출 함수
        /// </summary>
        public static ConfigImport Instance
        {
            get
            {
                // The instance is created on first access and reused after that.
                if (singleton == null)
                {
                    singleton = new ConfigImport();
                }

                return singleton;
            }
        }

        public string MakeDefaultFileName(RemoteDevice device)
        {
            string extension = GetConfigExtension(device);
            string mac = device.Network.MacAddress.Replace(":","");

            return device.DeviceName + "_" + device.Network.IPAddress + "_" + mac + extension;
               
        }

        public string GetConfigExtension(RemoteDevice device)
        {
            // Ipcam2 maps to ".bin", Nvr2 and Shr map to ".dat", and any other protocol falls back
            // to ".bin".
            if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
            {
                return ".bin";
            }
            else if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceNvr2) || device.DeviceProtocol.Equals(DeviceProtocolType.DeviceShr))
            {
                return ".dat";
            }
            return ".bin";
        }

        /// <summary>
        /// 저장할 파일의 이름 체크
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool ValidFileName(string fileName)
        {
            var invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // The first alternative rejects names that end in one or more dots, and the second
            // rejects any invalid file-name character anywhere. So "config." and "a<b.bin" fail,
            // while "cfg.bin" passes.
            var invalidRegStr = string.Format(@"([{0}]*\.+$)|([{0}]+)", invalidChars);
            if (Regex.IsMatch(fileName, invalidRegStr))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 경로 확인 및 디렉토리 생성
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string ProcessPath(string path = "")
        {
            // The folder is created before the path is returned, so the caller can write into it
            // straight away; both GetPath calls give the same result.
            MakeDirectory(GetPath(path));

            return GetPath(path);
        }

        /// <summary>
        /// 경로 확인
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetPath(string path)
        {
            // An empty string selects the default folder under the shared documents folder. A null
            // path throws here because Equals is called on it.
            if (path.Equals(""))
            {
                path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments);
                path += "\\Fensafen\\Fensafen Device Manager";
            }

            return path;
        }

        /// <summary>
        /// 디렉토리 생성
        /// </summary>
        /// <param name="path"></param>
        private void MakeDirectory(string path)
        {
            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Config import 함수(디바이스 및 저장경로, 파일명 입력)
        /// </summary>
        /// <param name="device"></param>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        public void ProcessConfigImport(RemoteDevice device, string path, string fileName, DelegateCallback3RemoteDeviceAndStringAndObject callback)
        {
            ThreadParam param = new ThreadParam();
            param.Device = device;
            param.FileName = fileName;
            // Path carries the full file path joined with a backslash, while FileName is also
            // passed on its own.
            param.Path = path + "\\" + fileName;
            param.Callback = callback;

            // The method returns at once; the outcome arrives only through the callback.
            ThreadPool.QueueUserWorkItem(new WaitCallback(new ThreadConfigImportExam().ConfigImport), param);
        }

        /// <summary>
        /// Config import의 경우
        /// 1. obj가 null 일 경우는 True, False
        /// 2. obj가 null이 아닐 경우는 에러메시지
        /// </summary>
        /// <param name="device"></param>
        /// <param name="resultMessage"></param>
        /// <param name="arg"></param>
        public void UpdateCallback(RemoteDevice device, string resultMessage, Object arg, TextProgressBar progressbar)
        {
            // For Ipcam2, a non-null arg is shown as a percentage in the text, but the bar value
            // only changes between 0 and 100, reaching 100 only on "Success".
            if (device.DeviceProtocol.Equals(DeviceProtocolType.DeviceIpcam2))
            {
                if (arg == null)
                {
                    progressbar.Text = resultMessage;
                }
                else
                {
                    progressbar.Text = arg.ToString() + "%";
                }

                if (resultMessage.Equals("Success"))
                {
                    progressbar.Value = 100;
                }
                else
                {
                    progressbar.Value = 0;
                }
            }
            else if (resultMessage.Equals("Transfer"))
            {
                // For other protocols, "Transfer" messages must carry a boxed int. For example, 42
                // gives the text "42%" and the value 42.
                int obj = (int)arg;
                progressbar.Text = obj.ToString() + "%";
                progressbar.Value = obj;
            }
            else
            {
                // A null arg sets the bar to 0 and keeps the old text. "Success" also needs a
                // non-empty arg to reach 100.
                if (arg != null)
                {
                    progressbar.Text = resultMessage;

                    if (resultMessage.Equals("Success") && (arg.ToString() != ""))
                        progressbar.Value = 100;
                    else
                        progressbar.Value = 0;
                }
                else
                {
                    progressbar.Value = 0;
                }
            }

            // Every callback is logged, including each "Transfer" progress step.
            LogManagerSingleton.Instance.WriteLog(device.DeviceName, device.Network.MacAddress, device.Network.IPAddress, device.Description, resultMessage);
        }

        /// <summary>
        /// Filename체크: 포맷에 맞는지(스캔, Config import)
        /// </summary>
        /// <param name="mac"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool CheckFileName(string mac, string fileName)
        {
            RemoteDevice device;
            // The device is looked up by MAC across all form types to find its expected extension.
            DeviceManagerSingleton.Instance.GetDevice(mac, out device, FormType.All);

            // The name must end with that device's extension and also pass ValidFileName.
            if ((!fileName.EndsWith(Instance.GetConfigExtension(device))) || (!ValidFileName(fileName)))
            {
                return false;
            }

            return true;
        }
    }
}
