using System.Collections.Generic;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Control
{
    /// <summary>
    /// Helpers shared by the device grids.
    /// </summary>
    public class ListViewCommon
    {
        private static readonly ListViewCommon instance = new ListViewCommon();

        private ListViewCommon()
        {
        }

        public static ListViewCommon Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The MAC addresses of the selected rows, in selection order; rows without one are skipped.
        /// </summary>
        public List<string> GetMacList(RadGridView gridView)
        {
            List<string> macList = new List<string>();
            foreach (GridViewRowInfo row in gridView.SelectedRows)
            {
                object mac = row.Cells["MacAddress"]?.Value;
                if (mac != null && !string.IsNullOrEmpty(mac.ToString()) && !macList.Contains(mac.ToString()))
                    macList.Add(mac.ToString());
            }
            return macList;
        }
    }
}
