// Stand-in for DevExpress.Utils.Drawing and DevExpress.LookAndFeel (the control suite can't be had): the drawing
// cache, painters and element infos that 140's grid-header drawing names, and the skin name of a scroll bar's
// look and feel. Only the members 140 uses.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// The graphics that a custom draw paints on.
    /// </summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }
    }

    public class ObjectInfoArgs
    {
        public Rectangle Bounds { get; set; }
    }

    /// <summary>
    /// Paints one element of a control (a header's sort or filter glyph); the plain painter draws nothing.
    /// </summary>
    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e)
        {
        }

        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e)
        {
            painter?.DrawObject(e);
        }
    }

    public class DrawElementInfo
    {
        public bool Visible { get; set; } = true;
        public ObjectPainter ElementPainter { get; set; }
        public ObjectInfoArgs ElementInfo { get; set; }
    }

    public class DrawElementInfoCollection : List<DrawElementInfo>
    {
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
    }
}
