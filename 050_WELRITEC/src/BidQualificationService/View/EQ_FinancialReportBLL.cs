/*
 * Builds the financial-report chapter of a bid document and drives the single finance card shown
 * for it. SaveDoc writes the records held in model.Qualifications into an Aspose.Words document.
 * It adds a heading, then, for each company, the tables described by model.FormInfos.PrintTables,
 * then each year's audit-report attachments. Images and Word files are placed inline, while other
 * attachments become appendix entries filed under the "EQ_FinancialReport" chapter type.
 * LoadDataSource reads and orders the records, LoadView places the card, and the add and modify
 * methods open FrmDealFinaceV2. StructAutoGetValues turns the same records into a per-company text
 * summary of each year's figures.
 */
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
using WELRITEC.BidQualification.View.FinanceView;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFile.BidStructModel;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.BidStructModel;
using WELRITEC.QualificationModels.BidStructModel.ViewHelperModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.QualificationModels.StructModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;

namespace WELRITEC.BidQualificationService.View
{
    public class EQ_FinancialReportBLL : BLLBase
    {
        /// <summary>
        /// The model passed to the constructor is also handed to the base class. It supplies the
        /// records, workPath, file names and the table configuration that every method here reads.
        /// </summary>
        private ModelBase model;
        /// <summary>
        /// Created on the first LoadView call and reused afterwards, so the container only ever
        /// holds one card instance.
        /// </summary>
        private FinanceCardV2 financeCardV2;
        public EQ_FinancialReportBLL(ModelBase t)
            : base(t)
        {
            this.model = t;
        }

        #region 实现基类抽象方法


        /// <summary>
        /// Returns the base class's SpecialCardContainer. LoadView clears this control and docks
        /// the finance card into it.
        /// </summary>
        public override Control RealContainer
        {
            get
            {
                return SpecialCardContainer;
            }
        }

        /// <summary>
        /// Saves the chapter to workPath/DocFileName in both branches. With records, the heading
        /// and tables are written first, and the appendix list is handed over before the save.
        /// </summary>
        public override void SaveDoc(Aspose.Words.Document doc, WELRITEC.BaseModel.BidFileIndexItem eqBidFileIndexItem)
        {
            // Every insert below goes through this one builder, so content lands in call order at
            // the builder's current position.
            DocumentBuilder db = AsposeHelper.GetBuilder(doc);
            // With no records the chapter is saved without heading or tables. Appendix entries are
            // cleared under this chapter's own type.
            if (model.Qualifications == null || model.Qualifications.Count == 0)
            {
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
                AppendixFiles.Clear("EQ_FinancialReport", model.workPath);
            }
            else
            {
                // The chapter heading uses the index item's name. The builder style is then reset
                // so the content that follows does not inherit the heading style.
                AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
                db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                List<Finance> finances = CommonHelper.TypeChangeForItoT<Finance>(this.model.Qualifications);
                // Sorting by AnnualToNumber puts the years in ascending order. Every table and
                // attachment block therefore lists years oldest first, and each company group
                // keeps that order too.
                finances = finances.OrderBy(o => o.AnnualToNumber).ToList();
                List<string> companyNameList2 = new List<string>();
                // Collects distinct company names in the order they first appear in the unsorted
                // model list. That order decides which company is written first. The loop variable
                // casts each stored item to Finance.
                foreach (Finance ent in this.model.Qualifications)
                {
                    if (!companyNameList2.Contains(ent.CompanyName))
                    {
                        companyNameList2.Add(ent.CompanyName);
                    }
                }
                List<AppendixFiles> appendFileList = new List<AppendixFiles>();
                // With a single company, the tables follow the chapter heading directly, with no
                // per-company caption or page breaks.
                if (companyNameList2.Count == 1)
                {
                    CreateTablesByConfig(doc, db, finances, "StyleContent");
                    InsertAttContent(doc, db, finances, appendFileList,"StyleContent");
                }
                else
                {
                    // For each company, FindAll filters the year-sorted list, so every group stays
                    // in year order. Select is lazy, so the groups are built as the foreach below
                    // walks them.
                    var financesList = companyNameList2.Select(delegate (string companyName) { return finances.FindAll(delegate (Finance c) { return c.CompanyName.Equals(companyName); }); });
                    foreach (List<Finance> listFinance in financesList)
                    {
                        if (listFinance.Count > 0)
                        {
                            // Each company group opens with a caption made of the company name
                            // plus the suffix 的财务状况 and a blank line.
                            AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", listFinance[0].CompanyName + "的财务状况");
                            db.Writeln("");
                            CreateTablesByConfig(doc, db, listFinance, "StyleContent");
                            InsertAttContent(doc, db, listFinance, appendFileList,"StyleContent");
                            // A page break is added after every group except the one for the last
                            // name in the list. Groups for companies A, B and C get breaks after A
                            // and B only.
                            if (!companyNameList2.Last().Equals(listFinance[0].CompanyName))
                            {
                                //插入换行
                                db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                                db.Writeln("");
                                db.InsertBreak(BreakType.PageBreak);
                            }
                        }

                    }
                }
                // InsertAttContent fills this list while the document is written. The list is then
                // passed on under this chapter's type before the document is saved.
                AppendixFiles.UpdateListByChapterType(appendFileList, "EQ_FinancialReport", model.workPath);
                doc.Save(Path.Combine(model.workPath, model.DocFileName));
            }
        }

