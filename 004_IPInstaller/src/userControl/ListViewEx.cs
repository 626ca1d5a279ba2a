using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IP_Installer.userControl
{
    /// <summary>
    /// A details ListView that can hold a control (combo box, text box, progress bar) in a cell:
    /// the control is kept over the cell's bounds whenever the list paints, scrolls or its columns
    /// change (Scroll reports scroll bar moves). A control whose row no longer exists is hidden.
    /// </summary>
    public class ListViewEx : ListView
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;

        /// <summary>Raised after the list scrolled with its scroll bars.</summary>
        public event ScrollEventHandler Scroll;

        private class EmbeddedControl
        {
            public Control Control;
            public int Column;
            public int Row;
        }

        private readonly List<EmbeddedControl> embeddedControls = new List<EmbeddedControl>();

        public void AddEmbeddedControl(Control control, int column, int row)
        {
            if (control == null)
                throw new ArgumentNullException(nameof(control));
            if (column < 0 || row < 0 || column >= Columns.Count || row >= Items.Count)
                throw new ArgumentOutOfRangeException();
            embeddedControls.Add(new EmbeddedControl { Control = control, Column = column, Row = row });
            control.Click += EmbeddedControl_Click;
            Controls.Add(control);
            control.BringToFront();
            PlaceEmbeddedControls();
        }

        public void RemoveEmbeddedControl(Control control)
        {
            if (control == null)
                return;
            embeddedControls.RemoveAll(e => e.Control == control);
            control.Click -= EmbeddedControl_Click;
            Controls.Remove(control);
        }

        public Control GetEmbeddedControl(int column, int row)
        {
            EmbeddedControl found = embeddedControls.Find(e => e.Column == column && e.Row == row);
            return found?.Control;
        }

        /// <summary>A click on a cell's control selects the cell's row, as a click on the cell does.</summary>
        private void EmbeddedControl_Click(object sender, EventArgs e)
        {
            EmbeddedControl found = embeddedControls.Find(x => x.Control == sender);
            if (found != null && found.Row < Items.Count)
            {
                SelectedItems.Clear();
                Items[found.Row].Selected = true;
            }
        }

        private void PlaceEmbeddedControls()
        {
            foreach (EmbeddedControl embedded in embeddedControls)
            {
                if (View != View.Details || embedded.Row >= Items.Count || embedded.Column >= Items[embedded.Row].SubItems.Count)
                {
                    embedded.Control.Visible = false;
                    continue;
                }
                Rectangle bounds = Items[embedded.Row].SubItems[embedded.Column].Bounds;
                if (embedded.Column == 0)
                    bounds.Width = Columns[0].Width;
                embedded.Control.Bounds = bounds;
                embedded.Control.Visible = bounds.Bottom > 0 && bounds.Top < ClientSize.Height;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PAINT)
                PlaceEmbeddedControls();
            base.WndProc(ref m);
            if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL)
            {
                PlaceEmbeddedControls();
                Scroll?.Invoke(this, new ScrollEventArgs((ScrollEventType)((int)(long)m.WParam & 0xFFFF), 0,
                    m.Msg == WM_HSCROLL ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll));
            }
        }

        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            PlaceEmbeddedControls();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            PlaceEmbeddedControls();
        }
    }

    /// <summary>The same list under the name most screens use.</summary>
    public class CoustomListViewEx : ListViewEx
    {
    }
}
