using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using Comm.Library.AsposeHelper.Model;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationAutoReference.Common;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.Res;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LinQManage.Models;
using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using WELRITEC.BaseLibrary;
namespace WELRITEC.BidQualificationService.View
{
    #region 对象/功能页面

    /// <summary>
    /// 业绩业务类
    /// </summary>
    public class EQ_PerformanceBLL : BLLBase
    {
        #region 变量

        /// <summary>
        /// 当前数据模型指针
        /// </summary>
        protected PerformanceModelBase model;
        // 当前段落嵌套级别
        private int currLevelIndex = -1;
        // 正文容器
        private int statusLevelIndex = -1;
        // 业主名称
        private int companyLevelIndex = -1;
        // 项目名称
        private int projectLevelIndex = -1;
        /// <summary>
        /// Project-heading level that CreateTableToPDF is given when a group has only one supplier:
        /// projectLevelIndex, or companyLevelIndex whenever that level exists. As with the level
        /// fields above, -1 means the level was not built and any other value indexes docStyles.
        /// </summary>
        private int projectLevelIndexTmp = -1;
        // 段落样式列表
        private List<SerailStyle> docStyles = null;
        /// <summary>
        /// 当前级别段落样式
        /// </summary>
        private SerailStyle serailStyle = null;
        #endregion

        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="t"></param>
        public EQ_PerformanceBLL(PerformanceModelBase t)
            : base(t)
        {
            // The same object also goes to the base constructor; keeping it here with its
            // PerformanceModelBase type gives every method below direct access to PerformanceList,
            // FormInfos, workPath and the output file names.
            model = t;
        }
        #endregion

        #region 属性

        /// <summary>
        /// 获取真实主容器
        /// </summary>
        public override Control RealContainer
        {
            // ModifyStructData casts the first child of this container to an ObjectListView, so
            // editing works only when the list view is that first child.
            get { return SpecialCardContainer; }
        }

        #endregion
        #region  方法

        #region 保存文档、页签
        /// <summary>
        /// 保存文档
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="eqBidFileIndexItem"></param>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            //WARN：是否有货物清单，两种方式保存，分别实现代码
            if (model.IsHaveGoodsList)
            {
                #region 带货物清单的处理代码

                // Goods-list mode writes only Word output: a summary table that can carry goods
                // detail rows, followed by one field grid per record. It never takes the PDF merge
                // path.
                SaveDocWithGoodsList(doc, eqBidFileIndexItem);
                #endregion
            }
            else
            {
                #region 无货物清单的处理代码
                // Without goods lists the output is either Word or a merged PDF, chosen inside
                // from the attachment file extensions.
                SaveDocWithoutGoodsList(doc, eqBidFileIndexItem);

                #endregion
            }
        }
        /// <summary>
        /// 保存文档（有货物清单）
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="eqBidFileIndexItem">业绩索引项</param>
        private void SaveDocWithGoodsList(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            ///文档处理工具生成器
            var db = AsposeHelper.GetBuilder(doc);
            //否有业绩
            if (model.PerformanceList == null || model.PerformanceList.Count == 0)
            {
                // With no records the document is saved as received to workPath plus DocFileName,
                // with nothing added to it.
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                ///文件中移除之前附加附件
                AppendixFiles.Clear("EQ_Achievements", model.workPath);
            }
            else
            {
                ///报表表头行的样式列表
                List<UCellStyle> headerStyleList = new List<UCellStyle>();
                ///报表数据行的样式列表
                List<UCellStyle> cellStyleList = new List<UCellStyle>();
                ///报表表头行文本列表
                List<string> headerList = new List<string>();
                ///报表列表数据
                var gridInfoList = model.FormInfos.TitleColumnlist.FindAll(c => c.IsShowOnGrid);
                ///循环列表数据，并添加至报表列表中
                foreach (var column in gridInfoList)
                {
                    headerList.Add(column.TitleText);
                    // Both style lists get one entry per visible column, with the width taken as a
                    // share of pageTotalPoint. For example, a CellWidthPercent of "25" on a
                    // 400-point page gives 100 points. double.Parse throws if the percentage text
                    // is not a number, so that config value must be numeric.
                    headerStyleList.Add(new UCellStyle { CellWidth = pageTotalPoint * double.Parse(column.CellWidthPercent) / 100, CellStyle = "StyletTitleCenter" });
                    cellStyleList.Add(new UCellStyle { CellWidth = pageTotalPoint * double.Parse(column.CellWidthPercent) / 100, CellStyle = "styleCellTextLeft" });

                }

                //合计报表头样式
                UCellStyle detailHeaderStyle = new UCellStyle { CellStyle = "StyletTitleCenter", CellWidth = 80 };
                //合计报表数据行样式
                UCellStyle detailCellStyle = new UCellStyle { CellStyle = "styleCellTextLeft", CellWidth = 390 };
                // When status groups are configured, the Key of each entry selects records by
                // Status and its Value becomes the section title.
                if (model.PerformanceStatusAndName?.Count > 0)
                {
                    foreach (var item in model.PerformanceStatusAndName)
                    {
                        // A record is taken when Key.Contains(its Status) is true. A record can
                        // therefore land in more than one group if several keys match its status,
                        // and in none if no key does.
                        var performances = model.PerformanceList.FindAll(o => item.Key.Contains(o.Status));
                        if (performances?.Count > 0)
                        {
                            // Only groups with at least one record produce a section, and a blank
                            // paragraph follows each one to separate it from the next.
                            StartSaveDocWithGoodsList(doc, db, headerStyleList, cellStyleList, headerList, gridInfoList, detailHeaderStyle, detailCellStyle, eqBidFileIndexItem, performances, item.Value);
                            db.Writeln("");
                        }
                    }
                }
                else
                {
                    // With no grouping configured, all records form a single section titled by the
                    // index item's Name, because chapterName stays null.
                    StartSaveDocWithGoodsList(doc, db, headerStyleList, cellStyleList, headerList, gridInfoList, detailHeaderStyle, detailCellStyle, eqBidFileIndexItem, model.PerformanceList);
                }
                // Saved once, after every section has been written, to the same path that the
                // empty case uses.
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
            }
        }
        /// <summary>
        /// Writes one section: a level-1 heading, then a summary table with one row per record and
        /// optional goods detail, then a field grid and attachments for every record. The grids are
        /// grouped by party when more than one party is present. Attachments that are neither
        /// images nor Word files are collected along the way and registered under the chapter at
        /// the end.
        /// </summary>
        private void StartSaveDocWithGoodsList(Document doc, DocumentBuilder db, List<UCellStyle> headerStyleList, List<UCellStyle> cellStyleList, List<string> headerList, List<TitleColumn> gridInfoList,
            UCellStyle detailHeaderStyle, UCellStyle detailCellStyle, BidFileIndexItem eqBidFileIndexItem, List<Performance> performances, string chapterName = null)
        {
            // The heading uses the group title when one is given, otherwise the index item's Name.
            AsposeHelper.InsertTextToDoc(doc, db, WordStyles.StyleLevel1WithoutLevel.ToString(), chapterName ?? eqBidFileIndexItem.Name);
            //列表表格列，每张表格都一样，但是详细的表格就不一样了
            #region 列表表格列，每张表格都一样，但是详细的表格就不一样了

            //列的值
            var tableRows = new List<TableWithDetailData>();
            //循环业绩数据，并生成数据列表
            foreach (Performance item in performances)
            {
                // One TableWithDetailData is built per record, in the order of performances.
                TableWithDetailData data = new TableWithDetailData();
                // Cells follow gridInfoList order, the same order used for headerList and both
                // style lists, so header, width and value line up by position.
                data.MainRowData = gridInfoList.Select(column => GetValue(column.ModelName, item).ToString())
                    .ToList();

                List<DetailDataModel> detailDataModelList = new List<DetailDataModel>();
                // Detail rows come only from PerformanceDetails entries. A record with no details
                // gets ListDetails = null and shows as a plain row.
                if (item.DetailsList != null && item.DetailsList.Details != null && item.DetailsList.Details.Count > 0)
                {
                    foreach (PerformanceDetails detail in item.DetailsList.Details)
                    {
                        DetailDataModel detailDataModel = new DetailDataModel();
                        detailDataModel.DetailText = detail.Memo;
                        if (detail.Detaillist != null)
                        {
                            // Each goods line is numbered from 1. For example, entries (Pump, 2,
                            // set) and (Valve, 5, pcs) give "1、Pump    2set" and "2、Valve
                            // 5pcs", with quantity and unit joined without a space.
                            var list = detail.Detaillist.Select((t, i) => string.Format("{0}、{1}    {2}{3}",
                                                                                        (i + 1).ToString(),
                                                                                        t.GoodsName,
                                                                                        t.GoodsQuantity,
                                                                                        t.GoodsUnit))
                                                          .ToList();
                            detailDataModel.DetailData = list;
                        }
                        // A detail is kept only if it produced at least one goods line, so a
                        // detail with a Memo but a null Detaillist is dropped.
                        if (detailDataModel.DetailData != null)
                        {
                            if (detailDataModel.DetailData.Count > 0)
                            {
                                detailDataModelList.Add(detailDataModel);
                            }
                        }
                    }
                    // Set to null rather than an empty list when every detail was dropped.
                    data.ListDetails = detailDataModelList.Count > 0 ? detailDataModelList : null;
                }
                else
                {
                    data.ListDetails = null;
                }
                tableRows.Add(data);
            }
            // Column widths come from the config percentages, while the detail header and text
            // cells use the fixed 80 and 390 point widths set by the caller.
            AsposeHelper.InsertTableToDoc(doc, db, headerStyleList, cellStyleList, detailHeaderStyle, detailCellStyle, headerList, tableRows);

            #endregion
            //标的物匹配字段
            var rowIndexList = model.FormInfos.TitleColumnlist.Select(c => c.RowIndex).Distinct().ToList();
            // RowIndex values are strings, so this is a string sort in which "10" comes before
            // "2". Each distinct value becomes one row of the per-record field grid, in this
            // order.
            rowIndexList.Sort();

            var partenerList = new List<string>();
            // For the 'EQ_Achievements' chapter, records are grouped by Partner; for any other
            // chapter they are grouped by SupplierName. The list keeps first-seen order.
            if (model.ChapterType.Equals("EQ_Achievements"))
            {
                foreach (Performance item in performances)
                {
                    if (!partenerList.Contains(item.Partner))
                    {
                        partenerList.Add(item.Partner);
                    }
                }

            }
            else
            {
                foreach (Performance item in performances)
                {
                    if (!partenerList.Contains(item.SupplierName))
                    {
                        partenerList.Add(item.SupplierName);
                    }
                }
            }
            List<AppendixFiles> appendixList = new List<AppendixFiles>();
            Dictionary<string, List<string>> attList = new Dictionary<string, List<string>>();
            //筛选出只有一个登记人的业绩，则不需要担心标的物重名问题
            if (partenerList.Count == 1)
            {
                // With exactly one party, the grids follow directly without a per-party heading.
                CreateTable(doc, db, performances, rowIndexList, WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList);
            }
            else
            {
                //提示文档签署人数不为1，请检查，并重新按人分配
                if (model.ChapterType.Equals("EQ_Achievements"))
                {
                    // One group is built per party, in first-seen order. Each group is non-empty
                    // because its name was taken from these same records, so item[0] below always
                    // exists.
                    foreach (var item in partenerList.Select(
                        companyName => performances.FindAll(
                            c => c.Partner.Equals(companyName))))
                    {
                        // The party heading reads '<party>的<title>', where the title is the group
                        // title or, when that is absent, model.QuaName.
                        AsposeHelper.InsertTextToDoc(doc, db, WordStyles.StyleContent.ToString(), item[0].Partner+ "的" + (chapterName ?? model.QuaName));
                        db.Writeln("");
                        CreateTable(doc, db, item, rowIndexList, WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList);
                    }
                }
                else
                {
                    foreach (var item in partenerList.Select(
                         companyName => performances.FindAll(
                             c => c.SupplierName.Equals(companyName))))
                    {
                        AsposeHelper.InsertTextToDoc(doc, db, WordStyles.StyleContent.ToString(), item[0].SupplierName + "的" + (chapterName ?? model.QuaName));
                        db.Writeln("");
                        CreateTable(doc, db, item, rowIndexList, WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList);
                        // Supplier groups are separated by a page break, which is skipped after
                        // the last supplier. The Partner branch above adds no break between
                        // groups.
                        if (!partenerList.Last().Equals(item[0].SupplierName))
                        {
                            // The builder style is reset to body text first, so the break
                            // paragraph does not keep the style of the last grid or attachment.
                            db.ParagraphFormat.Style = doc.Styles[WordStyles.StyleContent.ToString()];
                            db.InsertBreak(BreakType.PageBreak);
                        }
                    }
                }

            }
            // Registers under 'EQ_Achievements' every attachment that InsertAttContent collected
            // in this section.
            AppendixFiles.UpdateListByChapterType(appendixList, "EQ_Achievements", model.workPath);
        }

