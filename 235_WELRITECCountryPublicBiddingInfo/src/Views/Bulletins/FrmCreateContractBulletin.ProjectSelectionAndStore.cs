/*
 * Lets the user pick or create a tender project for a contract notice, then validates the form and
 * copies its fields into the shared notice before the page is left. Picking a project in the list
 * dialog fills the global current tender project by reflection and builds one read-only checkbox
 * per bid section in flowLayoutPanelPack. LoadingModelDataBeforeLeave reads those checkboxes back
 * into GlobalVariable.Manager.CurrentContractNoticeInfo. CheckIsChanged compares the form with
 * that notice and must run before the notice is overwritten. _packBulletinList, _isPersonalBid and
 * _ProjectAndTendersCode carry state between these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Common;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.PublicBiddingInfoService.Model;
using DevControl;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateContractBulletin : Form
    {
        /// <summary>
        /// Opens the project list, keeps the packs the user ticked, and loads that project's data
        /// and bid sections into the form and the global current tender project. Cancelling the
        /// dialog leaves everything as it was.
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            // The string "3" is passed to the project list as its project type filter.
            var prjType = 3.ToString();
            _frmProjectList = new FrmProjectList(prjType);

            var result = _frmProjectList.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // A new list is built on every OK, so packs from an earlier pick never carry over.
                _packBulletinList = new List<CountryBidSectionInfo>();
                foreach (var tmp in _frmProjectList.SelectedPacks)
                {
                    if (tmp.IsSelected)
                    {
                        _packBulletinList.Add(tmp);
                    }
                }


                // When the saved notice has these exact audit, PDF and QR-signature codes and no
                // change has been confirmed yet, a new project or section choice must be approved
                // first.
                if (GlobalVariable.Manager.CurrentContractNoticeInfo.AuditStates == "03" && GlobalVariable.Manager.CurrentContractNoticeInfo.IsCreatePdf == "01" && GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature == "01"
                    && !Consts.IsSavedChanges)
                {
                    bool addBid = false;
                    foreach (var item in _packBulletinList)
                    {
                        // Flags any chosen pack whose code is not among the notice's saved
                        // sections, e.g. saved S1,S2 and chosen S1,S3 sets addBid on S3.
                        if (!GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionInfoList.Exists(C => C.BidSectionCode == item.BidSectionCode))
                        {
                            addBid = true;
                            break;
                        }
                    }

                    // 当前项目检查更改存在标段被修改 或选择了新的标段
                    if (_frmProjectList.SelectedPrjSections.TenderProjectCode != GlobalVariable.Manager.CurrentContractNoticeInfo.TenderProjectCode ||
                        _packBulletinList.Count != GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionInfoList.Count || addBid)
                    {
                        // Declining leaves the form untouched; nulling the list makes
                        // CheckIsChanged skip its section loop.
                        if (FrmMessage.Show(Consts.ReCreatePdfHint, FrmMessageType.YesNo) == DialogResult.No)
                        {
                            // 当前项目不做修改直接退出 不进行Pdf的修改
                            _packBulletinList = null;
                            return;
                        }
                        // Recorded so later picks in this session skip the question.
                        Consts.IsSavedChanges = true;
                    }
                    else
                    {
                        // Same project and the same sections as saved: the new pick is dropped and
                        // the form is not reloaded.
                        return;
                    }
                } 

                try
                {
                    txtTenderName.Text = _frmProjectList.SelectedPrjSections.TenderProjectName;
                    var type = typeof(CountryTenderProject);
                    // Copies every public property that can be both read and written from the
                    // chosen project onto the global current project, so the two match field for
                    // field without naming each property.
                    var properties = type.GetProperties();

                    foreach (var prop in properties)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            prop.SetValue(GlobalVariable.Manager.CurrentCountryTenderProject,
                                          prop.GetValue(_frmProjectList.SelectedPrjSections, null), null);
                        }
                    }
                    // Kept for LoadingModelDataBeforeLeave, which skips agency checks and saving
                    // when this equals "自行招标".
                    _isPersonalBid = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName;
                    // The section list is emptied or created before it is refilled below from
                    // _packBulletinList.
                    if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList != null)
                    {
                        GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Clear();
                    }
                    else
                    {
                        GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = new List<CountryBidSectionInfo>();
                    }
                    flowLayoutPanelPack.Controls.Clear();
                    if (_packBulletinList != null)
                    {
                        if (_packBulletinList.Count > 0)
                        {
                            foreach (var tmp in _packBulletinList)
                            {
                                // Every pack in the list was already filtered on IsSelected above,
                                // so this check passes for each one.
                                if (tmp.IsSelected)
                                {
                                    LogHelper.WriteLog(String.Format("标段Id：{0}，添加成功",
                                                                     tmp.BidSectionCode));
                                    GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(tmp);
                                    // Each pack's checkbox carries the pack itself in Tag;
                                    // LoadingModelDataBeforeLeave reads the sections back from
                                    // these tags.
                                    flowLayoutPanelPack.Controls.Add(
                                        CreatePackControl(tmp.BidSectionName, tmp));
                                }
                            }
                            panelPartOneBody2.Refresh();
                        }
                    }
                    // Needs at least one tender info entry; an empty list throws here and lands in
                    // the catch below.
                    _ctrlTenderer.ShowViewData(_frmProjectList.SelectedPrjSections.TenderInfoList[0]);
                    _ctrlAgency.ShowViewData(_frmProjectList.SelectedPrjSections.TenderAgencyInfo);
                    // For "自行招标" the agency panel is emptied and locked; any other value unlocks
                    // it.
                    if (_frmProjectList.SelectedPrjSections.TenderOrganizeFormName == "自行招标")
                    {
                        _ctrlAgency.ClearTextBox(null);
                        _ctrlAgency.SetIsEnabled(false);
                    }
                    else
                    {
                        _ctrlAgency.SetIsEnabled(true);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("公告的项目信息赋值出错......", ex);
                }
            }
        }
        // "里面点击下一步按钮：""从其他页面显示到本页面，而从本页面到其他页面时的数据保存，则本方法是唯一关卡"

        public bool LoadingModelDataBeforeLeave(object sender, EventArgs e)
        {
            // Read before the notice can be replaced below, so a new notice keeps this Word
            // attachment name.
            var filePath = GlobalVariable.Manager.CurrentContractNoticeInfo.WordAttachmentName;

            // Runs before the read-only check, so the PDF update or download happens even for
            // read-only clients. CheckIsChanged is evaluated here, while the notice still holds
            // the saved values; the callback redraws the form from the notice.
            FrmMainControl.Manager.UpdateOrDownLoadPdf(Consts.IsCreatedPdf, CheckIsChanged(), _isNewBulletin,
                                                          GlobalVariable.Manager.CurrentContractNoticeInfo.IsCreatePdf == "01",
                                                          GlobalVariable.Manager.CurrentContractNoticeInfo.IsQRCodeSignature == "01",
                                                          !string.IsNullOrEmpty(filePath), () =>
                                                          {
                                                              ShowData(GlobalVariable.Manager.CurrentContractNoticeInfo);
                                                          });

            // Read-only clients leave the page without validation or saving.
            if (Consts.ClientIsRead)
            {
                return true;
            }
            // Cleans the text boxes first, so the empty checks below see the cleaned text.
            WELRITEC.CountryPublicBiddingInfo.Common.Functions.IllegalCharacter.DeleteTextBoxIllegalCharacter(this);
            string tmpCode = "";
            // Each entry pairs a caption used in the message with its control; the first one that
            // is blank after trimming is focused and stops the save.
            foreach (var tmpcontrolitem in _fieldsNeedCheck)
            {
                if (string.IsNullOrEmpty(tmpcontrolitem.Value.Text.Trim()))
                {
                    FrmMessage.ShowModal(string.Format("{0}内容不能为空，请填写。", tmpcontrolitem.Key));
                    tmpcontrolitem.Value.Focus();
                    return false;
                }
            }
            // Compares the displayed text ordinally, which matches time order only when both
            // fields share one fixed-width format. Equal times are rejected as well.
            if (string.CompareOrdinal(dePublicityEndTime.Text, dePublicityStartTime.Text) <= 0)
            {
                FrmMessage.ShowModal("公告结束时间应大于公告开始时间！");
                dePublicityEndTime.Focus();
                return false;
            }
            //添加当前时间
            DateTime currentTime = DateTime.Now;

            //判断操作开始时间是否早于当前时间
            if (!string.IsNullOrEmpty(dePublicityStartTime.Text))       //判断时间是否为空，为空则跳过
            {
                // Convert.ToDateTime throws if the text cannot be parsed; times earlier than now,
                // even by seconds, are rejected.
                if (Convert.ToDateTime(dePublicityStartTime.Text) < currentTime)
                {
                    FrmMessage.ShowModal(label9.Text + "不能早于当前时间！");
                    dePublicityStartTime.Focus();
                    return false;
                }
            }
            //判断操作结束时间是否早于当前时间
            if (!string.IsNullOrEmpty(dePublicityEndTime.Text))        //判断时间是否为空，为空则跳过
            {
                if (Convert.ToDateTime(dePublicityEndTime.Text) < currentTime)
                {
                    FrmMessage.ShowModal(label4.Text + "不能早于当前时间！");
                    dePublicityEndTime.Focus();
                    return false;
                }
            }

            // Only the date parts are compared, so today's date passes and yesterday's fails.
            if (deReleaseDate.DateTime.Date<DateTime.Now.Date)
            {
                FrmMessage.ShowModal(String.Format("发布日期不能早于当前日期"));
                deReleaseDate.Focus();
                return false;
            }

            if (!_ctrlTenderer.CheckData())
            {
                return false;
            }

            // The agency block is validated only when the organize form is not "自行招标", matching
            // the disabled agency panel.
            if (_isPersonalBid != "自行招标")
            {
                if (!_ctrlAgency.CheckData())
                {
                    return false;
                }
            }

            // 保存之前，先获得界面录入的信息
            List<CountryWinCandidateInfo> winCandidateInfos = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList;
            // Both lists are held here because a new bulletin replaces the notice object below;
            // they are put back on the new object after that.
            List<CountryWinBidInfo> winBidInfos = GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList;

            if (_isNewBulletin)
            {
                // A new bulletin starts from a fresh notice tied to this form's _guid, carrying
                // the attachment name read earlier.
                GlobalVariable.Manager.CurrentContractNoticeInfo = new ContractNoticeInfo();
                GlobalVariable.Manager.CurrentContractNoticeInfo.RelationId = _guid;
                GlobalVariable.Manager.CurrentContractNoticeInfo.WordAttachmentName = filePath;
            }

            GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList = winCandidateInfos;
            GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinBidInfoList = winBidInfos;
            GlobalVariable.Manager.CurrentContractNoticeInfo.TenderName = txtTenderName.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.TenderProjectCode = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectCode;
             // Starts the project-and-sections key with the project code; section codes are
             // appended in the loop below, e.g. project P1 with sections S1 and S2 gives
             // "P1,S1,S2,".
             tmpCode = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectCode+ ",";
            GlobalVariable.Manager.CurrentContractNoticeInfo.TenderCode = txtTenderCode.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityName = txtPublicityName.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeName = txtPublicityName.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeContent = txtPublicityContent.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityStartTime = dePublicityStartTime.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityEndTime = dePublicityEndTime.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeSendTime = txtNoticeSendTime.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeMedia = txtNoticeMedia.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeDuty = txtBulletinDuty.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ExaminerName = txtExaminerName.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ObjectionMethod = txtObjectionMethod.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.OtherContent = txtOtherContent.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ABankProjectName = txtYHProjectName.Text;

            GlobalVariable.Manager.CurrentContractNoticeInfo.ABankLoanCode = txtYHLoanCode.Text;

            GlobalVariable.Manager.CurrentContractNoticeInfo.ABankContractName = txtContractName.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ABankContractCode = txtContractCode.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ComplaintAddress = txtComplaintAddress.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ComplaintValidity = txtComplaintValidity.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ComplaintContact = txtComplaintContact.Text;
            GlobalVariable.Manager.CurrentContractNoticeInfo.ReleaseDate = deReleaseDate.Text;
            
            //招标人
            GlobalVariable.Manager.CurrentContractNoticeInfo.TenderInfoList = new List<CountryTenderInfo> { _ctrlTenderer.GetCountryTenderInfo() };
            // For "自行招标" the agency info on the notice is left as it was.
            if (_isPersonalBid !="自行招标")
            {
                //代理机构
                GlobalVariable.Manager.CurrentContractNoticeInfo.TenderAgencyInfo = _ctrlAgency.GetCountryTenderAgencyInfo();
            }
     


            // Sections and their comma-joined codes are rebuilt from the checkboxes each time, so
            // the codes always end with a comma, e.g. "S1,S2,".
            GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionInfoList = new List<CountryBidSectionInfo>();
            GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionCodes = string.Empty;
            var list = flowLayoutPanelPack.Controls;
            var checked1 = false;
            // Casts each child of the panel to CheckBox; CreatePackControl builds every child
            // added in these handlers.
            foreach (CheckBox item in list)
            {
                if (item.Checked)
                {
                    checked1 = true;
                    var model = (CountryBidSectionInfo)item.Tag;
                    GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionInfoList.Add(model);
                    GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionCodes += model.BidSectionCode + ",";
                    tmpCode += model.BidSectionCode + ",";
                }
            }

            // Fails only if sections are shown and none is checked; an empty panel passes.
            if (list.Count > 0 && !checked1)
            {
                const string str = "请选择可以发布公告的标段";
                FrmMessage.ShowModal(str);
                btnSelectProject.Focus();
                return false;
            }

            // A different project or set of sections clears the win candidate list and sets
            // _isChangedTender; the same key clears that flag.
            if (tmpCode != _ProjectAndTendersCode)
            {
                _ProjectAndTendersCode = tmpCode;
                GlobalVariable.Manager.CurrentContractNoticeInfo.CountryWinCandidateInfoList = null;
                // "【重新操作标段】"
                _isChangedTender = true;
            }
            else
            {
                _isChangedTender = false;
            }
            return true;
        }

        /// <summary>
        /// Forwards an embed or refresh request to whoever handles RefreshFormInPanel; without a
        /// handler nothing happens.
        /// </summary>
        private void RefreshEmbedSubForm(object sender, string formType, List<string> updateNodes)
        {
            if (RefreshFormInPanel != null)
            {
                RefreshFormInPanel.Invoke(sender, formType, updateNodes);
            }
        }

        public FrmProjectList _frmProjectList { get; set; }

        /// <summary>
        /// Caps the notice name at 300 characters and shows the count. Setting Text fires this
        /// handler again, and the truncated text then takes the else branch to update the counter.
        /// </summary>
        private void txtPublicityName_TextChanged(object sender, EventArgs e)
        {
            var tb_noticename = (TextBox)sender;
            // The limit checks trimmed length but cuts the raw text, e.g. 305 characters with 2
            // leading spaces trims to 303 and is cut to its first 300.
            if (tb_noticename.Text.Trim().Length > 300)
            {
                FrmMessage.ShowModal("公告名称长度不能超过300个字符");
                tb_noticename.Text = tb_noticename.Text.Substring(0, 300);
            }
            else
            {
                lblTenderNameLength.Text = string.Format("{0}/300", tb_noticename.Text.Length);
            }
        }
        /// <summary>
        /// Without a notice the cursor starts in the tender code box; with one, focus goes to the
        /// header panel.
        /// </summary>
        private void FrmCreateCandidateBulletin_Shown(object sender, EventArgs e)
        {
            if (_countryNoticeInfo == null)
            {
                txtTenderCode.Focus();
            }
            else
            {
                panelPartOneHander.Focus();
            }
        }

        public ContractNoticeInfo _countryNoticeInfo { get; set; }

        /// <summary>
        /// Opens the project creation flow inside the main panel; when it succeeds,
        /// CreateProjectSuccessHandle loads the new project here. Errors are logged by message
        /// only.
        /// </summary>
        private void btnCreateNewProject_Click(object sender, EventArgs e)
        {
            try
            {
                FileHelper.InitCurrentEditPath(EditType.Project);

                var paths = new List<string> { "新建招标项目" };
                _frmCreateProjectProcess = new FrmCreateProjectProcess(true, false, "新建招标项目");
                _frmCreateProjectProcess.CreateSuccess += CreateProjectSuccessHandle;
                RefreshEmbedSubForm(_frmCreateProjectProcess, "panelExMainDeep3", paths);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Navigates back to this page and fills the form from the new global current project. When
        /// that project has no sections, the async loader reloads the contract notice list instead
        /// of filling sections and parties.
        /// </summary>
        private void CreateProjectSuccessHandle(object sender, EventArgs e)
        {
            var paths = new List<string> { "发布中标候选人公示" };
            RefreshEmbedSubForm(null, "FrmCreateNewProject", paths);
            txtTenderName.Text = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectName;
            _currentTenderProjectCode = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectCode;


            flowLayoutPanelPack.Controls.Clear();
            if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList != null)
            {
                if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Count > 0)
                {
                    // Unlike the project list path, every section of the new project is shown,
                    // with no IsSelected filter.
                    _packBulletinList = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList;
                    _isPersonalBid = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName;
                    flowLayoutPanelPack.Controls.Clear();
                    if (_packBulletinList != null)
                    {
                        foreach (var tmp in _packBulletinList)
                        {
                            flowLayoutPanelPack.Controls.Add(CreatePackControl(tmp.BidSectionName, tmp));
                        }
                        panelPartOneBody6.Refresh();
                    }

                    // Needs at least one tender info entry on the new project.
                    _ctrlTenderer.ShowViewData(((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderInfoList[0]);
                    if (((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName != "自行招标")
                    {
                        _ctrlAgency.ShowViewData(((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderAgencyInfo);
                        _ctrlAgency.SetIsEnabled(true);
                    }
                    else
                    {
                        // For "自行招标" the agency panel shows an empty agency record and is
                        // disabled.
                        _ctrlAgency.ShowViewData(new CountryTenderAgencyInfo());
                        _ctrlAgency.SetIsEnabled(false);
                    }
                }
                else
                {
                    var paramObject = new LoaderObject
                    {
                        Pool = LoaderPool.LoadContractNoticeListData
                    };
                    _asynchLoader.Start(paramObject);
                }
            }
            else
            {
                var paramObject = new LoaderObject
                {
                    Pool = LoaderPool.LoadContractNoticeListData
                };
                _asynchLoader.Start(paramObject);
            }
        }
        /// <summary>
        /// Builds a pack checkbox that starts checked. AutoCheck false means clicks do not toggle
        /// it, and the gray text marks it as fixed.
        /// </summary>
        private Control CreatePackControl(string text, object objTag)
        {
            var ckb = new CheckBox();
            ckb.Text = text;
            ckb.AutoSize = true;
            ckb.AutoEllipsis = true;
            ckb.Checked = true;
            ckb.AutoCheck = false;
            ckb.Tag = objTag;
            ckb.BackColor = Color.White;
            ckb.TextAlign = ContentAlignment.MiddleLeft;
            ckb.ForeColor = Color.Gray;
            // Caps the width at 253 pixels: once auto size grows past that, auto size is turned
            // off and the width is fixed, so AutoEllipsis shortens the text. The resize fires this
            // handler again, but 253 is not greater than 253, so it stops.
            ckb.SizeChanged += (sender, e) =>
            {
                const int width = 253;
                var ctrl = sender as CheckBox;
                if (ctrl.Width > width)
                {
                    ckb.AutoSize = false;
                    ctrl.Size = new Size(width, ctrl.Height);
                }
            };
            return ckb;
        }

        // Project 有关

        public FrmCreateProjectProcess _frmCreateProjectProcess { get; set; }

        public List<CountryBidSectionInfo> _packBulletinList { get; set; }

        public string _currentTenderProjectCode { get; set; }

        /// <summary>
        /// Same pattern as the notice name with a 10000 character cap; truncation fires the handler
        /// again and refreshes the counter.
        /// </summary>
        private void txtPublicityContent_TextChanged(object sender, EventArgs e)
        {
            var ctrContent = (TextBox)sender;
            if (ctrContent.Text.Trim().Length > 10000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过10000个字符");
                ctrContent.Text = ctrContent.Text.Substring(0, 10000);
            }
            else
            {
                lblNoticeContentLength.Text = string.Format("{0}/10000", ctrContent.Text.Length);
            }
        }

        /// <summary>
        /// Same pattern with a 1000 character cap for the objection method.
        /// </summary>
        private void txtObjectionMethod_TextChanged(object sender, EventArgs e)
        {
            var ctroBJECTION = (TextBox)sender;
            if (ctroBJECTION.Text.Trim().Length > 1000)
            {
                FrmMessage.ShowModal("公告名称长度不能超过1000个字符");
                ctroBJECTION.Text = ctroBJECTION.Text.Substring(0, 1000);
            }
            else
            {
                lblObjectionMethodLength.Text = string.Format("{0}/1000", ctroBJECTION.Text.Length);
            }
        }


        // 检查是否更改了内容
        private bool CheckIsChanged()
        {
            // Returns true at the first difference between the saved notice and the form, so it
            // must be called before the form values are copied into the notice.
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.TenderName != txtTenderName.Text)
            {
                return true;
            }

            if (_packBulletinList != null)
            {
                // Detects only chosen sections missing from the saved list, e.g. saved S1 and
                // chosen S1,S2 returns true, while saved S1,S2 and chosen S1 passes this loop.
                for (int i = 0;i < _packBulletinList.Count;i++)
                {
                    var findResult = GlobalVariable.Manager.CurrentContractNoticeInfo.BidSectionInfoList.Find(C => C.BidSectionCode == _packBulletinList[i].BidSectionCode);
                    if (findResult == null)
                    {
                        return true;
                    }
                }
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ReleaseDate != deReleaseDate.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.TenderCode != txtTenderCode.Text)
            {
                return true;
            }

            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ABankProjectName != txtYHProjectName.Text)
            {
                return true;
            }

            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ABankLoanCode != txtYHLoanCode.Text)
            {
                return true;
            }

            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ABankContractName != txtContractName.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ABankContractCode != txtContractCode.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ComplaintContact != txtComplaintContact.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ComplaintAddress != txtComplaintAddress.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ComplaintValidity != txtComplaintValidity.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityName != txtPublicityName.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeContent != txtPublicityContent.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityStartTime != dePublicityStartTime.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.PublicityEndTime != dePublicityEndTime.Text)
            {
                return true;
            }

            if (GlobalVariable.Manager.CurrentContractNoticeInfo.NoticeDuty != txtBulletinDuty.Text)
            {
                return true;
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ExaminerName != txtExaminerName.Text)
            {
                return true;
            }
            // A null saved value is stored as "" on the shared notice, so an empty text box counts
            // as unchanged.
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ObjectionMethod == null)
            {
                GlobalVariable.Manager.CurrentContractNoticeInfo.ObjectionMethod = "";
            }
            if (GlobalVariable.Manager.CurrentContractNoticeInfo.ObjectionMethod != txtObjectionMethod.Text)
            {
                return true;
            }

            // Needs at least one saved tender info entry; the tenderer and agency controls compare
            // their own fields.
            if (_ctrlTenderer.CheckIsChanged(GlobalVariable.Manager.CurrentContractNoticeInfo.TenderInfoList[0]))
            {
                return true;
            }

            if (_ctrlAgency.CheckIsChanged(GlobalVariable.Manager.CurrentContractNoticeInfo.TenderAgencyInfo))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, then lets the
        /// base Form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
