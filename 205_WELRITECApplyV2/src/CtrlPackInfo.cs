/*
 * Shows one pack of a bulletin as a row: a check box reading "[ code ]name", with the pack in its
 * Tag, and a status label. The constructor looks for the pack's PackCode in the application's pack
 * list. A match shows the application's audit status and a miss shows the localized not-applied
 * text. Audit status "02" also reveals the audit-opinion label. Clicking that label puts the
 * stored application's AuditOpinion into a tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.Controls;
using WELRITEC.ApplyService.Model;
using WELRITEC.ApplyV2.Common;
using WELRITEC.BiddingInfoService.Model;


namespace WELRITEC.ApplyV2
{
    public partial class CtrlPackInfo : UserControl
    {
        private BulletinInfo _bulletin = null;
        private ApplyInfo _applyInfo = null;
        public CtrlPackInfo(BulletinInfo bulletin, PackBaseInfo pack, ApplyInfo applyInfo)
        {
            InitializeComponent();
            _bulletin = bulletin;
            _applyInfo = applyInfo;
            //标段编码+标段名称
            this.cbPackInfo.Text = "[ " + pack.PackCode + " ]" + pack.PackName;
            this.cbPackInfo.Tag = pack;//标段对象

            // Stays false unless a pack in the application has the same PackCode, which makes the
            // fallback below run.
            bool isSignedUp = false;
            // A null application or a null pack list both lead to the not-applied state.
            if (applyInfo != null && applyInfo.PackInfoList != null)
            {
                foreach (PackBaseInfo item in applyInfo.PackInfoList)
                {
                    // Packs match on exact PackCode string equality; the first match wins and the
                    // loop stops.
                    if (item.PackCode == pack.PackCode)
                    {
                        // The audit status belongs to the whole application, so every matched pack
                        // in it shows the same status.
                        SetSingUpUI(applyInfo);
                        isSignedUp = true;
                        break;
                    }
                }
                if (!isSignedUp)
                    SetUnSignUI();
            }
            else
            {
                SetUnSignUI();
            }
        }

        private void SetSingUpUI(ApplyInfo applyInfo)
        {
            this.cbPackInfo.Checked = true;
            this.lblApplyStatus.Tag = applyInfo;

            string tempStr;
            // Only "00", "01" and "02" change the label. Any other code leaves the designer's
            // default text and red colour on a checked box.
            if (applyInfo.AuditStatus == "00")
            {
                tempStr = "审核中...";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_inReview", ref tempStr);
                this.lblApplyStatus.Text = tempStr;
                this.lblApplyStatus.ForeColor = Color.DodgerBlue;
            }
            else if (applyInfo.AuditStatus == "01")
            {
                tempStr = "报名成功";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_applyWin", ref tempStr);
                // Disabling the box for a successful application stops the user from unchecking
                // that pack.
                this.cbPackInfo.Enabled = false;
                this.lblApplyStatus.Text = tempStr;
                this.lblApplyStatus.ForeColor = Color.Green;
            }
            else if (applyInfo.AuditStatus == "02")
            {
                tempStr = "报名审核未通过";
                Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_unapprove", ref tempStr);
                this.lblApplyStatus.Text = tempStr;
                this.lblApplyStatus.ForeColor = Color.Red;
                // The opinion label is visible only here. Its click handler can therefore count on
                // _applyInfo being non-null.
                this.lblAuditOption.Visible = true;
            }

        }

        private void SetUnSignUI()
        {
            // The box is enabled but left unchecked, so the user can choose the pack.
            this.cbPackInfo.Enabled = true;
            string tempStr = "未报名";
            Consts.GetLangHelperInstance().GetValueByKey("FrmPRIRILORApply_notApply", ref tempStr);
            this.lblApplyStatus.Text = tempStr;
            this.lblApplyStatus.ForeColor = Color.Green;
        }

        private void lblApplyStatus_MouseEnter(object sender, EventArgs e)
        {
            string tempStr = "撤消报名";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlPackInfo_annulApply", ref tempStr);
            // The hand cursor appears only when the label shows the localized revoke text; every
            // other status gets the default cursor.
            if (this.lblApplyStatus.Text == tempStr)
            {
                this.lblApplyStatus.Cursor = Cursors.Hand;
            }
            else
            {
                this.lblApplyStatus.Cursor = Cursors.Default;
            }
        }

        private void lblAuditOption_MouseLeave(object sender, EventArgs e)
        {
            this.cmsAuditOption.Visible = false;
        }

        private void lblAuditOption_MouseEnter(object sender, EventArgs e)
        {
            string auditOption = this._applyInfo.AuditOpinion;
            if (!string.IsNullOrEmpty(auditOption))
            {
                this.cmsAuditOptinItem.Text = auditOption;
                this.cmsAuditOption.Visible = true;
                ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsAuditOption);
            }
        }

        private void lblAuditOption_Click(object sender, EventArgs e)
        {
            // Safe to dereference _applyInfo, because the label is only visible after SetSingUpUI
            // ran with a non-null application.
            string auditOption = this._applyInfo.AuditOpinion;
            if (!string.IsNullOrEmpty(auditOption))
            {
                // The tooltip is attached on click, so the opinion shows on the next hover. An
                // empty opinion adds no tooltip.
                this.toolTip1.SetToolTip(sender as Control, auditOption);
            }
        }
    }
}
