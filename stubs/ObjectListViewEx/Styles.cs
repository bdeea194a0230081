// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: the style
// objects that the designers create and set, written from their callers.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 表头一种状态（普通、热点、按下）的样式
    /// </summary>
    public class HeaderStateStyle
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color FrameColor { get; set; }
        public float FrameWidth { get; set; }
        public Color LineColor { get; set; }
        public float LineWidth { get; set; }
        public bool ShowTopLine { get; set; } = true;
        public bool ShowBottomLine { get; set; } = true;
        public bool ShowLeftLine { get; set; } = true;
        public bool ShowRightLine { get; set; } = true;
    }

    /// <summary>
    /// 表头样式
    /// </summary>
    public class HeaderFormatStyle : Component
    {
        public HeaderStateStyle Normal { get; set; } = new HeaderStateStyle();
        public HeaderStateStyle Hot { get; set; } = new HeaderStateStyle();
        public HeaderStateStyle Pressed { get; set; } = new HeaderStateStyle();

        /// <summary>三种状态用同一字体</summary>
        public void SetFont(Font font)
        {
            this.Normal.Font = font;
            this.Hot.Font = font;
            this.Pressed.Font = font;
        }

        /// <summary>三种状态用同一前景色</summary>
        public void SetForeColor(Color color)
        {
            this.Normal.ForeColor = color;
            this.Hot.ForeColor = color;
            this.Pressed.ForeColor = color;
        }

        /// <summary>三种状态用同一背景色</summary>
        public void SetBackColor(Color color)
        {
            this.Normal.BackColor = color;
            this.Hot.BackColor = color;
            this.Pressed.BackColor = color;
        }
    }

    /// <summary>
    /// 单元格样式
    /// </summary>
    public class CellStyle
    {
        public Font Font { get; set; }
        public FontStyle FontStyle { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
    }

    /// <summary>
    /// 鼠标所在行的样式
    /// </summary>
    public class HotItemStyle : Component
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color LineColor { get; set; }
        public float LineWidth { get; set; }
        public bool ShowTopLine { get; set; } = true;
        public bool ShowBottomLine { get; set; } = true;
    }

    /// <summary>
    /// 超链接单元格的样式
    /// </summary>
    public class HyperlinkStyle : Component
    {
        public CellStyle Normal { get; set; } = new CellStyle();
        public CellStyle Over { get; set; } = new CellStyle();
        public CellStyle Visited { get; set; } = new CellStyle();
        public Cursor OverCursor { get; set; } = Cursors.Hand;
    }

    /// <summary>
    /// 自绘时单元格的网格线
    /// </summary>
    public class TGridLineStyle
    {
        public bool HasTopLine { get; set; }
        public bool HasBottomLine { get; set; }
        public bool HasLeftLine { get; set; }
        public bool HasRightLine { get; set; }
        public Color LineColor { get; set; } = Color.LightGray;
        public DashStyle LineDashStyle { get; set; } = DashStyle.Solid;

        /// <summary>在单元格边上画所设的线</summary>
        public void Draw(Graphics g, Rectangle r)
        {
            if (!(this.HasTopLine || this.HasBottomLine || this.HasLeftLine || this.HasRightLine))
                return;
            using (Pen pen = new Pen(this.LineColor) { DashStyle = this.LineDashStyle })
            {
                if (this.HasTopLine) g.DrawLine(pen, r.Left, r.Top, r.Right - 1, r.Top);
                if (this.HasBottomLine) g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                if (this.HasLeftLine) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom - 1);
                if (this.HasRightLine) g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            }
        }
    }
}
