/*
 * Builds the bidder basic information chapter. It opens the add or edit dialog for the chapter's
 * template type, loads and sorts the stored records, and rebuilds the cards shown in
 * RealContainer. It also writes each record into a Word document as a ten-column table followed by
 * its attachments. AddOrModifyStructDataByTemplateType, SaveDoc and LoadView pick one of five
 * layouts from model.TemplateType: B00 or C003 for materials, A00 for construction, C002 for
 * supervision, C001 for survey and design, and a general default. All record handling reads and
 * writes the one model.Qualifications list. SaveDoc, the five table methods and InsertAttContent
 * share one DocumentBuilder, so the order of their calls sets the order of the output.
 */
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
using LinQManage.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;
using static WELRITEC.BidLibrary.OperationData;

namespace WELRITEC.BidQualificationService.View
{
    /// <summary>
    /// BLLBase subclass for bidder basic information records; everything below works against the
    /// single EQ_BidderBasicInfoModel passed to the constructor.
    /// </summary>
    public class EQ_BidderBasicInfoBLL : BLLBase
    {
        #region 属性、字段
        /// <summary>
        /// Typed chapter model holding template type, work path, file names and the Qualifications
        /// list; SaveDoc's loop variable is also named model, so inside that loop the field is
        /// reached only as this.model.
        /// </summary>
        protected EQ_BidderBasicInfoModel model;
        #endregion

        /// <summary>
        /// The same model instance goes to the base constructor and into the typed field below.
        /// </summary>
        public EQ_BidderBasicInfoBLL(EQ_BidderBasicInfoModel t) : base(t)
        {
            // Kept typed so members here can read TemplateType, workPath, DocFileName and
            // Qualifications without casting.
            this.model = t;
        }
        #region 方法

