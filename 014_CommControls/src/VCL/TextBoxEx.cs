using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Comm.Controls.VCL
{
    /// <summary>
    /// 含有边框线功能的文本框：按 BorderRenderStyle 绘制四条边框线，获得焦点时用 ActiveLineColor
    /// </summary>
    public class TextBoxEx : TextBox
    {
        private const int WM_PAINT = 0x000F;
        private const int EM_SETMARGINS = 0x00D3;
        private const int EC_LEFTMARGIN = 0x0001;
        private const int EC_RIGHTMARGIN = 0x0002;

        private TTextBoxBorderRenderStyle borderRenderStyle = new TTextBoxBorderRenderStyle();
        private bool _allowReturn = true;
        private Padding _textMargin = Padding.Empty;

        /// <summary>
        /// 边框样式
        /// </summary>
        [Category("Appearance"), Description("边框样式")]
        public TTextBoxBorderRenderStyle BorderRenderStyle
        {
            get { return borderRenderStyle; }
            set
            {
                borderRenderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 是否允许输入回车换行
        /// </summary>
        [DefaultValue(true), Description("是否允许输入回车换行")]
        public bool AllowReturn
        {
            get { return _allowReturn; }
            set { _allowReturn = value; }
        }

        /// <summary>
        /// 文本与边框之间的左右边距
        /// </summary>
        [Description("文本与边框之间的左右边距")]
        public Padding TextMargin
        {
            get { return _textMargin; }
            set
            {
                _textMargin = value;
                SetTextMargin();
            }
        }

        /// <summary>
        /// 文本长度
        /// </summary>
        public int GetTextLength()
        {
            return TextLength;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SetTextMargin();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!_allowReturn && (e.KeyChar == '\r' || e.KeyChar == '\n'))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                using (Graphics g = CreateGraphics())
                {
                    DrawBorder(g);
                }
            }
        }

        /// <summary>
        /// 绘制边框线
        /// </summary>
        private void DrawBorder(Graphics g)
        {
            if (borderRenderStyle == null || borderRenderStyle.LineWidth <= 0)
            {
                return;
            }
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color color = Focused ? borderRenderStyle.ActiveLineColor : borderRenderStyle.LineColor;
            using (Pen pen = new Pen(color, borderRenderStyle.LineWidth))
            {
                pen.DashStyle = borderRenderStyle.LineDashStyle;
                if (borderRenderStyle.ShowLeftLine)
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                }
                if (borderRenderStyle.ShowTopLine)
                {
                    g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                }
                if (borderRenderStyle.ShowRightLine)
                {
                    g.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom);
                }
                if (borderRenderStyle.ShowBottomLine)
                {
                    g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
                }
            }
        }

        /// <summary>
        /// 设置文本左右边距（Windows 编辑框消息；其他平台的文本框没有此消息）
        /// </summary>
        private void SetTextMargin()
        {
            if (!IsHandleCreated || Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }
            int margins = (_textMargin.Right << 16) | (_textMargin.Left & 0xFFFF);
            SendMessage(Handle, EM_SETMARGINS, (IntPtr)(EC_LEFTMARGIN | EC_RIGHTMARGIN), (IntPtr)margins);
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);
    }
}
