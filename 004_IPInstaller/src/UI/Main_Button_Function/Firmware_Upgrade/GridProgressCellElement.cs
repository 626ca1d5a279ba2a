/*
 * Grid cell that shows a numeric value as a progress bar with a status caption. SetContentCore
 * stores the cell value in the bar, and UpdateInfoCore derives the caption from the stored value.
 * The bar is created in CreateChildElements with the caption "Ready". GridViewProgressColumn
 * provides this cell for its data rows.
 */
using System;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Firmware_Upgrade
{
    public class GridProgressCellElement : GridDataCellElement
    {
        RadProgressBarElement progressBar;
        public GridProgressCellElement(GridViewColumn column, GridRowElement row)
            : base(column, row)
        {

        }
        /// <summary>
        /// Themes style this cell like an ordinary data cell.
        /// </summary>
        protected override Type ThemeEffectiveType
        {
            get
            {
                return typeof(GridDataCellElement);
            }
        }

        public override bool IsEditable
        {
            get
            {
                return false;
            }
        }
        protected override void UpdateInfoCore()
        {
            base.UpdateInfoCore();

            // Caption by value: 0 clears it, 1 to 99 shows text such as "42%", and 100 shows
            // "Download". Values below 0 or above 100 keep the previous caption.
            if (this.progressBar.Value1 == 0)
            {
                this.progressBar.Text = "";
            }
            else if (this.progressBar.Value1 > 0 && this.progressBar.Value1 < 100)
            {
                this.progressBar.Text = this.progressBar.Value1.ToString() + "%";
            }
            else if (this.progressBar.Value1 == 100)
            {
                this.progressBar.Text = "Download";
            }
        }

        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            this.progressBar = new RadProgressBarElement();
            this.progressBar.StretchVertically = true;
            this.progressBar.StretchHorizontally = true;
            this.progressBar.TextWrap = true;
            this.progressBar.Text = "Ready";
            this.Children.Add(this.progressBar);
        }

        /// <summary>
        /// The grid reuses this element only for progress columns in data rows.
        /// </summary>
        public override bool IsCompatible(GridViewColumn data, object context)
        {
            return data is GridViewProgressColumn && context is GridDataRowElement;
        }

        protected override void SetContentCore(object value)
        {
            // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to even,
            // so 42.5 becomes 42; null becomes 0.
            this.progressBar.Value1 = Convert.ToInt32(value);
        }
    }
}
