// Stands in for the ImageBox control of the Cyotek.Windows.Forms library (no package serves it):
// a control that shows an image at a zoom, converts between client and image coordinates and
// draws a selection rectangle given in image coordinates. Only the members part 003 calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    public class ImageBox : Control
    {
        private Image image;
        private int zoom = 100;
        private RectangleF selectionRegion;
        private Color selectionColor = SystemColors.Highlight;

        public ImageBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = Color.White;
        }

        public virtual Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        /// <summary>Zoom in percent; 100 shows the image at its own size.</summary>
        public virtual int Zoom
        {
            get { return zoom; }
            set { zoom = Math.Max(1, value); Invalidate(); }
        }

        public double ZoomFactor => zoom / 100.0;

        /// <summary>The selection, in image coordinates.</summary>
        public virtual RectangleF SelectionRegion
        {
            get { return selectionRegion; }
            set
            {
                if (selectionRegion == value)
                    return;
                selectionRegion = value;
                Invalidate();
            }
        }

        public virtual Color SelectionColor
        {
            get { return selectionColor; }
            set { selectionColor = value; Invalidate(); }
        }

        /// <summary>Largest zoom at which the whole image fits the client area.</summary>
        public virtual void ZoomToFit()
        {
            if (image == null || ClientSize.Width <= 0 || ClientSize.Height <= 0)
                return;
            double fit = Math.Min((double)ClientSize.Width / image.Width, (double)ClientSize.Height / image.Height);
            Zoom = (int)Math.Floor(fit * 100);
        }

        /// <summary>Client-area rectangle the image is drawn in (centred when smaller than the client).</summary>
        public virtual Rectangle GetImageViewPort()
        {
            if (image == null)
                return Rectangle.Empty;
            int w = (int)(image.Width * ZoomFactor), h = (int)(image.Height * ZoomFactor);
            return new Rectangle(Math.Max(0, (ClientSize.Width - w) / 2), Math.Max(0, (ClientSize.Height - h) / 2), w, h);
        }

        public bool IsPointInImage(int x, int y) => GetImageViewPort().Contains(x, y);

        /// <summary>Client point to image point; a point outside the image gives Point.Empty.</summary>
        public virtual Point PointToImage(Point point)
        {
            Rectangle view = GetImageViewPort();
            if (!view.Contains(point))
                return Point.Empty;
            return new Point((int)((point.X - view.X) / ZoomFactor), (int)((point.Y - view.Y) / ZoomFactor));
        }

        /// <summary>Image rectangle to client rectangle (whole pixels), at the current zoom and offset.</summary>
        public virtual Rectangle GetOffsetRectangle(Rectangle source)
        {
            return Rectangle.Round(GetOffsetRectangle((RectangleF)source));
        }

        /// <summary>Image rectangle to client rectangle, at the current zoom and offset.</summary>
        public virtual RectangleF GetOffsetRectangle(RectangleF source)
        {
            Rectangle view = GetImageViewPort();
            return new RectangleF((float)(view.X + source.X * ZoomFactor), (float)(view.Y + source.Y * ZoomFactor),
                (float)(source.Width * ZoomFactor), (float)(source.Height * ZoomFactor));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (image != null)
            {
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                e.Graphics.DrawImage(image, GetImageViewPort());
                if (!selectionRegion.IsEmpty)
                {
                    RectangleF r = GetOffsetRectangle(selectionRegion);
                    using (Brush fill = new SolidBrush(Color.FromArgb(64, selectionColor)))
                        e.Graphics.FillRectangle(fill, r);
                    using (Pen pen = new Pen(selectionColor))
                        e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
                }
            }
            base.OnPaint(e);
        }
    }
}
