using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BatchPacksBidOpeningV4.View.control
{
    /// <summary>
    /// A tab of the sign, decrypt and finish pages ("未解密 3", "已解密 0" ...): its title, the
    /// number of blocks under it, and a mark while it is the selected one. A click raises
    /// ButtonClick. Declared by no part; written from the designers and pages that place it.
    /// </summary>
    public class CtrlNavigate : UserControl
    {
        public delegate void ButtonClickHandle(object sender, EventArgs e);

        public event ButtonClickHandle ButtonClick;

        private string _titleText = "";
        private string _totalNumber = "0";
        private bool _isSelected;
        private ModeEnum _styleMode;

        public CtrlNavigate()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(242, 243, 248);
        }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value ?? ""; Invalidate(); }
        }

        public string TotalNumber
        {
            get { return _totalNumber; }
            set { _totalNumber = value ?? ""; Invalidate(); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; Invalidate(); }
        }

        /// <summary>
        /// UnderLine marks the selected tab with a line under it; NoHaveLine only colours its text.
        /// </summary>
        public ModeEnum StyleMode
        {
            get { return _styleMode; }
            set { _styleMode = value; Invalidate(); }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ButtonClick != null)
            {
                ButtonClick(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color color = _isSelected ? Color.FromArgb(18, 67, 133) : Color.FromArgb(51, 51, 51);
            TextRenderer.DrawText(e.Graphics, _titleText + " " + _totalNumber, Font, ClientRectangle, color,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            if (_isSelected && _styleMode == ModeEnum.UnderLine)
            {
                using (SolidBrush brush = new SolidBrush(color))
                {
                    e.Graphics.FillRectangle(brush, 0, Height - 3, Width, 3);
                }
            }
        }
    }
}
