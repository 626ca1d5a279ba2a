/*
 * Provides an IP address input panel that wraps an IPTextBox and paints its border from skin
 * images chosen by mouse and enabled state. Mouse, size, visibility and enabled events update a
 * state index and call UpdateBackgroundImage. That method composes the skin into a cached bitmap
 * with CommonLib.DrawImage and invalidates the panel, and OnPaint then draws that bitmap. No
 * composition happens until the first OnPaint sets _StartPaint. Text, Font, validity and focus
 * calls go to the inner text box, whose text changes are raised again from the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomControls.SpecialTextBox;

namespace CustomControls
{
    public class CommonLib
    {
        /// <summary>
        /// Tiles one source rectangle across the destination area, row by row, and draws each copy
        /// at the source's full size. A step moves on by one tile only while two more tiles still
        /// fit before the edge; otherwise it jumps to the edge and the loop ends. For example,
        /// destX 0, destWidth 10 and srcWidth 3 draw at x 0, 3 and 6, then 6+6 &gt; 10 ends the
        /// row. A zero or negative destination size draws nothing.
        /// </summary>
        public static void DrawImage(Graphics g, Image source, int destX, int destY, int destWidth, int destHeight, int srcX, int srcY, int srcWidth, int srcHeight)
        {
            for (int i = destY; i < destY + destHeight; )
            {
                for (int j = destX; j < destX + destWidth; )
                {
                    g.DrawImage(source, new Rectangle(j, i, srcWidth, srcHeight), srcX, srcY, srcWidth, srcHeight, GraphicsUnit.Pixel);
                    
                    if (j + srcWidth * 2 <= destX + destWidth)
                        j += srcWidth;
                    else if (j + srcWidth * 2 > destX + destWidth)
                        j = destX + destWidth;
                }
                // Rows follow the same rule, so with srcHeight 1, as the side bands use, every row
                // of the band gets drawn.
                if (i + srcHeight * 2 <= destY + destHeight)
                    i += srcHeight;
                else if (i + srcHeight * 2 > destY + destHeight)
                    i = destY + destHeight;
            }
        }

        /// <summary>
        /// A hidden form and label are shared by every MeasureString call; they are created on
        /// first use and kept afterwards.
        /// </summary>
        static Form staticForm;
        static Label staticLabel;

        /// <summary>
        /// Measures text by giving an auto-sizing label the font and text and reading back its
        /// Size. UseMnemonic is off, so an ampersand is measured as a literal character. Each call
        /// overwrites the shared label's previous font and text.
        /// </summary>
        public static Size MeasureString(string text, Font font)
        {
            if (staticForm == null)
            {
                staticForm = new Form();
                staticLabel = new Label();
                staticLabel.AutoSize = true;
                staticLabel.UseMnemonic = false;
                staticLabel.Text = "None";
                staticForm.Controls.Add(staticLabel);
            }
            staticLabel.Font = font;
            staticLabel.Text = text;

            return staticLabel.Size;
        }
    }

    public class CustomIPInputBox : Panel
    {
        private Image[] _BackgroundImageSet = null;
        private Color[] _ForeColorSet = null;
        public IPTextBox txtIpBox;

        /// <summary>
        /// 0 after mouse leave, 1 on enter or release, 2 while pressed; it picks the frame in each
        /// skin strip and the ForeColorSet entry. Disabled drawing uses frame 3 without changing
        /// this field.
        /// </summary>
        int _State = 0;
        /// <summary>
        /// Stays false until the first OnPaint, so UpdateBackgroundImage does nothing before the
        /// control is first painted.
        /// </summary>
        bool _StartPaint = false;
        Image _ControlImage = null;
        System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Raised with this panel as sender whenever the inner text box's text changes.
        /// </summary>
        public event System.EventHandler TextChanged;

        public CustomIPInputBox()
        {
            InitializeComponent();
        }

        public IPTextBox TxtIPBox
        {
            get { return this.txtIpBox; }
            set { this.txtIpBox = value; }
        }

        public bool TextFocus()
        {
            return this.txtIpBox.TextFocus();
        }

        /// <summary>
        /// Entries 0 to 2 are the left, middle and right border strips. Entry 3 is a single
        /// whole-box strip, used when any of the first three is null. Each strip holds four
        /// equal-width frames side by side.
        /// </summary>
        public Image[] BackgroundImageSet
        {
            get
            {
                return _BackgroundImageSet;
            }
            set
            {
                _BackgroundImageSet = value;
                UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// Indexed by _State, so it needs at least three entries.
        /// </summary>
        public Color[] ForeColorSet
        {
            get
            {
                return _ForeColorSet;
            }
            set
            {
                _ForeColorSet = value;
                UpdateBackgroundImage();
            }
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                txtIpBox.Font = value;
            }
        }

        public override string Text
        {
            get
            {
                return txtIpBox.Text;
            }
            set
            {
                txtIpBox.Text = value;
            }
        }

        public bool IsValid()
        {
            return txtIpBox.IsValid();
        }

        /// <summary>
        /// Always reports and applies SystemColors.Window, whatever value is assigned.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return SystemColors.Window;
            }
            set
            {
                base.BackColor = SystemColors.Window;
            }
        }

        public void txtIpBox_TextChanged(object sender, EventArgs e)
        {
            TextChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The first paint only turns composition on; UpdateBackgroundImage then invalidates,
            // and the next paint draws the cached bitmap.
            if (!_StartPaint)
            {
                _StartPaint = true;
                UpdateBackgroundImage();
            }
            else
            {
                base.OnPaintBackground(e);
                if (e.Graphics != null && _ControlImage != null)
                    e.Graphics.DrawImage(_ControlImage, 0, 0);
            }
        }

        void UpdateBackgroundImage()
        {
            if (_StartPaint && _BackgroundImageSet != null)
            {
                _ControlImage = new Bitmap(Width, Height);
                Graphics graphics = Graphics.FromImage(_ControlImage);
                
                if (_BackgroundImageSet[0] != null && _BackgroundImageSet[1] != null && _BackgroundImageSet[2] != null)
                {
                    // A frame is a quarter of its strip's width, and its x offset is frame width
                    // times state; a 40-pixel left strip gives 10-pixel frames, and a disabled
                    // control reads from x 30.
                    int nStateX = _BackgroundImageSet[0].Width / 4;
                    int nStateX2 = _BackgroundImageSet[1].Width / 4;
                    int nStateX3 = _BackgroundImageSet[2].Width / 4;
                    int nSrcHeight = _BackgroundImageSet[0].Height;
                    int _nState = (this.Enabled) ? _State : 3;

                    // Each piece is cut into a 3-pixel top edge, a 1-pixel middle row tiled down
                    // the height minus 6, and the strip's last three rows as the bottom edge. The
                    // height from strip 0 is used for all three strips.
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[0], 0, 0, nStateX, 3, nStateX * _nState, 0, nStateX, 3);
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[0], 0, 3, nStateX, _ControlImage.Height - 6, nStateX * _nState, 3, nStateX, 1);
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[0], 0, _ControlImage.Height - 3, nStateX, 3, nStateX * _nState, nSrcHeight - 3, nStateX, 3);

                    // The middle strip fills the width between the end pieces; a 200-pixel control
                    // with 10-pixel end frames gets x 10 to 190.
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[1], nStateX, 0, _ControlImage.Width - nStateX - nStateX3, 3, nStateX2 * _nState, 0, nStateX2, 3);
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[1], nStateX, 3, _ControlImage.Width - nStateX - nStateX3, _ControlImage.Height - 6, nStateX2 * _nState, 3, nStateX2, 1);
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[1], nStateX, _ControlImage.Height - 3, _ControlImage.Width - nStateX - nStateX3, 3, nStateX2 * _nState, nSrcHeight - 3, nStateX2, 3);

                    CommonLib.DrawImage(graphics, _BackgroundImageSet[2], _ControlImage.Width - nStateX3, 0, nStateX3, 3, nStateX3 * _nState, 0, nStateX3, 3);
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[2], _ControlImage.Width - nStateX3, 3, nStateX3, _ControlImage.Height - 6, nStateX3 * _nState, 3, nStateX3, 1);
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[2], _ControlImage.Width - nStateX3, _ControlImage.Height - 3, nStateX3, 3, nStateX3 * _nState, nSrcHeight - 3, nStateX3, 3);
                }
                else if (_BackgroundImageSet[3] != null)
                {
                    // Fallback: one frame of a single strip is tiled over the whole control at
                    // full frame height.
                    int nStateX = _BackgroundImageSet[3].Width / 4;
                    int nSrcHeight = _BackgroundImageSet[3].Height;
                    int _nState = (this.Enabled) ? _State : 3;
                    CommonLib.DrawImage(graphics, _BackgroundImageSet[3], 0, 0, _ControlImage.Width, _ControlImage.Height, nStateX * _nState, 0, nStateX, nSrcHeight);
                }

                // Text color follows _State even when disabled, because _nState is not used here.
                if (_ForeColorSet != null)
                {
                    txtIpBox.ForeColor = _ForeColorSet[_State];
                }
                this.Invalidate();
                graphics.Dispose();
            }
        }

        /// <summary>
        /// The SizeChanged layout is skipped while the control is hidden, so it runs again when the
        /// control becomes visible.
        /// </summary>
        private void CustomIPInputBox_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                CustomIPInputBox_SizeChanged(this, EventArgs.Empty);
            }
        }

        private void CustomIPInputBox_SizeChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Insets the box 3 pixels inside each side border, centered on the font height
                // with a fixed height of 14; Width 130, Height 24 and Font.Height 12 give bounds
                // (3, 6, 124, 14).
                txtIpBox.SetBounds(3, (Height - Font.Height) / 2, Width - 6, 14);
                UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// The state checks in these mouse handlers skip rebuilding the bitmap when the state is
        /// unchanged.
        /// </summary>
        private void CustomIPInputBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (_State != 2)
            {
                _State = 2;
                UpdateBackgroundImage();
            }
        }

        private void CustomIPInputBox_MouseUp(object sender, MouseEventArgs e)
        {
            if (_State != 1)
            {
                _State = 1;
                UpdateBackgroundImage();
            }
        }

        private void CustomIPInputBox_MouseEnter(object sender, EventArgs e)
        {
            if (_State != 1)
            {
                _State = 1;
                UpdateBackgroundImage();
            }
        }

        private void CustomIPInputBox_MouseLeave(object sender, EventArgs e)
        {
            if (_State != 0)
            {
                _State = 0;
                UpdateBackgroundImage();
            }
        }

        /// <summary>
        /// Clicking the border area moves focus into the text box.
        /// </summary>
        private void CustomIPInputBox_Click(object sender, EventArgs e)
        {
            txtIpBox.Focus();
        }

        /// <summary>
        /// Composes the skin again so frame 3 is shown or removed as Enabled changes.
        /// </summary>
        private void CustomIPInputBox_EnabledChanged(object sender, EventArgs e)
        {
            UpdateBackgroundImage();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panel and the text box both feed the same mouse handlers, so the skin state follows
        /// the pointer over either one.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtIpBox = new CustomControls.SpecialTextBox.IPTextBox();
            this.SuspendLayout();
            // 
            // txtIpBox
            // 
            this.txtIpBox.BackColor = System.Drawing.SystemColors.Window;
            this.txtIpBox.Location = new System.Drawing.Point(0, 0);
            this.txtIpBox.Name = "txtIpBox";
            this.txtIpBox.Size = new System.Drawing.Size(128, 18);
            this.txtIpBox.TabIndex = 0;
            this.txtIpBox.Text = "...";
            this.txtIpBox.TextChanged += new System.EventHandler(this.txtIpBox_TextChanged);
            this.txtIpBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomIPInputBox_MouseDown);
            this.txtIpBox.MouseEnter += new System.EventHandler(this.CustomIPInputBox_MouseEnter);
            this.txtIpBox.MouseLeave += new System.EventHandler(this.CustomIPInputBox_MouseLeave);
            this.txtIpBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CustomIPInputBox_MouseUp);
            // 
            // CustomIPInputBox
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.txtIpBox);
            this.EnabledChanged += new System.EventHandler(this.CustomIPInputBox_EnabledChanged);
            this.SizeChanged += new System.EventHandler(this.CustomIPInputBox_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.CustomIPInputBox_VisibleChanged);
            this.Click += new System.EventHandler(this.CustomIPInputBox_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CustomIPInputBox_MouseDown);
            this.MouseEnter += new System.EventHandler(this.CustomIPInputBox_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CustomIPInputBox_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CustomIPInputBox_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
