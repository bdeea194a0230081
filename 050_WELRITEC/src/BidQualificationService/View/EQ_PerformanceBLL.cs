/*
 * Turns a list of performance records into Word content with Aspose.Words, and also loads,
 * auto-references and edits those records. SaveDoc chooses a path by whether the records carry
 * goods lists. Either path can split the records into status sections, writes a summary table,
 * then writes per-record detail tables grouped by partner or supplier. After each table,
 * attachments are either placed inline or registered as appendix files, and the document is saved
 * under model.workPath. model.PerformanceList is the shared state: LoadDataSource fills, sorts and
 * numbers it, and the save, edit and summary methods read it. Auto-referencing filters the central
 * library file, copies attachments into the work folder and rewrites the local XML.
 */
using System;
using WELRITEC.BaseModel;
using System.Collections.Generic;
using WELRITEC.Internationalized;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.QualificationModels.StructBaseModel;
using Aspose.Words;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using System.Windows.Forms;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.BidFile;
using System.Linq;
using System.IO;
using Comm.Library.XML;
using ObjectListViewEx;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BaseHelper;
using Comm.Library.Log;
using WELRITEC.FrmMessageBox;
using WELRITEC.Res;
using WELRITEC.BidQualification.Common;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationAutoReference.Common;
using LinQManage.Models;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// Business logic for one performance chapter, built on the shared BLLBase behaviour.
    /// </summary>
    public class EQ_PerformanceBLL : BLLBase
    {
        /// <summary>
        /// The same object handed to the base constructor, kept here with its concrete type so
        /// PerformanceList, FormInfos, workPath and the other performance-specific members can be
        /// reached without casting.
        /// </summary>
        protected PerformanceModelBase model;
        public EQ_PerformanceBLL(PerformanceModelBase t)
            : base(t)
        {
            model = t;
        }
        /// <summary>
        /// 获取容器
        /// </summary>
        public override Control RealContainer
        {
            get
            {
                // ModifyStructData expects this container's first child control to be an
                // ObjectListView holding Performance rows.
                return SpecialCardContainer;
            }
        }
        #region 需要重写的方法
        /// <summary>
        /// 保存Word数据
        /// </summary>
        /// <param name="doc"></param>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // Records with goods lists need an extra detail block under each summary row, so they
            // take a separate writer from plain records.
            if (model.IsHaveGoodsList)
            {
                SaveDocWithGoodsList(doc, eqBidFileIndexItem);
            }
            else
            {
                SaveDocWithoutGoodsList(doc, eqBidFileIndexItem);
            }
        }

        /// <summary>
        /// 有商品列表的业绩写入Word
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="eqBidFileIndexItem"></param>
        private void SaveDocWithGoodsList(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // One builder is reused for the whole document, so every section, table and page break
            // below is appended in call order.
            DocumentBuilder db = AsposeHelper.GetBuilder(doc);
            //记录数为空或为0，则直接保存Word
            if (model.PerformanceList == null || model.PerformanceList.Count == 0)
            {
                // With no records, the document is still saved so the output file exists, and the
                // appendix records for the "EQ_Achievements" chapter in workPath are cleared so no
                // stale attachments remain listed.
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                //修改附录记录
                AppendixFiles.Clear("EQ_Achievements", model.workPath);
                return;
            }
            List<UCellStyle> headerStyleList = new List<UCellStyle>();
            List<UCellStyle> cellStyleList = new List<UCellStyle>();
            List<string> headerList = new List<string>();
            // Only columns flagged IsShowOnGrid appear in the summary table; headers, header
            // styles and cell styles are built in the same order, so position i in each list
            // refers to the same column.
            List<TitleColumn> gridInfos = model.FormInfos.TitleColumnlist.FindAll(c => c.IsShowOnGrid);
            foreach (TitleColumn t in gridInfos)
            {
                headerList.Add(t.TitleText);
                UCellStyle ucHeader = new UCellStyle();
                // CellWidthPercent is parsed as a number and applied to the full width in points;
                // for example, with pageTotalPoint at 480 and a percent of "25", the width is 480
                // * 25 / 100 = 120 points. A non-numeric percent makes double.Parse throw.
                ucHeader.CellWidth = (double)pageTotalPoint * double.Parse(t.CellWidthPercent) / 100;
                ucHeader.CellStyle = "StyletTitleCenter";
                headerStyleList.Add(ucHeader);
                UCellStyle ucCell = new UCellStyle();
                ucCell.CellWidth = (double)pageTotalPoint * double.Parse(t.CellWidthPercent) / 100;
                ucCell.CellStyle = "styleCellTextLeft";
                cellStyleList.Add(ucCell);
            }
            // Fixed widths for the two-column goods detail block under each row: an 80-point label
            // column and a 390-point text column, passed on as detailHeaderStyle and
            // detailCellStyle.
            UCellStyle ucSubHeader = new UCellStyle();
            ucSubHeader.CellStyle = "StyletTitleCenter";
            ucSubHeader.CellWidth = (double)80;
            UCellStyle ucSubCell = new UCellStyle();
            ucSubCell.CellStyle = "styleCellTextLeft";
            ucSubCell.CellWidth = (double)390;

            // Each entry's key is tested with Contains against a record's Status, so one entry can
            // gather several statuses, and its value becomes that section's heading. Entries that
            // match no record write nothing. A record whose status matches several keys is written
            // in each of those sections.
            if (model.PerformanceStatusAndName?.Count > 0)
            {
                foreach (var item in model.PerformanceStatusAndName)
                {
                    var tempPerformanceList = model.PerformanceList.FindAll(o => item.Key.Contains(o.Status));
                    if (tempPerformanceList?.Count > 0)
                    {
                        StartSaveDocWithGoodsList(doc, db, headerStyleList, cellStyleList, headerList, gridInfos, ucSubHeader, ucSubCell, eqBidFileIndexItem, tempPerformanceList, item.Value);
                        // Blank paragraph separating consecutive status sections.
                        db.Writeln("");//换行
                    }
                }

            }
            else
            {
                // Without status sections, all records go under one heading taken from the index
                // item's name.
                StartSaveDocWithGoodsList(doc, db, headerStyleList, cellStyleList, headerList, gridInfos, ucSubHeader, ucSubCell, eqBidFileIndexItem, model.PerformanceList);
            }

            doc.Save(Path.Combine(model.workPath, model.DocFileName));
        }
        /// <summary>
        /// Writes one section: a level-1 heading, a summary table whose rows can carry goods lines,
        /// then detail tables for each record. When records come from more than one supplier, the
        /// detail tables are grouped by supplier. Non-inline attachments are gathered along the way
        /// and recorded as appendix files at the end.
        /// </summary>
        private void StartSaveDocWithGoodsList(Document doc, DocumentBuilder db, List<UCellStyle> headerStyleList, List<UCellStyle> cellStyleList, List<string> headerList, List<TitleColumn> gridInfoList, UCellStyle detailHeaderStyle, UCellStyle detailCellStyle, BidFileIndexItem eqBidFileIndexItem, List<Performance> performances, string chapterName = null)
        {
            //先写入首标题
            AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", chapterName != null ? chapterName : (string)eqBidFileIndexItem.Name);

            // One entry per record, in the order of the performances list, feeding the summary
            // table.
            List<TableWithDetailData> tableWithDetails = new List<TableWithDetailData>();
            foreach (var item in performances)
            {
                TableWithDetailData tableWithDetailData = new TableWithDetailData();
                // Cell texts follow the gridInfoList column order, with each value read from the
                // record by the column's ModelName through GetValue.
                tableWithDetailData.MainRowData = gridInfoList.Select(column => GetValue(column.ModelName, item).ToString()).ToList();
                List<DetailDataModel> listDetailData = new List<DetailDataModel>();
                if (item.DetailsList != null && item.DetailsList.Details != null && item.DetailsList.Details.Count > 0)
                {
                    foreach (var detailItem in item.DetailsList.Details)
                    {
                        // Inside this loop, model is a local DetailDataModel that shadows the
                        // class field, so the field is out of reach until the loop ends.
                        DetailDataModel model = new DetailDataModel();
                        model.DetailText = detailItem.Memo;
                        if (detailItem.Detaillist != null)
                        {
                            // Goods lines are numbered from 1 within each detail item; for
                            // example, goods "Pump" with quantity 2 and unit "sets" at index 0
                            // gives "1、Pump    2sets".
                            List<string> detailData = detailItem.Detaillist.Select((t, i) => string.Format(@"{0}、{1}    {2}{3}", (i + 1).ToString(), t.GoodsName, t.GoodsQuantity, t.GoodsUnit)).ToList<string>();
                            model.DetailData = detailData;
                        }
                        // A detail is kept only when it has at least one goods line; a detail that
                        // has only a Memo is dropped.
                        if (model.DetailData != null)
                        {
                            if (model.DetailData.Count > 0)
                            {
                                listDetailData.Add(model);
                            }
                        }
                    }
                    // Null rather than an empty list when no detail survives, matching the case
                    // where a record has no details at all.
                    tableWithDetailData.ListDetails = listDetailData.Count > 0 ? listDetailData : null;
                }
                else
                {
                    tableWithDetailData.ListDetails = null;
                }
                tableWithDetails.Add(tableWithDetailData);
            }

            //写入表格内容
            AsposeHelper.InsertTableToDoc(doc, db, headerStyleList, cellStyleList, detailHeaderStyle, detailCellStyle, headerList, tableWithDetails);
            //获取行信息,依次添加表格行信息
            List<string> rowList = model.FormInfos.TitleColumnlist.Select(c => c.RowIndex).Distinct().ToList();
            // The row indexes are strings and are sorted as text, so "10" comes before "2". The
            // order of the detail-table rows depends on how RowIndex values are written.
            rowList.Sort();//按照行排序
            //获取供应商
            List<string> supplierList = new List<string>();
            // The achievements chapter groups records by Partner; every other chapter type groups
            // them by SupplierName. Names keep the order in which they first appear.
            if (model.ChapterType.Equals("EQ_Achievements"))
            {
                foreach (Performance pFD in performances)
                {
                    if (supplierList.Contains(pFD.Partner) == false)
                    {
                        supplierList.Add(pFD.Partner);
                    }
                }
            }
            else
            {
                foreach (Performance pFD in performances)
                {
                    if (supplierList.Contains(pFD.SupplierName) == false)
                    {
                        supplierList.Add(pFD.SupplierName);
                    }
                }
            }

            // Shared across every CreateTable call in this section, so all non-inline attachments
            // of all suppliers are written to the appendix records in one update at the end.
            List<AppendixFiles> appendixList = new List<AppendixFiles>();
            Dictionary<string, List<string>> peDict = new Dictionary<string, List<string>>();
            // A single supplier gets its records written directly, with no per-supplier
            // subheading.
            if (supplierList.Count == 1)
            {
                CreateTable(doc, db, performances, rowList, "StyleContent", "StyleContent", appendixList);
            }
            else
            {
                if (model.ChapterType.Equals("EQ_Achievements"))
                {
                    // Each group is built from names taken out of this same list, so every group
                    // has at least one record and pformance[0] is always present.
                    var pefs = supplierList.Select(companyName => performances.FindAll(c => c.Partner.Equals(companyName)));
                    foreach (List<Performance> pformance in pefs)
                    {
                        // The subheading joins the partner name, "的" and the section name, falling
                        // back to model.QuaName when no status-section name was passed.
                        AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", pformance[0].Partner + "的" + (chapterName != null ? chapterName : model.QuaName));
                        db.Writeln("");//换行
                        CreateTable(doc, db, pformance, rowList, "StyleContent", "StyleContent", appendixList);

                    }
                }
                else
                {
                    var pefs = supplierList.Select(companyName => performances.FindAll(c => c.SupplierName.Equals(companyName)));
                    foreach (List<Performance> pformance in pefs)
                    {
                        AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", pformance[0].SupplierName + "的" + (chapterName != null ? chapterName : model.QuaName));
                        db.Writeln("");//换行
                        CreateTable(doc, db, pformance, rowList, "StyleContent", "StyleContent", appendixList);
                        // Page break after every supplier group except the one whose name matches
                        // the last supplier in the list.
                        if (!supplierList.Last().Equals(pformance[0].SupplierName))
                        {
                            // The style is reset before the blank line so the paragraph that
                            // carries the page break uses StyleContent and not whatever style the
                            // table left on the builder.
                            db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                            db.Writeln("");//换行
                            db.InsertBreak(BreakType.PageBreak);
                        }
                    }
                }
            }
            //修改附录记录
            AppendixFiles.UpdateListByChapterType(appendixList, "EQ_Achievements", model.workPath);
        }

        /// <summary>
        /// 没有商品列表的业绩写入Word
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="eqBidFileIndexItem"></param>
        private void SaveDocWithoutGoodsList(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // Same flow as the goods-list path, except that the column configuration is checked
            // first.
            DocumentBuilder db = AsposeHelper.GetBuilder(doc);
            //记录数为空或为0，则直接保存Word
            if (model.PerformanceList == null || model.PerformanceList.Count == 0)
            {
                // With no records, the document is saved unchanged and the chapter's appendix
                // records are cleared.
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                //修改附录记录
                AppendixFiles.Clear("EQ_Achievements", model.workPath);
                return;
            }
            // Without column configuration no table can be laid out, so the user is told and the
            // event is logged. The method returns before saving, so the document file is not
            // written on this path.
            if (model.FormInfos.TitleColumnlist == null || model.FormInfos.TitleColumnlist.Count == 0)
            {
                FrmMessage.ShowModal(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                LogHelper.WriteLog(model.QuaName + "缺少生成PDF配置文件，请联系客服人员！");
                return;
            }
            // Status sectioning works as in SaveDocWithGoodsList: key matched with Contains
            // against Status, value used as the section heading, and empty sections skipped.
            if (model.PerformanceStatusAndName?.Count > 0)
            {
                foreach (var item in model.PerformanceStatusAndName)
                {
                    var tempPerformanceList = model.PerformanceList.FindAll(o => item.Key.Contains(o.Status));
                    if (tempPerformanceList?.Count > 0)
                    {
                        StartSaveDocWithoutGoodsList(doc, db, eqBidFileIndexItem, tempPerformanceList, item.Value);
                        db.Writeln("");//换行
                    }
                }

            }
            else
            {
                // No status sections: all records under the index item's name.
                StartSaveDocWithoutGoodsList(doc, db, eqBidFileIndexItem, model.PerformanceList);
            }

            // The document is saved only after every section has been appended through the shared
            // builder.
            doc.Save(Path.Combine(model.workPath, model.DocFileName));

        }
        /// <summary>
        /// Writes one section for records without goods lists: a heading, a plain grid table with
        /// one header row and one row per record, then per-record detail tables grouped by
        /// supplier. Non-inline attachments are registered as appendix files at the end.
        /// </summary>
        private void StartSaveDocWithoutGoodsList(Document doc, DocumentBuilder db, BidFileIndexItem eqBidFileIndexItem, List<Performance> performances, string chapterName = null)
        {
            //先写入首标题
            AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", chapterName != null ? chapterName : (string)eqBidFileIndexItem.Name);
            List<TitleColumn> gridInfoList = model.FormInfos.TitleColumnlist.FindAll(c => c.IsShowOnGrid);
            // The grid table is skipped entirely when no column is flagged IsShowOnGrid, but the
            // detail tables are still written.
            if (BaseCommonHelper.IsHasData(gridInfoList))
            {
                Comm.Library.AsposeHelper.Model.GridTable gridTable = new Comm.Library.AsposeHelper.Model.GridTable();
                // One extra row for the header; for example, 3 records give RowCount 4.
                gridTable.RowCount = performances.Count + 1;
                gridTable.ColumnCount = gridInfoList.Count;
                gridTable.TableRows = new List<Comm.Library.AsposeHelper.Model.TableRow>();
                Comm.Library.AsposeHelper.Model.TableRow tableRow = new Comm.Library.AsposeHelper.Model.TableRow();
                tableRow.TableCells = new List<Comm.Library.AsposeHelper.Model.TableCell>();
                foreach (var item in gridInfoList)
                {
                    // Columns share the width equally as a percentage string; 4 columns give
                    // "25%", while 3 columns give the full double text of 33.33…, followed by "%".
                    tableRow.TableCells.Add(new Comm.Library.AsposeHelper.Model.TableCell { Width = ((1.000 / gridInfoList.Count()) * 100).ToString() + "%", ContentValue = item.TitleText });
                }
                gridTable.TableRows.Add(tableRow);
                foreach (var item in performances)
                {
                    Comm.Library.AsposeHelper.Model.TableRow tableRowData = new Comm.Library.AsposeHelper.Model.TableRow();
                    tableRowData.TableCells = new List<Comm.Library.AsposeHelper.Model.TableCell>();
                    foreach (var column in gridInfoList)
                    {
                        // Data cells set no Width, so only the header row carries the column
                        // widths.
                        tableRowData.TableCells.Add(new Comm.Library.AsposeHelper.Model.TableCell { ContentValue = GetValue(column.ModelName, item).ToString() });
                    }
                    gridTable.TableRows.Add(tableRowData);
                }
                AsposeHelper.InsertAttachedPortaitTableToDoc(doc, db, gridTable, Convert.ToInt32("10"), true, false, false);
            }
            //获取行信息,依次添加表格行信息
            List<string> rowList = model.FormInfos.TitleColumnlist.Select(c => c.RowIndex).Distinct().ToList();
            // Text sort of row indexes, as in the goods-list path: "10" sorts before "2".
            rowList.Sort();//按照行排序
            //获取供应商
            List<string> supplierList = new List<string>();
            // Grouping key: Partner for the achievements chapter, SupplierName otherwise, in order
            // of first appearance.
            if (model.ChapterType.Equals("EQ_Achievements"))
            {
                foreach (Performance pFD in performances)
                {
                    if (supplierList.Contains(pFD.Partner) == false)
                    {
                        supplierList.Add(pFD.Partner);
                    }
                }
            }
            else
            {
                foreach (Performance pFD in performances)
                {
                    if (supplierList.Contains(pFD.SupplierName) == false)
                    {
                        supplierList.Add(pFD.SupplierName);
                    }
                }

            }
            // Collects the non-inline attachments from every CreateTable call below; they are
            // saved in one update at the end.
            List<AppendixFiles> appendixList = new List<AppendixFiles>();
            Dictionary<string, List<string>> peDict = new Dictionary<string, List<string>>();
            // One supplier: detail tables with no supplier subheading.
            if (supplierList.Count == 1)
            {
                CreateTable(doc, db, performances, rowList, "StyleContent", "StyleContent", appendixList);
            }
            else
            {
                if (model.ChapterType.Equals("EQ_Achievements"))
                {
                    // Groups come from names found in this same list, so each group is non-empty
                    // and index 0 is present.
                    var pefs = supplierList.Select(companyName => performances.FindAll(c => c.Partner.Equals(companyName)));
                    foreach (List<Performance> pformance in pefs)
                    {
                        AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", pformance[0].Partner + "的" + (chapterName != null ? chapterName : model.QuaName));
                        db.Writeln("");//换行
                        CreateTable(doc, db, pformance, rowList, "StyleContent", "StyleContent", appendixList);
                    }
                }
                else
                {
                    var pefs = supplierList.Select(companyName => performances.FindAll(c => c.SupplierName.Equals(companyName)));
                    foreach (List<Performance> pformance in pefs)
                    {
                        // In this path the supplier subheading uses StyleLevel3, whereas the
                        // goods-list path uses StyleContent.
                        AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel3", pformance[0].SupplierName + "的" + (chapterName != null ? chapterName : model.QuaName));
                        db.Writeln("");//换行
                        CreateTable(doc, db, pformance, rowList, "StyleContent", "StyleContent", appendixList);
                        // Page break between supplier groups, skipped after the group matching the
                        // last supplier name.
                        if (!supplierList.Last().Equals(pformance[0].SupplierName))
                        {
                            db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                            db.Writeln("");//换行
                            db.InsertBreak(BreakType.PageBreak);
                        }
                    }
                }
            }
            //修改附录记录
            AppendixFiles.UpdateListByChapterType(appendixList, "EQ_Achievements", model.workPath);
        }

        /// <summary>
        /// For each record this writes the project name, then a table with one row per RowIndex.
        /// Each row starts as 12 empty cells, which are merged into label/value pairs according to
        /// how many configured columns share that row index. The record's attachments follow the
        /// table, and a page break separates one record from the next.
        /// </summary>
        public void CreateTable(Document doc, DocumentBuilder db, List<Performance> listPerformance, List<string> rowIndexList, string TanleStyleName, string AttStyleName, List<AppendixFiles> appendixList)
        {
            foreach (Performance p in listPerformance)
            {
                // The project name is written as a caption above the record's detail table.
                AsposeHelper.InsertTextToDoc(doc, db, TanleStyleName, p.ProjectName);
                db.Writeln("");//换行
                // Rows are built as nodes and added straight to this table; StartTable and
                // EndTable only bracket the table for the builder.
                Aspose.Words.Tables.Table table = db.StartTable();
                foreach (string rowIndex in rowIndexList)
                {
                    Aspose.Words.Tables.Row row = new Aspose.Words.Tables.Row(doc);
                    // DataRowHeight is held in millimetres and converted to points, the unit
                    // Aspose uses for row heights.
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.DataRowHeight);
                    // 使用深拷贝获取数据
                    List<TitleColumn> titlColumns = model.FormInfos.TitleColumnlist.FindAll(c => c.RowIndex.Equals(rowIndex))
                        .DeepCloneBySerialize<List<TitleColumn>>();

                    //如果status=00，终止日期栏 加上 “计划”,如有额外行数，暂时不用修改
                    TitleColumn end = titlColumns.Find(c => c.ModelName.Equals("EndTime"));
                    // Only rows that contain an "EndTime" column get their title changed.
                    if (end != null)
                    {
                        // Status "00" keeps the text after the first '/'; a title with no '/' is
                        // kept whole, because IndexOf returns -1 and -1 + 1 = 0. Other statuses
                        // keep the text after "计划", skipping its two characters: "X计划Y" becomes
                        // "Y". The deep-cloned columns are edited, not the shared configuration,
                        // so each record starts from the full original title.
                        end.TitleText = p.Status.Equals("00") ? end.TitleText.Substring(end.TitleText.IndexOf('/') + 1) : end.TitleText.Substring(end.TitleText.IndexOf("计划") + 2);
                    }
                    // 填充行
                    AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 12);
                    table.Rows.Add(row);
                    // Fixed column widths keep the 12-cell grid even, so the merged spans line up
                    // from row to row.
                    table.AutoFit(Aspose.Words.Tables.AutoFitBehavior.FixedColumnWidths);
                    // Rows with no configured columns or more than three keep their 12 empty cells
                    // and receive no text.
                    switch (titlColumns.Count)
                    {
                        // One column: label in cells 0–1, value in cells 2–11; text goes into the
                        // first cell of each merged span.
                        case 1:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                            AsposeHelper.MergeCells(row.Cells[2], row.Cells[11]);
                            Paragraph nameHeader = new Paragraph(doc);
                            // Labels use the column's HeaderStyle and values its CellStyle, both
                            // looked up by name in the document's styles.
                            nameHeader.ParagraphFormat.Style = doc.Styles[titlColumns[0].HeaderStyle];
                            nameHeader.AppendChild(new Run(doc, titlColumns[0].TitleText));
                            row.Cells[0].AppendChild(nameHeader);
                            Paragraph wordType = new Paragraph(doc);
                            wordType.ParagraphFormat.Style = doc.Styles[titlColumns[0].CellStyle];
                            wordType.AppendChild(new Run(doc, GetValue(titlColumns[0].ModelName, p).ToString()));
                            row.Cells[2].AppendChild(wordType);
                            break;
                        // Two columns: label 0–1, value 2–5, label 6–7, value 8–11, so each pair
                        // takes half the row.
                        case 2:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[1]);
                            AsposeHelper.MergeCells(row.Cells[2], row.Cells[5]);
                            AsposeHelper.MergeCells(row.Cells[6], row.Cells[7]);
                            AsposeHelper.MergeCells(row.Cells[8], row.Cells[11]);
                            Paragraph nameHeader1 = new Paragraph(doc);
                            nameHeader1.ParagraphFormat.Style = doc.Styles[titlColumns[0].HeaderStyle];
                            nameHeader1.AppendChild(new Run(doc, titlColumns[0].TitleText));
                            row.Cells[0].AppendChild(nameHeader1);
                            Paragraph wordType1 = new Paragraph(doc);
                            wordType1.ParagraphFormat.Style = doc.Styles[titlColumns[0].CellStyle];
                            wordType1.AppendChild(new Run(doc, GetValue(titlColumns[0].ModelName, p).ToString()));
                            row.Cells[2].AppendChild(wordType1);
                            Paragraph threeLevelCategoryHeader = new Paragraph(doc);
                            threeLevelCategoryHeader.ParagraphFormat.Style = doc.Styles[titlColumns[1].HeaderStyle];
                            threeLevelCategoryHeader.AppendChild(new Run(doc, titlColumns[1].TitleText));
                            row.Cells[6].AppendChild(threeLevelCategoryHeader);
                            Paragraph threeLevelCategory = new Paragraph(doc);
                            threeLevelCategory.ParagraphFormat.Style = doc.Styles[titlColumns[1].CellStyle];
                            threeLevelCategory.AppendChild(new Run(doc, GetValue(titlColumns[1].ModelName, p).ToString()));
                            row.Cells[8].AppendChild(threeLevelCategory);
                            break;
                        // Three columns: single-cell labels at 0, 4 and 8, each followed by a
                        // three-cell value span (1–3, 5–7, 9–11), so each pair takes a third of
                        // the row.
                        case 3:
                            AsposeHelper.MergeCells(row.Cells[0], row.Cells[0]);
                            AsposeHelper.MergeCells(row.Cells[1], row.Cells[3]);
                            AsposeHelper.MergeCells(row.Cells[4], row.Cells[4]);
                            AsposeHelper.MergeCells(row.Cells[5], row.Cells[7]);
                            AsposeHelper.MergeCells(row.Cells[8], row.Cells[8]);
                            AsposeHelper.MergeCells(row.Cells[9], row.Cells[11]);

                            Paragraph nameHeader2 = new Paragraph(doc);
                            nameHeader2.ParagraphFormat.Style = doc.Styles[titlColumns[0].HeaderStyle];
                            nameHeader2.AppendChild(new Run(doc, titlColumns[0].TitleText));
                            row.Cells[0].AppendChild(nameHeader2);
                            Paragraph wordType2 = new Paragraph(doc);
                            wordType2.ParagraphFormat.Style = doc.Styles[titlColumns[0].CellStyle];
                            wordType2.AppendChild(new Run(doc, GetValue(titlColumns[0].ModelName, p).ToString()));
                            row.Cells[1].AppendChild(wordType2);
                            Paragraph threeLevelCategoryHeader1 = new Paragraph(doc);
                            threeLevelCategoryHeader1.ParagraphFormat.Style = doc.Styles[titlColumns[1].HeaderStyle];
                            threeLevelCategoryHeader1.AppendChild(new Run(doc, titlColumns[1].TitleText));
                            row.Cells[4].AppendChild(threeLevelCategoryHeader1);
                            Paragraph threeLevelCategory1 = new Paragraph(doc);
                            threeLevelCategory1.ParagraphFormat.Style = doc.Styles[titlColumns[1].CellStyle];
                            threeLevelCategory1.AppendChild(new Run(doc, GetValue(titlColumns[1].ModelName, p).ToString()));
                            row.Cells[5].AppendChild(threeLevelCategory1);
                            Paragraph mainParametersHeader = new Paragraph(doc);
                            mainParametersHeader.ParagraphFormat.Style = doc.Styles[titlColumns[2].HeaderStyle];
                            mainParametersHeader.AppendChild(new Run(doc, titlColumns[2].TitleText));
                            row.Cells[8].AppendChild(mainParametersHeader);
                            Paragraph mainParameters = new Paragraph(doc);
                            mainParameters.ParagraphFormat.Style = doc.Styles[titlColumns[2].CellStyle];
                            mainParameters.AppendChild(new Run(doc, GetValue(titlColumns[2].ModelName, p).ToString()));
                            row.Cells[9].AppendChild(mainParameters);
                            break;
                    }
                }
                // After all rows are in place, auto-fit is turned off and the table is pinned to
                // the full pageTotalPoint width and centered.
                table.AllowAutoFit = false;
                table.PreferredWidth = Aspose.Words.Tables.PreferredWidth.FromPoints((double)pageTotalPoint);
                table.Alignment = Aspose.Words.Tables.TableAlignment.Center;
                db.EndTable();
                // Attachments are written right after each record's own table so they stay next to
                // it.
                InsertAttContent(doc, db, p, appendixList, AttStyleName);
                // Records are compared by reference with the last one; every record except the
                // last is followed by a page break.
                if (p != listPerformance.Last())
                {
                    db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    db.Writeln("");//换行
                    db.InsertBreak(BreakType.PageBreak);
                }
            }
        }

        /// <summary>
        /// Splits a record's scan attachments in two. Images and Word files go inline into the
        /// document under a caption; all other files become appendix records, with a "详见附录"
        /// reference line in the body. New appendix entries are added to the caller's appendixList.
        /// </summary>
        public void InsertAttContent(Document doc, DocumentBuilder db, Performance performance, List<AppendixFiles> appendixList, string StyleName)
        {
            Dictionary<string, List<string>> peDict = new Dictionary<string, List<string>>();
            // The caption key joins purchasing unit, project name and Id; for example, "CityWater
            // Station-17".
            string d = performance.PurchasingUnit + " " + performance.ProjectName + "-" + performance.Id;

            List<string> imagList = new List<string>();
            List<TEQAttachment> docList = new List<TEQAttachment>();
            foreach (TEQAttachment fi in performance.ScanCertificateList)
            {
                // The extension check ignores case, so ".PNG" and ".Docx" count as inline files.
                if (Path.GetExtension(fi.DownloadUrl).ToLower() == ".jpg"
                    || Path.GetExtension(fi.DownloadUrl).ToLower() == ".gif"
                    || Path.GetExtension(fi.DownloadUrl).ToLower() == ".png"
                    || Path.GetExtension(fi.DownloadUrl).ToLower() == ".bmp"
                    || Path.GetExtension(fi.DownloadUrl).ToLower() == ".docx"
                    || Path.GetExtension(fi.DownloadUrl).ToLower() == ".doc"
                    || Path.GetExtension(fi.DownloadUrl).ToLower() == ".jpeg")
                {
                    // Each entry is the full path under workPath and the display file name, joined
                    // by "*" for AppendDocOrPicture.
                    imagList.Add(Path.Combine(model.workPath, fi.DownloadUrl) + "*" + fi.FileName);
                }
                else
                {
                    docList.Add(fi);
                }
            }
            // The dictionary holds only this record's key, and the entry is added even when
            // imagList is empty. It is cleared once the helper has used it.
            peDict.Add(d, imagList);
            AsposeHelper.AppendDocOrPicture(doc, db, peDict, true, StyleName, true, 2);
            peDict.Clear();

            foreach (TEQAttachment item in docList)
            {
                AppendixFiles af = new AppendixFiles();
                af.FileName = item.FileName;
                af.FilePath = item.DownloadUrl;
                af.ChapterType = "EQ_Achievements";
                // A fresh 32-hex-digit id without hyphens is made for each appendix entry, so the
                // same file attached twice gets two entries.
                af.Id = Guid.NewGuid().ToString("N");
                appendixList.Add(af);
                //在正文中写入附录文件名
                AsposeHelper.InsertTextToDoc(doc, db, StyleName, "详见附录： " + item.FileName);
            }
        }
        #endregion
        #region 其他业务逻辑方法

        /// <summary>
        /// 按照关键字查询按页查询绩效评价表并返回，结果按照服务端格式返回
        /// </summary>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="pageInfo">页信息</param>
        /// <param name="receiveInfo">返回的错误信息</param>
        /// <param name="isRefrenceForService">true:供服务端查询资质使用,false:供客户端使用</param>
        /// <returns>业绩列表</returns>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // The library file path is savePath\FilePath\FilePath.xml; for example, FilePath
            // "Perf" gives <savePath>\Perf\Perf.xml. Paging and keyword search are done inside
            // GetDataList, and the Performance list is then converted to T.
            string bidLibraryFile = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            List<Performance> performances = quaDataPerformance.GetDataList(model.ChapterType, bidLibraryFile, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword);
            return CommonHelper.TypeChangeForT1ToT2<T, Performance>(performances);
        }

        /// <summary>
        /// 加载本地数据源
        /// </summary>
        /// <returns></returns>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            // The result of this method is the sorted, renumbered model.PerformanceList; listT
            // stays null and is returned as such.
            List<T> listT = null;
            // Only the first load reads the XML in workPath, and a missing file gives an empty
            // list. Later calls keep the current list but still re-sort and renumber it.
            if (isFristLoad)
            {
                string pPath = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(pPath))
                {
                    model.PerformanceList = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(Path.Combine(model.workPath, model.BidLibraryFileName), "Performances");
                }
                else
                {
                    model.PerformanceList = new List<Performance>();
                }
            }
            //按照采购单位、合同签订时间排序
            model.PerformanceList.Sort((p1, p2) =>
                        {
                            // Sorted by PurchasingUnit, then by SingningDate for equal units. Both
                            // are compared as strings, so dates order correctly only when their
                            // text sorts in time order; for example, "2021-03-05" comes before
                            // "2021-11-01".
                            if (p1.PurchasingUnit.CompareTo((string)p2.PurchasingUnit) == 0)
                                return p1.SingningDate.CompareTo((string)p2.SingningDate);
                            else
                                return p1.PurchasingUnit.CompareTo((string)p2.PurchasingUnit);
                        }
                        );
            // SortNo runs from 1 in the sorted order and is reassigned on every call.
            int count = 1;
            foreach (Performance pFD in model.PerformanceList)
            {
                pFD.SortNo = count++;
            }
            return listT;
        }
        /// <summary>
        /// 加载本地数据（根据名称自动匹配）
        /// </summary>
        /// <returns></returns>
        public override bool AutoReferenceLoadDataSource<TSource>()
        {
            // Rebuilds the local data from the central library: it reads and filters records,
            // applies the auto-reference filter, copies attachments, then writes the local XML. It
            // returns true only when the copy and the save both succeed.
            try
            {
                string bidLibraryFile = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
                List<Performance> performances = new List<Performance>();
                if (File.Exists(bidLibraryFile))
                {
                    performances = XmlSerializerHelper.DeserializerFromFile<List<Performance>>(bidLibraryFile, model.TypeSerializeName);//老版本
                    // Only records of this chapter's type are kept; records with a null
                    // ChapterType are dropped.
                    performances = performances.FindAll(c => c.ChapterType != null && c.ChapterType.Equals(model.ChapterType));//过滤工程类型
                }
                //用于获取引用附件的章节
                List<FilterModel> autoReferenceTreeList = WELRITEC.QualificationAutoReference.Common.LinqHelper.GetFilterModelListByAutoReference(model.ChapterType, BidQualificationConsts.OrganizationName);

                // The auto-reference conditions for this chapter and organization narrow the
                // library records to the ones that will be referenced.
                List<Performance> performancesAutoReferenceEntity = WELRITEC.QualificationAutoReference.Common.LinqHelper.GetFilterExpression<Performance>(autoReferenceTreeList, performances);
                // Starts true, so an empty result clears the referenced data unless the user
                // answers No.
                bool isClearData = true;
                if (!BaseCommonHelper.IsHasData(performancesAutoReferenceEntity))
                {
                    // The confirmation dialog is shown through the main form so it runs on its UI
                    // thread; answering No keeps the existing local data and the method returns
                    // false.
                    BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
                        {
                            if (DialogResult.No == FrmMessage.Show("按条件未筛选出" + model.QuaName + "数据，是否清空已引用的数据？", FrmMessageType.Confirm))
                            {
                                isClearData = false;
                            }
                        }), false);
                }
                if (isClearData)//若经方选择否，附件就不会拷贝
                {
                    // Attachments are copied, and their DownloadUrl values rewritten, before
                    // serializing, so the saved XML holds the new local paths.
                    if (RefrenceList(performancesAutoReferenceEntity))
                    {
                        // isChange is set only when the XML write reports success.
                        if (XmlSerializerHelper.SerializerToFile<List<Performance>>(performancesAutoReferenceEntity, model.TypeSerializeName, Path.Combine(model.workPath, model.BidLibraryFileName)))
                        {
                            //转库并保存数据
                            model.isChange = true;
                            return true;
                        }
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                // Any exception is logged with its message and reported as false, so callers see
                // failure rather than an exception.
                LogHelper.WriteLog("获取本地资质证明文件数据错误AutoReferenceLoadDataSource：" + e.Message);
                return false;
            }
        }


        /// <summary>
        /// 拷贝附件目录到本地文件夹
        /// </summary>
        /// <param name="list"></param>
        private bool RefrenceList(List<Performance> list)
        {
            // Copies each record's attachments from the library save folder into workPath\files
            // and rewrites DownloadUrl to the relative path files\<name>. The records in the list
            // are changed in place. It returns false if any exception occurs.
            try
            {
                string objPath = Path.Combine(model.workPath, "files");
                // The target folder is created on first use.
                if (!Directory.Exists(objPath)) Directory.CreateDirectory(objPath);
                foreach (Performance eq in list)
                {
                    string bidLibraryFileSavePath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
                    foreach (TEQAttachment item in eq.ScanCertificateList)
                    {
                        // 文件夹前面会有横杠，需要去除
                        LogHelper.WriteLog("DownloadUrl以\"-\"开头，开始替换");
                        string fileExtension = item.FileSuffix;
                        // The source path starts at index 1 of DownloadUrl, which drops the
                        // leading character the comment above refers to; for example, "-abc\x.pdf"
                        // becomes "abc\x.pdf" under the save path.
                        string sourceFileName = Path.Combine(bidLibraryFileSavePath, item.DownloadUrl.Substring(1, item.DownloadUrl.GetLength() - 1));
                        LogHelper.WriteLog("去除\"-\"后,实际源文件地址：" + sourceFileName);

                        // The local file name is FileId when that is set, and FullFileName
                        // otherwise.
                        CData newFileFullName = string.IsNullOrEmpty(item.FileId) ? item.FullFileName : item.FileId;

                        string objFileName = Path.Combine(objPath, newFileFullName);
                        LogHelper.WriteLog("实际目标地址：" + objFileName);
                        // DownloadUrl is rewritten before the existence check, so a record points
                        // to files\<name> even when its source file is missing and nothing is
                        // copied.
                        item.DownloadUrl = Path.Combine("files", newFileFullName);

                        LogHelper.WriteLog("DownloadUrl替换完成，替换后地址：" + item.DownloadUrl);
                        if (!System.IO.File.Exists(sourceFileName))
                        {
                            //源文件不存在
                            continue;
                        }
                        // An existing file of the same name in the target folder is overwritten.
                        System.IO.File.Copy(sourceFileName, objFileName, true);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("copy附件错误：" + e.Message);
                return false;
            }
        }

        public override void LoadView<T>(bool isFristLoad)
        {

        }


        /// <summary>
        /// 增加业绩
        /// </summary>
        public override void AddNewStructData()
        {
            // Does nothing when no category model is set. The dialog is given the category file
            // path, upload type, this model and the organization name, and its returned records
            // are handled by refEvent.
            if (bidFileCategoryModel != null)
            {
                using (FrmDealPerformance inputForm = new FrmDealPerformance(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model, BidQualificationConsts.OrganizationName))
                {
                    inputForm.EventReturnPerformance += refEvent;
                    if (inputForm.ShowDialog().Equals(DialogResult.OK))
                    {
                        BidLibraryController.GetTimeV2(string.Empty, "0403");
                    }
                }
            }
        }

        /// <summary>
        /// 修改业绩
        /// </summary>
        public override void ModifyStructData(QualificationView.IQuaCard selectedCard)
        {

            // The selected record is read from the ObjectListView that is the container's first
            // control; if that control is some other type, nothing happens.
            ObjectListView olv = RealContainer.Controls[0] as ObjectListView;
            if (olv != null)
            {
                // An empty list and a missing selection are each reported to the user before any
                // dialog opens.
                if (olv.Items == null || olv.Items.Count == 0)
                {
                    FrmMessage.Show("请添加或引用数据后再修改");
                    return;
                }
                if (olv.SelectedItem == null)
                {
                    FrmMessage.Show("请选择需要修改的数据");
                    return;
                }
                // The row object is cast directly to Performance, so the list is expected to hold
                // only Performance rows.
                Performance performance = (Performance)olv.SelectedItem.RowObject;

                using (FrmDealPerformance inputForm = new FrmDealPerformance(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model, BidQualificationConsts.BidEditPath, performance))
                {
                    // Removing the handler before adding it means refEvent is attached exactly
                    // once to this dialog.
                    inputForm.EventReturnPerformance -= refEvent;
                    inputForm.EventReturnPerformance += refEvent;
                    if (inputForm.ShowDialog().Equals(DialogResult.OK))
                    {
                        BidLibraryController.GetTimeV2(string.Empty, "0304");

                    }

                }
            }

        }

        /// <summary>
        /// 自动取值方法
        /// </summary>
        /// <returns></returns>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            // Builds one summary line per supplier for the given chapter type, counting records
            // with status "01" as completed and "00" as in progress. Records with any other
            // status, or with a null ChapterType, are ignored.
            List<StuctAutoValue> stuctAutoValueList = new List<StuctAutoValue>();

            List<Performance> performanceList = model.PerformanceList.FindAll(c => c.ChapterType != null && c.ChapterType.Equals(chapterType) && c.Status.Equals("01"));
            List<Performance> performanceListNo = model.PerformanceList.FindAll(c => c.ChapterType != null && c.ChapterType.Equals(chapterType) && c.Status.Equals("00"));

            if (performanceList?.Count > 0 || performanceListNo?.Count > 0)
            {

                // Supplier order: suppliers with "01" records come first, in order of first
                // appearance, followed by suppliers that only have "00" records.
                List<string> supplierLists = new List<string>();
                if (performanceList?.Count > 0)
                {
                    foreach (Performance pFD in performanceList)
                    {
                        if (supplierLists.Contains(pFD.SupplierName) == false)
                        {
                            supplierLists.Add(pFD.SupplierName);
                        }
                    }
                }
                if (performanceListNo?.Count > 0)
                {
                    foreach (Performance pFD in performanceListNo)
                    {
                        if (supplierLists.Contains(pFD.SupplierName) == false)
                        {
                            supplierLists.Add(pFD.SupplierName);
                        }
                    }
                }

                supplierLists.ForEach(company =>
                {
                    StuctAutoValue stuctAutoValue = new StuctAutoValue();
                    stuctAutoValue.RelChapterType = chapterType;
                    stuctAutoValue.CompanyName = company;
                    // Count holds only the "01" total; the "00" total appears only in the text.
                    // For example, a supplier with 2 completed and 1 in-progress record gives
                    // "提供了2个已投运/完成、1个进行中的" plus chapterName.
                    stuctAutoValue.Count = performanceList?.Count > 0 ? performanceList.FindAll(o => o.SupplierName.Equals(company)).Count : 0;
                    var countNo = performanceListNo?.Count > 0 ? performanceListNo.FindAll(o => o.SupplierName.Equals(company)).Count : 0;
                    stuctAutoValue.DataValue = string.Format(@"提供了{0}个已投运/完成、{1}个进行中的{2}", stuctAutoValue.Count, countNo, chapterName);
                    stuctAutoValueList.Add(stuctAutoValue);
                });
            }
            else
            {
                // With no matching records, one entry with an empty company name and zero counts
                // is still returned, so the caller always receives at least one line.
                StuctAutoValue stuctAutoValue = new StuctAutoValue();
                stuctAutoValue.RelChapterType = chapterType;
                stuctAutoValue.CompanyName = "";
                stuctAutoValue.Count = 0;
                stuctAutoValue.DataValue = string.Format(@"提供了0个已投运/完成、0个进行中的{0}", chapterName);
                stuctAutoValueList.Add(stuctAutoValue);
            }
            return stuctAutoValueList;
        }
        #endregion
    }
}
