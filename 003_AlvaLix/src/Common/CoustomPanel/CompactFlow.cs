using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace AlvaLix.Common.CoustomPanel
{
    /// <summary>
    /// Layout engine of CustomFlowPanel: visible children are placed left to right in their margins
    /// and wrap to a new row when the next one would pass the right edge.
    /// </summary>
    public class CompactFlow : LayoutEngine
    {
        public static CompactFlow Instance { get; } = new CompactFlow();

        public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
        {
            Control parent = (Control)container;
            Rectangle area = parent.DisplayRectangle;
            int x = area.Left, y = area.Top, rowHeight = 0;
            foreach (Control child in parent.Controls)
            {
                if (!child.Visible)
                    continue;
                int width = child.Margin.Horizontal + child.Width;
                if (x > area.Left && x + width > area.Right)
                {
                    x = area.Left;
                    y += rowHeight;
                    rowHeight = 0;
                }
                child.Location = new Point(x + child.Margin.Left, y + child.Margin.Top);
                x += width;
                rowHeight = System.Math.Max(rowHeight, child.Margin.Vertical + child.Height);
            }
            return parent.AutoSize;
        }
    }
}
