/*
 * Read-only grid column whose data type defaults to decimal and whose data-row cells show as
 * GridProgressCellElement progress bars. All three constructors set the same two defaults.
 */
using System;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Firmware_Upgrade
{
    public class GridViewProgressColumn : GridViewDataColumn
    {
        public GridViewProgressColumn(string name, string fieldName) : base(name, fieldName)
        {
            ReadOnly = true;
            SetDefaultValueOverride(DataTypeProperty, typeof(decimal));
        }

        public GridViewProgressColumn(string name) : base(name)
        {
            ReadOnly = true;
            SetDefaultValueOverride(DataTypeProperty, typeof(decimal));
        }

        public GridViewProgressColumn()
        {
            ReadOnly = true;
            SetDefaultValueOverride(DataTypeProperty, typeof(decimal));
        }

        public override Type GetCellType(GridViewRowInfo row)
        {
            // Only data rows get the progress cell; other row kinds, such as the header row, keep
            // the base cell type.
            if (row is GridViewDataRowInfo)
            {
                return typeof(GridProgressCellElement);
            }
            return base.GetCellType(row);
        }
    }
}
