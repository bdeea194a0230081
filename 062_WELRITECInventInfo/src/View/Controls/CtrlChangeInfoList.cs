using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.InventInfo.Controller;
using WELRITEC.InventService.Model;
using WELRITEC.ProjectDetailsPlugin;
using static WELRITEC.BaseModel.BiddingInfo;

namespace WELRITEC.InventInfo.View.Controls
{
    /// <summary>
    /// 邀请的一条变更（如 079 的公告变更条目）：变更名称、发布时间、所点时间项的新时间与“查看”
    /// （变更邀请 11：切换到该邀请；澄清 01：打开澄清）
    /// </summary>
    public class CtrlChangeInfoList : UserControl
    {
        public delegate void SwitchBiddingByIdHandle(string id);
        public event SwitchBiddingByIdHandle SwitchBiddingById;
        public event ReceviceMessageHandle ReceviceMessage;

        private ChangeInfo changeInfo = null;
        private Label lblChangeName;
        private Label lblPublishTime;
        private Label lblName;
        private Label lblLook;

        public CtrlChangeInfoList()
        {
            this.Size = new Size(300, 64);
            this.BackColor = Color.White;
            lblChangeName = new Label { Name = "lblChangeName", Location = new Point(8, 6), AutoSize = true };
            lblPublishTime = new Label { Name = "lblPublishTime", Location = new Point(8, 24), AutoSize = true, ForeColor = Color.FromArgb(153, 153, 153) };
            lblName = new Label { Name = "lblName", Location = new Point(8, 42), AutoSize = true };
            lblLook = new Label { Name = "lblLook", Text = "查看", Location = new Point(255, 6), AutoSize = true, ForeColor = Color.FromArgb(10, 65, 134), Cursor = Cursors.Hand };
            lblLook.Click += lblLook_Click;
            this.Controls.AddRange(new Control[] { lblChangeName, lblPublishTime, lblName, lblLook });
        }

        /// <summary>
        /// 该变更改了 e 所指的时间时为 true（None 时只列出变更）
        /// </summary>
        internal bool Init(ChangeInfo ci, ChangeBulletinType e, InventsInfo inventsInfo)
        {
            if (ci == null)
            {
                return false;
            }
            try
            {
                changeInfo = ci;
                lblChangeName.Text = ci.Title;
                lblPublishTime.Text = ci.ChangeBulletinPublishTime;
                string name = "";
                string value = null;
                string time = "";
                switch (e)
                {
                    case ChangeBulletinType.ReceiveEndTime:
                        name = "新文件获取截止时间：";
                        value = ci.TenderDocumentReceiveEndTime;
                        time = ci.TenderDocumentReceiveEndTimeWithoutSecond;
                        break;
                    case ChangeBulletinType.SubmitEndTime:
                        name = "新投标截止时间：";
                        value = ci.SubmitEndTime;
                        time = ci.SubmitEndTimeWithoutSecond;
                        break;
                    case ChangeBulletinType.OpeningTime:
                        name = "新开标时间：";
                        value = ci.OpenBidStartTime;
                        time = ci.OpenBidStartTimeWithoutSecond;
                        break;
                    case ChangeBulletinType.PriceOpeningTime:
                        name = "新经济标开标时间：";
                        value = ci.PriceBidOpeningTime;
                        time = ci.PriceBidOpeningTimeWithoutSecond;
                        break;
                    default:
                        return true;
                }
                DateTime normalTime;
                if (string.IsNullOrEmpty(value) || !DateTime.TryParse(value, out normalTime))
                {
                    return false;
                }
                lblName.Text = name + time;
            }
            catch (Exception eh)
            {
                LogHelper.WriteLog("邀请-获取变更条目失败", eh);
                return false;
            }
            return true;
        }

        private void lblLook_Click(object sender, EventArgs e)
        {
            if (changeInfo == null)
            {
                return;
            }
            switch (changeInfo.ContentType)
            {
                case "11":
                    SwitchBiddingById?.Invoke(changeInfo.ChangedBulletinId);
                    break;
                case "01":
                    ClarifyInfoController.Instance.JumpToClarify(changeInfo, ReceviceMessage);
                    break;
            }
        }
    }
}
