/*
 * Renders one bulletin as a row in a list. The caller assigns bulletin, then calls Init to fill
 * the labels from it and from system settings. Clicking the details button or the title writes the
 * bulletin's type and stage into the shared ProjectContext, then raises EnterBiddingDetails with
 * the bulletin. Hovering over the row or most of its children shades the outer panel.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System;
using System.Windows.Forms;

namespace WELRITEC.HomePage.View.Controls
{
    public partial class CtrlBiddingItem : UserControl
    {
        /// <summary>
        /// Raised with the bulletin on a details click; with no subscriber the click does nothing,
        /// not even the ProjectContext updates.
        /// </summary>
        public event EnterBiddingDetailsHandle EnterBiddingDetails;

        /// <summary>
        /// Must be set before Init; while it is null, Init leaves the designer's sample text in
        /// place.
        /// </summary>
        public BulletinInfo bulletin = null;

        public CtrlBiddingItem()
        {
            InitializeComponent();
        }

        internal void Init()
        {
            if(bulletin != null)
            {
                lblBulletinName.Text = bulletin.Title;

                // Setting "01" shows the tender method from the controller; any other value uses
                // the local bulletin-type mapping.
                if (SettingConfig.SystemConfigManager().GetIsShowItemType() == "01")
                {
                    lblType.Text = BiddingInfoController.Instance.GetTenderMethodStr(bulletin.TenderMethod);
                }
                else
                {
                    lblType.Text = GetBulletinTypeStr(bulletin.BulletinType);
                }
                DateTime dtStart = DateTime.MinValue;
                // A missing or unparsable end time blanks the label instead of showing the sample
                // date.
                if (DateTime.TryParse(bulletin.TenderDocumentReceiveEndTime, out dtStart))
                {
                    lblEndTime.Text = dtStart.ToString("yyyy-MM-dd HH:mm");
                }
                else
                {
                    lblEndTime.Text = "";
                }

                lblBuyersName.Text = bulletin.ProjectBuyersName;
                lblBuyersNameMemo.Text = BiddingInfoController.Instance.GetBuyers(bulletin.BulletinType) + ":";

                // The platform label is only ever made visible here; a later Init with the setting
                // off does not hide it again.
                if (SettingConfig.SystemConfigManager().GetAppSettingIsCheckPlatform())
                {
                    lblPlatform.Text = "项目所属平台:" + Environment.NewLine + bulletin.PlatformStr;
                    lblPlatform.Visible = true;
                }
            }
        }

        /// <summary>
        /// Maps a bulletin type code to display text; "21" and "01" share one label, and unknown
        /// codes give an empty string.
        /// </summary>
        private string GetBulletinTypeStr(string bulletinType)
        {
            switch(bulletinType)
            {
                case "21":
                case "01":
                    return "公开招标";
                case "02":
                    return "采购";
                case "03":
                    return "邀请招标";
            }
            return "";
        }

        public int Index { get; set; }

        private void btnLook_Click(object sender, EventArgs e)
        {
            if (EnterBiddingDetails != null)
            {
                // The shared context is written before the event fires, so the handler can read
                // this bulletin's type and stage.
                ProjectContext.BulletinType = bulletin.BulletinType;
                if (bulletin.BulletinType == Common.Explains.BulletinTypeExplain.Qualifition)
                {
                    ProjectContext.StageType = Common.Explains.StageTypeExplain.Qualifition;
                }
                else
                {
                    ProjectContext.StageType = Common.Explains.StageTypeExplain.Tender;
                }


                EnterBiddingDetails.Invoke(bulletin);
            }
        }

        /// <summary>
        /// 进入投标详情代理
        /// </summary>
        /// <param name="bulletin">公告信息</param>
        public delegate void EnterBiddingDetailsHandle(BulletinInfo bulletin);

        /// <summary>
        /// Also wired to most child controls, so moving between children fires leave then enter and
        /// the shading stays on.
        /// </summary>
        private void CtrlBiddingItem_MouseEnter(object sender, EventArgs e)
        {
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
        }

        private void CtrlBiddingItem_MouseLeave(object sender, EventArgs e)
        {
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
        }
    }
}
