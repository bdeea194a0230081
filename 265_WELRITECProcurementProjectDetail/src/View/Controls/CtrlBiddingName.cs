using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase.Controller;
using WELRITEC.ProcurementProjectDetail.Common;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.ProcurementProjectDetail.View.Controls
{
    /// <summary>
    /// 公告标题页签（Name 为公告 bizId）：点击时以 ReturnName 交出 Name；选中时名称橙色、顶部橙色条、白底。
    /// </summary>
    public class CtrlBiddingName : UserControl
    {
        private readonly Panel pnlTop = new Panel();
        private readonly Label lblName = new Label();

        public delegate void ReturnNameHandle(string name);
        public event ReturnNameHandle ReturnName;

        public CtrlBiddingName()
        {
            Size = new Size(Consts.BiddingInfoTitleDefaultWidth, 40);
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
        }

        public int ControlIndex { get; set; }

        /// <summary>
        /// 00 公告本身，01 变更公告
        /// </summary>
        public string IsChanged { get; set; }

        public NonTenderBulletinInfo BulletinInfo { get; set; }

        /// <summary>
        /// 变更公告页签的变更
        /// </summary>
        public ChangeInfo ChangeInfo { get; set; }

        /// <summary>
        /// 显示全部标题所需的宽度
        /// </summary>
        public int RealWidth
        {
            get { return TextRenderer.MeasureText(lblName.Text, lblName.Font).Width + 22; }
        }

        internal void Init(string biddingName)
        {
            if (string.IsNullOrEmpty(biddingName))
                return;
            FormController.Instance.ControlInvoke(lblName, () => lblName.Text = biddingName);
        }

        internal void SetStyle(bool isSelect)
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
