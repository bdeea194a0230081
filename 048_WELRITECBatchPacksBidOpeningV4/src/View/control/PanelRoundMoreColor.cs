using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;

namespace WELRITEC.BatchPacksBidOpeningV4.View.control
{
    /// <summary>
    /// The rounded card of the sign and finish blocks: 014's rounded panel with a title band of its
    /// own colour across the top. Declared by no part; written from the designers that place it
    /// (TopBackColor, TopHeight).
    /// </summary>
    public class PanelRoundMoreColor : PanelRound
    {
        private Color _topBackColor = Color.Transparent;
        private int _topHeight;

        public Color TopBackColor
        {
            get { return _topBackColor; }
            set { _topBackColor = value; Invalidate(); }
        }

        public int TopHeight
        {
            get { return _topHeight; }
            set { _topHeight = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_topHeight > 0)
            {
                using (SolidBrush brush = new SolidBrush(_topBackColor))
                {
                    e.Graphics.FillRectangle(brush, RoundPadding.Left, RoundPadding.Top, ClientSize.Width - RoundPadding.Horizontal, _topHeight);
                }
            }
            base.OnPaint(e);
        }
    }
}
