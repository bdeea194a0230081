/*
 * Draws a light grey dashed separator: a label holding 500 dashes fills a top-docked panel, with a
 * spacer panel docked on each side to inset the line. LineSpace gives both spacers the same width
 * and reads the left one back. The constructors differ only in their starting size, which is 150
 * by 9 unless a size is passed, and in whether an inset is set.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WELRITEC.SinglePrice.Control
{
    /// <summary>
    /// 四川建设工程造价构成组件隐形边线控件
    /// </summary>
    public class Control_ImaginaryLine : Panel
    {
        private readonly Label lblLine = new Label
        {
            Text = new StringBuilder(500).Insert(0, "-", 500).ToString(),
            Width = 500,
            ForeColor = Color.FromArgb(217, 217, 217),
            Dock = DockStyle.Fill,
            TextAlign = ContentAlignment.MiddleCenter
        };

        /// <summary>
        /// 线左右空白
        /// </summary>
        public int LineSpace
        {
            get { return pnlLeftSpace.Width; }
            set
            {
                // Only widths change and heights are kept, so a LineSpace of 10 leaves 10 pixels
                // blank at each end.
                pnlLeftSpace.Size = new Size(value, pnlLeftSpace.Height);
                pnlRightSpace.Size = new Size(value, pnlRightSpace.Height);
            }
        }

        private readonly Panel pnlLeftSpace = new Panel { Width = 0, Dock = DockStyle.Left };
        private readonly Panel pnlRightSpace = new Panel { Width = 0, Dock = DockStyle.Right };

        public Control_ImaginaryLine(Size controlSize)
        {
            InitControl();
            Size = controlSize;
        }

        public Control_ImaginaryLine()
        {
            InitControl();
            Size = new Size(150, 9);
        }

        public Control_ImaginaryLine(int spaceWidth)
        {
            InitControl();
            Size = new Size(150, 9);
            LineSpace = spaceWidth;
        }

        private void InitControl()
        {
            Controls.Add(pnlLeftSpace);
            Controls.Add(pnlRightSpace);
            Controls.Add(lblLine);
            SizeChanged += ControlSizeChanged;
            // Docking to the top makes the control stretch to its parent's width, whatever width
            // the constructor set.
            Dock = DockStyle.Top;
        }

        private void ControlSizeChanged(object sender, EventArgs e)
        {
            // Keeps the label as wide as the control while keeping its height.
            lblLine.Size = new Size(Size.Width,lblLine.Size.Height);
        }
    }
}
