using System.Collections.Generic;

namespace IP_Installer.Device.Setting
{
    /// <summary>
    /// A saved report template: which report items it shows, for which cameras, and a memo.
    /// </summary>
    public class ReportTemplateModel
    {
        public string TemplateName { get; set; } = "";

        public List<string> ItemList { get; } = new List<string>();

        public List<TemplateDevice> DeviceList { get; } = new List<TemplateDevice>();

        public string Memo { get; set; } = "";
    }

    /// <summary>A camera of a report template.</summary>
    public class TemplateDevice
    {
        public string Mac { get; set; } = "";

        public string IP { get; set; } = "";
    }
}
