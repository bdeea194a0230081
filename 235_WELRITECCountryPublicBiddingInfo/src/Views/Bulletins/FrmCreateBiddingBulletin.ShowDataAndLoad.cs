/*
 * Loads a CountryNoticeInfo into the form used to create either a bidding bulletin or a
 * prequalification bulletin, and sets the form up for that type. ShowData copies the model into
 * text boxes, date editors, radio buttons and check boxes, builds the tenderer and agency
 * sub-controls, and adds one pack control per bid section. InitUIControl relabels, hides and
 * resizes sections according to _currentNoticeType, and SetReadOnlyUI locks the editable controls
 * and greys their panels. The Load handler registers the required fields in _fieldsNeedCheck,
 * keyed by caption, and wires an AsynchLoader to AsyncLoadData and AsynchLoadDataComplete. The
 * new-project button opens a project-creation form embedded through the RefreshFormInPanel event.
 */
using Comm.Controls;
using Comm.Controls.Office;
using Comm.Library;
using Comm.Library.Asynchronous;
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.JsonHelper;
using WELRITEC.Membership;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.QRCodeService.Model;
using WELRITEC.Res;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateBiddingBulletin : Form
    {
        #region 逻辑处理
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="noticeType"></param>
        /// <param name="model"></param>
        private void ShowData(NoticeType noticeType, CountryNoticeInfo model)
        {
            //标段
            flowLayoutPanelPack.Controls.Clear();

            txtYHProjectName.Text = model.ABankProjectName;
            txtYHLoanCode.Text = model.ABankLoanCode;
            txtContractName.Text = model.ABankContractName;
            txtContractCode.Text = model.ABankContractCode;
            txtOtherContent.Text = model.ABankOtherNoticeContent;

            // A null or empty tenderer list is replaced by a list holding one blank
            // CountryTenderInfo, so index 0 below always exists; this changes the model object
            // passed in as well.
            if (model.TenderInfoList == null || model.TenderInfoList.Count == 0)
                model.TenderInfoList = new List<CountryTenderInfo>() { new CountryTenderInfo() };
            // Only the first tenderer entry is shown. The control is docked at the top, and the
            // host panel is then given the control's own height so it fits it exactly.
            _ctrlTenderer = new CtrlTenderer(false, model.TenderInfoList[0]);
            _ctrlTenderer.ChangeName();
            _ctrlTenderer.ChangeBlocksWidthBidding();
            panelTenderInfoContent.Controls.Add(_ctrlTenderer);
            _ctrlTenderer.Dock = DockStyle.Top;
           panelTenderInfoContent.Height = _ctrlTenderer.Height;
            // When the current project's organize form is exactly "自行招标", the agency control gets
            // null instead of model data and is disabled. Any other value binds it to
            // model.TenderAgencyInfo and leaves it enabled.
            if (GlobalVariable.Manager.CurrentCountryTenderProject.TenderOrganizeFormName == "自行招标")
            {
                _ctrlAgency = new CtrlAgency(true, null);
                _ctrlAgency.ChangeBlocksWidthBidding();
                _ctrlAgency.SetIsEnabled(false, null);
            }
            else
            {
                _ctrlAgency = new CtrlAgency(false, model.TenderAgencyInfo);
                _ctrlAgency.ChangeBlocksWidthBidding();
                _ctrlAgency.SetIsEnabled(true, null);
            }
            panelCandidateInfoContent.Controls.Add(_ctrlAgency);
            _ctrlAgency.Dock = DockStyle.Top;
            panelCandidateInfoContent.Height = _ctrlAgency.Height;
            txtTimeLimit.Text = model.ConstructionPeriod;
            // The period type is stored as a radio button's caption. If it matches neither
            // rbtnGQ.Text nor rbtnJHQ.Text, including null, neither button is checked here.
            if (model.ConstructionPeriodType == rbtnGQ.Text)
                rbtnGQ.Checked = true;
            else if (model.ConstructionPeriodType == rbtnJHQ.Text)
                rbtnJHQ.Checked = true;

            txtGQMul.Text = model.ConstructionPeriodContent;
            txtProcurementGuideVersion.Text = model.ProcurementGuideVersion;
            deDocViewTime1.Text = model.DocViewTime;
            deDocViewTime2.Text = model.DocViewTimeEnd;
            txtDocViewAddr.Text = model.DocViewAddr; 
            txtBiddingFilePrice.Text = model.BiddingFilePrice;
            cmbPayMethod.Text = model.PayMode;
            txtOrgName.Text = model.RemittanceOrgName;
            txtBankName.Text = model.RemittanceBankName;
            txtBankAccountInfo.Text = model.RemittanceBankAccount;
            cmbPayMethod.Text = model.PayMode;
            txtBidDeposit.Text = model.BidDeposit;
            deBidInvitationDate.Text = model.BidInvitationDate;
            deReleaseDate.Text = model.ReleaseDate;
            // This pair and the two below share one pattern. The stored value is compared with one
            // button's caption, and anything else, including null or empty, checks the other
            // button, so each pair always ends with one button checked.
            if (model.FundsObtainType == rbtGet.Text)
            {
                rbtGet.Checked = true;
            }
            else
            {
                rbtApply.Checked = true;
            }

            if (model.FundsAttribute == rbtLoan.Text)
            {
                rbtLoan.Checked = true;
            }
            else
            {
                rbtGrant.Checked = true;
            }

            if (model.PracticeCode == rbt2015.Text)
            {
                rbt2015.Checked = true;
            }
            else
            {
                rbt2017.Checked = true;
            }

            txtBiddingFilePostage.Text = model.BiddingFilePostage;
            txtPayInfo.Text = model.PayInfo; 

            txtTenderCode.Text = model.TenderCode;
            txtNoticeContent.Text = model.NoticeName;
            txtBulletinContent.Text = (string)model.NoticeContent;
            txtNoticeMedia.Text = model.NoticeMedia;
            txtNoticeDuty.Text = model.NoticeDuty;
            txtExaminerName.Text = model.ExaminerName;
            txtOtherContent.Text = model.OtherContent;
            txtBidCommitAddr.Text = model.BidUrl;
            txtOpenBiddingAddr.Text = model.BidOpenPlace;
            txtTenderName.Text = model.TenderName; 
            // Tag holds the code value (industry type, region code) while Text holds the display
            // name. For the industry box the name comes from ProjectAreaName.
            txtIndustryCategory.Tag = model.NoticeIndustriesType;
            txtIndustryCategory.Text = model.ProjectAreaName;
            txtProjectAreaName.Tag = model.RegionCode;
            txtProjectAreaName.Text = model.RegionName;
            txtNoticeSendTime.Text = model.NoticeSendTime;
            deDocGetStartTime.Text = model.DocGetStartTime;
            deDocGetEndTime.Text = model.DocGetEndTime;
            deBidDocReferTime.Text = model.BidDocReferEndTime;
            deOpenBiddingTime.Text = model.BidOpenTime;
            // BidDocReferMethod holds the chosen method captions joined by commas, optionally
            // followed by Consts.BidMethodSplit and free text for the other method. For example,
            // captions A and B, then the separator, then some text: A and B tick their check
            // boxes, and the text goes to txtBidDocMethod once cbxQT is checked.
            if (!string.IsNullOrEmpty(model.BidDocReferMethod))
            {
                // Consts.BidMethodSplit is used here as a regular-expression pattern, but in the
                // test below it is used as a plain substring with Contains.
                var splitData = Regex.Split(model.BidDocReferMethod, Consts.BidMethodSplit, RegexOptions.IgnoreCase);

                if (splitData.Length > 0)
                {
                    if (splitData[0]!=null)
                    {
                       // A check box is ticked only when one comma-separated token equals its
                       // caption exactly. List.Contains uses ordinal, case-sensitive string
                       // equality, and spaces around a comma stay part of the token.
                       List<string> test= new List<string>(Regex.Split(splitData[0], ",", RegexOptions.IgnoreCase));
                        if (test.Contains(cbxDM.Text))
                        {
                            cbxDM.Checked = true;
                        }
                        if (test.Contains(cbxDZ.Text))
                        {
                            cbxDZ.Checked = true;
                        }
                        if (test.Contains(cbxZZ.Text))
                        {
                            cbxZZ.Checked = true;
                        }
                        if (test.Contains(cbxYJ.Text))
                        {
                            cbxYJ.Checked = true;
                        }
                        if (test.Contains(cbxCZ.Text))
                        {
                            cbxCZ.Checked = true;
                        }
                        if (test.Contains(cbxQT.Text))
                        {
                            cbxQT.Checked = true;
                        }
                        if (test.Contains(cbxDMZZ.Text))
                        {
                            cbxDMZZ.Checked = true;
                        }
                        if (test.Contains(cbxYJZZ.Text))
                        {
                            cbxYJZZ.Checked = true;
                        }
                    } 

                    // If the stored value has no separator and its first part contains none of the
                    // eight captions even as a substring, the whole value is treated as
                    // other-method text. cbxQT is checked and the full string is shown in
                    // txtBidDocMethod.
                    if(!model.BidDocReferMethod.Contains(Consts.BidMethodSplit)&&!splitData[0].Contains(cbxDM.Text)&& !splitData[0].Contains(cbxDZ.Text) && !splitData[0].Contains(cbxZZ.Text) && !splitData[0].Contains(cbxYJ.Text) && !splitData[0].Contains(cbxCZ.Text) && !splitData[0].Contains(cbxQT.Text) && !splitData[0].Contains(cbxDMZZ.Text) && !splitData[0].Contains(cbxYJZZ.Text))
                    {
                        cbxQT.Checked = true;
                        txtBidDocMethod.Text = model.BidDocReferMethod;
                    }                 
                }
                // Only the text between the first and second separator is used. It replaces the
                // box content only when the other box ended up checked, either from a token or
                // from the fallback above.
                if(splitData.Length>1 && cbxQT.Checked)
                {
                    txtBidDocMethod.Text = splitData[1];
                }
            }
            txtOpenBiddingAddr.Text = model.BidOpenPlace;
            txtBidCommitAddr.Text = model.BidUrl;
            txtDocGetMethod.Text = model.DocGetMethod;
            // The assessment method is read into the form only for prequalification bulletins.
            if (noticeType == NoticeType.PreQualificationBulletin)
            {
                txtAssessmentMethod.Text = model.AssessmentMethod;//拟招标组织形式
            }

            // Only the exact string "0" selects not allowed. Null, empty or any other value
            // selects the allowed button.
            if (model.SyndicatedFlag == "0")
            {
                rbNotAllowedUnionBid.Checked = true;
            }
            else
            {
                rbAllowedUnionBid.Checked = true;
            }

            // Each bid section becomes a pack control captioned with its BidSectionName.
            // flowLayoutPanelPack was cleared at the start of this method, so calling ShowData
            // again does not stack duplicates.
            if (model.BidSectionInfoList != null && model.BidSectionInfoList.Count > 0)
            {
                foreach (CountryBidSectionInfo item in model.BidSectionInfoList)
                {
                    flowLayoutPanelPack.Controls.Add(CreatePackControl(item.BidSectionName, item));
                }
                panelPartOneBody6.Refresh();
            }
        }

        /// <summary>
        /// 系统变成只读（操作备份文件时调用）
        /// </summary>
        private void SetReadOnlyUI()
        {
            // Sub-controls are locked through their own SetIsEnabled. It calls into _ctrlTenderer
            // and _ctrlAgency, which ShowData creates, so this method belongs after ShowData.
            _ctrlTenderer.SetIsEnabled(false, null);
            _ctrlAgency.SetIsEnabled(false, null);
            // Hiding these buttons removes the way to pick or create another project from this
            // form.
            btnCreateNewProject.Visible = false;
            btnSelectProject.Visible = false;
            // Text boxes are made ReadOnly rather than disabled, and the bordered panel around
            // each is set to SystemColors.Control so the locked field looks grey.
            txtTenderCode.ReadOnly = true;
            txtIndustryCategory.ReadOnly = true;
            panelEx44.BackColor = SystemColors.Control;
            txtNoticeContent.ReadOnly = true;
            panelEx35.BackColor = SystemColors.Control;
            txtBulletinContent.ReadOnly = true;
            panelEx104.BackColor = SystemColors.Control;
            txtAssessmentMethod.ReadOnly = true;//拟招标组织形式
            panelExAssessmentMethod.BackColor = SystemColors.Control;
            //公告基本信息
            btnIndustryCategory.Visible = false;
            btnSelectArea.Visible = false;
            txtNoticeMedia.ReadOnly = true;
            panelEx14.BackColor = SystemColors.Control;
            txtNoticeDuty.ReadOnly = true;
            panelEx25.BackColor = SystemColors.Control;
            txtExaminerName.ReadOnly = true;
            txtOtherContent.ReadOnly = true;
            panelEx30.BackColor = SystemColors.Control;
            //购买地址
            txtDocGetMethod.ReadOnly = true;
            panelEx33.BackColor = SystemColors.Control;
            //投递标方式
            pnlTxtBidDocMethod.BackColor = SystemColors.Control;
            txtBidCommitAddr.ReadOnly = true;
            pnlBidCommitAddr2.BackColor = SystemColors.Control;
            txtOpenBiddingAddr.ReadOnly = true;
            panelEx84.BackColor = SystemColors.Control;
            //组织形式 
            panelEx22.BackColor = SystemColors.Control;
            // Date editors, combo boxes, radio buttons and check boxes have no ReadOnly mode here,
            // so they are set Enabled = false instead.
            cmbBidDocMethod.Enabled = false;
            rbNotAllowedUnionBid.Enabled = false;
            rbAllowedUnionBid.Enabled = false;
            txtBidDocMethod.ReadOnly = true;
            cmbBidDocMethod.Enabled = false;
            deDocGetStartTime.Enabled = false;
            deDocGetEndTime.Enabled = false;
            deBidDocReferTime.Enabled = false;
            deOpenBiddingTime.Enabled = false;
            txtTimeLimit.ReadOnly = true;
            panelEx51.BackColor = SystemColors.Control;
            rbtnGQ.Enabled = false;
            rbtnJHQ.Enabled = false;
            txtGQMul.ReadOnly = true;
            // For these fields the grey is applied through Parent instead of a named panel. This
            // relies on the text box sitting directly inside its bordered panel.
            txtGQMul.Parent.BackColor = SystemColors.Control;

            txtProcurementGuideVersion.ReadOnly = true;
            panelEx91.BackColor = SystemColors.Control;
            //文件查阅信息
            deDocViewTime1.Enabled = false;
            deDocViewTime2.Enabled = false;
            txtDocViewAddr.ReadOnly = true;
            panelEx58.BackColor = SystemColors.Control;
            //文件获取信息
            txtBiddingFilePrice.ReadOnly = true;
            panelEx73.BackColor = SystemColors.Control;
            cmbPayMethod.Enabled = false;
            //酬汇款通知书
            txtOrgName.ReadOnly = true;//panel93 mapping
            panelEx93.BackColor = SystemColors.Control;
            txtBankName.ReadOnly = true;//panel111
            panelEx111.BackColor = SystemColors.Control;
            txtBankAccountInfo.ReadOnly = true;
            panelEx103.BackColor = SystemColors.Control;

            txtBiddingFileSendMethod.ReadOnly = true;
            panelEx88.BackColor = SystemColors.Control;
            //付款信息
            txtBidDeposit.ReadOnly = true;//pnlBidDeposit3
            pnlBidDeposit3.BackColor = SystemColors.Control;
            //发布信息
            deBidInvitationDate.Enabled = false;

            txtYHProjectName.ReadOnly = true;
            txtYHProjectName.Parent.BackColor = SystemColors.Control;
            txtYHLoanCode.ReadOnly = true;
            txtYHLoanCode.Parent.BackColor = SystemColors.Control;

            txtContractCode.ReadOnly = true;
            txtContractCode.Parent.BackColor = SystemColors.Control;
            txtContractName.ReadOnly = true;
            txtContractName.Parent.BackColor = SystemColors.Control;

            // These are the eight submission-method boxes that ShowData ticks from
            // BidDocReferMethod.
            cbxDM.Enabled = false; 
            cbxDZ.Enabled = false;
            cbxZZ.Enabled = false;
            cbxYJ.Enabled = false;
            cbxCZ.Enabled = false;
            cbxQT.Enabled = false;
            cbxDMZZ.Enabled = false;
            cbxYJZZ.Enabled = false;

            deReleaseDate.Enabled = false;
            deReleaseDate.Parent.BackColor = SystemColors.Control;
            rbtGet.Enabled = false;
            rbtApply.Enabled = false;
            rbtLoan.Enabled = false;
            rbtGrant.Enabled = false;
            rbt2015.Enabled = false;
            rbt2017.Enabled = false;
            txtBiddingFilePostage.ReadOnly = true;
            txtBiddingFilePostage.Parent.BackColor = SystemColors.Control;
            txtPayInfo.ReadOnly = true;
            txtPayInfo.Parent.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// 初始化公告界面里的UI事件
        /// </summary>
        private void InitUIControl()
        {
            //设置最低金额
            TextBoxHelper.SetDouble(txtBiddingFilePrice);
            TextBoxHelper.SetDouble(txtBiddingFilePostage);
            // AutoSize lets these section bodies follow their content, which changes as the
            // branches below hide panels.
            panelPartOneBody.AutoSize = true;
            panelPartFourBody.AutoSize = true;
            panelPartThreeBody.AutoSize = true;
            panelPartOneBody10.AutoSize = true;
            // The creation time is filled with the current local time only when
            // Consts.ClientIsRead is false. It uses a 24-hour format, so 9:05:07 PM becomes
            // 21:05:07 after the date.
            if (!Consts.ClientIsRead)
            {
                txtNoticeSendTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }

            pnlAssessmentMethod.Visible = _currentNoticeType == NoticeType.PreQualificationBulletin;//拟招标组织形式
            panelEx106.Visible = false;
            pnlBiddingFileSendMethod1.Visible = false;
            // NoticeTypeStr is "1" for bidding bulletins and "2" for every other type, since the
            // else branch takes any NoticeType that is not BiddingBulletin.
            if (_currentNoticeType == NoticeType.BiddingBulletin)
            {
                NoticeTypeStr = "1";
                panelEx121.Visible = false;//发标风险提示
                panelPartOneBody10.Visible = false;//评标风险提示
                btnInformationTitle.Text = "1、招标公告基本信息";
                btnViewTitle.Text = "2、招标文件查阅信息";
                btnBiddingFileTitle.Text = "3、招标文件获取信息";
                lblDocGetTime.Text = "招标文件获取时间";
                lblDocGetMethod.Text = "招标文件获取地址";
                pnlBidInvitationDate1.Visible = false;
                pnlBidInvitationDate2.Visible = false;
                panelEx80.Visible = false;
                panelEx49.Visible = false;
                panelEx49.Visible = false;
                panelEx80.Visible = false;
                pnlLimitTime.Visible = true;
                panelEx29.Visible = false;
                panelEx27.Visible = false;
                panelEx90.Visible = false;
            }
            else
            {
                NoticeTypeStr = "2";
                panelEx27.Visible = false;
                panelEx29.Visible = false;
                panelEx90.Visible = false;
                //披露信息
                panelPartFiveHeader.Visible = false;
                pnlAssessmentMethod.Visible = false;//拟招标组织形式
                panelPartFiveBody.Visible = false;
                btnNav4.Text = "4、资格预审文件递交信息";
                btnInformationTitle.Text = "1、资格预审公告基本信息";
                btnViewTitle.Text = "2、资审文件查阅信息";
                btnBiddingFileTitle.Text = "3、资格预审文件获取信息";
                lblDocGetTime.Text = "资格预审文件获取时间";
                // Each relabelled caption is centred horizontally in its panel while its Y
                // position is kept: x = (panel width − label width) / 2, so a 200-pixel panel and
                // a 120-pixel label give x = 40.
                lblDocGetTime.Location = new Point((pnlDocGetTime.Width - lblDocGetTime.Width) / 2, lblDocGetTime.Location.Y);
                lblDocGetMethod.Text = "资格预审文件购买地址";
                lblDocGetMethod.Location = new Point((pnlDocGetMethod.Width - lblDocGetMethod.Width) / 2, lblDocGetMethod.Location.Y);
                lblBidDocReferTime.Text = "递交截止时间";
                lblBidDocReferTime.Location = new Point((pnlBidDocReferTime.Width - lblBidDocReferTime.Width) / 2, lblBidDocReferTime.Location.Y);
                lblBidDocMethod.Text = "递交方式";
                lblBidDocMethod.Location = new Point((pnlBidDocMethod.Width - lblBidDocMethod.Width) / 2, lblBidDocMethod.Location.Y);
                lblBidCommitAddr.Text = "递交地址";
                lblBidCommitAddr.Location = new Point((pnlBidCommitAddr.Width - lblBidCommitAddr.Width) / 2, lblBidCommitAddr.Location.Y);
                lblOpenBiddingAddr.Text = "开启地点";
                lblOpenBiddingTime.Text = "开启时间";
                lblOpenBiddingTimeStar.Visible = false;
                lblOpenBiddingAddrStar.Visible = false;
                lblBiddingFileViewTime.Text = "资审文件开始查阅时间";
                lblBiddingFileViewAddr.Text = "资审文件查阅地址";
                lblBiddingFileSendMethod.Text = "资审文件寄送方式";
                lblBiddingFilePrice.Text = "资审文件售价";
                label104.Text = "资审文件寄送方式";
                panelEx50.Visible = false;
                panelEx52.Visible = false;
                // With panelEx50 and panelEx52 hidden, panelEx49 draws its own left border line
                // and takes panelEx26's width in their place. panelEx91 likewise takes panelEx25's
                // width.
                panelEx49.BorderRenderStyle.ShowLeftLine = true;
                panelEx49.Width = panelEx26.Width;
                panelEx91.Width = panelEx25.Width;

                //pnlBidDeposit
                pnlBidDeposit1.Visible = false;
                pnlBidDeposit2.Visible = false;
                pnlBidInvitationDate1.BorderRenderStyle.ShowLeftLine = true;
                pnlBidInvitationDate1.Width = pnlBidCommitAddr.Width;
                pnlBidInvitationDate3.Width = pnlBidCommitAddr2.Width;
            }
            // The media box is filled with Consts.PlatfromName for both types. ShowData writes
            // model.NoticeMedia into the same box, so whichever runs later decides what is shown.
            txtNoticeMedia.Text = Consts.PlatfromName;
        }

        #endregion
        #region 事件处理
        /// <summary>
        /// Builds the required-field map. Each key is the caption for a field and each value is the
        /// control holding it; the set differs by notice type.
        /// </summary>
        private void FrmCreateBiddingBulletin_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when the embedded form's window is made anew (.NET once a
            // form): the fields are registered already.
            if (_fieldsNeedCheck.Count > 0) return;
            //基本信息
            _fieldsNeedCheck.Add(lblYHLoanCode.Text, txtYHLoanCode);
            _fieldsNeedCheck.Add(lblContractName.Text, txtContractName);
            _fieldsNeedCheck.Add(lblContractCode.Text, txtContractCode);
            _fieldsNeedCheck.Add("招标项目名称", txtTenderName);
            _fieldsNeedCheck.Add("招标编号", txtTenderCode);
            
            _fieldsNeedCheck.Add("公告名称", txtNoticeContent);
            _fieldsNeedCheck.Add("公告内容", txtBulletinContent);
            _fieldsNeedCheck.Add("所属行业分类", txtIndustryCategory);
            _fieldsNeedCheck.Add("所在行政区域", txtProjectAreaName);
            _fieldsNeedCheck.Add("公告建立时间", txtNoticeSendTime);
            _fieldsNeedCheck.Add("公告发布媒体", txtNoticeMedia);
            _fieldsNeedCheck.Add("公告发布责任人", txtNoticeDuty);
            _fieldsNeedCheck.Add("数据提交人", txtExaminerName);
            // The key uses whatever caption lblDocGetTime holds when this runs. If it reads
            // "资格预审文件获取时间", the key becomes "资格预审文件获取时间开始时间".
            _fieldsNeedCheck.Add(lblDocGetTime.Text+"开始时间", deDocGetStartTime);
            _fieldsNeedCheck.Add("招标文件获取地址", txtDocGetMethod);
            _fieldsNeedCheck.Add("投标文件递交截止时间", deBidDocReferTime);
            _fieldsNeedCheck.Add("投标文件递交地址", txtBidCommitAddr);
            //招标
            if (_currentNoticeType == NoticeType.BiddingBulletin)
            {
                // Opening time and place are required only for bidding bulletins.
                _fieldsNeedCheck.Add("开标时间", deOpenBiddingTime);
                _fieldsNeedCheck.Add("开标地点", txtOpenBiddingAddr);
            }

            _fieldsNeedCheck.Add("发布日期", deReleaseDate);
            _fieldsNeedCheck.Add("招标文件邮寄费用", txtBiddingFilePostage);
            _fieldsNeedCheck.Add("付款信息", txtPayInfo);
            // The bidding block and the prequalification block register the same date, address and
            // price controls under different captions. Only one block runs for a given type, so
            // their keys do not meet in the map.
            if (_currentNoticeType == NoticeType.BiddingBulletin)
            {
                _fieldsNeedCheck.Add("招标文件查阅时间", deDocViewTime1);
                _fieldsNeedCheck.Add("资审文件查阅截止时间", deDocViewTime2);
                _fieldsNeedCheck.Add("招标文件查阅地址", txtDocViewAddr);
                _fieldsNeedCheck.Add("招标文件售价", txtBiddingFilePrice);
                _fieldsNeedCheck.Add(lblDocGetTime.Text+"结束时间", deDocGetEndTime);
            }
            //资格预审
            if (_currentNoticeType == NoticeType.PreQualificationBulletin)
            {
                _fieldsNeedCheck.Add("资审文件查阅开始时间", deDocViewTime1);
                _fieldsNeedCheck.Add("资审文件查阅截止时间", deDocViewTime2);
                _fieldsNeedCheck.Add("资审文件查阅地址", txtDocViewAddr);
                _fieldsNeedCheck.Add("资审文件售价", txtBiddingFilePrice);
                _fieldsNeedCheck.Add("投标邀请日期", deBidInvitationDate);
                _fieldsNeedCheck.Add(lblDocGetTime.Text + "结束时间", deDocGetEndTime);//资格预审 资审文件获取时间（结束时间）
            }

            // Both known types show the document-get end-time widgets. Any other type leaves them
            // as the designer set them.
            if (_currentNoticeType == NoticeType.BiddingBulletin)
            {
                pnlDocGetEndTime.Visible = true;
                lblDocGetEndTimeSplit.Visible = true;
                label47.Visible = true;
                panelEx66.Visible = true;
            }
            //资格预审
            if (_currentNoticeType == NoticeType.PreQualificationBulletin)
            {
                pnlDocGetEndTime.Visible = true;
                lblDocGetEndTimeSplit.Visible = true;
                label47.Visible = true;
                panelEx66.Visible = true;
            }

            // The union-bid flag is taken from the radio state at load time, "1" when allowed and
            // "0" otherwise. This matches the "0" convention ShowData reads from SyndicatedFlag.
            _isSyndicatedFlag = rbAllowedUnionBid.Checked ? "1" : "0";

            // The loader is created after the field map, with both handlers attached before
            // anything can start a load. The form is set as its ParentControl.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsynchLoadDataComplete;
            _asynchLoader.ParentControl = this;
        }
        /// <summary>
        /// 在嵌入的相应面板，打开或刷新子窗体
        /// </summary>
        /// <param name="sender">该方法的执行者，也就是调用者</param>
        /// <param name="formType">在哪个面板中显示该窗体的名称</param>
        /// <param name="updateNodes">当前树节点中所有节点的名称</param>
        private void RefreshEmbedSubForm(object sender, string formType, List<string> updateNodes)
        {
            // The event is raised only when something has subscribed. Otherwise the request to
            // embed the form is dropped with no effect.
            if (RefreshFormInPanel != null)
            {
                RefreshFormInPanel(sender, formType, updateNodes);
            }
        }
        private void btnCreateNewProject_Click(object sender, EventArgs e)
        {
            try
            {
                // The edit path is set up for a project before the project form is built.
                FileHelper.InitCurrentEditPath(EditType.Project);
                List<string> updateNodes = new List<string>();
                updateNodes.Add("新建招标项目");

                // A new project form is created on each click. Its CreateSuccess is routed to
                // CreateProjectSuccessHandle, and it is embedded in "panelExMainDeep3" with a node
                // list holding only "新建招标项目".
                _frmCreateProjectProcess = new FrmCreateProjectProcess(true, false, "新建招标项目");
                _frmCreateProjectProcess.CreateSuccess += CreateProjectSuccessHandle;
                RefreshEmbedSubForm(_frmCreateProjectProcess, "panelExMainDeep3", updateNodes);
            }
            catch (Exception ex)
            {
                // Any exception is written to the log by its message only; this code shows the
                // user nothing and does not keep the stack trace.
                LogHelper.WriteLog(ex.Message);
            }
        }

        #endregion
    }
}
