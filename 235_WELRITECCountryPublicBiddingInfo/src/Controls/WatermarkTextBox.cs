/*
 * Draws grey placeholder text over an empty TextBox. WndProc lets the base control paint first;
 * then, on each WM_PAINT message, it calls WmPaint. WmPaint draws the Watermark string on top of
 * the client area, using WatermarkFont and WatermarkForeColor, only while Text is empty and
 * Watermark is non-empty. The three watermark properties are exposed to the designer under the
 * ControlEx category.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Controls
{
    /// <summary>
    /// 纯文本框中有水印文字
    /// </summary>
    public class WatermarkTextBox : TextBox
    {
        /// <summary>
        /// Default placeholder text; setting it to null or empty turns drawing off, because WmPaint
        /// checks IsNullOrEmpty.
        /// </summary>
        private string _watermark = "水印";
        private Color _watermarkForeColor = Color.Silver;
        /// <summary>
        /// Null means fall back to the control's Font; the constructor fills it with the Font the
        /// control has at construction time.
        /// </summary>
        private Font _watermarkFont;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 水印文字
        /// </summary>
        [Category("ControlEx")]
        [Browsable(true)]
        [Description("水印文字")]
        [DefaultValue("水印")]
        public string Watermark
        {
            get
            {
                return _watermark;
            }
            set
            {
                _watermark = value;
            }
        }

        /// <summary>
        /// 水印文字前景色
        /// </summary>
        [Category("ControlEx")]
        [Browsable(true)]
        [Description("水印文字前景色")]
        [DefaultValue(typeof(Color), "Silver")]
        public Color WatermarkForeColor
        {
            get
            {
                return _watermarkForeColor;
            }
            set
            {
                _watermarkForeColor = value;
            }
        }

        /// <summary>
        /// 水印文字字体
        /// </summary>
        [Category("ControlEx")]
        [Browsable(true)]
        [Description("水印文字字体")]
        [DefaultValue(null)]
        public Font WatermarkFont
        {
            get
            {
                // Falls back to the current Font when no watermark font is stored, so assigning
                // null makes the watermark follow later Font changes.
                if (_watermarkFont == null)
                {
                    return Font;
                }
                return _watermarkFont;
            }
            set
            {
                _watermarkFont = value;
            }
        }


        public WatermarkTextBox()
        {
            InitializeComponent();
            // Captures the Font at this moment, so a later change to Font does not change the
            // watermark font unless WatermarkFont is reset to null.
            _watermarkFont = Font;
            // With AutoSize off, the control's height can be set freely instead of being fitted to
            // the font.
            AutoSize = false;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Base painting must run first so that the watermark is drawn on top of the normal
            // text box content instead of being painted over.
            base.WndProc(ref m);
            if (m.Msg == 0x000F)  //m.Msg = 15 表示WM_PAINT消息
            {
                WmPaint(ref m);
            }
        }

        /// <summary>
        /// 控制绘图
        /// </summary>
        /// <param name="m"></param>
        private void WmPaint(ref System.Windows.Forms.Message m)
        {
            Rectangle r = new Rectangle(0, 0, Width, Height);
            // The Graphics object is taken straight from the window handle and disposed by using,
            // since this drawing happens outside an OnPaint event.
            using (Graphics g = Graphics.FromHwnd(Handle))
            {
                // Drawn whenever Text is empty, including while the box has focus; once a
                // character is typed, the next paint leaves it out.
                if (Text.Length == 0 && !string.IsNullOrEmpty(_watermark))
                {
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;
                    // For right-to-left layout the text is right-aligned and laid out right to
                    // left. Otherwise it is left-aligned. In both cases it is vertically centred
                    // and cut with an ellipsis if too long.
                    if (RightToLeft == RightToLeft.Yes)
                    {
                        flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;
                    }
                    TextRenderer.DrawText(g, _watermark, WatermarkFont, ClientRectangle, _watermarkForeColor, flags);
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only when it was created and disposal is explicit,
            // then lets the base TextBox release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // WatermarkTextBox
            // 
            this.Name = "WatermarkTextBox";
            this.Size = new System.Drawing.Size(433, 203);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
