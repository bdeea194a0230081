/*
 * Turns a bid file's project-leader qualification records into editing dialogs, an on-screen card
 * and sections of a Word document. Record lists live in model.Qualifications. LoadDataSource fills
 * them from the library XML file on first load. AddNewStructData and ModifyStructData open the
 * FrmDealProjectLeader dialog, and LoadView shows the list in one reused ProjectLeaderCard.
 * SaveDoc writes the records into the Aspose.Words document through a build chain: CreateTable
 * builds a per-person table, then InsertWorkExp and InsertCertificates append rows to it, and
 * InsertAttachedData embeds scans or lists them as appendix entries. A configuration switch
 * chooses between the default resume layout and the layout that adds a summary table built by
 * CreateCollectTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Comm.Library.Log;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.Internationalized;
using WELRITEC.QualificationAutoReference;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.Res;
using WELRITEC.PluginEvalFactorHelper;
using LinQManage.Models;
using System.Drawing;
using System.IO;
using Comm.Library.AsposeHelper;
using Aspose.Words;
using WELRITEC.ProjectService;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using Comm.Library.XML;
using System.Diagnostics.Eventing.Reader;
using Aspose.Words.Tables;
using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using Table = Aspose.Words.Tables.Table;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// Data-access and view logic for the project-leader chapter, built on BLLBase; every entry of
    /// model.Qualifications is expected to be a ProjectLeader, since several loops cast each entry
    /// to that type.
    /// </summary>
    public class EQ_ProjectLeaderBLL : BLLBase
    {
        #region 构造函数、属性
        /// <summary>
        /// Keeps the same ModelBase instance handed to the base constructor, so reads and writes
        /// here and in the base act on one set of qualifications.
        /// </summary>
        private ModelBase model;
        /// <summary>
        /// Created once on the first LoadView and then reused; later loads only refresh it with
        /// InitControl.
        /// </summary>
        ProjectLeaderCard projectLeaderCard;

        public EQ_ProjectLeaderBLL(ModelBase t)
            : base(t)
        {
            model = t;
        }

        /// <summary>
        /// All cards for this chapter go into the special card container, so emptiness checks such
        /// as the one in ModifyStructData look there.
        /// </summary>
        public override Control RealContainer => SpecialCardContainer;
        #endregion

        public override void AddNewStructData()
        {

            // Stays false unless the "only one project leader" setting is on and some existing
            // ProjectLeader already has IsLeader set; the dialog receives this flag.
            var isHaveLeader = false;
            // The null and Count checks short-circuit before the loop, so an empty or missing list
            // leaves the flag false.
            if(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsOnlyOneProjectLeader()&&model.Qualifications != null && model.Qualifications.Count > 0)
            {
                foreach (IStructModel item in model.Qualifications)
                {
                    if(item is ProjectLeader leader)
                    {
                        if(leader.IsLeader)
                        {
                            // Stops at the first leader found, because one match is enough to set
                            // the flag.
                            isHaveLeader = leader.IsLeader;
                            break;
                        }
                    }
                }
            }
            var frm1 = new WELRITEC.BidLibrary.View.FrmDealProjectLeader(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model.FormInfos, model, BidQualificationConsts.OrganizationName, isHaveLeader);
            // Removing the handler before adding it leaves exactly one subscription of refEvent,
            // even if the same handler was attached before.
            frm1.EventReturnStructModel -= refEvent;
            frm1.EventReturnStructModel += refEvent;
            // Marks the dialog as opened for a project leader. Unlike the edit path, this
            // constructor gets no edit path and no existing record.
            frm1.isProjectLeader = true;
            // The timing call runs only when the user confirms with OK; Cancel closes the dialog
            // without it.
            if (frm1.ShowDialog().Equals(DialogResult.OK))
            {
                WELRITEC.BidLibrary.Common.BidLibraryController.GetTimeV2("", "0403");
            }
            // The form is disposed by hand here, while ModifyStructData relies on a using block
            // for the same thing.
            frm1.Dispose();
        }

        public override Form GetRefForm<T>(IModel model, T tmodel,bool isHaveLeader = false)
        {
            // The incoming argument is ignored and recomputed from the model, using the same
            // single-leader rule as AddNewStructData.
            isHaveLeader = false;
            if(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsOnlyOneProjectLeader()&&model.Qualifications != null && model.Qualifications.Count > 0)
            {
                foreach (IStructModel item in model.Qualifications)
                {
                    if(item is ProjectLeader leader)
                    {
                        if(leader.IsLeader)
                        {
                            isHaveLeader = leader.IsLeader;
                            break;
                        }
                    }
                }
            }
            // Passes the recomputed flag to the base implementation; a null form there means there
            // is nothing to reference, so the user gets a notice and the caller gets null.
            Form frm = base.GetRefForm<T>(model, tmodel, isHaveLeader);
            if (frm == null)
            {
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("无引用数据，请手动添加");
                return null;
            }
            return frm;
        }

        public override void ModifyStructData(IQuaCard selectedCard)
        {
            // An empty container means no card has been loaded yet, so nothing can be selected for
            // editing.
            if (RealContainer.Controls.Count == 0)
            {
                FrmMessage.Show("请添加或引用数据后再修改");
            }
            else
            {
                // The same single-leader check as in AddNewStructData, so the edit dialog can
                // enforce one leader.
                var isHaveLeader = false;
                if(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsOnlyOneProjectLeader()&&model.Qualifications != null && model.Qualifications.Count > 0)
                {
                    foreach (IStructModel item in model.Qualifications)
                    {
                        if(item is ProjectLeader leader)
                        {
                            if(leader.IsLeader)
                            {
                                isHaveLeader = leader.IsLeader;
                                break;
                            }
                        }
                    }
                }
                // Pulls the selected card's record as a ProjectLeader, which the dialog opens for
                // editing.
                var r = selectedCard.GetModel<ProjectLeader>();
                // The using block disposes the dialog on every exit path, including after the OK
                // branch.
                using (WELRITEC.BidLibrary.View.FrmDealProjectLeader frm1 = new WELRITEC.BidLibrary.View.FrmDealProjectLeader(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, model.FormInfos, model, r, isHaveLeader))
                {

                    frm1.EventReturnStructModel -= refEvent;
                    frm1.EventReturnStructModel += refEvent;
                    if (frm1.ShowDialog().Equals(DialogResult.OK))
                    {
                        WELRITEC.BidLibrary.Common.BidLibraryController.GetTimeV2("", "0304");
                    }
                }
            }
        }

        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {

            // Starts from the in-memory list converted to T. On later loads this is the only
            // source.
            var temp = CommonHelper.TypeChangeForItoT<T>(model.Qualifications);
            if (isFristLoad)
            {
                // On first load the list comes from the library XML at
                // workPath\BidLibraryFileName, read with the model's serializer type name. If that
                // file is missing, the converted in-memory list is kept.
                var path = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(path))
                {
                    temp = XmlSerializerHelper.DeserializerFromFile<List<T>>(path, model.TypeSerializeName);
                }
                // Writes the loaded list back into the model, so later calls and SaveDoc see the
                // same records.
                model.Qualifications = CommonHelper.TypeChangeForTtoI(temp);
            }
            // Sorts the returned list with the items' own CompareSortResult.
            temp.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            var i = 1;
            // Numbers SortNo 1, 2, 3… in the current order of model.Qualifications; an entry that
            // is not a ProjectLeader would throw at this cast.
            foreach (ProjectLeader projectLeader in model.Qualifications)
            {
                projectLeader.SortNo = i++;
            }

            return temp;
        }

        public override void LoadView<T>(bool isFristLoad)
        {
            if (RealContainer != null)
            {
                // Clears the container first so the card is never added twice.
                RealContainer.Controls.Clear();
                if (projectLeaderCard == null)
                {

                    // First load: builds the card against this BLL and initialises it with no
                    // argument, copying the model's update status.
                    projectLeaderCard = new ProjectLeaderCard(model, this);
                    projectLeaderCard.Init(null);
                    projectLeaderCard.UpStatus = model.UpDate;
                    projectLeaderCard.Size = RealContainer.Size;
                    projectLeaderCard.Dock = DockStyle.Fill;
                }
                else {
                    // Later loads reuse the existing card and only rebind it to the model.
                    projectLeaderCard.InitControl(model);
                    projectLeaderCard.Size = RealContainer.Size;
                    projectLeaderCard.Dock = DockStyle.Fill;
                }
                // The card is hidden when there are no qualifications, so an empty chapter shows a
                // blank container.
                projectLeaderCard.Visible = model.Qualifications != null && model.Qualifications.Count > 0 ? true : false;
                // The add is routed through BaseCommonHelper.ControlInvoke against the main
                // bid-file form, not done directly.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Controls.Add(projectLeaderCard), false);
                RealContainer.Visible = true;
            }
        }
        /// <summary>
        /// Default layout: one heading, then one resume table per person, grouped by company, saved
        /// to workPath\DocFileName.
        /// </summary>
        public void SaveDocDefault(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            Dictionary<string, List<string>> appendixList = new Dictionary<string, List<string>>();
            DocumentBuilder builder = AsposeHelper.GetBuilder(doc);
            // With no records the document is saved as it is and the chapter's appendix files are
            // cleared, so no stale attachments remain.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear(model.ChapterType, model.workPath);
                return;
            }
            // The chapter heading takes its text from the index item's name.
            AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            // Without title-column configuration no table can be laid out. The method warns, logs
            // and returns before saving, so the document file is not rewritten.
            if (model.FormInfos.TitleColumnlist == null || model.FormInfos.TitleColumnlist.Count == 0)
            {
                FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                return;
            }
            // Each distinct RowIndex becomes one table row. The values are strings and sort as
            // strings: {"2","1","2"} becomes ["1","2"], and "10" would sort before "2".
            List<string> rowIndexList = model.FormInfos.TitleColumnlist.Select(c => c.RowIndex).Distinct().ToList();
            rowIndexList.Sort();
            List<AppendixFiles> files = new List<AppendixFiles>();
            //添加主要设计人员简历表格
            List<string> companyNames = new List<string>();
            // Collects distinct company names in the order they first appear. The later grouping
            // and the "last company" test rely on that order.
            foreach (var item in model.Qualifications)
            {
                if (!companyNames.Contains((item as ProjectLeader).CompanyName))
                {
                    companyNames.Add((item as ProjectLeader).CompanyName);
                }
            }
            //单位名称只有一个，不落具体的
            if (companyNames.Count == 1)
            {
                // With a single company, all records go into the tables without a company caption.
                CreateTable(doc, builder, model.Qualifications, rowIndexList, "StyleContent", "StyleContent", files);
            }
            else
            {
                //多个单位的需主要设计人员的上面加个单位名称落下来
                foreach (var items in companyNames.Select(companyName => model.Qualifications.FindAll(c => (c as ProjectLeader).CompanyName.Equals(companyName))))
                {
                    // Caption paragraph in the form "<company>的<QuaName>" above that company's
                    // tables.
                    AsposeHelper.InsertTextToDoc(doc, builder, "StyleContent", (items[0] as ProjectLeader).CompanyName + "的" + model.QuaName);
                    builder.Writeln("");
                    CreateTable(doc, builder, items, rowIndexList, "StyleContent", "StyleContent", files);
                    //最后一个单位不需要分页
                    if (!companyNames.Last().Equals((items[0] as ProjectLeader).CompanyName))
                    {
                        builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                        builder.Writeln("");
                        builder.InsertBreak(BreakType.PageBreak);
                    }
                }
            }

            // Registers the appendix entries that InsertAttachedData collected (attachments that
            // are not images or Word files) for this chapter.
            if (files != null)
            {
                //加入附件数据
                AppendixFiles.UpdateListByChapterType(files, model.ChapterType, model.workPath);
            }
            doc.Save(Path.Combine(model.workPath, model.DocFileName));
        }
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // The configuration switch decides between the default resume layout and the layout
            // with an added summary table.
            bool isUseDT = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
            if(!isUseDT)
            {
                SaveDocDefault(doc, eqBidFileIndexItem);
            }
            else{
            // The rest of this branch mirrors SaveDocDefault but builds up to two sections, each
            // present only when its configured title is non-empty.
            Dictionary<string, List<string>> appendixList = new Dictionary<string, List<string>>();
            DocumentBuilder builder = AsposeHelper.GetBuilder(doc);
            // Same empty-list rule as the default path: save, clear the chapter's appendix files
            // and stop.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear(model.ChapterType, model.workPath);
                return;
            }
            // Summary section: heading plus a collect table driven by CollectTitleColumnlist; a
            // missing configuration ends the method without saving.
            if (!string.IsNullOrEmpty(BidQualificationConsts.KeyPersonCollectName))
            {
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", BidQualificationConsts.KeyPersonCollectName);
                if (model.FormInfos.CollectTitleColumnlist == null || model.FormInfos.CollectTitleColumnlist.Count == 0)
                {
                    FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                    LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                    return;
                }

                List<AppendixFiles> files = new List<AppendixFiles>();
                    // The summary table gets its own appendix list, separate from the resume
                    // section's list below.
                    CreateCollectTable(doc, builder, model.Qualifications, "StyleLevel3", "StyleLevel4", files);
            } 
            // Resume section: the same per-company table logic as SaveDocDefault, but headed and
            // captioned with KeyPersonResumeName rather than the chapter name.
            if (!string.IsNullOrEmpty(BidQualificationConsts.KeyPersonResumeName))
            {
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", BidQualificationConsts.KeyPersonResumeName);
                if (model.FormInfos.TitleColumnlist == null || model.FormInfos.TitleColumnlist.Count == 0)
                {
                    FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                    LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                    return;
                }
                // Same distinct, string-sorted row index list as in SaveDocDefault.
                List<string> rowIndexList = model.FormInfos.TitleColumnlist.AsQueryable().Select(c => c.RowIndex).Distinct().ToList();
                rowIndexList.Sort();
                List<AppendixFiles> files = new List<AppendixFiles>();
                //添加主要设计人员简历表格
                List<string> companyNames = new List<string>();
                foreach (var item in model.Qualifications)
                {
                    if (!companyNames.Contains((item as ProjectLeader).CompanyName))
                    {
                        companyNames.Add((item as ProjectLeader).CompanyName);
                    }
                }
                //单位名称只有一个，不落具体的
                if (companyNames.Count == 1)
                {
                    CreateTable(doc, builder, model.Qualifications, rowIndexList, "StyleContent", "StyleContent", files);
                }
                else
                {
                    //多个单位的需主要设计人员的上面加个单位名称落下来
                    foreach (var items in companyNames.Select(companyName => model.Qualifications.FindAll(c => (c as ProjectLeader).CompanyName.Equals(companyName))))
                    {
                        // Company caption in the form "<company>的<KeyPersonResumeName>".
                        AsposeHelper.InsertTextToDoc(doc, builder, "StyleContent", (items[0] as ProjectLeader).CompanyName + "的" + BidQualificationConsts.KeyPersonResumeName);
                        builder.Writeln("");
                        CreateTable(doc, builder, items, rowIndexList, "StyleContent", "StyleContent", files);
                        //最后一个单位不需要分页
                        if (!companyNames.Last().Equals((items[0] as ProjectLeader).CompanyName))
                        {
                            builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                            builder.Writeln("");
                            builder.InsertBreak(BreakType.PageBreak);
                        }
                    }
                }
                // Only the resume section's collected appendix entries are registered here.
                if (files != null)
                {
                    //加入附件数据
                    AppendixFiles.UpdateListByChapterType(files, model.ChapterType, model.workPath);
                }
                
            }
            // Reached whenever neither configuration check returned early, including when both
            // section titles are empty and only the document is saved.
            doc.Save(Path.Combine(model.workPath, model.DocFileName));
        }
        }
        /// <summary>
        /// 生成表格
        /// </summary>
        /// <param name="doc">Doc文档</param>
        /// <param name="db">DocumentBuilder </param>
        /// <param name="projectLeaders">工程负责人集合</param>
        /// <param name="TanleStyleName">Tanle中文样式</param>
        /// <param name="AttStyleName">Tanle中附件样式</param>
        private void CreateTable(Document doc, DocumentBuilder db, List<IStructModel> projectLeaders, List<string> rowIndexList, string TanleStyleName, string AttStyleName, List<AppendixFiles> appendixList)
        {
            //生成主要设计人员表格
            foreach (ProjectLeader item in projectLeaders)
            {
                //添加工程负责人姓名
                AsposeHelper.InsertTextToDoc(doc, db, TanleStyleName, item.LeaderName);
                // Empty paragraph separating the name line from the table that follows.
                db.Writeln("");
                //生成空表格工程负责人表头
                //添加基本信息在空表格
                Table table = db.StartTable();
                // One table row per configured RowIndex. Every row is a 12-column grid (cells
                // 0–11), and the merges below group those cells into title and value areas.
                foreach (string rowIndex in rowIndexList)
                {
                    var row = new Row(doc);
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                    // The columns sharing this RowIndex set the layout: 1, 2 or 3 title/value
                    // pairs. Any other count falls to default and leaves 12 unmerged empty cells.
                    var listTemp = model.FormInfos.TitleColumnlist.FindAll(c => c.RowIndex.Equals(rowIndex));
                    AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                    table.Rows.Add(row);
                    // The same row index gets a different merge layout by pair count. Example for
                    // 2 pairs: title in 0–1, value in 2–5, title in 6–7, value in 8–11.
                    switch (listTemp.Count)
                    {
                        // One pair: title spans cells 0–1 and the value spans the remaining 2–11.
                        case 1:
                             AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                            AsposeHelper.MergeCells(row.Cells[2], row.Cells[11]);

                            var p1 = new Paragraph(doc);
                            p1.ParagraphFormat.Style = doc.Styles[listTemp[0].HeaderStyle];
                            p1.AppendChild(new Run(doc, listTemp[0].TitleText));
                            row.Cells[0].AppendChild(p1);

                            var p2 = new Paragraph(doc);
                            p2.ParagraphFormat.Style = doc.Styles[listTemp[0].CellStyle];
                            // The value is read from the leader through the column's ModelName
                            // using GetValue, then turned into text.
                            p2.AppendChild(new Run(doc, GetValue(listTemp[0].ModelName, item).ToString()));
                            row.Cells[2].AppendChild(p2);
                            break;
                        case 2:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                          AsposeHelper.MergeCells(row.Cells[2], row.Cells[5]);
                            AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);
                            AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);

                            var p3 = new Paragraph(doc);
                            p3.ParagraphFormat.Style = doc.Styles[listTemp[0].HeaderStyle];
                            p3.AppendChild(new Run(doc, listTemp[0].TitleText));
                            row.Cells[0].AppendChild(p3);

                            var p4 = new Paragraph(doc);
                            p4.ParagraphFormat.Style = doc.Styles[listTemp[0].CellStyle];
                            p4.AppendChild(new Run(doc, GetValue(listTemp[0].ModelName, item).ToString()));
                            row.Cells[2].AppendChild(p4);

                            var p5 = new Paragraph(doc);
                            p5.ParagraphFormat.Style = doc.Styles[listTemp[1].HeaderStyle];
                            p5.AppendChild(new Run(doc, listTemp[1].TitleText));
                            row.Cells[6].AppendChild(p5);

                            var p6 = new Paragraph(doc);
                            p6.ParagraphFormat.Style = doc.Styles[listTemp[1].CellStyle];
                            p6.AppendChild(new Run(doc, GetValue(listTemp[1].ModelName, item).ToString()));
                            row.Cells[8].AppendChild(p6);
                            break;
                        // Three pairs: single-cell titles at 0, 4 and 8, each followed by a
                        // three-cell value area (1–3, 5–7, 9–11).
                        case 3:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[0]);
                            AsposeHelper.MergeCells(row.Cells[1], row.Cells[3]);
                            AsposeHelper.MergeCells(row.Cells[4], row.Cells[4]);
                            AsposeHelper.MergeCells(row.Cells[5], row.Cells[7]);
                            AsposeHelper.MergeCells(row.Cells[8], row.Cells[8]);
                            AsposeHelper.MergeCells(row.Cells[9], row.Cells[11]);
                            var p7 = new Paragraph(doc);
                            p7.ParagraphFormat.Style = doc.Styles[listTemp[0].HeaderStyle];
                            p7.AppendChild(new Run(doc, listTemp[0].TitleText));
                            row.Cells[0].AppendChild(p7);

                            var p8 = new Paragraph(doc);
                            p8.ParagraphFormat.Style = doc.Styles[listTemp[0].CellStyle];
                            p8.AppendChild(new Run(doc, GetValue(listTemp[0].ModelName, item).ToString()));
                            row.Cells[1].AppendChild(p8);

                            var p9 = new Paragraph(doc);
                            p9.ParagraphFormat.Style = doc.Styles[listTemp[1].HeaderStyle];
                            p9.AppendChild(new Run(doc, listTemp[1].TitleText));
                            row.Cells[4].AppendChild(p9);

                            var p10 = new Paragraph(doc);
                            p10.ParagraphFormat.Style = doc.Styles[listTemp[1].CellStyle];
                            p10.AppendChild(new Run(doc, GetValue(listTemp[1].ModelName, item).ToString()));
                            row.Cells[5].AppendChild(p10);

                            var p11 = new Paragraph(doc);
                            p11.ParagraphFormat.Style = doc.Styles[listTemp[2].HeaderStyle];
                            p11.AppendChild(new Run(doc, listTemp[2].TitleText));
                            row.Cells[8].AppendChild(p11);

                            var p12 = new Paragraph(doc);
                            p12.ParagraphFormat.Style = doc.Styles[listTemp[2].CellStyle];
                            p12.AppendChild(new Run(doc, GetValue(listTemp[2].ModelName, item).ToString()));
                            row.Cells[9].AppendChild(p12);
                            break;
                        default:
                            break;
                    }
                    // Fixed width equal to pageTotalPoint, centred, with auto-fit off so the
                    // merged grid keeps its proportions.
                    table.AllowAutoFit = false;
                    //设置表格宽度
                    table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
                    table.Alignment = TableAlignment.Center;
                    // Compares by reference against the chapter's last record. For every other
                    // record, a blank "StyleContent" paragraph is written through the builder on
                    // each row iteration.
                    if (item != model.Qualifications.Last())
                    {
                        db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                        db.Writeln();
                    }
                }
                
                //主要简历
                InsertWorkExp(doc, db, table, item, appendixList, AttStyleName);
                //证书列表
                if(BaseHelper.BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsLeaderIncludeCertificateList())
                {
                    InsertCertificates(doc, db, table, item, appendixList, AttStyleName);
                }
                //插入表格完毕
                db.EndTable();
                //加载附件数据
                InsertAttachedData(item, AttStyleName, ref doc, ref db, ref appendixList);
                //插入分页
                if (item != projectLeaders.Last())
                {
                    db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    db.InsertBreak(BreakType.PageBreak);
                }
            }
        }

        /// <summary>
        /// 插入主要简历数据
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="table"></param>
        /// <param name="projectLeader"></param>
        /// <param name="appendixList"></param>
        /// <param name="StyleName"></param>
        private void InsertWorkExp(Document doc, DocumentBuilder db, Table table, ProjectLeader projectLeader, List<AppendixFiles> appendixList, string StyleName)
        {
            // Adds nothing when the person has no work experience, so the table then ends after
            // the basic-information rows.
            if (projectLeader.WorkExperienceList !=null && projectLeader.WorkExperienceList.Count > 0) {
            // The same layout switch as SaveDoc picks both the section title and the column set.
            bool isUseDT = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
            //添加“简历”标题行
            var row = new Row(doc);
            row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
            AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
            table.Rows.Add(row);
            // The section title row merges all 12 cells into one centred cell.
            AsposeHelper.MergeCells(row.Cells[0], row.Cells[11]);
            var cell1 = new Paragraph(doc);
            cell1.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            if(isUseDT)
            {
                cell1.AppendChild(new Run(doc, "个人经历"));
            }
            else{
            cell1.AppendChild(new Run(doc, "主要设计人员简历"));
            }
            row.Cells[0].AppendChild(cell1);
            //插入简历表头
            row = new Row(doc);
            row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
            AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
            table.Rows.Add(row);
            // Cells 0–7 become four two-cell columns in both layouts. The rest of the row is split
            // differently in the two branches below.
            AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
            AsposeHelper.MergeCells(row.Cells[2], row.Cells[3]);
            AsposeHelper.MergeCells(row.Cells[4], row.Cells[5]);
            AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);
            var cell21 = new Paragraph(doc);
            var cell22 = new Paragraph(doc);
            var cell23 = new Paragraph(doc);
            var cell24 = new Paragraph(doc);
            var cell25 = new Paragraph(doc);
            var cell26 = new Paragraph(doc);
            if(isUseDT)
            {
                // Switch-on layout: two more two-cell columns (8–9, 10–11), six in all.
                AsposeHelper.MergeCells(row.Cells[8], row.Cells[9]);
                AsposeHelper.MergeCells(row.Cells[10], row.Cells[11]);
                cell21.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell21.AppendChild(new Run(doc, "投运时间/竣工时间"));
            row.Cells[0].AppendChild(cell21);
            cell22.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell22.AppendChild(new Run(doc, "项目名称"));
            row.Cells[2].AppendChild(cell22);
            cell23.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell23.AppendChild(new Run(doc, "容量（MW）"));
            row.Cells[4].AppendChild(cell23);
            cell24.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell24.AppendChild(new Run(doc, "担任职务"));
            row.Cells[6].AppendChild(cell24);
            cell25.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell25.AppendChild(new Run(doc, "承担的工作（简述）"));
            row.Cells[8].AppendChild(cell25);
            cell26.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell26.AppendChild(new Run(doc, "发包人及联系电话"));
            row.Cells[10].AppendChild(cell26);
            }else{
                // Default layout: the last column spans cells 8–11, giving five columns in all.
                AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                cell21.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell21.AppendChild(new Run(doc, "姓名"));
            row.Cells[0].AppendChild(cell21);
            cell22.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell22.AppendChild(new Run(doc, "年龄"));
            row.Cells[2].AppendChild(cell22);
            cell23.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell23.AppendChild(new Run(doc, "毕业学校及专业"));
            row.Cells[4].AppendChild(cell23);
            cell24.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell24.AppendChild(new Run(doc, "担任职务"));
            row.Cells[6].AppendChild(cell24);
            cell25.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell25.AppendChild(new Run(doc, "参加的类似项目"));
            row.Cells[8].AppendChild(cell25);
            }

            
            //插入简历列表
            foreach (WelritecEqWorkExperienceList item in projectLeader.WorkExperienceList)
            {
                // One data row per experience entry, using the shorter data-row height and the
                // same merges as the header row.
                row = new Row(doc);
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                table.Rows.Add(row);
                AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                AsposeHelper.MergeCells(row.Cells[2], row.Cells[3]);
                AsposeHelper.MergeCells(row.Cells[4], row.Cells[5]);
                AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);
                
                if(isUseDT)
                {
                    AsposeHelper.MergeCells(row.Cells[8], row.Cells[9]);
                 AsposeHelper.MergeCells(row.Cells[10], row.Cells[11]);
                cell21=new Paragraph(doc);
                cell21.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                // In this layout, null fields are written as empty text through the ?? operator.
                cell21.AppendChild(new Run(doc, item.Time??""));
                row.Cells[0].AppendChild(cell21);

                cell22 = new Paragraph(doc);
                cell22.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell22.AppendChild(new Run(doc, item.ProjectName??""));
                row.Cells[2].AppendChild(cell22);

                cell23=new Paragraph(doc);
                cell23.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell23.AppendChild(new Run(doc, item.Capacity??""));
                row.Cells[4].AppendChild(cell23);

                cell24 = new Paragraph(doc);
                cell24.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell24.AppendChild(new Run(doc, item.JobTitle??""));
                row.Cells[6].AppendChild(cell24);

                cell25 = new Paragraph(doc);
                cell25.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell25.AppendChild(new Run(doc, item.BearWork??""));
                row.Cells[8].AppendChild(cell25);

                cell26 = new Paragraph(doc);
                cell26.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                cell26.AppendChild(new Run(doc, item.ContractInfo??""));
                row.Cells[10].AppendChild(cell26);
                }else{
                  AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);  
                  // The default layout repeats the person's name, age and school on every
                  // experience row. Only the job title and project vary per entry.
                  cell21 = new Paragraph(doc);
                cell21.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell21.AppendChild(new Run(doc, projectLeader.LeaderName));
                row.Cells[0].AppendChild(cell21);

                cell22 = new Paragraph(doc);
                cell22.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell22.AppendChild(new Run(doc, projectLeader.Age));
                row.Cells[2].AppendChild(cell22);

                cell23 = new Paragraph(doc);
                cell23.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                // School and major are joined with no separator, for example "XUniversity" +
                // "Civil" gives "XUniversityCivil".
                cell23.AppendChild(new Run(doc, projectLeader.GraduateSchool + projectLeader.GraduateMajor));
                row.Cells[4].AppendChild(cell23);

                cell24 = new Paragraph(doc);
                cell24.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell24.AppendChild(new Run(doc, item.JobTitle));
                row.Cells[6].AppendChild(cell24);

                cell25 = new Paragraph(doc);
                cell25.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell25.AppendChild(new Run(doc, item.ProjectName));
                row.Cells[8].AppendChild(cell25);
                }
                
            }
            }
        }
        /// <summary>
        /// 插入证书表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="table"></param>
        /// <param name="projectLeader"></param>
        /// <param name="appendixList"></param>
        private void InsertCertificates(Document doc, DocumentBuilder db, Table table, ProjectLeader projectLeader, List<AppendixFiles> appendixList, string StyleName)
        {
            // Adds nothing when the person has no certificate entries.
            if(projectLeader.ProjectLeaderList != null && projectLeader.ProjectLeaderList.Count > 0 ) {
                bool isUseDT = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseDTProjectLeader();
            //添加“证书列表”行
            var row = new Row(doc);
            row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
            AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
            table.Rows.Add(row);
            // Title row spanning all 12 cells; its text depends on the same layout switch.
            AsposeHelper.MergeCells(row.Cells[0], row.Cells[11]);
            var cell1 = new Paragraph(doc);
            cell1.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            if(isUseDT)
            {
                cell1.AppendChild(new Run(doc, "证书列表"));
            }
            else{
            cell1.AppendChild(new Run(doc, "主要设计人员证书列表"));
            }
            row.Cells[0].AppendChild(cell1);

            //插入证书表头
            row = new Row(doc);
            row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
            AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
            table.Rows.Add(row);
            // Three equal four-cell columns: number (0–3), name (4–7) and level (8–11). Data rows
            // below use the same split.
            AsposeHelper.MergeCells(row.Cells[0], row.Cells[3]);
            AsposeHelper.MergeCells(row.Cells[4], row.Cells[7]);
            AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);

            var cell2 = new Paragraph(doc);
            cell2.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell2.AppendChild(new Run(doc, "证书编号"));
            row.Cells[0].AppendChild(cell2);
            var cell3 = new Paragraph(doc);
            cell3.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell3.AppendChild(new Run(doc, "证书名称"));
            row.Cells[4].AppendChild(cell3);
            var cell4 = new Paragraph(doc);
            cell4.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
            cell4.AppendChild(new Run(doc, "证书等级"));
            row.Cells[8].AppendChild(cell4);
            
            //插入证书列表
            foreach (TEqProjectLeaderList item in projectLeader.ProjectLeaderList)
            {
                // One data row per certificate entry.
                row = new Row(doc);
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                table.Rows.Add(row);
                AsposeHelper.MergeCells(row.Cells[0], row.Cells[3]);
                AsposeHelper.MergeCells(row.Cells[4], row.Cells[7]);
                AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                cell2 = new Paragraph(doc);
                cell2.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell2.AppendChild(new Run(doc, item.CertificateNo));
                row.Cells[0].AppendChild(cell2);

                cell3 = new Paragraph(doc);
                cell3.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell3.AppendChild(new Run(doc, item.CertificateName));
                row.Cells[4].AppendChild(cell3);

                cell4 = new Paragraph(doc);
                cell4.ParagraphFormat.Style = doc.Styles["styleCellTextCenter"];
                cell4.AppendChild(new Run(doc, item.CertificateLevel));
                row.Cells[8].AppendChild(cell4);
            }
            }
        }
        
        /// <summary>
        /// 插入附件数据
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="projectLeader"></param>
        /// <param name="appendixList"></param>
        /// <param name="StyleName"></param>
        private void InsertAttachedData(ProjectLeader projectLeader, string StyleName, ref Document doc, ref DocumentBuilder db, ref List<AppendixFiles> appendixList)
        {
            // Any exception while appending attachments is logged and swallowed, so one bad file
            // does not stop document generation.
            try
            {
                Dictionary<string, List<string>> _appendixList = new Dictionary<string, List<string>>();
                
                // Key for the personal attachment group, in the form "<name>附件列表-<Id>".
                var str = projectLeader.LeaderName + "附件列表-" + projectLeader.Id;
                List<string> files = new List<string>();
                List<TEQAttachment> firstBook = new List<TEQAttachment>();
                // A null scan list is treated as empty, and entries without a DownloadUrl are
                // skipped.
                foreach (TEQAttachment item in projectLeader.ScanCertificateList ?? Enumerable.Empty<TEQAttachment>())
                {
                    if (string.IsNullOrEmpty(item.DownloadUrl)) continue;
                    // The extension is lower-cased before comparison, so "X.JPG" counts as ".jpg".
                    // Images (jpg, jpeg, gif, png, bmp) and Word files (doc, docx) are embedded
                    // inline; any other type, for example ".pdf", goes to firstBook.
                    if (Path.GetExtension(item.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(item.DownloadUrl).ToLower() == ".gif"
                        || Path.GetExtension(item.DownloadUrl).ToLower() == ".png"
                        || Path.GetExtension(item.DownloadUrl).ToLower() == ".bmp"
                        || Path.GetExtension(item.DownloadUrl).ToLower() == ".docx"
                        || Path.GetExtension(item.DownloadUrl).ToLower() == ".doc"
                        || Path.GetExtension(item.DownloadUrl).ToLower() == ".jpeg")
                    {
                        // Each embeddable entry is stored as
                        // "<workPath>\<DownloadUrl>*<FileName>", joined by an asterisk, and passed
                        // in that form to AppendDocOrPicture.
                        files.Add(Path.Combine(model.workPath, item.DownloadUrl) + "*" + item.FileName);
                    }
                    else
                    {
                        firstBook.Add(item);
                    }
                }
                _appendixList.Add(str, files);
                // Writes the personal group into the document at the builder position. The list
                // and dictionary are then cleared so they can be reused for the certificate group.
                AsposeHelper.AppendDocOrPicture(doc, db, _appendixList, true, StyleName, true, 2);
                _appendixList.Clear();
                files.Clear();
                // Second group: scans attached to each certificate entry, keyed
                // "<name>证书附件列表-<Id>" and sorted with the same extension rule.
                str = projectLeader.LeaderName + "证书附件列表-" + projectLeader.Id;
                if (projectLeader.ProjectLeaderList != null)
                {
                    foreach (TEqProjectLeaderList items in projectLeader .ProjectLeaderList)
                    {
                        if (items.ScanCertificate != null)
                        {
                            foreach (TEQAttachment item in items.ScanCertificate)
                            {
                                if (string.IsNullOrEmpty(item.DownloadUrl)) continue;
                                if (Path.GetExtension(item.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(item.DownloadUrl).ToLower() == ".gif"
                                       || Path.GetExtension(item.DownloadUrl).ToLower() == ".png"
                                       || Path.GetExtension(item.DownloadUrl).ToLower() == ".bmp"
                                       || Path.GetExtension(item.DownloadUrl).ToLower() == ".docx"
                                       || Path.GetExtension(item.DownloadUrl).ToLower() == ".doc"
                                       || Path.GetExtension(item.DownloadUrl).ToLower() == ".jpeg")
                                {
                                    files.Add(Path.Combine(model.workPath, item.DownloadUrl) + "*" + item.FileName);
                                }
                                else
                                {
                                    firstBook.Add(item);
                                }
                            }
                        }
                    }
                }
                _appendixList.Add(str, files);
                // Appends the certificate-scan group the same way as the personal group.
                AsposeHelper.AppendDocOrPicture(doc, db, _appendixList, true, StyleName, true, 2);
                _appendixList.Clear();
                files.Clear();

                //针对pdf文件，添加到附录的数据里
                foreach (TEQAttachment item in firstBook)
                {
                    AppendixFiles appendix = new AppendixFiles();
                    appendix.FileName = item.FileName;
                    appendix.FilePath = item.DownloadUrl;
                   appendix.ChapterType = model.ChapterType;
                    appendix.Id = Guid.NewGuid().ToString("N");
                    appendixList.Add(appendix);
                    AsposeHelper.InsertTextToDoc(doc, db, StyleName, "详见附录： " + item.FileName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("资质结构化合成异常", ex);
            }
        }
    
        /// <summary>
        /// Builds the summary table: header rows laid out from CollectTitleColumnlist, then one row
        /// block per person with one row per certificate, and person-level columns merged down the
        /// block.
        /// </summary>
        private void CreateCollectTable(Document doc, DocumentBuilder db, List<IStructModel> projectLeaders,string TanleStyleName, string AttStyleName, List<AppendixFiles> appendixList)
        {
            // The largest MergeRowCount sets the number of header rows, and the largest ColIndex
            // sets the column count. Example: a title spanning 2 rows and ColIndex values up to 5
            // give 2 header rows of 6 cells each.
            int maxRow=model.FormInfos.CollectTitleColumnlist.Max(o=>o.MergeRowCount);
            int maxCol=model.FormInfos.CollectTitleColumnlist.Max(o=>o.ColIndex);
        
            Table table = db.StartTable();
            //添加表头
            for(int i=0;i<maxRow;i++)
            {
                // Header titles are placed by their RowIndex and ColIndex, with RowIndex compared
                // as a number here, unlike the string-sorted RowIndex used in CreateTable.
                var list = model.FormInfos.CollectTitleColumnlist.FindAll(o=>o.RowIndex==i);
                var row = new Aspose.Words.Tables.Row(doc);
                // Header and data rows span a fixed 185 mm width, not pageTotalPoint.
                AsposeHelper.InsertEmptyCellToRow(doc, row, ConvertUtil.MillimeterToPoint(185), maxCol+1);
                 row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                  table.Rows.Add(row);
                foreach (var temp in list)
                {
                    Paragraph cell1 = new Paragraph(doc);
                    cell1.ParagraphFormat.Style = doc.Styles[temp.HeaderStyle];
                  cell1.AppendChild(new Run(doc, temp.TitleText));
                  row.Cells[temp.ColIndex].AppendChild(cell1);
                }

            }

            // Applies the configured spans in descending RowIndex order.
            var dataList = from o in model.FormInfos.CollectTitleColumnlist
                           orderby o.RowIndex descending
                           select o;
            foreach (var item in dataList)
            {
                if(item.MergeColCount>1)
                {
                    // Horizontal span: ColIndex 2 with MergeColCount 3 merges cells 2 through 4 of
                    // that row.
                    AsposeHelper.MergeCells(table.Rows[item.RowIndex].Cells[item.ColIndex],table.Rows[item.RowIndex].Cells[item.ColIndex+item.MergeColCount-1]);          
                }
                if(item.MergeRowCount>1)
                {
                     // Vertical span: RowIndex 0 with MergeRowCount 2 merges the cell at that
                     // ColIndex in rows 0 and 1.
                     AsposeHelper.MergeCells(table.Rows[item.RowIndex].Cells[item.ColIndex],table.Rows[item.RowIndex+item.MergeRowCount-1].Cells[item.ColIndex]);

                }
            }
            

            //添加数据
            int iStart=0;
            int iEnd=0;
            foreach(ProjectLeader projectLeader in projectLeaders)
            {
           // iStart is the index of the first row this person's block will use, which equals the
           // current row count. After 2 header rows, the first person starts at row 2.
           iStart=table.Rows.Count>0?table.Rows.Count:0;
                if(projectLeader.ProjectLeaderList!=null && projectLeader.ProjectLeaderList.Count>0)
                {  //证书数据
                    // Certificate-level columns are marked by the "TEqProjectLeaderList." prefix
                    // in ModelName. The prefix is stripped before GetValue reads the certificate
                    // entry, so "TEqProjectLeaderList.CertificateNo" reads CertificateNo.
                    List<LTitleColumn> titleListTemp=model.FormInfos.CollectTitleColumnlist.FindAll(o=>o.ModelName.Contains("TEqProjectLeaderList."));
                        foreach (var item in projectLeader.ProjectLeaderList)
                        {
                           var row = new Aspose.Words.Tables.Row(doc);
                AsposeHelper.InsertEmptyCellToRow(doc, row, ConvertUtil.MillimeterToPoint(185), maxCol+1);
                  table.Rows.Add(row);
                  foreach (var temp in titleListTemp)
                  {
                      if(!string.IsNullOrEmpty(temp.ModelName))
                                {
                                    var p1 = new Paragraph(doc);
                            p1.ParagraphFormat.Style = doc.Styles[temp.CellStyle];
                            p1.AppendChild(new Run(doc, GetValue(temp.ModelName.Replace("TEqProjectLeaderList.",""), item).ToString()));
                            row.Cells[temp.ColIndex].AppendChild(p1);
                                }
                  }
                        }
                }
                else
                {
                      // A person without certificates still gets one empty row, so the
                      // person-level values below have a row to land in.
                      var row = new Aspose.Words.Tables.Row(doc);
                AsposeHelper.InsertEmptyCellToRow(doc, row, ConvertUtil.MillimeterToPoint(185), maxCol+1);
                  table.Rows.Add(row);
                }

                // iEnd is the last row of the block. For three certificates starting at row 2, the
                // rows are 2–4 and iEnd is 4; with none, iEnd equals iStart.
                iEnd=table.Rows.Count>0?table.Rows.Count-1:0;

                //人员本身的数据
                foreach (var temp in model.FormInfos.CollectTitleColumnlist)
                {
                    // Person-level columns (non-empty ModelName without the certificate prefix)
                    // are written only into the block's first row.
                    if(!string.IsNullOrEmpty(temp.ModelName) && !temp.ModelName.Contains("TEqProjectLeaderList."))
                    {
                        var p1 = new Paragraph(doc);
                            p1.ParagraphFormat.Style = doc.Styles[temp.CellStyle];
                            p1.AppendChild(new Run(doc, GetValue(temp.ModelName, projectLeader).ToString()));
                            table.Rows[iStart].Cells[temp.ColIndex].AppendChild(p1);
                    }
                  
                }
                //行数大于1的合并
                if (iEnd > iStart)
                {
                    foreach (var temp in model.FormInfos.CollectTitleColumnlist)
                    {
                        if (!string.IsNullOrEmpty(temp.ModelName) && !temp.ModelName.Contains("TEqProjectLeaderList."))
                        {
                            AsposeHelper.MergeCells(table.Rows[iStart].Cells[temp.ColIndex], table.Rows[iEnd].Cells[temp.ColIndex]);
                        }
                    }
                }
            }
            db.EndTable();
            // When no resume section is configured, attachments are appended after the summary
            // table. Otherwise the resume section's CreateTable appends them, and a pointer line
            // to that section is written here.
            if (string.IsNullOrEmpty(BidQualificationConsts.KeyPersonResumeName))
            {
                foreach (ProjectLeader projectLeader in projectLeaders)
                {
                    InsertAttachedData(projectLeader, AttStyleName, ref doc, ref db, ref appendixList);
                }
            }
            else
            {
                db.Writeln("相关附件详见" + BidQualificationConsts.KeyPersonResumeName);
                db.Writeln("");
            }
        }
        /// <summary>
        /// Supplies a blank ProjectLeader as this chapter's record type.
        /// </summary>
        protected override IStructModel GetType()
        {
            return new ProjectLeader();
        }

        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref WELRITEC.BaseModel.PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // Reads from "<library save path>\<FilePath>\<FilePath>.xml". For example, FilePath
            // "X" resolves to "<root>\X\X.xml".
            var path = System.IO.Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            // Passes search text, paging and template type to the project-leader data source, then
            // converts the resulting ProjectLeader list to T; pageInfo is passed on by ref.
            return WELRITEC.QualificationModels.BidFileModel.CommonHelper.TypeChangeForT1ToT2<T,ProjectLeader>( WELRITEC.BidLibrary.OperationData.quaDataProjectLeader.GetDataList(model.ChapterType, path, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword,model.TemplateType));
        }
    }
}
