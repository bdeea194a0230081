/*
 * Turns the left picture box into a drag handle that moves the whole control inside its parent,
 * with Delete and Edit buttons on the tool strip beside it. Mouse down arms a flag and records the
 * screen cursor, each mouse move shifts Location by the cursor delta and clamps it to the parent,
 * and mouse up disarms it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateMakerNew.Controls
{
    public partial class CtrlEditDataItem : UserControl
    {
        /// <summary>
        /// Screen positions from Cursor.Position rather than MouseEventArgs, so the delta stays
        /// correct even though the handle moves along with the control.
        /// </summary>
        private Point _oldPoint = new Point();
        private Point _newPoint = new Point();
        private bool _isNeedMove = false;

        public bool IsShowEditMenu
        {
            get { return tsEdit.Visible; }
            set { tsEdit.Visible = value; }
        }

        public CtrlEditDataItem()
        {
            InitializeComponent();
        }
        #region 绑定事件
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Cursor = System.Windows.Forms.Cursors.SizeAll;
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            _isNeedMove = false;
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            _isNeedMove = true;
            _oldPoint = Cursor.Position;
        }
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isNeedMove == true)
            {
                _newPoint = Cursor.Position;
                // Example: old (100,100) and new (105,98) move the control 5 right and 2 up. Right
                // is checked before left and top before bottom, so a control wider than its parent
                // ends at Left 0, and one taller ends flush with the bottom.
                this.Location = new System.Drawing.Point(this.Location.X + (_newPoint.X - _oldPoint.X), this.Location.Y + (_newPoint.Y - _oldPoint.Y));
                if (this.Parent != null)
                {
                    System.Windows.Forms.Control control = this.Parent;
                    //修正右边
                    if (this.Right > control.Width)
                        this.Left = control.Width - this.Width;
                    //修正左边
                    if (this.Left < 0) this.Left = 0;
                    //修正上边
                    if (this.Top < 0) this.Top = 0;
                    //修正底部
                    if (this.Bottom > control.Height) this.Top = control.Height - this.Height;

                }
                _oldPoint = _newPoint;
            }
        }
        #endregion
    }
}
