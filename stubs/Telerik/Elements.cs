// Stand-in for the element tree of the commercial WinForms control suite (Telerik.WinControls):
// property store with local values, element children, visual/light-visual elements, primitives and
// the root element that a control hosts. Written from how IP_Installer calls it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls
{
    [Flags] public enum ValueResetFlags { None = 0, Local = 1, Style = 2, Animation = 4, Binding = 8, All = 15 }
    public enum ElementVisibility { Visible, Hidden, Collapsed }
    public enum GradientStyles { Solid, Linear, Radial, Glass, OfficeGlass, Gel, Vista }
    public enum DisplayStyle { None, Image, Text, ImageAndText }

    /// <summary>Identifies a value kept in a RadObject's property store.</summary>
    public class RadProperty
    {
        public string Name { get; }
        public Type PropertyType { get; }
        public object DefaultValue { get; }
        public RadProperty(string name, Type type, object defaultValue) { Name = name; PropertyType = type; DefaultValue = defaultValue; }
        public override string ToString() => Name;
    }

    public class RadObject : IDisposable
    {
        readonly Dictionary<RadProperty, object> local = new Dictionary<RadProperty, object>();
        public object GetValue(RadProperty p) => local.TryGetValue(p, out var v) ? v : p.DefaultValue;
        public T Get<T>(RadProperty p) => (T)GetValue(p);
        public void SetValue(RadProperty p, object value) { local[p] = value; OnPropertyChanged(p); }
        /// <summary>True when a value was set on this object (not the default).</summary>
        public bool HasLocalValue(RadProperty p) => local.ContainsKey(p);
        public void ResetValue(RadProperty p) => ResetValue(p, ValueResetFlags.All);
        /// <summary>
        /// Only local values are stored, so a reset whose flags include Local or Style drops the
        /// single stored value. The suite keeps local, style, animation and binding values apart
        /// and clears only the sources the flags name.
        /// </summary>
        public void ResetValue(RadProperty p, ValueResetFlags flags)
        {
            if ((flags & (ValueResetFlags.Local | ValueResetFlags.Style)) != 0 && local.Remove(p)) OnPropertyChanged(p);
        }
        protected virtual void OnPropertyChanged(RadProperty p) { }
        public void Dispose() { DisposeManagedResources(); }
        protected virtual void DisposeManagedResources() { }
    }

    public class RadElementCollection : Collection<RadElement>
    {
        readonly RadElement owner;
        public RadElementCollection(RadElement owner) { this.owner = owner; }
        protected override void InsertItem(int index, RadElement item) { item.Parent = owner; base.InsertItem(index, item); }
        protected override void SetItem(int index, RadElement item) { item.Parent = owner; base.SetItem(index, item); }
        protected override void RemoveItem(int index) { this[index].Parent = null; base.RemoveItem(index); }
        public void AddRange(params RadElement[] items) { foreach (var i in items) Add(i); }
    }

    public class RadElement : RadObject
    {
        public static readonly RadProperty VisibilityProperty = new RadProperty("Visibility", typeof(ElementVisibility), ElementVisibility.Visible);
        public static readonly RadProperty EnabledProperty = new RadProperty("Enabled", typeof(bool), true);
        public static readonly RadProperty PaddingProperty = new RadProperty("Padding", typeof(Padding), Padding.Empty);

        public RadElement() { Children = new RadElementCollection(this); CreateChildElements(); }
        protected virtual void CreateChildElements() { }
        protected virtual Type ThemeEffectiveType => GetType();
        public string ThemeRole => ThemeEffectiveType.Name;

        public RadElementCollection Children { get; }
        public RadElement Parent { get; internal set; }
        public string Name { get; set; } = "";
        public string Class { get; set; } = "";
        public object Tag { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool StretchHorizontally { get; set; } = true;
        public bool StretchVertically { get; set; } = true;
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public Padding Margin { get; set; }
        public Point Location { get; set; }
        public Rectangle Bounds { get => new Rectangle(Location, Size); set { Location = value.Location; Size = value.Size; } }
        public ContentAlignment Alignment { get; set; }
        public Rectangle ControlBoundingRectangle => new Rectangle(LocationInControl(), Size);
        public ElementVisibility Visibility { get => Get<ElementVisibility>(VisibilityProperty); set => SetValue(VisibilityProperty, value); }
        public bool Enabled { get => Get<bool>(EnabledProperty); set => SetValue(EnabledProperty, value); }
        public Padding Padding { get => Get<Padding>(PaddingProperty); set => SetValue(PaddingProperty, value); }

        /// <summary>The control whose element tree holds this element, if any.</summary>
        public Control ElementTreeControl
        {
            get { var e = this; while (e.Parent != null) e = e.Parent; return (e as RootRadElement)?.Control; }
        }
        /// <summary>
        /// Element locations are never computed by a layout pass here. They stay at whatever was
        /// assigned (Point.Empty by default), so unplaced elements report the control's origin. The
        /// suite sets them when it arranges the element tree.
        /// </summary>
        Point LocationInControl() { var p = Point.Empty; for (var e = this; e != null; e = e.Parent) p.Offset(e.Location); return p; }
        public Point PointToScreen(Point p)
        {
            var l = LocationInControl(); p.Offset(l);
            var c = ElementTreeControl; return c != null ? c.PointToScreen(p) : p;
        }

        public event EventHandler Click;
        public virtual void PerformClick() => OnClick(EventArgs.Empty);
        protected virtual void OnClick(EventArgs e) => Click?.Invoke(this, e);

        /// <summary>Sets a value on this element's descendants of the given type for the normal state
        /// (""); other states (MouseOver, ...) are never entered by the stand-in, so they are dropped.</summary>
        public void SetThemeValueOverride(RadProperty p, object value, string state, Type childType)
        {
            if (state == "") Apply(this, p, value, childType);
        }
        static void Apply(RadElement e, RadProperty p, object value, Type type)
        {
            // The override becomes a local value, so it replaces any value set earlier and
            // HasLocalValue turns true. In the suite it is a theme setting that a local value
            // still outranks.
            if (type == null || type.IsInstanceOfType(e)) e.SetValue(p, value);
            foreach (var c in e.Children) Apply(c, p, value, type);
        }
    }

    public class VisualElement : RadElement
    {
        public static readonly RadProperty ForeColorProperty = new RadProperty("ForeColor", typeof(Color), Color.Empty);
        public static readonly RadProperty BackColorProperty = new RadProperty("BackColor", typeof(Color), Color.Empty);
        public static readonly RadProperty FontProperty = new RadProperty("Font", typeof(Font), null);
        public Color ForeColor { get => Get<Color>(ForeColorProperty); set => SetValue(ForeColorProperty, value); }
        public Color BackColor { get => Get<Color>(BackColorProperty); set => SetValue(BackColorProperty, value); }
        public Font Font { get => Get<Font>(FontProperty) ?? (Parent as VisualElement)?.Font ?? ElementTreeControl?.Font ?? Control.DefaultFont; set => SetValue(FontProperty, value); } // inherited when not set here
    }

    /// <summary>Top element of a control's tree; the control it belongs to is <see cref="Control"/>.</summary>
    public class RootRadElement : VisualElement
    {
        public RootRadElement() { }
        public RootRadElement(Control control) { Control = control; }
        public Control Control { get; }
        public Rectangle ControlBounds { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public bool EnableBorderHighlight { get; set; }
        public bool ApplyShapeToControl { get; set; }
    }

    public class RadItem : VisualElement
    {
        public static readonly RadProperty TextProperty = new RadProperty("Text", typeof(string), "");
        public virtual string Text { get => Get<string>(TextProperty); set => SetValue(TextProperty, value ?? ""); }
        public string ToolTipText { get; set; }
        public string AccessibleName { get; set; } = "";
        /// <summary>The standard strip item that shows this item in a menu or status strip, if any.</summary>
        protected internal virtual ToolStripItem StripItem => null;
    }

    /// <summary>Items of a menu or strip; every change is mirrored into the standard strip items.</summary>
    public class RadItemCollection : Collection<RadItem>
    {
        readonly ToolStripItemCollection target;
        public RadItemCollection() { }
        internal RadItemCollection(ToolStripItemCollection target) { this.target = target; }
        public void AddRange(params RadItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, RadItem item) { base.InsertItem(index, item); Sync(); }
        protected override void SetItem(int index, RadItem item) { base.SetItem(index, item); Sync(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Sync(); }
        protected override void ClearItems() { base.ClearItems(); Sync(); }
        void Sync()
        {
            if (target == null) return;
            target.Clear();
            foreach (var i in this) if (i.StripItem != null) target.Add(i.StripItem);
        }
    }

    public class ToolTipTextNeededEventArgs : EventArgs
    {
        public ToolTipTextNeededEventArgs(string toolTipText) { ToolTipText = toolTipText; }
        public string ToolTipText { get; set; }
    }
    public delegate void ToolTipTextNeededEventHandler(object sender, ToolTipTextNeededEventArgs e);

    /// <summary>Element tree of a RadControl: finds the element under a point.</summary>
    public class ComponentThemableElementTree
    {
        readonly RadControl owner;
        public ComponentThemableElementTree(RadControl owner) { this.owner = owner; }
        /// <summary>
        /// Every point gives null unless the RadControl overrides ElementAtPoint. The suite
        /// hit-tests the control's element tree.
        /// </summary>
        public RadElement GetElementAtPoint(Point p) => owner.ElementAtPoint(p);
    }

    /// <summary>Base of the suite's own controls that are not built on a standard control.</summary>
    public class RadControl : UserControl
    {
        RootRadElement root;
        public RootRadElement RootElement => root ?? (root = new RootRadElement(this));
        public ComponentThemableElementTree ElementTree => new ComponentThemableElementTree(this);
        public string ThemeName { get; set; }
        public event ToolTipTextNeededEventHandler ToolTipTextNeeded;
        /// <summary>Raises ToolTipTextNeeded for <paramref name="sender"/>; returns the text the handlers chose.</summary>
        protected internal string OnToolTipTextNeeded(object sender, string text)
        {
            var e = new ToolTipTextNeededEventArgs(text); ToolTipTextNeeded?.Invoke(sender, e); return e.ToolTipText;
        }
        /// <summary>The element under a point of the client area; controls with elements override it.</summary>
        protected internal virtual RadElement ElementAtPoint(Point p) => null;
    }
}

namespace Telerik.WinControls.Primitives
{
    public class BasePrimitive : VisualElement
    {
        /// <summary>Colour changes on a primitive of a control's own tree restyle that control.</summary>
        protected override void OnPropertyChanged(RadProperty p)
        {
            // Only the fore colour of non-fill primitives and the back colour of fill primitives
            // reach the control. Fonts, borders, gradients and other element values change nothing
            // on screen, unlike the suite, which paints each element.
            var c = ElementTreeControl;
            if (c == null) return;
            if (p == ForeColorProperty && !(this is FillPrimitive)) c.ForeColor = ForeColor.IsEmpty ? Control.DefaultForeColor : ForeColor;
            else if (p == BackColorProperty && this is FillPrimitive) c.BackColor = BackColor.IsEmpty ? Control.DefaultBackColor : BackColor;
        }
    }
    public class FillPrimitive : BasePrimitive
    {
        public static readonly RadProperty GradientStyleProperty = new RadProperty("GradientStyle", typeof(GradientStyles), GradientStyles.Linear);
    }
    public class BorderPrimitive : BasePrimitive
    {
        public Padding BorderThickness { get; set; }
    }
    public class TextPrimitive : BasePrimitive
    {
        public string Text { get; set; }
    }
    public class ImagePrimitive : BasePrimitive { }
}

namespace Telerik.WinControls.UI
{
    public class LightVisualElement : RadItem
    {
        public static readonly RadProperty DrawFillProperty = new RadProperty("DrawFill", typeof(bool), false);
        public static readonly RadProperty GradientStyleProperty = FillPrimitive.GradientStyleProperty;
        public bool DrawFill { get => Get<bool>(DrawFillProperty); set => SetValue(DrawFillProperty, value); }
        public GradientStyles GradientStyle { get => Get<GradientStyles>(GradientStyleProperty); set => SetValue(GradientStyleProperty, value); }
        public bool TextWrap { get; set; }
        public Image Image { get; set; }
        public ContentAlignment ImageAlignment { get; set; }
        public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public TextImageRelation TextImageRelation { get; set; }
        public DisplayStyle DisplayStyle { get; set; } = DisplayStyle.ImageAndText;
    }

    public class StackLayoutElement : LightVisualElement
    {
        public Orientation Orientation { get; set; }
    }
}
