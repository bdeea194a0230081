using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BiddingInfoService.Model;

namespace WELRITEC.BiddingInfo
{
    /// <summary>
    /// 相关公告列表的一行：公告名称（Tag 为公告）与发布时间，点击名称打开该公告
    /// </summary>
    public class CtrlRelationBul : UserControl
    {
        /// <summary>
        /// 点击公告名称，sender 为名称标签，其 Tag 为公告
        /// </summary>
        public event EventHandler lblBulNameClick;

        private Label lblBulName;
        private Label lblTime;

        public CtrlRelationBul(Bulletin bulletin)
        {
            lblBulName = new Label();
            lblBulName.Name = "lblBulName";
            lblBulName.AutoEllipsis = true;
            lblBulName.Cursor = Cursors.Hand;
            lblBulName.Location = new Point(3, 5);
            lblBulName.Size = new Size(260, 20);
            lblBulName.Text = bulletin.BulletinName;
            lblBulName.Tag = bulletin;
            lblBulName.Click += lblBulName_Click;

            lblTime = new Label();
            lblTime.AutoSize = true;
            lblTime.ForeColor = Color.Gray;
            lblTime.Location = new Point(268, 5);
            lblTime.Text = bulletin.ShortRealTime;

            Controls.Add(lblBulName);
            Controls.Add(lblTime);
            Size = new Size(350, 28);
        }

        private void lblBulName_Click(object sender, EventArgs e)
        {
            if (lblBulNameClick != null)
            {
                lblBulNameClick(sender, e);
            }
        }
    }
}
