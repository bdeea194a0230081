using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.InventService.Model;

namespace WELRITEC.HomePage.View.Controls
{
    /// <summary>
    /// 首页邀请函列表的一项（CtrlInventList）：邀请函标题、招标人、投标截止时间和“查看详情”。
    /// 点击标题或“查看详情”进入项目。
    /// </summary>
    public class CtrlInventItem : UserControl
    {
        public delegate void EnterBiddingDetailsHandle(InventsInfo invent);

        public event EnterBiddingDetailsHandle EnterBiddingDetails;

        public int Index { get; set; }

        public InventsInfo invent = null;

        private Label lblTitle;
        private Label lblBuyersName;
        private Label lblEndTime;
        private LabelRound btnLook;

        public CtrlInventItem()
        {
            this.lblTitle = new Label { Name = "lblTitle", AutoEllipsis = true, Cursor = Cursors.Hand, Location = new Point(14, 8), Size = new Size(560, 22),
                Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(51, 51, 51) };
            this.lblBuyersName = new Label { Name = "lblBuyersName", AutoSize = true, Location = new Point(14, 40),
                Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(102, 102, 102) };
            this.lblEndTime = new Label { Name = "lblEndTime", AutoSize = true, Location = new Point(320, 40),
                Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel), ForeColor = Color.FromArgb(102, 102, 102) };
            this.btnLook = new LabelRound { Name = "btnLook", Text = "查看详情", Cursor = Cursors.Hand, Size = new Size(74, 22), Location = new Point(600, 24),
                Anchor = AnchorStyles.Top | AnchorStyles.Right, TextAlign = ContentAlignment.MiddleCenter, ForeColor = Color.White, BackColor = Color.FromArgb(0, 153, 255),
                Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel) };
            this.lblTitle.Click += new EventHandler(this.btnLook_Click);
            this.btnLook.Click += new EventHandler(this.btnLook_Click);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.lblBuyersName, this.lblEndTime, this.btnLook });
            this.BackColor = Color.White;
            this.Size = new Size(690, 70);
        }

        internal void Init()
        {
            // The invitation must be assigned before Init.
            if (invent != null)
            {
                lblTitle.Text = string.IsNullOrEmpty(invent.Title) ? invent.TenderName : invent.Title;
                lblBuyersName.Text = "招标人：" + invent.ProjectBuyersName;
                DateTime dtEnd;
                lblEndTime.Text = DateTime.TryParse(invent.SubmitEndTime, out dtEnd) ? "投标截止时间：" + dtEnd.ToString("yyyy-MM-dd HH:mm") : "";
            }
        }

        private void btnLook_Click(object sender, EventArgs e)
        {
            if (EnterBiddingDetails != null && invent != null)
            {
                EnterBiddingDetails(invent);
            }
        }
    }
}