        /// <summary>
        /// Shared body for adding and editing: IsAddStructData true opens an empty dialog, false
        /// opens it filled from the record behind selectedCard. selectedCard is only read when
        /// editing, which is why AddNewStructData can pass null. Results come back through
        /// refEvent, not through a return value.
        /// </summary>
        public void AddOrModifyStructDataByTemplateType(bool IsAddStructData, IQuaCard selectedCard)
        {
            // Editing needs at least one card in RealContainer; with none, a message box asks the
            // user to add or reference data first and no dialog opens. Adding skips this check.
            if (!IsAddStructData && this.RealContainer.Controls.Count == 0)
            {
                FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }

            // Stays null for an add; only the edit constructors below receive it.
            BidderBasicInfo editModel = null;
            if (!IsAddStructData)
            {
                // The card's own record is read back as BidderBasicInfo and handed to the edit
                // dialog.
                editModel = selectedCard.GetModel<BidderBasicInfo>();
            }

            // Cases differ only in the dialog class; each keeps the same add/edit constructor
            // split, refEvent subscription and OK follow-up, so a change to one branch usually
            // belongs in all five.
            switch (model.TemplateType)
            {
                // B00 and C003 share the materials dialog.
                case "B00"://物资
                case "C003"://物资
                    // The edit constructor adds BidQualificationConsts.BidEditPath and the record
                    // to edit; the using block disposes the dialog once ShowDialog returns,
                    // whatever the result.
                    using (FrmDealBidderInfoToMaterials form = IsAddStructData
                    ? new FrmDealBidderInfoToMaterials(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model as IModel)
                    : new FrmDealBidderInfoToMaterials(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath,
                    this.model as IModel, editModel))
                    {
                        // Subscribed before ShowDialog so any EventReturnT raised while the modal
                        // dialog is open reaches refEvent.
                        form.EventReturnT += this.refEvent;
                        if (form.ShowDialog().Equals(DialogResult.OK))
                        {
                            // Runs only on DialogResult.OK, with code 0403 for an add and 0304 for
                            // an edit; a cancelled dialog makes no call.
                            BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                        }
                    }
                    break;
                // Construction dialog, same add/edit split as above.
                case "A00"://施工
                    using (FrmDealBidderInfoToConstruction form = IsAddStructData
                    ? new FrmDealBidderInfoToConstruction(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model as IModel)
                    : new FrmDealBidderInfoToConstruction(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath,
                    this.model as IModel, editModel))
                    {
                        form.EventReturnT += this.refEvent;
                        if (form.ShowDialog().Equals(DialogResult.OK))
                        {
                            BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                        }
                    }
                    break;
                // Supervision dialog.
                case "C002"://监理
                    using (FrmDealBidderInfoToSupervision form = IsAddStructData
                                ? new FrmDealBidderInfoToSupervision(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model as IModel)
                                : new FrmDealBidderInfoToSupervision(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath,
                                this.model as IModel, editModel))
                    {
                        form.EventReturnT += this.refEvent;
                        if (form.ShowDialog().Equals(DialogResult.OK))
                        {
                            BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                        }
                    }
                    break;
                // Survey and design dialog.
                case "C001"://勘察设计
                    using (FrmDealBidderInfoToSurveyDesign form = IsAddStructData
                    ? new FrmDealBidderInfoToSurveyDesign(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model as IModel)
                    : new FrmDealBidderInfoToSurveyDesign(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath,
                    this.model as IModel, editModel))
                    {
                        form.EventReturnT += this.refEvent;
                        if (form.ShowDialog().Equals(DialogResult.OK))
                        {
                            BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                        }
                    }
                    break;

                // Any other template type, including an unknown or empty one, uses the general
                // dialog.
                default:
                    using (FrmDealBidderInfo addForm = IsAddStructData ? new FrmDealBidderInfo(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, this.model as IModel)
                        : new FrmDealBidderInfo(bidFileCategoryModel.FilePath, bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, this.model as IModel, editModel))
                    {
                        // Same wiring as the other branches: refEvent first, then the modal
                        // dialog.
                        addForm.EventReturnT += this.refEvent;
                        if (addForm.ShowDialog().Equals(DialogResult.OK))
                        {
                            BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// 保存doc文件
        /// <param name="doc">doc</param>
        /// </summary>
        public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
        {
            // One builder over the passed document; every heading, table and attachment below is
            // inserted at its current position, so call order is output order.
            DocumentBuilder db = AsposeHelper.GetBuilder(doc);
            // A null or empty list still saves the document under workPath/DocFileName, with
            // nothing added by this method, and clears the chapter's appendix records, then stops.
            if (model.Qualifications == null || (model.Qualifications != null && model.Qualifications.Count == 0))
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                // Called with the chapter type and work path, the same pair used when appendix
                // entries are stored at the end of the normal path.
                AppendixFiles.Clear(model.ChapterType, model.workPath);
                return;
            }

            // Collects appendix entries from every bidder's non-inline attachments;
            // InsertAttContent appends to it and it is stored once after the loop.
            List<AppendixFiles> appendixList = new List<AppendixFiles>();

            //生成doc文件
            List<BidderBasicInfo> ModelList = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(model.Qualifications);
            // If the conversion gives nothing, the method returns before writing any heading,
            // saving the document or touching appendix records.
            if (ModelList == null || ModelList.Count == 0)
            {
                return;
            }
            // Chapter heading from the index item's Name, written once before any bidder.
            AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
            //添加的是文档中的子目录
            foreach (BidderBasicInfo model in ModelList)
            {
                // Inside this loop model is the bidder record and this.model the chapter. The
                // heading is the company name plus 基本情况, so company ABC gives ABC基本情况, followed by
                // an empty paragraph.
                AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", string.Format("{0}基本情况", model.CompanyName));
                //插入段落
                db.Writeln("");

                // The chapter's template type, not the record, selects the table layout, so every
                // bidder in one chapter gets the same layout.
                switch (this.model.TemplateType)
                {
                    case "B00"://物资
                    case "C003"://物资
                        // B00 and C003 both use the materials table, matching the dialog choice.
                        InsertDetailInfoToMaterials(doc, db, model);
                        break;
                    case "A00"://施工
                        InsertDetailInfoToConstruction(doc, db, model);
                        break;
                    case "C002"://监理
                        InsertDetailInfoToSupervision(doc, db, model);
                        break;
                    case "C001"://勘察设计
                        InsertDetailInfoToSurveyDesign(doc, db, model);
                        break;

                    default:
                        //插入基本属性
                        InsertDetailInfo(doc, db, model);
                        break;
                }
                // Attachments follow the record's table directly, using StyleContent, and feed
                // non-inline files into the shared appendixList.
                InsertAttContent(doc, db, model, appendixList, "StyleContent");

                // Reference comparison with the last element: every record but the last ends with
                // a blank line and a page break, so three bidders give two breaks. An earlier copy
                // of that same last object would also get no break.
                if (model != ModelList.Last())//最后一条不分页
                {

                    //还原样式
                    db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                    //插入末尾空行
                    db.Writeln();
                    // The style is reset to StyleContent before the blank line, so that line does
                    // not carry whatever style the attachment output left on the builder; the
                    // break then puts the next bidder on a new page.
                    db.InsertBreak(BreakType.PageBreak);
                }

            }
            // Appendix entries are stored for the chapter before saving; this runs even when no
            // bidder had a non-inline attachment.
            AppendixFiles.UpdateListByChapterType(appendixList, this.model.ChapterType, this.model.workPath);
            // Same target path as the empty-list branch, so each export overwrites the previous
            // one.
            doc.Save(Path.Combine(this.model.workPath, this.model.DocFileName));
        }

        /// <summary>
        /// 处理显示详细信息 - 勘察设计
        /// </summary>
        private void InsertDetailInfoToSurveyDesign(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            #region 表头
            //插入表格
            Table table = db.StartTable();
            //是一个表格的每一行进行模拟
            List<UnionCellsInfo> unionRowsInfo = new List<UnionCellsInfo>() {
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true},
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9},
                  };
            // Every table here uses ten cells per row, indices 0 to 9, and each entry names its
            // row within the group and the cell span to merge. First row: label over cells 0–1,
            // company name over 2–9.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            // Each group is cleared after use so the next CreateUnionRow call sees only its own
            // entries, with RowIndex starting again at 0.
            unionRowsInfo.Clear();
            // Fixed column widths are applied once the first row exists; AllowAutoFit is switched
            // off at the end as well.
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);

            // Two label/value pairs in one row: label 0–1, address 2–5, label 6, postal code 7–9,
            // which together cover all ten cells.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            // Contact block of two rows whose entries start at cell 2, leaving cells 0–1 of both
            // rows for a shared label.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            // The extra arguments 0, 1 and 联系方式 merge from row 0 cell 0 to row 1 cell 1 and write
            // 联系方式 there, so one label spans both contact rows.
            CreateUnionRow(doc, db, table, unionRowsInfo, 0, 1, "联系方式");
            unionRowsInfo.Clear();

            // Person row with seven spans: label 0–1, 姓名 at 2, name at 3, title label 4–5, title
            // 6–7, phone label 8, phone 9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Same seven-span layout as the legal representative row, filled from the
            // TechnicalDirector fields.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Full-width value rows: label 0–1, text 2–9. This layout alone lists both survey and
            // design qualification certificates.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业勘察资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SurveyQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业设计资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.DesignQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // ISO certificate row, shared with the supervision layout.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "质量管理体系认证证书（如有）", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.IsoQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Label 0–1, licence 2–4, label 5–7, count 8–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // One group of four rows, RowIndex 0 to 3, each with two label/value pairs;
            // CreateUnionRow builds one table row per distinct RowIndex, here four, all added in a
            // single call.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "各类注册人员", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.RegisterPeople, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // From here to the memo every row is a single label over 0–1 and a value over 2–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // The long label still occupies only cells 0–1, like every other label in the first
            // column.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.HoldingOrManageInfo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Memo is the last row in every layout.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            //锁定列宽
            table.AllowAutoFit = false;
            // Overall width in points from pageTotalPoint, the same figure CreateUnionRow passes
            // when filling each row with cells; the table is then centred on the page.
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            // Closes the table on the builder so the attachment output SaveDoc writes next lands
            // after it.
            db.EndTable();
            #endregion

        }

