using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;

namespace WELRITEC.BidWinNotice.View.Controls
{
    /// <summary>
    /// 中标通知书标题页签：一份通知书（Name 为通知书ID），点击时以 ReturnName 交出ID，
    /// 鼠标停留时以 ShowFullName 交出完整标题；选中时名称橙色、顶部有橙色条、白底。
    /// </summary>
    public class CtrlBiddingName : UserControl
    {
        private readonly Panel pnlTop = new Panel();
        private readonly Label lblName = new Label();

        public delegate void ReturnNameHandle(string name);
        public event ReturnNameHandle ReturnName;

        public delegate void ShowFullNameHandle(string name);
        public event ShowFullNameHandle ShowFullName;

        public CtrlBiddingName()
        {
            Size = new Size(200, 40);
            BackColor = Color.FromArgb(237, 242, 246);
            Cursor = Cursors.Hand;
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Height = 3;
            pnlTop.BackColor = Color.FromArgb(255, 102, 0);
            pnlTop.Visible = false;
            lblName.AutoEllipsis = true;
            lblName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblName.ForeColor = Color.FromArgb(51, 51, 51);
            lblName.Location = new Point(11, 12);
            lblName.Size = new Size(Width - 22, 20);
            lblName.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            Controls.Add(lblName);
            Controls.Add(pnlTop);
            MouseClick += OnTitleClick;
            lblName.MouseClick += OnTitleClick;
            lblName.MouseHover += (s, e) => ShowFullName?.Invoke(lblName.Text);
        }

        public void Init(string biddingName)
        {
            if (string.IsNullOrEmpty(biddingName))
            {
                return;
            }
            FormController.Instance.ControlInvoke(lblName, () =>
            {
                lblName.Text = biddingName;
            });
        }

        public void SetStyle(bool isSelect)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                lblName.ForeColor = isSelect ? Color.FromArgb(255, 102, 0) : Color.FromArgb(51, 51, 51);
                pnlTop.Visible = isSelect;
                BackColor = isSelect ? Color.White : Color.FromArgb(237, 242, 246);
            });
        }

        private void OnTitleClick(object sender, MouseEventArgs e)
        {
            ReturnName?.Invoke(Name);
        }
    }
}
