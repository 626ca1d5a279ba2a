/*
 * Builds an XML Spreadsheet 2003 document in memory from the rows CReportCsv.BuildRows returns,
 * one Row per entry with the header first, and writes it to fileName in one call.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using IP_Installer.CommonEnum;
using IP_Installer.LogManager;

namespace IP_Installer.UI.Main_Button_Function.Report
{
    /// <summary>
    /// Writes the collected report as a spreadsheet Excel opens (XML Spreadsheet 2003), one row
    /// per device, the same rows as the CSV report. No Excel is needed to write it.
    /// </summary>
    public class CExcelKD
    {
        public bool MakeExcel(string fileName, List<string> macList, EnumReportActivate reportActivate)
        {
            try
            {
                var xml = new StringBuilder();
                xml.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                xml.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
                xml.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
                xml.AppendLine("<Worksheet ss:Name=\"Report\"><Table>");
                foreach (string[] row in CReportCsv.BuildRows(reportActivate, macList))
                {
                    xml.Append("<Row>");
                    foreach (string cell in row)
                        xml.Append("<Cell><Data ss:Type=\"String\">").Append(SecurityElement.Escape(cell ?? "")).Append("</Data></Cell>");
                    xml.AppendLine("</Row>");
                }
                xml.AppendLine("</Table></Worksheet></Workbook>");
                // UTF-8 without a byte order mark, matching the encoding named in the XML
                // declaration.
                System.IO.File.WriteAllText(fileName, xml.ToString(), new UTF8Encoding(false));
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from building the rows or writing the file is logged and turned
                // into a false return.
                LogManagerSingleton.Instance.WriteTempLog("[CExcelKD][MakeExcel] " + ex);
                return false;
            }
        }
    }
}
