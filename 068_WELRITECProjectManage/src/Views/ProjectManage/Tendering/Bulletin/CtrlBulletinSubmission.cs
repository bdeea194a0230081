/*
 * Shows a tender or prequalification bulletin for editing, lets the user attach files, and submits
 * the result to the server. The constructor reads a setting and shows either the internal editing
 * panel or a panel that launches an external file-making tool. RefreshData copies a Word template,
 * fills its data items through HandleDataItemList and the shared
 * FrmMainControl.Manager.DataItemList, and embeds a CtrlSubmitBulletin; later calls only refill
 * values. Attachments are copied into temporary folders and tracked in _attachmentList until
 * SubmitTenderBulletin uploads them, together with the PDF from the embedded viewer, on a
 * background thread. Much of the state is shared through static Constants members, such as
 * bulletinId, PdfContainerBulletin and DataItemList.
 */
using Comm.Controls.Asynchronous;
using Comm.Library.XML;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ShowDoc;
using PDF.Helper;
using PDF.Interface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static PDF.Helper.PdfHelper;
using Comm.Library;
using Application = WELRITEC.BaseLibrary.Application;
using AsposeWordEx = WELRITEC.ProjectManage.Common.AsposeWordEx;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlBulletinSubmission : UserControl
    {
        /// <summary>
        /// Holds the sign type that PdfHelper.GetValidKeyPdfType returned the last time
        /// AddSignature ran, and is passed back to that call on the next signature.
        /// </summary>
        private string CurrKeyPDFSignType;

        /// <summary>
        /// Set by the submit worker from the embedded viewer's GetPdfPath and then used as the
        /// source file for the bulletin PDF upload.
        /// </summary>
        private string _destPdfPath;

        /// <summary>
        /// A public delegate field rather than an event, so any holder can assign or invoke it. It
        /// is invoked with null sender and null args after a successful submission and after the
        /// external tool process exits.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;

        /// <summary>
        /// Document viewer form created on the first load by the loader thread in
        /// InitializeBulletinDisplay. Later loads reuse it through OpenDocFile instead of adding a
        /// second form to the container.
        /// </summary>
        FrmShowDoc _frmShowDoc;

        /// <summary>
        /// Template chosen in the template dialog; while it is empty, the loader falls back to
        /// GetDefaultTemplatePath.
        /// </summary>
        private string _templatePath;

        /// <summary>
        /// Created on the first RefreshData call. Whether it is null decides between a full build
        /// and a value-only refresh, and the submit worker reads its viewer to find the PDF to
        /// upload.
        /// </summary>
        UserControls.CtrlSubmitBulletin _CtrlSubmitBulletin;

        /// <summary>
        /// Filled as the out argument of QueryAllBulletinInfo each time HandleDataItemList runs;
        /// its pack list drives the per-pack texts built there.
        /// </summary>
        private WELRITEC.GeneralFileService.Model.QueryAllBulletinInfoVo _AllBulletinRuleInfo;

        /// <summary>
        /// 是否是招标公告，01：招标公告  02：资格预审公告
        /// </summary>
        private string _bulletinType;

        /// <summary>
        /// Set to the PDF container's PdfType by PDFEditorSign_OnAddSignature each time a signature
        /// is added.
        /// </summary>
        private string Bidding_FileSignType = "";

        #region 附件相关

        /// <summary>
        /// Root folder for local attachment copies. Each upload gets its own GUID subfolder below
        /// it, and the delete handler falls back to a file directly in this root when no list entry
        /// matches.
        /// </summary>
        private string _tempPath = Path.Combine(Constants.tempPath, "BulletinAttachments");

        /// <summary>
        /// One entry per attachment currently shown in pnlAttachmentContainer. Entries are added on
        /// upload, removed on delete, and each one is uploaded on submit.
        /// </summary>
        private List<Attachments> _attachmentList = new List<Attachments>();

        #endregion 附件相关

        /// <summary>
        /// 公告基本信息
        /// </summary>
        private Dictionary<string, string> _dicBulletinInfo = new Dictionary<string, string>();

        /// <summary>
        /// 组织信息变量
        /// </summary>
        private Dictionary<string, string> _dicOrganizationInfo = new Dictionary<string, string>();

        /// <summary>
        /// bulletinType "01" makes RefreshData use the tender bulletin template; any other value
        /// uses the prequalification template.
        /// </summary>
        public CtrlBulletinSubmission(string bulletinType)
        {
            InitializeComponent();
            this._bulletinType = bulletinType;

            // Only the value "true", in any letter case, selects external mode. Both panels dock
            // Fill over the whole control, so exactly one of them is made visible.
            bool isExternal = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsStartGeneralFileMakingTool").ToLower() == "true";
            if (isExternal)
            {
                this.pnlBulletinExternal.Visible = true;
                this.pnlBulletinInternal.Visible = false;
                // Only in external mode is the tool button's designer color replaced by
                // Constants.Const_Color_Blue.
                this.btnStartGeneralFileTool.BackColor = Constants.Const_Color_Blue;
            }
            else
            {
                this.pnlBulletinExternal.Visible = false;
                this.pnlBulletinInternal.Visible = true;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // The first call builds the embedded submit control from a fresh template copy; later
            // calls only recompute data item values and refresh the existing control. Any
            // exception is shown to the user as its message.
            try
            {
                if (this._CtrlSubmitBulletin == null)
                {
                    var ctrlSubmitBulletin = new UserControls.CtrlSubmitBulletin(this._bulletinType);

                    #region 先打开一个空白的模板

                    // The template is picked by _bulletinType: "01" gives 招标公告.doc, anything else
                    // gives 资格预审公告.doc, both under the general file maker template path.
                    string templatePath = string.Empty;
                    if (this._bulletinType == "01")
                        templatePath = Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\招标项目\\招标公告\\招标公告.doc";
                    else
                        templatePath = Application.GetGeneralFileMakerTemplatePath() + "\\Templates\\招标项目\\资格预审公告\\资格预审公告.doc";
                    var tempPath = Application.GetApplicationResTempPath() + "\\BulletinMaking";
                    if (!Directory.Exists(tempPath))
                    {
                        Directory.CreateDirectory(tempPath);
                    }
                    // The "N" GUID format gives 32 hex digits without hyphens, so each call writes
                    // a new copy and the template itself is never changed; overwrite is set to
                    // true.
                    var destFilePathNotExist = Path.Combine(tempPath, Guid.NewGuid().ToString("N") + ".doc");
                    File.Copy(templatePath, destFilePathNotExist, true);

                    // The order matters. GetDataItemList loads the item schema of the copied
                    // document into the shared list, HandleDataItemList fills that list, and
                    // BatchUpdateDataItems writes the values into the copy. In any other order the
                    // values would come from an older list or be missing.
                    GetDataItemList(destFilePathNotExist);
                    HandleDataItemList();   
                    string message = string.Empty;
                    // On failure the method returns before anything is embedded, so
                    // _CtrlSubmitBulletin stays null and the next RefreshData call repeats the
                    // whole build with a new copy.
                    if (!AsposeWordEx.BatchUpdateDataItems(destFilePathNotExist, FrmMainControl.Manager.DataItemList, ref message))
                    {
                        FrmMessage.Show("更新公告书签项异常，" + message);
                        return;
                    }

                    // The filled copy is loaded with true for the first load, then embedded in
                    // pnlBulletinContainer. The field is assigned last, so an exception in any
                    // earlier step leaves it null.
                    ctrlSubmitBulletin.RefreshData(destFilePathNotExist, true);
                    FrmMainControl.Manager.EmbedControl(ctrlSubmitBulletin, this.pnlBulletinContainer);
                    this._CtrlSubmitBulletin = ctrlSubmitBulletin;

                    #endregion 先打开一个空白的模板
                }
                else
                {
                    // On later calls the shared list is refilled from a fresh server query, and
                    // the embedded control is refreshed with an empty path and false instead of a
                    // new document copy.
                    HandleDataItemList();

                    this._CtrlSubmitBulletin.RefreshData("", false);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }

        /// <summary>
        /// 获取书签列表
        /// </summary>
        private void GetDataItemList(string filePath)
        {
            // When the file is missing, the shared DataItemList is left as it was. Otherwise the
            // schema XML returned by the manager replaces it through deserialization.
            if (File.Exists(filePath))
            {
                var matchDataItemNameList = FrmMainControl.Manager.GetDataItemSchema(filePath);

                FrmMainControl.Manager.DataItemList = XmlSerializerHelper.Deserializer<DataItemList>(matchDataItemNameList);
            }
        }

        /// <summary>
        /// 处理书签
        /// </summary>
        private void HandleDataItemList()
        {
            // Works in two stages. First every bulletin info key is offered to every data item
            // through SetDataItemValue. Then items with specific ids get composite texts built
            // from the pack list. Exceptions are only logged, so a partly filled list can remain.
            try
            {
                // isPargual becomes true only when tenderDocumentSaleMethod is "01". It decides
                // whether the fee and deposit items fall back to the dictionary amounts when there
                // is no pack list.
                var isPargual = false;
                string documentPrice = string.Empty;
                string bailPrice = string.Empty;
                string projectAreaName = string.Empty;
                string buyerAddr = string.Empty;

                //首先查询公告信息
                var errInfo = string.Empty;
                // Besides the returned dictionary, this call sets _AllBulletinRuleInfo through its
                // out argument, so the rule info is refreshed on every run.
                var dicBulletinInfo = FrmMainControl.Manager.QueryAllBulletinInfo(out _AllBulletinRuleInfo, ref errInfo);
                if (dicBulletinInfo != null && dicBulletinInfo.Keys.Count > 0)
                {
                    if (dicBulletinInfo.ContainsKey("tenderDocumentSaleMethod"))
                    {
                        isPargual = dicBulletinInfo["tenderDocumentSaleMethod"] == "01";
                    }

                    if (dicBulletinInfo.ContainsKey("documentPrice"))
                    {
                        documentPrice = dicBulletinInfo["documentPrice"];
                    }

                    if (dicBulletinInfo.ContainsKey("bailPrice"))
                    {
                        bailPrice = dicBulletinInfo["bailPrice"];
                    }

                    // projectAreaName joins buildAddress and buildDetailAddress with no separator.
                    // For example, "A" and "B" give "AB", and if only the detail key exists it is
                    // just that value.
                    if (dicBulletinInfo.ContainsKey("buildAddress"))
                    {
                        projectAreaName = dicBulletinInfo["buildAddress"];
                    }

                    if (dicBulletinInfo.ContainsKey("buildDetailAddress"))
                    {
                        projectAreaName += dicBulletinInfo["buildDetailAddress"];
                    }

                    if (dicBulletinInfo.ContainsKey("buyersLinkerAddress"))
                    {
                        buyerAddr = dicBulletinInfo["buyersLinkerAddress"];
                    }
                    // The agent address is stored again under agenciesAddr, and tenderingArea
                    // under biddingRange, added or overwritten, so the loop below also fills data
                    // items with those ids.
                    if (dicBulletinInfo.ContainsKey("agentLinkerAddress"))
                    {
                        var agentAddr = dicBulletinInfo["agentLinkerAddress"];
                        if (dicBulletinInfo.ContainsKey("agenciesAddr"))
                        {
                            dicBulletinInfo["agenciesAddr"] = agentAddr;
                        }
                        else
                        {
                            dicBulletinInfo.Add("agenciesAddr", agentAddr);
                        }
                    }
                    if (dicBulletinInfo.ContainsKey("tenderingArea"))
                    {
                        var biddingRange = dicBulletinInfo["tenderingArea"];
                        if (dicBulletinInfo.ContainsKey("biddingRange"))
                        {
                            dicBulletinInfo["biddingRange"] = biddingRange;
                        }
                        else
                        {
                            dicBulletinInfo.Add("biddingRange", biddingRange);
                        }
                    }

                    // Every key is offered to every item, so k keys and n items make k×n calls;
                    // SetDataItemValue decides which pairs actually match.
                    foreach (var key in dicBulletinInfo.Keys)
                    {
                        foreach (DataItem item in FrmMainControl.Manager.DataItemList.ItemList)
                        {
                            FrmMainControl.Manager.SetDataItemValue(dicBulletinInfo, key, item);
                        }
                    }
                }

                // packList is null when no rule info came back, and every pack-based branch below
                // checks it for null before use.
                var packList = this._AllBulletinRuleInfo == null ? null : this._AllBulletinRuleInfo.QueryAllBulletinPackInfoVoList;
                var DataItemList = FrmMainControl.Manager.DataItemList;
                // Without a data item list the composite stage is skipped entirely.
                if (DataItemList == null || DataItemList.ItemList == null) return;
                for (int i = 0; i < DataItemList.ItemList.Count; i++)
                {
                    string text = string.Empty;

                    DataItem dataItem = DataItemList.ItemList[i];
                    //二、项目概况与招标范围
                    if (string.Equals(DataItemList.ItemList[i].DataItemId.ToLower(), "projectOverviewAndBiddingScope".ToLower()))
                    {
                        // This id is compared case-insensitively, unlike the exact comparisons
                        // used below. Without rule info the item keeps whatever SetDataItemValue
                        // gave it, because continue skips the rest of the loop body.
                        if (_AllBulletinRuleInfo == null)
                        {
                            continue;
                        }
                        text = string.Empty;
                        text += string.Format("  2.1 项目地址：{0}", this._AllBulletinRuleInfo.BuildAddress == null ? "" : (this._AllBulletinRuleInfo.BuildAddress + " " + this._AllBulletinRuleInfo.BuildDetailAddress)) + "\n";
                        text += string.Format("2.2 计划工期：{0}", this._AllBulletinRuleInfo.PlanConstructionPeriod == null ? "" : this._AllBulletinRuleInfo.PlanConstructionPeriod) + "\n";
                        text += string.Format("2.3 招标规模：{0}", this._AllBulletinRuleInfo.TenderScale == null ? "" : this._AllBulletinRuleInfo.TenderScale) + "\n";
                        text += string.Format("2.4 招标范围：{0}", this._AllBulletinRuleInfo.TenderingArea == null ? "" : this._AllBulletinRuleInfo.TenderingArea) + "\n";

                        var packNameListStr = string.Empty;
                        if (packList != null && packList.Count > 0)
                        {
                            packNameListStr = string.Join(",", packList.Select(c => c.PackName).ToList().ToArray());
                            text += string.Format("2.5 本次招标标段为：{0}", packNameListStr);
                        }
                        // Each composite item is made editable (read-only "false") and given
                        // visibility "N"; only bidBound2 below is given "Y".
                        DataItemList.ItemList[i].DataItemValue = text;
                        DataItemList.ItemList[i].DataItemReadOnly = "false";
                        DataItemList.ItemList[i].DataItemIsVisible = "N";
                    }

                    //3、投标人资格要求
                    if (DataItemList.ItemList[i].DataItemId == "bidderQualificationRequirements")
                    {
                        // Each pack gets a numbered header 3.n, then its general ("00") and
                        // special ("01") requirements, each group numbered from 1 within the pack.
                        // Two packs, the first with two general rules, give "3.1 标段名称：…",
                        // "通用资格条件", "1、…", "2、…", then "3.2 标段名称：…". The pack counter advances
                        // even for packs with no requirements.
                        if (packList != null && packList.Count > 0)
                        {
                            var index = 1;
                            foreach (var pv in packList)
                            {
                                text += string.Format("\n  3.{0} 标段名称：{1}", index, pv.PackName);
                                if (pv.BidtBulletinTenderQualificationEntityVoList != null && pv.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                {
                                    var list = pv.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "00").ToList();
                                    if (list != null && list.Count > 0)
                                    {
                                        text += "\n  通用资格条件";
                                        var i1 = 1;
                                        foreach (var item in list)
                                        {
                                            text += string.Format("\n  {0}、", i1) + item.QualificationRequirement;
                                            i1++;
                                        }
                                    }

                                    list = pv.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "01").ToList();
                                    if (list != null && list.Count > 0)
                                    {
                                        text += "\n  专用资格条件";
                                        var i1 = 1;
                                        foreach (var item in list)
                                        {
                                            text += string.Format("\n  {0}、", i1) + item.QualificationRequirement;
                                            i1++;
                                        }
                                    }
                                }
                                index++;
                            }
                        }

                        // With no packs the value becomes an empty string, which replaces anything
                        // SetDataItemValue had put into this item. The same holds for the
                        // qualification items below.
                        DataItemList.ItemList[i].DataItemValue = text;
                        DataItemList.ItemList[i].DataItemReadOnly = "false";
                        DataItemList.ItemList[i].DataItemIsVisible = "N";
                    }
                    else if (DataItemList.ItemList[i].DataItemId == "generalQualifications")
                    {
                        //通用资格要求
                        text = string.Empty;
                        // Only general ("00") requirements are listed here, under an unnumbered
                        // pack header, numbered "(1)", "(2)" and restarting for each pack.
                        if (packList != null && packList.Count > 0)
                        {
                            foreach (var pv in packList)
                            {
                                text += string.Format("\n  标段名称：{0}", pv.PackName);

                                if (pv.BidtBulletinTenderQualificationEntityVoList != null && pv.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                {
                                    var list = pv.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "00").ToList();
                                    if (list != null && list.Count > 0)
                                    {
                                        var index = 1;
                                        foreach (var item in list)
                                        {
                                            text += string.Format("\n  ({0}) ", index) + item.QualificationRequirement;
                                            index++;
                                        }
                                    }
                                }
                            }
                        }
                        DataItemList.ItemList[i].DataItemValue = text;
                        DataItemList.ItemList[i].DataItemReadOnly = "false";
                        DataItemList.ItemList[i].DataItemIsVisible = "N";
                    }
                    else if (DataItemList.ItemList[i].DataItemId == "specialQualifications")
                    {
                        //专用资格要求
                        text = string.Empty;
                        // Same layout as the general case, but only special ("01") requirements
                        // are listed.
                        if (packList != null && packList.Count > 0)
                        {
                            foreach (var pv in packList)
                            {
                                text += string.Format("\n  标段名称：{0}", pv.PackName);
                                if (pv.BidtBulletinTenderQualificationEntityVoList != null && pv.BidtBulletinTenderQualificationEntityVoList.Count > 0)
                                {
                                    var list = pv.BidtBulletinTenderQualificationEntityVoList.FindAll(x => x.QualificationType == "01").ToList();
                                    if (list != null && list.Count > 0)
                                    {
                                        var index = 1;
                                        foreach (var item in list)
                                        {
                                            text += string.Format("\n  ({0}) ", index) + item.QualificationRequirement;
                                            index++;
                                        }
                                    }
                                }
                            }
                        }
                        DataItemList.ItemList[i].DataItemValue = text;
                        DataItemList.ItemList[i].DataItemReadOnly = "false";
                        DataItemList.ItemList[i].DataItemIsVisible = "N";
                    }
                    else
                    {
                        //标书费相关
                        text = string.Empty;
                        // With more than one pack, one line per pack shows its DocumentPrice. With
                        // exactly one, only "{price}元" is written, for example "200元". With no
                        // packs, the dictionary's documentPrice is used only when the sale method
                        // is "01"; otherwise the value is empty.
                        if (DataItemList.ItemList[i].DataItemId == "tenderFee")
                        {
                            if (packList != null && packList.Count > 1)
                            {
                                var index = 1;
                                foreach (var pv in packList)
                                {
                                    text += string.Format("\n  标段名称：{0}，标书金额：{1}元", pv.PackName, pv.DocumentPrice);
                                    index++;
                                }
                            }
                            else if (packList != null && packList.Count == 1)
                            {
                                text = string.Format("{0}元", packList[0].DocumentPrice);
                            }
                            else
                            {
                                if (isPargual)
                                {
                                    text = string.Format("{0}元", documentPrice);
                                }
                            }
                            DataItemList.ItemList[i].DataItemValue = text;
                            DataItemList.ItemList[i].DataItemReadOnly = "false";
                            DataItemList.ItemList[i].DataItemIsVisible = "N";
                        }
                        else
                        {
                            //保证金相关
                            text = string.Empty;
                            // The deposit follows the same one-pack, many-pack and no-pack rules
                            // using BailPrice and bailPrice, but this item is marked visible "Y".
                            if (DataItemList.ItemList[i].DataItemId == "bidBound2")
                            {
                                if (packList != null && packList.Count > 1)
                                {
                                    var index = 1;
                                    foreach (var pv in packList)
                                    {
                                        text += string.Format("\n 标段名称：{0}，保证金金额：{1}元", pv.PackName, pv.BailPrice);
                                        index++;
                                    }
                                }
                                else if (packList != null && packList.Count == 1)
                                {
                                    text = string.Format("{0}元", packList[0].BailPrice);
                                }
                                else
                                {
                                    if (isPargual)
                                    {
                                        text = string.Format("{0}元", bailPrice);
                                    }
                                }
                                DataItemList.ItemList[i].DataItemValue = text;
                                DataItemList.ItemList[i].DataItemReadOnly = "false";
                                DataItemList.ItemList[i].DataItemIsVisible = "Y";
                            }
                            else if (DataItemList.ItemList[i].DataItemId == "projectAreaName")
                            {
                                // These two items take the values gathered in the first stage,
                                // which stay empty when the dictionary lacked the keys.
                                DataItemList.ItemList[i].DataItemValue = projectAreaName;
                                DataItemList.ItemList[i].DataItemReadOnly = "false";
                                DataItemList.ItemList[i].DataItemIsVisible = "N";
                            }
                            else if (DataItemList.ItemList[i].DataItemId == "buyerAddr")
                            {
                                DataItemList.ItemList[i].DataItemValue = buyerAddr;
                                DataItemList.ItemList[i].DataItemReadOnly = "false";
                                DataItemList.ItemList[i].DataItemIsVisible = "N";
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged. The user sees nothing, and RefreshData goes on with
                // whatever values were already set.
                Comm.Library.LogHelper.WriteLog(ex.Message);
            }
        }

        #region 附件处理

        /// <summary>
        /// 上传附件
        /// </summary>
        private void lblImportAttachment_Click(object sender, EventArgs e)
        {
            // The chosen file is checked for empty content and for a duplicate name, shown as a
            // CtrlAttachmentUp in the attachment strip, copied into its own temporary folder and
            // recorded in _attachmentList. Any exception is shown and logged.
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fileInfo = new FileInfo(openFileDialog.FileName);
                    var fullFileName = openFileDialog.FileName;
                    // Zero-length files are rejected before anything is added or copied.
                    if (fileInfo.Length <= 0)
                    {
                        FrmMessage.Show("该文件内容为空，请重新上传");
                        return;
                    }

                    //判断文件是否存在
                    foreach (var fileAndNameJson in _attachmentList)
                    {
                        // Names are rebuilt as Title plus Extend and compared with the new file
                        // name using ordinal, case-sensitive ==. So a file with the same name from
                        // another folder is rejected, while "A.pdf" and "a.pdf" both pass.
                        var fullName = string.Format("{0}{1}", fileAndNameJson.Title, fileAndNameJson.Extend);
                        if (fullName == fileInfo.Name)
                        {
                            FrmMessage.Show("已存在相同名称的附件，请重新上传");
                            return;
                        }
                    }

                    var ctrlAttachmentUp = new UserControls.CtrlAttachmentUp(fullFileName);
                    // The delete handler reads the file path back from the control's Tag to find
                    // the matching list entry and local copy.
                    ctrlAttachmentUp.delAttachmentEvent += ctrl_delAttachmentEvent;

                    this.pnlAttachmentContainer.Controls.Add(ctrlAttachmentUp);

                    // 拷贝文件至临时目录
                    var attachmentDir = Path.Combine(_tempPath, Guid.NewGuid().ToString("N"));
                    // Each attachment gets its own GUID subfolder, so the copy keeps its original
                    // file name without clashing with other copies.
                    if (!Directory.Exists(attachmentDir))
                    {
                        Directory.CreateDirectory(attachmentDir);
                    }
                    var newfileName = Path.Combine(attachmentDir, Path.GetFileName(openFileDialog.FileName));
                    File.Copy(fullFileName, newfileName, true);
                    var att = new Attachments();
                    // BizId is taken from Constants.bulletinId at upload time. The name is split
                    // so that "a.pdf" gives Title "a" and Extend ".pdf", which is the form the
                    // duplicate check and the delete handler match on.
                    att.BizId = Constants.bulletinId;
                    att.Title = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                    att.Extend = Path.GetExtension(openFileDialog.FileName);
                    att.LocalFileName = newfileName;
                    _attachmentList.Add(att);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.Show("上传附件异常，" + ex.Message);
                LogHelper.WriteLog("上传附件异常，", ex);
            }
        }

        /// <summary>
        /// 删除附件事件
        /// </summary>
        private void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            // The control is removed from the strip first. The local copy is then found by
            // matching Title plus Extend against the file name from the Tag, falling back to that
            // name directly under _tempPath, and deleted. File.Delete does not throw when the file
            // is absent. If no entry matches, Remove receives null and returns false.
            try
            {
                var ctrl = sender as CtrlAttachmentUp;
                string fullFileName = ctrl.Tag as string;
                this.pnlAttachmentContainer.Controls.Remove(ctrl);
                var ext = Path.GetExtension(fullFileName);

                string fullfileName = _attachmentList.Where(x => x.Title + x.Extend == Path.GetFileName(fullFileName)).Select(x => x.LocalFileName).FirstOrDefault() ?? Path.Combine(_tempPath, Path.GetFileName(fullFileName));
                File.Delete(fullfileName);

                Attachments att = _attachmentList.FirstOrDefault(x => x.Title + x.Extend == Path.GetFileName(fullFileName));
                _attachmentList.Remove(att);
            }
            catch (Exception ex)
            {
                FrmMessage.Show("删除附件失败");
                LogHelper.WriteLog("删除附件失败，", ex);
            }
        }

        #endregion 附件处理

        /// <summary>
        /// Registers the loader's thread method, which runs when asynchLoadBulletinPdf.Start is
        /// called from the template link. It closes any open PDF, reloads the bulletin and
        /// organization info, rebuilds Constants.DataItemList, copies and fills the template, then
        /// shows it on the UI thread.
        /// </summary>
        private void InitializeBulletinDisplay()
        {
            this.asynchLoadBulletinPdf.OnThreadMethod += () =>
            {
                try
                {
                    if (Constants.PdfContainerBulletin != null && Constants.PdfContainerBulletin.Control != null)
                    {
                        Constants.PdfContainerBulletin.CloseDoc(0);
                    }

                    //获取公告基本信息
                    GetBulletinBasicInfo();

                    //初始化
                    InitializeDataItemList();

                    //打开模板文件
                    string templatePath = string.IsNullOrEmpty(_templatePath) ? GetDefaultTemplatePath() : _templatePath;
                    // When no template can be found, the loader returns without any message, and
                    // the current display stays as it is.
                    if (string.IsNullOrEmpty(templatePath) || !File.Exists(templatePath))
                    {
                        return;
                    }
                    //将模板文件拷贝至临时目录
                    string destFilePath = Path.Combine(Constants.EditPath, Path.GetFileName(templatePath));
                    // The edit copy is named after the template, so loading the same template
                    // again overwrites the previous copy in Constants.EditPath.
                    File.Copy(templatePath, destFilePath, true);

                    //更新书签内容
                    string errInfo = "";
                    if (!AsposeWordEx.BatchUpdateDataItems(destFilePath, Constants.DataItemList, ref errInfo))
                    {
                        // On failure the message is shown and logged, and the method returns
                        // before the viewer is created or reloaded.
                        FrmMessage.Show("更新公告书签项异常，" + errInfo);
                        LogHelper.WriteLog("更新公告书签项异常，" + errInfo);
                        return;
                    }

                    //界面显示
                    MethodInvoker _updateUI = new MethodInvoker(() =>
                    {
                        // A Form can be added to another control's Controls only when TopLevel is
                        // false, so the viewer is made borderless, non-top-level and docked to
                        // fill the container. Later loads reuse it and only open the new file.
                        if (this._frmShowDoc == null)
                        {
                            _frmShowDoc = new FrmShowDoc(destFilePath, Constants.DataItemList);
                            _frmShowDoc.FormBorderStyle = FormBorderStyle.None; //无边框
                            _frmShowDoc.TopLevel = false; //非顶级窗口
                            _frmShowDoc.Dock = DockStyle.Fill;

                            this.pnlBulletinContainer.Controls.Add(_frmShowDoc);
                            _frmShowDoc.BringToFront();
                            _frmShowDoc.Show();
                        }
                        else
                        {
                            _frmShowDoc.OpenDocFile(destFilePath, Constants.DataItemList);
                        }
                    });

                    // Invoke needs a window handle, so the loop checks IsHandleCreated until it is
                    // true. It then runs the UI update on the UI thread and blocks the worker
                    // until that update has finished.
                    while (true)
                    {
                        if (this.IsHandleCreated)
                        {
                            Invoke(_updateUI);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the whole load are only logged; the user sees no message.
                    LogHelper.WriteLog("生成招标公告文件异常，", ex);
                }
            };
        }
        /// <summary>
        /// Reads TemplateItems.xml and takes the first entry whose FileType equals
        /// Constants.BulletinType and whose TenderProjectType is "01". It builds
        /// Templates/{TenderProjectTypeStr}/{FilePath}/{FilePath}.doc from it. Returns an empty
        /// string when the XML is missing or nothing matches, and null on an exception; the loader
        /// treats both as no template.
        /// </summary>
        private string GetDefaultTemplatePath()
        {
            try
            {
                string filePath = string.Empty;
                var templateItemList = new TemplateItemList();
                var path = Application.GetGeneralFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar + "TemplateItems.xml";
                if (File.Exists(path))
                {
                    templateItemList = XmlSerializerHelper.DeserializerFromFile<TemplateItemList>(path, "templateItemList");
                    foreach (var item in templateItemList.ItemList)
                    {
                        if (item.FileType == Constants.BulletinType && item.TenderProjectType == "01")
                        {
                            filePath = Application.GetGeneralFileMakerTemplatePath() + Path.DirectorySeparatorChar + "Templates" + Path.DirectorySeparatorChar
                                + item.TenderProjectTypeStr + Path.DirectorySeparatorChar + item.FilePath + Path.DirectorySeparatorChar + item.FilePath + ".doc";
                            break;
                        }
                    }
                }
                return filePath;
            }
            catch (Exception)
            {
                return null;
            }
        }

        #region 显示PDF

        /// <summary>
        /// With no container at all, it fails with a message without trying auto-detection. When
        /// auto-detection is on and the detected key type differs from the container's PdfType, the
        /// old container is closed and removed, a new one is created, hooked and added, and the PDF
        /// is reloaded before the seal is applied. Returns AddSeal's result, or false with a
        /// message when no container exists.
        /// </summary>
        public bool AddSignature()
        {
            if (Constants.PdfContainerBulletin != null)
            {
                if (SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType())
                {
                    string keyType = PdfHelper.GetValidKeyPdfType(CurrKeyPDFSignType);
                    CurrKeyPDFSignType = keyType;
                    if (keyType != Constants.PdfContainerBulletin.PdfType())
                    {
                        if (Constants.PdfContainerBulletin != null)
                        {
                            Constants.PdfContainerBulletin.CloseDoc(0);
                            this.pnlBulletinContainer.Controls.Remove(Constants.PdfContainerBulletin.Control);
                        }
                        Constants.PdfContainerBulletin = PdfHelper.GetPDF(keyType);
                        if (Constants.PdfContainerBulletin != null)
                        {
                            // Removing the handler before adding it keeps a single subscription
                            // even if GetPDF hands back a container that was hooked before.
                            Constants.PdfContainerBulletin.OnAddSignature -= PDFEditorSign_OnAddSignature;
                            Constants.PdfContainerBulletin.OnAddSignature += PDFEditorSign_OnAddSignature;

                            if (!this.pnlBulletinContainer.Controls.Contains(Constants.PdfContainerBulletin.Control))
                            {
                                this.pnlBulletinContainer.Controls.Add(Constants.PdfContainerBulletin.Control);
                            }
                        }
                        // The file is reloaded even when GetPDF returned null; in that case
                        // LoadPDFBiddingFile shows lblPdfTip, and the null check below then
                        // reports failure.
                        LoadPDFBiddingFile();
                    }
                }
                if (Constants.PdfContainerBulletin == null)
                {
                    FrmMessage.Show("签章控件加载失败！");
                    return false;
                }
                return Constants.PdfContainerBulletin.AddSeal();
            }
            else
            {
                FrmMessage.Show("签章控件加载失败！");
                return false;
            }
        }

        /// <summary>
        /// Records which container type applied the latest signature.
        /// </summary>
        private void PDFEditorSign_OnAddSignature(object sender, ControlEventArgs e)
        {
            Bidding_FileSignType = Constants.PdfContainerBulletin.PdfType();
        }

        private void LoadPDFBiddingFile()
        {
            // The default is BiddingBulletin.docx under the bulletin maker folder. If that folder
            // holds any PDF, the first one from GetFiles is loaded instead, and GetFiles does not
            // guarantee any particular order.
            var filePath = Path.Combine(Constants.templatePath, @"BulletinMaker\Bulletin\BiddingBulletin.docx");
            var dir = new DirectoryInfo(Path.GetDirectoryName(filePath));
            var pdfFiles = dir.GetFiles("*.pdf", SearchOption.TopDirectoryOnly);
            if (pdfFiles != null && pdfFiles.Length > 0)
            {
                filePath = pdfFiles[0].FullName;
            }
            if (Constants.PdfContainerBulletin != null)
            {
                Constants.PdfContainerBulletin.Control.Visible = true;
                Constants.PdfContainerBulletin.LoadFile(filePath);
                // The control is undocked, given the container's current size, then docked to
                // Fill, so it follows later resizes of pnlBulletinContainer.
                Constants.PdfContainerBulletin.Control.Dock = DockStyle.None;
                Constants.PdfContainerBulletin.ShowDefMenu = false;//是否显示右键菜单
                // The toolbar is hidden while signature type auto-detection is on and shown when
                // it is off.
                Constants.PdfContainerBulletin.ShowToolBar = !SettingConfig.SystemConfigManager().GetAppSettingsAutoDetectionSignType();
                Constants.PdfContainerBulletin.ShowScrollBarButton = 0x01;   //显示菜单
                Constants.PdfContainerBulletin.ShowView = 0x0080;//显示视图

                var _size = new Size(this.pnlBulletinContainer.Width, this.pnlBulletinContainer.Height);
                Constants.PdfContainerBulletin.Control.Size = _size;
                Constants.PdfContainerBulletin.Control.Dock = DockStyle.Fill;
            }
            else
            {
                // Without a container, the orange install tip label is shown in place of the PDF.
                this.lblPdfTip.Visible = true;
            }
        }

        #endregion

        /// <summary>
        /// 初始化BookmarkItemList
        /// </summary>
        private void InitializeDataItemList()
        {
            // Replaces the shared list with a fresh one from the manager, then copies in bulletin
            // values and then organization values for items whose id equals a key. Blank or
            // whitespace-only values are skipped and leave the item's existing value. Because
            // organization values are applied second, they win when both dictionaries hold the
            // same id.
            Constants.DataItemList = FrmMainControl.Manager.GetDataItemList();
            //更新数据公告基本信息
            if (_dicBulletinInfo != null && _dicBulletinInfo.Keys.Count > 0)
            {
                foreach (var bookmarkId in _dicBulletinInfo.Keys)
                {
                    foreach (var dataItem in Constants.DataItemList.ItemList)
                    {
                        if (dataItem.DataItemId == bookmarkId)
                        {
                            if (_dicBulletinInfo[bookmarkId] != null && !string.IsNullOrEmpty(_dicBulletinInfo[bookmarkId].Trim()))
                            {
                                dataItem.DataItemValue = _dicBulletinInfo[bookmarkId];

                                if (!string.IsNullOrEmpty(_dicBulletinInfo[bookmarkId]))
                                {
                                    // For items whose DataType is "datetime" in any letter case, a
                                    // parsable value is rewritten using the item's FormatString.
                                    // If parsing fails, the error is logged and the raw string is
                                    // kept.
                                    if (dataItem.DataType.ToLower() == "datetime")
                                    {
                                        try
                                        {
                                            dataItem.DataItemValue = DateTime.Parse(dataItem.DataItemValue).ToString(dataItem.FormatString);
                                        }
                                        catch (Exception ex)
                                        {
                                            LogHelper.WriteLog("转换时间数据失败，原因：", ex);
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            //更新组织基本信息
            if (_dicOrganizationInfo != null && _dicOrganizationInfo.Keys.Count > 0)
            {
                foreach (var bookmarkId in _dicOrganizationInfo.Keys)
                {
                    foreach (var dataItem in Constants.DataItemList.ItemList)
                    {
                        if (dataItem.DataItemId == bookmarkId)
                        {
                            if (_dicOrganizationInfo[bookmarkId] != null && !string.IsNullOrEmpty(_dicOrganizationInfo[bookmarkId].Trim()))
                            {
                                dataItem.DataItemValue = _dicOrganizationInfo[bookmarkId];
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
            // Both dictionaries are replaced on every load, and errInfo is shared by the two calls
            // and never read. A null result simply skips its part of InitializeDataItemList, which
            // checks both dictionaries for null.
            var errInfo = string.Empty;

            //公告基本信息
            _dicBulletinInfo = FrmMainControl.Manager.QueryAllBulletinRuleInfo(Constants.bulletinId, ref errInfo);

            //组织信息变量
            _dicOrganizationInfo = FrmMainControl.Manager.GetGeneralFileVarInfo(Constants.tenderProjectInfo.TenderNo, ref errInfo);
        }

        /// <summary>
        /// 初始化书签
        /// </summary>
        private void InitializeBookmarkItems()
        {
        }

        /// <summary>
        /// 提交公告
        /// </summary>
        public void SubmitTenderBulletin()
        {
            // After confirmation, the loading image is shown and all network work runs on a worker
            // thread, so the method returns before the upload finishes and reports no result to
            // its caller.
            DialogResult result = FrmMessage.Show("确认提交？", FrmMessageType.ConfirmOkCancel);
            if (result == DialogResult.OK)
            {
                // lInfo is passed by ref to each manager call, so a failure message shows whatever
                // text the last call that set it left behind.
                var lInfo = string.Empty;

                //先上传公告pdf
                //第1步，获取pdf文件路径
                //第2步，查询原来是否有公告pdf，如果有 则删除
                //第3步，上传公告pdf
                picLoading.Visible = true;
                // This is a background thread, so it does not keep the process alive. picLoading
                // is hidden again on the UI thread when the worker stops or ends.
                Thread worker = new Thread(() =>
                {
                    var blUploadedPdfSuccess = false;

                    //删除原来已上传的pdf
                    var attachmentPdf = FrmMainControl.Manager.GetFileDetail(Constants.bulletinId, "bulletin_template_pdf_base", ref lInfo);
                    // Earlier PDFs and attachments for this bulletin are listed here and deleted
                    // after the new ones are uploaded, so repeated submissions do not accumulate
                    // files.
                    //删除原来已上传的附件
                    lInfo = string.Empty;
                    // Both lists are fetched before anything is uploaded, so they hold only older
                    // files; fetched afterwards, they would include the new uploads, and those
                    // would be deleted.
                    var attachmentAtt = FrmMainControl.Manager.GetFileDetail(Constants.bulletinId, UploadTypeEnum.attachment.ToString(), ref lInfo);

                    var fileName = string.Empty;
                    // RefreshData must already have built _CtrlSubmitBulletin, since its viewer
                    // supplies the PDF that is uploaded.
                    _destPdfPath = this._CtrlSubmitBulletin._frmShowDoc.GetPdfPath();
                    fileName = UploadBulletinPdf(_destPdfPath, "bulletin_template_pdf_base", Constants.bulletinId);
                    // An empty name means the PDF upload failed. The method returns here before
                    // any delete call runs, and neither the attachments nor the submission are
                    // sent.
                    if (string.IsNullOrEmpty(fileName))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.Show("上传公告失败");
                            picLoading.Visible = false;
                        }));
                        return;
                    }

                    //上传公告附件
                    foreach (var att in _attachmentList)
                    {
                        // Attachments are uploaded one at a time with type "attachment". The first
                        // failure ends the worker, so attachments uploaded before it stay on the
                        // server and the older files are not deleted.
                        fileName = UploadBulletinPdf(att.LocalFileName, UploadTypeEnum.attachment.ToString(), Constants.bulletinId);
                        if (string.IsNullOrEmpty(fileName))
                        {
                            this.Invoke(new MethodInvoker(() =>
                            {
                                FrmMessage.Show("上传公告附件失败");
                                picLoading.Visible = false;
                            }));
                            return;
                        }
                    }

                    foreach (var item in attachmentPdf)
                    {
                        FrmMainControl.Manager.DelFile(item.FileId, "bulletin_template_pdf_base", ref lInfo);
                    }
                    foreach (var item in attachmentAtt)
                    {
                        FrmMainControl.Manager.DelFile(item.FileId, UploadTypeEnum.attachment.ToString(), ref lInfo);
                    }

                    //保存公告信息
                    var isSuccess = FrmMainControl.Manager.SubmitTenderBulletin(Constants.bulletinId, ref lInfo);

                    // On failure the message includes lInfo. On success OnRefreshBulletinMainForm
                    // is raised with null arguments. The loading image is hidden in both cases.
                    MethodInvoker _updateUI = new MethodInvoker(() =>
                    {
                        if (!isSuccess)
                        {
                            FrmMessage.Show("提交公告失败，" + lInfo);
                        }
                        else
                        {
                            FrmMessage.Show("提交成功");
                            if (this.OnRefreshBulletinMainForm != null)
                            {
                                this.OnRefreshBulletinMainForm(null, null);
                            }
                        }
                        picLoading.Visible = false;
                    });
                    while (true)
                    {
                        // Same handle check as in the loader, so the result is shown only once the
                        // control has a window handle.
                        if (this.IsHandleCreated)
                        {
                            Invoke(_updateUI);
                            break;
                        }
                    }
                }) { IsBackground = true }
                ;
                worker.Start();
            }
        }

        /// <summary>
        /// 上传公告pdf
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="fileType">文件类型</param>
        /// <param name="bizId">关联ID，即公告ID</param>
        /// <returns></returns>
        private string UploadBulletinPdf(string fileName, string fileType, string bizId)
        {
            // Posts the file as a multipart upload to the attachment service's upLoadFile
            // endpoint, with form fields fileType and bizId and the logged-in account's access
            // token. It serves both the bulletin PDF and the attachments. Callers treat an empty
            // return value as failure.
            string requestUrl = SettingConfig.SystemConfigManager().GetAttachmentUrl() + "/upLoadFile";
            var inputForms = new Dictionary<string, string>();
            inputForms.Add("fileType", fileType);
            inputForms.Add("bizId", bizId);

            return WebHelper.UploadFile(requestUrl, fileName, inputForms, Constants.MembershipApp.LoginAccount.AccessToken);
        }

        #region  界面控制事件

        /// <summary>
        /// 切换公告模板
        /// </summary>
        private void llbSelTemplate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The general file type is set to the bulletin type before the selection dialog is
            // created.
            Constants.GeneralFileType = Constants.BulletinType;
            var frmSel = new FrmSelectBulletinTemplate();
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                // On OK the chosen path replaces _templatePath, and the loader runs the thread
                // method registered by InitializeBulletinDisplay. The dialog is disposed whichever
                // button closed it.
                this._templatePath = frmSel.bulletinTemplatePath;
                this.asynchLoadBulletinPdf.Start();
            }
            frmSel.Dispose();
        }

        /// <summary>
        /// 启动外部工具制作文件
        /// </summary>
        private void btnStartTool_Click_Event(object sender, MouseEventArgs e)
        {
            var errInfo = string.Empty;
            // The tool's start parameters are fetched for the current bulletin. An empty string
            // stops here with the error text from the server call.
            var param = FrmMainControl.Manager.GetOpenToolsUrl(true, Constants.bulletinId, ref errInfo);
            if (string.IsNullOrEmpty(param))
            {
                FrmMessage.Show("查询工具启动参数字符串异常，" + errInfo);
                return;
            }
            // The tool is started from utils\welritec_tywjzz under the application root.
            // WaitForExit blocks the UI thread until the tool closes, and only then is
            // OnRefreshBulletinMainForm raised.
            var toolPath = Application.GetApplicationStartupRootPath() + "\\utils\\welritec_tywjzz\\WELRITEC.GeneralFileMaker.exe";
            var process = System.Diagnostics.Process.Start(toolPath, param);
            process.WaitForExit();

            if (this.OnRefreshBulletinMainForm != null)
            {
                this.OnRefreshBulletinMainForm(null, null);
            }

        }

        /// <summary>
        /// 选择本地文件制作
        /// </summary>
        private void llbSelLocal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        #endregion
    }
}
