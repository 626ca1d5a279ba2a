/*
 * Draws a spinner of CircleNumber dots around the control's centre and turns the whole ring one
 * step on each timer tick. Each paint moves the origin to the centre and rotates by step times
 * aniCount. It then draws the dots with rising alpha, rotating one step between dots.
 * IncreaseValue cycles aniCount through 1..CircleNumber. The timer starts only outside design time
 * and stops through Timer_Stop, and every property setter invalidates to force a redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AlvaLix.CustomUI
{
    public class CircleProgress : Control
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;

        #region properties
        int circleNumber = 8;
        public int CircleNumber
        {
            get
            {
                return circleNumber;
            }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException();
                circleNumber = value;
                Invalidate();
            }
        }
        int circleVisibleNumber = 8;
        public int CircleVisibleNumber
        {
            get
            {
                return circleVisibleNumber;
            }
            set
            {
                // Must lie in 1..circleNumber when set, because OnPaint divides by it to build the
                // alpha ramp.
                if (value <= 0 || value > circleNumber) throw new ArgumentOutOfRangeException();
                circleVisibleNumber = value;
                Invalidate();
            }
        }
        Color circleColor = Color.FromArgb(20, 20, 20);
        public Color CircleColor
        {
            get
            {
                return circleColor;
            }
            set
            {
                circleColor = value;
                Invalidate();
            }
        }
        float circleSize = 1;
        public float CircleSize
        {
            get
            {
                return circleSize;
            }
            set
            {
                // Clamped into (0, 1]: zero or negative becomes 0.1 and anything above 1 becomes
                // 1, so OnPaint never divides by zero.
                if (value <= 0)
                {
                    this.circleSize = 0.1f;
                }
                else
                {
                    this.circleSize = value > 1 ? 1 : value;
                }
                Invalidate();
            }
        }
        #endregion
        /// <summary>
        /// Current rotation step, kept in 1..CircleNumber by IncreaseValue.
        /// </summary>
        int aniCount = 1;
        public CircleProgress()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // Prevents the spinner from animating inside the designer.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                timer1.Start();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Example: 8 circles give 45 degrees per step.
            float rotateAngle = 360f / circleNumber;
            if (e.Graphics != null)
            {
                System.Drawing.Drawing2D.GraphicsState gs = e.Graphics.Save();
                e.Graphics.TranslateTransform(this.Width / 2f, this.Height / 2f);
                e.Graphics.RotateTransform(rotateAngle * aniCount);
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                for (int i = 1; i <= circleNumber; i++)
                {
                    // Alpha is 255*i/circleVisibleNumber, or 0 past 255. With 8 circles and 4
                    // visible, i=1..4 give 63, 127, 191, 255 and i=5..8 give 0, so only a fading
                    // tail of dots shows.
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(255f * ((float)i / (float)circleVisibleNumber) > 255 ? 0 : (int)(255f * ((float)i / (float)circleVisibleNumber)), circleColor)))
                    {
                        float x = 4.5f / circleSize;
                        float circleWidth = this.Width / x;
                        // Outer edge stays at Width/3 from the centre for any size. At width 90
                        // and size 1, the dot spans 10..30; at size 0.5, it spans 20..30.
                        float move = this.Width / 4.5f - circleWidth;
                        float offsetX = this.Width / 9f + move;
                        float offsetY = this.Height / 9f + move;
                        e.Graphics.FillEllipse(b, offsetX, offsetY, circleWidth, circleWidth);
                        // Rotating after each dot places the next one a step further round.
                        e.Graphics.RotateTransform(rotateAngle);
                    }
                }
                // Undoes the translate, rotations and quality modes.
                e.Graphics.Restore(gs);
            }
        }
        private void IncreaseValue()
        {
            // After CircleNumber the step wraps back to 1.
            if (aniCount + 1 <= CircleNumber)
            {
                aniCount++;
            }
            else
            {
                aniCount = 1;
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                IncreaseValue();
                Invalidate();
            }
        }
        public void Timer_Stop()
        {
            this.timer1.Stop();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The timer's Interval is left at the Windows Forms default of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.ResumeLayout(false);
        }
    }
}
