// Stand-in for DevExpress.XtraBars (the control suite can't be had): the ribbon pages, categories and bar items
// 132 renames by Name, as plain components.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A command of a bar or ribbon: its Caption is the button text, SuperTip its tooltip.
    /// </summary>
    public class BarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPageCollection : Collection<RibbonPage>
    {
    }

    /// <summary>
    /// A contextual group of tabs (its pages show only while its object is selected).
    /// </summary>
    public class RibbonPageCategory : Component
    {
        private readonly RibbonPageCollection _pages = new RibbonPageCollection();

        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageCollection Pages { get { return _pages; } }
    }

    public class RibbonPageCategoryCollection : Collection<RibbonPageCategory>
    {
    }

    public class RibbonBarItems : Collection<BarItem>
    {
    }
}

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// 132 imports this namespace and uses nothing of it; the dock panel is the namespace's own control.
    /// </summary>
    public class DockPanel : Panel
    {
    }
}
