/*
 * Shows one change entry of a bidding announcement in a list. Init stores the ChangeInfo, picks an
 * icon by ContentType, and fills in the title, the publish time and, for the deadline the change
 * affects, a caption plus the new time. The stored entry then drives both the "view" click and the
 * icon tooltip, so neither does anything before a successful Init. The click either raises
 * SwitchBiddingById with the changed bulletin id or passes the entry and the ReceviceMessage
 * subscribers to ClarifyInfoController.
 */
using static WELRITEC.BaseModel.BiddingInfo;
using WELRITEC.BiddingInfo.Controller;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectDetailsPlugin;
using System;
using System.Windows.Forms;
using Comm.Library.Log;

namespace WELRITEC.BiddingInfo.View.Controls
{
    public partial class CtrlChangeInfoList : UserControl
    {
        public CtrlChangeInfoList()
        {
            InitializeComponent();
        }

        public delegate void SwitchBiddingByIdHandle(string id);
        public event SwitchBiddingByIdHandle SwitchBiddingById;

        private ChangeInfo changeInfo = null;

        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// Returns true only when the control was filled. It returns false for a null ci, an empty
        /// or unparsable time in the chosen case, or any exception, which is logged. A false result
        /// can still leave changeInfo, the icon and the title labels already set.
        /// </summary>
        internal bool Init(ChangeInfo ci, ChangeBulletinType e, BulletinInfo bulletinInfo)
        {
            if (ci == null)
            {
                return false;
            }
            try
            {
                changeInfo = ci;

                // Any ContentType other than "11" or "01" leaves picType without an image, and the
                // click and tooltip handlers also ignore such entries.
                switch (changeInfo.ContentType)
                {
                    case "11":
                        picType.Image = Properties.Resources.Change;
                        break;
                    case "01":
                        picType.Image = Properties.Resources.Charify;
                        break;
                }
                lblChangeName.Text = ci.Title;
                lblPublishTime.Text = ci.ChangeBulletinPublishTime;
                string name = "";
                string time = "";

                // normalTime only receives the TryParse result. The text shown comes from the
                // matching WithoutSecond property, so parsing only decides whether the entry is
                // accepted.
                DateTime normalTime = DateTime.MinValue;
                // For None, or any value not listed here, name and time stay empty and both labels
                // show nothing, yet Init still returns true.
                switch (e)
                {
                    // 无变更
                    case ChangeBulletinType.None:
                        break;
                    // 获取招标文件截止时间
                    case ChangeBulletinType.ReceiveTenderDocEndTime:

                        if (String.IsNullOrEmpty(ci.TenderDocumentReceiveEndTime) || !DateTime.TryParse(ci.TenderDocumentReceiveEndTime, out normalTime))
                        {
                            return false;
                        }
                        name = "新文件获取截止时间：";
                        time = ci.TenderDocumentReceiveEndTimeWithoutSecond;
                        break;
                    // 投标最终截止时间
                    case ChangeBulletinType.SubmitEndTime:

                        if (String.IsNullOrEmpty(ci.SubmitEndTime) || !DateTime.TryParse(ci.SubmitEndTime, out normalTime))
                        {
                            return false;
                        }
                        name = "新投标截止时间：";
                        time = ci.SubmitEndTimeWithoutSecond;
                        break;
                    // 开始开标时间
                    case ChangeBulletinType.StartBiddingTime:

                        if (String.IsNullOrEmpty(ci.OpenBidStartTime) || !DateTime.TryParse(ci.OpenBidStartTime, out normalTime))
                        {
                            return false;
                        }
                        // 如果变更公告中，是两阶段，则改为商务技术开标时间
                        if (bulletinInfo != null && bulletinInfo.PackList != null
                              && bulletinInfo.PackList.Count > 0
                              && bulletinInfo.PackList[0].IsTwoBidOpening == "01")
                        {
                            name = "新商务技术开标时间：";
                        }
                        else
                        {
                            name = "新开标时间：";
                        }
                        time = ci.OpenBidStartTimeWithoutSecond;
                        break;
                    // 2P 阶段二价格标开标时间
                    case ChangeBulletinType.EconomicStartTime:
                        if (String.IsNullOrEmpty(ci.PriceBidOpeningTime) || !DateTime.TryParse(ci.PriceBidOpeningTime, out normalTime))
                        {
                            return false;
                        }
                        name = "新经济标开标时间";
                        time = ci.PriceBidOpeningTimeWithoutSecond;
                        break;
                }
                lblName.Text = name;
                lblChangeTime.Text = time;
                // lblName is AutoSize, so its width follows the caption just assigned. Placing
                // lblChangeTime at its right edge keeps the time directly after captions of any
                // length: lblName at X 9 with width 120 puts the time at X 129.
                lblChangeTime.Location = new System.Drawing.Point(lblName.Location.X + lblName.Width, lblChangeTime.Location.Y);
            }
            catch (Exception eh)
            {
                LogHelper.WriteLog("招标公告-获取变更条目失败", eh);
                return false;
            }
            return true;
        }

        private void lblLook_Click(object sender, EventArgs e)
        {
            if (changeInfo != null)
            {
                switch (changeInfo.ContentType)
                {
                    case "11":
                        // If nobody subscribes to SwitchBiddingById, the click has no effect.
                        SwitchBiddingById?.Invoke(changeInfo.ChangedBulletinId);
                        break;
                    case "01":
                        // This passes the control's own ReceviceMessage delegate, which is null
                        // when no one has subscribed.
                        ClarifyInfoController.Instance.JumpToClarify(changeInfo, ReceviceMessage);
                        break;
                }
            }
        }

        /// <summary>
        /// Only types "11" and "01" set a tooltip text. For any other type, whatever text was there
        /// before is kept.
        /// </summary>
        private void picType_MouseEnter(object sender, EventArgs e)
        {
            if (changeInfo != null)
            {
                switch (changeInfo.ContentType)
                {
                    case "11":
                        toolTip1.SetToolTip(picType, "变更公告");
                        break;
                    case "01":
                        toolTip1.SetToolTip(picType, "澄清函");
                        break;
                }
            }
        }

        private void picType_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the text on leave means the next MouseEnter sets a fresh tooltip for the
            // current entry.
            toolTip1.SetToolTip(picType, "");
        }
    }
}
