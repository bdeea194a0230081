/*
 * Decides whether a saved notice record differs from what the form currently shows, and also holds
 * a few event handlers for this form. CheckIsChanged compares fields in a fixed order and returns
 * true at the first mismatch, so later fields are not read once one differs. It uses form state
 * held elsewhere in the class: the section list `_packBulletinList`, `_isSyndicatedFlag` and
 * `_currentNoticeType`. The tenderer and agency comparisons are passed to the `_ctrlTenderer` and
 * `_ctrlAgency` controls, with the first entry of `TenderInfoList` going to the tenderer control.
 * The handlers limit the document-view address to 1000 characters, hide the bank and organisation
 * panels, and lock or unlock the free-text submission method.
 */
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Controls;
using WELRITEC.PublicBiddingInfoService;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Windows.Forms;
using Comm.Library;
using Comm.Controls;
using Aspose.Words;
using WELRITEC.BaseLibrary.OfficeHelper;
using System.Drawing;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    /// <summary>
    /// 生成招标公告
    /// </summary>
    public partial class FrmCreateBiddingBulletin : Form
    {
        /// <summary>
        /// 检查公告内容是否被修改过
        /// </summary>
        private bool CheckIsChanged(CountryNoticeInfo countryNoticeInfo)
        {
            // Each check uses C# string inequality, which is ordinal and case-sensitive and treats
            // null as different from an empty string. A saved null compared with an empty text
            // therefore reports a change.
            if (countryNoticeInfo.ABankProjectName != this.txtYHProjectName.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ABankLoanCode != this.txtYHLoanCode.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ABankContractName != this.txtContractName.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ABankContractCode != this.txtContractCode.Text)
            {
                return true;
            }
            if (countryNoticeInfo.TenderName != this.txtTenderName.Text)
            {
                return true;
            }
            // Checks that the section counts match and that every section on the form has a saved
            // section with the same BidSectionCode. A null form list skips the check.
            if (this._packBulletinList != null)
            {
                // A null saved list counts as zero sections. For example, a saved null list with
                // an empty form list passes, but the same null list with two form sections returns
                // true.
                if ((countryNoticeInfo.BidSectionInfoList?.Count ?? 0) != this._packBulletinList.Count)
                {
                    return true;
                }
                for (int i = 0; i < this._packBulletinList.Count; i++)
                {
                    // Reaching this line means both counts are equal and nonzero, so
                    // `BidSectionInfoList` is not null here. Only the presence of each code is
                    // checked, so order does not matter. Saved [A,B] against form [B,A] passes,
                    // and so does saved [A,B] against form [A,A]. Saved [A,A] against form [A,B]
                    // returns true because B is not found.
                    CountryBidSectionInfo item = countryNoticeInfo.BidSectionInfoList.Find((CountryBidSectionInfo c) => c.BidSectionCode == this._packBulletinList[i].BidSectionCode);
                    if (item == null)
                    {
                        return true;
                    }
                }
            }
            if (this.txtTenderCode.Text != countryNoticeInfo.TenderCode)
            {
                return true;
            }
            if (this.txtNoticeContent.Text != countryNoticeInfo.NoticeName)
            {
                return true;
            }
            if (countryNoticeInfo.NoticeContent != this.txtBulletinContent.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ProjectAreaName != this.txtIndustryCategory.Text)
            {
                return true;
            }
            if (countryNoticeInfo.RegionName != this.txtProjectAreaName.Text)
            {
                return true;
            }
            if (countryNoticeInfo.NoticeDuty != this.txtNoticeDuty.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ExaminerName != this.txtExaminerName.Text)
            {
                return true;
            }
            // Date controls are compared by their displayed `Text`, so the stored value must match
            // the display format character for character.
            if (countryNoticeInfo.DocGetStartTime != this.deDocGetStartTime.Text)
            {
                return true;
            }
            if (countryNoticeInfo.DocGetEndTime != this.deDocGetEndTime.Text)
            {
                return true;
            }
            if (countryNoticeInfo.DocGetMethod != this.txtDocGetMethod.Text)
            {
                return true;
            }
            if (countryNoticeInfo.BidDocReferEndTime != this.deBidDocReferTime.Text)
            {
                return true;
            }
            // Rebuilds the submission-method string from the check boxes. Each checked box adds
            // its Text and a comma, in this fixed order, followed by `Consts.BidMethodSplit` and
            // the free text. With only two boxes checked, labelled "A" and "B", and no free text,
            // the result is "A,B," followed by the separator. A saved string that lists the same
            // boxes in another order counts as a change.
            string bidDocReferMethod = "";
            if (this.cbxDM.Checked) bidDocReferMethod += this.cbxDM.Text + ",";
            if (this.cbxDZ.Checked) bidDocReferMethod += this.cbxDZ.Text + ",";
            if (this.cbxZZ.Checked) bidDocReferMethod += this.cbxZZ.Text + ",";
            if (this.cbxYJ.Checked) bidDocReferMethod += this.cbxYJ.Text + ",";
            if (this.cbxCZ.Checked) bidDocReferMethod += this.cbxCZ.Text + ",";
            if (this.cbxQT.Checked) bidDocReferMethod += this.cbxQT.Text + ",";
            if (cbxDMZZ.Checked) bidDocReferMethod += cbxDMZZ.Text + ",";
            if (cbxYJZZ.Checked) bidDocReferMethod += cbxYJZZ.Text + ",";
            bidDocReferMethod += Consts.BidMethodSplit + this.txtBidDocMethod.Text;
            if (countryNoticeInfo.BidDocReferMethod != bidDocReferMethod)
            {
                return true;
            }
            if (countryNoticeInfo.BidUrl != this.txtBidCommitAddr.Text)
            {
                return true;
            }
            if (countryNoticeInfo.SyndicatedFlag != this._isSyndicatedFlag)
            {
                return true;
            }
            if (countryNoticeInfo.BidOpenTime != this.deOpenBiddingTime.Text)
            {
                return true;
            }
            if (countryNoticeInfo.BidOpenPlace != this.txtOpenBiddingAddr.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ReleaseDate != this.deReleaseDate.Text)//基本信息发布日期
            {
                return true;
            }
            // Each radio pair yields the second button's text whenever the first is unchecked,
            // including when neither button is checked.
            if(countryNoticeInfo.FundsObtainType != (this.rbtGet.Checked?this.rbtGet.Text:this.rbtApply.Text))
            {
                return true;
            }

            if (countryNoticeInfo.FundsAttribute != (this.rbtLoan.Checked ? this.rbtLoan.Text : this.rbtGrant.Text))
            {
                return true;
            }
            if (countryNoticeInfo.PracticeCode != (this.rbt2015.Checked ? this.rbt2015.Text : this.rbt2017.Text))
            {
                return true;
            }
            if (countryNoticeInfo.BiddingFilePostage != txtBiddingFilePostage.Text)
            {
                return true;
            }
            if (countryNoticeInfo.PayInfo != txtPayInfo.Text)
            {
                return true;
            }

            // The assessment method and the end of the document-view time are compared only for
            // pre-qualification notices. For other notice types, differences in these two fields
            // are ignored.
            if (this._currentNoticeType == NoticeType.PreQualificationBulletin) //资格预审
            {
                if (countryNoticeInfo.AssessmentMethod != this.txtAssessmentMethod.Text)
                {
                    return true;
                }
                if (countryNoticeInfo.DocViewTimeEnd != this.deDocViewTime2.Text)
                {
                    return true;
                }
            }
         
            //加入投标人检查
            if(_ctrlTenderer.CheckIsChanged(countryNoticeInfo.TenderInfoList[0])) {
                return true;
            }
            //加入 代理机构检查          
            if (_ctrlAgency.CheckIsChanged(countryNoticeInfo.TenderAgencyInfo))
            {
                return true;
            }
            if (countryNoticeInfo.ConstructionPeriod != this.txtTimeLimit.Text)
            {
                return true;
            }
            if (countryNoticeInfo.ConstructionPeriodContent != this.txtGQMul.Text)
            {
                return true;
            }
            // When neither construction-period button is selected, the saved type must be exactly
            // "". A null saved value counts as a change.
            if (!rbtnGQ.Checked && !rbtnJHQ.Checked)
            {
                if (countryNoticeInfo.ConstructionPeriodType != "" )
                {
                    return true;
                }
            }
            else
            {
                if (countryNoticeInfo.ConstructionPeriodType != (this.rbtnGQ.Checked ? this.rbtnGQ.Text : this.rbtnJHQ.Text))
                {
                    return true;
                }
            }          


            // The procurement-guide version and the document-view fields are compared for every
            // notice type, not only for pre-qualification.
            if (countryNoticeInfo.ProcurementGuideVersion != txtProcurementGuideVersion.Text)
            {
                return true;
            }

            if (countryNoticeInfo.DocViewTime != this.deDocViewTime1.Text)
            {
                return true;
            }

            if (countryNoticeInfo.DocViewAddr != this.txtDocViewAddr.Text)
            {
                return true;
            }

            if (countryNoticeInfo.BiddingFilePrice != txtBiddingFilePrice.Text)
            {
                return true;
            }
            if (countryNoticeInfo.BidDeposit != this.txtBidDeposit.Text)
            {
                return true;
            }
            if (countryNoticeInfo.BidInvitationDate != this.deBidInvitationDate.Text)
            {
                return true;
            }

            // Reached only when every comparison above, including the tenderer and agency
            // controls, found no difference.
            return false;
        }

        private void cmbPayMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three panels are hidden on any selection change, whatever item is now selected.
            this.pnlBankCountInfo.Visible = false;
            this.pnlBankName.Visible = false;
            this.pnlOrgName.Visible = false;
        }
        private void txtBiddingFileSendMethod_TextChanged(object sender, EventArgs e)
        {
        }
        private void txtDocViewAddr_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // The limit is tested on the trimmed length, but the cut and the counter use the raw
            // text. A value of 1000 characters plus five trailing spaces is not cut, and the
            // counter shows "1005/1000".
            if (textBox.Text.Trim().Length > 1000)
            {
                // The modal message appears before the text is shortened, so the over-long text is
                // still in the box while the message is open.
                FrmMessage.ShowModal("招标文件查阅地址长度不能超过1000个字符");
                // Assigning Text raises this handler again. Pasting 1200 characters leaves 1000,
                // and the second pass shows "1000/1000".
                textBox.Text = textBox.Text.Substring(0, 1000);
            }
            else
            {
                // Updates the character counter only when the text is within the limit. Over-long
                // input updates it on the second pass, after truncation.
                this.lblDocViewAddrCount.Text = string.Format("{0}/1000", textBox.Text.Length);
            }
        }

        private void PanelEx127_Paint(object sender, PaintEventArgs e)
        {

        }

        private void Label110_Click(object sender, EventArgs e)
        {

        }

        private void CbxQT_CheckedChanged(object sender, EventArgs e)
        {
            // Checking this box unlocks the free-text submission method. Its text is the part
            // appended after the separator in CheckIsChanged.
            if (this.cbxQT.Checked)
            {
                this.txtBidDocMethod.ReadOnly = false;
                // The parent's background colour is the visual sign of whether the box can be
                // edited: transparent when editable, the system control colour when locked.
                this.txtBidDocMethod.Parent.BackColor = System.Drawing.Color.Transparent;
            }
            else {
                // The text is cleared before the box is locked, so unchecking leaves no stale free
                // text in the string that CheckIsChanged builds.
                this.txtBidDocMethod.Text = "";
                this.txtBidDocMethod.ReadOnly = true;
                this.txtBidDocMethod.Parent.BackColor = System.Drawing.SystemColors.Control;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Follows the standard dispose pattern: `components` is released only when disposing
            // is true, and the base Form is always disposed afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
