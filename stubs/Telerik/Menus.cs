// Stand-in for the commercial WinForms control suite's menus and status strip: each item is an
// element that carries a standard ToolStrip item, and the menus and strips are the standard
// ContextMenuStrip/StatusStrip showing those strip items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls.UI
{
    /// <summary>Keeps a strip item's text, enabled and visible state in step with its element.</summary>
    public class RadStripItem : LightVisualElement
    {
        protected override void OnPropertyChanged(RadProperty p)
        {
            var s = StripItem;
            if (s == null) return;
            if (p == TextProperty) s.Text = Text;
            else if (p == EnabledProperty) s.Enabled = Enabled;
            else if (p == VisibilityProperty) s.Visible = Visibility == ElementVisibility.Visible;
            else if (p == ForeColorProperty) s.ForeColor = ForeColor;
            else if (p == FontProperty && HasLocalValue(FontProperty)) s.Font = Font;
        }
    }

    public class RadMenuItem : RadStripItem
    {
        readonly ToolStripMenuItem strip = new ToolStripMenuItem();
        public RadMenuItem()
        {
            Items = new RadItemCollection(strip.DropDownItems);
            strip.Click += (s, e) => PerformClick();
            strip.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            strip.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
        }
        public RadMenuItem(string text) : this() { Text = text; }
        protected internal override ToolStripItem StripItem => strip;
        public RadItemCollection Items { get; }
        public bool IsChecked { get => strip.Checked; set => strip.Checked = value; }
        public new Image Image { get => strip.Image; set => strip.Image = value; }
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDown;
    }

    /// <summary>A bold title line in a menu.</summary>
    public class RadMenuHeaderItem : RadStripItem
    {
        readonly ToolStripLabel strip = new ToolStripLabel { Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        protected internal override ToolStripItem StripItem => strip;
    }

    public class RadMenuSeparatorItem : RadStripItem
    {
        readonly ToolStripSeparator strip = new ToolStripSeparator();
        protected internal override ToolStripItem StripItem => strip;
    }

    public class RadDropDownMenu : ContextMenuStrip, ISupportInitialize
    {
        public RadDropDownMenu() { Items = new RadItemCollection(base.Items); }
        public new RadItemCollection Items { get; }
        /// <summary>
        /// The theme name is only stored here and never applied, unlike the suite, where setting it
        /// restyles the menu with the named theme.
        /// </summary>
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadContextMenu : Component
    {
        public RadDropDownMenu DropDown { get; } = new RadDropDownMenu();
        public RadItemCollection Items => DropDown.Items;
        public string ThemeName { get => DropDown.ThemeName; set => DropDown.ThemeName = value; }
    }

    public class RadLabelElement : RadStripItem
    {
        readonly ToolStripStatusLabel strip = new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
        protected internal override ToolStripItem StripItem => strip;
        public TextPrimitive LabelText { get; } = new TextPrimitive();
        protected override void OnPropertyChanged(RadProperty p)
        {
            base.OnPropertyChanged(p);
            if (p == TextProperty) LabelText.Text = Text;
        }
    }

    /// <summary>A marquee bar that runs while waiting.</summary>
    public class RadWaitingBarElement : RadStripItem
    {
        readonly ToolStripProgressBar strip = new ToolStripProgressBar { AutoSize = false, Size = new Size(100, 18) };
        public RadWaitingBarElement() { Visibility = ElementVisibility.Hidden; }
        protected internal override ToolStripItem StripItem => strip;
        /// <summary>
        /// These two settings are kept but never read in this stub, whereas in the suite they size
        /// and stretch the waiting indicators.
        /// </summary>
        public Size WaitingIndicatorSize { get; set; }
        public bool StretchIndicatorsHorizontally { get; set; }
        public bool IsWaiting { get; private set; }
        public void StartWaiting() { IsWaiting = true; strip.Style = ProgressBarStyle.Marquee; Visibility = ElementVisibility.Visible; }
        public void StopWaiting() { IsWaiting = false; strip.Style = ProgressBarStyle.Blocks; Visibility = ElementVisibility.Hidden; }
        public void ResetWaiting() { strip.Value = strip.Minimum; }
    }

    public class FadingRingWaitingBarIndicatorElement : LightVisualElement
    {
        public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
        public System.Drawing.Text.TextRenderingHint DisabledTextRenderingHint { get; set; }
        public bool UseCompatibleTextRendering { get; set; }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        RootRadElement root;
        public RadStatusStrip() { Items = new RadItemCollection(base.Items); }
        public new RadItemCollection Items { get; }
        public RootRadElement RootElement => root ?? (root = new RootRadElement(this));
        public string ThemeName { get; set; }
        /// <summary>
        /// Only items whose strip item is a status label can spring here, and for any other item
        /// the call does nothing, unlike the suite, where any item in the strip can be set to
        /// spring.
        /// </summary>
        public void SetSpring(RadItem item, bool spring)
        {
            if (item.StripItem is ToolStripStatusLabel l) l.Spring = spring;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
