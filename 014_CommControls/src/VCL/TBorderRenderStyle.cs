using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Comm.Controls.VCL
{
    /// <summary>
    /// 边框样式：PanelEx 等控件按此绘制四条边框线
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TBorderRenderStyle
    {
        private Color _lineColor = Color.Black;
        private float _lineWidth = 1F;
        private DashStyle _lineDashStyle = DashStyle.Solid;
        private bool _showLeftLine = true;
        private bool _showTopLine = true;
        private bool _showRightLine = true;
        private bool _showBottomLine = true;

        /// <summary>
        /// 边框线颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Black"), Description("边框线颜色")]
        public Color LineColor
        {
            get { return _lineColor; }
            set { _lineColor = value; }
        }

        /// <summary>
        /// 边框线宽度
        /// </summary>
        [Description("边框线宽度")]
        public float LineWidth
        {
            get { return _lineWidth; }
            set { _lineWidth = value; }
        }

        /// <summary>
        /// 边框线样式
        /// </summary>
        [DefaultValue(DashStyle.Solid), Description("边框线样式")]
        public DashStyle LineDashStyle
        {
            get { return _lineDashStyle; }
            set { _lineDashStyle = value; }
        }

        /// <summary>
        /// 是否显示左边框
        /// </summary>
        [DefaultValue(true), Description("是否显示左边框")]
        public bool ShowLeftLine
        {
            get { return _showLeftLine; }
            set { _showLeftLine = value; }
        }

        /// <summary>
        /// 是否显示上边框
        /// </summary>
        [DefaultValue(true), Description("是否显示上边框")]
        public bool ShowTopLine
        {
            get { return _showTopLine; }
            set { _showTopLine = value; }
        }

        /// <summary>
        /// 是否显示右边框
        /// </summary>
        [DefaultValue(true), Description("是否显示右边框")]
        public bool ShowRightLine
        {
            get { return _showRightLine; }
            set { _showRightLine = value; }
        }

        /// <summary>
        /// 是否显示下边框
        /// </summary>
        [DefaultValue(true), Description("是否显示下边框")]
        public bool ShowBottomLine
        {
            get { return _showBottomLine; }
            set { _showBottomLine = value; }
        }
    }

    /// <summary>
    /// 文本框边框样式：获得焦点时边框线用 ActiveLineColor 绘制
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TTextBoxBorderRenderStyle : TBorderRenderStyle
    {
        private Color _activeLineColor = Color.Black;

        /// <summary>
        /// 获得焦点时的边框线颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Black"), Description("获得焦点时的边框线颜色")]
        public Color ActiveLineColor
        {
            get { return _activeLineColor; }
            set { _activeLineColor = value; }
        }
    }
}
