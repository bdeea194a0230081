/*
 * Manages the project-leader qualification records: it controls the add, reference and edit
 * dialogs, loads and sorts the records, shows them on a single card, and renders them into an
 * Aspose.Words document. The records live in model.Qualifications. LoadDataSource can replace them
 * from an XML file in workPath and renumbers SortNo. LoadView shows them on one card that fills
 * RealContainer. SaveDoc writes an optional summary table through CreateCollectTable and optional
 * per-person résumé tables through CreateTable, which adds work-experience and, when configured,
 * certificate rows. It then appends the shared attachments and saves to workPath. Those shared
 * attachments are read only from the QtAttachment field, so GetQtAttachment (directly or through
 * IsHveQtAttachment) must have filled it before SaveDoc for them to appear.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;
using WELRITEC.BaseModel;
using WELRITEC.FrmMessageBox;
using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using Table = Aspose.Words.Tables.Table;
namespace WELRITEC.BidQualificationService.View
{
    /// <summary> 
    /// 文件名		： EQ_ProjectLeaderNoAttBLL.cs
    /// 功能		：项目负责人控件BLL
    /// </summary> 
    public class EQ_ProjectLeaderNoAttBLL : BLLBase
    {
        #region 变量
        /// <summary>
        /// The same object handed to the base constructor, kept as ModelBase so this class can read
        /// workPath, FormInfos, Qualifications, ChapterType and the file names directly.
        /// </summary>
        private ModelBase model = null;

        /// <summary>
        /// Created on the first LoadView and reused on every later one, so its state survives
        /// redraws; only InitControl refreshes it after that.
        /// </summary>
        ProjectLeaderCardNoAtt projectLeaderCardNoAtt = null;
        /// <summary>
        /// File name only; GetQtAttachment combines it with BidQualificationConsts.BidEditPath, not
        /// with the model's workPath.
        /// </summary>
        private string QtAttachmentXml = "ProjectLeaderQtAtt.xml";
        /// <summary>
        /// Shared attachment list that InsertQtAttachedData appends to the document. It starts
        /// empty and is replaced only when GetQtAttachment finds the XML file, so a missing file
        /// leaves the previous contents in place.
        /// </summary>
        public List<TEQAttachment> QtAttachment = new List<TEQAttachment>();
        #endregion

        #region 构造函数
        /// <summary>
        /// Stores the model a second time in a typed field, because the base class receives it only
        /// as the constructor argument.
        /// </summary>
        public EQ_ProjectLeaderNoAttBLL(ModelBase t) : base(t)
        {
            this.model = t;
        }
        #endregion

        #region 重写父类方法
        /// <summary>
        /// Redirects the container to SpecialCardContainer, so LoadView draws there and
        /// ModifyStructData's empty check counts that container's controls.
        /// </summary>
        public override Control RealContainer
        {
            get
            {
                return this.SpecialCardContainer;
            }
        }
        /// <summary>
        /// Opens the add dialog after two configuration-driven checks. The dialog reports new
        /// records through EventReturnStructModel, which refEvent handles, rather than through its
        /// return value.
        /// </summary>
        public override void AddNewStructData()
        {
            // With the DT project-leader setting on, any existing record blocks a new one; when
            // Qualifications is null, ?.Count yields null and the comparison is false, so adding
            // proceeds.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader() && model.Qualifications?.Count > 0)
            {
                FrmMessage.ShowModal("项目负责人或项目经理只能添加一个，如需更换，请删除后再添加!");
                return;
            }
            // isHaveLeader turns true only when the only-one-leader setting is on and some record
            // is a ProjectLeader with IsLeader set; the scan stops at the first such record. The
            // dialog receives it so it can take an existing leader into account.
            bool isHaveLeader = false;
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsOnlyOneProjectLeader() && model.Qualifications != null && model.Qualifications.Count > 0)
            {
                foreach (IStructModel m in model.Qualifications)
                {
                    ProjectLeader p = m as ProjectLeader;
                    if (p != null && p.IsLeader)
                    {
                        isHaveLeader = p.IsLeader;
                        break;
                    }
                }
            }
            // This overload receives the organization name and no record, which distinguishes it
            // from the edit constructor used in ModifyStructData.
            FrmDealProjectLeader dealPlanForm = new FrmDealProjectLeader(this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.UploadFileType, this.model.FormInfos, this.model, BidQualificationConsts.OrganizationName, isHaveLeader);
            // Removing before adding keeps refEvent subscribed exactly once, so a record is never
            // delivered twice.
            dealPlanForm.EventReturnStructModel -= refEvent;
            dealPlanForm.EventReturnStructModel += refEvent;
            dealPlanForm.isProjectLeader = true;
            // Only an accepted dialog leads to the GetTimeV2 call with its fixed code; cancelling
            // skips it.
            if (DialogResult.OK.Equals(dealPlanForm.ShowDialog()))
            {
                WELRITEC.BidLibrary.Common.BidLibraryController.GetTimeV2("", "0403");
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // explicitly.
            dealPlanForm.Dispose();
        }

        /// <summary>
        /// Same gating as AddNewStructData but for referencing existing data. Whatever the caller
        /// passes for isHaveLeader is overwritten by the scan below before the base class sees it.
        /// </summary>
        public override Form GetRefForm<T>(IModel model, T tmodel, bool isHaveLeader = false)
        {
            // With the DT setting on, one referenced record already present stops the reference
            // and returns null, so callers must expect a null form.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader() && model.Qualifications?.Count > 0)
            {
                FrmMessage.ShowModal("项目负责人或项目经理只能引用一个，如需更换，请删除后再引用!");
                return null;
            }

            // Reset first, so the result depends only on the current records and the
            // only-one-leader setting.
            isHaveLeader = false;
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsOnlyOneProjectLeader() && model.Qualifications != null && model.Qualifications.Count > 0)
            {
                foreach (IStructModel m in model.Qualifications)
                {
                    ProjectLeader p = m as ProjectLeader;
                    if (p != null && p.IsLeader)
                    {
                        isHaveLeader = p.IsLeader;
                        break;
                    }
                }
            }

            // The base class builds the reference form; a null result means nothing can be
            // referenced, and the user is told to add the data by hand.
            Form form = base.GetRefForm(model, tmodel, isHaveLeader);
            if (form == null)
            {
                FrmMessage.ShowModal("无引用数据，请手动添加");
                return null;
            }

            return form;
        }

        /// <summary>
        /// Edits the record behind the selected card in the same dialog type used for adding, but
        /// through the constructor that takes the existing record and the edit path.
        /// </summary>
        public override void ModifyStructData(IQuaCard selectedCard)
        {
            // The check uses the container's control count, not the record count.
            if (this.RealContainer.Controls.Count == 0)
            {
                FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }
            // Recomputed on every edit, since records may have been added or removed since the
            // last dialog.
            bool isHaveLeader = false;
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsOnlyOneProjectLeader() && model.Qualifications != null && model.Qualifications.Count > 0)
            {
                foreach (IStructModel m in model.Qualifications)
                {
                    ProjectLeader p = m as ProjectLeader;
                    if (p != null && p.IsLeader)
                    {
                        isHaveLeader = p.IsLeader;
                        break;
                    }
                }
            }
            // The selected card supplies the record to edit; the dialog gets this instance rather
            // than a copy made here.
            ProjectLeader plModel = selectedCard.GetModel<ProjectLeader>();
            // The using block disposes the dialog even if ShowDialog throws.
            using (FrmDealProjectLeader dealPlanForm = new FrmDealProjectLeader(this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, this.model.FormInfos, this.model, plModel, isHaveLeader))
            {
                dealPlanForm.EventReturnStructModel -= refEvent;
                dealPlanForm.EventReturnStructModel += refEvent;
                // As in AddNewStructData, only OK triggers the timing call, here with a different
                // fixed code.
                if (DialogResult.OK.Equals(dealPlanForm.ShowDialog()))
                {
                    WELRITEC.BidLibrary.Common.BidLibraryController.GetTimeV2("", "0304");
                }
            }

        }

        /// <summary>
        /// Returns the records as T, sorted by CompareSortResult, and renumbers SortNo from 1. On a
        /// first load the in-memory list is replaced from the library XML file in workPath when
        /// that file exists.
        /// </summary>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            // Start from the records already in memory, so a non-first load just re-sorts and
            // renumbers them.
            List<T> list = CommonHelper.TypeChangeForItoT<T>(this.model.Qualifications);
            if (isFristLoad)
            {
                // The file is workPath combined with BidLibraryFileName; when it is absent, the
                // in-memory list is kept.
                string fileName = Path.Combine(this.model.workPath, model.BidLibraryFileName);
                if (File.Exists(fileName))
                {
                    // TypeSerializeName is passed to the deserializer together with the file, so
                    // the XML must match that name.
                    list = XmlSerializerHelper.DeserializerFromFile<List<T>>(fileName, model.TypeSerializeName);
                }
                // Qualifications is reassigned even when no file was read, so the model always
                // holds the result of TypeChangeForTtoI after a first load.
                this.model.Qualifications = CommonHelper.TypeChangeForTtoI(list);
            }
            // Sorting happens after the model was updated and applies to the returned list.
            list.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            var sortNo = 1;
            // Numbering follows the order of model.Qualifications, e.g. three records get 1, 2 and
            // 3. Every item is cast to ProjectLeader, so any other IStructModel in the list throws
            // InvalidCastException.
            foreach (ProjectLeader pro in model.Qualifications)
            {
                pro.SortNo = sortNo++;
            }
            return list;
        }

        /// <summary>
        ///  界面绘制方法
        /// </summary>
        public override void LoadView<T>(bool isFristLoad)
        {
            // Nothing is drawn without a container. When there is one, it is cleared and then
            // receives exactly the single card.
            if (this.RealContainer != null)
            {
                RealContainer.Controls.Clear();
                // First draw: the card is built, given the model's update status and sized to the
                // container. Later draws reuse it and only reload the model.
                if (projectLeaderCardNoAtt == null)
                {
                    projectLeaderCardNoAtt = new ProjectLeaderCardNoAtt(this.model, this);
                    projectLeaderCardNoAtt.Init(null);
                    projectLeaderCardNoAtt.UpStatus = this.model.UpDate;
                    projectLeaderCardNoAtt.Size = this.RealContainer.Size;
                    projectLeaderCardNoAtt.Dock = DockStyle.Fill;
                }
                else
                {
                    // InitControl refreshes the existing card with the current model instead of
                    // constructing a new control.
                    projectLeaderCardNoAtt.InitControl(this.model);
                    projectLeaderCardNoAtt.Size = this.RealContainer.Size;
                    projectLeaderCardNoAtt.Dock = DockStyle.Fill;
                }
                // The card stays in the container but is hidden when there are no records or
                // Qualifications is null.
                projectLeaderCardNoAtt.Visible = this.model.Qualifications?.Count > 0 ? true : false;
                // The control is added through ControlInvoke on the main form, so the add runs on
                // the form's UI thread even when LoadView is called from elsewhere.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => RealContainer.Controls.Add(projectLeaderCardNoAtt)), false);
                this.RealContainer.Visible = true;
            }
        }

        /// <summary>
        /// Builds the section and saves it to workPath under DocFileName. The summary and résumé
        /// parts are written only when their configured names are non-empty, followed by the shared
        /// attachments.
        /// </summary>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            Dictionary<string, List<string>> attachDic = new Dictionary<string, List<string>>();
            DocumentBuilder db = AsposeHelper.GetBuilder(doc);
            // With no records, the document is saved as received and this chapter's appendix files
            // in workPath are cleared, so no appendix entries from earlier output remain.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear(model.ChapterType, model.workPath);
            }
            else
            {
                // Summary section: a level-one heading with the configured name, then the collect
                // table built from CollectTitleColumnlist.
                if (!string.IsNullOrEmpty(BidQualificationConsts.KeyPersonCollectName))
                {
                    AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", BidQualificationConsts.KeyPersonCollectName);
                    // Without collect columns, the user is told and the error logged, and SaveDoc
                    // returns at once: no résumé part, no attachments and no save happen.
                    if (model.FormInfos.CollectTitleColumnlist == null || model.FormInfos.CollectTitleColumnlist.Count == 0)
                    {
                        FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                        LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                        return;
                    }
                    List<AppendixFiles> appendixList = new List<AppendixFiles>();
                    CreateCollectTable(doc, db, model.Qualifications, "StyleContent", "StyleContent", appendixList);
                }
                // Résumé section: a heading, then one table per person laid out by TitleColumnlist
                // rows.
                if (!string.IsNullOrEmpty(BidQualificationConsts.KeyPersonResumeName))
                {
                    AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", BidQualificationConsts.KeyPersonResumeName);
                    // Missing résumé columns end SaveDoc the same way, after the summary part may
                    // already have been written into the unsaved document.
                    if (model.FormInfos.TitleColumnlist == null || model.FormInfos.TitleColumnlist.Count == 0)
                    {
                        FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                        LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                        return;
                    }
                    // Each distinct RowIndex becomes one table row. The values are strings and
                    // sort as text, e.g. "1", "2", "10" end up in the order "1", "10", "2".
                    List<string> rowIndexList = (from c in model.FormInfos.TitleColumnlist select c.RowIndex).Distinct().ToList();
                    rowIndexList.Sort();
                    List<AppendixFiles> appendixList = new List<AppendixFiles>();
                    // Collects each distinct CompanyName in first-seen order; that order decides
                    // the order of the company groups below.
                    List<string> companyNameList = new List<string>();
                    foreach (ProjectLeader project in model.Qualifications)
                    {
                        if (!companyNameList.Contains((string)project.CompanyName))
                        {
                            companyNameList.Add((string)project.CompanyName);
                        }
                    }
                    // With a single company, all people go into one series of tables with no
                    // company heading.
                    if (companyNameList.Count == 1)
                    {
                        CreateTable(doc, db, model.Qualifications, rowIndexList, "StyleContent", "StyleContent", appendixList);
                    }
                    else
                    {
                        // Each group holds the records whose CompanyName equals one name, in their
                        // original order. Because the names come from the records, every group has
                        // at least one entry and companyData[0] exists.
                        foreach (var companyData in from companyName in companyNameList select (model.Qualifications.FindAll(c => ((c as ProjectLeader).CompanyName).Equals(companyName))))
                        {
                            // The group heading is the company name, the character 的 and the
                            // résumé section name, followed by an empty paragraph.
                            AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", (string)(companyData[0] as ProjectLeader).CompanyName + "的" + BidQualificationConsts.KeyPersonResumeName);
                            db.Writeln("");
                            CreateTable(doc, db, companyData, rowIndexList, "StyleContent", "StyleContent", appendixList);
                            // A page break separates the company groups; it is skipped after the
                            // group of the last name in companyNameList.
                            if (!companyNameList.Last().Equals((string)(companyData[0] as ProjectLeader).CompanyName))
                            {
                                // 设置段落样式
                                db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                                db.Writeln("");
                                db.InsertBreak(BreakType.PageBreak);
                            }
                        }
                    }
                    if (appendixList != null)
                    {
                        // Hands the appendix entries gathered for the résumé tables to the store
                        // for this chapter type in workPath.
                        WELRITEC.QualificationModels.BidFile.AppendixFiles.UpdateListByChapterType(appendixList, model.ChapterType, model.workPath);
                    }
                }
                // Shared attachments are appended after both sections, whichever of the sections
                // were written.
                InsertQtAttachedData("StyleContent", ref doc, ref db);
                // Saved only on this path or in the empty branch; the early returns above leave
                // the file unchanged.
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
            }
        }

        /// <summary>
        /// 得到所有附件
        /// </summary>
        /// <returns></returns>
        public bool IsHveQtAttachment()
        {
            // Reloads the shared list first. If the XML file does not exist, the earlier contents
            // decide the result: a list loaded before still counts as present.
            GetQtAttachment();

            // Null or empty both give false and show the message that the all-person attachments
            // must not be empty.
            if (QtAttachment?.Count > 0)
            {
                return true;
            }
            else
            {
                FrmMessage.ShowModal(this.model.QuaName + "的所有人员附件不能为空，请添加后再试！");
                return false;
            }
          
        }

        /// <summary>
        /// The path is BidEditPath joined with the fixed XML name. The deserialized list replaces
        /// QtAttachment; when the file is absent, the field is left unchanged.
        /// </summary>
        public void GetQtAttachment()
        {
            string fileName = Path.Combine(BidQualificationConsts.BidEditPath, QtAttachmentXml);
            if (File.Exists(fileName))
            {
                QtAttachment = XmlSerializerHelper.DeserializerFromFile<List<TEQAttachment>>(fileName);
            }
        }

        /// <summary>
        /// Validation for the single-leader rule: no records or a null list pass; one record passes
        /// only when it is marked IsLeader; two or more always fail. For example, one record with
        /// IsLeader false shows the "must be the main leader" message and returns false.
        /// </summary>
        public bool IsOnlyOneLeader()
        {
            if (model.Qualifications?.Count == 1)
            {
                ProjectLeader p = model.Qualifications[0] as ProjectLeader;
                if (!p.IsLeader)
                {
                    FrmMessage.ShowModal("【" + this.model.QuaName + "】中填写的数据必须为主要负责人！");
                    return false;
                }
            }
            else if (model.Qualifications?.Count > 1)
            {
                FrmMessage.ShowModal(this.model.QuaName + "只允许有一条！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建表格
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="db">文档构建器</param>
        /// <param name="projectLeaders">项目负责人列表</param>
        private void CreateTable(Document doc, DocumentBuilder db, List<IStructModel> projectLeaders, List<string> rowIndexList, string TanleStyleName, string AttStyleName, List<AppendixFiles> appendixList)
        {
            // Writes, for each person, the name line and then a table of 12 equal grid cells
            // spanning pageTotalPoint. One row per RowIndex is filled from TitleColumnlist, then
            // work-experience rows are appended and, when configured, certificate rows.
            foreach (ProjectLeader projectLeader in projectLeaders)
            {
                AsposeHelper.InsertTextToDoc(doc, db, TanleStyleName, (string)projectLeader.LeaderName);
                Table table = db.StartTable();
                foreach (string rowIndex in rowIndexList)
                {
                    // 创建一个新的行
                    Row row = new Row(doc);
                    // 设置当前行的 格式
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                    // The title columns that share this RowIndex decide how the 12 cells of the
                    // row are merged.
                    List<TitleColumn> titleList = model.FormInfos.TitleColumnlist.FindAll(c => c.RowIndex.Equals(rowIndex));
                    // Every row starts as 12 empty cells dividing pageTotalPoint, so the merges
                    // below can address the cells by fixed indexes 0 to 11.
                    AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                    // 将新行添加到表尾的结尾
                    table.Rows.Add(row);
                    // One column: label in cells 0-1, value in 2-11. Two columns: label 0-1, value
                    // 2-5, label 6-7, value 8-11. Three columns: label 0, value 1-3, label 4,
                    // value 5-7, label 8, value 9-11. Any other count leaves the 12 cells unmerged
                    // and empty.
                    switch (titleList.Count)
                    {
                        case 1:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                            AsposeHelper.MergeCells(row.Cells[2], row.Cells[11]);
                            Paragraph p1 = new Paragraph(doc);
                            p1.ParagraphFormat.Style = doc.Styles[titleList[0].HeaderStyle];
                            p1.AppendChild(new Run(doc, titleList[0].TitleText));
                            row.Cells[0].AppendChild(p1);
                            Paragraph p2 = new Paragraph(doc);
                            p2.ParagraphFormat.Style = doc.Styles[titleList[0].CellStyle];
                            // The value is read from the record by the column's ModelName and
                            // turned into text with ToString, so a null result throws here.
                            p2.AppendChild(new Run(doc, GetValue<ProjectLeader>(titleList[0].ModelName, projectLeader).ToString()));
                            row.Cells[2].AppendChild(p2);
                            break;
                        case 2:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                            AsposeHelper.MergeCells(row.Cells[2], row.Cells[5]);
                            AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);
                            AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                            Paragraph p3 = new Paragraph(doc);
                            p3.ParagraphFormat.Style = doc.Styles[titleList[0].HeaderStyle];
                            p3.AppendChild(new Run(doc, titleList[0].TitleText));
                            row.Cells[0].AppendChild(p3);
                            Paragraph p4 = new Paragraph(doc);
                            p4.ParagraphFormat.Style = doc.Styles[titleList[0].CellStyle];
                            p4.AppendChild(new Run(doc, GetValue<ProjectLeader>(titleList[0].ModelName, projectLeader).ToString()));
                            row.Cells[2].AppendChild(p4);
                            Paragraph p5 = new Paragraph(doc);
                            p5.ParagraphFormat.Style = doc.Styles[titleList[1].HeaderStyle];
                            p5.AppendChild(new Run(doc, titleList[1].TitleText));
                            row.Cells[6].AppendChild(p5);
                            Paragraph p6 = new Paragraph(doc);
                            p6.ParagraphFormat.Style = doc.Styles[titleList[1].CellStyle];
                            p6.AppendChild(new Run(doc, GetValue<ProjectLeader>(titleList[1].ModelName, projectLeader).ToString()));
                            row.Cells[8].AppendChild(p6);
                            break;
                        case 3:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[0]);
                            AsposeHelper.MergeCells(row.Cells[1], row.Cells[3]);
                            AsposeHelper.MergeCells(row.Cells[4], row.Cells[4]);
                            AsposeHelper.MergeCells(row.Cells[5], row.Cells[7]);
                            AsposeHelper.MergeCells(row.Cells[8], row.Cells[8]);
                            AsposeHelper.MergeCells(row.Cells[9], row.Cells[11]);
                            Paragraph p7 = new Paragraph(doc);
                            p7.ParagraphFormat.Style = doc.Styles[titleList[0].HeaderStyle];
                            p7.AppendChild(new Run(doc, titleList[0].TitleText));
                            row.Cells[0].AppendChild(p7);
                            Paragraph p8 = new Paragraph(doc);
                            p8.ParagraphFormat.Style = doc.Styles[titleList[0].CellStyle];
                            p8.AppendChild(new Run(doc, GetValue<ProjectLeader>(titleList[0].ModelName, projectLeader).ToString()));
                            row.Cells[1].AppendChild(p8);
                            Paragraph p9 = new Paragraph(doc);
                            p9.ParagraphFormat.Style = doc.Styles[titleList[1].HeaderStyle];
                            p9.AppendChild(new Run(doc, titleList[1].TitleText));
                            row.Cells[4].AppendChild(p9);
                            Paragraph p10 = new Paragraph(doc);
                            p10.ParagraphFormat.Style = doc.Styles[titleList[1].CellStyle];
                            p10.AppendChild(new Run(doc, GetValue<ProjectLeader>(titleList[1].ModelName, projectLeader).ToString()));
                            row.Cells[5].AppendChild(p10);
                            Paragraph p11 = new Paragraph(doc);
                            p11.ParagraphFormat.Style = doc.Styles[titleList[2].HeaderStyle];
                            p11.AppendChild(new Run(doc, titleList[2].TitleText));
                            row.Cells[8].AppendChild(p11);
                            Paragraph p12 = new Paragraph(doc);
                            p12.ParagraphFormat.Style = doc.Styles[titleList[2].CellStyle];
                            p12.AppendChild(new Run(doc, GetValue<ProjectLeader>(titleList[2].ModelName, projectLeader).ToString()));
                            row.Cells[9].AppendChild(p12);
                            break;
                    }
                    table.AllowAutoFit = false;
                    table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
                    // 设置表格对齐页面居中
                    table.Alignment = TableAlignment.Center;
                    // The blank paragraph is tied to model.Qualifications, not to projectLeaders.
                    // In grouped output, the last person of a non-final company still gets it, and
                    // only the overall last person does not.
                    if (projectLeader != model.Qualifications.Last() && rowIndex == rowIndexList.Last())
                    {
                        // 设置段落样式
                        db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                        db.Writeln();
                    }
                }
                // Experience and certificate rows go into the same table as the header rows, so
                // each person ends up with a single table.
                InsertWorkExp(doc, db, table, projectLeader, appendixList, AttStyleName);
                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsLeaderIncludeCertificateList())
                {
                    InsertCertificates(doc, db, table, projectLeader, appendixList, AttStyleName);
                }
                // The table is closed only after all of this person's rows are added.
                db.EndTable();
                // A page break follows every person except the last in this call's list, so each
                // person starts on a new page.
                if (projectLeader != projectLeaders.Last())
                {
                    // 设置段落样式
                    db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    db.Writeln("");
                    db.InsertBreak(BreakType.PageBreak);
                }
            }
        }

        /// <summary>
        /// Appends a "personal experience" block to the person's table: a title row across all 12
        /// cells, a header row, and one data row per experience entry. The DT setting chooses
        /// between two column layouts and their texts.
        /// </summary>
        private void InsertWorkExp(Document doc, DocumentBuilder db, Table table, ProjectLeader projectLeader, List<AppendixFiles> appendixList, string StyleName)
        {
            bool isUseDTPL = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
            // A null or empty experience list adds nothing, not even the title row.
            if (projectLeader.WorkExperienceList != null && projectLeader.WorkExperienceList.Count > 0)
            {

                // 创建一个新的行
                Row row = new Row(doc);
                // 设置当前行的 格式
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                // 将新行添加到表尾的结尾
                table.Rows.Add(row);
                // The title cell spans the full width, cells 0 to 11.
                AsposeHelper.MergeCells(row.Cells[0], row.Cells[11]);
                Paragraph p1 = new Paragraph(doc);
                p1.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                if (isUseDTPL)
                {
                    p1.AppendChild(new Run(doc, "个人经历"));
                }
                else
                {
                    p1.AppendChild(new Run(doc, "主要设计人员简历"));
                }
                row.Cells[0].AppendChild(p1);

                // Header row: cells 0-1, 2-3, 4-5 and 6-7 are merged in both layouts; the branch
                // below merges the rest.
                row = new Row(doc);
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                table.Rows.Add(row);
                AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                AsposeHelper.MergeCells(row.Cells[2], row.Cells[3]);
                AsposeHelper.MergeCells(row.Cells[4], row.Cells[5]);
                AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);

                Paragraph p2 = new Paragraph(doc);
                Paragraph p3 = new Paragraph(doc);
                Paragraph p4 = new Paragraph(doc);
                Paragraph p5 = new Paragraph(doc);
                Paragraph p6 = new Paragraph(doc);
                Paragraph p7 = new Paragraph(doc);
                // DT layout: six columns of two cells each (time, project, capacity, role, work
                // done, employer and phone). Other layout: five columns, the last spanning cells
                // 8-11.
                if (isUseDTPL)
                {
                    AsposeHelper.MergeCells(row.Cells[8], row.Cells[9]);
                    AsposeHelper.MergeCells(row.Cells[10], row.Cells[11]);

                    p2.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p2.AppendChild(new Run(doc, "投运时间/竣工时间"));
                    row.Cells[0].AppendChild(p2);

                    p3.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p3.AppendChild(new Run(doc, "项目名称"));
                    row.Cells[2].AppendChild(p3);

                    p4.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p4.AppendChild(new Run(doc, "容量（MW）"));
                    row.Cells[4].AppendChild(p4);

                    p5.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p5.AppendChild(new Run(doc, "担任职务"));
                    row.Cells[6].AppendChild(p5);

                    p6.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p6.AppendChild(new Run(doc, "承担的工作（简述）"));
                    row.Cells[8].AppendChild(p6);

                    p7.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p7.AppendChild(new Run(doc, "发包人及联系电话"));
                    row.Cells[10].AppendChild(p7);

                }
                else
                {
                    AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);

                    p2.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p2.AppendChild(new Run(doc, "姓名"));
                    row.Cells[0].AppendChild(p2);

                    p3.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p3.AppendChild(new Run(doc, "年龄"));
                    row.Cells[2].AppendChild(p3);

                    p4.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p4.AppendChild(new Run(doc, "毕业学校及专业"));
                    row.Cells[4].AppendChild(p4);

                    p5.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p5.AppendChild(new Run(doc, "担任职务"));
                    row.Cells[6].AppendChild(p5);

                    p6.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                    p6.AppendChild(new Run(doc, "参加的类似项目"));
                    row.Cells[8].AppendChild(p6);
                }

                // One data row per experience entry, merged the same way as the header row so the
                // columns line up.
                foreach (WelritecEqWorkExperienceList item in projectLeader.WorkExperienceList)
                {
                    row = new Row(doc);
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);
                    AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                    table.Rows.Add(row);
                    AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                    AsposeHelper.MergeCells(row.Cells[2], row.Cells[3]);
                    AsposeHelper.MergeCells(row.Cells[4], row.Cells[5]);
                    AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);
                    if (isUseDTPL)
                    {
                        AsposeHelper.MergeCells(row.Cells[8], row.Cells[9]);
                        AsposeHelper.MergeCells(row.Cells[10], row.Cells[11]);

                        // A fresh Paragraph per cell is required: appending a node that is already
                        // in the document moves it, which would empty the cell filled for the
                        // previous row.
                        p2 = new Paragraph(doc);
                        p2.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        // In the DT layout, null fields become an empty CData before the string
                        // cast, so missing data gives an empty cell.
                        p2.AppendChild(new Run(doc, (string)(item.Time ?? (CData)"")));
                        row.Cells[0].AppendChild(p2);

                        p3 = new Paragraph(doc);
                        p3.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p3.AppendChild(new Run(doc, (string)(item.ProjectName ?? (CData)"")));
                        row.Cells[2].AppendChild(p3);

                        p4 = new Paragraph(doc);
                        p4.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p4.AppendChild(new Run(doc, (string)(item.Capacity ?? (CData)"")));
                        row.Cells[4].AppendChild(p4);

                        p5 = new Paragraph(doc);
                        p5.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p5.AppendChild(new Run(doc, (string)(item.JobTitle ?? (CData)"")));
                        row.Cells[6].AppendChild(p5);

                        p6 = new Paragraph(doc);
                        p6.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p6.AppendChild(new Run(doc, (string)(item.BearWork ?? (CData)"")));
                        row.Cells[8].AppendChild(p6);

                        p7 = new Paragraph(doc);
                        p7.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p7.AppendChild(new Run(doc, (string)(item.ContractInfo ?? (CData)"")));
                        row.Cells[10].AppendChild(p7);

                    }
                    else
                    {
                        // The non-DT layout repeats the person's name, age and school plus major
                        // on every row; only the role and project come from the entry.
                        AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                        p2 = new Paragraph(doc);
                        p2.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p2.AppendChild(new Run(doc, (string)projectLeader.LeaderName));
                        row.Cells[0].AppendChild(p2);

                        p3 = new Paragraph(doc);
                        p3.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p3.AppendChild(new Run(doc, (string)projectLeader.Age));
                        row.Cells[2].AppendChild(p3);

                        p4 = new Paragraph(doc);
                        p4.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p4.AppendChild(new Run(doc, (string)projectLeader.GraduateSchool + (string)projectLeader.GraduateMajor));
                        row.Cells[4].AppendChild(p4);

                        p5 = new Paragraph(doc);
                        p5.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p5.AppendChild(new Run(doc, (string)item.JobTitle));
                        row.Cells[6].AppendChild(p5);

                        p6 = new Paragraph(doc);
                        p6.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                        p6.AppendChild(new Run(doc, (string)item.ProjectName));
                        row.Cells[8].AppendChild(p6);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a certificate block to the person's table: a full-width title row, then a header
        /// and one row per certificate, each with three columns of four cells (0-3 number, 4-7
        /// name, 8-11 level). A null or empty certificate list adds nothing.
        /// </summary>
        private void InsertCertificates(Document doc, DocumentBuilder db, Table table, ProjectLeader projectLeader, List<AppendixFiles> appendixList, string StyleName)
        {
            if (projectLeader.ProjectLeaderList != null && projectLeader.ProjectLeaderList.Count > 0)
            {
                bool isUseDTPL = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
                // 创建一个新的行
                Row row = new Row(doc);
                // 设置当前行的 格式
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                // Built on the same 12-cell grid as the other rows, so its columns align with the
                // table above.
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                // 将新行添加到表尾的结尾
                table.Rows.Add(row);
                AsposeHelper.MergeCells(row.Cells[0], row.Cells[11]);
                Paragraph p1 = new Paragraph(doc);
                p1.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                if (isUseDTPL)
                {
                    p1.AppendChild(new Run(doc, "证书列表"));
                }
                else
                {
                    p1.AppendChild(new Run(doc, "主要设计人员证书列表"));
                }
                row.Cells[0].AppendChild(p1);

                row = new Row(doc);
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                table.Rows.Add(row);
                AsposeHelper.MergeCells(row.Cells[0], row.Cells[3]);
                AsposeHelper.MergeCells(row.Cells[4], row.Cells[7]);
                AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                Paragraph p2 = new Paragraph(doc);
                p2.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                p2.AppendChild(new Run(doc, "证书编号"));
                row.Cells[0].AppendChild(p2);
                Paragraph p3 = new Paragraph(doc);
                p3.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                p3.AppendChild(new Run(doc, "证书名称"));
                row.Cells[4].AppendChild(p3);
                Paragraph p4 = new Paragraph(doc);
                p4.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                p4.AppendChild(new Run(doc, "证书等级"));
                row.Cells[8].AppendChild(p4);
                // Each certificate gets its own row, number, name and level, centred with the
                // data-cell style.
                foreach (TEqProjectLeaderList item in projectLeader.ProjectLeaderList)
                {
                    row = new Row(doc);
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);
                    AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                    table.Rows.Add(row);
                    AsposeHelper.MergeCells(row.Cells[0], row.Cells[3]);
                    AsposeHelper.MergeCells(row.Cells[4], row.Cells[7]);
                    AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                    p2 = new Paragraph(doc);
                    p2.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                    p2.AppendChild(new Run(doc, (string)item.CertificateNo));
                    row.Cells[0].AppendChild(p2);
                    p3 = new Paragraph(doc);
                    p3.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                    p3.AppendChild(new Run(doc, (string)item.CertificateName));
                    row.Cells[4].AppendChild(p3);
                    p4 = new Paragraph(doc);
                    p4.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                    p4.AppendChild(new Run(doc, (string)item.CertificateLevel));
                    row.Cells[8].AppendChild(p4);
                }
            }
        }

        /// <summary>
        /// Appends a person's attachments in two groups: the person's own scans, then the scans
        /// attached to each certificate. Files with an inline-capable extension are embedded under
        /// a titled heading; any other file becomes an appendix entry with a "see appendix" line.
        /// Any exception is logged and swallowed, so whatever was appended before the failure stays
        /// in the document.
        /// </summary>
        private void InsertAttachedData(ProjectLeader projectLeader, string StyleName, ref Document doc, ref DocumentBuilder db, ref List<AppendixFiles> appendixList)
        {
            try
            {
                Dictionary<string, List<string>> attachDic = new Dictionary<string, List<string>>();
                // The heading carries the person's name and record Id, so people with the same
                // name still get distinct headings.
                string titleStr = (string)projectLeader.LeaderName + "附件列表-" + projectLeader.Id;
                List<string> pathList = new List<string>();
                List<TEQAttachment> docAttaList = new List<TEQAttachment>();
                foreach (TEQAttachment item in projectLeader.ScanCertificateList)
                {
                    // The extension of DownloadUrl, lowercased, must be one of jpg, gif, png, bmp,
                    // docx, doc or jpeg. For example "scan.JPG" is embedded, while "scan.pdf" goes
                    // to the appendix list.
                    if (Path.GetExtension((string)item.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".gif"
                        || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".png" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".bmp"
                        || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".docx" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".doc"
                        || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".jpeg")
                    {
                        // Each entry is the full path under workPath and the display FileName
                        // joined by an asterisk, in the form AppendDocOrPicture receives.
                        pathList.Add(Path.Combine(this.model.workPath, (string)item.DownloadUrl) + "*" + (string)item.FileName);
                    }
                    else
                    {
                        // Non-embeddable files from both groups are kept in docAttaList and
                        // handled after both groups are written.
                        docAttaList.Add(item);
                    }
                }
                // The dictionary holds one heading with its file list per call, so each group gets
                // its own heading.
                attachDic.Add(titleStr, pathList);
                AsposeHelper.AppendDocOrPicture(doc, db, attachDic, true, StyleName, true, 2);
                // Both collections are cleared so the certificate group below starts with no files
                // from the person's own group.
                attachDic.Clear();
                pathList.Clear();

                //项目负责人附件
                titleStr = (string)projectLeader.LeaderName + "证书附件列表-" + projectLeader.Id;
                // A null certificate list, or a certificate without scans, only leaves the second
                // group empty.
                if (projectLeader.ProjectLeaderList != null)
                {
                    foreach (TEqProjectLeaderList ple in projectLeader.ProjectLeaderList)
                    {
                        if (ple.ScanCertificate != null)
                        {
                            foreach (TEQAttachment item in ple.ScanCertificate)
                            {
                                if (Path.GetExtension((string)item.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".gif"
                                  || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".png" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".bmp"
                                  || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".docx" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".doc"
                                  || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".jpeg")
                                {
                                    pathList.Add(Path.Combine(this.model.workPath, (string)item.DownloadUrl) + "*" + (string)item.FileName);
                                }
                                else
                                {
                                    docAttaList.Add(item);
                                }
                            }
                        }
                    }
                }
                // The certificate group is appended under its own heading even when pathList is
                // empty.
                attachDic.Add(titleStr, pathList);
                AsposeHelper.AppendDocOrPicture(doc, db, attachDic, true, StyleName, true, 2);
                attachDic.Clear();
                pathList.Clear();
                foreach (TEQAttachment item in docAttaList)
                {
                    AppendixFiles file = new AppendixFiles();
                    file.FileName = (string)item.FileName;
                    file.FilePath = (string)item.DownloadUrl;
                    file.ChapterType = model.ChapterType;
                    // Each appendix entry gets a new GUID in the "N" format, 32 hex digits without
                    // hyphens, as its Id.
                    file.Id = Guid.NewGuid().ToString("N");
                    appendixList.Add(file);
                    // The reader is pointed to the appendix by file name where an embedded file
                    // would have appeared.
                    AsposeHelper.InsertTextToDoc(doc, db, StyleName, "详见附录： " + (string)item.FileName);
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so SaveDoc carries on and still saves the document.
                LogHelper.WriteLog("资质结构化合成异常", e);
            }
        }
        /// <summary>
        /// Appends the shared attachments from QtAttachment under one fixed heading, filtering by
        /// the same extension list as the per-person attachments. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        private void InsertQtAttachedData(string StyleName, ref Document doc, ref DocumentBuilder db)
        {
            try
            {
                Dictionary<string, List<string>> attachDic = new Dictionary<string, List<string>>();
                string titleStr = "所有人员附件列表-";
                List<string> pathList = new List<string>();
                List<TEQAttachment> docAttaList = new List<TEQAttachment>();
                // A null QtAttachment makes the foreach throw, which the catch below turns into a
                // log entry.
                foreach (TEQAttachment item in QtAttachment)
                {
                    if (Path.GetExtension((string)item.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".gif"
                        || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".png" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".bmp"
                        || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".docx" || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".doc"
                        || Path.GetExtension((string)item.DownloadUrl).ToLower() == ".jpeg")
                    {
                        // Shared files are looked up under a files subfolder of workPath, unlike
                        // the per-person attachments, which sit directly under workPath.
                        pathList.Add(Path.Combine(this.model.workPath, $@"files\{item.DownloadUrl}") + "*" + (string)item.FileName);
                    }
                    else
                    {
                        docAttaList.Add(item);
                    }
                }
                // Only the embeddable files are written; the whole set goes out in one
                // AppendDocOrPicture call under the fixed heading.
                attachDic.Add(titleStr, pathList);
                AsposeHelper.AppendDocOrPicture(doc, db, attachDic, true, StyleName, true, 2);
                attachDic.Clear();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("资质结构化合成异常", e);
            }
        }
        /// <summary>
        /// 创建汇总表格
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="db">文档构建器</param>
        /// <param name="projectLeaders">项目负责人列表</param>
        private void CreateCollectTable(Document doc, DocumentBuilder db, List<IStructModel> projectLeaders, string TanleStyleName, string AttStyleName, List<AppendixFiles> appendixList)
        {
            // Builds the summary table from CollectTitleColumnlist. The header has as many rows as
            // the largest MergeRowCount and as many cells as the largest ColIndex plus one, each
            // row splitting 185 mm. The rows for each person follow: one per certificate, or a
            // single empty row, with the person-level fields merged down over them.
            int maxRowCount = model.FormInfos.CollectTitleColumnlist.Max(o => o.MergeRowCount);
            // ColIndex is zero-based, so the largest index plus one gives the cell count; with
            // indexes up to 5, each row gets 6 cells.
            int maxColCount = model.FormInfos.CollectTitleColumnlist.Max(o => o.ColIndex);
            // An empty column list makes Max throw before the table starts, but SaveDoc stops
            // earlier when the list is empty.
            Table tableDefault = db.StartTable();
            // Header rows are numbered from 0 to maxRowCount minus 1. With MergeRowCount values 1
            // and 2 there are two header rows, and a title is placed only in the row matching its
            // RowIndex.
            for (int i = 0; i < maxRowCount; i++)
            {
                //表头存入默认表格
                List<LTitleColumn> titleList = model.FormInfos.CollectTitleColumnlist.FindAll(o => o.RowIndex == i);
                Row rowDefault = new Row(doc);
                // Header and data rows use the same cell count and total width, so later merges
                // can address any column of any row.
                AsposeHelper.InsertEmptyCellToRow(doc, rowDefault, ConvertUtil.MillimeterToPoint(185), maxColCount + 1);
                // 设置当前行的 格式
                rowDefault.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                tableDefault.Rows.Add(rowDefault);
                foreach (LTitleColumn title in titleList)
                {
                    Paragraph p1 = new Paragraph(doc);
                    p1.ParagraphFormat.Style = doc.Styles[title.HeaderStyle];
                    p1.AppendChild(new Run(doc, title.TitleText));
                    // The title goes into the cell at its ColIndex; an index beyond the row's
                    // cells would throw.
                    rowDefault.Cells[title.ColIndex].AppendChild(p1);
                }

            }

            // Merges are applied from the highest RowIndex down.
            var orderList = model.FormInfos.CollectTitleColumnlist.OrderByDescending(o => o.RowIndex);
            foreach (LTitleColumn title in orderList)
            {
                if (title.MergeColCount > 1)
                {
                    // Horizontal span: from ColIndex to ColIndex plus MergeColCount minus 1, e.g.
                    // ColIndex 2 with MergeColCount 3 covers cells 2 to 4.
                    AsposeHelper.MergeCells(tableDefault.Rows[title.RowIndex].Cells[title.ColIndex], tableDefault.Rows[title.RowIndex].Cells[title.ColIndex + title.MergeColCount - 1]);
                }
                if (title.MergeRowCount > 1)
                {
                    // Vertical span: from RowIndex to RowIndex plus MergeRowCount minus 1 in the
                    // same column, e.g. a title in row 0 with MergeRowCount 2 covers rows 0 and 1.
                    AsposeHelper.MergeCells(tableDefault.Rows[title.RowIndex].Cells[title.ColIndex], tableDefault.Rows[title.RowIndex+ title.MergeRowCount-1].Cells[title.ColIndex]);
                }
            }

            int oneIndex = 0; int endIndex = 0;
            // oneIndex is the first row this person will use, equal to the row count before adding
            // (the conditional yields Count in both cases). With a two-row header, the first
            // person starts at row 2.
            foreach (ProjectLeader projectLeader in projectLeaders)
            {
                //记录起始下标
                oneIndex = tableDefault.Rows.Count > 0 ? tableDefault.Rows.Count : 0;
                if (projectLeader.ProjectLeaderList != null && projectLeader.ProjectLeaderList.Count > 0)
                {
                    // Columns whose ModelName contains the prefix TEqProjectLeaderList. are filled
                    // per certificate; all other columns hold person-level values.
                    List<LTitleColumn> titleList = model.FormInfos.CollectTitleColumnlist.FindAll(o => o.ModelName.Contains("TEqProjectLeaderList."));
                    // One row per certificate, e.g. three certificates give rows 2, 3 and 4 for a
                    // person starting at row 2.
                    foreach (TEqProjectLeaderList cetificat in projectLeader.ProjectLeaderList)
                    {
                        Row rowCetificat = new Row(doc);
                        AsposeHelper.InsertEmptyCellToRow(doc, rowCetificat, ConvertUtil.MillimeterToPoint(185), maxColCount + 1);
                        tableDefault.Rows.Add(rowCetificat);
                        foreach (LTitleColumn title in titleList)
                        {
                            if (!string.IsNullOrEmpty(title.ModelName))
                            {
                                Paragraph p1 = new Paragraph(doc);
                                p1.ParagraphFormat.Style = doc.Styles[title.CellStyle];
                                // The prefix is removed before the lookup, so a column named
                                // TEqProjectLeaderList.CertificateNo reads CertificateNo from the
                                // certificate.
                                p1.AppendChild(new Run(doc, GetValue<TEqProjectLeaderList>(title.ModelName.Replace("TEqProjectLeaderList.", ""), cetificat).ToString()));
                                rowCetificat.Cells[title.ColIndex].AppendChild(p1);
                            }
                        }
                    }
                }
                else
                {
                    // A person without certificates still gets one empty row, so the person-level
                    // fields have a row to go in.
                    Row rowCetificat = new Row(doc);
                    AsposeHelper.InsertEmptyCellToRow(doc, rowCetificat, ConvertUtil.MillimeterToPoint(185), maxColCount + 1);
                    tableDefault.Rows.Add(rowCetificat);
                }
                //记录结束下标
                endIndex = tableDefault.Rows.Count > 0 ? tableDefault.Rows.Count - 1 : 0;
                // endIndex now marks the person's last row, here 4 in the example. Each
                // person-level value is written once, into the first row oneIndex.
                foreach (LTitleColumn title in model.FormInfos.CollectTitleColumnlist)
                {
                    if (!string.IsNullOrEmpty(title.ModelName) && !title.ModelName.Contains("TEqProjectLeaderList."))
                    {
                        Paragraph p1 = new Paragraph(doc);
                        p1.ParagraphFormat.Style = doc.Styles[title.CellStyle];
                        p1.AppendChild(new Run(doc, GetValue<ProjectLeader>(title.ModelName, projectLeader).ToString()));
                        // Only the first row gets the value; the rows below stay empty until the
                        // merge covers them.
                        tableDefault.Rows[oneIndex].Cells[title.ColIndex].AppendChild(p1);
                    }
                }
                // The person-level cells are merged from the first to the last of the person's
                // rows only when the person has more than one row; a single row needs no merge.
                if (endIndex > oneIndex)
                {
                    foreach (LTitleColumn title in model.FormInfos.CollectTitleColumnlist)
                    {
                        if (!string.IsNullOrEmpty(title.ModelName) && !title.ModelName.Contains("TEqProjectLeaderList."))
                        {
                            // In the example, rows 2 to 4 are merged in each person-level column,
                            // and the next person starts at row 5.
                            AsposeHelper.MergeCells(tableDefault.Rows[oneIndex].Cells[title.ColIndex], tableDefault.Rows[endIndex].Cells[title.ColIndex]);
                        }
                    }
                }
            }
            // All rows were added to tableDefault directly, so the builder only needs to close the
            // table it started.
            db.EndTable();
            // Without a résumé section, one page break is written after the table when there are
            // several persons. Otherwise a line points readers to the résumé section for the
            // attachments.
            if (string.IsNullOrEmpty(BidQualificationConsts.KeyPersonResumeName))
            {
                foreach (ProjectLeader projecfLeader in projectLeaders)
                {
                    if (projecfLeader != projectLeaders.Last())
                    {
                        // 设置段落样式
                        db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                        db.Writeln("");
                        db.InsertBreak(BreakType.PageBreak);
                        break;
                    }
                }
            }
            else
            {
                db.Writeln("相关附件详见" + BidQualificationConsts.KeyPersonResumeName);
                db.Writeln("");
            }
        }
        #region 得到结构数据Sql或者Xml数据

        /// <summary>
        /// Supplies a new ProjectLeader as this section's concrete record type. Because it has the
        /// same name and signature, GetType() calls made through BLLBase or this class reach this
        /// method instead of object.GetType.
        /// </summary>
        protected override IStructModel GetType()
        {
            return new ProjectLeader();
        }

        /// <summary>
        /// Loads one page of project-leader records from the bid library for referencing and
        /// converts them to T. pageInfo is passed on by reference so the data layer can update it.
        /// </summary>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // The file is <library save path>/<FilePath>\<FilePath>.xml, so a FilePath of "PL"
            // resolves to the PL folder holding PL.xml.
            string fileRealPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), this.bidFileCategoryModel.FilePath + "\\" + this.bidFileCategoryModel.FilePath + ".xml");
            // Chapter type, serialize name, page size, page number, search word and template type
            // all go to the data layer. Only the ProjectLeader result is converted to T here.
            return CommonHelper.TypeChangeForT1ToT2<T, ProjectLeader>(BidLibrary.OperationData.quaDataProjectLeader.GetDataList(this.model.ChapterType, fileRealPath, this.model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, this.model.TemplateType));
        }
        #endregion
        #endregion
    }
}
