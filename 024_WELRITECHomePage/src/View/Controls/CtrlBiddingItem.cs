/*
 * Shows one bulletin as a list row. The caller sets the public bulletin field and then calls Init,
 * which copies the title, type, end time and buyer into the labels. The view button and the title
 * label both run btnLook_Click, which sets ProjectContext and raises EnterBiddingDetails with the
 * bulletin. All child controls share the mouse enter and leave handlers, so pointing anywhere in
 * the row shades panelEx1.
 */
using Comm.Library.Log;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.HomePage.Properties;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.HomePage.View.Controls
{
    public partial class CtrlBiddingItem : UserControl
    {
        /// <summary>
        /// Raised only when a subscriber exists; with none, a click does nothing at all, not even
        /// the ProjectContext update.
        /// </summary>
        public event EnterBiddingDetailsHandle EnterBiddingDetails;
        public int Index { get; set; }
        /// <summary>
        /// Must be set before Init; if it is null, Init keeps the designer's sample texts.
        /// </summary>
        public BulletinInfo bulletin = null;

        public CtrlBiddingItem()
        {
            InitializeComponent();
        }

        internal void Init()
        {
            if (bulletin != null)
            {
                lblBulletinName.Text = bulletin.Title;
                lblType.Text = GetBulletinTypeStr(bulletin.BulletinType);
                DateTime dtEnd = DateTime.MinValue;
                // A null or unparsable time clears the label. For example, "2018-12-12 16:00:30"
                // shows as "2018-12-12 16:00".
                if (DateTime.TryParse(bulletin.TenderDocumentReceiveEndTime, out dtEnd))
                {
                    lblEndTime.Text = dtEnd.ToString("yyyy-MM-dd HH:mm");
                }
                else
                {
                    lblEndTime.Text = "";
                }
                lblBuyersName.Text = bulletin.ProjectBuyersName;
                // The prefix text depends on the bulletin type and comes from the controller, with
                // a colon appended.
                lblBuyersNameMemo.Text = BiddingInfoController.Instance.GetBuyers(bulletin.BulletinType) +":";
            }
        }

        /// <summary>
        /// Codes "21" and "01" give the same text; any other code, including null, gives an empty
        /// string.
        /// </summary>
        private string GetBulletinTypeStr(string bulletinType)
        {
            switch (bulletinType)
            {
                case "21":
                case "01":
                    return "公开招标";
                case "03":
                    return "邀请招标";
                case "02":
                    return "采购";
                default:
                    return "";
            }
        }

        private void btnLook_Click(object sender, EventArgs e)
        {
            if (EnterBiddingDetails != null)
            {
                // The context is written before the event is raised, so handlers read the values
                // for this bulletin.
                ProjectContext.BulletinType = bulletin.BulletinType;
                if (bulletin.BulletinType == BulletinTypeExplain.Qualifition)
                {
                    ProjectContext.StageType = StageTypeExplain.Qualifition;
                }
                else
                {
                    ProjectContext.StageType = StageTypeExplain.Tender;
                }
                EnterBiddingDetails(bulletin);
            }
        }

        private void CtrlBiddingItem_MouseEnter(object sender, EventArgs e)
        {
            panelEx1.BackColor = Color.FromArgb(242, 242, 242);
        }

        private void CtrlBiddingItem_MouseLeave(object sender, EventArgs e)
        {
            panelEx1.BackColor = Color.FromArgb(255, 255, 255);
        }

        public delegate void EnterBiddingDetailsHandle(BulletinInfo bulletin);
    }
}