        /// <summary>
        /// For each record, the attachments are split by file extension. Images (.jpg, .gif, .png,
        /// .bmp) and Word files (.docx, .doc) go into the document under one title. Everything else
        /// is added to appendixList, with a reference line in the text. The extension check ignores
        /// case.
        /// </summary>
        public void InsertAttContent(Aspose.Words.Document doc, DocumentBuilder db, List<Finance> listFinance, List<AppendixFiles> appendixList, string StyleName)
        {
            foreach (Finance finance in listFinance)
            {
                List<LinQManage.Models.TEQAttachment> attList = new List<LinQManage.Models.TEQAttachment>();
                // The title is the year, 年度的审计报告-, and the record Id. For a record with year 2021
                // and Id 7, the title reads " 2021年度的审计报告-7".
                string titleContent = " " + finance.Annual + "年度的审计报告-" + finance.Id;
                List<string> WordOrPictureFileNames = new List<string>();
                Dictionary<string, List<string>> tempDictionary = new Dictionary<string, List<string>>();
                foreach (LinQManage.Models.TEQAttachment att in finance.ScanCertificateList)
                {
                    if (Path.GetExtension(att.DownloadUrl).ToLower() == ".jpg"
                        || Path.GetExtension(att.DownloadUrl).ToLower() == ".gif"
                        || Path.GetExtension(att.DownloadUrl).ToLower() == ".png"
                        || Path.GetExtension(att.DownloadUrl).ToLower() == ".bmp"
                        || Path.GetExtension(att.DownloadUrl).ToLower() == ".docx" || Path.GetExtension(att.DownloadUrl).ToLower() == ".doc")
                    {
                        // The entry joins the full path under workPath with the attachment's
                        // display name, separated by "*". AppendDocOrPicture receives the entries
                        // in this form.
                        WordOrPictureFileNames.Add(Path.Combine(model.workPath, att.DownloadUrl) + "*" + att.FileName);
                    }
                    else
                    {
                        attList.Add(att);
                    }
                }
                // The dictionary holds exactly one title with that record's inline files, so each
                // record gets its own titled block.
                tempDictionary.Add(titleContent, WordOrPictureFileNames);
                AsposeHelper.AppendDocOrPicture(doc, db, tempDictionary, true, StyleName, true, 2);
                tempDictionary.Clear();
                foreach (LinQManage.Models.TEQAttachment att in attList)
                {
                    var newItem = new AppendixFiles();
                    newItem.FileName = att.FileName;
                    // The path is stored as DownloadUrl itself. It is not combined with workPath,
                    // unlike the inline entries above.
                    newItem.FilePath = att.DownloadUrl;
                    newItem.ChapterType = "EQ_FinancialReport";
                    // Each appendix entry gets a fresh GUID in "N" format, which is 32 hex digits
                    // without hyphens. Saving the same attachment twice therefore yields two
                    // different Ids.
                    newItem.Id = Guid.NewGuid().ToString("N");
                    appendixList.Add(newItem);
                    // Marks in the text where an appendix attachment belongs, at StyleLevel4 with
                    // the attachment's file name.
                    AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel4", "详见附录： " + att.FileName);
                }
            }
        }

