/*
 * A text box that draws a hint string over its own client area while it is empty and unfocused.
 * Each window message goes to the base control first; on a paint message (0x000F) a second pass
 * draws the hint on top of what the base painted. The hint text, colour and font are settable
 * properties, and the font falls back to the control's Font.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ExpertLib.Views.controls
{
    /// <summary>
    /// 带背景提示的文本框
    /// </summary>
    public partial class WatermarkTextBox : TextBox
    {

        private string _watermark = "水印";
        /// <summary>
        /// 水印文字
        /// </summary>
        [DefaultValue("水印")]
        [Category("ControlEx")]
        [Browsable(true)]
        [Description("水印文字")]
        public string Watermark
        {
            get { return _watermark; }
            set { _watermark = value; }
        }


        private Color _watermarkForeColor = Color.Silver;
        /// <summary>
        /// 水印文字前景色
        /// </summary>
        [Category("ControlEx")]
        [DefaultValue(typeof(Color), "Silver")]
        [Description("水印文字前景色")]
        [Browsable(true)]
        public Color WatermarkForeColor
        {
            get { return _watermarkForeColor; }
            set { _watermarkForeColor = value; }
        }

        private Font _watermarkFont;
        /// <summary>
        /// 水印文字字体
        /// </summary>
        [DefaultValue(null)]
        [Category("ControlEx")]
        [Browsable(true)]
        [Description("水印文字字体")]
        public Font WatermarkFont
        {
            get
            {
                // A null font makes the hint follow the control's current Font.
                if (_watermarkFont == null)
                    return this.Font;
                else
                    return _watermarkFont;
            }
            set { _watermarkFont = value; }
        }

        public WatermarkTextBox()
        {
            InitializeComponent();
            // The Font is captured here, so later Font changes do not reach the hint unless
            // WatermarkFont is set to null.
            _watermarkFont = this.Font;
            // Lets the height be set freely rather than fitted to one line of text.
            this.AutoSize = false;
        }
        /// <summary>
        /// 重载WndProc
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base paints first, so the hint drawn afterwards is not painted over.
            base.WndProc(ref m);
            if (m.Msg == 0x000F) WmPaint(ref m);
        }
        /// <summary>
        /// 显示文本框水印
        /// </summary>
        /// <param name="m"></param>
        private void WmPaint(ref Message m)
        {
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {
                // The hint disappears as soon as the box has text or gains focus.
                if (this.Text.Length == 0 && !string.IsNullOrEmpty(_watermark) && !this.Focused)
                {
                    // Long hints are cut with an ellipsis and centred vertically in the client
                    // rectangle.
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                    if (this.RightToLeft == RightToLeft.Yes)
                    {
                        // Right-to-left layouts align the hint to the right edge.
                        flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
                    }
                    TextRenderer.DrawText(g, _watermark, WatermarkFont, this.ClientRectangle, _watermarkForeColor, flags);
                }
            }
        }

      
    }
}
