// Stand-in for the commercial WinForms control suite's simple controls (buttons, labels, panels,
// spin editor, track bar, progress and waiting bars, toggle button, split container, tabbed form,
// tool tip, themes), each built on the standard WinForms control that does the same job.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI
{
    /// <summary>Element of a button: [0] fill, [1] image-and-text layout ([0] image, [1] text), [2] border.</summary>
    public class RadButtonElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            var layout = new LightVisualElement();
            layout.Children.Add(new ImagePrimitive());
            layout.Children.Add(new TextPrimitive());
            Children.Add(new FillPrimitive());
            Children.Add(layout);
            Children.Add(BorderElement = new BorderPrimitive());
        }
        public BorderPrimitive BorderElement { get; private set; }
    }

    /// <summary>Element of a drop-down button: [0] border, [1] layout ([0] arrow button, [1] action button).</summary>
    public class RadDropDownButtonElement : LightVisualElement
    {
        protected override void CreateChildElements()
        {
            var layout = new LightVisualElement();
            layout.Children.Add(new RadButtonElement());
            layout.Children.Add(new RadButtonElement());
            Children.Add(new BorderPrimitive());
            Children.Add(layout);
        }
    }

    internal static class ElementHost
    {
        /// <summary>
        /// The elements created here are never painted: the standard control draws itself, and only
        /// colour changes on primitives reach it (see BasePrimitive). The suite's controls, by
        /// contrast, paint their element tree.
        /// </summary>
        public static RootRadElement Root(Control c, ref RootRadElement root, RadElement child = null)
        {
            if (root == null) { root = new RootRadElement(c); if (child != null) root.Children.Add(child); }
            return root;
        }
    }

    public class RadButton : Button, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root, new RadButtonElement());
        public RadButtonElement ButtonElement => (RadButtonElement)RootElement.Children[0];
        /// <summary>
        /// ThemeName is only stored, here and on every control in this file. The suite's controls
        /// restyle themselves when it is set.
        /// </summary>
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A button that opens its Items as a drop-down menu when clicked.</summary>
    public class RadDropDownButton : Button, ISupportInitialize
    {
        RootRadElement root;
        readonly RadDropDownMenu menu = new RadDropDownMenu();
        public RootRadElement RootElement => ElementHost.Root(this, ref root, new RadDropDownButtonElement());
        public RadItemCollection Items => menu.Items;
        public string ThemeName { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (menu.Items.Count > 0) menu.Show(this, new Point(0, Height));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        RootRadElement root;
        public RadToggleButton() { Appearance = Appearance.Button; TextAlign = ContentAlignment.MiddleCenter; }
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public bool IsChecked { get => Checked; set => Checked = value; }
        public ToggleState ToggleState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        public event StateChangedEventHandler ToggleStateChanged;
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState state) { ToggleState = state; }
        public ToggleState ToggleState { get; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class RadLabel : Label, ISupportInitialize
    {
        RootRadElement root;
        public bool AutoScroll { get; set; }
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadPanel : Panel, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        [Browsable(true)] public override string Text { get => base.Text; set => base.Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public string HeaderText { get => Text; set => Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public HorizontalAlignment TextAlignment { get => TextAlign; set => TextAlign = value; }
        public decimal? NullableValue { get => Value; set { if (value.HasValue) Value = value.Value; } }
    }

    public class RadTrackBar : TrackBar
    {
        RootRadElement root;
        public RadTrackBar() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); } // designers set a transparent back colour
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public int LargeTickFrequency { get => TickFrequency; set { TickFrequency = value; LargeChange = value; } }
        public int SmallTickFrequency { get => SmallChange; set => SmallChange = value; }
        /// <summary>
        /// A fractional value is rounded to a whole number (2.5 gives 2, since Math.Round rounds
        /// half to even) because the standard TrackBar holds integers. The suite's RadTrackBar
        /// keeps a float value.
        /// </summary>
        public new float Value { get => base.Value; set => base.Value = (int)Math.Round(value); }
        public new TickStyles TickStyle
        {
            get => (TickStyles)(int)base.TickStyle;
            set => base.TickStyle = (System.Windows.Forms.TickStyle)(int)value;
        }
    }

    public class TrackBarRange { }

    public class RadProgressBar : ProgressBar, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public int Value1 { get => Value; set => Value = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A bar that runs a marquee while waiting.</summary>
    public class RadWaitingBar : ProgressBar, ISupportInitialize
    {
        RootRadElement root;
        public RadWaitingBar() { Style = ProgressBarStyle.Blocks; }
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public void StartWaiting() { Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 30; }
        public void StopWaiting() { Style = ProgressBarStyle.Blocks; Value = Minimum; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Shows a tip at a screen point over the active form.</summary>
    public class RadToolTip : ToolTip
    {
        Form shownOn;
        public void Show(string text, Point screenPoint, int duration)
        {
            shownOn = Form.ActiveForm ?? Application.OpenForms.Cast<Form>().LastOrDefault();
            if (shownOn != null) Show(text, shownOn, shownOn.PointToClient(screenPoint), duration);
        }
        public void Hide() { if (shownOn != null) Hide(shownOn); shownOn = null; }
    }

    public class RadTitleBar : Label, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTabbedForm : Form, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public bool AllowAero { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTabbedFormControl : TabControl, ISupportInitialize
    {
        public string ThemeName { get; set; }
        public int TabHeight { get => ItemSize.Height; set { if (value > 0) ItemSize = new Size(ItemSize.Width, value); } }
        public int TabSpacing { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTabbedFormControlTab : TabPage { }

    /// <summary>How a SplitPanel takes its share of the container.</summary>
    public class SplitPanelSizeInfo
    {
        public SplitPanelSizeMode SizeMode { get; set; } = SplitPanelSizeMode.Auto;
        public Size AbsoluteSize { get; set; }
        public SizeF AutoSizeScale { get; set; }
        public Size SplitterCorrection { get; set; }
        public Size MinimumSize { get; set; }
        public Size MaximumSize { get; set; }
    }

    public class SplitPanel : Panel, ISupportInitialize
    {
        RootRadElement root;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public SplitPanelSizeInfo SizeInfo { get; } = new SplitPanelSizeInfo();
        [Browsable(true)] public override string Text { get => base.Text; set => base.Text = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Lays its SplitPanels out one after another: absolute panels keep their size, the
    /// others share the rest by their auto-size scale.</summary>
    public class RadSplitContainer : Panel, ISupportInitialize
    {
        RootRadElement root;
        Orientation orientation = Orientation.Vertical;
        public RootRadElement RootElement => ElementHost.Root(this, ref root);
        public string ThemeName { get; set; }
        public int SplitterWidth { get; set; } = 4;
        public Orientation Orientation { get => orientation; set { orientation = value; PerformLayout(); } }
        /// <summary>
        /// Only SizeMode, AbsoluteSize and AutoSizeScale affect the layout here. MinimumSize,
        /// MaximumSize and SplitterCorrection are ignored, and the SplitterWidth gap between panels
        /// cannot be dragged. The suite's split container honours those limits and lets users drag
        /// its splitters.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var panels = Controls.OfType<SplitPanel>().Where(p => p.Visible).ToList();
            if (panels.Count == 0) return;
            bool stacked = orientation == Orientation.Horizontal;
            Func<Size, float> along = s => stacked ? s.Height : s.Width;
            float total = along(ClientSize) - SplitterWidth * (panels.Count - 1);
            var auto = panels.Where(p => p.SizeInfo.SizeMode != SplitPanelSizeMode.Absolute).ToList();
            float rest = total - panels.Except(auto).Sum(p => along(p.SizeInfo.AbsoluteSize));
            float weights = auto.Sum(p => Math.Max(0.05f, 1 + (stacked ? p.SizeInfo.AutoSizeScale.Height : p.SizeInfo.AutoSizeScale.Width)));
            int pos = 0;
            foreach (var p in panels)
            {
                float len = p.SizeInfo.SizeMode == SplitPanelSizeMode.Absolute ? along(p.SizeInfo.AbsoluteSize)
                    : rest * Math.Max(0.05f, 1 + (stacked ? p.SizeInfo.AutoSizeScale.Height : p.SizeInfo.AutoSizeScale.Width)) / weights;
                int l = Math.Max(0, (int)len);
                p.Bounds = stacked ? new Rectangle(0, pos, ClientSize.Width, l) : new Rectangle(pos, 0, l, ClientSize.Height);
                pos += l + SplitterWidth;
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Telerik.WinControls
{
    public class RadThemeManager : Component { }
}

namespace Telerik.WinControls.Themes
{
    /// <summary>A theme only names a look; controls keep the standard look.</summary>
    public class RadThemeBase : Component
    {
        public string ThemeName => GetType().Name.Replace("Theme", "");
    }
    public class VisualStudio2012LightTheme : RadThemeBase { }
    public class Office2013DarkTheme : RadThemeBase { }
    public class Office2013LightTheme : RadThemeBase { }
}

namespace Telerik.WinControls.UI
{
    public enum TrackBarRangeMode { SingleThumb, StartFromTheBeginning, Range }

    /// <summary>Slider element: keeps its value within Minimum..Maximum and reports changes.</summary>
    public class RadTrackBarElement : LightVisualElement
    {
        float value;
        public TrackBarRangeMode TrackBarMode { get; set; }
        public Enumerations.TickStyles TickStyle { get; set; }
        public float Minimum { get; set; }
        public float Maximum { get; set; } = 20;
        public int LargeTickFrequency { get; set; }
        public int SmallTickFrequency { get; set; }
        public bool ShowButtons { get; set; }
        public float Value
        {
            get => value;
            set
            {
                var v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == this.value) return;
                this.value = v; ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public event EventHandler ValueChanged;
    }

    public class RadTextBoxControlElement : LightVisualElement
    {
        string text = "";
        public override string Text { get => text; set => text = MaxLength > 0 && value != null && value.Length > MaxLength ? value.Substring(0, MaxLength) : value ?? ""; }
        public int MaxLength { get; set; }
        public HorizontalAlignment TextAlign { get; set; }
        public bool IsReadOnly { get; set; }
    }

    public class RadProgressBarElement : LightVisualElement
    {
        int value1;
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Value1 { get => value1; set => value1 = Math.Max(Minimum, Math.Min(Maximum, value)); }
    }
}
