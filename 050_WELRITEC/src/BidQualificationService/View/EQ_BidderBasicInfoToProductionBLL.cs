/*
 * Turns a list of bidder basic-info records into editing cards and into a Word section, and also
 * provides add, modify, delete and paging operations on that list. The shared state is
 * model.Qualifications. LoadDataSource fills it from the saved library file on first load, and
 * LoadView, SaveDoc and StructAutoGetValues all read it. When SaveDoc exports through
 * Aspose.Words, it writes one heading and then, for each bidder, a title, a ten-column table built
 * by CreateUnionRow and the bidder's attachments. Images and Word files are appended inline; other
 * attachment files become appendix entries saved for the chapter. StructAutoGetValues sums head
 * counts per company into a text block for automatic value filling.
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
using WELRITEC.BidLibrary;
using WELRITEC.BidLibrary.Common;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;

using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// Section controller for bidder basic information, built on BLLBase, which supplies
    /// RealContainer, bidFileCategoryModel, refEvent, pageTotalPoint and ParentForm.
    /// </summary>
    public class EQ_BidderBasicInfoToProductionBLL : BLLBase
    {
        /// <summary>
        /// The same object is passed to the base constructor; it is kept here with its concrete
        /// type so the bidder-specific properties can be reached.
        /// </summary>
        protected EQ_BidderBasicInfoModel model;

        public EQ_BidderBasicInfoToProductionBLL(EQ_BidderBasicInfoModel t) : base(t)
        {
            model = t;
        }

        #region 模型操作和模型转换
        /// <summary>
        /// Opens the edit dialog either empty, for adding, or loaded with the selected card's
        /// record, for modifying. When IsAddStructData is false, selectedCard must not be null
        /// because its model is read directly. If the dialog closes with OK,
        /// BidLibraryController.GetTimeV2 is called with one code for add and a different code for
        /// modify.
        /// </summary>
        public void AddOrModifyStructDataByTemplateType(bool IsAddStructData, IQuaCard selectedCard)
        {
            // Modifying is refused when no cards are shown; the user gets a message and no dialog
            // opens.
            if (!IsAddStructData && RealContainer.Controls.Count == 0)
            {
                FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }

            BidderBasicInfo model_p = null;

            if (!IsAddStructData) { model_p = selectedCard.GetModel<BidderBasicInfo>(); }

            // The add form gets the file path, upload type and model. The modify form also gets
            // BidEditPath and the existing record to edit.
            using (FrmDealBidderInfoToProduction f = IsAddStructData ? new FrmDealBidderInfoToProduction (bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model) : new FrmDealBidderInfoToProduction ( bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, model, model_p))
            {
                // The dialog reports results through the same refEvent callback that
                // DeleteQualification invokes, so the owner refreshes in one place.
                f.EventReturnT += refEvent;
                if (f.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                }
            }
        }
        #endregion

        #region 导入到生产

        /// <summary>
        /// Writes the section into doc and saves it as workPath\DocFileName. The appendix entries
        /// gathered while writing are stored for this chapter before the save.
        /// </summary>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            DocumentBuilder builder = AsposeHelper.GetBuilder(doc);
            // With no records, the document is saved as it is, with no heading, and the chapter's
            // appendix list is cleared so stale appendix files are not kept.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(System.IO.Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear(model.ChapterType, model.workPath);
                return;
            }

            List<AppendixFiles> appendixList = new List<AppendixFiles>();
            List<BidderBasicInfo> lst = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(model.Qualifications);

            // If the conversion yields no BidderBasicInfo items, the method returns without saving
            // and without touching the appendix list.
            if (lst == null || lst.Count == 0)
                return;

            AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            foreach (var item in lst)
            {
                // Each bidder begins with a "<CompanyName>基本情况" line and an empty paragraph, then
                // its table, then its attachments.
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleContent", string.Format("{0}基本情况", item.CompanyName));
                builder.Writeln("");
                InsertDetailInfoToProduction(doc, builder, item);
                InsertAttContent(doc, builder, item, appendixList, "StyleContent");

                // Only bidders before the last one are followed by a page break, so the section
                // does not end on a blank page.
                if (item != lst.Last())
                {
                    // The style is reset to StyleContent before the break, so the paragraph
                    // holding the break does not inherit the last style used by attachment
                    // insertion.
                    builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    builder.Writeln();
                    builder.InsertBreak(BreakType.PageBreak);
                }
            }

            // The collected non-inline attachments replace this chapter's appendix entries before
            // the document file is written.
            AppendixFiles.UpdateListByChapterType(appendixList, model.ChapterType, model.workPath);
            doc.Save(System.IO.Path.Combine(model.workPath, model.DocFileName));
        }

        /// <summary>
        /// Builds one bidder's table on a fixed ten-cell grid. Each CreateUnionRow call appends a
        /// block of rows and merges cell ranges given by UnionCellsInfo entries. For example, the
        /// first block is one row with the header "投标人名称" over cells 0–1 and the company name over
        /// cells 2–9.
        /// </summary>
        private void InsertDetailInfoToProduction(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            Table table = db.StartTable();

            List<UnionCellsInfo> unionRowCellsInfo = new List<UnionCellsInfo>() {
                    new UnionCellsInfo(){RowIndex=0,ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true},
                    new UnionCellsInfo(){RowIndex=0,ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9}
                };
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();
            // Column widths are fixed once the first row exists, so later rows with other merge
            // patterns do not resize the grid.
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
            //第二行

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();

            //第三行

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            // The extra arguments 0, 1 and "联系方式" make CreateUnionRow merge from the first row's
            // cell 0 to the last row's cell 1 and put the label there.
            CreateUnionRow(doc, db, table, unionRowCellsInfo, 0, 1, "联系方式");
            unionRowCellsInfo.Clear();

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "组织结构", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.OrgStructure, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();


            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 6, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();


            // Six-row block. In rows 0–4, a label in cells 0–1 and a value in cells 2–4 sit on the
            // left, and a label in cells 5–7 and a value in cells 8–9 sit on the right. Row 5 puts
            // the technician count across cells 2–9. Entries are listed out of row order, which is
            // fine because each one carries its own RowIndex.
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业资质等级", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.CompanyQualificationLevel, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "一级建造师人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            // Only this value is replaced with an empty string when null; the other values are
            // passed to the Run as they are.
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.AConstructionDivision ?? "", UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "项目经理人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.PurchaserNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });


            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 5, ShowInfo = "技工人数", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 5, ShowInfo = bidderBasicInfo.ArtisanNumber, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();

            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowCellsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowCellsInfo);
            unionRowCellsInfo.Clear();

            // After all rows are added, auto-fit is turned off and the table is set to the full
            // usable page width (pageTotalPoint) and centered.
            table.AllowAutoFit = false;
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;

            db.EndTable();
        }

        /// <summary>
        /// Appends one block of rows to table. The row count is the number of distinct RowIndex
        /// values, and those values are used directly as list indexes, so they must be 0..n-1 with
        /// no gaps. For example, indexes {0,1} give two rows, while {0,2} give two rows and then
        /// fail on rowList[2]. Each entry's start and end cells are merged, and its text is written
        /// into the start cell.
        /// </summary>
        private void CreateUnionRow(Document doc, DocumentBuilder db, Table table, List<UnionCellsInfo> unionRowsInfo, int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
        {
            List<Row> rowList = new List<Row>();
            int maxRow = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();
            for (int i = 0; i < maxRow; i++)
            {
                Row r = new Row(doc);
                // Every row gets the same height, HeaderRowHeight in millimetres converted to
                // points, and ten empty cells spread over pageTotalPoint.
                r.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                rowList.Add(r);
                table.Rows.Add(r);
                AsposeHelper.InsertEmptyCellToRow(doc, r, pageTotalPoint, 10);
            }

            // All merges are done before any text is added, so each entry's text lands in the
            // first cell of its merged range.
            foreach (var temp in unionRowsInfo)
            {
                AsposeHelper.MergeCells(rowList[temp.RowIndex].Cells[temp.UnionStartCellIndex], rowList[temp.RowIndex].Cells[temp.UnionEndCellIndex]);
            }

            for (int i = 0; i < unionRowsInfo.Count; i++)
            {
                var temp = unionRowsInfo[i];
                Paragraph paragraph = new Paragraph(doc);
                // Header entries use the centered title style; values use the left-aligned cell
                // style. The style names are looked up in doc.Styles as written.
                paragraph.ParagraphFormat.Style = temp.IsHeader ? doc.Styles["StyletTitleCenter"] : doc.Styles["styleCellTextLeft"];
                paragraph.AppendChild(new Run(doc, temp.ShowInfo));
                rowList[temp.RowIndex].Cells[temp.UnionStartCellIndex].AppendChild(paragraph);
            }
            // The block-spanning label is added only when at least one index is non-zero. The
            // defaults 0 and 0 mean "no label", so a label over cell 0 alone cannot be requested.
            if (unionStartIndex != 0 || unionEndIndex != 0)
            {
                AsposeHelper.MergeCells(rowList.First().Cells[unionStartIndex], rowList.Last().Cells[unionEndIndex]);
                Paragraph titleParagraph = new Paragraph(doc);
                titleParagraph.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                titleParagraph.AppendChild(new Run(doc, cellValue));
                rowList.First().Cells[unionStartIndex].AppendChild(titleParagraph);
                // The spanning label is centered vertically because its merged area covers several
                // rows.
                rowList.First().Cells[unionStartIndex].CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            }
        }
        #endregion

        #region 加载资质信息

        /// <summary>
        /// Reads one page of records from the library XML file. The path is the configured library
        /// save path plus "FilePath\FilePath.xml"; for example, FilePath "A" gives
        /// "&lt;root&gt;\A\A.xml". pageInfo is updated by reference, and the rows are converted to
        /// T.
        /// </summary>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            string path = System.IO.Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            var t1List = OperationData.quaDataBidderBasicInfo.GetDataList(model.ChapterType, path, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, model.TemplateType);

            return CommonHelper.TypeChangeForT1ToT2<T, BidderBasicInfo>(t1List);
        }


        #endregion

        #region 操作资质信息
        /// <summary>
        /// 添加数据
        /// </summary>
        public override void AddNewStructData()
        {
            AddOrModifyStructDataByTemplateType(true, null);
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        public override void ModifyStructData(IQuaCard selectedCard)
        {
            AddOrModifyStructDataByTemplateType(false, selectedCard);
        }
        /// <summary>
        /// 删除全部资质数据
        /// </summary>
        public override void DeleteQualification()
        {
            // A null list stays null; only an existing list is replaced with a new empty list
            // before the model is serialized.
            if (model.Qualifications != null)
            {
                model.Qualifications = new List<IStructModel>();
            }
            XmlSerializerToFile<BidderBasicInfo>(model);
            // The owner is notified with null, false and an empty string, the same callback the
            // edit dialog uses.
            refEvent?.Invoke(null, false, "");
        }
        #endregion

        #region 加载数据、加载视图

        /// <summary>
        /// Returns the records as T, sorted by CompareSortResult. On first load, the file
        /// workPath\BidLibraryFileName, if it exists, takes the place of the in-memory list. In
        /// either first-load case, model.Qualifications is rebuilt from the list that was loaded.
        /// </summary>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            //直接从模型中加载
            List<T> ttList = CommonHelper.TypeChangeForItoT<T>(model.Qualifications);
            if (isFristLoad)
            {
                string defaultFileName = System.IO.Path.Combine(model.workPath, model.BidLibraryFileName);
                if (System.IO.File.Exists(defaultFileName))
                {
                    ttList = XmlSerializerHelper.DeserializerFromFile<List<T>>(defaultFileName, model.TypeSerializeName);
                }
                model.Qualifications = CommonHelper.TypeChangeForTtoI<T>(ttList);
            }
            // Sorting happens after model.Qualifications is rebuilt, so the order stored in the
            // model comes from the loaded list, not from this sort.
            ttList.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            return ttList;
        }

        /// <summary>
        /// Rebuilds the card list. All control changes go through ControlInvoke on the main form.
        /// Old cards are removed and disposed first, then one card per record is added in list
        /// order, and the container is shown at the end.
        /// </summary>
        public override void LoadView<T>(bool isFristLoad)
        {
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => { var oldCards = RealContainer.Controls.Cast<Control>().ToList(); RealContainer.Controls.Clear(); oldCards.ForEach(c => c.Dispose()); }, false);
            foreach (BidderBasicInfo item in model.Qualifications)
            {
                // SortNo is set to the record's 1-based position in model.Qualifications, found
                // with IndexOf.
                item.SortNo = model.Qualifications.IndexOf(item) + 1;
                BidderBasicInfoCardToProduction quaCardConstruction = new BidderBasicInfoCardToProduction(item, model, this);
                quaCardConstruction.Init();
                quaCardConstruction.UpStatus = model.UpDate;
                // Each card reports selection changes back through UpdateCardSelectedStatus.
                quaCardConstruction.UpdateSelectedStatus += UpdateCardSelectedStatus;
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Controls.Add(quaCardConstruction), false);
            }
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Visible = true, false);
        }
        #endregion

        #region 编制空间交互事件

        /// <summary>
        /// Stores the hosting form only when it and its MainControl are present; otherwise
        /// ParentForm keeps its previous value.
        /// </summary>
        public override void FrmInitEvent<T>(IEnterpriseQualiUIController form)
        {
            if (form == null || form.MainControl == null)
            {
                return;
            }

            ParentForm = form;
        }
        #endregion

        /// <summary>
        /// Puts a bidder's scanned certificates into the document. The file extension of
        /// DownloadUrl is matched without regard to case. jpg, gif, png, bmp, doc and docx files
        /// are appended inline under a title built from the company name and Id. All other files
        /// are added to appendixList with a new 32-hex-digit id, and a "详见附录" line with the file
        /// name is written.
        /// </summary>
        public void InsertAttContent(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo, List<AppendixFiles> appendixList, string StyleName)
        {
            List<TEQAttachment> teqAttList = new List<TEQAttachment>();
            string title = " " + bidderBasicInfo.CompanyName + "基本情况-" + bidderBasicInfo.Id;
            List<string> attPathList = new List<string>();
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            foreach (TEQAttachment item in bidderBasicInfo.ScanCertificateList)
            {
                // For example, "scan.PNG" lowers to ".png" and is appended inline, while
                // "scan.pdf" goes to the appendix.
                if (Path.GetExtension(item.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(item.DownloadUrl).ToLower() == ".gif"
                    || Path.GetExtension(item.DownloadUrl).ToLower() == ".png" || Path.GetExtension(item.DownloadUrl).ToLower() == ".bmp"
                    || Path.GetExtension(item.DownloadUrl).ToLower() == ".docx" ||
                    Path.GetExtension(item.DownloadUrl).ToLower() == ".doc")
                    attPathList.Add(Path.Combine(model.workPath, item.DownloadUrl + "*" + item.FileName));
                else teqAttList.Add(item);
            }
            // The dictionary holds one key, the title, so all inline attachments of this bidder
            // are appended as one group.
            dic.Add(title, attPathList);
            AsposeHelper.AppendDocOrPicture(doc, db, dic, true, StyleName, true, 2);
            dic.Clear();
            foreach (var item in teqAttList)
            {
                AppendixFiles af = new AppendixFiles();
                af.FileName = item.FileName;
                af.FilePath = item.DownloadUrl;
                af.ChapterType = model.ChapterType;
                af.Id = Guid.NewGuid().ToString("N");
                appendixList.Add(af);
                AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel4", "详见附录： " + item.FileName);
            }
        }

        #region 自动取值

        /// <summary>
        /// Builds one auto-value entry per distinct company name, in first-seen order, and returns
        /// an empty list when there are no records. Counts are read as integers, and text that does
        /// not parse is skipped. The medium-title total also adds the senior-title count. For
        /// example, two records for one company with AConstructionDivision "3" and "x", medium "2"
        /// and senior "1" give 3 and 3.
        /// </summary>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {

            List<StuctAutoValue> autoList = new List<StuctAutoValue>();
            #region 框架固定的自动取值

            List<BidderBasicInfo> bidderIndos = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(model.Qualifications);
            if (bidderIndos?.Count > 0)
            {
                List<string> bidCompanyNames = new List<string>();
                foreach (BidderBasicInfo item in bidderIndos)
                {
                    // Names are matched exactly with string comparison, so names that differ only
                    // in case or spacing count as separate companies.
                    if (!bidCompanyNames.Contains(item.CompanyName))
                        bidCompanyNames.Add(item.CompanyName);
                }
                bidCompanyNames.ForEach(company =>
                {
                    int totalAConstructionDivision = 0;
                    int totalMediumProfessionalPost = 0;
                    StuctAutoValue value = new StuctAutoValue();
                    value.RelChapterType = chapterType;
                    value.CompanyName = company;

                    List<BidderBasicInfo> items = bidderIndos.FindAll(o => o.CompanyName.Equals(company));
                    foreach (BidderBasicInfo basicInfo in items)
                    {
                        int aNum;
                        if (int.TryParse(basicInfo.AConstructionDivision, out aNum)) { totalAConstructionDivision += aNum; }
                        int mNum;
                        if (int.TryParse(basicInfo.MediumProfessionalPostNumber, out mNum)) { totalMediumProfessionalPost += mNum; }
                        int sNum;
                        if (int.TryParse(basicInfo.SeniorProfessionalPostNumber, out sNum)) { totalMediumProfessionalPost += sNum; }
                    }
                    // The text has two lines, each ending in CRLF: the first-class constructor
                    // total and the total of medium-and-above titles.
                    value.DataValue = $"一级注册建造师人数：{totalAConstructionDivision}\r\n中级及以上职称人员人数:{totalMediumProfessionalPost}\r\n";
                    autoList.Add(value);
                });
            }
            return autoList;
            #endregion
        }
        #endregion
    }
}