        /// <summary>
        /// 处理显示详细信息 - 监理
        /// </summary>
        private void InsertDetailInfoToSupervision(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            #region 表头
            //插入表格
            Table table = db.StartTable();
            //是一个表格的每一行进行模拟
            List<UnionCellsInfo> unionRowsInfo = new List<UnionCellsInfo>() {
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true},
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9},
                  };
            // Same grid and opening rows as the survey and design table; this layout differs in
            // its certificate rows.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            // Column widths fixed after the first row, as in the other layouts.
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);

            // Address 2–5 shares its row with the postal code at 7–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            // Contact rows start at cell 2; the call below merges cells 0–1 of both rows into the
            // 联系方式 label.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo, 0, 1, "联系方式");
            unionRowsInfo.Clear();

            // Legal representative row: 姓名 label at 2, name at 3, title 6–7, phone 9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Technical director row in the same seven-span layout.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // A single supervision certificate row where the survey and design layout has two.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业监理资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SupervisionQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "质量管理体系认证证书（如有）", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.IsoQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Licence 2–4 beside the employee count 8–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Four-row block, RowIndex 0–3, built by one CreateUnionRow call.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "各类注册人员", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.RegisterPeople, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Holding or management relation row, shared with the survey/design and materials
            // layouts.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.HoldingOrManageInfo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            //锁定列宽
            table.AllowAutoFit = false;
            // Width and centring as in the other layouts.
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            // Table closed before SaveDoc continues with attachments.
            db.EndTable();
            #endregion

        }

        /// <summary>
        /// 处理显示详细信息 - 施工
        /// </summary>
        private void InsertDetailInfoToConstruction(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            #region 表头
            //插入表格
            Table table = db.StartTable();
            //是一个表格的每一行进行模拟
            List<UnionCellsInfo> unionRowsInfo = new List<UnionCellsInfo>() {
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true},
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9},
                  };
            // Construction layout: adds organisation structure, qualification level, 一级建造师 and
            // 技工人数 rows, and has no certificate rows.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);

            // Address and postal code share a row, as in the survey/design, supervision and
            // general layouts.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            // Two-row contact block with the merged 联系方式 label over cells 0–1.
            CreateUnionRow(doc, db, table, unionRowsInfo, 0, 1, "联系方式");
            unionRowsInfo.Clear();

            // Organisation structure as a full-width value.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "组织结构", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.OrgStructure, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Legal representative row in the seven-span layout.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Here the employee label covers 5–6 and its value 7–9, one cell different from the
            // 5–7 / 8–9 split used in the block below.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Six-row block, RowIndex 0–5. Entries are listed by column rather than by row; that
            // is fine because each entry places itself by RowIndex, and the six distinct indices
            // give six table rows.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业资质等级", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.CompanyQualificationLevel, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "一级建造师人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            // The only value in this file coalesced to an empty string when null.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.AConstructionDivision ?? "", UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "项目经理人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.PurchaserNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            // Row 1's left pair is listed after its right pair; list order does not affect
            // placement.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            // Last row of the block merges 2–9, so it holds one value where the rows above hold
            // two pairs.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 5, ShowInfo = "技工人数", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 5, ShowInfo = bidderBasicInfo.ArtisanNumber, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Business scope, then memo, close the construction table.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            //锁定列宽
            table.AllowAutoFit = false;
            // Width and centring as in the other layouts.
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            // Closes the table before attachments follow.
            db.EndTable();
            #endregion

        }

        /// <summary>
        /// 处理显示详细信息 - 物资
        /// </summary>
        private void InsertDetailInfoToMaterials(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            #region 表头
            //插入表格
            Table table = db.StartTable();
            //是一个表格的每一行进行模拟
            List<UnionCellsInfo> unionRowsInfo = new List<UnionCellsInfo>() {
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true},
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9},
                  };
            // Materials layout opens with the same company-name row as the others.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);

            // Second row pairs registered capital 2–5 with setup date 7–9; the materials layout
            // has no organisation structure, titles or staff-level counts.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "成立时间", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Address takes the full width 2–9 here, while the other layouts share its row with
            // the postal code.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Postal code 2–5 beside the employee count 7–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            // Two-row contact block with the merged 联系方式 label over cells 0–1.
            CreateUnionRow(doc, db, table, unionRowsInfo, 0, 1, "联系方式");
            unionRowsInfo.Clear();

            // Legal representative row without a title: label 0–1, 姓名 at 2, name 3–5, phone label
            // 6, phone 7–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Bidder certificates required by the instructions, as one full-width value.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "投标人须知要求投标人需具有的各类资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BidderHaveQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Bank and account each take their own full-width row here, unlike the paired rows in
            // the other layouts.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "银行账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Three-year turnover as free text.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "近三年营业额", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.ThreeYearTurnover, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.HoldingOrManageInfo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Manufacturer name and required manufacturer certificates appear only in this layout.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "投标设备制造商名称", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.ManufacturerName, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "投标人须知要求投标设备制造商需具有的资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.ManufacturerHaveQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            //锁定列宽
            table.AllowAutoFit = false;
            // Width and centring as in the other layouts.
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            // Table closed before attachments follow.
            db.EndTable();
            #endregion

        }
        /// <summary>
        /// 处理显示详细信息
        /// </summary>
        private void InsertDetailInfo(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
        {
            #region 表头
            //插入表格
            Table table = db.StartTable();
            //是一个表格的每一行进行模拟
            List<UnionCellsInfo> unionRowsInfo = new List<UnionCellsInfo>() {
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true},
                    new UnionCellsInfo(){ RowIndex=0, ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9},
                  };
            // General layout, used for any template type SaveDoc does not match.
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            // Two-row contact block with the merged 联系方式 label.
            CreateUnionRow(doc, db, table, unionRowsInfo, 0, 1, "联系方式");
            unionRowsInfo.Clear();

            // Organisation structure as a full-width value, as in the construction layout.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "组织结构", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.OrgStructure, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Setup date 2–4 with the employee count 7–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 6, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // Five-row block, RowIndex 0–4, listed row by row; row 4 pairs the account 2–4 with
            // 技工人数 8–9.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业资质等级", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.CompanyQualificationLevel, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "项目经理人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PurchaserNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 1, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 2, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 3, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = "技工人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 4, ShowInfo = bidderBasicInfo.ArtisanNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            // The general layout adds enterprise nature, equity structure, related companies,
            // planned equipment and service ability before the memo.
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "企业性质", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EnterpriseNature, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "股权结构", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.EquityStructure, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "关联企业情况", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.RelatedCompanyInfo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "拟投入项目设备", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.PreInputDevice, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "服务能力", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.ServiceAbility, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();

            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
            unionRowsInfo.Add(new UnionCellsInfo() { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
            CreateUnionRow(doc, db, table, unionRowsInfo);
            unionRowsInfo.Clear();


            //锁定列宽
            table.AllowAutoFit = false;
            // Width and centring as in the other layouts.
            table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
            table.Alignment = TableAlignment.Center;
            // Closes the table on the builder.
            db.EndTable();
            #endregion

        }
        /// <summary>
        /// 合并单元格方法
        /// </summary>
        /// <param name="doc">当前文档</param>
        /// <param name="db">当前文档构造器</param>
        /// <param name="table">当前表格</param>
        /// <param name="unionRowsInfo">合并的行集合</param>
        /// <param name="unionStartIndex">合并开始列</param>
        /// <param name="unionEndIndex">合并结束列</param>
        /// <param name="cellValue">合并单元格后输入的单元格值</param>
        private void CreateUnionRow(Document doc, DocumentBuilder db, Table table, List<UnionCellsInfo> unionRowsInfo, int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
        {
            // Rows created for this group, indexed by RowIndex; the table may already hold earlier
            // groups, so these positions are local to the call.
            List<Row> currentInfoRow = new List<Row>();
            #region 插入空单元格
            // Row count is the number of distinct RowIndex values, not the largest index plus one,
            // so indices must run from 0 without gaps: {0,1,2,3} gives four rows, while {0,2}
            // would give two rows and leave index 2 out of range.
            int maxRowindex = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();
            for (int i = 0; i < maxRowindex; i++)
            {
                //每插入一行建立一次
                Row r = new Row(doc);
                // Every row gets the same fixed height, converted from millimetres to points.
                r.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
                currentInfoRow.Add(r);
                // Appended to the end of the table, so groups appear in the order the table
                // methods call this.
                table.Rows.Add(r);
                // Called with pageTotalPoint and 10; every caller's spans run from cell 0 to cell
                // 9, so each row needs ten cells before any merge.
                AsposeHelper.InsertEmptyCellToRow(doc, r, pageTotalPoint, 10);
            }
            #endregion 插入空单元格
            #region 处理合并
            // Each entry's span is merged within its own row, from UnionStartCellIndex to
            // UnionEndCellIndex. Merging comes before text, and text goes into the start cell, the
            // first cell of its span.
            foreach (UnionCellsInfo ucInfo in unionRowsInfo)
            {
                ////多个垂直合并
                if (unionRowsInfo.IndexOf(ucInfo).Equals(8) ||
                    unionRowsInfo.IndexOf(ucInfo).Equals(12) ||
                    unionRowsInfo.IndexOf(ucInfo).Equals(16)
                    )
                {
                    AsposeHelper.MergeCells(currentInfoRow[ucInfo.RowIndex].Cells[ucInfo.UnionStartCellIndex],
               currentInfoRow[ucInfo.RowIndex].Cells[ucInfo.UnionEndCellIndex]);
                }
                else
                {
                    AsposeHelper.MergeCells(currentInfoRow[ucInfo.RowIndex].Cells[ucInfo.UnionStartCellIndex],
                  currentInfoRow[ucInfo.RowIndex].Cells[ucInfo.UnionEndCellIndex]);
                }
            }
            #endregion 处理合并
            #region 插入单元格填充
            // One paragraph per entry, added to its span's start cell; header entries take
            // StyletTitleCenter and values styleCellTextLeft, both looked up by name in
            // doc.Styles.
            for (int i = 0; i < unionRowsInfo.Count; i++)
            {
                Paragraph p = new Paragraph(doc);
                p.ParagraphFormat.Style = unionRowsInfo[i].IsHeader ? doc.Styles["StyletTitleCenter"] : doc.Styles["styleCellTextLeft"];
                p.AppendChild(new Run(doc, unionRowsInfo[i].ShowInfo));
                currentInfoRow[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionStartCellIndex].AppendChild(p);
            }
            #endregion
            #region 如果有合并单元格
            // The defaults 0 and 0 mean no cross-row merge, so a merge of column 0 alone cannot be
            // requested. For the contact block, 0 and 1 merge from first-row cell 0 to last-row
            // cell 1.
            if (unionStartIndex != 0 || unionEndIndex != 0)
            {
                AsposeHelper.MergeCells(currentInfoRow.First().Cells[unionStartIndex],
         currentInfoRow.Last().Cells[unionEndIndex]);
                // The label paragraph uses the same centred header style as other labels.
                Paragraph pUnion = new Paragraph(doc);
                pUnion.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
                pUnion.AppendChild(new Run(doc, cellValue));
                currentInfoRow.First().Cells[unionStartIndex].AppendChild(pUnion);
                // The label sits in the top-left cell of the merged area and is centred vertically
                // across the rows.
                currentInfoRow.First().Cells[unionStartIndex].CellFormat.VerticalAlignment = CellVerticalAlignment.Center;

            }
            #endregion
        }

        /// <summary>
        /// Reads one page of bidder records from the bid library XML with
        /// quaDataBidderBasicInfo.GetDataList, passing chapter type, serialize name, page size and
        /// number, search word and template type; pageInfo is passed through by reference. The
        /// records are converted to the caller's T.
        /// </summary>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // Library root plus FilePath\FilePath.xml: FilePath ABC gives <root>\ABC\ABC.xml.
            string bidLibraryFilePath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), this.bidFileCategoryModel.FilePath + "\\" + this.bidFileCategoryModel.FilePath + ".xml");
            // Every listed case falls through to default, so all template types, C003 included,
            // load the same way; the template type only reaches GetDataList as an argument.
            switch (this.model.TemplateType)
            {
                case "B00"://物资

                case "A00"://施工

                case "C002"://监理

                case "C001"://勘察设计
                default ://一般
                    List<BidderBasicInfo> models = quaDataBidderBasicInfo.GetDataList(this.model.ChapterType, bidLibraryFilePath, this.model.TypeSerializeName, ref pageInfo,
                  pageSize, pageNumber, searchword, this.model.TemplateType);

                    return CommonHelper.TypeChangeForT1ToT2<T, BidderBasicInfo>(models);
            }

        }

        #region StartBidCardEvents
        /// <summary>
        /// Add path; no card is involved, so null is passed.
        /// </summary>
        public override void AddNewStructData()
        {
            this.AddOrModifyStructDataByTemplateType(true, null);
        }

        /// <summary>
        /// Edit path for the chosen card; the shared method refuses it when no cards are shown.
        /// </summary>
        public override void ModifyStructData(IQuaCard selectedCard)
        {
            this.AddOrModifyStructDataByTemplateType(false, selectedCard);
        }
        /// <summary>
        /// Empties the whole list rather than one selected record, writes it to file and raises
        /// refEvent with null, false and an empty string.
        /// </summary>
        public override void DeleteQualification()
        {
            // A null list stays null; an existing list is replaced by a new empty one, so the old
            // list object itself is not changed.
            if (!(this.model.Qualifications == null))
            {
                this.model.Qualifications = new List<IStructModel>();
            }

            // Persists whatever Qualifications now holds, empty or null.
            this.XmlSerializerToFile<BidderBasicInfo>(this.model);
            this.refEvent?.Invoke(null, false, "");
        }

        /// <summary>
        /// Returns the chapter's records as T, sorted with CompareSortResult.
        /// </summary>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            // In-memory list is the starting point; on later loads it is all that is returned.
            List<T> tList = CommonHelper.TypeChangeForItoT<T>(this.model.Qualifications);
            // First load: when workPath/BidLibraryFileName exists, its XML, read with
            // TypeSerializeName, replaces the in-memory list.
            if (isFristLoad)
            {
                string xmlFile = Path.Combine(this.model.workPath, this.model.BidLibraryFileName);
                if (File.Exists(xmlFile))
                {
                    tList = XmlSerializerHelper.DeserializerFromFile<List<T>>(xmlFile, this.model.TypeSerializeName);
                }

                // Runs on every first load, file or not, so Qualifications is rebuilt from tList
                // either way.
                this.model.Qualifications = CommonHelper.TypeChangeForTtoI<T>(tList);
            }

            //排序
            tList.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            // The sort runs after Qualifications was set, and LoadView numbers cards in
            // Qualifications order.
            return tList;
        }

        /// <summary>
        /// Rebuilds every card from Qualifications. Control changes go through ControlInvoke on the
        /// main form, while the cards themselves are constructed on the calling thread.
        /// </summary>
        public override void LoadView<T>(bool isFristLoad)
        {
            // The controls are copied before Clear, because Clear empties the collection and only
            // removes the controls; each old card is then disposed.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => { var oldCards = this.RealContainer.Controls.Cast<Control>().ToList(); this.RealContainer.Controls.Clear(); oldCards.ForEach(c => c.Dispose()); }), false);
            // The explicit foreach type casts each entry, so every item in Qualifications must be
            // a BidderBasicInfo.
            foreach (BidderBasicInfo iStructModel in this.model.Qualifications)
            {
                // 1-based position from IndexOf, so the third record gets 3; IndexOf returns the
                // first equal entry, so an entry equal to an earlier one gets that earlier number.
                iStructModel.SortNo = this.model.Qualifications.IndexOf(iStructModel) + 1;
                // Card type follows the template type, matching the dialog
                // AddOrModifyStructDataByTemplateType opens.
                switch (this.model.TemplateType)
                {
                    case "B00"://物资
                    case "C003"://物资
                        BidderBasicInfoCardToMaterials quaCardMaterials = new BidderBasicInfoCardToMaterials(iStructModel, this.model, this);
                        // Each card is initialised, given the model's UpDate status and wired to
                        // UpdateCardSelectedStatus before it is added.
                        quaCardMaterials.Init(null);
                        quaCardMaterials.UpStatus = this.model.UpDate;
                        quaCardMaterials.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
                        // Added on the main form's thread, so cards appear in list order.
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => this.RealContainer.Controls.Add(quaCardMaterials)), false);
                        break;
                    case "A00"://施工
                        // Construction card, same set-up steps.
                        BidderBasicInfoCardToConstruction quaCardConstruction = new BidderBasicInfoCardToConstruction(iStructModel, this.model, this);
                        quaCardConstruction.Init(null);
                        quaCardConstruction.UpStatus = this.model.UpDate;
                        quaCardConstruction.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => this.RealContainer.Controls.Add(quaCardConstruction)), false);
                        break;
                    case "C002"://监理
                        // Supervision card.
                        BidderBasicInfoCardToSupervision quaCardSupervision = new BidderBasicInfoCardToSupervision(iStructModel, this.model, this);
                        quaCardSupervision.Init(null);
                        quaCardSupervision.UpStatus = this.model.UpDate;
                        quaCardSupervision.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => this.RealContainer.Controls.Add(quaCardSupervision)), false);
                        break;

                    case "C001"://勘察设计
                        // Survey and design card.
                        BidderBasicInfoCardToSurveyDesign quaCardSurveyDesign = new BidderBasicInfoCardToSurveyDesign(iStructModel, this.model, this);
                        quaCardSurveyDesign.Init(null);
                        quaCardSurveyDesign.UpStatus = this.model.UpDate;
                        quaCardSurveyDesign.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => this.RealContainer.Controls.Add(quaCardSurveyDesign)), false);
                        break;
                    default ://一般
                        // General card for any other template type.
                        BidderBasicInfoCard quaCard = new BidderBasicInfoCard(iStructModel, this.model, this);
                        quaCard.Init(null);
                        quaCard.UpStatus = this.model.UpDate;
                        quaCard.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
                        BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => this.RealContainer.Controls.Add(quaCard)), false);
                        break;
                }

            }

            // Container is made visible only after all cards have been added.
            BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => this.RealContainer.Visible = true), false);
        }
        /// <summary>
        /// Keeps the controller form only when it and its MainControl both exist; otherwise
        /// ParentForm keeps its previous value.
        /// </summary>
        public override void FrmInitEvent<T>(IEnterpriseQualiUIController form)
        {
            if (form == null || form.MainControl == null)
            {
                return;
            }

            this.ParentForm = form;
        }

        /// <summary>
        /// Writes one record's attachments after its table. Picture and Word files are placed
        /// inline under one title; other files become appendix entries plus a reference line.
        /// </summary>
        public void InsertAttContent(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo, List<AppendixFiles> appendixList, string StyleName)
        {
            List<TEQAttachment> appendixFilesList = new List<TEQAttachment>();
            // A leading space, the company name, 基本情况- and the record Id: company ABC with Id 7
            // gives " ABC基本情况-7".
            string title = " " + bidderBasicInfo.CompanyName + "基本情况-" + bidderBasicInfo.Id;
            List<string> imgPathsInfo = new List<string>();
            Dictionary<string, List<string>> pathInfo = new Dictionary<string, List<string>>();
            foreach (TEQAttachment att in bidderBasicInfo.ScanCertificateList)
            {
                // The lower-cased extension of DownloadUrl decides the route: .jpg, .gif, .png,
                // .bmp, .docx and .doc go inline; anything else, such as .pdf, goes to the
                // appendix list. Case is ignored, so .PNG counts as inline.
                if (Path.GetExtension(att.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(att.DownloadUrl).ToLower() == ".gif" || Path.GetExtension(att.DownloadUrl).ToLower() == ".png"
                   || Path.GetExtension(att.DownloadUrl).ToLower() == ".bmp" || Path.GetExtension(att.DownloadUrl).ToLower() == ".docx" || Path.GetExtension(att.DownloadUrl).ToLower() == ".doc")
                {
                    // workPath joined with DownloadUrl, then '*' and FileName: DownloadUrl a.png
                    // with FileName cert.png gives <workPath>\a.png*cert.png.
                    imgPathsInfo.Add(Path.Combine(this.model.workPath, att.DownloadUrl + "*" + att.FileName));
                }
                else
                {
                    // Kept for the appendix loop below.
                    appendixFilesList.Add(att);
                }
            }

            // One entry keyed by the title, added even when no inline file was found.
            pathInfo.Add(title, imgPathsInfo);
            // Always called with the title map, the style name and the fixed values true, true and
            // 2.
            AsposeHelper.AppendDocOrPicture(doc, db, pathInfo, true, StyleName, true, 2);

            //清空
            pathInfo.Clear();
            //不是图片的作为附录放入word中
            foreach (var file in appendixFilesList)
            {
                // Each non-inline file becomes an appendix entry pointing at its DownloadUrl,
                // tagged with the chapter type and a fresh 32-digit Id from Guid format "N".
                AppendixFiles appendixFiles = new AppendixFiles();
                appendixFiles.FileName = file.FileName;
                appendixFiles.FilePath = file.DownloadUrl;
                appendixFiles.ChapterType = this.model.ChapterType;
                appendixFiles.Id = Guid.NewGuid().ToString("N");
                // Goes into SaveDoc's shared list, stored for the chapter once all bidders are
                // written; the heading line below then points the reader to the appendix by file
                // name.
                appendixList.Add(appendixFiles);
                //添加列表
                AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel4", "详见附录： " + file.FileName);
            }
        }

        /// <summary>
        /// Builds one summary text per distinct company name from Qualifications: the total of
        /// AConstructionDivision and the total of medium plus senior title counts. chapterType is
        /// copied onto each result.
        /// </summary>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            List<StuctAutoValue> allStruActoList = new List<StuctAutoValue>();
            // Records are converted to the StructBaseModel BidderBasicInfo type named in full
            // here.
            List<QualificationModels.StructBaseModel.BidderBasicInfo> bidderIndos = WELRITEC.QualificationModels.BidFileModel.CommonHelper.TypeChangeForItoT<QualificationModels.StructBaseModel.BidderBasicInfo>(this.model.Qualifications);
            // A null or empty list returns an empty result.
            if (bidderIndos?.Count > 0)
            {
                // Distinct company names in first-seen order; Contains keeps repeats out.
                List<string> listCompanys = new List<string>();
                foreach (var b in bidderIndos)
                {
                    if (!listCompanys.Contains(b.CompanyName))
                    {
                        listCompanys.Add(b.CompanyName);
                    }
                }

                listCompanys.ForEach(company =>
                {
                    // Counters restart for each company.
                    int ACount = 0;
                    int mediumCount = 0;
                    StuctAutoValue auto = new StuctAutoValue();
                    auto.RelChapterType = chapterType;
                    auto.CompanyName = company;
                    // All records for this company, matched by exact string equality.
                    var records = bidderIndos.FindAll(o => o.CompanyName.Equals(company));
                    foreach (var bi in records)
                    {
                        // Values that do not parse as int, including null and empty text, are
                        // skipped and add nothing.
                        if (int.TryParse(bi.AConstructionDivision, out int A))
                        {
                            ACount += A;
                        }
                        // Medium title counts go into mediumCount.
                        if (int.TryParse(bi.MediumProfessionalPostNumber, out int Medium))
                        {
                            mediumCount += Medium;
                        }

                        // Senior counts are added into mediumCount too, making a medium-or-higher
                        // total: medium 5 with senior 4, plus medium "x" with senior 1, gives 5 +
                        // 4 + 1 = 10.
                        if (int.TryParse(bi.SeniorProfessionalPostNumber, out int Sen))
                        {
                            mediumCount += Sen;
                        }
                    }

                    // Two lines each ending in \r\n: ACount 5 and mediumCount 10 give 一级注册建造师人数：5
                    // then 中级及以上职称人员人数:10.
                    auto.DataValue = string.Format("一级注册建造师人数：{0}\r\n中级及以上职称人员人数:{1}\r\n", ACount, mediumCount);
                    allStruActoList.Add(auto);
                });
            }

            // One entry per distinct company, in first-seen order.
            return allStruActoList;
        }
        #endregion
        #endregion
    }
}