        //生成表格
        public void CreateTablesByConfig(Aspose.Words.Document doc, DocumentBuilder db, List<Finance> listFinance, string titleStyleName)
        {
            // Tables are written in configuration order. PrintType "01" builds a table with one
            // row per configured column and the years across. "02" builds a table with one row per
            // year. Any other PrintType is skipped.
            foreach (PrintTable printTable in model.FormInfos.PrintTables)
            {
                if (printTable.PrintType == "01")
                {
                    CreateHorizontalTable(doc, db, listFinance, titleStyleName, printTable);
                }
                else if (printTable.PrintType == "02")
                {
                    CreatePortraitTable(doc, db, listFinance, titleStyleName, printTable);
                }
            }
        }

        /// <summary>
        /// Writes nothing at all, not even the title, when PrintColmns is null or empty.
        /// </summary>
        public void CreateHorizontalTable(Aspose.Words.Document doc, DocumentBuilder db, List<Finance> listFinance, string titleStyleName, PrintTable printTable)
        {
            if (printTable.PrintColmns != null && printTable.PrintColmns.Count > 0)
            {
                AsposeHelper.InsertTextToDoc(doc, db, titleStyleName, printTable.TableName);
                db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                Table table = db.StartTable();

                int count = printTable.PrintColmns.Count;
                // If any configured column has OtherText, every row gets the extra OtherText
                // column. Rows whose OtherText is empty just show an empty run there.
                int Otherrowcount = printTable.PrintColmns.Count(o => !string.IsNullOrEmpty(o.OtherText));
                // There is one column per year record plus the label column. For example, 3 years
                // plus an OtherText column gives colcount 5.
                int colcount = listFinance.Count + 1;//总列数
                bool HaveOtherText = false;
                if (Otherrowcount > 0)
                {
                    colcount++;
                    HaveOtherText = true;
                }
                for (int i = 0; i < count; i++)
                {
                    // Each row starts with colcount empty cells over the 185 mm width given to the
                    // helper. Text is then appended into those cells by index.
                    Row row = new Row(doc);//先添加一个行
                    AsposeHelper.InsertEmptyCellToRow(doc, row, ConvertUtil.MillimeterToPoint(185), colcount);
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint((double)AsposeHelper.HeaderRowHeight);
                    table.Rows.Add(row);
                    PrintColmn printcolmn = printTable.PrintColmns[i];
                    int j = 0;
                    Paragraph paragraph = new Paragraph(doc);
                    paragraph.ParagraphFormat.Style = doc.Styles[printcolmn.HeaderStyle];
                    paragraph.AppendChild(new Run(doc, printcolmn.PrintText));
                    row.Cells[printcolmn.ColIndex].AppendChild(paragraph);//第一个

                    if (HaveOtherText)
                    {
                        Paragraph paragraph2 = new Paragraph(doc);
                        paragraph2.ParagraphFormat.Style = doc.Styles[printcolmn.HeaderStyle];
                        paragraph2.AppendChild(new Run(doc, printcolmn.OtherText));
                        row.Cells[printcolmn.ColIndex + 1].AppendChild(paragraph2);//第二个,判断有没有Othertext。
                        j++;
                    }

                    for (int k = 0; k < listFinance.Count; k++)
                    {
                        Paragraph dataParagraph = new Paragraph(doc);
                        dataParagraph.ParagraphFormat.Style = doc.Styles[printcolmn.CellStyle];
                        // With no TableModelName, ModelName names a property on Finance itself.
                        // Otherwise it names a property on the sheet matching TableModelName,
                        // unless it carries a "Finance." prefix. An unrecognised TableModelName
                        // leaves the data cell empty.
                        if (string.IsNullOrEmpty(printTable.TableModelName))
                        {
                            dataParagraph.AppendChild(new Run(doc, this.GetValue<Finance>(printcolmn.ModelName, listFinance[k]).ToString()));
                        }
                        else
                        {
                            if (!printcolmn.ModelName.Contains("Finance."))
                            {
                                if (printTable.TableModelName == "BalanceSheet")
                                {
                                    dataParagraph.AppendChild(new Run(doc, this.GetValue<BalanceSheet>(printcolmn.ModelName, listFinance[k].BalanceSheet).ToString()));
                                }
                                else if (printTable.TableModelName == "ProfitLossSheet")
                                {
                                    dataParagraph.AppendChild(new Run(doc, this.GetValue<ProfitLossSheet>(printcolmn.ModelName, listFinance[k].ProfitLossSheet).ToString()));
                                }
                                else if (printTable.TableModelName == "CashSheet")
                                {
                                    dataParagraph.AppendChild(new Run(doc, this.GetValue<CashSheet>(printcolmn.ModelName, listFinance[k].CashSheet).ToString()));
                                }
                            }
                            else
                            {
                                //用反射取表格值。
                                dataParagraph.AppendChild(new Run(doc, this.GetValue<Finance>((printcolmn.ModelName).Replace("Finance.",""), listFinance[k]).ToString()));
                            }
                        }//反射取子实体值
                        // The data cell index is ColIndex + j + k + 1, where j starts at 0
                        // and grows by one when an OtherText column exists. With ColIndex 0 and no
                        // OtherText, the label sits in cell 0 and year k goes to cell k + 1. With
                        // OtherText, the label is in cell 0, OtherText in cell 1 and year k in
                        // cell k + 2. Each row was built with exactly colcount cells, so a
                        // ColIndex above 0 pushes the last years past that width.
                        row.Cells[printcolmn.ColIndex + k + j + 1].AppendChild(dataParagraph);
                    }
                }
                // Auto-fit is turned off so the fixed width from pageTotalPoint holds, instead of
                // Word resizing columns to their content.
                table.AllowAutoFit = false;
                table.PreferredWidth = PreferredWidth.FromPoints(this.pageTotalPoint);
                table.Alignment = TableAlignment.Center;
                db.EndTable();
                // A blank paragraph after EndTable separates this table from whatever is written
                // next.
                db.Writeln("");
            }
        }
        /// <summary>
        /// 生成垂直表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="db"></param>
        /// <param name="listFinance"></param>
        /// <param name="titleStyleName"></param>
        public void CreatePortraitTable(Aspose.Words.Document doc, DocumentBuilder db, List<Finance> listFinance, string titleStyleName, PrintTable printTable)
        {
            // The first row holds the column headers, and each later row is one year record. Each
            // PrintColmn writes into cell ColIndex, and each row has PrintColmns.Count cells. So
            // ColIndex values must fall between 0 and Count - 1.
            if (printTable.PrintColmns != null && printTable.PrintColmns.Count > 0)
            {
                AsposeHelper.InsertTextToDoc(doc, db, titleStyleName, printTable.TableName);
                // Only this layout prints the unit caption 单位：万元 above the table. The horizontal
                // layout does not.
                AsposeHelper.InsertTextToDoc(doc, db, "StyleContentRight", "单位：万元");
                db.ParagraphFormat.Style = doc.Styles["StyleContent"];
                Aspose.Words.Tables.Table table = db.StartTable();
                //添加表头
                Row rowheader = new Row(doc);
                AsposeHelper.InsertEmptyCellToRow(doc, rowheader, ConvertUtil.MillimeterToPoint(185), printTable.PrintColmns.Count);
                rowheader.RowFormat.Height = ConvertUtil.MillimeterToPoint((double)AsposeHelper.HeaderRowHeight);
                table.Rows.Add(rowheader);

                foreach (PrintColmn printColmn in printTable.PrintColmns)
                {
                    Paragraph paragraph = new Paragraph(doc);
                    paragraph.ParagraphFormat.Style = doc.Styles[printColmn.HeaderStyle];
                    paragraph.AppendChild(new Run(doc, printColmn.PrintText));
                    rowheader.Cells[printColmn.ColIndex].AppendChild(paragraph);
                }

                for (int i = 0; i < listFinance.Count; i++)
                {
                    Row row = new Row(doc);
                    AsposeHelper.InsertEmptyCellToRow(doc, row, ConvertUtil.MillimeterToPoint(185), printTable.PrintColmns.Count);
                    row.RowFormat.Height = ConvertUtil.MillimeterToPoint((double)AsposeHelper.HeaderRowHeight);
                    table.Rows.Add(row);
                    foreach (PrintColmn printColmn in printTable.PrintColmns)
                    {
                        Paragraph paragraph = new Paragraph(doc);
                        paragraph.ParagraphFormat.Style = doc.Styles[printColmn.CellStyle];
                        if (string.IsNullOrEmpty(printTable.TableModelName))
                        {
                            // Values are found the same way as in CreateHorizontalTable: a Finance
                            // property, a sub-sheet property chosen by TableModelName, or a
                            // "Finance."-prefixed name read from Finance.
                            paragraph.AppendChild(new Run(doc, this.GetValue<Finance>(printColmn.ModelName, listFinance[i]).ToString()));
                        }
                        else
                        {
                            if (!printColmn.ModelName.Contains("Finance."))
                            {
                                if (printTable.TableModelName == "BalanceSheet")
                                {
                                    paragraph.AppendChild(new Run(doc, this.GetValue<BalanceSheet>(printColmn.ModelName, listFinance[i].BalanceSheet).ToString()));
                                }
                                else if (printTable.TableModelName == "ProfitLossSheet")
                                {
                                    paragraph.AppendChild(new Run(doc, this.GetValue<ProfitLossSheet>(printColmn.ModelName, listFinance[i].ProfitLossSheet).ToString()));
                                }
                                else if (printTable.TableModelName == "CashSheet")
                                {
                                    paragraph.AppendChild(new Run(doc, this.GetValue<CashSheet>(printColmn.ModelName, listFinance[i].CashSheet).ToString()));
                                }
                            }
                            else
                            {
                                //用反射取表格值。
                                paragraph.AppendChild(new Run(doc, this.GetValue<Finance>((printColmn.ModelName).Replace("Finance.", ""), listFinance[i]).ToString()));
                            }

                        }
                        row.Cells[printColmn.ColIndex].AppendChild(paragraph);
                    }
                }
                table.AllowAutoFit = false;
                // Width, alignment and the trailing blank paragraph match the horizontal layout,
                // so both table types look the same on the page.
                table.PreferredWidth = PreferredWidth.FromPoints(this.pageTotalPoint);
                table.Alignment = TableAlignment.Center;
                db.EndTable();
                db.Writeln("");
            }
        }

