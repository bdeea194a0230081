/*
 * Shows one change entry as a title with a "view" link. Init stores the entry, sets the title, and
 * shows or hides the bottom border. Clicking the link raises ShowContentChangeInfo with the
 * changed bulletin id for type "11", or hands the entry to ClarifyInfoController for "01".
 * Resizing keeps the title from running under the link.
 */
using WELRITEC.BiddingInfo.Controller;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectDetailsPlugin;
using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingInfo.View.Controls
{
    public partial class CtrlContentChangeItem : UserControl
    {
        public CtrlContentChangeItem()
        {
            InitializeComponent();
        }

        public event Action<string> ShowContentChangeInfo;

        private ChangeInfo changeInfo = null;

        public event ReceviceMessageHandle ReceviceMessage;

        /// <summary>
        /// changeInfo must not be null, because its Title is read directly. Passing false for
        /// isShowBottomBorder hides the separator line under this item.
        /// </summary>
        internal void Init(ChangeInfo changeInfo,bool isShowBottomBorder=true)
        {
            this.changeInfo = changeInfo;
            this.lblChangeTitle.Text = changeInfo.Title ;
            this.lblGotoChangeBidding.Tag = changeInfo.ChangedBulletinId;
            this.pnlMain.BorderRenderStyle.ShowBottomLine = isShowBottomBorder;
        }

        private void lblGotoChangeBidding_Click(object sender, EventArgs e)
        {
            if (changeInfo != null)
            {
                switch (changeInfo.ContentType)
                {
                    case "11":
                        ShowContentChangeInfo?.Invoke(changeInfo.ChangedBulletinId);
                        break;
                    case "01":
                        ClarifyInfoController.Instance.JumpToClarify(changeInfo, ReceviceMessage);
                        break;
                }
            }
        }

        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // The link is anchored Top|Right, so its X moves when the panel is resized. The title
            // ends 6 px before the link: with the link at X 185, the title width is 179.
            lblChangeTitle.Width = lblGotoChangeBidding.Location.X - 6;
        }
    }
}
