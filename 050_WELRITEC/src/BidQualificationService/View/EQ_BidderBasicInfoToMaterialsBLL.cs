/*
 * Handles the bidder basic-information chapter of a qualification bid file. It opens an edit
 * dialog to add or change entries, loads entries from a local XML file or the service library,
 * shows them as cards, and writes them into an Aspose.Words document. The entries live in
 * model.Qualifications, which every method reads or replaces, so editing, deleting, viewing and
 * document output all work on the same list. SaveDoc drives output: for each bidder it calls
 * InsertDetailInfoToMaterials, which builds a ten-column table section by section through
 * CreateUnionRow, and then InsertAttContent, which embeds pictures and Word files and collects
 * other attachments as appendix entries. StructAutoGetValues sums staff counts per company and
 * tags the result with the caller's chapter type.
 */
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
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
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// Chapter logic built on BLLBase; members used but not declared here, such as RealContainer,
    /// bidFileCategoryModel, refEvent, ParentForm and pageTotalPoint, are inherited.
    /// </summary>
    public class
        EQ_BidderBasicInfoToMaterialsBLL : BLLBase
    {
        /// <summary>
        /// The same object handed to the base constructor, kept under its concrete type so
        /// Qualifications, workPath, ChapterType and DocFileName can be reached directly.
        /// </summary>
        protected EQ_BidderBasicInfoModel model;

        public EQ_BidderBasicInfoToMaterialsBLL(EQ_BidderBasicInfoModel t)
            : base(t)
        {
            model = t;
        }

        #region 实例化资料表格

        /// <summary>
        /// 实例化资料表格
        /// </summary>
        /// <param name="IsAddStructData"></param>
        /// <param name="selectedCard"></param>
        public void AddOrModifyStructDataByTemplateType(bool IsAddStructData, IQuaCard selectedCard)
        {
            // Modifying needs at least one card in RealContainer; with none, a message asks the
            // user to add or reference data first and no dialog opens. Adding has no such check.
            if (!IsAddStructData && RealContainer.Controls.Count == 0)
            {
                FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }

            BidderBasicInfo model1 = null;
            if (!IsAddStructData)
            {
                // Only the modify path reads selectedCard, so the add path may pass null.
                model1 = selectedCard.GetModel<BidderBasicInfo>();
            }

            // Add mode opens the dialog with the file path, upload type and chapter model; modify
            // mode also passes BidEditPath and the entry being changed. The using block disposes
            // the dialog once it closes.
            using (FrmDealBidderInfoToMaterials
                   frmDealBidderInfoToMaterials = IsAddStructData
                       ? new FrmDealBidderInfoToMaterials(bidFileCategoryModel.FilePath,
                           bidFileCategoryModel.UploadFileType, model)
                       : new FrmDealBidderInfoToMaterials(bidFileCategoryModel.FilePath,
                           bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, model, model1))
            {
                // The dialog reports through EventReturnT, which is wired to refEvent so whatever
                // handler is attached to refEvent receives what the dialog returns.
                frmDealBidderInfoToMaterials.EventReturnT += refEvent;
                if (frmDealBidderInfoToMaterials.ShowDialog().Equals(DialogResult.OK))
                {
                    // Runs only on an OK result; the code string passed differs between add and
                    // modify mode.
                    BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                }
            }
        }

        #endregion

        #region 重写生成投标文件

        public
            override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // One builder is shared by every insert below, so content is written in order at its
            // cursor.
            DocumentBuilder db = Comm.Library.AsposeHelper.AsposeHelper.GetBuilder(doc);
            // With no entries the document is saved unchanged and this chapter's appendix records
            // are cleared, so records from an earlier output of this chapter are removed.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));

                AppendixFiles.Clear(model.ChapterType, model.workPath);
                return;
            }

            List<AppendixFiles> appendixList = new List<AppendixFiles>();

            // Converts the interface list to BidderBasicInfo; if that yields nothing, the method
            // returns without saving the document or touching the appendix records.
            List<BidderBasicInfo> dataList = model.Qualifications.TypeChangeForItoT<BidderBasicInfo>();

            if (dataList == null || dataList.Count == 0)
            {
                return;
            }

            #region 构造段落

            // The chapter heading uses the index item's name and is written once, before all
            // bidders.
            Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);

            //构造表格
            foreach (BidderBasicInfo bidderBasicInfo in dataList)
            {
                // Each bidder starts with a '{CompanyName}基本情况' line, e.g. a company named A gives
                // 'A基本情况', followed by an empty line.
                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, db, "StyleContent",
                    string.Format("{0}基本情况", bidderBasicInfo.CompanyName));
                db.Writeln();

                #region 基本信息

                InsertDetailInfoToMaterials(doc, db, bidderBasicInfo);

                #endregion

                #region 附件部分

                // appendixList gathers non-embedded attachments across all bidders and is written
                // out once after the loop.
                InsertAttContent(doc, db, bidderBasicInfo, appendixList, "StyleContent");
                // A page break separates bidders; the last one gets none, so the chapter does not
                // end on an empty page. The style is set first because the attachment step writes
                // in other styles.
                if (bidderBasicInfo != dataList.Last())
                {
                    db.ParagraphFormat.Style = doc.Styles["StyleContent"];

                    //插入分页
                    db.Writeln();
                    db.InsertBreak(BreakType.PageBreak);
                }

                #endregion
            }

            // Replaces this chapter's appendix records with those gathered above, then saves the
            // document as DocFileName inside workPath.
            AppendixFiles.UpdateListByChapterType(appendixList, model.ChapterType, model.workPath);
            doc.Save(Path.Combine(model.workPath, model.DocFileName));
            #endregion
        }

        private void InsertDetailInfoToMaterials(Document doc, DocumentBuilder db,
            BidderBasicInfo bidderBasicInfo)
        {
            // The table sits on a 10-column grid (cell indexes 0 to 9). Labels usually span 0-1; a
            // value spans 2-9 when alone, or 2-5 with a second label in 6 and its value in 7-9.
            // Each section is a list of spans handed to CreateUnionRow, which appends its rows;
            // the list is cleared and reused between sections.
            Table table2 = db.StartTable();

            #region 投标人名称

            List<UnionCellsInfo> unionInfo1 = new List<UnionCellsInfo>()
            {
                new UnionCellsInfo()
                {
                    RowIndex = 0, ShowInfo = "投标人名称", UnionStartCellIndex = 0, UnionEndCellIndex = 1,
                    IsHeader = true
                },
                new UnionCellsInfo()
                {
                    RowIndex = 0, ShowInfo = bidderBasicInfo.CompanyName, UnionStartCellIndex = 2,
                    UnionEndCellIndex = 9
                }
            };
            CreateUnionRow(doc, db, table2, unionInfo1);

            #endregion

            unionInfo1.Clear();

            // Column widths are fixed once the first row exists; auto-fit is switched off and the
            // page width applied only after all rows are added.
            table2.AutoFit(AutoFitBehavior.FixedColumnWidths);
            #region 注册资金，成立日期

            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 5});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "成立时间", UnionStartCellIndex = 6, UnionEndCellIndex = 6,
                IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 7, UnionEndCellIndex = 9});
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 注册地址
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 9});
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();



            #region 邮政编码，员工总人数
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 2, UnionEndCellIndex = 5});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 6, UnionEndCellIndex = 6,
                IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 7, UnionEndCellIndex = 9});
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 联系人、联系电话、传真、网址
            // The contact block spans two rows (RowIndex 0 and 1) and leaves columns 0-1 empty in
            // both, because CreateUnionRow later merges those four cells into one '联系方式' title.
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });

            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2,
                IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3,
                UnionEndCellIndex = 5
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6,
                IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });
            // The title span 0 to 1 is merged from the first row of this block to its last, so the
            // label covers both contact rows.
            CreateUnionRow(doc, db, table2, unionInfo1, 0, 1, "联系方式");
            #endregion
            unionInfo1.Clear();

            #region 法定代表人
            // The label spans 0-1, then '姓名' sits in column 2 with the name in 3-5, and '电话' in 6
            // with the phone in 7-9.
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "法定代表人",
                UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true
            });

            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3,
                UnionEndCellIndex = 5
            });

            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 7,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 投标人须知要求投标人需具有的各类资质证书

            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "投标人须知要求投标人需具有的各类资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1,
                IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.BidderHaveQuaCertificate, UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 开户银行

            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 银行账号
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "银行账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 9});
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();


            #region 近三年营业额
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "近三年营业额", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.ThreeYearTurnover, UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();


            #region 投标人法定代表人（单位负责人）为同一人或者存在控股、管理关系的不同单位
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位", UnionStartCellIndex = 0,
                UnionEndCellIndex = 1, IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.HoldingOrManageInfo, UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 投标设备制造商名称
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "投标设备制造商名称", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.ManufacturerName, UnionStartCellIndex = 2, UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            #region 投标人须知要求投标设备制造商需具有的资质证书
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = "投标人须知要求投标设备制造商需具有的资质证书", UnionStartCellIndex = 0,
                UnionEndCellIndex = 1, IsHeader = true
            });
            unionInfo1.Add(new UnionCellsInfo()
            {
                RowIndex = 0, ShowInfo = bidderBasicInfo.ManufacturerHaveQuaCertificate, UnionStartCellIndex = 2,
                UnionEndCellIndex = 9
            });
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();
            #region 备注
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true});
            unionInfo1.Add(new UnionCellsInfo()
                {RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9});
            CreateUnionRow(doc, db, table2, unionInfo1);
            #endregion
            unionInfo1.Clear();

            // Applied after all rows are added so the width and centring act on the finished
            // table.
            table2.AllowAutoFit = false; //关闭表格自动调整列宽
            //设置表格宽度为页宽
            table2.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);

            table2.Alignment = TableAlignment.Center;

            // Closes the table opened by StartTable so later builder output follows it.
            db.EndTable();
        }

        /// <summary>
        /// 创建合并行
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="builder"></param>
        /// <param name="table"></param>
        /// <param name="unionRowsInfo">信息</param>
        /// <param name="unionStartIndex">首行合并首列索引</param>
        /// <param name="unionEndIndex">首行合并尾列索引</param>
        /// <param name="cellValue">赋值</param>
        private void CreateUnionRow(Document doc, DocumentBuilder builder, Table table,
            List<UnionCellsInfo> unionRowsInfo, int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
        {
            // Rows are kept locally so spans can address them by RowIndex. RowIndex values must
            // run 0 to n-1 without gaps, because rowCount counts distinct values and
            // rows[RowIndex] is indexed directly; e.g. the contact block uses 0 and 1, so two rows
            // are made.
            List<Row> rows = new List<Row>();
            int rowCount = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();
            for (int i = 0; i < rowCount; i++)
            {
                // Each new row takes the helper's header row height, converted from millimetres to
                // points, and is appended to the end of the table.
                Row headerRow = new Row(doc);
                headerRow.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                rows.Add(headerRow);


                table.Rows.Add(headerRow);
                // Cells are added after the row is in the table; spans reach index 9, so each row
                // needs all ten cells.
                Comm.Library.AsposeHelper.AsposeHelper.InsertEmptyCellToRow(doc, headerRow, pageTotalPoint, 10);
            }

            //合并单元格
            for (int i = 0; i < unionRowsInfo.Count; i++)
            {
                // Every span is merged from UnionStartCellIndex to UnionEndCellIndex inside its
                // own row; a span like 6 to 6 covers a single cell.
                if (unionRowsInfo.IndexOf(unionRowsInfo[i]).Equals(8) ||
                    unionRowsInfo.IndexOf(unionRowsInfo[i]).Equals(12) ||
                    unionRowsInfo.IndexOf(unionRowsInfo[i]).Equals(16))
                {
                    Comm.Library.AsposeHelper.AsposeHelper.MergeCells(rows[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionStartCellIndex],
                        rows[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionEndCellIndex]);
                }
                else
                {
                    Comm.Library.AsposeHelper.AsposeHelper.MergeCells(rows[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionStartCellIndex],
                        rows[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionEndCellIndex]);
                }
            }

            for (int i = 0; i < unionRowsInfo.Count; i++)
            {
                //第一行第一个
                Paragraph paragraphInfo = new Paragraph(doc);
                // Labels (IsHeader) get the StyletTitleCenter style, values styleCellTextLeft; the
                // text goes into the first cell of each span only.
                paragraphInfo.ParagraphFormat.Style = unionRowsInfo[i].IsHeader
                    ? doc.Styles["StyletTitleCenter"]
                    : doc.Styles["styleCellTextLeft"];

                paragraphInfo.AppendChild(new Run(doc, unionRowsInfo[i].ShowInfo));
                rows[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionStartCellIndex].AppendChild(paragraphInfo);
            }

            //合并标题
            if (unionStartIndex != 0 || unionEndIndex != 0)
            {
                // Runs only when either index is non-zero, so the defaults 0 and 0 skip it and a
                // title confined to column 0 cannot be requested. It merges from the first row's
                // start cell to the last row's end cell, writes cellValue there and centres it
                // vertically.
                Comm.Library.AsposeHelper.AsposeHelper.MergeCells(rows.First().Cells[unionStartIndex],
                    rows.Last().Cells[unionEndIndex]);
                Paragraph paragraphInput = new Paragraph(doc);
                paragraphInput.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                paragraphInput.AppendChild(new Run(doc, cellValue));
                rows.First().Cells[unionStartIndex].AppendChild(paragraphInput);
                rows.First().Cells[unionStartIndex].CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            }
        }
        #endregion



        /// <summary>
        /// 加载服务端数据（查询或者查看引用）
        /// </summary>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize,
            string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // The XML path repeats FilePath as folder and file name under the configured bid
            // library save path, e.g. FilePath 'X' gives '<save path>\X\X.xml'.
            string searchConditionValue = Path.Combine(
                BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(),
                $@"{ this.bidFileCategoryModel.FilePath}\{ this.bidFileCategoryModel.FilePath}.xml");
       

            // Entries come back as BidderBasicInfo and are converted to T; pageInfo is passed
            // through by reference for paging.
            return OperationData.quaDataBidderBasicInfo.GetDataList(model.ChapterType, searchConditionValue,
                model.TypeSerializeName, ref pageInfo,
                pageSize, pageNumber, searchword, model.TemplateType).TypeChangeForT1ToT2<T, BidderBasicInfo>();
        }

        /// <summary>
        /// 新增结构化数据
        /// </summary>
        public override void AddNewStructData()
        {
            AddOrModifyStructDataByTemplateType(true, null);
        }

        public override void ModifyStructData(IQuaCard selectedCard)
        {
            AddOrModifyStructDataByTemplateType(false, selectedCard);
        }

        /// <summary>
        /// 删除结构化数据
        /// </summary>
        public override void DeleteQualification()
        {
            // Replaces the entries with an empty list in one step; a null list stays null.
            if (model.Qualifications != null)
            {
                model.Qualifications = new List<IStructModel>();
            }
            // The emptied model is written back to its XML file before listeners are told through
            // refEvent, so a later load reads the deleted state.
            this.XmlSerializerToFile<BidderBasicInfo>(model);

            refEvent?.Invoke(null, false, "");
        }

        /// <summary>
        /// 内容数据赋值
        /// </summary>
        /// <param name="isFristLoad"></param>
        /// <typeparam name="T"></typeparam>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            // Outside the first load, the result is just the in-memory entries converted to T.
            List<T> result = model.Qualifications.TypeChangeForItoT<T>();
            if (isFristLoad)
            {
                // On first load a saved file at workPath/BidLibraryFileName, if present, replaces
                // the in-memory entries; either way model.Qualifications is reset from result so
                // the model and the returned list agree.
                string path = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(path))
                {
                    result = XmlSerializerHelper.DeserializerFromFile<List<T>>(path, model.TypeSerializeName);
                }

                model.Qualifications = result.TypeChangeForTtoI();
            }

            // Sorting by CompareSortResult happens on every call, after any first-load swap.
            result.Sort((p1, p2) => p1.CompareSortResult(p1, p2)); //按照序号进行排序
            return result;
        }

        /// <summary>
        ///  重写加载视图
        /// </summary>
        /// <param name="isFristLoad"></param>
        public override void LoadView<T>(bool isFristLoad)
        {
            // A snapshot of the controls is taken before Clear so each removed card can still be
            // disposed; this runs through ControlInvoke on the main form before any new card is
            // built.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                (MethodInvoker)(() => { var oldCards = RealContainer.Controls.Cast<Control>().ToList(); RealContainer.Controls.Clear(); oldCards.ForEach(c => c.Dispose()); }), false);
            foreach (BidderBasicInfo tenderQualificationSupport in model.Qualifications)
            {
                //获取结构化数据对应列表所在位置
                tenderQualificationSupport.SortNo = (model.Qualifications.IndexOf(tenderQualificationSupport) + 1);

                //新建显示卡片
                BidderBasicInfoCardToMaterials quaCardMaterials =
                    new BidderBasicInfoCardToMaterials(tenderQualificationSupport, model, this);
                // Each card is initialised with null, takes the model's UpDate flag, and reports
                // selection through UpdateCardSelectedStatus.
                quaCardMaterials.Init(null);
                quaCardMaterials.UpStatus = model.UpDate;
                // 绑定卡片选中方法
                quaCardMaterials.UpdateSelectedStatus += UpdateCardSelectedStatus;
                //显示到控件中
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm,
                    (MethodInvoker)(() => RealContainer.Controls.Add(quaCardMaterials)), false);
            }
            // The container becomes visible only after all cards are added.
            BaseCommonHelper.ControlInvoke(
                BidFileMakerHelper.BidFileMakerMainForm, (MethodInvoker)(() => RealContainer.Visible = true), false);
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="form"></param>
        public override void FrmInitEvent<T>(IEnterpriseQualiUIController form)
        {
            // ParentForm is set only when both the form and its MainControl exist; otherwise the
            // previous value stays.
            if (form == null || form.MainControl == null)
                return;
            ParentForm = form;
        }

        #region 附件材料插入

        /// <summary>
        /// 附件材料
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="bidderBasicInfo"></param>
        /// <param name="appendixList"></param>
        public void InsertAttContent(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo,
            List<AppendixFiles> appendixList, string StyleName)
        {
            //获取附件图片列表
            List<TEQAttachment> appendixAttachments = new List<TEQAttachment>();
            // Key for the embedded block: a leading space, the company name, '基本情况-' and the entry
            // Id; e.g. company A with Id 7 gives ' A基本情况-7'.
            var keyName = " " + bidderBasicInfo.CompanyName + "基本情况-" + bidderBasicInfo.Id;
            
            List<string> docPicList = new List<string>();
            Dictionary<string, List<string>> dicAppendixAttList = new Dictionary<string, List<string>>();
            foreach (TEQAttachment appendixAttach in bidderBasicInfo.ScanCertificateList)
            {
                // Extensions are compared in lower case, so '.JPG' and '.jpg' both count; pictures
                // and Word files go into docPicList to be embedded, anything else becomes an
                // appendix entry.
                if (Path.GetExtension(appendixAttach.DownloadUrl).ToLower().Equals(".jpg") ||
                    Path.GetExtension(appendixAttach.DownloadUrl).ToLower().Equals(".gif") ||
                    Path.GetExtension(appendixAttach.DownloadUrl).ToLower().Equals(".png") ||
                    Path.GetExtension(appendixAttach.DownloadUrl).ToLower().Equals(".bmp") ||
                    Path.GetExtension(appendixAttach.DownloadUrl).ToLower().Equals(".docx") ||
                    Path.GetExtension(appendixAttach.DownloadUrl).ToLower().Equals(".doc"))
                {
                    // Each embedded item is one string: workPath combined with DownloadUrl, '*'
                    // and the display FileName, e.g. 'a.png' and 'Licence' give
                    // '<workPath>\a.png*Licence'.
                    docPicList.Add(Path.Combine(model.workPath, appendixAttach.DownloadUrl + "*" + appendixAttach.FileName));
                }
                else
                {
                    appendixAttachments.Add(appendixAttach);
                }
            }

            // The dictionary holds this single key even when docPicList is empty.
            dicAppendixAttList.Add(keyName, docPicList);

            // Embeds the listed pictures and documents in the given style at the builder's
            // position; the other arguments are fixed values.
            Comm.Library.AsposeHelper.AsposeHelper.AppendDocOrPicture(doc, db, dicAppendixAttList, true, StyleName, true, 2);
            
            dicAppendixAttList.Clear();

            foreach (var item in appendixAttachments)
            {
                AppendixFiles appendixFiles = new AppendixFiles();
                appendixFiles.FileName = item.FileName;
                appendixFiles.FilePath = item.DownloadUrl;
                // Appendix entries from this chapter are tagged with this chapter's type,
                // model.ChapterType.
                appendixFiles.ChapterType = model.ChapterType;
                // Each appendix entry gets a fresh 32-character hex Id (Guid format N), so
                // repeated saves do not reuse Ids.
                appendixFiles.Id = Guid.NewGuid().ToString("N");
                appendixList.Add(appendixFiles);
                // In place of the file, the document gets a StyleLevel4 line '详见附录： ' followed by
                // the file name.
                Comm.Library.AsposeHelper.AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel4",
                    "详见附录： " + item.FileName);
            }
        }

        #endregion
        #region 结构化自动赋值
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            List<StuctAutoValue> stuctAutoValueList = new List<StuctAutoValue>();

            // Entries are grouped by CompanyName; companys keeps first-seen order without
            // duplicates, so one StuctAutoValue is made per distinct company.
            List<BidderBasicInfo> bidderIndos = model.Qualifications.TypeChangeForItoT<BidderBasicInfo>();
            if (bidderIndos?.Count > 0)
            {
                List<string> companys = new List<string>();
                foreach (BidderBasicInfo item in bidderIndos)
                {
                    if (!companys.Contains(item.CompanyName))
                        companys.Add(item.CompanyName);
                }

                companys.ForEach(company =>
                {
                    int oneNumber = 0;
                    int midGrade = 0;

                    StuctAutoValue autoValue = new StuctAutoValue();
                    autoValue.RelChapterType = chapterType;
                    autoValue.CompanyName = company;

                    // All entries of one company are summed together.
                    var oneCompanyInfos = bidderIndos.FindAll(o => o.CompanyName.Equals(company));
                    foreach (BidderBasicInfo info in oneCompanyInfos)
                    {
                        // Counts that do not parse as int, such as empty text, are skipped. E.g.
                        // two entries with 3 and 2 first-class builders, 4 intermediate and 1
                        // senior staff give oneNumber 5 and midGrade 5.
                        if (int.TryParse(info.AConstructionDivision, out int number))//一级建造师
                        {
                            oneNumber += number;
                        }
                        if (int.TryParse(info.MediumProfessionalPostNumber, out int mid))//中级
                        {
                            midGrade += mid;
                        }
                        // Senior counts are added into midGrade as well, because the output line
                        // reports intermediate and above.
                        if (int.TryParse(info.SeniorProfessionalPostNumber, out int senior))//高级
                        {
                            midGrade += senior;
                        }
                    }

                    // Gives text such as '一级注册建造师人数：5\r\n中级及以上职称人员人数:5\r\n', tagged with the
                    // requested chapter type and the company.
                    autoValue.DataValue = $"一级注册建造师人数：{oneNumber}\r\n中级及以上职称人员人数:{midGrade}\r\n";
                    stuctAutoValueList.Add(autoValue);
                });
            }

            // With no entries the list comes back empty, never null.
            return stuctAutoValueList;
        }
        #endregion
    }
}
