using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateMaker.Controls
{
    /// <summary>
    /// 圆角按钮：背景色填充的圆角矩形（_Radius）上居中显示标题（_Title，_ForeColor）；单击引发 Click_Event
    /// </summary>
    public class RoundPanelUserControl : UserControl
    {
        /// <summary>
        /// 单击按钮
        /// </summary>
        public event MouseEventHandler Click_Event;

        public RoundPanelUserControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public RoundPanelUserControl(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string _Title
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        /// <summary>
        /// 标题颜色
        /// </summary>
        public Color _ForeColor
        {
            get { return ForeColor; }
            set { ForeColor = value; Invalidate(); }
        }

        /// <summary>
        /// 圆角半径
        /// </summary>
        public int _Radius { get; set; } = 5;

        /// <summary>
        /// 圆角半径（窗体设计器写入的名称）
        /// </summary>
        public byte _setRoundRadius
        {
            get { return (byte)_Radius; }
            set { _Radius = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Parent != null)
                e.Graphics.Clear(Parent.BackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle rect = new Rectangle(0, 0, Width - 1, Height - 1);
            int d = Math.Max(1, Math.Min(_Radius * 2, Math.Min(rect.Width, rect.Height)));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(rect.X, rect.Y, d, d, 180, 90);
                path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
                path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
                path.CloseFigure();
                using (SolidBrush brush = new SolidBrush(Enabled ? BackColor : Color.DarkGray))
                    e.Graphics.FillPath(brush, path);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (Enabled && Click_Event != null)
                Click_Event(this, e);
        }
    }
}
