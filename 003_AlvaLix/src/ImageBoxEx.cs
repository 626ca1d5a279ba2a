using System;
using System.Drawing;
using System.Windows.Forms;
using Cyotek.Windows.Forms;

/// <summary>
/// The image box of LearnAndSetupControl. On top of ImageBox it lets the selection be dragged to
/// another place (and, while sizes are not fixed, resized from its lower-right corner), and it
/// keeps the flags the control reads: whether the last drag moved or resized the selection, and
/// whether Ctrl is held.
/// </summary>
public class ImageBoxEx : ImageBox
{
    private const int GripSize = 8;

    /// <summary>Set when a drag moved or resized the selection; the control clears it.</summary>
    public bool isChangeSizeOrMove;
    /// <summary>Boxes keep their size: the selection can be moved but not resized.</summary>
    public bool isFixedSizeRec;
    /// <summary>The preview selection may be moved by a held mouse button.</summary>
    public bool isMouseHoldMove;

    private bool isMoving;
    private bool isSizing;
    private Point dragStart;
    private RectangleF regionAtStart;

    public bool isCtrlKeyPress => (Control.ModifierKeys & Keys.Control) == Keys.Control;

    /// <summary>Size of the image shown, in image pixels.</summary>
    public Size ViewSizePictureBox => Image == null ? Size.Empty : Image.Size;

    protected override void OnMouseDown(MouseEventArgs e)
    {
        Focus();
        // Before the first box is stored the preview may be moved and resized (isMouseHoldMove);
        // once sizes are fixed, a selection may only be moved.
        if (e.Button == MouseButtons.Left && (isMouseHoldMove || isFixedSizeRec))
        {
            isSizing = OnGrip(e.Location);
            isMoving = !isSizing && !SelectionRegion.IsEmpty && GetOffsetRectangle(SelectionRegion).Contains(e.Location);
            dragStart = e.Location;
            regionAtStart = SelectionRegion;
        }
        base.OnMouseDown(e);
    }

    private bool OnGrip(Point p)
    {
        if (isFixedSizeRec || Image == null || SelectionRegion.IsEmpty)
            return false;
        RectangleF client = GetOffsetRectangle(SelectionRegion);
        return new RectangleF(client.Right - GripSize, client.Bottom - GripSize, GripSize * 2, GripSize * 2).Contains(p);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (isMoving || isSizing)
        {
            float dx = (float)((e.X - dragStart.X) / ZoomFactor), dy = (float)((e.Y - dragStart.Y) / ZoomFactor);
            // A few pixels of jitter in a click do not count as a move.
            if (isChangeSizeOrMove || Math.Abs(e.X - dragStart.X) > 3 || Math.Abs(e.Y - dragStart.Y) > 3)
            {
                RectangleF r = regionAtStart;
                if (isSizing)
                {
                    r.Width = Math.Max(1, Math.Min(r.Width + dx, Image.Width - r.X));
                    r.Height = Math.Max(1, Math.Min(r.Height + dy, Image.Height - r.Y));
                }
                else
                {
                    r.X = Math.Max(0, Math.Min(r.X + dx, Image.Width - r.Width));
                    r.Y = Math.Max(0, Math.Min(r.Y + dy, Image.Height - r.Height));
                }
                SelectionRegion = r;
                isChangeSizeOrMove = true;
            }
            Cursor.Current = isSizing ? Cursors.SizeNWSE : Cursors.SizeAll;
        }
        else if (e.Button == MouseButtons.None && (isMouseHoldMove || isFixedSizeRec) && !SelectionRegion.IsEmpty)
            Cursor.Current = OnGrip(e.Location) ? Cursors.SizeNWSE
                : GetOffsetRectangle(SelectionRegion).Contains(e.Location) ? Cursors.SizeAll : Cursors.Default;
        base.OnMouseMove(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        isMoving = isSizing = false;
        base.OnMouseUp(e);
    }
}