        /// <summary>
        /// 保存文档（无货物清单）
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="eqBidFileIndexItem">业绩索引项</param>
        private void SaveDocWithoutGoodsList(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            ///文档处理工具生成器
            var db = AsposeHelper.GetBuilder(doc);
            string tmpUrl = null;
            //否有业绩
            if (model.PerformanceList == null || model.PerformanceList.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                ///文件中移除之前附加附件
                AppendixFiles.Clear("EQ_Achievements", model.workPath);
            }
            else
            {
                // Decides the output format. It is true when any record has an attachment whose
                // FileName ends in .pdf, ignoring case. A record with a null ScanCertificateList
                // counts as having none, because the null-conditional result is compared with
                // true.
                bool IsHasPdfAtt = model.PerformanceList.Any(finance =>
                        finance.ScanCertificateList?.Any(attachment =>
                            string.Equals(Path.GetExtension(attachment.FileName),
                             ".pdf", StringComparison.OrdinalIgnoreCase)) == true);
                ///层级样式列表，初始化
                docStyles = new List<SerailStyle>();
                ///模板段落样式用
                var dic = new Dictionary<string, int>();
                ///当前级别索引初始化
                currLevelIndex = -1;
                //添加内容行的样式
                SerailStyleList?.ForEach(o => docStyles.Add(o));
                // Points at the deepest level inherited from SerailStyleList. The indexing below
                // needs that list to supply at least one style.
                currLevelIndex = docStyles.Count - 1;
                // The PDF path rebuilds the document from scratch. The heading levels it needs are
                // appended after the inherited ones, and their starting numbers are collected in
                // dic.
                if (IsHasPdfAtt)
                {
                    //招标书存在pdf附件重新生成文档并重置变量
                    //构造主级别嵌套样式，主级别+1级
                    if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsGenerateSerial())
                    {
                        //全局嵌套级别重置为-1
                        statusLevelIndex = -1;
                        //行业
                        companyLevelIndex = -1;
                        //项目名称
                        projectLevelIndex = -1;
                        // The status level sits one below the deepest inherited level. If that
                        // level has Deep 2, this adds StyleLevel3 with Serail 1.
                        docStyles.Add(new SerailStyle
                        {
                            Serail = 1,
                            Deep = docStyles[currLevelIndex].Deep + 1,
                            StyleName = string.Format("StyleLevel{0}", docStyles[currLevelIndex].Deep + 1)
                        });
                        //全局正文容器索引
                        statusLevelIndex = docStyles.Count - 1;

                        //构造主级别嵌套样式，行业级别+1级
                        var companyCount = model.PerformanceList.Select(p => p.SupplierName.Value).Distinct().ToList();
                        // A supplier level is added only when the whole PerformanceList has more
                        // than one distinct SupplierName. Otherwise companyLevelIndex stays -1 and
                        // projects sit directly under the status level.
                        if (companyCount.Count > 1)
                        {
                            docStyles.Add(new SerailStyle
                            {
                                Serail = 1,
                                Deep = docStyles[statusLevelIndex].Deep + 1,
                                StyleName = string.Format("StyleLevel{0}", docStyles[statusLevelIndex].Deep + 1)
                            });
                            companyLevelIndex = docStyles.Count - 1;
                        }

                        //项目名称是最后一级

                        //构造主级别嵌套样式，公司行业级别+1级
                        if (companyLevelIndex > -1)
                        {
                            // The project level is one below the supplier level when that level
                            // exists. With inherited Deep 2 and two suppliers, the three added
                            // levels are StyleLevel3, StyleLevel4 and StyleLevel5.
                            docStyles.Add(new SerailStyle
                            {
                                Serail = 1,
                                Deep = docStyles[companyLevelIndex].Deep + 1,
                                StyleName = string.Format("StyleLevel{0}", docStyles[companyLevelIndex].Deep + 1)
                            });
                        }
                        else
                        {
                            // With a single supplier, the project level is one below status, for
                            // example StyleLevel4 when status is StyleLevel3.
                            docStyles.Add(new SerailStyle
                            {
                                Serail = 1,
                                Deep = docStyles[statusLevelIndex].Deep + 1,
                                StyleName = string.Format("StyleLevel{0}", docStyles[statusLevelIndex].Deep + 1)
                            });
                        }
                        // dic maps each style name to its Serail, which the PDF methods then use
                        // as that level's running number. Dictionary.Add throws if two styles
                        // share a name.
                        projectLevelIndex = docStyles.Count - 1;

                        //赋值全局级别段落样式索引
                        docStyles.ForEach(o => dic.Add(o.StyleName, o.Serail));
                    }

                    // The local doc and builder are replaced by a fresh document built with dic.
                    // Everything below on the PDF path writes into it, not into the document that
                    // was passed in.
                    doc = AsposeHelper.CreateDocument(out tmpUrl, WaringFunc, dic, BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsGenerateSerial());
                    db = AsposeHelper.GetBuilder(doc);
                }
                else
                {
                    
                    // The Word path needs only the deepest inherited style. GenerateDoc and
                    // StartSaveDocWithoutGoodsList derive their heading levels from its Deep.
                    serailStyle = SerailStyleList.Last();
                }
                //判断附件是否存在分栏符
                foreach (var finance in model.PerformanceList)
                {
                    // Every attachment of every record is checked before any content is written,
                    // on both the PDF path and the Word path.
                    foreach (var attachment in finance.ScanCertificateList)
                    {
                        // Only attachments whose FileName ends in .docx are opened, and each is
                        // loaded from workPath plus DownloadUrl.
                        if (string.Equals(Path.GetExtension(attachment.FileName), ".docx", StringComparison.OrdinalIgnoreCase) && WordHasColumnBreak(Path.Combine(model.workPath, attachment.DownloadUrl)))
                        {
                            // Throwing here stops the save before any record content is written or
                            // saved.
                            throw new Exception("附件word文件中存在分栏符，请删除或将word文档另存为pdf后继续！");
                        }
                    }
                }
                // Without column config, neither output is produced; the user is shown the message
                // and the same text is logged.
                if (model.FormInfos.TitleColumnlist == null || model.FormInfos.TitleColumnlist.Count == 0)
                {
                    FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                    LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                }
                else
                {
                    //插入文档嵌套层次
                    if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsGenerateSerial())
                    {
                        // The parent title is written first only when three things hold: the
                        // inherited deepest level is below the top, it is the first item (Serail
                        // 1), and it names a parent. The title uses the style of the level just
                        // above it.
                        if (docStyles[currLevelIndex].Deep > 1)
                        {
                            if (docStyles[currLevelIndex].Serail == 1 && !string.IsNullOrEmpty(docStyles[currLevelIndex].ParentName))
                            {
                                AsposeHelper.InsertTextToDoc(doc, db, docStyles[currLevelIndex - 1].StyleName, docStyles[currLevelIndex].ParentName);
                            }
                        }
                    }

                    // Same PDF/Word decision as above; dic is filled only in the PDF branch.
                    if (IsHasPdfAtt)
                    {
                        GeneratePDF(doc, db, dic, eqBidFileIndexItem);
                    }
                    else
                    {

                        GenerateDoc(doc, db, eqBidFileIndexItem);
                    }


                }

            }
        }
        /// <summary>
        /// Returns true at the first paragraph whose text contains a column-break character, and
        /// logs the path. The whole document is loaded, so each .docx attachment is parsed once per
        /// save.
        /// </summary>
        private bool WordHasColumnBreak(string wordPath)
        {
            Document performanceDoc = new Document(wordPath);
            foreach (Aspose.Words.Paragraph paragraph in performanceDoc.GetChildNodes(NodeType.Paragraph, true))
            {
                if (paragraph.GetText().Contains(ControlChar.ColumnBreak))
                {
                    LogHelper.WriteLog(wordPath + "文档中包含分栏符。");
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Produces PdfFileName by appending chunks to one Aspose.Pdf document. The chapter heading
        /// is written first, in the status-level style or in "StyleLevel2" when levels were not
        /// built. Then each status group is rendered and appended. Nothing is written to
        /// DocFileName by this method.
        /// </summary>
        private void GeneratePDF(Document doc, DocumentBuilder db, Dictionary<string, int> dic, BidFileIndexItem eqBidFileIndexItem)
        {
            ///保存文档路径
            var path = Path.Combine(model.workPath, model.PdfFileName);
            //创建PDF文档
            var generatePDF = AsposePdfHelper.CreatePdf();
            ///将相关内容生成WORD文档再转换为pdf后追加至pdf文档尾部
            AsposeHelper.InsertTextToDoc(doc, db, statusLevelIndex > -1 ? docStyles[statusLevelIndex].StyleName : "StyleLevel2", eqBidFileIndexItem.Name);
            // Only the first group shares the document that holds the chapter heading; after each
            // non-empty group a new document is started.
            if (model.PerformanceStatusAndName?.Count > 0)
            {
                string tmpUrl = string.Empty;
                foreach (var item in model.PerformanceStatusAndName)
                {
                    var performances = model.PerformanceList.FindAll(o => item.Key.Contains(o.Status));
                    if (performances?.Count > 0)
                    {
                        StartSaveDocWithoutGoodsListToPDF(generatePDF, doc, db, eqBidFileIndexItem, performances, dic, item.Value);
                        // Before the next group, the status counter advances and the supplier and
                        // project counters restart at 1. For example, status 1 with projects 1 to
                        // 3 is followed by status 2 with project 1.
                        if (statusLevelIndex > -1)
                        {
                            dic[docStyles[statusLevelIndex].StyleName] += 1;
                            if (companyLevelIndex > -1)
                            {
                                dic[docStyles[companyLevelIndex].StyleName] = 1;
                            }
                            if (projectLevelIndex > -1)
                            {
                                dic[docStyles[projectLevelIndex].StyleName] = 1;
                            }
                        }
                        // The updated counters are passed to the new document built for the next
                        // group.
                        doc = AsposeHelper.CreateDocument(out tmpUrl, WaringFunc, dic, BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsGenerateSerial());
                        db = AsposeHelper.GetBuilder(doc);
                    }
                }
            }
            else
            {
                // With no grouping, all records go out in one pass titled by the index item's
                // Name.
                StartSaveDocWithoutGoodsListToPDF(generatePDF, doc, db, eqBidFileIndexItem, model.PerformanceList, dic);
            }
            // Saved only after every chunk and attachment has been appended.
            generatePDF.Save(path, Aspose.Pdf.SaveFormat.Pdf);

        }

        /// <summary>
        /// Appends a record's attachments to the merged PDF in list order. Images and Word files
        /// are first converted to a PDF named after the attachment in workPath, PDFs are added as
        /// they are, and other extensions are passed over. A failed image conversion or a failed
        /// append throws and ends the save.
        /// </summary>
        private void InsertPdfAtt(Performance performance, Aspose.Pdf.Document generatePDF)
        {
            // A record flagged as having no attachments contributes nothing beyond its own chunk.
            if (performance.IsAttachment.ToString().Equals("False"))
            {
                return;
            }
            else
            {
                foreach (var attachment in performance.ScanCertificateList)
                {
                    // The extension is taken from DownloadUrl and lower-cased, unlike the
                    // FileName-based checks in SaveDocWithoutGoodsList.
                    if (Path.GetExtension(attachment.DownloadUrl).ToLower() == ".jpg" ||
                    Path.GetExtension(attachment.DownloadUrl).ToLower() == ".gif" ||
                    Path.GetExtension(attachment.DownloadUrl).ToLower() == ".png" ||
                    Path.GetExtension(attachment.DownloadUrl).ToLower() == ".bmp" ||
                    Path.GetExtension(attachment.DownloadUrl).ToLower() == ".jpeg")
                    {
                        // The converted file is written as '<attachment name>.pdf' in workPath, so
                        // two attachments with the same base name map to the same file.
                        var tmpFile = Path.Combine(model.workPath, Path.GetFileNameWithoutExtension(attachment.DownloadUrl) + ".pdf");
                        if (!AsposePdfHelper.ImageToPdf(tmpFile, Path.Combine(model.workPath, attachment.DownloadUrl)))
                        {
                            throw new Exception("附件转换PDF失败");
                        }
                        if (!AsposePdfHelper.AddPdfFileToDocument(generatePDF, tmpFile))
                        {
                            throw new Exception("追加附件失败");
                        }
                    }
                    else if (Path.GetExtension(attachment.DownloadUrl).ToLower() == ".pdf")
                    {
                        if (!AsposePdfHelper.AddPdfFileToDocument(generatePDF, Path.Combine(model.workPath, attachment.DownloadUrl)))
                        {
                            throw new Exception("追加附件失败");
                        }
                    }
                    else if (Path.GetExtension(attachment.DownloadUrl).ToLower() == ".docx" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".doc")
                    {
                        var tmpFile = Path.Combine(model.workPath, Path.GetFileNameWithoutExtension(attachment.DownloadUrl) + ".pdf");
                        // WaringFunc is passed as the warning callback, so an image warning raised
                        // during conversion can abort the save by throwing.
                        AsposeHelper.WordToPdf(Path.Combine(model.workPath, attachment.DownloadUrl), tmpFile, WaringFunc, true);
                        if (!AsposePdfHelper.AddPdfFileToDocument(generatePDF, tmpFile))
                        {
                            throw new Exception("追加附件失败");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Warning callback passed to CreateDocument and WordToPdf. It throws for the 'ImageWaring'
        /// message when count is below 2, and ignores every other message and count.
        /// </summary>
        public void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring")
            {
                if (count < 2)
                {
                    throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大。");
                }
            }
        }
        /// <summary>
        /// Word output for the no-goods-list case. When status groups exist, an optional chapter
        /// heading at serailStyle.Deep is followed by one section per non-empty group; otherwise
        /// all records form one section. The result is saved to DocFileName.
        /// </summary>
        private void GenerateDoc(Document doc, DocumentBuilder db, BidFileIndexItem eqBidFileIndexItem)
        {
            //开始输入 章的具体信息
            if (model.PerformanceStatusAndName?.Count > 0)
            {
                //添加段落嵌套层次的上级名称段落
                if (SerailStyleList?.Count > 0)
                {
                    // The chapter heading level equals the inherited deepest Deep. With Deep 2
                    // this is StyleLevel2, the groups become StyleLevel3 and the projects
                    // StyleLevel4.
                    AsposeHelper.InsertTextToDoc(doc, db, string.Format("StyleLevel{0}", serailStyle.Deep), eqBidFileIndexItem.Name);
                }
                foreach (var item in model.PerformanceStatusAndName)
                {
                    var performances = model.PerformanceList.FindAll(o => item.Key.Contains(o.Status));
                    if (performances?.Count > 0)
                    {
                        // Each non-empty group becomes a section titled by its Value, followed by
                        // a blank paragraph.
                        StartSaveDocWithoutGoodsList(doc, db, eqBidFileIndexItem, performances, item.Value);
                        db.Writeln("");
                    }
                }
            }

            else
            {
                // Without groups, StartSaveDocWithoutGoodsList writes the index item's Name one
                // level below serailStyle.Deep, and no chapter heading is written above it.
                StartSaveDocWithoutGoodsList(doc, db, eqBidFileIndexItem, model.PerformanceList);
            }
            doc.Save(Path.Combine(model.workPath, model.DocFileName));
        }
        /// <summary>
        /// Writes one Word section. First comes a heading, one level below serailStyle.Deep when
        /// inherited styles exist, otherwise the unnumbered level-1 style. Then comes an evenly
        /// split overview table, followed by a field grid and attachments per record, grouped by
        /// party when more than one is present.
        /// </summary>
        private void StartSaveDocWithoutGoodsList(Document doc, DocumentBuilder db, BidFileIndexItem eqBidFileIndexItem, List<Performance> performances, string chapterName = null)
        {
            //业绩的章的段落类型
            AsposeHelper.InsertTextToDoc(doc, db, SerailStyleList?.Count > 0 ? string.Format("StyleLevel{0}", serailStyle.Deep + 1) : WordStyles.StyleLevel1WithoutLevel.ToString(), chapterName ?? eqBidFileIndexItem.Name);//现行内容
            #region 列表表格列，每张表格都一样，但是详细的表格就不一样了

            var gridInfoList = model.FormInfos.TitleColumnlist.FindAll(c => c.IsShowOnGrid);
            // The overview table is skipped when no column is marked IsShowOnGrid, but the field
            // grids below are still written.
            if (gridInfoList.IsHasData())
            {
                // One header row plus one row per record.
                var table = new GridTable
                {
                    RowCount = performances.Count + 1,
                    ColumnCount = gridInfoList.Count,
                    TableRows = new List<TableRow>()
                };

                //文件表头
                var tableRowHeader = new TableRow { TableCells = new List<TableCell>() };
                foreach (var column in gridInfoList)
                {
                    // Columns share the width evenly: with 4 columns each header cell gets "25%",
                    // with 5 columns "20%". Body cells set no width.
                    tableRowHeader.TableCells.Add(new TableCell
                    {
                        Width = (1.0 / gridInfoList.Count * 100).ToString() + "%",
                        ContentValue = column.TitleText
                    });
                }
                table.TableRows.Add(tableRowHeader);


                //文件内容体
                foreach (var item in performances)
                {
                    var tableRow = new TableRow { TableCells = new List<TableCell>() };
                    foreach (var column in gridInfoList)
                    {
                        // Values come from GetValue using the column's ModelName, in the same
                        // column order as the header.
                        tableRow.TableCells.Add(new TableCell
                        {
                            ContentValue = GetValue(column.ModelName, item).ToString()
                        });
                    }
                    table.TableRows.Add(tableRow);
                }
                AsposeHelper.InsertAttachedPortaitTableToDoc(doc, db, table, 10);
                // Whether a page break follows the overview table is a user setting, read on each
                // call.
                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsInsertPageBreak())
                {
                    db.InsertBreak(BreakType.PageBreak);
                }
            }
            #endregion

            //标的物匹配字段
            var rowIndexList = model.FormInfos.TitleColumnlist.Select(c => c.RowIndex).Distinct().ToList();
            rowIndexList.Sort();
            var partenerList = new List<string>();
            if (model.ChapterType.Equals("EQ_Achievements"))
            {
                foreach (Performance item in performances)
                {
                    if (!partenerList.Contains(item.Partner))
                    {
                        partenerList.Add(item.Partner);
                    }
                }
            }
            else
            {
                foreach (Performance item in performances)
                {
                    if (!partenerList.Contains(item.SupplierName))
                    {
                        partenerList.Add(item.SupplierName);
                    }
                }
            }
            List<AppendixFiles> appendixList = new List<AppendixFiles>();
            Dictionary<string, List<string>> attList = new Dictionary<string, List<string>>();
            //筛选出只有一个登记人的业绩，则不需要担心标的物重名问题
            if (partenerList.Count == 1)
            {
                // With a single party, project headings sit two levels below serailStyle.Deep, for
                // example StyleLevel4 for Deep 2. Without inherited styles, plain body text is
                // used.
                CreateTable(doc, db, performances, rowIndexList, SerailStyleList?.Count > 0 ? string.Format("StyleLevel{0}", serailStyle.Deep + 2) : WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList);
            }
            else
            {
                //按登记人分表生成标的物
                if (model.ChapterType.Equals("EQ_Achievements"))
                {
                    // Partner groups use body-text headings and no page breaks, unlike the
                    // supplier branch below.
                    foreach (var item in partenerList.Select(
                        companyName => performances.FindAll(
                             c => c.Partner.Equals(companyName))))
                    {
                        AsposeHelper.InsertTextToDoc(doc, db, WordStyles.StyleContent.ToString(), item[0].Partner+ "的" + (chapterName ?? model.QuaName));
                        db.Writeln("");
                        CreateTable(doc, db, item, rowIndexList, WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList);
                    }
                }
                else
                {
                    foreach (var item in partenerList.Select(
           companyName => performances.FindAll(
                c => c.SupplierName.Equals(companyName))))
                    {
                        // Supplier headings sit two levels below serailStyle.Deep and project
                        // headings three below, for example StyleLevel4 and StyleLevel5 for Deep
                        // 2.
                        AsposeHelper.InsertTextToDoc(doc, db, SerailStyleList?.Count > 0 ? string.Format("StyleLevel{0}", serailStyle.Deep + 2) : WordStyles.StyleContent.ToString(), item[0].SupplierName + "的" + (chapterName ?? model.QuaName));
                        db.Writeln("");
                        CreateTable(doc, db, item, rowIndexList, SerailStyleList?.Count > 0 ? string.Format("StyleLevel{0}", serailStyle.Deep + 3) : WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList);
                        // A page break is added only between suppliers. The style reset and blank
                        // paragraph put the break in a body-text paragraph.
                        if (!partenerList.Last().Equals(item[0].SupplierName))
                        {
                            db.ParagraphFormat.Style = doc.Styles[WordStyles.StyleContent.ToString()];
                            db.Writeln("");
                            db.InsertBreak(BreakType.PageBreak);
                        }
                    }
                }
            }
            AppendixFiles.UpdateListByChapterType(appendixList, "EQ_Achievements", model.workPath);
        }

        /// <summary>
        /// PDF counterpart of StartSaveDocWithoutGoodsList. It writes the group heading and
        /// overview table into doc, then hands the records to CreateTableToPDF, which saves and
        /// appends them. Grouping here is always by SupplierName, whatever the chapter type.
        /// </summary>
        private void StartSaveDocWithoutGoodsListToPDF(Aspose.Pdf.Document generatePDF, Document doc, DocumentBuilder db, BidFileIndexItem eqBidFileIndexItem, List<Performance> performances, Dictionary<string, int> dic, string chapterName = null)
        {
            var tmpFile = "";
            bool IsFirst = true;
            //业绩的章的段落类型
            AsposeHelper.InsertTextToDoc(doc, db, statusLevelIndex > -1 ? docStyles[statusLevelIndex].StyleName : WordStyles.StyleLevel1WithoutLevel.ToString(), chapterName ?? eqBidFileIndexItem.Name);//现行内容
            //列表表格列，每张表格都一样，但是详细的表格就不一样了
            #region 列表表格列，每张表格都一样，但是详细的表格就不一样了

            var gridInfoList = model.FormInfos.TitleColumnlist.FindAll(c => c.IsShowOnGrid);
            // Same overview table as the Word path. It stays in doc and reaches the PDF together
            // with the first record's chunk.
            if (gridInfoList.IsHasData())
            {
                var table = new GridTable
                {
                    RowCount = performances.Count + 1,
                    ColumnCount = gridInfoList.Count,
                    TableRows = new List<TableRow>()
                };

                //文件表头
                var tableRowHeader = new TableRow { TableCells = new List<TableCell>() };
                foreach (var column in gridInfoList)
                {
                    tableRowHeader.TableCells.Add(new TableCell
                    {
                        Width = (1.0 / gridInfoList.Count * 100).ToString() + "%",
                        ContentValue = column.TitleText
                    });
                }
                table.TableRows.Add(tableRowHeader);


                //文件内容体
                foreach (var item in performances)
                {
                    var tableRow = new TableRow { TableCells = new List<TableCell>() };
                    foreach (var column in gridInfoList)
                    {
                        tableRow.TableCells.Add(new TableCell
                        {
                            ContentValue = GetValue(column.ModelName, item).ToString()
                        });
                    }
                    table.TableRows.Add(tableRow);
                }
                AsposeHelper.InsertAttachedPortaitTableToDoc(doc, db, table, 10);
                if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsInsertPageBreak())
                {
                    db.InsertBreak(BreakType.PageBreak);
                }

            }
            #endregion

            //标的物匹配字段
            var rowIndexList = model.FormInfos.TitleColumnlist.Select(c => c.RowIndex).Distinct().ToList();
            rowIndexList.Sort();
            var partenerList = new List<string>();
            foreach (Performance item in performances)
            {
                if (!partenerList.Contains(item.SupplierName))
                {
                    partenerList.Add(item.SupplierName);
                }
            }
            List<AppendixFiles> appendixList = new List<AppendixFiles>();
            Dictionary<string, List<string>> attList = new Dictionary<string, List<string>>();
            //筛选出只有一个登记人的业绩，则不需要担心标的物重名问题
            if (partenerList.Count == 1)
            {
                // With one supplier in this group, project headings take the supplier level when
                // that level exists, so they sit directly under the status heading. The supplier
                // level can exist here because it is decided from the whole list, not from this
                // group.
                projectLevelIndexTmp = projectLevelIndex;
                if (companyLevelIndex > -1)
                {
                    projectLevelIndexTmp = companyLevelIndex;
                }
                CreateTableToPDF(generatePDF, doc, db, performances, rowIndexList, projectLevelIndexTmp > -1 ? docStyles[projectLevelIndexTmp].StyleName : WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList, dic);
            }
            else
            {
                //提示文档签署人数不为1，请检查，并重新按人分配
                var supplierList = partenerList.Select(companyName => performances.FindAll(c => c.SupplierName.Equals(companyName))).ToList();
                // Each supplier gets a heading at the supplier level and its records at the
                // project level. The document is replaced after each supplier, so the next
                // supplier starts a new chunk.
                for (int i = 0; i < supplierList.Count; i++)
                {
                    var item = supplierList[i];
                    AsposeHelper.InsertTextToDoc(doc, db, companyLevelIndex > -1 ? docStyles[companyLevelIndex].StyleName : WordStyles.StyleContent.ToString(), item[0].SupplierName + "的" + (chapterName ?? model.QuaName));
                    db.Writeln("");
                    CreateTableToPDF(generatePDF, doc, db, item, rowIndexList, projectLevelIndex > -1 ? docStyles[projectLevelIndex].StyleName : WordStyles.StyleContent.ToString(), WordStyles.StyleContent.ToString(), appendixList, dic);
                    // The supplier counter advances and the project counter restarts at 1 before
                    // the next supplier's document is created. For example, supplier 1 with
                    // projects 1 and 2 is followed by supplier 2 with project 1.
                    if (companyLevelIndex > -1)
                    {
                        dic[docStyles[companyLevelIndex].StyleName] += 1;
                        if (projectLevelIndex > -1)
                        {
                            dic[docStyles[projectLevelIndex].StyleName] = 1;
                        }
                    }
                    doc = AsposeHelper.CreateDocument(out tmpFile, WaringFunc, dic, BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsGenerateSerial());
                    db = AsposeHelper.GetBuilder(doc);
                    IsFirst = false;

                }
            }
        }

        /// <summary>
        /// 创建标的物和详细内容（有货物清单的情况）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="listPerformance"></param>
        /// <param name="rowIndexList"></param>
        /// <param name="TanleStyleName">表格中使用的段落样式的名字</param>
        /// <param name="AttStyleName">详细内容中使用的段落样式的名字</param>
        /// <param name="appendixList"></param>
        public void CreateTable(Aspose.Words.Document doc, Aspose.Words.DocumentBuilder db,
            List<Performance> listPerformance, List<string> rowIndexList, string TanleStyleName, string AttStyleName,
            List<AppendixFiles> appendixList)
        {
            // For each record this writes a project heading, a field grid of up to three
            // label/value pairs per row, and then its attachments, with a page break between
            // records.
            for (int i = 0; i < listPerformance.Count; i++)
            {
                var performance = listPerformance[i];
                AsposeHelper.InsertTextToDoc(doc, db,
                    TanleStyleName,
                    performance.ProjectName);
                db.Writeln("");
                ///备注项，无边框（但实际也无表格线）
                var noteTable = db.StartTable();
                // One grid row per distinct RowIndex; the columns that share that RowIndex fill
                // the row.
                foreach (var rowIndex in rowIndexList)
                {
                    ///数据行
                    Row detailRow = new Row(doc);
                    // The row height is fixed, taken from AsposeHelper.DataRowHeight and converted
                    // from millimetres to points.
                    detailRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);// 特制的行高模式
                    //数据源
                    List<TitleColumn> dataSource =
                        WELRITEC.Res.DeepCloneExtention.DeepCloneBySerialize(model.FormInfos.TitleColumnlist.FindAll(c => c.RowIndex.Equals(rowIndex)));
                    if (dataSource != null)
                    {

                        //计划的情况下，如果有实际，则去掉实际，如果没有实际，则去掉计划
                        var tmpCell = dataSource.Find(c => c.ModelName.Equals("EndTime"));
                        // Title trimming: for Status "00" the title keeps what follows the first
                        // '/', otherwise what follows "计划". For example, "计划X/Y" becomes "Y" for
                        // "00" and "X/Y" otherwise. For "00", a title with no '/' stays whole
                        // because IndexOf returns -1.
                        if (tmpCell != null && !string.IsNullOrEmpty(tmpCell.TitleText) && tmpCell.TitleText.Contains("计划"))
                        {
                            tmpCell.TitleText = performance.Status.Equals("00") ? tmpCell.TitleText.Substring(tmpCell.TitleText.IndexOf('/') + 1) : tmpCell.TitleText.Substring(tmpCell.TitleText.IndexOf("计划") + 2);
                        }

                        var tmpStartTimeCell = dataSource.Find(c => c.ModelName.Equals("StartTime"));
                        // Rows containing StartTime are left out for Status "00" records whose
                        // MtType is B01 or B02. The row object is created but never added.
                        if (tmpStartTimeCell != null && performance.Status == "00" && !string.IsNullOrEmpty(performance.MtType) && (performance.MtType.Equals("B01")
                             || performance.MtType.Equals("B02")))
                        {
                            continue;
                        }
                        var tmpEndTimeCell = dataSource.Find(c => c.ModelName.Equals("EndTime"));
                        // Rows containing EndTime are likewise left out for Status "00" records
                        // with MtType C01 to C04. A skipped row drops every field that shares its
                        // RowIndex, not only the time field.
                        if (tmpEndTimeCell != null && performance.Status == "00" && !string.IsNullOrEmpty(performance.MtType) && (performance.MtType.Equals("C01")
                            || performance.MtType.Equals("C02")
                            || performance.MtType.Equals("C03")
                            || performance.MtType.Equals("C04")))
                        {
                            continue;
                        }

                        // The row is filled with 12 empty cells across pageTotalPoint, matching
                        // the cell indices 0 to 11 used by the merges below, and is added to the
                        // table before any merging.
                        AsposeHelper.InsertEmptyCellToRow(doc, detailRow, pageTotalPoint, 12);
                        noteTable.Rows.Add(detailRow);
                        noteTable.AutoFit(AutoFitBehavior.FixedColumnWidths);
                        // Layout by field count. One field: label in cells 0–1, value in 2–11. Two
                        // fields: label 0–1, value 2–5, label 6–7, value 8–11. Three fields: label
                        // 0, value 1–3, label 4, value 5–7, label 8, value 9–11. Any other count
                        // leaves the row as 12 empty cells.
                        switch (dataSource.Count)
                        {
                            case 1:

                                AsposeHelper.MergeCells(detailRow.Cells[0], detailRow.Cells[1]);
                                AsposeHelper.MergeCells(detailRow.Cells[2], detailRow.Cells[11]);
                                Aspose.Words.Paragraph para_header_wrappers0 = new Aspose.Words.Paragraph(doc);
                                // Label paragraphs use the column's HeaderStyle and value
                                // paragraphs its CellStyle, both looked up by name in doc.Styles.
                                // The values come from GetValue on the record.
                                para_header_wrappers0.ParagraphFormat.Style = doc.Styles[dataSource[0].HeaderStyle];
                                para_header_wrappers0.AppendChild(new Run(doc, dataSource[0].TitleText));
                                detailRow.Cells[0].AppendChild(para_header_wrappers0);

                                Aspose.Words.Paragraph para_cell_wrappers0 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers0.ParagraphFormat.Style = doc.Styles[dataSource[0].CellStyle];
                                para_cell_wrappers0.AppendChild(new Run(doc, GetValue(dataSource[0].ModelName, performance).ToString()));
                                detailRow.Cells[2].AppendChild(para_cell_wrappers0);
                                break;

                            case 2:

                                AsposeHelper.MergeCells(detailRow.Cells[0], detailRow.Cells[1]);
                                AsposeHelper.MergeCells(detailRow.Cells[2], detailRow.Cells[5]);
                                AsposeHelper.MergeCells(detailRow.Cells[6], detailRow.Cells[7]);
                                AsposeHelper.MergeCells(detailRow.Cells[8], detailRow.Cells[11]);

                                Aspose.Words.Paragraph para_header_wrappers1 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers1.ParagraphFormat.Style = doc.Styles[dataSource[0].HeaderStyle];
                                para_header_wrappers1.AppendChild(new Run(doc, dataSource[0].TitleText));
                                detailRow.Cells[0].AppendChild(para_header_wrappers1);

                                Aspose.Words.Paragraph para_cell_wrappers1 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers1.ParagraphFormat.Style = doc.Styles[dataSource[0].CellStyle];
                                para_cell_wrappers1.AppendChild(new Run(doc, GetValue(dataSource[0].ModelName, performance).ToString()));
                                detailRow.Cells[2].AppendChild(para_cell_wrappers1);


                                Aspose.Words.Paragraph para_header_wrappers2 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers2.ParagraphFormat.Style = doc.Styles[dataSource[1].HeaderStyle];
                                para_header_wrappers2.AppendChild(new Run(doc, dataSource[1].TitleText));
                                detailRow.Cells[6].AppendChild(para_header_wrappers2);

                                Aspose.Words.Paragraph para_cell_wrappers2 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers2.ParagraphFormat.Style = doc.Styles[dataSource[1].CellStyle];
                                para_cell_wrappers2.AppendChild(new Run(doc, GetValue(dataSource[1].ModelName, performance).ToString()));
                                detailRow.Cells[8].AppendChild(para_cell_wrappers2);
                                break;

                            case 3:
                                AsposeHelper.MergeCells(detailRow.Cells[0], detailRow.Cells[0]);
                                AsposeHelper.MergeCells(detailRow.Cells[1], detailRow.Cells[3]);
                                AsposeHelper.MergeCells(detailRow.Cells[4], detailRow.Cells[4]);
                                AsposeHelper.MergeCells(detailRow.Cells[5], detailRow.Cells[7]);
                                AsposeHelper.MergeCells(detailRow.Cells[8], detailRow.Cells[8]);
                                AsposeHelper.MergeCells(detailRow.Cells[9], detailRow.Cells[11]);

                                Aspose.Words.Paragraph para_header_wrappers3 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers3.ParagraphFormat.Style = doc.Styles[dataSource[0].HeaderStyle];
                                para_header_wrappers3.AppendChild(new Run(doc, dataSource[0].TitleText));
                                detailRow.Cells[0].AppendChild(para_header_wrappers3);

                                Aspose.Words.Paragraph para_cell_wrappers3 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers3.ParagraphFormat.Style = doc.Styles[dataSource[0].CellStyle];
                                para_cell_wrappers3.AppendChild(new Run(doc, GetValue(dataSource[0].ModelName, performance).ToString()));
                                detailRow.Cells[1].AppendChild(para_cell_wrappers3);

                                Aspose.Words.Paragraph para_header_wrappers4 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers4.ParagraphFormat.Style = doc.Styles[dataSource[1].HeaderStyle];
                                para_header_wrappers4.AppendChild(new Run(doc, dataSource[1].TitleText));
                                detailRow.Cells[4].AppendChild(para_header_wrappers4);

                                Aspose.Words.Paragraph para_cell_wrappers4 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers4.ParagraphFormat.Style = doc.Styles[dataSource[1].CellStyle];
                                para_cell_wrappers4.AppendChild(new Run(doc, GetValue(dataSource[1].ModelName, performance).ToString()));
                                detailRow.Cells[5].AppendChild(para_cell_wrappers4);

                                Aspose.Words.Paragraph para_header_wrappers5 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers5.ParagraphFormat.Style = doc.Styles[dataSource[2].HeaderStyle];
                                para_header_wrappers5.AppendChild(new Run(doc, dataSource[2].TitleText));
                                detailRow.Cells[8].AppendChild(para_header_wrappers5);

                                Aspose.Words.Paragraph para_cell_wrappers5 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers5.ParagraphFormat.Style = doc.Styles[dataSource[2].CellStyle];
                                para_cell_wrappers5.AppendChild(new Run(doc, GetValue(dataSource[2].ModelName, performance).ToString()));
                                detailRow.Cells[9].AppendChild(para_cell_wrappers5);
                                break;
                        }
                    }
                }

                // Auto-fit is turned off only after all rows exist; the table is then fixed to the
                // page width and centred.
                noteTable.AllowAutoFit = false;

                noteTable.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);

                noteTable.Alignment = TableAlignment.Center;

                db.EndTable();

                // Attachments follow the grid in AttStyleName; those that are not placed inline
                // are added to appendixList.
                InsertAttContent(doc, db, performance, appendixList, AttStyleName);
                // No break is added after the last record of the list.
                if (!ReferenceEquals(performance, listPerformance.Last()))
                {
                    // Same body-style reset before the break as in StartSaveDocWithGoodsList.
                    db.ParagraphFormat.Style = doc.Styles[WordStyles.StyleContent.ToString()];
                    db.Writeln("");
                    db.InsertBreak(BreakType.PageBreak);
                }
            }
        }
        /// <summary>
        /// 创建标的物和详细内容（无货物清单的情况）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="listPerformance"></param>
        /// <param name="rowIndexList"></param>
        /// <param name="TanleStyleName">表格中使用的段落样式的名字</param>
        /// <param name="AttStyleName">详细内容中使用的段落样式的名字</param>
        /// <param name="appendixList"></param>
        public void CreateTableToPDF(Aspose.Pdf.Document generatePDF, Document doc, DocumentBuilder db, List<Performance> listPerformance, List<string> rowIndexList, string TanleStyleName, string AttStyleName,
    List<AppendixFiles> appendixList, Dictionary<string, int> dic)
        {
            // PDF counterpart of CreateTable. Each record's heading and grid are saved from doc as
            // a temporary PDF, appended to generatePDF, and followed by the record's attachments.
            // A fresh document is then started for the next record.
            string tmpUrl = null;
            for (int i = 0; i < listPerformance.Count; i++)
            {
                var performance = listPerformance[i];
                // The temporary chunk path is '<workPath>\<Id>.pdf'.
                string filePath = Path.Combine(model.workPath, performance.Id + ".pdf");
                AsposeHelper.InsertTextToDoc(doc, db,
                    TanleStyleName,
                    performance.ProjectName);
                db.Writeln("");
                ///备注项，无边框（但实际也无表格线）
                var noteTable = db.StartTable();
                // Grid rows are built exactly as in CreateTable, including the title trimming and
                // the skipped time rows.
                foreach (var rowIndex in rowIndexList)
                {
                    ///数据行
                    Row detailRow = new Row(doc);
                    detailRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);// 特制的行高模式
                    //数据源
                    List<TitleColumn> dataSource =
                        WELRITEC.Res.DeepCloneExtention.DeepCloneBySerialize(model.FormInfos.TitleColumnlist.FindAll(c => c.RowIndex.Equals(rowIndex)));
                    if (dataSource != null)
                    {
                        //计划的情况下，如果有实际，则去掉实际，如果没有实际，则去掉计划
                        var tmpCell = dataSource.Find(c => c.ModelName.Equals("EndTime"));
                        if (tmpCell != null && !string.IsNullOrEmpty(tmpCell.TitleText) && tmpCell.TitleText.Contains("计划"))
                        {
                            tmpCell.TitleText = performance.Status.Equals("00") ? tmpCell.TitleText.Substring(tmpCell.TitleText.IndexOf('/') + 1) : tmpCell.TitleText.Substring(tmpCell.TitleText.IndexOf("计划") + 2);
                        }

                        var tmpStartTimeCell = dataSource.Find(c => c.ModelName.Equals("StartTime"));
                        if (tmpStartTimeCell != null && performance.Status == "00" && !string.IsNullOrEmpty(performance.MtType) && (performance.MtType.Equals("B01")
                             || performance.MtType.Equals("B02")))
                        {
                            continue;
                        }
                        var tmpEndTimeCell = dataSource.Find(c => c.ModelName.Equals("EndTime"));
                        if (tmpEndTimeCell != null && performance.Status == "00" && !string.IsNullOrEmpty(performance.MtType) && (performance.MtType.Equals("C01")
                            || performance.MtType.Equals("C02")
                            || performance.MtType.Equals("C03")
                            || performance.MtType.Equals("C04")))
                        {
                            continue;
                        }

                        AsposeHelper.InsertEmptyCellToRow(doc, detailRow, pageTotalPoint, 12);
                        noteTable.Rows.Add(detailRow);
                        noteTable.AutoFit(AutoFitBehavior.FixedColumnWidths);
                        switch (dataSource.Count)
                        {
                            case 1:

                                AsposeHelper.MergeCells(detailRow.Cells[0], detailRow.Cells[1]);
                                AsposeHelper.MergeCells(detailRow.Cells[2], detailRow.Cells[11]);
                                Aspose.Words.Paragraph para_header_wrappers0 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers0.ParagraphFormat.Style = doc.Styles[dataSource[0].HeaderStyle];
                                para_header_wrappers0.AppendChild(new Run(doc, dataSource[0].TitleText));
                                detailRow.Cells[0].AppendChild(para_header_wrappers0);

                                Aspose.Words.Paragraph para_cell_wrappers0 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers0.ParagraphFormat.Style = doc.Styles[dataSource[0].CellStyle];
                                para_cell_wrappers0.AppendChild(new Run(doc, GetValue(dataSource[0].ModelName, performance).ToString()));
                                detailRow.Cells[2].AppendChild(para_cell_wrappers0);
                                break;

                            case 2:

                                AsposeHelper.MergeCells(detailRow.Cells[0], detailRow.Cells[1]);
                                AsposeHelper.MergeCells(detailRow.Cells[2], detailRow.Cells[5]);
                                AsposeHelper.MergeCells(detailRow.Cells[6], detailRow.Cells[7]);
                                AsposeHelper.MergeCells(detailRow.Cells[8], detailRow.Cells[11]);

                                Aspose.Words.Paragraph para_header_wrappers1 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers1.ParagraphFormat.Style = doc.Styles[dataSource[0].HeaderStyle];
                                para_header_wrappers1.AppendChild(new Run(doc, dataSource[0].TitleText));
                                detailRow.Cells[0].AppendChild(para_header_wrappers1);

                                Aspose.Words.Paragraph para_cell_wrappers1 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers1.ParagraphFormat.Style = doc.Styles[dataSource[0].CellStyle];
                                para_cell_wrappers1.AppendChild(new Run(doc, GetValue(dataSource[0].ModelName, performance).ToString()));
                                detailRow.Cells[2].AppendChild(para_cell_wrappers1);


                                Aspose.Words.Paragraph para_header_wrappers2 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers2.ParagraphFormat.Style = doc.Styles[dataSource[1].HeaderStyle];
                                para_header_wrappers2.AppendChild(new Run(doc, dataSource[1].TitleText));
                                detailRow.Cells[6].AppendChild(para_header_wrappers2);

                                Aspose.Words.Paragraph para_cell_wrappers2 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers2.ParagraphFormat.Style = doc.Styles[dataSource[1].CellStyle];
                                para_cell_wrappers2.AppendChild(new Run(doc, GetValue(dataSource[1].ModelName, performance).ToString()));
                                detailRow.Cells[8].AppendChild(para_cell_wrappers2);
                                break;

                            case 3:
                                AsposeHelper.MergeCells(detailRow.Cells[0], detailRow.Cells[0]);
                                AsposeHelper.MergeCells(detailRow.Cells[1], detailRow.Cells[3]);
                                AsposeHelper.MergeCells(detailRow.Cells[4], detailRow.Cells[4]);
                                AsposeHelper.MergeCells(detailRow.Cells[5], detailRow.Cells[7]);
                                AsposeHelper.MergeCells(detailRow.Cells[8], detailRow.Cells[8]);
                                AsposeHelper.MergeCells(detailRow.Cells[9], detailRow.Cells[11]);

                                Aspose.Words.Paragraph para_header_wrappers3 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers3.ParagraphFormat.Style = doc.Styles[dataSource[0].HeaderStyle];
                                para_header_wrappers3.AppendChild(new Run(doc, dataSource[0].TitleText));
                                detailRow.Cells[0].AppendChild(para_header_wrappers3);

                                Aspose.Words.Paragraph para_cell_wrappers3 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers3.ParagraphFormat.Style = doc.Styles[dataSource[0].CellStyle];
                                para_cell_wrappers3.AppendChild(new Run(doc, GetValue(dataSource[0].ModelName, performance).ToString()));
                                detailRow.Cells[1].AppendChild(para_cell_wrappers3);

                                Aspose.Words.Paragraph para_header_wrappers4 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers4.ParagraphFormat.Style = doc.Styles[dataSource[1].HeaderStyle];
                                para_header_wrappers4.AppendChild(new Run(doc, dataSource[1].TitleText));
                                detailRow.Cells[4].AppendChild(para_header_wrappers4);

                                Aspose.Words.Paragraph para_cell_wrappers4 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers4.ParagraphFormat.Style = doc.Styles[dataSource[1].CellStyle];
                                para_cell_wrappers4.AppendChild(new Run(doc, GetValue(dataSource[1].ModelName, performance).ToString()));
                                detailRow.Cells[5].AppendChild(para_cell_wrappers4);

                                Aspose.Words.Paragraph para_header_wrappers5 = new Aspose.Words.Paragraph(doc);
                                para_header_wrappers5.ParagraphFormat.Style = doc.Styles[dataSource[2].HeaderStyle];
                                para_header_wrappers5.AppendChild(new Run(doc, dataSource[2].TitleText));
                                detailRow.Cells[8].AppendChild(para_header_wrappers5);

                                Aspose.Words.Paragraph para_cell_wrappers5 = new Aspose.Words.Paragraph(doc);
                                para_cell_wrappers5.ParagraphFormat.Style = doc.Styles[dataSource[2].CellStyle];
                                para_cell_wrappers5.AppendChild(new Run(doc, GetValue(dataSource[2].ModelName, performance).ToString()));
                                detailRow.Cells[9].AppendChild(para_cell_wrappers5);
                                break;
                        }
                    }
                }

                noteTable.AllowAutoFit = false;

                noteTable.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);

                noteTable.Alignment = TableAlignment.Center;

                db.EndTable();

                // The first record's chunk also carries whatever the caller had already written
                // into doc, such as the group heading and overview table.
                doc.Save(filePath, SaveFormat.Pdf);
                if (!AsposePdfHelper.AddPdfFileToDocument(generatePDF, filePath))
                {
                    throw new Exception("追加附件失败");
                }
                // The per-record PDF is deleted after its pages have been appended, so it does not
                // stay in workPath.
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                // The attachments go directly after the record's own pages in the merged PDF.
                InsertPdfAtt(performance, generatePDF);
                // The project counter advances once per record, for example from 1 to 2, and is
                // passed to the next document.
                if (projectLevelIndex > -1)
                {
                    dic[docStyles[projectLevelIndex].StyleName] += 1;
                }
                // The replaced doc lives only in this method. The caller keeps its own reference
                // and starts its own new document afterwards where it needs one.
                doc = AsposeHelper.CreateDocument(out tmpUrl, WaringFunc, dic, BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsGenerateSerial());
                db = AsposeHelper.GetBuilder(doc);
            }
        }
        /// <summary>
        /// Adds a record's attachments after its grid. Images and Word files are handed to
        /// AppendDocOrPicture as one named group. Every other type, PDF included, becomes an
        /// appendix entry plus a reference line in the text.
        /// </summary>
        public void InsertAttContent(Document doc, DocumentBuilder db, Performance performance, List<AppendixFiles> appendixList, string StyleName)
        {
            if (performance.IsAttachment.ToString().Equals("False"))
            {
                return;
            }
            else
            {
                Dictionary<string, List<string>> attList = new Dictionary<string, List<string>>();
                // The group name is '<PurchasingUnit> <ProjectName>-<Id>'.
                var IdName = performance.PurchasingUnit + " " + performance.ProjectName + "-" + performance.Id;
                List<string> att = new List<string>();
                List<TEQAttachment> useAppList = new List<TEQAttachment>();
                foreach (var attachment in performance.ScanCertificateList)
                {
                    // The extension is read from DownloadUrl and lower-cased; .jpg, .gif, .png,
                    // .bmp, .jpeg, .doc and .docx are placed inline.
                    if (Path.GetExtension(attachment.DownloadUrl).ToLower() == ".jpg" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".gif" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".png" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".bmp" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".docx" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".doc" ||
                        Path.GetExtension(attachment.DownloadUrl).ToLower() == ".jpeg")
                    {
                        // Entries take the form '<full path>*<FileName>', joining the file path
                        // with its display name.
                        att.Add(Path.Combine(model.workPath, attachment.DownloadUrl) + "*" + attachment.FileName);
                    }
                    else
                    {
                        // Every other extension, PDF included, is deferred to the appendix.
                        useAppList.Add(attachment);
                    }
                }
                attList.Add(IdName, att);
                AsposeHelper.AppendDocOrPicture(doc, db, attList, true, StyleName, true, 2);
                attList.Clear();
                foreach (var item in useAppList)
                {
                    AppendixFiles file = new AppendixFiles();
                    file.FileName = item.FileName;
                    file.FilePath = item.DownloadUrl;
                    file.ChapterType = "EQ_Achievements";
                    // Each appendix entry gets a new 32-digit hexadecimal id (the "N" format has
                    // no hyphens) and keeps DownloadUrl as its path.
                    file.Id = Guid.NewGuid().ToString("N");
                    appendixList.Add(file);
                    // For each appendix entry, a line naming the file is written in StyleName, in
                    // attachment order.
                    AsposeHelper.InsertTextToDoc(doc, db, StyleName, "详见附录： " + item.FileName);
                }
            }
        }

        #endregion
        #region 功能页面方法重载

        /// <summary>
        /// 获取资质服务器上文件信息列表
        /// </summary>
        /// <param name="searchword">搜索条件</param>
        /// <param name="pageSize">故总长度</param>
        /// <param name="pageNumber">当前截取页</param>
        /// <param name="pageInfo">传入引用参数用以返回当前数据页基本信息</param>
        /// <param name="receiveInfo">传出信息</param>
        /// <param name="isRefrenceForService">判断为资质引用服务共享的资质共享，为struct用于对itemload出来的数据集合进行操作</param>
        /// <returns>条件内数据</returns>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // The library file path is '<library root>\<FilePath>\<FilePath>.xml'; for example,
            // FilePath "P" gives root\P\P.xml.
            string filePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            // Paging and search are delegated to the data helper, and the resulting Performance
            // list is converted to T.
            return CommonHelper.TypeChangeForT1ToT2<T, Performance>(OperationData.quaDataPerformance.GetDataList(model.ChapterType, filePath, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, model.TemplateType));
        }

        /// <summary>
        /// 获取本地资质证明文件数据
        /// </summary>
        /// <param name="isFristLoad"></param>
        /// <returns></returns>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            //业绩数据在此重新加载
            if (isFristLoad)
            {
                // On first load, the list is read from the library file in the work folder, or
                // starts empty when that file does not exist. Later calls reuse the list already
                // held in model.
                string xmlFilePath = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(xmlFilePath))
                {
                    model.PerformanceList = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(Path.Combine(model.workPath, model.BidLibraryFileName), "Performances");//资质证明文件序列化实例
                }
                else
                {
                    model.PerformanceList = new List<Performance>();
                }
            }
            // Records are sorted by PurchasingUnit, and by SingningDate when units are equal.
            model.PerformanceList.Sort((p1, p2) =>
            {
                int result = p1.PurchasingUnit.CompareTo(p2.PurchasingUnit);
                if (result == 0)
                {
                    return p1.SingningDate.CompareTo(p2.SingningDate);
                }
                return result;
            });
            // SortNo is renumbered 1 to n in the new order; for example, three records get 1, 2
            // and 3.
            int index = 1;
            foreach (var item in model.PerformanceList)
            {
                item.SortNo = index++;
            }

            // The loaded and sorted records live in model.PerformanceList; the value returned here
            // is null.
            List<T> tempData = null;

            return tempData;
        }

        /// <summary>
        /// 自动引用数据
        /// </summary>
        /// <returns></returns>
        public override bool AutoReferenceLoadDataSource<TSource>()
        {
            try
            {
                var filePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");

                //获取章全部数据
                List<Performance> listPaincheckMeasure = new List<Performance>();
                if (File.Exists(filePath))
                {
                    // Only library records whose ChapterType equals this chapter's are considered.
                    // A missing library file leaves the list empty.
                    listPaincheckMeasure = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(filePath, model.TypeSerializeName).FindAll(c => c.ChapterType != null && c.ChapterType.Equals(model.ChapterType));
                }

                //获取筛选条件model
                List<FilterModel> filterModelList = LinqHelper.GetFilterModelListByAutoReference(model.ChapterType, BidQualificationConsts.OrganizationName);

                //条件筛选结果集
                List<Performance> dataResult = LinqHelper.GetFilterExpression(filterModelList, listPaincheckMeasure);

                #region 按条件自动查询引用数据

                //筛选结果为空时询问是否清空已引用的数据
                bool isClearData = true;

                // When the filter result is empty, the user is asked on the main form whether to
                // clear the existing references. Answering No keeps them, and the method returns
                // false.
                if (!dataResult.IsHasData())
                {
                    BaseCommonHelper.ControlInvoke(WELRITEC.BaseHelper.BidFileMakerHelper.BidFileMakerMainForm,
                        delegate
                        {
                            if (DialogResult.No ==
                                FrmMessage.Show("按条件未筛选出" + model.QuaName + "数据，是否清空已引用的数据？",
                                                           FrmMessageType.CancelAndConfirm))
                            {
                                isClearData = false;
                            }
                        }, false);
                }
                if (isClearData)
                {
                    // Attachments are copied first. isChange is set and true is returned only when
                    // both the copy and the serialisation of dataResult into the work file
                    // succeed. An empty result that the user agreed to clear is written as an
                    // empty list.
                    if (RefrenceList(dataResult))
                    {
                        if (XmlSerializerHelper.SerializerToFile(dataResult, model.TypeSerializeName, Path.Combine(model.workPath, model.BidLibraryFileName)))
                        {
                            model.isChange = true;
                            return true;
                        }
                    }
                }

                return false;
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is logged with its message and reported as false.
                LogHelper.WriteLog("获取本地资质证明文件数据错误AutoReferenceLoadDataSource：" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies each record's attachments from the library root into workPath\files and rewrites
        /// DownloadUrl to the relative 'files\&lt;name&gt;'. The records are changed in place, so
        /// AutoReferenceLoadDataSource serialises the rewritten paths.
        /// </summary>
        private bool RefrenceList(List<Performance> list)
        {
            try
            {
                // The target folder is created when it does not exist.
                var workpath = Path.Combine(model.workPath, "files");
                if (!Directory.Exists(workpath)) Directory.CreateDirectory(workpath);
                foreach (var inQPMList in list)
                {
                    var poolpath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
                    foreach (var att in inQPMList.ScanCertificateList)
                    {
                        LogHelper.WriteLog("DownloadUrl以\"-\"开头，开始替换");
                        var suffix = att.FileSuffix;
                        // The first character of DownloadUrl is dropped before combining; for
                        // example, "\a\b.pdf" becomes "a\b.pdf" under the library root.
                        // Path.Combine would otherwise take a rooted second part as the whole
                        // path. An empty DownloadUrl throws here, and the method returns false.
                        var combinePath = Path.Combine(poolpath, att.DownloadUrl.Substring(1, att.DownloadUrl.Length - 1));
                        LogHelper.WriteLog("去除\"-\"后,实际源文件地址：" + combinePath);
                        // The copy is named by FileId, or by FullFileName when FileId is empty.
                        var attachmentName = (string.IsNullOrEmpty(att.FileId) ? att.FullFileName : att.FileId);
                        var copyFilePath = Path.Combine(workpath, attachmentName);
                        LogHelper.WriteLog("实际目标地址：" + copyFilePath);
                        // DownloadUrl is rewritten before the copy, and is rewritten even when the
                        // source file is missing.
                        att.DownloadUrl = Path.Combine("files", attachmentName);
                        LogHelper.WriteLog("DownloadUrl替换完成，替换后地址：" + att.DownloadUrl);

                        if (File.Exists(combinePath))
                        {
                            // An existing file with the same name is overwritten.
                            File.Copy(combinePath, copyFilePath, true);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any copy or IO error stops the loop and is logged, and the method returns false.
                // Attachments handled before the error keep their rewritten paths.
                LogHelper.WriteLog("copy附件错误：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 加载界面
        /// 不需复写
        /// </summary>
        /// <param name="isFristLoad">是否首次加载</param>
        public override void LoadView<T>(bool isFristLoad)
        {
            //不需复写
        }

        /// <summary>
        /// 添加结构数据
        /// </summary>
        public override void AddNewStructData()
        {
            // The add dialog opens only when the category model is set. EventReturnPerformance is
            // routed to refEvent while the dialog is open.
            if (bidFileCategoryModel != null)
            {
                // The add dialog is disposed after closing, and its handler is detached.
                var frm = new FrmDealPerformance(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model, BidQualificationConsts.OrganizationName);
                frm.EventReturnPerformance += refEvent;
                if (frm.ShowDialog().Equals(DialogResult.OK))
                {
                    // The call with "0403" runs only when the dialog closes with OK.
                    BidLibraryController.GetTimeV2("", "0403");
                }
                frm.EventReturnPerformance -= refEvent;
                frm.Dispose();
            }
        }

        /// <summary>
        /// 修改结构数据
        /// </summary>
        public override void ModifyStructData(View.QualificationView.IQuaCard selectedCard)
        {
            // The first control of RealContainer must be an ObjectListView; otherwise the method
            // does nothing.
            var objectList = RealContainer.Controls[0] as ObjectListView;
            if (objectList != null)
            {
                // An empty list or a missing selection shows a message and returns without opening
                // the dialog.
                if (objectList.Items == null || objectList.Items.Count == 0)
                {
                    FrmMessage.Show("请添加或引用数据后再修改");
                    return;
                }

                if (objectList.SelectedItem == null)
                {
                    FrmMessage.Show("请选择需要修改的数据");
                    return;
                }
                // The RowObject of the selected row is taken as the Performance to edit and handed
                // to the dialog.
                var performance = (Performance)objectList.SelectedItem.RowObject;

                using (var frm = new FrmDealPerformance(bidFileCategoryModel.FilePath,
                    bidFileCategoryModel.UploadFileType, model, BidQualificationConsts.BidEditPath,
                    performance))
                {
                    // Removing the handler before adding it keeps refEvent subscribed exactly
                    // once; the using block disposes the dialog after it closes.
                    frm.EventReturnPerformance -= refEvent;
                    frm.EventReturnPerformance += refEvent;
                    if (frm.ShowDialog().Equals(DialogResult.OK))
                    {
                        // The call with "0304" runs only when the edit dialog closes with OK.
                        BidLibraryController.GetTimeV2("", "0304");
                    }
                }
            }

        }
        #endregion

        #region 自动取值方法

        /// <summary>
        /// 章数据自动取值方法
        /// </summary>
        /// <param name="chapterType">章数据类型</param>
        /// <param name="chapterName">章名称</param>
        /// <returns>表格自动取值需要返回的数据</returns>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            // Counts records per supplier for this chapter type. Status "01" records give the
            // first number and Status "00" records the second. Records with any other status, or
            // with a null ChapterType, are ignored.
            List<StuctAutoValue> stuctAutoValueList = new List<StuctAutoValue>();
            //获取提供了多少个业绩
            var performanceList = model.PerformanceList.FindAll(
                   (Performance c) => c.ChapterType != null && c.ChapterType.Equals(chapterType) && c.Status.Equals("01"));
            var performanceListNo = model.PerformanceList.FindAll(
                   (Performance c) => c.ChapterType != null && c.ChapterType.Equals(chapterType) && c.Status.Equals("00"));
            // When either status has matches, one entry is produced per supplier; otherwise the
            // single zero entry below is returned.
            if (performanceList?.Count > 0 || performanceListNo?.Count > 0)
            {
                // Suppliers are listed in first-seen order, "01" records first, so each supplier
                // appears once.
                var companyList = new List<string>();
                if (performanceList?.Count > 0)
                {
                    foreach (var item in performanceList)
                    {
                        if (!companyList.Contains(item.SupplierName))
                        {
                            companyList.Add(item.SupplierName);
                        }
                    }
                }
                if (performanceListNo?.Count > 0)
                {
                    foreach (var item in performanceListNo)
                    {
                        if (!companyList.Contains(item.SupplierName))
                        {
                            companyList.Add(item.SupplierName);
                        }
                    }
                }
                companyList.ForEach(company =>
                {
                    var auto = new StuctAutoValue();
                    auto.RelChapterType = chapterType;
                    auto.CompanyName = company;
                    // Count stores only the "01" number; the "00" number appears only in the text.
                    auto.Count = performanceList?.Count > 0 ? performanceList.FindAll(o => o.SupplierName.Equals(company)).Count : 0;
                    var countNo = performanceListNo?.Count > 0 ? performanceListNo.FindAll(o => o.SupplierName.Equals(company)).Count : 0;
                    // For example, a supplier with two "01" records and one "00" record gives
                    // "提供了2个已投运/完成、1个进行中的" followed by chapterName.
                    auto.DataValue = string.Format("提供了{0}个已投运/完成、{1}个进行中的{2}", auto.Count, countNo, chapterName);
                    stuctAutoValueList.Add(auto);
                });
            }
            else
            {
                // With no matching records, a single entry with an empty CompanyName and zero
                // counts is returned, so the result is never empty.
                var auto = new StuctAutoValue();
                auto.RelChapterType = chapterType;
                auto.CompanyName = "";
                auto.Count = 0;
                auto.DataValue = "提供了0个已投运/完成、0个进行中的" + chapterName;
                stuctAutoValueList.Add(auto);
            }

            return stuctAutoValueList;
        }

        #endregion //自动取值方法
        #endregion
    }
    #endregion
}
