/*
 * Builds grid cells that show a position as a horizontal slider next to a read-only number box,
 * one pair for the X column and one for the Y column. Each column hands its custom cell to data
 * rows only. When the grid loads a value, SetContentCore clamps it into the position limits and
 * shows it. When the user moves the slider, ValueChanged clamps or scales the slider value, then
 * writes it to the box and back into the cell. The handler is detached while content loads, so
 * loading never writes back into the cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace IP_Installer.UI.Main_Button_Function.Camera_Setup
{
    public partial class CameraSetupForm : Form
    {
        public partial class positionX_Cell : GridDataCellElement
        {
            /// <summary>
            /// Lays out the slider first and the number box to its right inside one horizontal
            /// stack, then adds the stack as the cell's only added child.
            /// </summary>
            protected override void CreateChildElements()
            {
                base.CreateChildElements();

                this.stack = new StackLayoutElement();
                this.stack.Orientation = Orientation.Horizontal;
                this.stack.StretchHorizontally = true;
                this.stack.Margin = new Padding(5);

                // The box only displays the slider value, so it starts at "0" and never takes
                // typing; MaxLength 3 fits values up to 100.
                this.RadTextBoxElement = new RadTextBoxControlElement();
                this.RadTextBoxElement.AutoSize = false;
                this.RadTextBoxElement.Text = "0";
                this.RadTextBoxElement.MaxLength = 3;
                this.RadTextBoxElement.TextAlign = HorizontalAlignment.Center;
                this.RadTextBoxElement.TextAlignment = ContentAlignment.MiddleCenter;
                this.RadTextBoxElement.Size = new Size(30, 20);
                this.RadTextBoxElement.Margin = new Padding(0);
                this.RadTextBoxElement.IsReadOnly = true;             // 읽기전용
                this.RadTextBoxElement.StretchHorizontally = false;   // 텍스트박스는 크기를 조절하지 않도록


                // The slider's own range is 0 to 100; the tighter positionX_Minimum and
                // positionX_Maximum limits are applied in the event handler and in SetContentCore,
                // not here.
                this.RadTrackBarElement = new RadTrackBarElement();
                this.RadTrackBarElement.TrackBarMode = TrackBarRangeMode.SingleThumb;
                this.RadTrackBarElement.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None; // 눈금 숨김
                this.RadTrackBarElement.Maximum = 100;
                this.RadTrackBarElement.Minimum = 0;
                this.RadTrackBarElement.LargeTickFrequency = 10;
                this.RadTrackBarElement.SmallTickFrequency = 5;
                this.RadTrackBarElement.ShowButtons = true;
                this.RadTrackBarElement.Name = "TrackBar";
                this.RadTrackBarElement.Value = 1;
                // The handler is attached here and is then detached and reattached around each
                // content load in SetContentCore.
                this.RadTrackBarElement.ValueChanged += RadTrackBarElement_ValueChanged;
                this.RadTrackBarElement.StretchHorizontally = true;
                this.RadTrackBarElement.Margin = new Padding(0, 0, 5, 0);
                this.RadTrackBarElement.Size = new Size(100, 20);
                // MaxSize caps the slider at 100 pixels wide even though it stretches, so the
                // fixed 30-pixel box stays beside it.
                this.RadTrackBarElement.MaxSize = new Size(100, 20);

                this.stack.Children.Add(this.RadTrackBarElement);
                this.stack.Children.Add(this.RadTextBoxElement);
                this.Children.Add(this.stack);
            }


            /// <summary>
            /// Reporting the base data cell type lets this cell take the theme styling of an
            /// ordinary grid data cell.
            /// </summary>
            protected override Type ThemeEffectiveType
            {
                get
                {
                    return typeof(GridDataCellElement);
                }
            }

            /// <summary>
            /// The grid reuses a cell element only where this returns true, so a positionX_Cell is
            /// kept to PositionX_Column cells in data rows.
            /// </summary>
            public override bool IsCompatible(GridViewColumn data, object context)
            {
                return data is PositionX_Column && context is GridDataRowElement;
            }

            /// <summary>
            /// Keeps the slider inside the X limits and mirrors the accepted value into the number
            /// box and the cell's Value as a string.
            /// </summary>
            private void RadTrackBarElement_ValueChanged(object sender, EventArgs e)
            {
                try
                {
                    // After raising a low value to the minimum this call returns without touching
                    // the box or cell, so they catch up only if that assignment raises
                    // ValueChanged again.
                    if (RadTrackBarElement.Value < positionX_Minimum)
                    {
                        RadTrackBarElement.Value = positionX_Minimum;
                        return;
                    }
                    // A value above 100 is multiplied by positionX_correction and the product
                    // falls through to be shown and stored; a value from positionX_Maximum up to
                    // 100 is pulled back to the maximum instead.
                    if (RadTrackBarElement.Value > 100)
                        RadTrackBarElement.Value = RadTrackBarElement.Value * positionX_correction;
                    else if (RadTrackBarElement.Value > positionX_Maximum)
                    {
                        RadTrackBarElement.Value = positionX_Maximum;
                        return;
                    }

                    // Only a value that passed both checks reaches the box and the cell, which
                    // keeps the box, the slider and the bound value in step.
                    RadTextBoxElement.Text = RadTrackBarElement.Value.ToString();
                    this.Value = RadTrackBarElement.Value.ToString();
                }
                catch (Exception ex)
                {
                    // Any failure while adjusting the slider is written to the console and
                    // otherwise ignored, so the cell keeps its previous text and value.
                    Console.WriteLine(ex);
                }
            }

            protected override void DisposeManagedResources()
            {
                base.DisposeManagedResources();
            }

            protected override void UpdateInfoCore()
            {
                base.UpdateInfoCore();

            }

            /// <summary>
            /// Runs when the grid gives the cell a value to show; the value is clamped for display
            /// only and nothing is written back to the cell.
            /// </summary>
            protected override void SetContentCore(object value)
            {
                // If the column is not a PositionX_Column, the content is left untouched.
                if (!(this.ColumnInfo is PositionX_Column)) return;

                // Without this detach, setting the slider below would run the handler and
                // overwrite the cell's Value while it is still being loaded.
                this.RadTrackBarElement.ValueChanged -= RadTrackBarElement_ValueChanged;

                float a = 0;
                // An empty cell shows the minimum on both the slider and the box, and the handler
                // is reattached before the early return.
                if (value == null)
                {
                    this.RadTrackBarElement.Value = positionX_Minimum;
                    this.RadTextBoxElement.Text = positionX_Minimum.ToString();

                    this.RadTrackBarElement.ValueChanged += RadTrackBarElement_ValueChanged;
                    return;
                }
                // A value that does not parse as a float leaves the slider and box as they were.
                if (float.TryParse(value.ToString(), out a))
                {
                    // Clamps the parsed number into the limits; if they were 10 and 90, a stored
                    // 95 shows 90, a stored 5 shows 10 and a stored 40 shows 40.
                    this.RadTrackBarElement.Value = a > positionX_Maximum ? positionX_Maximum : a < positionX_Minimum ? positionX_Minimum : a;
                    this.RadTextBoxElement.Text = a > positionX_Maximum ? positionX_Maximum.ToString() : (a < positionX_Minimum ? positionX_Minimum : a).ToString();
                }
                // Reattaching here means only user moves after the load reach the handler.
                this.RadTrackBarElement.ValueChanged += RadTrackBarElement_ValueChanged;



            }
        }

        /// <summary>
        /// Grid column for the X position; its only job beyond a plain data column is to choose
        /// positionX_Cell for data rows.
        /// </summary>
        public class PositionX_Column : GridViewDataColumn
        {
            /// <summary>
            /// 생성자
            /// </summary>
            /// <param name="fieldName">데이터 바인딩 필드 이름</param>
            public PositionX_Column(string fieldName)
                : base(fieldName)
            {

            }

            /// <summary>
            /// Data rows get the slider cell, while other row types such as headers keep the cell
            /// type from the base column.
            /// </summary>
            public override Type GetCellType(GridViewRowInfo row)
            {
                if (row is GridViewDataRowInfo)
                {
                    return typeof(positionX_Cell);
                }
                return base.GetCellType(row);
            }

        }
        /// <summary>
        /// Same slider-and-box cell as positionX_Cell, but it checks against PositionY_Column and
        /// uses the positionY_ limits and correction.
        /// </summary>
        public class positionY_Cell : GridDataCellElement
        {
            private StackLayoutElement stack;
            private RadTextBoxControlElement RadTextBoxElement;
            private RadTrackBarElement RadTrackBarElement;

            /// <summary>
            /// Passes the column and row straight to the base cell; the child elements are built in
            /// CreateChildElements.
            /// </summary>
            public positionY_Cell(GridViewColumn column, GridRowElement row)
                : base(column, row)
            {

            }

            /// <summary>
            /// Builds the same horizontal layout as the X cell: a stretching slider capped at 100
            /// pixels, followed by a fixed 30-pixel read-only box.
            /// </summary>
            protected override void CreateChildElements()
            {
                base.CreateChildElements();

                this.stack = new StackLayoutElement();
                this.stack.Orientation = Orientation.Horizontal;
                this.stack.StretchHorizontally = true;
                this.stack.Margin = new Padding(5);

                this.RadTextBoxElement = new RadTextBoxControlElement();
                this.RadTextBoxElement.AutoSize = false;
                this.RadTextBoxElement.Text = "0";
                this.RadTextBoxElement.MaxLength = 3;
                this.RadTextBoxElement.TextAlign = HorizontalAlignment.Center;
                this.RadTextBoxElement.TextAlignment = ContentAlignment.MiddleCenter;
                this.RadTextBoxElement.Size = new Size(30, 20);
                this.RadTextBoxElement.Margin = new Padding(0);
                this.RadTextBoxElement.IsReadOnly = true;             // 읽기전용
                this.RadTextBoxElement.StretchHorizontally = false;   // 텍스트박스는 크기를 조절하지 않도록


                this.RadTrackBarElement = new RadTrackBarElement();
                this.RadTrackBarElement.TrackBarMode = TrackBarRangeMode.SingleThumb;
                this.RadTrackBarElement.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None; // 눈금 숨김
                this.RadTrackBarElement.Maximum = 100;
                this.RadTrackBarElement.Minimum = 0;
                this.RadTrackBarElement.LargeTickFrequency = 10;
                this.RadTrackBarElement.SmallTickFrequency = 5;
                this.RadTrackBarElement.ShowButtons = true;
                this.RadTrackBarElement.Name = "TrackBar";
                this.RadTrackBarElement.Value = 1;
                this.RadTrackBarElement.ValueChanged += RadTrackBarElement_ValueChanged;
                this.RadTrackBarElement.StretchHorizontally = true;
                this.RadTrackBarElement.Margin = new Padding(0, 0, 5, 0);
                this.RadTrackBarElement.Size = new Size(100, 20);
                this.RadTrackBarElement.MaxSize = new Size(100, 20);

                this.stack.Children.Add(this.RadTrackBarElement);
                this.stack.Children.Add(this.RadTextBoxElement);
                this.Children.Add(this.stack);
            }

            protected override Type ThemeEffectiveType
            {
                get
                {
                    return typeof(GridDataCellElement);
                }
            }

            /// <summary>
            /// Limits reuse of this cell element to PositionY_Column cells in data rows.
            /// </summary>
            public override bool IsCompatible(GridViewColumn data, object context)
            {
                return data is PositionY_Column && context is GridDataRowElement;
            }

            /// <summary>
            /// Follows the same steps as the X handler, using positionY_Minimum, positionY_Maximum
            /// and positionY_correction.
            /// </summary>
            private void RadTrackBarElement_ValueChanged(object sender, EventArgs e)
            {
                try
                {
                    if (RadTrackBarElement.Value < positionY_Minimum)
                    {
                        RadTrackBarElement.Value = positionY_Minimum;
                        return;
                    }

                    // Above 100 the value is scaled by positionY_correction and kept; otherwise
                    // anything over positionY_Maximum is clamped and the call returns early.
                    if (RadTrackBarElement.Value > 100)
                        RadTrackBarElement.Value = RadTrackBarElement.Value * positionY_correction;
                    else if (RadTrackBarElement.Value > positionY_Maximum)
                    {
                        RadTrackBarElement.Value = positionY_Maximum;
                        return;
                    }

                    RadTextBoxElement.Text = RadTrackBarElement.Value.ToString();
                    this.Value = RadTrackBarElement.Value.ToString();

                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            protected override void DisposeManagedResources()
            {
                base.DisposeManagedResources();
            }

            protected override void UpdateInfoCore()
            {
                base.UpdateInfoCore();

            }

            /// <summary>
            /// Shows the loaded Y value clamped into the Y limits, with the handler detached so the
            /// load does not write back into the cell.
            /// </summary>
            protected override void SetContentCore(object value)
            {
                if (!(this.ColumnInfo is PositionY_Column)) return;

                this.RadTrackBarElement.ValueChanged -= RadTrackBarElement_ValueChanged;

                float a = 0;
                if (value == null)
                {
                    RadTrackBarElement.Value = positionY_Minimum;
                    RadTextBoxElement.Text = positionY_Minimum.ToString();

                    this.RadTrackBarElement.ValueChanged += RadTrackBarElement_ValueChanged;
                    return;
                }
                // Unparsable content leaves the slider and box unchanged, and a null value,
                // handled above, shows positionY_Minimum.
                if (float.TryParse(value.ToString(), out a))
                {
                    this.RadTrackBarElement.Value = a > positionY_Maximum ? positionY_Maximum : a < positionY_Minimum ? positionY_Minimum : a;
                    RadTextBoxElement.Text = a > positionY_Maximum ? positionY_Maximum.ToString() : (a < positionY_Minimum ? positionY_Minimum : a).ToString();
                }
                this.RadTrackBarElement.ValueChanged += RadTrackBarElement_ValueChanged;



            }
        }

        /// <summary>
        /// Grid column for the Y position that supplies positionY_Cell for data rows.
        /// </summary>
        public class PositionY_Column : GridViewDataColumn
        {
            /// <summary>
            /// 생성자
            /// </summary>
            /// <param name="fieldName">데이터 바인딩 필드 이름</param>
            public PositionY_Column(string fieldName)
                : base(fieldName)
            {

            }

            /// <summary>
            /// Only data rows get the slider cell; every other row type falls back to the base
            /// column's choice.
            /// </summary>
            public override Type GetCellType(GridViewRowInfo row)
            {
                if (row is GridViewDataRowInfo)
                {
                    return typeof(positionY_Cell);
                }
                return base.GetCellType(row);
            }
        }
    }
}
