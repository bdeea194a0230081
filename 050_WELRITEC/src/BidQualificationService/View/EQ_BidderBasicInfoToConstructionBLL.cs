/*
 * Turns a set of bidder basic-information records into a Word chapter, and drives the cards and
 * dialogs that edit those records. LoadDataSource fills the shared model.Qualifications list, from
 * the work-folder XML on first load. LoadView builds one card per record in RealContainer.
 * AddOrModifyStructDataByTemplateType and DeleteQualification change the records and report back
 * through refEvent. SaveDoc writes each record as a ten-column Aspose.Words table with merged
 * cells, built by InsertDetailInfoToConstruction and CreateUnionRow, followed by its scanned
 * attachments. StructAutoGetValues sums staff counts per company for use elsewhere.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.BaseHelper;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using System.Collections.Generic;
using System.Linq;
using LinQManage.Models;


using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using static WELRITEC.BidLibrary.OperationData;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// 企业基本情况表(施工作业部)
    /// </summary>
    public class EQ_BidderBasicInfoToConstructionBLL : BLLBase
    {
        /// <summary>
        /// Holds the same model instance passed to the base constructor. Every method here reads or
        /// replaces its Qualifications list and its path, chapter and serialization settings.
        /// </summary>
        protected EQ_BidderBasicInfoModel model = null;

        public EQ_BidderBasicInfoToConstructionBLL(EQ_BidderBasicInfoModel t) : base(t)
        {
            model = t;

        }

        /// <summary>
        /// IsAddStructData true opens an empty dialog. False edits the record behind selectedCard,
        /// and the dialog also gets the edit path and that record. Only an OK result calls
        /// GetTimeV2, with one code for adding and another for modifying.
        /// </summary>
        public void AddOrModifyStructDataByTemplateType(bool IsAddStructData, IQuaCard selectedCard)
        {
            // Modifying needs at least one card on screen. With an empty container the user is
            // told to add or reference data first, and nothing opens.
            if (IsAddStructData == false && RealContainer.Controls.Count == 0)
            {
                FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }

            BidderBasicInfo bidderBasicInfo = null;

            if (IsAddStructData == false)
            {
                // In modify mode the record to edit is read from the selected card. In add mode it
                // stays null and is never passed.
                bidderBasicInfo = selectedCard.GetModel<BidderBasicInfo>();
            }

            // The two constructor overloads differ only in the extra edit path and the existing
            // record. The using block disposes the dialog once ShowDialog returns.
            using (FrmDealBidderInfoToConstruction frmBidderInfo =
               IsAddStructData ? new FrmDealBidderInfoToConstruction(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model) :
               new FrmDealBidderInfoToConstruction(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, this.model,
               bidderBasicInfo))
            {
                // Hooks the dialog's EventReturnT to the same refEvent callback that
                // DeleteQualification raises, so results from the dialog reach whoever owns
                // refEvent.
                frmBidderInfo.EventReturnT += refEvent;
                if (frmBidderInfo.ShowDialog().Equals(DialogResult.OK))
                { BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304"); }
            }
        }

        /// <summary>
        /// The document is always saved to workPath\DocFileName when there are records, and also
        /// when Qualifications is null or empty. In the empty case the document is saved unchanged,
        /// and the appendix entries for this ChapterType are cleared so none are left from earlier
        /// saves.
        /// </summary>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            DocumentBuilder db = doc.GetBuilder();
            if ((this.model.Qualifications == null || this.model.Qualifications.Count == 0))
            {
                doc.Save(System.IO.Path.Combine(this.model.workPath, this.model.DocFileName));

                AppendixFiles.Clear(this.model.ChapterType, model.workPath);
                return;
            }

            // InsertAttContent fills this list with appendix entries, stored after the loop.
            List<AppendixFiles> imageList = new List<AppendixFiles>();

            // Records are converted to BidderBasicInfo for rendering. If that gives nothing, the
            // method returns before writing or saving anything, and appendix entries are left as
            // they were.
            List<BidderBasicInfo> bidderIndos = this.model.Qualifications.TypeChangeForItoT<BidderBasicInfo>();

            if ((bidderIndos == null || bidderIndos.Count == 0))
            {
                return;
            }

            // Order of output: one chapter heading, then for each bidder a title line, the detail
            // table and its attachments.
            doc.InsertTextToDoc(db, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            foreach (BidderBasicInfo p in bidderIndos)
            {
                doc.InsertTextToDoc(db, "StyleContent", string.Format("{0}基本情况", p.CompanyName));
                InsertDetailInfoToConstruction(doc, db, p);

                // InsertAttContent adds to imageList an entry for each attachment it cannot
                // inline. The list is only written to the appendix store after every bidder is
                // processed.
                InsertAttContent(doc, db, p, imageList, "StyleLevel4");

                // A page break goes between bidders but not after the last one. The empty
                // StyleContent paragraph written first keeps the break from taking the previous
                // paragraph's style.
                if (!ReferenceEquals(p, bidderIndos.Last()))
                {
                    db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    db.Writeln();
                    db.InsertBreak(BreakType.PageBreak);
                }
            }
            // Replaces the stored appendix entries for this chapter with the ones collected in
            // this pass, then saves the finished document.
            AppendixFiles.UpdateListByChapterType(imageList, this.model.ChapterType, this.model.workPath);
            doc.Save(System.IO.Path.Combine(this.model.workPath, this.model.DocFileName));
        }

        /// <summary>
        /// 插入详情信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="bidderBasicInfo"></param>
        private void InsertDetailInfoToConstruction(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            // The table is ten cells wide (indices 0–9) and is built one group of rows at a time.
            // In each UnionCellsInfo, RowIndex counts from 0 within its group and the start/end
            // indices give the cells merged for that text. IsHeader selects the label style.
            Table table = db.StartTable();
            //记录需要合并的行 (行索引， 要合并的列，合并信息)
            List<UnionCellsInfo> unionCellsInfo =
            new List<UnionCellsInfo>{ new UnionCellsInfo{RowIndex=0,ShowInfo="投标人名称",UnionStartCellIndex =0,UnionEndCellIndex=1,IsHeader=true},
                                        new UnionCellsInfo{RowIndex=0,ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex =2,UnionEndCellIndex=9}
                                    };

            // First group, one row: the label fills cells 0–1 and the company name fills cells
            // 2–9.
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();

            // Column widths are fixed after the first row exists, so later rows keep the same
            // ten-cell grid.
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            // One row: address in cells 2–5, postal-code label in cell 6, code in cells 7–9.
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();

            // Two-row contact group. Only cells 2–9 get text here. Cells 0–1 of both rows are left
            // for the call below, which merges them and writes the 联系方式 label.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });

            // The extra arguments 0, 1 and 联系方式 make CreateUnionRow merge from cell 0 of the
            // group's first row to cell 1 of its last row, then put the label there, centred
            // vertically.
            CreateUnionRow(doc, db, table, unionCellsInfo, 0, 1, "联系方式");
            unionCellsInfo.Clear();
            // One row where the organization-structure value spans cells 2–9.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "组织结构", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.OrgStructure, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();
            // One row: label in cells 0–1, then name, title and phone pairs at cells 2/3, 4–5/6–7
            // and 8/9.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();

            // Same layout as the legal-representative row, filled with the technical director's
            // fields.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();
            // One row: founding date in cells 2–4, staff count in cells 7–9.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            // The "员工总人数" header starts at cell 5, right after the founding-date value, which
            // ends at cell 4.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 6, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();
            // Six-row group (RowIndex 0–5), so CreateUnionRow adds six rows. The left half puts
            // labels in cells 0–1 and values in 2–4. The right half puts count labels in 5–7 and
            // values in 8–9.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "企业资质等级", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.CompanyQualificationLevel, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "一级建造师人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });

            // A null first-class constructor count is written as empty text. The other values in
            // this table are passed as they are.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.AConstructionDivision ?? "", UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = "项目经理人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = bidderBasicInfo.PurchaserNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 1, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 2, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 2, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 2, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 2, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 3, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 3, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 3, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 3, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 4, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 4, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 4, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 4, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 5, ShowInfo = "技工人数", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            // The last row of the group has nothing on the right side, so the artisan count spans
            // cells 2–9.
            unionCellsInfo.Add(new UnionCellsInfo
            {
                RowIndex = 5,
                ShowInfo = bidderBasicInfo.ArtisanNumber,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            }); 

            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();

            // One row where the business scope spans cells 2–9.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();

            // One row where the memo spans cells 2–9.
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionCellsInfo.Add(new UnionCellsInfo
            { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionCellsInfo);
            unionCellsInfo.Clear();

            // The whole table is set to the page width pageTotalPoint, centred, with auto-fit off
            // so that width is kept.
            table.AllowAutoFit = false;
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            db.EndTable();
        }

        /// <summary>
        /// 创建带合并行信息的表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="table"></param>
        /// <param name="unionRowsInfo"></param>
        /// <param name="unionStartIndex"></param>
        /// <param name="unionEndIndex"></param>
        /// <param name="cellValue"></param>
        private void CreateUnionRow(Document doc, DocumentBuilder db, Table table, List<UnionCellsInfo> unionRowsInfo, int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
        {
            // Adds to table one new row per distinct RowIndex in unionRowsInfo, each with ten
            // empty cells. It merges each entry's cell range, writes each entry's text into its
            // start cell, and optionally merges across the rows of the group. RowIndex values are
            // used as positions in RowsToDeal, so they must run 0, 1, … without gaps. Example: the
            // contact group uses 0 and 1, so it gets two rows; an entry with RowIndex 2 and no
            // RowIndex 1 would be out of range.
            List<Row> RowsToDeal = new List<Row>();
            int maxRowIndex = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();

            for (int i = 0; i < maxRowIndex; i++)
            {
                Row row = new Row(doc);
                // Each new row's height is HeaderRowHeight, converted from millimetres to points.
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                RowsToDeal.Add(row);
                table.Rows.Add(row);
                doc.InsertEmptyCellToRow(row, pageTotalPoint, 10);
            }

            // All merges are done before any text is added, and each text goes into the start cell
            // of its range.
            foreach (UnionCellsInfo cellInfo in unionRowsInfo)
            {
                if (unionRowsInfo.IndexOf(cellInfo).Equals(8) || unionRowsInfo.IndexOf(cellInfo).Equals(12) || unionRowsInfo.IndexOf(cellInfo).Equals(16))
                    RowsToDeal[cellInfo.RowIndex].Cells[cellInfo.UnionStartCellIndex].MergeCells(RowsToDeal[cellInfo.RowIndex].Cells[cellInfo.UnionEndCellIndex]);
                else
                    RowsToDeal[cellInfo.RowIndex].Cells[cellInfo.UnionStartCellIndex].MergeCells(RowsToDeal[cellInfo.RowIndex].Cells[cellInfo.UnionEndCellIndex]);
            }

            for (int i = 0; i < unionRowsInfo.Count; i++)
            {
                Paragraph para = new Paragraph(doc);
                // Header entries use StyletTitleCenter and value entries use styleCellTextLeft.
                // Both styles must exist in the document.
                para.ParagraphFormat.Style = unionRowsInfo[i].IsHeader ? doc.Styles["StyletTitleCenter"] : doc.Styles["styleCellTextLeft"];
                para.AppendChild(new Run(doc, unionRowsInfo[i].ShowInfo));
                RowsToDeal[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionStartCellIndex].AppendChild(para);
            }

            // The default 0, 0 means no cross-row merge, so a call cannot ask for a merge from
            // cell 0 to cell 0. Any other pair merges from the start cell of the first row to the
            // end cell of the last row, and writes cellValue centred there.
            if ((unionStartIndex != 0 || unionEndIndex != 0))
            {
                RowsToDeal.First().Cells[unionStartIndex].MergeCells(RowsToDeal.Last().Cells[unionEndIndex]);
                Paragraph para = new Paragraph(doc);
                para.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                para.AppendChild(new Run(doc, cellValue));
                RowsToDeal.First().Cells[unionStartIndex].AppendChild(para);
                RowsToDeal.First().Cells[unionStartIndex].CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            }



        }

        /// <summary>
        /// 重写父类方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="searchword">搜索关键字</param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="pageInfo">页码信息</param>
        /// <param name="receiveInfo"></param>
        /// <param name="isRefrenceForService">是否是引用服务资料</param>
        /// <returns></returns>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            //施工作业部 模板类型
            string path = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + @"\" + bidFileCategoryModel.FilePath + ".xml");

            // The library file sits at <library save path>\<FilePath>\<FilePath>.xml. With
            // FilePath "X" that is "...\X\X.xml". The page selected by pageSize, pageNumber and
            // searchword, filtered by chapter, serialize name and template type, is fetched there.
            // pageInfo is updated by ref and the records come back as T.
            return quaDataBidderBasicInfo.
                GetDataList(model.ChapterType, path, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, model.TemplateType).TypeChangeForT1ToT2<T, BidderBasicInfo>();
        }

        public override void AddNewStructData()
        {
            // Opens the dialog in add mode. No card is needed.
            AddOrModifyStructDataByTemplateType(true, null);
        }

        public override void ModifyStructData(IQuaCard selectedCard)
        {
            // Opens the dialog in modify mode for the given card.
            AddOrModifyStructDataByTemplateType(false, selectedCard);
        }

        /// <summary>
        /// A non-null list is replaced by a new empty one; a null list stays null. The model is
        /// then serialized to its XML file either way. If a refEvent handler is attached, it is
        /// raised with null, false and an empty string.
        /// </summary>
        public override void DeleteQualification()
        {
            if (model.Qualifications != null)
            {
                model.Qualifications = new List<IStructModel>();
            }
            XmlSerializerToFile<BidderBasicInfo>(this.model);

            if (refEvent != null)
            {
                refEvent(null, false, "");
            }
        }

        /// <summary>
        /// On first load, the work-folder file workPath\BidLibraryFileName, when present, replaces
        /// the in-memory list. The result is written back into model.Qualifications. On every call
        /// the returned list is sorted with CompareSortResult.
        /// </summary>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            List<T> tList = this.model.Qualifications.TypeChangeForItoT<T>();

            if (isFristLoad)
            {
                string workFilePath = Path.Combine(this.model.workPath, this.model.BidLibraryFileName);
                if (File.Exists(workFilePath))
                {
                    tList = XmlSerializerHelper.DeserializerFromFile<List<T>>(workFilePath, this.model.TypeSerializeName);
                }

                model.Qualifications = tList.TypeChangeForTtoI<T>();
            }
            tList.Sort((p1, p2) => p1.CompareSortResult(p1, p2));

            return tList;
        }

        /// <summary>
        /// Clears the container on the main form's thread and disposes the old cards. Then it
        /// builds one card per record and adds it on that thread, and finally makes the container
        /// visible. Each record must be a BidderBasicInfo, or the foreach cast throws.
        /// </summary>
        public override void LoadView<T>(bool isFristLoad)
        {
            //清空视图
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
               new MethodInvoker(() => { var oldCards = RealContainer.Controls.Cast<Control>().ToList(); RealContainer.Controls.Clear(); oldCards.ForEach(c => c.Dispose()); }));

            foreach (BidderBasicInfo item in this.model.Qualifications)
            {
                // SortNo is the record's 1-based position in the list, so the first record gets 1.
                item.SortNo = this.model.Qualifications.IndexOf(item) + 1;
                BidderBasicInfoCardToConstruction quaCard = new BidderBasicInfoCardToConstruction(item, model, this);

                quaCard.Init();

                // Each card takes the model's UpDate status and reports selection changes through
                // UpdateCardSelectedStatus.
                quaCard.UpStatus = this.model.UpDate;

                quaCard.UpdateSelectedStatus += UpdateCardSelectedStatus;
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                new MethodInvoker(() => RealContainer.Controls.Add(quaCard)));
            }

            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                new MethodInvoker(() => RealContainer.Visible = true));
        }

        /// <summary>
        /// The form is stored as ParentForm only when both it and its MainControl are non-null.
        /// Otherwise the call does nothing.
        /// </summary>
        public override void FrmInitEvent<T>(IEnterpriseQualiUIController form)
        {
            if (form == null || form.MainControl == null)
                return;
            this.ParentForm = form;
        }

        /// <summary>
        /// 插入扫描件附件内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="bidderBasicInfo"></param>
        /// <param name="appendixList"></param>
        /// <param name="StyleName"></param>
        public void InsertAttContent(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo, List<AppendixFiles> appendixList, string StyleName)
        {
            // Attachments ending in .jpg, .gif, .png, .bmp, .docx or .doc (any letter case) are
            // placed inline under one title. All others become appendix entries with a 详见附录 line.
            // Example: "a.PNG" is inlined, "b.pdf" goes to the appendix.
            List<TEQAttachment> tEQAttachmentList_Word = new List<TEQAttachment>();
            // The title has a leading space, then the company name, 基本情况- and the record Id. It is
            // the only key of the dictionary passed to AppendDocOrPicture.
            string doctitle = " " + bidderBasicInfo.CompanyName + "基本情况-" + bidderBasicInfo.Id;

            List<string> files = new List<string>();

            Dictionary<string, List<string>> pic = new Dictionary<string, List<string>>();
            foreach (TEQAttachment attBean in bidderBasicInfo.ScanCertificateList)
            {
                if (Path.GetExtension(attBean.DownloadUrl).ToLower() == ".jpg" ||
                        Path.GetExtension(attBean.DownloadUrl).ToLower() == ".gif" ||
                        Path.GetExtension(attBean.DownloadUrl).ToLower() == ".png"
                        || Path.GetExtension(attBean.DownloadUrl).ToLower() == ".bmp" || Path.GetExtension(attBean.DownloadUrl).ToLower() == ".docx"
                        || Path.GetExtension(attBean.DownloadUrl).ToLower() == ".doc")
                {
                    // The path handed on joins the work path, the download URL, a "*" and the file
                    // name into one string.
                    files.Add(Path.Combine(this.model.workPath, attBean.DownloadUrl + "*" + attBean.FileName));
                }
                else
                {
                    tEQAttachmentList_Word.Add(attBean);
                }
            }
            // The title is added even when no file matched, so AppendDocOrPicture always gets one
            // entry.
            pic.Add(doctitle, files);
            //插入word
            doc.AppendDocOrPicture(db, pic, true, StyleName, true, 2);
            pic.Clear();

            foreach (TEQAttachment attBean in tEQAttachmentList_Word)
            {
                // Each non-inlined attachment keeps its name and download URL in the appendix
                // entry. The caller saves these entries after the document pass.
                AppendixFiles appendix = new AppendixFiles();
                appendix.FileName = attBean.FileName;
                appendix.FilePath = attBean.DownloadUrl;
                // Every appendix entry is tagged with this model's ChapterType and gets a new
                // 32-hex-digit id.
                appendix.ChapterType = this.model.ChapterType;
                appendix.Id = Guid.NewGuid().ToString("N");
                appendixList.Add(appendix);

                doc.InsertTextToDoc(db, "StyleLevel4", "详见附录： " + attBean.FileName);
            }
        }

        /// <summary>
        /// 基本情况表自动获取数据
        /// </summary>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            // Returns one value per distinct company name, in first-seen order, and an empty list
            // when there are no records. For each company it sums AConstructionDivision, and
            // separately medium plus senior title counts, over all records with that name. Values
            // that are not integers are skipped.
            List<StuctAutoValue> retList = new List<StuctAutoValue>();
            var bidderIndos = this.model.Qualifications.TypeChangeForItoT<BidderBasicInfo>();
            if (bidderIndos?.Count > 0)
            {
                var companys = new List<string>();
                foreach (var item in bidderIndos)
                {
                    if (!companys.Contains(item.CompanyName))
                    {
                        companys.Add(item.CompanyName);
                    }
                }

                // Example: company A has two records with AConstructionDivision "3" and "2",
                // medium "4" and "", senior "1" and "x". The totals are 5 and 5. The local model
                // in this lambda is a new StuctAutoValue and hides the class field.
                companys.ForEach(company =>
                {
                    var totalNumber = 0;
                    var totalHigherPostNumber = 0;
                    var model = new StuctAutoValue();
                    model.RelChapterType = chapterType;
                    model.CompanyName = company;
                    var companyInfos = bidderIndos.FindAll(o => o.CompanyName.Equals(company));
                    foreach (var item in companyInfos)
                    {
                        int tempNumber;
                        if (int.TryParse(item.AConstructionDivision, out tempNumber))
                        {
                            totalNumber += tempNumber;
                        }
                        int tempRelNumber;
                        if (int.TryParse(item.MediumProfessionalPostNumber, out tempRelNumber))
                        {
                            totalHigherPostNumber += tempRelNumber;
                        }
                        if (int.TryParse(item.SeniorProfessionalPostNumber, out tempRelNumber))
                        {
                            totalHigherPostNumber += tempRelNumber;
                        }
                    }
                    // DataValue holds two CRLF-terminated lines: the first-class constructor total
                    // and the medium-and-above title total.
                    model.DataValue = string.Format("一级注册建造师人数：{0}\r\n" +
                        "中级及以上职称人员人数:{1}\r\n", totalNumber, totalHigherPostNumber);
                    retList.Add(model);
                });
            }
            return retList;
        }
    }
}
