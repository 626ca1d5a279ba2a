/*
 * Telerik grid column whose data-row cells are GridProgressCellElement instances; the grid asks
 * GetCellType per row to choose each cell's element.
 */
using System;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using IP_Installer.UI.Main_Button_Function.Firmware_Upgrade;

namespace IP_Installer.UI.Main_Button_Function.Report
{
    public class GridViewProgressColumn : GridViewDataColumn
    {
        /// <summary>
        /// All three constructors do the same setup: the column is read-only and its default data
        /// type is object, so no specific value type is assumed.
        /// </summary>
        public GridViewProgressColumn(string name, string fieldName) : base(name, fieldName)
        {
            this.ReadOnly = true;
            this.SetDefaultValueOverride(GridViewDataColumn.DataTypeProperty, typeof(object));
        }

        public GridViewProgressColumn(string name) : base(name)
        {
            this.ReadOnly = true;
            this.SetDefaultValueOverride(GridViewDataColumn.DataTypeProperty, typeof(object));
        }

        public GridViewProgressColumn() : base()
        {
            this.ReadOnly = true;
            this.SetDefaultValueOverride(GridViewDataColumn.DataTypeProperty, typeof(object));
        }

        public override Type GetCellType(GridViewRowInfo row)
        {
            // Header, filter and other non-data rows fall back to the base column's cell type.
            if (row is GridViewDataRowInfo)
            {
                return typeof(GridProgressCellElement);
            }

            return base.GetCellType(row);
        }
    }

}