        /// <summary>
        /// 加载引用文件,用于引用数据用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="searchword"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageInfo"></param>
        /// <returns></returns>
        public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
        {
            // The path takes the form save path\FilePath\FilePath.xml. With FilePath "Fin", the
            // file is Fin\Fin.xml under the library save path.
            string bidExportFileFullPath = Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), this.bidFileCategoryModel.FilePath + "\\" + this.bidFileCategoryModel.FilePath + ".xml");
            // The paged, searched Finance list from quaDataFinance is converted to the caller's
            // type T. pageInfo is filled by reference.
            return CommonHelper.TypeChangeForT1ToT2<T, WELRITEC.QualificationModels.StructBaseModel.Finance>(OperationData.quaDataFinance.GetDataList(model.ChapterType, bidExportFileFullPath, model.TypeSerializeName, ref pageInfo, pageSize, pageNumber, searchword, ""));
        }

        //新建或者引用结构化数据
        public override void AddNewStructData()
        {
            // The dialog is disposed when the using block ends. refEvent is subscribed first so
            // the records it returns reach the base class.
            using (FrmDealFinaceV2 frmFinace = new FrmDealFinaceV2(model, this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.UploadFileType, BidQualification.Common.BidQualificationConsts.OrganizationName, model.FormInfos))
            {
                frmFinace.EventReturnFinance += refEvent;
                // GetTimeV2 is called only when the dialog closes with OK. Cancel returns without
                // it.
                if (frmFinace.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0403");
                }
            }
        }

        //修改结构化数据
        public override void ModifyStructData(IQuaCard selectedCard)
        {
            // With no records there is nothing to edit.
            if (this.model.Qualifications == null || this.model.Qualifications.Count == 0)
            {
                WELRITEC.FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
                return;
            }
            #region 还是放到内部进行修改吧。
            // Edits the record behind the card the user selected. Unlike the add dialog, this one
            // is passed BidEditPath and that record.
            Finance finance = selectedCard.GetModel<Finance>();
            using (FrmDealFinaceV2 frmfinance = new FrmDealFinaceV2(this.model, this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.UploadFileType, BidQualification.Common.BidQualificationConsts.BidEditPath, finance, this.model.FormInfos))
            {
                frmfinance.EventReturnFinance += refEvent;
                if (frmfinance.ShowDialog().Equals(DialogResult.OK))
                {
                    BidLibraryController.GetTimeV2("", "0304");
                }
            }

            #endregion
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="isFristLoad"></param>
        /// <returns></returns>
        public override List<T> LoadDataSource<T>(bool isFristLoad)
        {
            // Starts from the records already in the model. On a first load they are replaced by
            // the file's contents when workPath/BidLibraryFileName exists.
            List<T> Qualifications = CommonHelper.TypeChangeForItoT<T>(this.model.Qualifications);
            if (isFristLoad)
            {
                string FinanceXmlPath = Path.Combine(model.workPath, model.BidLibraryFileName);
                if (File.Exists(FinanceXmlPath))
                {
                    Qualifications = XmlSerializerHelper.DeserializerFromFile<List<T>>(FinanceXmlPath, model.TypeSerializeName);
                }
                // On a first load the model is always reassigned, either from the file or from the
                // existing list if there is no file. Later calls then start from this data.
                this.model.Qualifications = CommonHelper.TypeChangeForTtoI<T>(Qualifications);
            }
            // Sorting uses each item's CompareSortResult. The sorted list is what the method
            // returns.
            Qualifications.Sort((p1, p2) => p1.CompareSortResult(p1, p2));
            int sort = 1;
            // SortNo is numbered 1, 2, 3 … in the order of model.Qualifications.
            foreach (Finance item in this.model.Qualifications)
            {
                item.SortNo = sort++;
            }
            return Qualifications;
        }

        //只生成一个卡片
        public override void LoadView<T>(bool isFristLoad)
        {
            if (this.RealContainer != null)
            {
                // The container is emptied first, so repeated calls never stack a second card on
                // top of the first.
                this.RealContainer.Controls.Clear();
                #region 就加载一次(OK)
                // The card is built and initialised only once. Later calls reinitialise it with
                // InitControl(model) and resize it to fill the container.
                if (this.financeCardV2 == null)
                {
                    this.financeCardV2 = new FinanceCardV2(model, this);
                    this.financeCardV2.Init(null);
                    this.financeCardV2.UpStatus = model.UpDate;
                    this.financeCardV2.Size = this.RealContainer.Size;
                    this.financeCardV2.Dock = DockStyle.Fill;
                }
                else
                {
                    this.financeCardV2.InitControl(model);
                    this.financeCardV2.Size = this.RealContainer.Size;
                    this.financeCardV2.Dock = DockStyle.Fill;
                }

                // The card is hidden while there are no records, but it is still added to the
                // container.
                this.financeCardV2.Visible = (this.model.Qualifications != null && this.model.Qualifications.Count > 0);

                // The card is added through ControlInvoke on the main form, so the Controls
                // collection is changed through that form rather than directly from the calling
                // code.
                BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(delegate
                {
                    this.RealContainer.Controls.Add(this.financeCardV2);
                }), false);

                this.RealContainer.Visible = true;
                #endregion

            }
        }

        #endregion

        /// <summary>
        /// Returns one entry per company, in the order of first appearance. Each entry's DataValue
        /// holds one line per year, ending in "\r\n", with net assets, net profit and liability
        /// ratio. With no records the list is empty.
        /// </summary>
        public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
        {
            List<StuctAutoValue> stuctAutoValueList = new List<StuctAutoValue>();
            List<Finance> financeList = CommonHelper.TypeChangeForItoT<Finance>(this.model.Qualifications);
            // The null-conditional check also treats a null list as having no records, so an empty
            // list is returned.
            if (financeList?.Count > 0)
            {
                List<string> companyList = new List<string>();
                foreach (Finance ent in financeList)
                {
                    if (!companyList.Contains(ent.CompanyName))
                    {
                        companyList.Add(ent.CompanyName);
                    }
                }

                companyList.ForEach(company =>
                {
                    StuctAutoValue stuctAutoValue = new StuctAutoValue();
                    stuctAutoValue.RelChapterType = chapterType;
                    stuctAutoValue.CompanyName = company;
                    // Each company's records are sorted by AnnualToNumber, so its summary lines
                    // run oldest year first.
                    var fnList = financeList.FindAll(delegate (Finance o) { return o.CompanyName.Equals(company); })?.OrderBy(o => o.AnnualToNumber).ToList();
                    foreach (Finance fn in fnList)
                    {
                        string netWorth = SetNetWorth(fn.Total, fn.TotalLiabilities);
                        // A missing RetainedProfits or LiabilitiesRate is printed as "0". A line
                        // might read 年份：2022 净资产：300万元 净利润：50万元 资产负债率：40%.
                        stuctAutoValue.DataValue += String.Format(@"年份：{0} 净资产：{1}万元 净利润：{2}万元 资产负债率：{3}%", fn.Annual,
                                netWorth, fn.RetainedProfits ?? "0", fn.LiabilitiesRate ?? "0") + "\r\n";
                    }
                    stuctAutoValueList.Add(stuctAutoValue);
                });
            }
            return stuctAutoValueList;
        }

        /// <summary>
        /// Returns total minus liabilities as text, or "0" if either value is null or empty. A
        /// value that fails to parse counts as 0, so ("500", "200") gives "300" and ("abc", "200")
        /// gives "-200".
        /// </summary>
        private string SetNetWorth(string total, string totalLiabilities)
        {
            if (string.IsNullOrEmpty(total) || string.IsNullOrEmpty(totalLiabilities))
            {
                return "0";
            }
            else
            {
                decimal decTotal = new decimal();
                // TryParse uses the current culture, so separators in the stored strings must
                // match it, or the value becomes 0.
                decimal.TryParse(total, out decTotal);

                decimal decTotalLia = new decimal();
                decimal.TryParse(totalLiabilities, out decTotalLia);

                return (decTotal - decTotalLia).ToString();
            }
        }
    }
}
