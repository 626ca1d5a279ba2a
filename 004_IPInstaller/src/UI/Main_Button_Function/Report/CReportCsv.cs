/*
 * Turns a report selection and a MAC list into rows of strings and writes them as comma-separated
 * lines. BuildRows is the shared step: SaveData quotes each field through Csv, and CExcelKD writes
 * the same rows as XML, so both files get the same columns. Column values come from the Items
 * readers, run against devices looked up in DeviceManagerSingleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using IP_Installer.Common;
using IP_Installer.CommonEnum;
using IP_Installer.Device;
using IP_Installer.LogManager;
using IP_Installer.MultiLanguage;

namespace IP_Installer.UI.Main_Button_Function.Report
{
    /// <summary>
    /// Writes the collected report as CSV (UTF-8): one row per device with its identity and a
    /// column for each collected item. The rows are also what CExcelKD writes.
    /// </summary>
    public class CReportCsv
    {
        /// <summary>
        /// Single shared instance, exposed through Instance; the private constructor keeps other
        /// code from creating more.
        /// </summary>
        private static readonly CReportCsv instance = new CReportCsv();

        // The report items and how each is read off a device; the report viewer shows the same.
        internal static readonly Dictionary<EnumReportActivate, Func<RemoteDevice, object>> Items = new Dictionary<EnumReportActivate, Func<RemoteDevice, object>>
        {
            { EnumReportActivate.SystemTime, d => d.DeviceCurrentSystemTime + " " + d.DeviceTimeZone },
            { EnumReportActivate.MotionDetection, d => d.MotionStatus },
            { EnumReportActivate.TamperingDetection, d => d.TamperingStatus },
            { EnumReportActivate.NetworkDisconnection, d => d.NetworkDisconnetStatus },
            { EnumReportActivate.SSL, d => "HTTP " + Converter.Enable(d.Network.IsHttp) + ", HTTPS " + Converter.Enable(d.Network.IsHttps) + " " + d.Security.SSL.CertificateInUse },
            { EnumReportActivate.TLS, d => d.Network.TLS.CipherMode },
            { EnumReportActivate.DNS, d => d.Network.Dns1 + " " + d.Network.Dns2 },
            { EnumReportActivate.OpenSDK, d => string.Join(", ", d.OpenSDK.AppList.Values.Select(x => x.AppID + " (" + x.Status + ")")) }
        };

        private CReportCsv()
        {
        }

        public static CReportCsv Instance
        {
            get { return instance; }
        }

        public bool SaveData(string fileName, EnumReportActivate reportActivate, List<string> macList)
        {
            try
            {
                var lines = BuildRows(reportActivate, macList).Select(row => string.Join(",", row.Select(Csv)));
                // Written with a UTF-8 byte order mark, unlike the Excel file.
                File.WriteAllLines(fileName, lines, new UTF8Encoding(true));
                return true;
            }
            catch (Exception ex)
            {
                LogManagerSingleton.Instance.WriteTempLog("[CReportCsv][SaveData] " + ex);
                return false;
            }
        }

        /// <summary>The header row, then one row per known device of macList.</summary>
        internal static List<string[]> BuildRows(EnumReportActivate reportActivate, List<string> macList)
        {
            // An item is kept only if all its bits are set in reportActivate; flags with no entry
            // in Items add no column.
            var items = Items.Keys.Where(x => (reportActivate & x) == x).ToList();
            var rows = new List<string[]>();
            // Six fixed, translated headers come first, then the translated name of each kept
            // item, in the same order the device rows use below.
            rows.Add(new[] { "Model", "IP Address", "MAC Address", "Firmware Version", "Serial Number", "Status" }
                .Select(MultilingualOperation.GetTransText).Concat(items.Select(x => MultilingualOperation.GetTransText(x.ToString()))).ToArray());
            foreach (string mac in macList)
            {
                RemoteDevice device;
                // MACs for which the device manager does not return Success are skipped, so three
                // MACs with one unknown give the header plus two rows.
                if (DeviceManagerSingleton.Instance.GetDevice(mac, out device) != Device.IDeviceFunction.FunctionErrorCode.Success)
                    continue;
                rows.Add(new[] { device.DeviceName, device.Network.IPAddress, device.Network.MacAddress, device.FirmwareVersion, device.SerialNumber, MultilingualOperation.GetTransText(device.LoginStatus.ToString()) }
                    .Concat(items.Select(x => Convert.ToString(Items[x](device)))).ToArray());
            }
            return rows;
        }

        private static string Csv(string value)
        {
            value = value ?? "";
            // A field is quoted only when it holds a comma, quote, CR or LF, and inner quotes are
            // doubled: 5" lens becomes "5"" lens".
            return value.IndexOfAny(new[] { ',', '"', '\n', '\r' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
