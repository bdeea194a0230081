/*
 * Checks the bulletin-creation form and, when every check passes, copies its values into the
 * shared notice object GlobalVariable.Manager.CurrentCountryNoticeInfo.
 * LoadingModelDataBeforeLeave first passes change and PDF flags to
 * FrmMainControl.Manager.UpdateOrDownLoadPdf, with a callback that redraws the form. It then
 * returns true at once when Consts.ClientIsRead is set. Otherwise it runs its checks in a fixed
 * order, and the first failure shows a modal message, focuses the offending control and returns
 * false. The event handlers keep the joint-bid flag in step with its radio pair, cap text lengths,
 * set the first focus and shrink the form when a panel hides.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.PublicBiddingInfoService.Model;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateBiddingBulletin : Form
    {
        /// <summary>
        /// Returns false when a check fails and the caller should stay on the form; returns true
        /// after storing all values, or after skipping checks when Consts.ClientIsRead is set.
        /// </summary>
        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            // Read before the PDF call and before a new bulletin replaces the shared object, so a
            // new notice keeps the attachment name the current one had.
            var wordAttachmentName = GlobalVariable.Manager.CurrentCountryNoticeInfo.WordAttachmentName;
            // The IsCreatePdf and IsQRCodeSignature flags count as set only when they equal "01".
            // A missing Word attachment name is passed as false.
            FrmMainControl.Manager.UpdateOrDownLoadPdf(Consts.IsCreatedPdf,
                CheckIsChanged(GlobalVariable.Manager.CurrentCountryNoticeInfo),
                _isNewBulletin,
                GlobalVariable.Manager.CurrentCountryNoticeInfo.IsCreatePdf == "01",
                GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature == "01",
                !string.IsNullOrEmpty(wordAttachmentName),
                () =>
                {
                    ShowData(_currentNoticeType, GlobalVariable.Manager.CurrentCountryNoticeInfo);
                });

            // When Consts.ClientIsRead is set, nothing is checked and no field is written to the
            // notice.
            if (Consts.ClientIsRead) return true;

            IllegalCharacter.DeleteTextBoxIllegalCharacter(this);                   // 文本框中非法字符
            // Captured once so the date checks below compare against the same instant.
            var now = DateTime.Now;
            foreach (var fieldCheck in _fieldsNeedCheck)
            {
                // A field that holds only spaces counts as empty. The message names the field by
                // its dictionary key.
                if (string.IsNullOrEmpty(fieldCheck.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("{0}内容不能为空，请填写。", fieldCheck.Key));
                    fieldCheck.Value.Focus();
                    return false;
                }
                // The two date texts are compared as strings, and an end equal to the start fails.
                // The check sits inside the loop, so it runs only when _fieldsNeedCheck has
                // entries.
                if (string.Compare(deDocGetEndTime.Text, deDocGetStartTime.Text) <= 0)
                {
                    FrmMessage.ShowModal("招标文件获取时间的结束时间应大于开始时间！");
                    deDocGetStartTime.Focus();
                    return false;
                }
            }
            // Only bidding bulletins need a period type and exactly one of the single-section or
            // multi-section period texts. These texts are not trimmed, so spaces count as filled.
            if (_currentNoticeType == NoticeType.BiddingBulletin)
            {
                if (!rbtnGQ.Checked && !rbtnJHQ.Checked)
                {
                    FrmMessage.ShowModal("请选择工期/交货期");
                    panelEx50.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(txtTimeLimit.Text) && string.IsNullOrEmpty(txtGQMul.Text))
                {
                    FrmMessage.ShowModal("请填写施工工期");
                    txtTimeLimit.Focus();
                    return false;
                }
                if (!string.IsNullOrEmpty(txtTimeLimit.Text) && !string.IsNullOrEmpty(txtGQMul.Text))
                {
                    FrmMessage.ShowModal("施工工期单标段和多标段只能填写一个");
                    txtTimeLimit.Focus();
                    return false;
                }
            }

            #region 日期检测

            if (!string.IsNullOrEmpty(deDocGetStartTime.Text))
            {
                // The start time is compared with midnight today, so any time today passes. The
                // end time below is compared with the current time: at 10:00, a start at 08:00
                // today passes but an end at 09:00 today fails.
                if (Convert.ToDateTime(deDocGetStartTime.Text) < now.Date)
                {
                    FrmMessage.ShowModal(lblDocGetTime.Text + "不能早于当天！");
                    deDocGetStartTime.Focus();
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(deDocGetEndTime.Text))
            {
                if (Convert.ToDateTime(deDocGetEndTime.Text) < now)
                {
                    FrmMessage.ShowModal(lblDocGetTime.Text + "不能早于当前时间！");
                    deDocGetEndTime.Focus();
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(deBidDocReferTime.Text))
            {
                if (Convert.ToDateTime(deBidDocReferTime.Text) < now)
                {
                    FrmMessage.ShowModal(lblBidDocReferTime.Text + "不能早于当前时间！"); deBidDocReferTime.Focus();
                    return false;
                }
            }
            // The submission deadline must be strictly later than the document-get end time; equal
            // times fail.
            if (Convert.ToDateTime(deBidDocReferTime.Text) <= Convert.ToDateTime(deDocGetEndTime.Text))
            {
                FrmMessage.ShowModal(lblBidDocReferTime.Text + "应晚于" + lblDocGetTime.Text + "的截止时间！"); deBidDocReferTime.Focus();
                return false;
            }
            if (_currentNoticeType == NoticeType.PreQualificationBulletin)
            {
                // For prequalification, an invitation date equal to the deadline passes; only a
                // date before the deadline fails.
                if (Convert.ToDateTime(deBidDocReferTime.Text) > Convert.ToDateTime(deBidInvitationDate.Text))
                {
                    FrmMessage.ShowModal("投标邀请日期”不能早于“递交截止时间");
                    deBidInvitationDate.Focus();
                    return false;
                }
            }
            // At least one of the eight submission-method boxes must be checked.
            if (!(cbxDM.Checked || cbxDZ.Checked || cbxZZ.Checked || cbxYJ.Checked || cbxCZ.Checked || cbxQT.Checked || cbxDMZZ.Checked || cbxYJZZ.Checked))
            {
                FrmMessage.ShowModal("请选择" + lblBidDocMethod.Text + "！");
                cbxDM.Focus();
                return false;
            }
            // The "other" method box needs its free text, which is trimmed here, unlike the period
            // texts above.
            if (cbxQT.Checked && (txtBidDocMethod.Text.Trim() == ""))
            {
                FrmMessage.ShowModal("投标文件递交方法内容不能为空，请填写！");
                txtBidDocMethod.Focus();
                return false;
            }
            if (!string.IsNullOrEmpty(deOpenBiddingTime.Text))
            {
                if (Convert.ToDateTime(deOpenBiddingTime.Text) < now)
                {
                    FrmMessage.ShowModal(lblOpenBiddingTime.Text + "不能早于当前时间！");
                    deOpenBiddingTime.Focus();
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(deOpenBiddingTime.Text))
            {
                // The bid opening time must be strictly after the document-get end time. This
                // applies only when an opening time is filled in.
                if (Convert.ToDateTime(deOpenBiddingTime.Text) <= Convert.ToDateTime(deDocGetEndTime.Text))
                {
                    FrmMessage.ShowModal(lblOpenBiddingTime.Text + "应晚于" + lblDocGetTime.Text + "的截止时间！");
                    deOpenBiddingTime.Focus();
                    return false;
                }
            }
            // Compared by date only, using a fresh DateTime.Now rather than the captured value.
            if (deReleaseDate.DateTime.Date < DateTime.Now.Date)
            {
                FrmMessage.ShowModal("发布日期不能早于当前日期");
                deReleaseDate.Focus();
                return false;
            }
            // Each radio pair must have one choice. The storing code further down relies on this
            // when it takes the second button's text whenever the first is unchecked.
            if (!rbtGet.Checked && !rbtApply.Checked)
            {
                FrmMessage.ShowModal("请选择资金获取方式");
                rbtGet.Focus();
                return false;
            }
            if (!rbtLoan.Checked && !rbtGrant.Checked)
            {
                FrmMessage.ShowModal("请选择资金性质");
                rbtLoan.Focus();
                return false;
            }
            if (!rbt2015.Checked && !rbt2017.Checked)
            {
                FrmMessage.ShowModal("请选择适用的采购框架");
                rbt2015.Focus();
                return false;
            }

            #endregion

            #region 招标人数据校验
            // The tenderer control runs its own checks. A false result stops the method here.
            if (_ctrlTenderer.CheckData() == false) return false;
            #endregion

            #region 代理人数据校验
            // The agency is not checked when _isPersonalBid is "自行招标". The same test further down
            // skips storing agency info.
            if (_isPersonalBid != "自行招标" && _ctrlAgency.CheckData() == false) return false;
            #endregion

            var packCheckBoxes = flowLayoutPanelPack.Controls;
            bool isPackCheckedOne = false;
            // foreach casts every control in flowLayoutPanelPack to CheckBox, so the panel is
            // expected to hold only check boxes.
            foreach (CheckBox packCheckBox in packCheckBoxes)
            {
                if (packCheckBox.Checked) isPackCheckedOne = true;
            }
            // With no section boxes at all, no selection is needed.
            if (packCheckBoxes.Count > 0 && !isPackCheckedOne)
            {
                const string text = "请选择可以发布公告的标段";
                FrmMessage.ShowModal(text);
                btnSelectProject.Focus();
                return false;
            }

            // A new bulletin gets a fresh object tied to _guid, so fields not set below keep their
            // defaults. An existing notice is overwritten in place, and unset fields keep their
            // old values.
            if (_isNewBulletin)
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
                GlobalVariable.Manager.CurrentCountryNoticeInfo.RelationId = _guid;
                GlobalVariable.Manager.CurrentCountryNoticeInfo.WordAttachmentName = wordAttachmentName;
            }

            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeType = NoticeTypeStr;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.TenderName = txtTenderName.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.TenderCode = txtTenderCode.Text;
            // Casts the shared project to CountryTenderProject; a project of another type would
            // throw InvalidCastException here.
            GlobalVariable.Manager.CurrentCountryNoticeInfo.TenderProjectCode =
                ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectCode;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeName = txtNoticeContent.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeContent = (CData)txtBulletinContent.Text;
            // The Tag holds the stored code and the Text holds the displayed name, and the region
            // pair below follows the same split.
            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeIndustriesType = (string)txtIndustryCategory.Tag;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ProjectAreaName = txtIndustryCategory.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.RegionCode = (string)txtProjectAreaName.Tag;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.RegionName = txtProjectAreaName.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeSendTime = txtNoticeSendTime.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeMedia = txtNoticeMedia.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.NoticeDuty = txtNoticeDuty.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ExaminerName = txtExaminerName.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.OtherContent = txtOtherContent.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.DocGetStartTime = deDocGetStartTime.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.DocGetEndTime = deDocGetEndTime.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.DocGetMethod = txtDocGetMethod.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidDocReferEndTime = deBidDocReferTime.Text;

            // Builds the text of each checked box followed by a comma, then Consts.BidMethodSplit
            // and the free text. With cbxDM and cbxQT checked, it gives "cbxDM.Text,cbxQT.Text," +
            // split + free text.
            var bidDocMethods = "";
            if (cbxDM.Checked) bidDocMethods += cbxDM.Text + ",";
            if (cbxDZ.Checked) bidDocMethods += cbxDZ.Text + ",";
            if (cbxZZ.Checked) bidDocMethods += cbxZZ.Text + ",";
            if (cbxYJ.Checked) bidDocMethods += cbxYJ.Text + ",";
            if (cbxCZ.Checked) bidDocMethods += cbxCZ.Text + ",";
            if (cbxQT.Checked) bidDocMethods += cbxQT.Text + ",";
            if (cbxDMZZ.Checked) bidDocMethods += cbxDMZZ.Text + ",";
            if (cbxYJZZ.Checked) bidDocMethods += cbxYJZZ.Text + ",";
            bidDocMethods += Consts.BidMethodSplit + txtBidDocMethod.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidDocReferMethod = bidDocMethods;

            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidUrl = txtBidCommitAddr.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.SyndicatedFlag = _isSyndicatedFlag;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidOpenTime = deOpenBiddingTime.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidOpenPlace = txtOpenBiddingAddr.Text;
            if (_currentNoticeType == NoticeType.PreQualificationBulletin)
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo.AssessmentMethod = txtAssessmentMethod.Text;
            }
            GlobalVariable.Manager.CurrentCountryNoticeInfo.TenderInfoList = new List<CountryTenderInfo> { _ctrlTenderer.GetCountryTenderInfo()};
            // For "自行招标", TenderAgencyInfo is neither set nor cleared, so an existing notice keeps
            // its earlier agency.
            if (_isPersonalBid != "自行招标")
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo.TenderAgencyInfo = _ctrlAgency.GetCountryTenderAgencyInfo();
            }
            // The list and the code string are reset before they are filled again, so sections
            // unchecked since the last save drop out. The codes end with a trailing comma, for
            // example "code1,code2,".
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionInfoList = new List<CountryBidSectionInfo>();
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionCodes = string.Empty;
            foreach (CheckBox packCheckBox in packCheckBoxes)
            {
                if (packCheckBox.Checked)
                {
                    isPackCheckedOne = true;
                    var bidSectionInfo = (CountryBidSectionInfo)packCheckBox.Tag;
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionInfoList.Add(bidSectionInfo);
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionCodes += bidSectionInfo.BidSectionCode + ",";
                }
            }
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ProcurementGuideVersion = txtProcurementGuideVersion.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ConstructionPeriod = txtTimeLimit.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ConstructionPeriodContent = txtGQMul.Text;
            // If neither box is checked, ConstructionPeriodType keeps its old value. That can only
            // happen for notice types other than BiddingBulletin, which skip the period check.
            if (rbtnGQ.Checked) GlobalVariable.Manager.CurrentCountryNoticeInfo.ConstructionPeriodType = rbtnGQ.Text;
            else if (rbtnJHQ.Checked) GlobalVariable.Manager.CurrentCountryNoticeInfo.ConstructionPeriodType = rbtnJHQ.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.DocViewTime = deDocViewTime1.Text;
            if (_currentNoticeType == NoticeType.BiddingBulletin)
            {
                GlobalVariable.Manager.CurrentCountryNoticeInfo.DocViewTimeEnd = "";
            }
            GlobalVariable.Manager.CurrentCountryNoticeInfo.DocViewTimeEnd = deDocViewTime2.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.DocViewAddr = txtDocViewAddr.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BiddingFilePrice = txtBiddingFilePrice.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidDeposit = txtBidDeposit.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BidInvitationDate = deBidInvitationDate.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ABankProjectName = txtYHProjectName.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ABankLoanCode = txtYHLoanCode.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ABankContractName = txtContractName.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ABankContractCode = txtContractCode.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ABankOtherNoticeContent = txtOtherContent.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.ReleaseDate = deReleaseDate.Text;
            // Each of these pairs stores the first button's text when it is checked, and the
            // second button's text otherwise.
            GlobalVariable.Manager.CurrentCountryNoticeInfo.FundsObtainType = rbtGet.Checked ? rbtGet.Text : rbtApply.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.FundsAttribute = rbtLoan.Checked ? rbtLoan.Text : rbtGrant.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.PracticeCode = rbt2015.Checked ? rbt2015.Text : rbt2017.Text;
            // The payment mode is a fixed text, whatever the user entered.
            GlobalVariable.Manager.CurrentCountryNoticeInfo.PayMode = "现金/支票/汇款三选一";
            GlobalVariable.Manager.CurrentCountryNoticeInfo.BiddingFilePostage = txtBiddingFilePostage.Text;
            GlobalVariable.Manager.CurrentCountryNoticeInfo.PayInfo = txtPayInfo.Text;
            return true;
        }

        /// <summary>
        /// 允许联合投标（0否/1是）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbAllowedUnionBid_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that becomes checked writes the flag. The unchecking event of the
            // other button changes nothing, so each switch leaves one value.
            if (rbAllowedUnionBid.Checked) _isSyndicatedFlag = "1";
        }

        /// <summary>
        /// 允许联合投标（0否/1是）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbNotAllowedUnionBid_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNotAllowedUnionBid.Checked) _isSyndicatedFlag = "0";
        }

        /// <summary>
        /// 控件获取焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmCreateBiddingBulletin_Shown(object sender, EventArgs e)
        {
            // With no existing notice, focus goes to the tender code so entry starts there; an
            // existing notice focuses the header panel instead.
            if (_countryNoticeInfo == null) txtTenderCode.Focus();
            else panelPartOneHeader.Focus();
        }

        /// <summary>
        /// 公告名称长度校验
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBulletinContent_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            // The limit is tested on the trimmed length, but truncation cuts the raw text. Setting
            // Text raises this handler again, so a 10005-character paste ends with the counter
            // showing "10000/10000".
            if (txt.Text.Trim().Length > 10000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过10000个字符");
                txt.Text = txt.Text.Substring(0, 10000);
            }
            else
                lblNoticeContentLength.Text = string.Format("{0}/10000", txt.Text.Length);
        }

        private void txtDocGetMethod_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            // Same cap as the bulletin content, at 1000 characters, with its own counter label.
            if (txt.Text.Trim().Length > 1000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过1000个字符");
                // Cut to 1000 characters, the limit, which re-enters this handler and refreshes
                // the counter.
                txt.Text = txt.Text.Substring(0, 1000);
            }
            else
                lblDocGetMethodLength.Text = string.Format("{0}/1000", txt.Text.Length);
        }

        private void cmbBidDocMethod_TextChanged(object sender, EventArgs e)
        {
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows only a fixed hint about choosing the document-get start time; nothing on the
            // form changes.
            FrmMessage.ShowModal("当日17:30—24:00间提交的，文件获取开始时间请选择第二日0点后时间！");
        }


        private void pnlAssessmentMethod_VisibleChanged(object sender, EventArgs e)
        {
            // The form shrinks by the panel's height each time the panel becomes hidden, and it
            // does not grow back when the panel is shown again.
            if (!pnlAssessmentMethod.Visible)
            {
                Height = Height - pnlAssessmentMethod.Height;
            }
        }

        /// <summary>
        /// 投标文件递交方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBidDocMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtBidDocMethod_TextChanged(object sender, EventArgs e)
        {
            var txt = (TextBox)sender;
            // Caps the free-text submission method at 1000 characters. It has no counter label, so
            // the re-entry after truncation only repeats the check.
            if (txt.Text.Trim().Length > 1000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过1000个字符");
                txt.Text = txt.Text.Substring(0, 1000);
            }
        }
    }
}
