// Stand-in for the commercial WinForms control suite: enumerations, shapes and marker types that
// IP_Installer names, and the namespaces that its files import without using anything from them.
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

namespace Telerik.WinControls.ChartView { }
namespace Telerik.WinControls.Data { }
namespace Telerik.WinControls.Elements { }
namespace Telerik.WinControls.Export { }
namespace Telerik.WinControls.Layouts { }
namespace Telerik.WinControls.Localization { }
namespace Telerik.WinControls.RenderingDesigners.Core { }
namespace Telerik.WinControls.Styles { }
namespace Telerik.WinControls.TreeView.Extensions { }
namespace Telerik.WinControls.UI.Card { }
namespace Telerik.WinControls.UI.Data { }
namespace Telerik.WinControls.UI.Export { }
namespace Telerik.WinControls.UI.Localization { }
