/*
 * Produces the bidder basic-information chapter: edit dialogs add or change bidder records,
 * records load from a paged library XML or a local file, each record is shown as a card, and the
 * records are written into a Word document. All of this works on one shared list,
 * model.Qualifications. LoadDataSource fills it on first load before LoadView builds cards from
 * it, and SaveDoc and StructAutoGetValues read the same list. For each bidder, SaveDoc writes a
 * heading, a ten-column merged-cell table and the attached scans. Attachments that cannot be
 * embedded are collected as appendix entries and saved against the chapter type.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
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
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.IO;
using WELRITEC.BidQualificationService.View;
using System.Linq;
using System.Windows.Forms;

using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using static WELRITEC.BidLibrary.OperationData;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// Chapter logic for bidder basic information; it overrides the BLLBase hooks for loading,
    /// editing, deleting, rendering and saving.
    /// </summary>
    public class EQ_BidderBasicInfoToSupervisionBLL:BLLBase
    {
        #region Content

        /// <summary>
        /// The same model object that is handed to the base constructor, kept here with its
        /// concrete type so the methods can read bidder-specific members such as Qualifications,
        /// workPath, DocFileName and ChapterType.
        /// </summary>
        protected EQ_BidderBasicInfoModel model = null;

        /// <summary>
        /// Passes the model to BLLBase and stores it in the typed field; every other method depends
        /// on this reference being non-null.
        /// </summary>
        public EQ_BidderBasicInfoToSupervisionBLL(EQ_BidderBasicInfoModel t) : base(t)
        {
            model = t;
        }

        #endregion

        #region SelfDefinitionFunction

        /// <summary>
        /// 根据模版类型添加或修改投标人基本情况信息
        /// </summary>
        /// <param name="IsAddStructData">是否是添加</param>
        /// <param name="selectedCard">修改的资质</param>
        public void AddOrModifyStructDataByTemplateType(bool IsAddStructData, IQuaCard selectedCard)
        {
            // Modifying needs at least one card in RealContainer, because the selected card is
            // taken from there; with none, the user is told to add or reference data first and
            // nothing else happens.
            if (!IsAddStructData && RealContainer.Controls.Count == 0)
            {
                FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }
            // Stays null when adding; when modifying it carries the selected card's
            // BidderBasicInfo into the dialog so the form opens pre-filled.
            BidderBasicInfo sc = null;
            if (!IsAddStructData)
            {
                sc = selectedCard.GetModel<BidderBasicInfo>();
            }
            // Adding uses the three-argument constructor, while modifying also passes the edit
            // path constant and the existing record. The using block disposes the form after
            // ShowDialog returns.
            using (FrmDealBidderInfoToSupervision frm = IsAddStructData ? new FrmDealBidderInfoToSupervision(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, model) : new FrmDealBidderInfoToSupervision(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, model, sc))
            {
                // Subscribing refEvent lets the dialog report results back through the same
                // callback that DeleteQualification invokes, so the view can refresh.
                frm.EventReturnT += refEvent;
                var dialogResult = frm.ShowDialog();
                // GetTimeV2 runs only after the user confirms with OK; cancelling leaves it
                // uncalled. Add and modify pass different code strings.
                if (dialogResult.Equals(DialogResult.OK))
                {
                    //投标人基本情况基本情况
                    BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                }
            }
        }

        /// <summary>
        /// Writes the chapter into doc and saves it as workPath plus DocFileName. The appendix
        /// records for model.ChapterType are either cleared (no data) or replaced with the entries
        /// collected during this run.
        /// </summary>
        public override void SaveDoc(Aspose.Words.Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            var builder = AsposeHelper.GetBuilder(doc);
            // With a null or empty list the document is saved as received, with no heading or
            // table, and any earlier appendix records for the chapter are cleared so stale PDFs
            // are not kept.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear(model.ChapterType, model.workPath);
            }
            else
            {
                var appendixList = new List<AppendixFiles>();
                // If the conversion to BidderBasicInfo yields null or nothing, the method returns
                // here: the document is not saved and the appendix records are left unchanged.
                var bidderInfos = model.Qualifications.TypeChangeForItoT<BidderBasicInfo>();
                if (bidderInfos == null || bidderInfos.Count == 0)
                {
                    return;
                }
                #region 生成投标人基本情况
                // The chapter title comes from the index item's name and is written once, before
                // the first bidder, in the heading style that has no outline level.
                AsposeHelper.InsertTextToDoc(doc, builder, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
                // Each bidder gets a caption line, an empty paragraph, the detail table and then
                // its attachments, in that order. The appendix list is shared across bidders so
                // every PDF from every bidder ends up in one update.
                foreach (var bidderInfo in bidderInfos)
                {
                    AsposeHelper.InsertTextToDoc(doc, builder, "StyleContent", string.Format("{0}基本情况", bidderInfo.CompanyName));
                    builder.Writeln("");
                    InsertDetailInfoToSupervision(doc, builder, bidderInfo);
                    // Image and Word attachments are placed inline after the table; other
                    // attachments are appended to appendixList and get only a reference line here.
                    InsertAttContent(doc, builder, bidderInfo, appendixList, "StyleContent");
                    // A page break separates bidders but is not added after the last one, so the
                    // chapter does not end with an empty page. The style is reset first so the
                    // empty paragraph does not keep the caption or cell formatting.
                    if (bidderInfo != bidderInfos.Last())
                    {
                        builder.ParagraphFormat.Style = doc.Styles["StyleContent"];
                        builder.Writeln();
                        builder.InsertBreak(BreakType.PageBreak);
                    }
                }

                #endregion
                // The appendix records are updated before the document is saved, and both use the
                // same ChapterType and workPath.
                AppendixFiles.UpdateListByChapterType(appendixList, model.ChapterType, model.workPath);
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
            }
        }


        /// <summary>
        /// 插入投标人基本情况表格
        /// </summary>
        /// <param name="doc">word文档</param>
        /// <param name="db">DocumentBuilder</param>
        /// <param name="bidderBasicInfo">投标人基本信息</param>
        private void InsertDetailInfoToSupervision(Aspose.Words.Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            // Builds one table from successive CreateUnionRow calls; each call adds as many rows
            // as there are distinct RowIndex values in its list. The cell indices used throughout
            // fall in 0..9.
            var table = db.StartTable();
            // A UnionCellsInfo describes one merged span: the block-local row, the first and last
            // cell to merge, the text for the first cell, and whether the text uses the centred
            // header style.
            var unionRowsInfo = new List<UnionCellsInfo>()
            {
                new UnionCellsInfo()
                {
                    RowIndex = 0,
                    ShowInfo = "投标人名称",
                    UnionStartCellIndex = 0,
                    UnionEndCellIndex = 1,
                    IsHeader = true
                },
                new UnionCellsInfo()
                {
                    RowIndex = 0,
                    ShowInfo = bidderBasicInfo.CompanyName,
                    UnionStartCellIndex = 2,
                    UnionEndCellIndex = 9
                },
            };
            // The list is cleared after each call so the next block starts from block-local row 0
            // again; entries left over would be merged and written a second time.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            // Fixed column widths are set once the first row exists, so later rows keep the widths
            // from the ten empty cells instead of resizing to their text.
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "注册地址",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.RegisterLocation,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 5
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "邮政编码",
                UnionStartCellIndex = 6,
                UnionEndCellIndex = 6,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.PostalCode,
                UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "联系人",
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 2,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.LinkMan,
                UnionStartCellIndex = 3,
                UnionEndCellIndex = 5
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "电话",
                UnionStartCellIndex = 6,
                UnionEndCellIndex = 6,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.LinkManPhone,
                UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });
            // RowIndex 1 puts fax and website on a second row of the same block, so this call
            // creates two rows.
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = "传真",
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 2,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = bidderBasicInfo.LinkManFax,
                UnionStartCellIndex = 3,
                UnionEndCellIndex = 5
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = "网址",
                UnionStartCellIndex = 6,
                UnionEndCellIndex = 6,
                IsHeader = true

            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = bidderBasicInfo.LinkManWebSite,
                UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });
            // The extra arguments 0, 1 and the label merge cell 0 of the first row with cell 1 of
            // the last row. This gives a two-row by two-column contact label, which is why the
            // entries above start at cell 2.
            CreateUnionRow(doc, db, table, unionRowsInfo, 0, 1, "联系方式");
            unionRowsInfo.Clear();

            // Legal representative and technical director each take one row with a two-cell label,
            // name, title and phone. The spans 0-1, 2, 3, 4-5, 6-7, 8 and 9 cover all ten cells.
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "法定代表人",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "姓名",
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 2,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.LegalRepresentativeName,
                UnionStartCellIndex = 3,
                UnionEndCellIndex = 3
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "技术职称",
                UnionStartCellIndex = 4,
                UnionEndCellIndex = 5,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.LegalRepresentativeTitle,
                UnionStartCellIndex = 6,
                UnionEndCellIndex = 7
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "电话",
                UnionStartCellIndex = 8,
                UnionEndCellIndex = 8,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.LegalRepresentativePhone,
                UnionStartCellIndex = 9,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "技术负责人",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "姓名",
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 2,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.TechnicalDirectorName,
                UnionStartCellIndex = 3,
                UnionEndCellIndex = 3
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "技术职称",
                UnionStartCellIndex = 4,
                UnionEndCellIndex = 5,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.TechnicalDirectorTitle,
                UnionStartCellIndex = 6,
                UnionEndCellIndex = 7
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "电话",
                UnionStartCellIndex = 8,
                UnionEndCellIndex = 8,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.TechnicalDirectorPhone,
                UnionStartCellIndex = 9,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "企业监理资质证书",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.SupervisionQuaCertificate,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "质量管理体系认证证书（如有）",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.IsoQuaCertificate,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            // This block uses RowIndex 0 to 3 and adds four rows in one call. Left-hand pairs such
            // as licence, capital, setup time, bank and account sit beside the staff-count pairs
            // on the right.
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "营业执照号",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.BussinessLicense,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 4
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "员工总人数",
                UnionStartCellIndex = 4,
                UnionEndCellIndex = 6,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.EmployeeNumber,
                UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "注册资金",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.RegisteredCapital,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 4
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "高级职称人数",
                UnionStartCellIndex = 5,
                UnionEndCellIndex = 7,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber,
                UnionStartCellIndex = 8,
                UnionEndCellIndex = 9
            });
            // Row 1 of the block: setup time on the left, intermediate-title count on the right.
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = "成立时间",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = bidderBasicInfo.SetupTime,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 4
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = "中级职称人数",
                UnionStartCellIndex = 5,
                UnionEndCellIndex = 7,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 1,
                ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber,
                UnionStartCellIndex = 8,
                UnionEndCellIndex = 9
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 2,
                ShowInfo = "开户银行",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 2,
                ShowInfo = bidderBasicInfo.DepositBank,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 4
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 2,
                ShowInfo = "初级职称人数",
                UnionStartCellIndex = 5,
                UnionEndCellIndex = 7,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 2,
                ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber,
                UnionStartCellIndex = 8,
                UnionEndCellIndex = 9
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 3,
                ShowInfo = "账号",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 3,
                ShowInfo = bidderBasicInfo.BankAccount,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 4
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 3,
                ShowInfo = "各类注册人员",
                UnionStartCellIndex = 5,
                UnionEndCellIndex = 7,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 3,
                ShowInfo = bidderBasicInfo.RegisterPeople,
                UnionStartCellIndex = 8,
                UnionEndCellIndex = 9
            });
            // rowSource is indexed by RowIndex, so the indices 0, 1, 2, 3 here must be contiguous
            // from zero to match the four rows created.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "经营范围",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.BusinessScope,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.HoldingOrManageInfo,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = "备注",
                UnionStartCellIndex = 0,
                UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionRowsInfo.Add(new UnionCellsInfo()
            {
                RowIndex = 0,
                ShowInfo = bidderBasicInfo.Memo,
                UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            // Width and alignment are set once all rows exist. Turning off auto-fit keeps the
            // preferred width of pageTotalPoint points from being overridden by the content.
            table.AllowAutoFit = false;
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            db.EndTable();
        }


        /// <summary>
        /// 插入行及样式
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="db">DocumentBuilder</param>
        /// <param name="table">表格</param>
        /// <param name="unionRowsInfo">表格单元格</param>
        /// <param name="unionStartIndex">起始位</param>
        /// <param name="unionEndIndex">结束位</param>
        /// <param name="cellValue">单元格数据</param>
        private void CreateUnionRow(Document doc, DocumentBuilder db, Table table, List<UnionCellsInfo> unionRowsInfo, int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
        {
            // Appends one block of rows to table, merges cell ranges and writes their text. With
            // non-zero unionStartIndex or unionEndIndex it also merges a label cell across every
            // row of the block.
            var rowSource = new List<Row>();
            // The row count is the number of distinct RowIndex values. For example, entries with
            // indices {0,0,1,1} create two rows, and index 1 then refers to the second of them.
            int rowNumber = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();
            // Rows are added to the table before cells are merged, so all later index lookups go
            // through rowSource, which holds only this block's rows.
            for (int i = 0; i < rowNumber; i++)
            {
                var row = new Row(doc);
                row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                rowSource.Add(row);
                table.Rows.Add(row);
                // Each new row gets a fixed height converted from millimetres and is filled with
                // empty cells so that the Cells[...] lookups below find the indices 0..9.
                AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint, 10);
            }
            // Every entry asks the helper to merge its row's cells from UnionStartCellIndex to
            // UnionEndCellIndex; a span whose start equals its end names a single cell.
            foreach (var unionRowInfo in unionRowsInfo)
            {
                if (unionRowsInfo.IndexOf(unionRowInfo).Equals(8) || unionRowsInfo.IndexOf(unionRowInfo).Equals(12) || unionRowsInfo.IndexOf(unionRowInfo).Equals(16))
                {
                    AsposeHelper.MergeCells(rowSource[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionStartCellIndex], rowSource[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionEndCellIndex]);
                }
                else
                {
                    AsposeHelper.MergeCells(rowSource[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionStartCellIndex], rowSource[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionEndCellIndex]);
                }
            }
            // Text goes in a separate pass after all merges, so a merge cannot change the cell
            // that receives the paragraph.
            for (var start = 0; start < unionRowsInfo.Count; start++)
            {
                var paragraph = new Paragraph(doc);
                // Header entries use the centred title style and values use the left-aligned cell
                // style; both styles must already exist in doc.Styles.
                paragraph.ParagraphFormat.Style = unionRowsInfo[start].IsHeader ? doc.Styles["StyletTitleCenter"] : doc.Styles["styleCellTextLeft"];
                paragraph.AppendChild(new Run(doc, unionRowsInfo[start].ShowInfo));
                // The paragraph is appended only to the start cell of the span, because that cell
                // is the visible head of the merged range.
                rowSource[unionRowsInfo[start].RowIndex].Cells[unionRowsInfo[start].UnionStartCellIndex].AppendChild(paragraph);
            }

            // The default 0, 0 turns off the cross-row merge; as a result, a label spanning only
            // cell 0 cannot be requested this way.
            if (unionStartIndex != 0 || unionEndIndex != 0)
            {

                // The label range runs from the first row's start cell to the last row's end cell.
                // For the contact block (0, 1 over two rows) that covers a 2x2 area.
                AsposeHelper.MergeCells(rowSource.First().Cells[unionStartIndex], rowSource.Last().Cells[unionEndIndex]);
                var paragraph = new Paragraph(doc);
                paragraph.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                paragraph.AppendChild(new Run(doc, cellValue));
                rowSource.First().Cells[unionStartIndex].AppendChild(paragraph);
                // The label is vertically centred so it sits in the middle of the rows it spans.
                rowSource.First().Cells[unionStartIndex].CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            }
        }

        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber,
            ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // Builds the library file path as the library save folder plus FilePath\FilePath.xml;
            // for FilePath "A" this gives "<folder>\A\A.xml".
            string RefFileXmlPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(),
                                 bidFileCategoryModel.FilePath + "\\" + bidFileCategoryModel.FilePath + ".xml");
            // Paging, search text, chapter type, serialize name and template type are passed
            // straight to the data source; pageInfo is passed by ref so the caller receives the
            // paging result.
            var list = quaDataBidderBasicInfo.GetDataList(model.ChapterType,
                RefFileXmlPath, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, model.TemplateType);

            // Converts the BidderBasicInfo records to the caller's T. receiveInfo and
            // isRefrenceForService are not used here.
            return list.TypeChangeForT1ToT2<T, BidderBasicInfo>();
        }

        public override void AddNewStructData()
        {
            // Opens the dialog in add mode; no card is needed, so null is passed.
            AddOrModifyStructDataByTemplateType(true, null);
        }

        public override void ModifyStructData(IQuaCard selectedCard)
        {
            // Opens the dialog in modify mode for the card the user selected.
            AddOrModifyStructDataByTemplateType(false, selectedCard);
        }

        public override void DeleteQualification()
        {
            // Only a non-null list is replaced; either way the model is serialized next, so the
            // stored file reflects the current list.
            if (model.Qualifications != null)
            {
                model.Qualifications = new List<IStructModel>();
            }
            // Writes the model to its XML file as BidderBasicInfo data before the view is told to
            // refresh.
            this.XmlSerializerToFile<BidderBasicInfo>(model);
            // Fires the shared refresh callback with null data, false and an empty string;
            // handlers should accept these values as a reload signal.
            refEvent?.Invoke(null, false, "");
        }

        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            // Starts from the records already in memory, converted to T.
            var sourceConver = model.Qualifications.TypeChangeForItoT<T>();
            if (isFristLoad)
            {
                // On first load, the local file named by BidLibraryFileName in workPath replaces
                // the in-memory list when it exists; otherwise the converted in-memory list is
                // kept.
                string xmlPath = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(xmlPath))
                {
                    sourceConver = XmlSerializerHelper.DeserializerFromFile<List<T>>(xmlPath, model.TypeSerializeName);
                }
                // The loaded list is stored back in the model so that later calls to SaveDoc,
                // LoadView and StructAutoGetValues see the same records.
                model.Qualifications = sourceConver.TypeChangeForTtoI();
            }
            // Sorting happens after the list is stored in the model and orders only the returned
            // list, using each item's CompareSortResult.
            sourceConver.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            return sourceConver;
        }

        public override void LoadView<T>(bool isFristLoad)
        {
            // Old cards are removed and disposed on the main form's thread before new ones are
            // built; if they were left out of the clear they would pile up on each reload.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => { var oldCards = RealContainer.Controls.Cast<Control>().ToList(); RealContainer.Controls.Clear(); oldCards.ForEach(c => c.Dispose()); }, false);
            foreach (var t in model.Qualifications)
            {
                // SortNo is rebuilt as the one-based position in the list, so the first record
                // gets 1.
                t.SortNo = (model.Qualifications.IndexOf(t)) + 1;
                ///根据实际的资质类型进行实例化
                BidderBasicInfoCardToSupervision quaCardSupervision = new BidderBasicInfoCardToSupervision((BidderBasicInfo)t, model, this);
                // Each card is built around its record, the model and this object, then
                // initialised and given the model's update flag before it is shown.
                quaCardSupervision.Init(null);
                quaCardSupervision.UpStatus = model.UpDate;
                // Card selection changes are routed to UpdateCardSelectedStatus, which lets modify
                // actions find the selected card.
                quaCardSupervision.UpdateSelectedStatus += UpdateCardSelectedStatus;
                // Cards are created on the calling thread but added on the main form's thread,
                // which owns RealContainer.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Controls.Add(quaCardSupervision), false);
            }
            // The container is made visible only after every card has been added.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, () => RealContainer.Visible = true, false);
        }

        public override void FrmInitEvent<T>(IEnterpriseQualiUIController form)
        {
            // Returns without change if the form or its main control is missing, so ParentForm
            // keeps its previous value.
            if (form == null || form.MainControl == null)
                return;
            ParentForm = form;
        }

        /// <summary>
        /// 插入投标人基本情况附件中的扫描件
        /// </summary>
        /// <param name="doc">word文档</param>
        /// <param name="db">DocumentBuilder</param>
        /// <param name="bidderBasicInfo">投标人基本信息</param>
        /// <param name="appendixList">附录列表</param>
        /// <param name="StyleName">样式名</param>
        public void InsertAttContent(Aspose.Words.Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo, List<AppendixFiles> appendixList, string StyleName)
        {
            List<TEQAttachment> teqAttachmentsPDf = new List<TEQAttachment>();
            string testRunString = $" {bidderBasicInfo.CompanyName}基本情况-{bidderBasicInfo.Id}";
            List<string> resultPath = new List<string>();
            Dictionary<string, List<string>> appendixFilePath = new Dictionary<string, List<string>>();
            // Sorts each scanned attachment by the extension of DownloadUrl. The comparison is
            // lowercased, so ".JPG" and ".jpg" both count as images.
            foreach (var teqAttachment in bidderBasicInfo.ScanCertificateList)
            {
                if (Path.GetExtension(teqAttachment.DownloadUrl).ToLower() == ".jpg" ||
                      Path.GetExtension(teqAttachment.DownloadUrl).ToLower() == ".gif" ||
                      Path.GetExtension(teqAttachment.DownloadUrl).ToLower() == ".png" ||
                      Path.GetExtension(teqAttachment.DownloadUrl).ToLower() == ".bmp" ||
                      Path.GetExtension(teqAttachment.DownloadUrl).ToLower() == ".docx" ||
                      Path.GetExtension(teqAttachment.DownloadUrl).ToLower() == ".doc")
                {
                    // Images and Word files are queued for inline insertion. Each path is workPath
                    // combined with DownloadUrl, a '*' and the display FileName, joined into one
                    // string for the helper.
                    resultPath.Add(Path.Combine(model.workPath, teqAttachment.DownloadUrl + '*' + teqAttachment.FileName));
                }
                else
                {
                    // Every other extension, such as ".pdf", is kept back to be listed as an
                    // appendix entry instead of being embedded.
                    teqAttachmentsPDf.Add(teqAttachment);
                }
            }
            // The dictionary key is the caption built from the company name and record Id, and it
            // groups all of this bidder's inline files; the helper is called even when the list is
            // empty.
            appendixFilePath.Add(testRunString, resultPath);
            AsposeHelper.AppendDocOrPicture(doc, db, appendixFilePath, true, StyleName, true, 2);

            // The dictionary is cleared after the inline insert; later steps do not use it.
            appendixFilePath.Clear();
            //追加插入pdf
            foreach (var teqAttachment in teqAttachmentsPDf)
            {
                var appendixFiles = new AppendixFiles();
                appendixFiles.FileName = teqAttachment.FileName;
                appendixFiles.FilePath = teqAttachment.DownloadUrl;
                // Appendix entries are filed under model.ChapterType, the type the clear in SaveDoc
                // uses.
                appendixFiles.ChapterType = model.ChapterType;
                // A new GUID in "N" format (32 hex digits, no hyphens) gives each appendix entry
                // its own Id on every save.
                appendixFiles.Id = Guid.NewGuid().ToString("N");
                appendixList.Add(appendixFiles);
                // The document shows only a "see appendix" line with the file name; the file
                // itself is recorded in appendixList, which SaveDoc passes to
                // UpdateListByChapterType.
                AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel4", "详见附录： " + teqAttachment.FileName);
            }

        }

        #region 结构化标准章节自动取值

        /// <summary>
        /// 获取自动取值列表数据
        /// </summary>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            // Returns one summary entry per distinct company name; with no records the list comes
            // back empty.
            List<StuctAutoValue> stuctAutoValueList = new List<StuctAutoValue>();
            var bidderIndos = model.Qualifications.TypeChangeForItoT<BidderBasicInfo>();
            if (bidderIndos?.Count > 0)
            {
                // Collects distinct company names in first-seen order, so the output order follows
                // the order of the records.
                var companys = new List<string>();
                foreach (var bidderInfo in bidderIndos)
                {
                    if (!companys.Contains(bidderInfo.CompanyName))
                    {
                        companys.Add(bidderInfo.CompanyName);
                    }
                }
                companys.ForEach(company =>
                {
                    int aConstructionDivisionNumber = 0;
                    int professionalPostNumber = 0;
                    StuctAutoValue stuctAutoValue = new StuctAutoValue();
                    stuctAutoValue.RelChapterType = chapterType;
                    stuctAutoValue.CompanyName = company;
                    // Several records may share a company name, and their counts are added
                    // together.
                    var findByCompanys = bidderIndos.FindAll(o => o.CompanyName.Equals(company));
                    foreach (var findByCompany in findByCompanys)
                    {
                        #region 一级注册建造数
                        int aConstructionDivisionNumberPer;
                        // Values that do not parse as int, such as an empty string or "3人", are
                        // skipped and do not stop the sum.
                        if (int.TryParse(findByCompany.AConstructionDivision, out aConstructionDivisionNumberPer))
                        {
                            aConstructionDivisionNumber += aConstructionDivisionNumberPer;
                        }
                        #endregion
                        #region 中级及以上职称数
                        int professionalPostNumberTem;
                        // The intermediate and senior counts add to one total. For example,
                        // records with (3, 2) and (x, 4) give 3 + 2 + 4 = 9, because "x" is
                        // skipped.
                        if (int.TryParse(findByCompany.MediumProfessionalPostNumber, out professionalPostNumberTem))
                        {
                            professionalPostNumber += professionalPostNumberTem;
                        }
                        int professionalPostNumberTem1;
                        if (int.TryParse(findByCompany.SeniorProfessionalPostNumber, out professionalPostNumberTem1))
                        {
                            professionalPostNumber += professionalPostNumberTem1;
                        }
                        #endregion

                    }
                    // The result is two CRLF-terminated lines, for example
                    // "一级注册建造师人数：5\r\n中级及以上职称人员人数:9\r\n"; the first uses a full-width colon and
                    // the second an ASCII one.
                    stuctAutoValue.DataValue = $"一级注册建造师人数：{aConstructionDivisionNumber}\r\n中级及以上职称人员人数:{professionalPostNumber}\r\n";
                    stuctAutoValueList.Add(stuctAutoValue);
                });
            }
            // An empty list is returned rather than null when the list has no records.
            return stuctAutoValueList;
        }
        #endregion
        #endregion


    }
}
