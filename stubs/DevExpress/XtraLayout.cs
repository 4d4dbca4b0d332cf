// Sustituto de DevExpress.XtraLayout y DevExpress.XtraTab (no disponibles): LayoutControl es un
// Panel con ítems por nombre; ocultar un ítem oculta su control.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControlItem
    {
        LayoutVisibility vis;
        public string Name { get; set; }
        public string Text { get; set; }
        public Control Control { get; set; }
        public LayoutVisibility Visibility { get => vis; set { vis = value; if (Control != null) Control.Visible = value != LayoutVisibility.Never; } }
    }

    public class LayoutItemCollection : List<LayoutControlItem>
    {
        public LayoutControlItem FindByName(string name) => this.FirstOrDefault(i => i.Name == name);
    }

    public class LayoutControl : Panel
    {
        /// <summary>
        /// Items here is a plain list that places nothing on the panel, unlike DevExpress, where
        /// items lay out controls.
        /// </summary>
        public LayoutItemCollection Items { get; } = new LayoutItemCollection();
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }
}
