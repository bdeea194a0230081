/*
 * Fills the bidding-notice form's project, industry, location, bid-section, tenderer and agency
 * fields from the currently selected tender project. The project can come from a create-project
 * event, from the project-list dialog, or from an asynchronous load of bid sections. Each path
 * writes into the shared GlobalVariable.Manager.CurrentCountryTenderProject and _packBulletinList,
 * then rebuilds flowLayoutPanelPack with one read-only check box per bid section via
 * CreatePackControl. For a notice that is already approved, turned into a PDF and signed,
 * re-selecting the project asks for confirmation before anything is replaced. The remaining
 * handlers cap the notice-name length and fill the industry and area boxes from picker dialogs.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Comm.Library;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Project;
using WELRITEC.PublicBiddingInfoService.Model;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmCreateBiddingBulletin : Form
    {
        #region 创建项目成功时刷新相关控件
        /// <summary>
        /// Runs after a project is created. It copies the global project's name, industry and
        /// region into the text boxes, with the code in each Tag. It then either draws the bid
        /// sections already held in memory or, if there are none, starts an asynchronous fetch
        /// whose result is drawn by AsynchGetBidSectionsComplete.
        /// </summary>
        private void CreateProjectSuccessHandle(object sender, EventArgs e)
        {
            // The title list gets one entry for a bidding or pre-qualification notice; for any
            // other notice type it stays empty.
            List<string> listTitle = new List<string>();
            if (NoticeType.BiddingBulletin == _currentNoticeType)
                listTitle.Add("发布招标公告");
            else if (NoticeType.PreQualificationBulletin == _currentNoticeType)
                listTitle.Add("资格预审公告");
            RefreshEmbedSubForm(null, "FrmCreateNewProject", listTitle);

            _isPersonalBid = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName;
            
            //项目名称
            txtTenderName.Text = ((CountryTenderProject) GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectName;

            //行业分类
            txtIndustryCategory.Text = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectIndustriesName;
            txtIndustryCategory.Tag = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectIndustriesType;

            //项目所在地
            txtProjectAreaName.Text = ((CountryTenderProject) GlobalVariable.Manager.CurrentCountryTenderProject).RegionName;
            txtProjectAreaName.Tag = ((CountryTenderProject) GlobalVariable.Manager.CurrentCountryTenderProject).RegionCode;
            // Saved so AsyncLoadData can query bid sections for this project code if none are held
            // in memory.
            _currentTenderProjectCode = ((CountryTenderProject) GlobalVariable.Manager.CurrentCountryTenderProject).TenderProjectCode;
            
            // Cleared before the branch so old section check boxes are removed on both paths,
            // including while the async load is pending.
            flowLayoutPanelPack.Controls.Clear();
            if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList != null && GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Count > 0)
            {
                _packBulletinList = GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList;
                flowLayoutPanelPack.Controls.Clear();
                if (_packBulletinList != null && _packBulletinList.Count > 0)
                {
                    foreach (CountryBidSectionInfo prj in _packBulletinList)
                    {
                        // Only sections flagged as selected get a check box here; unselected ones
                        // stay in the list but are not shown.
                        if (!prj.IsSelected)
                            continue;

                        flowLayoutPanelPack.Controls.Add(CreatePackControl(prj.BidSectionName, prj));
                    }
                    panelPartOneBody6.Refresh();
                }
                // Shows the first entry of TenderInfoList as the tenderer.
                _ctrlTenderer.ShowViewData(((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderInfoList[0]); //招标人
                // When the organizing form is anything other than self-organized tendering, the
                // project's agency is shown and editable; otherwise a blank agency object is shown
                // and the control is disabled.
                if (((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName != "自行招标")
                {
                    _ctrlAgency.ShowViewData(((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderAgencyInfo);//代理机构
                    _ctrlAgency.SetIsEnabled(true);
                }
                else 
                {
                    _ctrlAgency.ShowViewData(new CountryTenderAgencyInfo());//代理机构
                    _ctrlAgency.SetIsEnabled(false);
                }
            }
            else
            {
                // Only Pool is set; AsyncLoadData switches on it to choose the service call, and
                // AsynchLoadDataComplete switches on it to choose the completion handler.
                LoaderObject loaderObject = new LoaderObject();
                loaderObject.Pool = LoaderPool.AsyncLoadData;
                _asynchLoader.Start(loaderObject);
            }
        }
        #endregion
        
        #region 异步加载
        /// <summary>
        /// Takes the list that AsyncLoadData put in Data and makes the global project's section
        /// list mirror it. That list is reused in place when it exists and created when null.
        /// Unlike the other two paths, every returned section gets a check box, whatever its
        /// IsSelected flag.
        /// </summary>
        private void AsynchGetBidSectionsComplete(ref LoaderObject loaderObject)
        {
            _packBulletinList = (List<CountryBidSectionInfo>)loaderObject.Data;
            // The global list is emptied even when the load returned nothing, so a null or empty
            // result leaves the project with zero sections and an empty panel.
            if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList == null)
                GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = new List<CountryBidSectionInfo>();
            else
                GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Clear();

            flowLayoutPanelPack.Controls.Clear();
            if (_packBulletinList!=null&&_packBulletinList.Count>0)
            {
                foreach (CountryBidSectionInfo prj in _packBulletinList)
                {
                    GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(prj);
                    flowLayoutPanelPack.Controls.Add(CreatePackControl(prj.BidSectionName, prj));
                }
                panelPartOneBody6.Refresh();
            }
        }

        /// <summary>
        /// 异步加载数据
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            try
            {
                switch (loaderObject.Pool)
                {
                    case LoaderPool.AsyncLoadData:
                        string isArchivByProj = string.Empty;
                        string canCreateNoticeByProj = string.Empty;
                        // The notice type is sent as its underlying integer written as text.
                        string noticeType = ((int)_currentNoticeType).ToString() ?? "";
                        // Fetches the sections for the project code saved by
                        // CreateProjectSuccessHandle; the list is handed back through Data for the
                        // completion step.
                        loaderObject.Data= FrmMainControl.Manager.GetTenderBidSectionList(_currentTenderProjectCode,noticeType,out isArchivByProj, ref canCreateNoticeByProj);
                        break;
                    case LoaderPool.AsyncHandleData:
                        break;
                    case LoaderPool.AsyncSaveResultData:
                        break;
                }
            }
            catch (Exception ex)
            {
                // If the service call throws, only the message is logged and this method does not
                // set Data.
                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 异步加载数据完成后调用
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Only the load pool has a completion step; the handle and save pools do nothing here
            // or in AsyncLoadData.
            if(loaderObject.Pool==LoaderPool.AsyncLoadData)
                AsynchGetBidSectionsComplete(ref loaderObject);
        }
        #endregion
        
        #region 选择项目按钮事件
        /// <summary>
        /// 选择项目按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            // A new project list dialog, filtered by the current notice-type string, is created on
            // each click.
            _frmProjectList = new FrmProjectList(NoticeTypeStr);
            var result = _frmProjectList.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                #region 包信息
                // Only packs ticked in the dialog are kept.
                _packBulletinList = new List<CountryBidSectionInfo>();
                foreach (CountryBidSectionInfo pack in _frmProjectList.SelectedPacks)
                {
                    if (pack.IsSelected)
                    {
                        _packBulletinList.Add(pack);
                    }
                }

                // Guard for reissuing a notice that is approved, has a PDF and is signed, and
                // whose edits have not yet been marked saved. Once the user confirms a change,
                // IsSavedChanges becomes true and later selections skip this block.
                if (GlobalVariable.Manager.CurrentCountryNoticeInfo.AuditStates == "03" &&//公告已审核通过 进行重新发布操作
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.IsCreatePdf == "01" &&//公告已生成pdf
                    GlobalVariable.Manager.CurrentCountryNoticeInfo.IsQRCodeSignature=="01"&&//公告已做签章操作
                    !Consts.IsSavedChanges)//公告是否进行重新修改时保存可能标识 
                {
                    // For example, if the notice holds sections A and B and the user picks A and
                    // C, the counts match but C is absent, so isChange becomes true.
                    var isChange = false; //选标段是否新增
                    foreach (CountryBidSectionInfo item in _packBulletinList)
                    {
                        if (
                            !GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionInfoList.Exists(
                                c => c.BidSectionCode == item.BidSectionCode))
                        {
                            isChange = true;
                            break;
                        }
                    }
                    // A change means a different project code, a different section count or any
                    // new section code. Picking exactly A and B again for the same project is not
                    // a change, so the method returns and nothing on the form is replaced.
                    if ((_frmProjectList.SelectedPrjSections.TenderProjectCode !=
                         GlobalVariable.Manager.CurrentCountryNoticeInfo.TenderProjectCode ||
                         _packBulletinList.Count !=
                         GlobalVariable.Manager.CurrentCountryNoticeInfo.BidSectionInfoList.Count)
                        || isChange)//公告已新增项目
                    {
                        var isAccurate = FrmMessage.Show(Consts.ReCreatePdfHint,
                            FrmMessageType.OKCancel);
                        if (isAccurate == DialogResult.No)
                        {
                            //不做保存改动
                            _packBulletinList = null;
                            // On decline, the pack list is dropped and the form keeps its current
                            // project data.
                            return;
                        }
                        else
                        {
                            Consts.IsSavedChanges = true;
                        }
                    }
                    else
                    {
                        //不做保存改动
                        return;
                    }
                }
                #endregion

                #region 项目及招标人、代理机构
                // Failures while applying the chosen project are logged; fields already assigned
                // before the failure keep their new values.
                try 
                {
                    // Copies every public readable and writable property of the chosen project
                    // onto the existing global project object by reflection. The global object is
                    // updated in place rather than replaced.
                    var type = typeof(CountryTenderProject);
                    PropertyInfo[] properties = type.GetProperties();
                    foreach (var prop in properties)
                    {
                        if (prop.CanRead && prop.CanWrite)
                        {
                            prop.SetValue(GlobalVariable.Manager.CurrentCountryTenderProject,
                                prop.GetValue(_frmProjectList.SelectedPrjSections, null), null);
                        }
                    }

                    //项目名称
                    txtTenderName.Text = _frmProjectList.SelectedPrjSections.TenderProjectName;

                    //行业分类
                    txtIndustryCategory.Text = _frmProjectList.SelectedPrjSections.TenderProjectIndustriesName;
                    txtIndustryCategory.Tag = _frmProjectList.SelectedPrjSections.TenderProjectIndustriesType;

                    //项目所在地
                    txtProjectAreaName.Text = _frmProjectList.SelectedPrjSections.RegionName;
                    txtProjectAreaName.Tag = _frmProjectList.SelectedPrjSections.RegionCode;

                    // The global section list is rebuilt from the filtered pack list, so it holds
                    // only the sections picked in the dialog.
                    if (GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList != null)
                        GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Clear();
                    else
                        GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList = new List<CountryBidSectionInfo>();

                    _isPersonalBid = ((CountryTenderProject)GlobalVariable.Manager.CurrentCountryTenderProject).TenderOrganizeFormName;
                    flowLayoutPanelPack.Controls.Clear();
                    if (_packBulletinList != null && _packBulletinList.Count > 0)
                    {
                        foreach (CountryBidSectionInfo prj in _packBulletinList)
                        {
                            GlobalVariable.Manager.CurrentCountryTenderProject.BidSectionInfoList.Add(prj);
                            if (!prj.IsSelected)
                                continue;

                            flowLayoutPanelPack.Controls.Add(CreatePackControl(prj.BidSectionName, prj));
                        }
                        panelPartOneBody6.Refresh();
                    }

                    // The tenderer comes from the first entry of the chosen project's
                    // TenderInfoList. The agency is displayed first and then, for self-organized
                    // tendering, blanked and disabled.
                    _ctrlTenderer.ShowViewData(_frmProjectList.SelectedPrjSections.TenderInfoList[0]);//招标人
                    _ctrlAgency.ShowViewData(_frmProjectList.SelectedPrjSections.TenderAgencyInfo);  //代理机构
                    if (_frmProjectList.SelectedPrjSections.TenderOrganizeFormName == "自行招标")
                    {
                        _ctrlAgency.ClearTextBox();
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
                #endregion
            }
        }

        /// <summary>
        /// 创建包控件
        /// </summary>
        /// <param name="text"></param>
        /// <param name="objTag"></param>
        /// <returns></returns>
        private Control CreatePackControl(string text, object objTag)
        {
            // Each section appears as a ticked, grey check box that the user cannot toggle
            // (AutoCheck is off). The section object is kept in Tag.
            CheckBox ckb = new CheckBox();
            ckb.Text = text;
            ckb.AutoSize = true;
            ckb.AutoEllipsis = true;
            ckb.Checked = true;
            ckb.AutoCheck = false;
            ckb.Tag = objTag;
            ckb.BackColor = System.Drawing.Color.White;
            ckb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ckb.ForeColor = System.Drawing.Color.Gray;
            // Keeps auto-sizing for short names but caps the width at 253. A name measuring 300
            // wide switches AutoSize off and is shrunk to 253, and AutoEllipsis then trims the
            // text. The resize raises SizeChanged again, but the width is then 253, so the cap is
            // not applied twice.
            ckb.SizeChanged += (sender, e) =>
            {
                int maxWidth = 253;
                CheckBox chk= sender as CheckBox;
                if (chk.Width > maxWidth)
                {
                    // AutoSize must be off before the width is set, or auto-sizing would grow the
                    // control back.
                    ckb.AutoSize = false;
                    chk.Size = new System.Drawing.Size(maxWidth, chk.Height);
                }
            };
            
            return ckb;
        }
        #endregion

        #region 按钮事件
        private void txtBulletinName_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox) sender;
            // The limit is tested on the trimmed text. A 305-character name is cut to 300, and
            // setting Text raises this handler again, which then shows 300/300.
            if (textBox.Text.Trim().Length > 300)
            {
                FrmMessage.ShowModal("公告名称长度不能超过300个字符");
                textBox.Focus();
                textBox.Text = textBox.Text.Substring(0, 300);
            }
            else
            {
                // The counter shows the untrimmed length, so leading or trailing spaces count
                // toward it.
                lblTenderNameLength.Text = string.Format("{0}/300", textBox.Text.Length);
            }
        }
        /// <summary>
        /// 选择行业分类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIndustryCategory_Click(object sender, EventArgs e)
        {
            // After OK, the chosen industry names go to Text and the matching codes to Tag, the
            // same Text/Tag pairing used when a project is loaded.
            Project.FrmSelectProjectIndustryCategory frmIndstur = new FrmSelectProjectIndustryCategory("01");
            DialogResult result = frmIndstur.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtIndustryCategory.Text = frmIndstur.confirmString;
                txtIndustryCategory.Tag = frmIndstur.confirmCodeString;
            }
        }

        /// <summary>
        /// 选择项目所在地
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectArea_Click(object sender, EventArgs e)
        {
            // After OK, the area name goes to Text and its area code to Tag; on cancel the box is
            // left unchanged.
            Project.FrmSelectProjectArea frmFrmSelectProjectAreaAdd = new FrmSelectProjectArea();
            DialogResult result = frmFrmSelectProjectAreaAdd.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtProjectAreaName.Text = frmFrmSelectProjectAreaAdd.ConfirmString;
                txtProjectAreaName.Tag = frmFrmSelectProjectAreaAdd.ConfirmAreaCode;
            }
        }
        #endregion
    }
}
