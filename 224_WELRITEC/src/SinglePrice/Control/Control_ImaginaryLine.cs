/*
 * Draws a light-grey dashed line as a row of 500 hyphens in a label that fills a panel docked to
 * the top of its parent. Two panels docked left and right act as equal blank margins whose width
 * is LineSpace. Constructors set either a given size or 150×9, and one also sets the margin.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 虚线
    /// </summary>
    public class Control_ImaginaryLine : Panel
    {
        /// <summary>
        ///  标签
        /// </summary>
        private readonly Label lblLine = new Label()
        {
            Text = new StringBuilder(500).Insert(0, "-", 500).ToString(),
            Width = 500,
            ForeColor = Color.FromArgb(217, 217, 217),
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter
        };

        /// <summary>
        /// 左空白填充
        /// </summary>
        private readonly Panel pnlLeftSpace = new Panel() { Width = 0, Dock = DockStyle.Left };

        /// <summary>
        /// 右空白填充
        /// </summary>
        private readonly Panel pnlRightSpace = new Panel() { Width = 0, Dock = DockStyle.Right };


        /// <param name="controlSize"></param>
        public Control_ImaginaryLine(Size controlSize)
        {
            InitControl();
            this.Size = controlSize;
        }

        public Control_ImaginaryLine()
        {
            InitControl();
            // A height of 9 pixels leaves room for one row of the hyphen text.
            this.Size = new Size(150, 9);
        }

        /// <param name="spaceWidth"></param>
        public Control_ImaginaryLine(int spaceWidth)
        {
            InitControl();
            this.Size = new Size(150, 9);
            // Setting LineSpace after InitControl works because the margin panels are already
            // added and docked.
            this.LineSpace = spaceWidth;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            this.Controls.Add(this.pnlLeftSpace);
            this.Controls.Add(this.pnlRightSpace);
            this.Controls.Add(this.lblLine);

            this.SizeChanged += new EventHandler(ControlSizeChanged);
            // Docking to the top makes the line stretch across the parent's width, whatever width
            // was set above.
            this.Dock = DockStyle.Top;
        }

        /// <summary>
        /// 虚线间距
        /// </summary>
        public int LineSpace
        {
            get { return this.pnlLeftSpace.Width; }
            // One value sets both margins, e.g. 20 leaves 20 pixels blank on each side. The getter
            // reads only the left panel.
            set { this.pnlLeftSpace.Size = new Size(value, this.pnlLeftSpace.Height); this.pnlRightSpace.Size = new Size(value, this.pnlRightSpace.Height); }
        }

        /// <summary>
        /// 控件大小改变时，保证虚线左右部分的填充
        /// </summary>
        private void ControlSizeChanged(object sender, EventArgs e)
        {
            // Keeps the label as wide as the panel. Only the width changes, and the label keeps
            // its own height.
            lblLine.Size = new Size(this.Size.Width, lblLine.Size.Height);
        }
    }
}
