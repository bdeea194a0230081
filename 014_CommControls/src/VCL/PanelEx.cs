/*
 * Extends the WinForms Panel to draw up to four straight border lines along the edges of its
 * client area. The line color, width, dash style and the edges to draw are all read from one
 * TBorderRenderStyle object. OnPaint draws the chosen edges with a single pen and only afterwards
 * calls the base, so Paint handlers draw on top of the lines.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Comm.Controls.VCL
{
    /// <summary>
    /// 含有边框功能的panel
    /// </summary>
    public class PanelEx : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Created here so OnPaint has a style to read before any caller assigns one; OnPaint reads
        /// it on every paint.
        /// </summary>
        private TBorderRenderStyle borderRenderStyle = new TBorderRenderStyle();

        #region 构造函数

        public PanelEx()
        {
            InitializeComponent();
            // UserPaint routes drawing through OnPaint, ResizeRedraw repaints the whole client
            // area on every resize so the edge lines follow the new size, and the double-buffer
            // flags draw off screen to avoid flicker.
            this.SetStyle(ControlStyles.UserPaint |
                           ControlStyles.ResizeRedraw |
                           ControlStyles.SupportsTransparentBackColor |
                           ControlStyles.AllPaintingInWmPaint |
                           ControlStyles.DoubleBuffer |
                           ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion

        #region 重写绘图时间

        /// <summary>
        /// 绘图事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Skips all drawing when the area to repaint is empty.
            if (e.ClipRectangle.Width > 0 && e.ClipRectangle.Height > 0)
            {
                Rectangle r = this.ClientRectangle;
                if (r.Width > 0 && r.Height > 0)
                {

                    using (Pen pen = new Pen(borderRenderStyle.LineColor, borderRenderStyle.LineWidth))
                    {
                        pen.DashStyle = borderRenderStyle.LineDashStyle;
                        if (borderRenderStyle.ShowLeftLine)
                        {
                            e.Graphics.DrawLine(pen, r.Location, new Point(r.Left, r.Bottom));
                        }
                        if (borderRenderStyle.ShowTopLine)
                        {
                            e.Graphics.DrawLine(pen, r.Location, new Point(r.Right, r.Top));
                        }
                        if (borderRenderStyle.ShowRightLine)
                        {
                            // ClientRectangle.Right and Bottom are one past the last pixel, so the
                            // right and bottom lines use Right - 1 and Bottom - 1; with a width of
                            // 100 the right line lands on x = 99, inside the panel.
                            e.Graphics.DrawLine(pen, new Point(r.Right - 1, r.Top), new Point(r.Right - 1, r.Bottom));
                        }
                        if (borderRenderStyle.ShowBottomLine)
                        {
                            e.Graphics.DrawLine(pen, new Point(r.Left, r.Bottom - 1), new Point(r.Right, r.Bottom - 1));
                        }

                    }
                }
            }
            base.OnPaint(e);
        }

        #endregion

        #region public-properties


        /// <summary>
        /// 边框样式
        /// </summary>
        [DefaultValue(null)]
        [Category("Appearance"), Description("边框样式")]
        public virtual TBorderRenderStyle BorderRenderStyle
        {
            get
            {
                return this.borderRenderStyle;
            }
            set
            {
                // Only stores the reference; nothing is invalidated here, so the new style appears
                // at the next repaint.
                this.borderRenderStyle = value;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;


        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PanelEx
            // 
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
