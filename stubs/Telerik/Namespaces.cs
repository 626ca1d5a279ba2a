// Stand-in for the commercial WinForms control suite: enumerations, shapes and marker types that
// IP_Installer names, and the namespaces that its files import without using anything from them (a namespace
// reaches other assemblies only with a type in it, hence the internal markers).
namespace Telerik.WinControls.Enumerations
{
    public enum TickStyles { None, TopLeft, BottomRight, Both }
    public enum ToggleState { Off, On, Indeterminate }
}

namespace Telerik.WinControls.UI.Docking
{
    public enum SplitPanelSizeMode { Auto, Absolute, Relative, Fill }
}

namespace Telerik.WinControls
{
    /// <summary>Shapes only change a control's outline in the suite; here they are kept as settings.</summary>
    public class ElementShape : System.ComponentModel.Component { }
    public class ChamferedRectShape : ElementShape { }
}
namespace Telerik.WinControls.UI { public class TabOffice12Shape : Telerik.WinControls.ElementShape { } public class RadTreeNode { } }
namespace Telerik.WinControls.OldShapeEditor { public class CustomShape : Telerik.WinControls.ElementShape { } }
namespace Telerik.WinControls.Tests { public class DonutShape : Telerik.WinControls.ElementShape { } }
namespace Telerik.WinControls.Interfaces { public interface IAdaptiveItemContainer { } }

namespace Telerik.WinControls.ChartView { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Data { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Elements { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Export { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Layouts { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Localization { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.RenderingDesigners.Core { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Styles { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.TreeView.Extensions { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Card { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Data { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Export { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Localization { internal static class NamespaceMarker { } }
