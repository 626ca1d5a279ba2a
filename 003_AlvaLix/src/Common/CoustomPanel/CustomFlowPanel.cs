/*
 * A WinForms panel that hands all child layout to the shared CompactFlow.Instance engine. As an
 * extender provider, it offers its extra properties only to controls whose direct parent is this
 * panel.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace AlvaLix.Common.CoustomPanel
{
    public class CustomFlowPanel : Panel, IExtenderProvider
    {
        public CustomFlowPanel() : base()
        {
        }

        public override LayoutEngine LayoutEngine
        {
            get
            {
                return CompactFlow.Instance;
            }
        }

        #region IExtenderProvider
        public bool CanExtend(Object extendee)
        {
            var item = extendee as Control;
            return item != null && item.Parent == this;
        }
        #endregion
    }
}
