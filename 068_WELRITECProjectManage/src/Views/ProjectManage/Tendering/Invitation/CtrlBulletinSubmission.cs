/*
 * Builds and submits a tender invitation letter. The constructor sets the shared bulletin type
 * code from the project's qualification mode, and an app setting decides which panels show: one
 * that launches an external file-making tool, or the in-place editor with an attachment strip.
 * RefreshData copies a Word template, reads its data-item schema, fills the items from server data
 * through HandleDataItemList, writes them into the copy and embeds a CtrlSubmitBulletin editor.
 * Attachments are copied locally and tracked in _attachmentList. SubmitTenderBulletin then clears
 * earlier server files, uploads the PDF and attachments, and submits on a background thread.
 */
using Comm.Controls;
using Comm.Library;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.ProjectManage.BusinessLogic;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin;
using WELRITEC.ProjectManageService;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ShowDoc;
using PDF.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using System.Data;
using Application = WELRITEC.BaseLibrary.Application;
using AsposeWordEx = WELRITEC.ProjectManage.Common.AsposeWordEx;
using BidtBulletinTenderQualificationEntityVo = WELRITEC.GeneralFileService.Model.BidtBulletinTenderQualificationEntityVo;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlBulletinSubmission : UserControl
    {
        /// <summary>
        /// Set by PDFEditorSign_OnAddSignature to the container's PdfType after a seal is added,
        /// and stays "" until that event fires.
        /// </summary>
        string Bidding_FileSignType = "";//记录已加载的电子印章类型
        /// <summary>
        /// Holds the last type returned by PdfHelper.GetValidKeyPdfType and is passed back into it
        /// on the next AddSignature call; it is null before the first call.
        /// </summary>
        private string CurrKeyPDFSignType;
        /// <summary>
        /// PDF路径
        /// </summary>
        private string _destPdfPath;
        /// <summary>
        /// Public delegate field, not an event; it is invoked with null sender and null args after
        /// a successful submit and after the external tool exits, and is skipped when null.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;
        /// <summary>
        /// One entry per uploaded attachment; lblImportAttachment_Click keeps Title + Extend
        /// unique, and ctrl_delAttachmentEvent relies on that to find the single entry to remove.
        /// </summary>
        private List<Attachments> _attachmentList = new List<Attachments>();

        /// <summary>
        /// Root for attachment copies; lblImportAttachment_Click puts each upload in a new subfolder
        /// of it.
        /// </summary>
        private string _tempPath = Path.Combine(Constants.tempPath, "InvitationAttachments");
        /// <summary>
        /// Replaced by GetBulletinBasicInfo and read by InitializeDataItemList, which matches its
        /// keys against data item IDs; it can become null if the query returns null.
        /// </summary>
        private Dictionary<string, string> _dicBulletinInfo = new Dictionary<string, string>();
        
        /// <summary>
        /// 公告书签项名称
        /// </summary>
        private BulletinBookmarkItemName _bulletinBookmarkItemName;
        /// <summary>
        /// Created on the first load in InitializeBulletinDisplay and reused afterwards through
        /// OpenDocFile, so only one document form is ever embedded by that path.
        /// </summary>
        private FrmShowDoc _frmShowDoc;
        /// <summary>
        /// Set only by the template picker; while it is null or empty, InitializeBulletinDisplay
        /// falls back to GetDefaultTemplatePath.
        /// </summary>
        private string _templatePath;
        /// <summary>
        /// The embedded editor, null until RefreshData completes its first build;
        /// SubmitTenderBulletin reads its _frmShowDoc for the PDF path, so RefreshData must have
        /// succeeded before a submit.
        /// </summary>
        CtrlSubmitBulletin _CtrlSubmitBulletin;
        /// <summary>
        /// Filled as an out value by QueryAllInvitationInfo in HandleDataItemList; its pack list
        /// drives the per-section texts, and when it is null those texts stay empty.
        /// </summary>
        WELRITEC.GeneralFileService.Model.QueryAllBulletinInfoVo _AllBulletinRuleInfo;
        public CtrlBulletinSubmission()
        {
            // Must run first because every line after it touches designer-created controls.
            InitializeComponent();
            btnStartGeneralFileTool.BackColor = Constants.Const_Color_Blue;
            // Qualification projects get "32" in the prequalification stage and "33" otherwise;
            // other projects get "31". Constants is static, so every reader of BulletinType sees
            // the value from the most recently constructed instance.
            if(Constants.tenderProjectInfo.IsQualification)
            {
                if (Constants.IsPrequalificationStage)
                    Constants.BulletinType = "32";
                else
                    Constants.BulletinType = "33";
            }
            else
            {
                Constants.BulletinType = "31";
            }
          
            // Mirrors BulletinType; llbSelTemplate_LinkClicked assigns it again just before
            // opening the template picker.
            Constants.GeneralFileType = Constants.BulletinType;
            // The setting is lower-cased before comparing, so "True" and "TRUE" also select tool
            // mode, while any other text selects the in-place editor.
            bool IsStartTool = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsStartGeneralFileMakingTool").ToLower() == "true";
            if (IsStartTool)
            {
                // Tool mode shows only the external panel with its launch button, hiding the
                // editor and attachment strip.
                pnlBulletinExternal.Visible = true;
                pnlHead.Visible = false;
                pnlBulletinContainer.Visible = false; 
                pnlAttachment.Visible = false;

            }
            else
            {
                // Editor mode shows the bulletin container and attachment strip; pnlHead, which
                // holds the template-switch link, is hidden in both modes.
                pnlBulletinExternal.Visible = false;
                pnlHead.Visible = false;
                pnlBulletinContainer.Visible = true;
                pnlAttachment.Visible = true;
            }   
        }
        /// <summary>
        /// 初始使用邀请函 
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // The first call builds, fills and embeds the editor; later calls only refill the
                // data items and refresh the editor already embedded.
                if (_CtrlSubmitBulletin == null)
                {          
                    // Built with the BulletinType chosen in the constructor, so it matches the
                    // template picked below.
                    CtrlSubmitBulletin ctrlSubmitBulletin = new CtrlSubmitBulletin(Constants.BulletinType);             
                    string templateFilePath = string.Empty;
                    //资格预审项目
                    if (Constants.tenderProjectInfo.IsQualification)
                    {
                        // Template choice follows the same split as BulletinType: the
                        // prequalification folder, the post-qualification folder, or the plain
                        // invitation folder for non-qualification projects.
                        if (Constants.IsPrequalificationStage)
                            templateFilePath = Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\招标项目\\资格预审邀请函\\邀请函.doc";
                        else
                            templateFilePath = Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\招标项目\\资格后审邀请函\\邀请函.doc";
                    } else
                    {
                        templateFilePath = Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\招标项目\\邀请函\\邀请函.doc";
                    }
                  
                    //编制临时文件路径
                    string editPath = Application.GetApplicationResTempPath() + "\\BulletinMaking";
                    // The temp folder is created on demand so the copy below has somewhere to go.
                    if (!Directory.Exists(editPath))
                    {
                        Directory.CreateDirectory(editPath);
                    }
                    // "N" formatting gives 32 hex digits without hyphens, so each build works on a
                    // fresh copy and the shared template file is never edited.
                    string destFile = Path.Combine(editPath, Guid.NewGuid().ToString("N") + ".doc");
                    // Overwrites any file of that name; a missing template throws here, is caught
                    // below, and leaves _CtrlSubmitBulletin null.
                    File.Copy(templateFilePath, destFile, true);

                    // The schema is read from the copy and deserialized into the shared
                    // DataItemList, which HandleDataItemList then fills in place before anything
                    // is written back.
                    string dataItemSchema = FrmMainControl.Manager.GetDataItemSchema(destFile);
                    FrmMainControl.Manager.DataItemList = XmlSerializerHelper.Deserializer<DataItemList>(dataItemSchema);
                    HandleDataItemList();

                    string mStrErr = string.Empty;
                    // Writes the filled values into destFile; on failure the message is shown and
                    // the method returns with _CtrlSubmitBulletin still null, so the next call
                    // rebuilds from scratch.
                    if (!AsposeWordEx.BatchUpdateDataItems(destFile, FrmMainControl.Manager.DataItemList, ref mStrErr))
                    {
                        FrmMessage.Show("更新公告书签项异常，" + mStrErr);
                        return;
                    }
                    // The first load passes the new file and true; the refresh branch below passes
                    // an empty path and false.
                    ctrlSubmitBulletin.RefreshData(destFile, true);
                    // The editor is embedded in pnlBulletinContainer before being remembered,
                    // matching the existing note on retry behaviour.
                    FrmMainControl.Manager.EmbedControl(ctrlSubmitBulletin, pnlBulletinContainer);
                    _CtrlSubmitBulletin = ctrlSubmitBulletin;
                }
                else
                {
                    // Only the in-memory items are refilled here; no template copy or
                    // BatchUpdateDataItems call happens on this branch.
                    HandleDataItemList();
                    _CtrlSubmitBulletin.RefreshData("", false);
                }
            }
            catch (Exception ex)
            {
                // _CtrlSubmitBulletin is assigned only after the editor is built and embedded, so
                // a failed build is tried again on the next call.
                FrmMessage.Show(ex.Message);
            }
        }
        /// <summary>
        /// 处理数据项列表
        /// </summary>
        private void HandleDataItemList()
        {
            try
            {
                // True when tenderDocumentSaleMethod is "01"; it matters only when there are no
                // sections, where it decides whether the overall price and bail are printed.
                bool IsConSaleAllQuantity = false;             
                string DocumentPrice = string.Empty;
                string BailPrice = string.Empty;
                string areaName = string.Empty;
                string buyerAddr = string.Empty;
                //标段集合
                List<QueryAllBulletinPackInfoVo> lstQueryAllBulletinPackInfoVo = new List<QueryAllBulletinPackInfoVo>();
                #region 1.1查询基本信息
                // The empty dictionary is replaced by the query result on the next line and serves
                // only as a starting value.
                Dictionary<string, string> dicAllBulletinInfo = new Dictionary<string, string>();
                string mStrErr = string.Empty;
                // Returns flat key/value info and, through the out parameter, the structured rule
                // info with sections and qualifications; the error text is not used here.
                dicAllBulletinInfo = FrmMainControl.Manager.QueryAllInvitationInfo(out _AllBulletinRuleInfo, ref mStrErr);             
                if (dicAllBulletinInfo != null && dicAllBulletinInfo.Keys.Count > 0)
                {
                    #region 投标标书是否统一出售
                    // Each lookup is guarded by ContainsKey, so a missing key leaves the local
                    // value empty instead of throwing.
                    if (dicAllBulletinInfo.ContainsKey("tenderDocumentSaleMethod"))
                    {
                        IsConSaleAllQuantity = dicAllBulletinInfo["tenderDocumentSaleMethod"] == "01";
                    }
                    if (dicAllBulletinInfo.ContainsKey("documentPrice"))
                    {
                        DocumentPrice = dicAllBulletinInfo["documentPrice"];
                    }

                    if (dicAllBulletinInfo.ContainsKey("bailPrice"))
                    {
                        BailPrice = dicAllBulletinInfo["bailPrice"];
                    }
                    #endregion
                    // The detail address is appended with no separator, e.g. buildAddress "City"
                    // and buildDetailAddress "Road 1" give "CityRoad 1".
                    if (dicAllBulletinInfo.ContainsKey("buildAddress"))
                    {
                        areaName = dicAllBulletinInfo["buildAddress"];
                    }
                    if (dicAllBulletinInfo.ContainsKey("buildDetailAddress"))
                    {
                        areaName += dicAllBulletinInfo["buildDetailAddress"];
                    }

                    // Kept for the buyerAddr data item, which is set near the end of the loop
                    // below.
                    if (dicAllBulletinInfo.ContainsKey("buyersLinkerAddress"))
                    {
                        buyerAddr = dicAllBulletinInfo["buyersLinkerAddress"];
                    }

                    // Copies agentLinkerAddress under the key "agenciesAddr", overwriting an
                    // existing value rather than calling Add, which would throw on a duplicate
                    // key; this lets data items with that ID receive it in the loop below.
                    if (dicAllBulletinInfo.ContainsKey("agentLinkerAddress"))
                    {
                        var agenciesAddr = dicAllBulletinInfo["agentLinkerAddress"];
                        if (dicAllBulletinInfo.ContainsKey("agenciesAddr"))
                        {
                            dicAllBulletinInfo["agenciesAddr"] = agenciesAddr;
                        }
                        else
                        {
                            dicAllBulletinInfo.Add("agenciesAddr",agenciesAddr);
                        }
                    }

                    // Same aliasing for tenderingArea, copied under "biddingRange" before the
                    // matching loop runs.
                    if (dicAllBulletinInfo.ContainsKey("tenderingArea"))
                    {
                        var biddingRange = dicAllBulletinInfo["tenderingArea"];
                        if (dicAllBulletinInfo.ContainsKey("biddingRange"))
                        {
                            dicAllBulletinInfo["biddingRange"] = biddingRange;
                        }
                        else
                        {
                            dicAllBulletinInfo.Add("biddingRange", biddingRange);
                        }
                    }

                    // Every key is passed with every data item, so the work is keys × items; which
                    // items change is decided inside SetDataItemValue.
                    foreach (string key in dicAllBulletinInfo.Keys)
                    {
                        foreach (var item in FrmMainControl.Manager.DataItemList.ItemList)
                        {
                            FrmMainControl.Manager.SetDataItemValue(dicAllBulletinInfo, key, item);
                        }
                    }
                }
                #endregion

                #region 1.2查询标段列表
                // Null when the rule info query gave nothing; every section-based text below
                // checks for that.
                lstQueryAllBulletinPackInfoVo = _AllBulletinRuleInfo == null ? null : _AllBulletinRuleInfo.QueryAllBulletinPackInfoVoList;
                #endregion

                #region 1.3 处理特殊数据
                #region 加载项目工程概况与范围
                // With no list or no items there is nothing to overwrite, so the method stops
                // before the special texts.
                DataItemList lstDataItem = FrmMainControl.Manager.DataItemList;
                if (lstDataItem == null || lstDataItem.ItemList == null)
                    return;
                // Overrides specific item IDs with text built from the rule info, replacing
                // whatever SetDataItemValue set; each handled item becomes editable, and all
                // except bidBound2 are marked not visible.
                for (int i = 0; i < lstDataItem.ItemList.Count; i++)
                {
                    // Reset for every item so text never carries over from the previous one.
                    string dataItemValue = string.Empty;

                    DataItem dataItemTemp = lstDataItem.ItemList[i];
                    // This one ID is compared case-insensitively; the other IDs below are compared
                    // exactly.
                    if (string.Equals(lstDataItem.ItemList[i].DataItemId.ToLower(), "projectOverviewAndBiddingScope".ToLower()))
                    {
                        dataItemValue = string.Empty;
                        // Without rule info the item keeps its earlier value; continue also skips
                        // the checks below, none of which can match this ID.
                        if (_AllBulletinRuleInfo == null)
                        {
                            continue;
                        }
                        // When BuildAddress is set, the detail follows after a space, e.g. "X" and
                        // "Y" give "  2.1 项目地址：X Y" plus a newline; when BuildAddress is null the
                        // line has no address.
                        dataItemValue += string.Format("  2.1 项目地址：{0}", _AllBulletinRuleInfo.BuildAddress == null ? "" : _AllBulletinRuleInfo.BuildAddress + " " + _AllBulletinRuleInfo.BuildDetailAddress) + "\n";
                        dataItemValue += string.Format("2.2 计划工期：{0}", _AllBulletinRuleInfo.PlanConstructionPeriod == null ? "" : _AllBulletinRuleInfo.PlanConstructionPeriod) + "\n";
                        dataItemValue += string.Format("2.3 招标规模：{0}", _AllBulletinRuleInfo.TenderScale == null ? "" : _AllBulletinRuleInfo.TenderScale) + "\n";
                        dataItemValue += string.Format("2.4 招标范围：{0}", _AllBulletinRuleInfo.TenderingArea == null ? "" : _AllBulletinRuleInfo.TenderingArea) + "\n";
                        string tempContent = string.Empty;
                        // Section names are joined with commas, e.g. sections "A" and "B" give
                        // "2.5 本次招标标段为：A,B"; with no sections the 2.5 line is left out.
                        if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count > 0)
                        {
                            tempContent = string.Join(",", lstQueryAllBulletinPackInfoVo.Select(c => c.PackName).ToList().ToArray());
                            dataItemValue += string.Format("2.5 本次招标标段为：{0}", tempContent);
                        }
                        lstDataItem.ItemList[i].DataItemValue = dataItemValue;
                        lstDataItem.ItemList[i].DataItemReadOnly = "false";
                        lstDataItem.ItemList[i].DataItemIsVisible = "N";
                    }

                    // This is a separate if, not chained to the one above, so the else branch
                    // further down also runs for the overview item but matches none of its IDs.
                    if (lstDataItem.ItemList[i].DataItemId == "bidderQualificationRequirements")
                    {
                        if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count > 0)
                        {
                            // Sections are numbered 3.1, 3.2 and so on; e.g. one section "P1" with
                            // two general conditions gives "3.1 标段名称：P1", then "通用资格条件", "1、req1",
                            // "2、req2", each on its own line.
                            int num = 1;
                            foreach (QueryAllBulletinPackInfoVo item in lstQueryAllBulletinPackInfoVo)
                            {
                                dataItemValue += string.Format("\n  3.{0} 标段名称：{1}", num, item.PackName);                             
                                #region 通用资格条件
                                if (item.BidtBulletinTenderQualificationEntityVoList != null && item.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                {              
                                    // Type "00" collects the general conditions; the "01" pass
                                    // below collects the special ones for the same section.
                                    var common = item.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "00").ToList();
                                    if(common !=null && common.Count>0)
                                    {
                                        dataItemValue += "\n  通用资格条件";
                                        int commonIndex = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo obj in common)
                                        {
                                            dataItemValue += string.Format("\n  {0}、{1}", commonIndex, obj.QualificationRequirement);
                                            commonIndex++;
                                        }
                                    }
                                    //专用资格条件
                                    common = item.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "01").ToList();
                                    // Numbering starts again at 1 for the special conditions,
                                    // independent of the general list.
                                    if (common != null && common.Count > 0)
                                    {
                                        dataItemValue += "\n  专用资格条件";
                                        int commonIndex = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo obj in common)
                                        {
                                            dataItemValue += string.Format("\n  {0}、{1}", commonIndex, obj.QualificationRequirement);
                                            commonIndex++;
                                        }
                                    }
                                } 
                                #endregion
                                // Advanced once per section whether or not it has any conditions,
                                // so section numbers follow list order.
                                num++;
                            }
                        }
                        // Assigned even when there are no sections, which leaves this item with an
                        // empty value.
                        lstDataItem.ItemList[i].DataItemValue = dataItemValue;
                        lstDataItem.ItemList[i].DataItemReadOnly = "false";
                        lstDataItem.ItemList[i].DataItemIsVisible = "N";
                    }
                    else if (lstDataItem.ItemList[i].DataItemId == "generalQualifications")//通用资格条件
                    {
                        // Lists only type "00" conditions, grouped under each section name and
                        // numbered "(1)", "(2)" within each section.
                        dataItemValue = string.Empty;
                        #region 通用资格条件
                        if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count > 0)
                        {
                            foreach (QueryAllBulletinPackInfoVo item in lstQueryAllBulletinPackInfoVo)
                            {
                                dataItemValue += string.Format("\n  标段名称：{0}", item.PackName);
                                if (item.BidtBulletinTenderQualificationEntityVoList != null && item.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                {
                                   var common = item.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "00").ToList();
                                    if (common != null && common.Count > 0)
                                    {
                                        int commonIndex = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo obj in common)
                                        {
                                            dataItemValue += string.Format("\n  ({0}) {1}", commonIndex, obj.QualificationRequirement);
                                            commonIndex++;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        lstDataItem.ItemList[i].DataItemValue = dataItemValue;
                        lstDataItem.ItemList[i].DataItemReadOnly = "false";
                        lstDataItem.ItemList[i].DataItemIsVisible = "N";
                    }

                    else if (lstDataItem.ItemList[i].DataItemId == "specialQualifications")//专用资格条件
                    {
                        // Mirror of the general branch that keeps only type "01" conditions.
                        dataItemValue = string.Empty;
                        #region 专用资格条件
                        if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count > 0)
                        {
                            foreach (QueryAllBulletinPackInfoVo item in lstQueryAllBulletinPackInfoVo)
                            {
                                dataItemValue += string.Format("\n  标段名称：{0}", item.PackName);
                                if (item.BidtBulletinTenderQualificationEntityVoList != null && item.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                {
                                    var common = item.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "01").ToList();
                                    if (common != null && common.Count > 0)
                                    {
                                        int commonIndex = 1;
                                        foreach (BidtBulletinTenderQualificationEntityVo obj in common)
                                        {
                                            dataItemValue += string.Format("\n  ({0}) {1}", commonIndex, obj.QualificationRequirement);
                                            commonIndex++;
                                        }
                                    }
                                }
                            }
                        }
                        #endregion
                        lstDataItem.ItemList[i].DataItemValue = dataItemValue;
                        lstDataItem.ItemList[i].DataItemReadOnly = "false";
                        lstDataItem.ItemList[i].DataItemIsVisible = "N";
                    }
                    else
                    {
                        dataItemValue = string.Empty;
                        // With more than one section each gets its own line with its
                        // DocumentPrice; with exactly one it is just "price元", e.g. 200 gives
                        // "200元"; with none, the overall documentPrice is used only when sold
                        // uniformly, otherwise the value stays empty.
                        if (dataItemTemp.DataItemId == "tenderFee")//投标文件售价
                        {
                            if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count > 1)
                            {
                                int num = 1;
                                foreach (QueryAllBulletinPackInfoVo item in lstQueryAllBulletinPackInfoVo)
                                {
                                    dataItemValue += string.Format("\n  标段名称：{0}，标书金额：{1}元", item.PackName, item.DocumentPrice);
                                    num++;
                                }
                            }
                            else if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count == 1)
                            {
                                dataItemValue += string.Format("{0}元", lstQueryAllBulletinPackInfoVo[0].DocumentPrice);
                            }
                            else
                            {
                                if (IsConSaleAllQuantity)
                                    dataItemValue += string.Format("{0}元", DocumentPrice);
                            }
                            dataItemTemp.DataItemValue = dataItemValue;
                            dataItemTemp.DataItemReadOnly = "false";
                            dataItemTemp.DataItemIsVisible = "N";
                        }
                        else if (dataItemTemp.DataItemId == "bidBound2")//投标保证金
                        {
                            // Same three-way rule as tenderFee but using BailPrice, and this item
                            // is marked visible ("Y") unlike the others.
                            dataItemValue = string.Empty;
                            if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count > 1)
                            {
                                int num = 1;
                                foreach (QueryAllBulletinPackInfoVo item in lstQueryAllBulletinPackInfoVo)
                                {
                                    dataItemValue += string.Format("\n 标段名称：{0}，保证金金额：{1}元", item.PackName, item.BailPrice);
                                    num++;
                                }
                            }
                            else if (lstQueryAllBulletinPackInfoVo != null && lstQueryAllBulletinPackInfoVo.Count == 1)
                            {
                                dataItemValue += string.Format("{0}元", lstQueryAllBulletinPackInfoVo[0].BailPrice);
                            }
                            else
                            {
                                if (IsConSaleAllQuantity)
                                    dataItemValue += string.Format("{0}元", BailPrice);
                            }

                      
                            dataItemTemp.DataItemValue = dataItemValue;
                            dataItemTemp.DataItemReadOnly = "false";
                            dataItemTemp.DataItemIsVisible = "Y";
                        }
                        else if (dataItemTemp.DataItemId == "projectAreaName")//项目地址
                        {
                            // Uses areaName built earlier from the dictionary, not the rule info,
                            // so it has no space between the two parts.
                            dataItemTemp.DataItemValue = areaName;
                            dataItemTemp.DataItemReadOnly = "false";
                            dataItemTemp.DataItemIsVisible = "N";
                        }
                        else if (dataItemTemp.DataItemId == "buyerAddr")//招标人地址
                        {
                            // Takes buyersLinkerAddress read from the dictionary above, or stays
                            // empty when that key was absent.
                            dataItemTemp.DataItemValue = buyerAddr;
                            dataItemTemp.DataItemReadOnly = "false";
                            dataItemTemp.DataItemIsVisible = "N";
                        }
                    }
                }
                #endregion 
                #endregion
            }
            catch (Exception ex)
            {
                // Failures are only logged, so RefreshData goes on to write whatever values were
                // already set.
                LogHelper.WriteLog(ex.Message);
            }
        }
        #region 上传附件
        /// <summary>
        /// The dialog opens on the Desktop; an empty file or a name equal to an existing attachment
        /// is rejected, otherwise a chip is added, the file is copied locally and an Attachments
        /// entry recorded.
        /// </summary>
        private void lblImportAttachment_Click(object sender, EventArgs e)
        {
            try
            {
                // The using has no braces, so it covers the whole if statement and disposes the
                // dialog when the handling ends.
                using (OpenFileDialog openFileDialog = new OpenFileDialog() { InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) })
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                    string fileName = openFileDialog.FileName;
                    // Zero-length files are refused before any chip or copy is made.
                    if (fileInfo.Length <= 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }
                    // Compares full file names including the extension, e.g. "a.pdf" matches Title
                    // "a" with Extend ".pdf"; the comparison is case-sensitive, so "A.pdf" counts
                    // as different.
                    foreach (Attachments item in this._attachmentList)
                    {
                        string attachName = string.Format("{0}{1}", item.Title, item.Extend);
                        if (attachName == fileInfo.Name)
                        {
                            FrmMessage.Show("已存在相同名称的附件，请重新上传");
                            return;
                        }
                    }
                    // The chip gets the full original path; ctrl_delAttachmentEvent later reads a
                    // path back from the chip's Tag to find the entry.
                    CtrlAttachmentUp ctrl = new CtrlAttachmentUp(fileName);
                    ctrl.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                    this.pnlAttachmentContainer.Controls.Add(ctrl);
                    // Each upload copies into its own new GUID-named subfolder of _tempPath.
                    string attachDir = Path.Combine(_tempPath, Guid.NewGuid().ToString("N"));
                    // The GUID folder is new each time, so the check only matters for the missing
                    // parent, which CreateDirectory creates as well.
                    if (!Directory.Exists(attachDir))
                    {
                        Directory.CreateDirectory(attachDir);
                    }
                    //将文件备份起来
                    string localFileName = Path.Combine(attachDir, Path.GetFileName(openFileDialog.FileName));
                    // The recorded LocalFileName points at this copy, and SubmitTenderBulletin
                    // uploads the copy, not the original.
                    File.Copy(fileName, localFileName, true);
                    Attachments attach = new Attachments();
                    // BizId takes the current global bulletinId at the moment of upload.
                    attach.BizId = Constants.bulletinId;
                    // Title and Extend are split so that Title + Extend rebuilds the original file
                    // name used by the duplicate and delete lookups.
                    attach.Title = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    attach.Extend = Path.GetExtension(openFileDialog.FileName);
                    attach.LocalFileName = localFileName;
                    this._attachmentList.Add(attach);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                LogHelper.WriteLog("上传附件异常，", ex);
            }
        }
        /// <summary>
        /// Removes the chip, finds the matching entry by file name, deletes its local copy and
        /// drops the entry from _attachmentList.
        /// </summary>
        private void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            try
            {
                // The sender is cast with as, so only a CtrlAttachmentUp sender yields a chip to
                // remove.
                CtrlAttachmentUp ctrl = sender as CtrlAttachmentUp;
                string fullFileName = ctrl.Tag as string;
                this.pnlAttachmentContainer.Controls.Remove(ctrl);
                string extension = Path.GetExtension(fullFileName);
                // At most one entry can match because uploads keep Title + Extend unique.
                var t = this._attachmentList.FirstOrDefault(x => x.Title + x.Extend == Path.GetFileName(fullFileName));
                // The local copy is the one recorded for the entry, or under _tempPath when none matches.
                string localFileName = t != null ? t.LocalFileName : Path.Combine(_tempPath, Path.GetFileName(fullFileName));
                // File.Delete does nothing when the file is absent, but throws if the folder
                // itself is missing; any exception ends in the failure message below.
                File.Delete(localFileName);
                // When no entry matched, t is null and Remove returns false without changing the
                // list.
                this._attachmentList.Remove(t);
            }
            catch (Exception ex)
            {
                FrmMessage.Show("删除附件失败");
                LogHelper.WriteLog("删除附件失败，", ex);
            }
        }
        #endregion
        #region 加载公告文件
        /// <summary>
        /// Adds a handler that asynchLoadBulletinPdf runs when Start is called, which
        /// llbSelTemplate_LinkClicked does; each call adds another handler, so registration must
        /// happen once and before Start.
        /// </summary>
        private void InitializeBulletinDisplay()
        {
            this.asynchLoadBulletinPdf.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(() =>
            {
                // The order matters: basic info first, because InitializeDataItemList reads the
                // _dicBulletinInfo it fills, then the template, then the copy and update.
                try
                {
                    //查询标段列表
                    GetBulletinBasicInfo();
                    //获取数据项列表
                    InitializeDataItemList();
                    //获取公告模板            
                    string bulletinFilePath = string.IsNullOrEmpty(_templatePath) ? GetDefaultTemplatePath() : _templatePath;

                    // With no usable template the load ends silently and the displayed document
                    // stays as it was.
                    if (string.IsNullOrEmpty(bulletinFilePath) || !File.Exists(bulletinFilePath))
                    {
                        return;
                    }
                    // The copy keeps the template's file name in Constants.EditPath, so loading
                    // the same template again overwrites the earlier copy.
                    string destFilePath = Path.Combine(Constants.EditPath, Path.GetFileName(bulletinFilePath));
                    File.Copy(bulletinFilePath, destFilePath, true);
                    //替换公告模板中的文本
                    string mStrErr = "";
                    // Values are written into the copy, and on failure nothing is shown in the
                    // viewer.
                    if (!AsposeWordEx.BatchUpdateDataItems(destFilePath, Constants.DataItemList, ref mStrErr))
                    {
                        FrmMessage.Show("更新公告书签项异常，" + mStrErr);
                        LogHelper.WriteLog("更新公告书签项异常，" + mStrErr);
                        return;
                    }

                    // Form creation and control changes must run on the UI thread, so they are
                    // wrapped for Invoke; the first time a borderless non-top-level FrmShowDoc is
                    // embedded to fill the container, later times reopen the file in it.
                    MethodInvoker mInvoker = new MethodInvoker(() =>
                    {
                        if (_frmShowDoc == null)
                        {
                            _frmShowDoc = new FrmShowDoc(destFilePath, Constants.DataItemList);
                            _frmShowDoc.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                            _frmShowDoc.TopLevel = false;
                            _frmShowDoc.Dock = System.Windows.Forms.DockStyle.Fill;
                            this.pnlBulletinContainer.Controls.Add(_frmShowDoc);
                            _frmShowDoc.BringToFront();
                            _frmShowDoc.Show();
                        }
                        else
                        {
                            _frmShowDoc.OpenDocFile(destFilePath, Constants.DataItemList);
                        }
                    });
                    // Invoke needs a window handle, so this checks repeatedly, without waiting,
                    // until the handle exists and then marshals once.
                    while (true)
                    {
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(mInvoker);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the user sees no message from this path.
                    LogHelper.WriteLog("生成招标公告文件异常，", ex);
                }
            });
        }

        /// <summary>
        /// Returns false with a message when no PDF container exists; otherwise, with
        /// auto-detection on, it may swap the container for one of a newly detected type, then
        /// returns the result of AddSeal.
        /// </summary>
        public bool AddSignature()
        {
            if (Constants.PdfContainerBulletin != null)
            {
                if (SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType())
                {
                    // The previous type is passed in and the result stored, so the next call
                    // starts from the type used this time.
                    string strNewFileSignType = PdfHelper.GetValidKeyPdfType(this.CurrKeyPDFSignType);
                    this.CurrKeyPDFSignType = strNewFileSignType;
                    // The container is rebuilt only when the detected type differs from the
                    // current one; the same type keeps the loaded document.
                    if (strNewFileSignType != Constants.PdfContainerBulletin.PdfType())
                    {
                        if (Constants.PdfContainerBulletin != null)
                        {
                            // The old document is closed and its control removed before
                            // replacement so the panel never holds two viewers.
                            Constants.PdfContainerBulletin.CloseDoc(0);
                            this.pnlBulletinContainer.Controls.Remove(Constants.PdfContainerBulletin.Control);
                        }

                        // GetPDF may give null, which the check after the swap turns into the
                        // failure message.
                        Constants.PdfContainerBulletin = PdfHelper.GetPDF(strNewFileSignType);

                        if (Constants.PdfContainerBulletin != null)
                        {
                            // Unsubscribing first means the handler is attached once even if
                            // GetPDF returns an instance already subscribed.
                            Constants.PdfContainerBulletin.OnAddSignature -= PDFEditorSign_OnAddSignature;
                            Constants.PdfContainerBulletin.OnAddSignature += PDFEditorSign_OnAddSignature;

                            // Guards against adding the same control to the panel twice.
                            if (!this.pnlBulletinContainer.Controls.Contains(Constants.PdfContainerBulletin.Control))
                            {
                                this.pnlBulletinContainer.Controls.Add(Constants.PdfContainerBulletin.Control);
                            }
                        }
                        // The new container starts empty, so the file is reloaded before sealing.
                        this.LoadPDFBiddingFile();
                    }
                }
                if (Constants.PdfContainerBulletin == null)
                {
                    FrmMessage.Show("签章控件加载失败！");
                    return false;
                }
                // The result of AddSeal becomes the method's result.
                return Constants.PdfContainerBulletin.AddSeal();


            }
            else
            {
                FrmMessage.Show("签章控件加载失败！");
                return false;
            }

        }
        private void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Records the type of the container that performed the seal.
            this.Bidding_FileSignType = Constants.PdfContainerBulletin.PdfType();
        }
        /// <summary>
        /// Loads a file into the shared PDF container, or shows the install tip when there is no
        /// container.
        /// </summary>
        private void LoadPDFBiddingFile()
        {
            string BiddingDocument;
            // Base path under Constants.templatePath; if PDFs are found in the folder at that
            // path, the first one listed replaces it.
            BiddingDocument = Path.Combine(Constants.templatePath, "BulletinMaker\\Bulletin\\BiddingBulletin.docx");
            DirectoryInfo di = new DirectoryInfo(BiddingDocument);
            // DirectoryInfo treats the path as a folder, and only files directly inside it are
            // listed.
            FileInfo[] fis = di.GetFiles("*.pdf", SearchOption.TopDirectoryOnly);

            if (fis != null && fis.Length !=0 )
            {
                BiddingDocument = fis[0].FullName;
            }
              
            if (Constants.PdfContainerBulletin != null)
            {
                // Made visible before loading so the viewer is shown once the file opens.
                Constants.PdfContainerBulletin.Control.Visible = true;
                Constants.PdfContainerBulletin.LoadFile(BiddingDocument);
                // Dock is cleared, the size set to the panel's current size, then Fill restored,
                // so the control is sized to the panel straight after the load.
                Constants.PdfContainerBulletin.Control.Dock = System.Windows.Forms.DockStyle.None;
               
                Constants.PdfContainerBulletin.ShowDefMenu = false;
                // The toolbar is hidden when auto-detection of the sign type is on and shown
                // otherwise.
                Constants.PdfContainerBulletin.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                Constants.PdfContainerBulletin.ShowScrollBarButton = 1;
                Constants.PdfContainerBulletin.ShowView = 128;
                
                Size size = new Size(pnlBulletinContainer.Width, pnlBulletinContainer.Height);
                Constants.PdfContainerBulletin.Control.Size = size;
                Constants.PdfContainerBulletin.Control.Dock = System.Windows.Forms.DockStyle.Fill;

            }
            else
            {
                // Without a container the orange "install the PDF sign control" tip is shown
                // instead.
                this.lblPdfTip.Visible = true;
            }

        }
        /// <summary>
        /// 获取默认公告模板路径
        /// </summary>
        /// <returns></returns>
        private string GetDefaultTemplatePath()
        {
            // Returns the first template in TemplateItems.xml whose FileType equals BulletinType
            // and whose TenderProjectType is "01"; the result is empty when the XML is missing or
            // nothing matches, and null on any exception.
            try
            {
                string templatePath = string.Empty;
                TemplateItemList _templateItemList = new TemplateItemList();
                string XMLFileName = Application.GetGeneralFileMakerTemplatePath() + Path.DirectorySeparatorChar +"Templates" + Path.DirectorySeparatorChar + "TemplateItems.xml";
                if (File.Exists(XMLFileName))
                {
                    _templateItemList = XmlSerializerHelper.DeserializerFromFile<TemplateItemList>(XMLFileName, "templateItemList");
                    foreach (TemplateItem item in _templateItemList.ItemList)
                    {
                        if (item.FileType == Constants.BulletinType && item.TenderProjectType == "01")
                        {
                            // Built as Templates\TenderProjectTypeStr\FilePath\FilePath.doc, e.g.
                            // TypeStr "Y" and FilePath "X" give ...\Templates\Y\X\X.doc; the
                            // file's existence is checked by the caller.
                            templatePath = Application.GetGeneralFileMakerTemplatePath() + Path.DirectorySeparatorChar +"Templates" + Path.DirectorySeparatorChar + item.TenderProjectTypeStr + Path.DirectorySeparatorChar + item.FilePath + Path.DirectorySeparatorChar + item.FilePath + ".doc";
                            break;
                        }
                    }

                }
                return templatePath;
            }
            catch (Exception)
            {
                // The caller treats null and empty the same way, so a failed read just skips the
                // load.
                return null;
            }

        }
        /// <summary>
        /// 获取数据项列表
        /// </summary>
        /// <returns></returns>
        private void InitializeDataItemList()
        {
            // Starts from a fresh list from the manager, then copies in values from
            // _dicBulletinInfo.
            Constants.DataItemList = FrmMainControl.Manager.GetDataItemList();
            if (_dicBulletinInfo != null && _dicBulletinInfo.Keys.Count > 0)
            {
                foreach (string key in _dicBulletinInfo.Keys)
                {
                    foreach (DataItem item in Constants.DataItemList.ItemList)
                    {
                        // Only an exact ID match with a non-blank value overwrites the item;
                        // whitespace-only values leave the default in place.
                        if (item.DataItemId == key && _dicBulletinInfo[key] != null && !string.IsNullOrEmpty(_dicBulletinInfo[key].Trim()))
                        {
                            item.DataItemValue = _dicBulletinInfo[key];
                            if (!string.IsNullOrEmpty(_dicBulletinInfo[key]))
                            {

                                // Datetime items are reparsed and reformatted with the item's
                                // FormatString; the type name is compared case-insensitively.
                                if (item.DataType.ToLower() == "datetime")
                                {
                                    try
                                    {
                                        item.DataItemValue = DateTime.Parse(item.DataItemValue).ToString(item.FormatString);
                                    }
                                    catch (Exception ex)
                                    {
                                        // On a parse failure the raw value assigned above is kept
                                        // and the error is logged.
                                        LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取公告基本信息
        /// </summary>
        private void GetBulletinBasicInfo()
        {
            string mStrErr = string.Empty;
            // Replaces the dictionary with the invitation's rule info; the error text is ignored,
            // and a null result makes InitializeDataItemList skip its overlay.
            _dicBulletinInfo = FrmMainControl.Manager.QueryAllInvitationRuleInfo(Constants.invitationId, ref mStrErr);
        }
        /// <summary>
        /// 初始化书签项
        /// </summary>
        private void InitializeBookmarkItems()
        {
            // Pairs each bookmark ID with a value from _bulletinBookmarkItemName; both the tender
            // and buyers bookmarks take the buyers value.
            List<DataItem> _bookmarkItems = new List<DataItem>(){
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.noticeName,
                        DataItemValue = _bulletinBookmarkItemName.noticeName
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderNo,
                        DataItemValue = _bulletinBookmarkItemName.tenderCode
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.projectRegionName,
                        DataItemValue = _bulletinBookmarkItemName.projectRegionName
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderName,
                        DataItemValue = _bulletinBookmarkItemName.tenderName
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.fundsSources,
                        DataItemValue = _bulletinBookmarkItemName.fundsSources
                    },
                     new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tender,
                        DataItemValue = _bulletinBookmarkItemName.buyers
                    },
                     new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderMethod,
                        DataItemValue = _bulletinBookmarkItemName.tenderMethod
                    },new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderProjectScale,
                        DataItemValue = _bulletinBookmarkItemName.tenderProjectScale
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.bidSectionNumber,
                        DataItemValue = _bulletinBookmarkItemName.bidSectionNumber
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.bidSectionNames,
                        DataItemValue = _bulletinBookmarkItemName.bidSectionNames
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.biddingRequirement,
                        DataItemValue = _bulletinBookmarkItemName.biddingRequirement
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.syndicatedFlag,
                        DataItemValue = _bulletinBookmarkItemName.syndicatedFlag
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.docGetTime,
                        DataItemValue = _bulletinBookmarkItemName.docGetTime
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.docGetAddr,
                        DataItemValue = _bulletinBookmarkItemName.docGetAddr
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.bidDocReferEndTime,
                        DataItemValue = _bulletinBookmarkItemName.bidDocReferEndTime
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.bidDocReferMethod,
                        DataItemValue = _bulletinBookmarkItemName.bidDocReferMethod
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.bidOpenTime,
                        DataItemValue = _bulletinBookmarkItemName.bidOpenTime
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.bidOpenPlace,
                        DataItemValue = _bulletinBookmarkItemName.bidOpenPlace
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.superviseDeptName,
                        DataItemValue = _bulletinBookmarkItemName.superviseDeptName
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.buyers,
                        DataItemValue = _bulletinBookmarkItemName.buyers
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.buyerAddr,
                        DataItemValue = _bulletinBookmarkItemName.buyerAddr
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderContactor,
                        DataItemValue = _bulletinBookmarkItemName.tenderContactor
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.buyersLinkerTel,
                        DataItemValue = _bulletinBookmarkItemName.buyersLinkerTel
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.buyersLinkerEmail,
                        DataItemValue = _bulletinBookmarkItemName.buyersLinkerEmail
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderAgencyName,
                        DataItemValue = _bulletinBookmarkItemName.tenderAgencyName
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderAgencyAddress,
                        DataItemValue = _bulletinBookmarkItemName.tenderAgencyAddress
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderAgencyContactor,
                        DataItemValue = _bulletinBookmarkItemName.tenderAgencyContactor
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderAgencyPhoneNumber,
                        DataItemValue = _bulletinBookmarkItemName.tenderAgencyPhoneNumber
                    },
                    new DataItem()
                    {
                        DataItemId = BulletinBookmarkItem.tenderAgencyEmail,
                        DataItemValue = _bulletinBookmarkItemName.tenderAgencyEmail
                    }};
            // Replaces the whole item list rather than merging, so earlier items are dropped;
            // Constants.DataItemList must already exist.
            Constants.DataItemList.ItemList = _bookmarkItems;
        }
        #endregion     
        #region 提交公告
        /// <summary>
        /// 提交招标公告
        /// </summary>
        public void SubmitTenderBulletin()
        {
            // Only OK from the Yes/No prompt continues; anything else returns without changes.
            DialogResult dr = FrmMessage.Show("确认提交？", FrmMessageType.YesNo);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                string errInfo = string.Empty;
                // The spinner is shown on the UI thread before the worker starts, and each exit
                // path of the worker hides it again.
                picLoading.Visible = true;
                // Network work runs off the UI thread; every UI change inside goes through Invoke.
                Thread ThreadSubmitTenderBulletin = new Thread(new ThreadStart(() =>
                {
                    bool flag;
                    // Deletes existing server files of both types under invitationId so a resubmit
                    // replaces them rather than adding more; deletion errors are not checked.
                    List<Attachments> filesList = FrmMainControl.Manager.GetFileDetail(Constants.invitationId, "invitation_template_pdf_base", ref errInfo);
                    foreach (var item in filesList)
                    {
                        FrmMainControl.Manager.DelFile(item.FileId, "invitation_template_pdf_base", ref errInfo);
                    }
                    // errInfo is shared by all calls and the closures below, so it is cleared
                    // before the second query to hold only that query's error.
                    errInfo = string.Empty;
                    List<Attachments> filesList2 = FrmMainControl.Manager.GetFileDetail(Constants.invitationId, "createInvitationFile", ref errInfo);
                    foreach (var item in filesList2)
                    {
                        FrmMainControl.Manager.DelFile(item.FileId, "createInvitationFile", ref errInfo);
                    }
                    string uploadPdfResult = string.Empty;
                    // Needs the editor built by RefreshData, since the PDF path comes from its
                    // document form.
                    _destPdfPath = _CtrlSubmitBulletin._frmShowDoc.GetPdfPath();
                    //上传公告  标识码为公标书生成的
                    uploadPdfResult = UploadBulletinPdf(_destPdfPath, "invitation_template_pdf_base", Constants.invitationId);
                    // An empty upload result counts as failure, and the method stops before any
                    // attachment is sent.
                    if (string.IsNullOrEmpty(uploadPdfResult))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.Show("上传失败");
                            picLoading.Visible = false;
                        }));
                        return;
                    }
                    // Attachments go under bulletinId with type "attachment". Each result
                    // overwrites uploadPdfResult, and an empty one stops before submission.
                    foreach (Attachments item in this._attachmentList)
                    {                     
                        uploadPdfResult = UploadBulletinPdf(item.LocalFileName, "attachment", Constants.bulletinId);
                        if (string.IsNullOrEmpty(uploadPdfResult))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                FrmMessage.Show("上传附件失败");
                                picLoading.Visible = false;
                            }));
                            return;
                        }
                    }
                    // Runs only after the PDF and every attachment uploaded.
                    flag = FrmMainControl.Manager.SubmitTenderInvitation(Constants.invitationId, ref errInfo);
                    // The result message and refresh callback run on the UI thread, and the
                    // spinner is hidden in both outcomes.
                    MethodInvoker mInvoker = new MethodInvoker(() =>
                    {

                        if (!flag)
                        {
                            FrmMessage.Show("提交失败," + errInfo);
                        }
                        else
                        {
                            FrmMessage.Show("提交成功");
                            if (OnRefreshBulletinMainForm != null)
                            {
                                OnRefreshBulletinMainForm(null, null);
                            }
                        }
                        picLoading.Visible = false;
                    });
                    // Invoke needs a window handle, so this checks repeatedly until the handle
                    // exists, then marshals once.
                    while (true)
                    {
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(mInvoker);
                            break;
                        }
                    }
                    return;
                }))
                {
                    // A background thread does not keep the process alive if the application
                    // closes mid-submit.
                    IsBackground = true
                };
                ThreadSubmitTenderBulletin.Start();
                return;
            }
            return;

        }
        /// <summary>
        /// 上传公告
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileType"></param>
        /// <returns></returns>
        private string UploadBulletinPdf(string fileName, string fileType, string bizId)
        {
            // Posts the file to the attachment service's /upLoadFile endpoint with fileType and
            // bizId as form fields and the logged-in user's access token; callers treat an empty
            // return as failure.
            string url = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/upLoadFile";
            Dictionary<string, string> dicParams = new Dictionary<string, string>();
            dicParams.Add("fileType", fileType);
            dicParams.Add("bizId", bizId);
            return BusinessLogic.FileHelper.WebHelper.UploadFile(url, fileName, dicParams, Constants.MembershipApp.LoginAccount.AccessToken);
        }
        #endregion
        #region  获取标书

        /// <summary>
        /// 切换公告模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llbSelTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Resets GeneralFileType to the current BulletinType before the picker opens.
            Constants.GeneralFileType = Constants.BulletinType;
            using (FrmSelectBulletinTemplate frm = new FrmSelectBulletinTemplate())
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On OK the chosen path is stored and the loader started, which runs the handler
                // registered by InitializeBulletinDisplay; cancelling changes nothing.
                _templatePath = frm.bulletinTemplatePath;
                this.asynchLoadBulletinPdf.Start();
            }
        }

        private void btnStartGeneralFileTool_Click_Event(object sender, MouseEventArgs e)
        {
            string mStrErr = string.Empty;
            // Launch arguments for the invitation come from the manager; an empty string aborts
            // with the error text.
            string attrs = FrmMainControl.Manager.GetOpenToolsUrl(false, Constants.invitationId, ref mStrErr);
            if (string.IsNullOrEmpty(attrs))
            {
                FrmMessage.Show("查询工具启动参数字符串异常，" + mStrErr);
                return;
            }

            // The tool is expected under utils beneath the application's startup root.
            string appPath = Application.GetApplicationStartupRootPath() + "\\utils\\welritec_tywjzz\\WELRITEC.GeneralFileMaker.exe";
            // WaitForExit blocks the UI thread until the tool closes, and only then is the refresh
            // raised so the main form reloads what the tool produced.
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(appPath, attrs))
                process.WaitForExit();
            if (OnRefreshBulletinMainForm != null)
            {
                OnRefreshBulletinMainForm(null, null);
            }
        }
        #endregion
    }
}
