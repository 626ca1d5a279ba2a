using System.Collections.Generic;

namespace IP_Installer.Device.Setting
{
    /// <summary>
    /// The report templates in memory, which TemplateConfig saves and loads. Names are unique.
    /// </summary>
    public class TemplateController
    {
        private static readonly TemplateController instance = new TemplateController();

        private TemplateController()
        {
        }

        public static TemplateController Instance
        {
            get { return instance; }
        }

        public List<ReportTemplateModel> TemplateList { get; } = new List<ReportTemplateModel>();

        public void ClearTemplateList()
        {
            TemplateList.Clear();
        }

        /// <summary>
        /// Adds a template. One with the same name is replaced when overwrite is true; otherwise
        /// it stays and false is returned.
        /// </summary>
        public bool AddTemplateList(ReportTemplateModel model, bool overwrite)
        {
            int index = TemplateList.FindIndex(t => t.TemplateName == model.TemplateName);
            if (index < 0)
                TemplateList.Add(model);
            else if (overwrite)
                TemplateList[index] = model;
            else
                return false;
            return true;
        }
    }
}
