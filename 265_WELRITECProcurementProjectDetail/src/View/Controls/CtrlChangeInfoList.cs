using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManager.NonTender.Models;

namespace WELRITEC.ProcurementProjectDetail.View.Controls
{
    /// <summary>
    /// 变更列表的一条变更：标题、发布时间、新的报价截止时间和“查看”（以 SwitchBiddingById 交出其 bizId）。
    /// </summary>
    public class CtrlChangeInfoList : UserControl
    {
        public delegate void SwitchBiddingByIdHandle(string id);
        public event SwitchBiddingByIdHandle SwitchBiddingById;

        private readonly Label lblChangeName = new Label();
        private readonly Label lblPublishTime = new Label();
        private readonly Label lblChangeTime = new Label();
        private readonly Label lblLook = new Label();
        private ChangeInfo changeInfo;

        public CtrlChangeInfoList()
        {
            Size = new Size(420, 70);
            lblChangeName.SetBounds(10, 6, 300, 20);
            lblPublishTime.SetBounds(10, 26, 300, 20);
            lblChangeTime.SetBounds(10, 46, 300, 20);
            lblLook.SetBounds(330, 6, 80, 20);
            lblLook.Text = "查看";
            lblLook.ForeColor = Color.FromArgb(0, 122, 204);
            lblLook.Cursor = Cursors.Hand;
            lblLook.Click += (s, e) => { if (changeInfo != null) SwitchBiddingById?.Invoke(changeInfo.BizId); };
            Controls.AddRange(new Control[] { lblChangeName, lblPublishTime, lblChangeTime, lblLook });
        }

        internal void Init(ChangeInfo ci, string changeType, NonTenderBulletinInfo bulletinInfo)
        {
            if (ci == null)
                return;
            changeInfo = ci;
            lblChangeName.Text = ci.Title;
            lblPublishTime.Text = ci.RelDate;
            lblChangeTime.Text = string.IsNullOrEmpty(ci.QuoteEndTime) ? "" : "新报价截止时间：" + ci.QuoteEndTime;
        }
    }
}
