/*
 * Renders one bulletin as a list row: the source site's logo, the bulletin name, and optional
 * sign-up deadline and bid-opening times. The logo comes from the shared
 * Consts.BulletinSourceInfoList, matched on source ID. A DateTime.MinValue time means the value is
 * not set, and its label is hidden. Clicking the name or the detail button raises ShowDetailEvent
 * with the stored bulletin, and one pair of hover handlers, attached to every child and the
 * control itself, highlights the whole row.
 */
using WELRITEC.ToolService.Model;
using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingInfoV2
{
    public partial class ctrlBulletinItem : UserControl
    {
        public ctrlBulletinItem(Bulletin bulletin)
        {
            InitializeComponent();
            _bulletin = bulletin;

            //来源
            if ((Consts.BulletinSourceInfoList != null) && Consts.BulletinSourceInfoList.Count > 0)
            {
                // The loop does not stop at the first match, so if several entries share the ID,
                // the last one in the list supplies the image.
                foreach (BulletinSourceInfo sourceInfo in Consts.BulletinSourceInfoList)
                {
                    if ((sourceInfo.BulletinSourceId == bulletin.BulletinSourceId) && sourceInfo.BulletinSourceLogo != null)
                    {
                        picSource.Image = sourceInfo.BulletinSourceLogo24;
                    }
                }
            }

            //名称
            lblBulletinName.Text = bulletin.BulletinName;

            //报名截止时间
            if (bulletin.SignUpEndTimeDateTime != DateTime.MinValue)
            {
                // Formatted as year-month-day and 24-hour hours:minutes after the fixed caption.
                lblSignUpEndTime.Text = "报名截止时间 " + bulletin.SignUpEndTimeDateTime.ToString("yyyy-MM-dd HH:mm");
            }
            else
            {
                // Hiding the label, rather than clearing its text, leaves a blank gap at its
                // anchored position on the right.
                lblSignUpEndTime.Visible = false;
            }

            //开标时间
            if (bulletin.OpenBidStartTimeDateTime != DateTime.MinValue)
            {
                lblBidOpeningTime.Text = "开标时间 " + bulletin.OpenBidStartTimeDateTime.ToString("yyyy-MM-dd HH:mm");
            }
            else
            {
                lblBidOpeningTime.Visible = false;
            }
        }

        /// <summary>
        /// Set once in the constructor and passed unchanged to every ShowDetailEvent subscriber.
        /// </summary>
        private Bulletin _bulletin = null;

        public event BulletinItemShowDetailDelegate ShowDetailEvent;

        private void lblShowDetail_Click(object sender, EventArgs e)
        {
            // Nothing happens when no handler is attached.
            if (ShowDetailEvent != null) ShowDetailEvent(_bulletin);
        }

        private void lblBulletinName_Click(object sender, EventArgs e)
        {
            if (ShowDetailEvent != null) ShowDetailEvent(_bulletin);
        }

        private void lblBulletinName_MouseEnter(object sender, EventArgs e)
        {
            // Moving the pointer between child controls fires a leave and then an enter, so the
            // row stays highlighted while the pointer remains inside it.
            this.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            lblBulletinName.ForeColor = System.Drawing.Color.FromArgb(46, 84, 126);
        }

        private void lblBulletinName_MouseLeave(object sender, EventArgs e)
        {
            // These colours match the designer's initial white background and (51, 51, 51) name
            // colour, so leaving restores the row's original look.
            this.BackColor = System.Drawing.Color.White;
            lblBulletinName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
        }
    }
}
