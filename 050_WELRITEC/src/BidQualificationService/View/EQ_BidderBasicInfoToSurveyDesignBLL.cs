/*
 * Turns a list of bidder basic-information records into bid-document content and drives the card
 * UI used to edit them. The records live in model.Qualifications: LoadDataSource fills them from
 * the chapter's XML file on first load, LoadView shows one card per record, the add/modify dialog
 * and DeleteQualification change them, and StructAutoGetValues sums figures per company. SaveDoc
 * walks the same list and writes, for each bidder, a heading, a merged-cell table spanning cell
 * indices 0 to 9 (built by InsertDetailInfoToSurveyDesign through CreateUnionRow) and its
 * attachments (via InsertAttContent), then saves the document into model.workPath. Control changes
 * go through ControlInvoke on the main form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Aspose.Words;
using Aspose.Words.Tables;
using Comm.Library.AsposeHelper;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseHelper;
using WELRITEC.Internationalized;
using WELRITEC.BidQualification.Common;
using WELRITEC.BidQualification.Operation;
using WELRITEC.BidQualification.View;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BidQualificationService.View.QualificationView;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.QualificationModels.StructBaseModel;
using Comm.Library.AsposeHelper;
using WELRITEC.QualificationModels;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.StructModel;
using WELRITEC.BidLibrary.View;
using WELRITEC.BidLibrary.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.BidQualificationService.View;
using WELRITEC.BidQualification.Common;
using WELRITEC.BaseModel;
using LinQManage.Models;
using AppendixFiles = WELRITEC.QualificationModels.BidFile.AppendixFiles;

namespace WELRITEC.BidQualificationService.View
{
	public class EQ_BidderBasicInfoToSurveyDesignBLL : BLLBase
	{
		/// <summary>
		/// The same object handed to the base constructor, kept here with its concrete type so the
		/// chapter's fields can be read without casting.
		/// </summary>
		protected EQ_BidderBasicInfoModel model;
		#region 构造函数
		public EQ_BidderBasicInfoToSurveyDesignBLL(EQ_BidderBasicInfoModel t)
			: base(t)
		{
			this.model = t;
		}
		#endregion

		#region 与操作相关

		#region 自定义方法

		/// <summary>
		/// 根据模板类型添加或者修改结构化数据
		/// </summary>
		/// <param name="IsAddStructData">是否是新增结构化数据</param>
		/// <param name="selectedCard">选中的卡片</param>
		public void AddOrModifyStructDataByTemplateType(bool IsAddStructData, IQuaCard selectedCard)
		{
			// A modify request needs at least one card on screen; with none, the user is told to
			// add or reference data first and no dialog opens. Adding has no such precondition.
			if (!IsAddStructData && this.RealContainer.Controls.Count == 0)
			{
				FrmMessageBox.FrmMessage.Show("请添加或引用数据后再修改");
				return;
			}
			BidderBasicInfo modelDetail = null;
			// Only the modify path reads the selected card's record; on add, selectedCard may be
			// null and is never touched.
			if (!IsAddStructData)
			{
				modelDetail = selectedCard.GetModel<BidderBasicInfo>();
			}
			// Add opens the dialog with the chapter model only, while modify also passes the edit
			// path and the existing record so the form can prefill it. The using block disposes
			// the form whichever button closes it.
			using (FrmDealBidderInfoToSurveyDesign f = IsAddStructData ? new FrmDealBidderInfoToSurveyDesign(this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.UploadFileType, this.model) : new FrmDealBidderInfoToSurveyDesign(this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.UploadFileType, BidQualificationConsts.BidEditPath, this.model, modelDetail))
			{
				// The form reports its result through refEvent, the same delegate that
				// DeleteQualification invokes, so the base refresh logic reacts to saved changes.
				f.EventReturnT += this.refEvent;
				if (f.ShowDialog().Equals(DialogResult.OK))
				{
					// The timing call runs only on OK; a cancelled dialog records nothing.
					BidLibraryController.GetTimeV2("", IsAddStructData ? "0403" : "0304");
					//0403,引用投标方;0304,投标方基本情况删除、修改、新增 
				}
			}
		}
		#endregion
		#region 子类override

		/// <summary>
		/// doc子类操作方法
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="eqBidFileIndexItem"></param>
		public override void SaveDoc(Document doc, BidFileIndexItem eqBidFileIndexItem)
		{
			// One builder serves the whole chapter, so every heading, table and attachment below
			// is appended in sequence at its cursor.
			DocumentBuilder db = AsposeHelper.GetBuilder(doc);
			// With no records, the document is saved unchanged and any appendix files previously
			// stored for this chapter are cleared, so no stale attachments remain from an earlier
			// save.
			if (this.model.Qualifications == null || this.model.Qualifications.Count == 0)
			{
				doc.Save(Path.Combine(this.model.workPath, this.model.DocFileName));
				AppendixFiles.Clear(model.ChapterType, this.model.workPath);
			}
			else
			{
				List<AppendixFiles> attList = new List<AppendixFiles>();
				List<BidderBasicInfo> detailList = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(this.model.Qualifications);
				// If no record converts to BidderBasicInfo, the method returns before saving,
				// which leaves the document file on disk and the appendix list as they were.
				if (detailList == null || detailList.Count == 0)
					return;
				// The chapter title from the index item is written once, before any bidder.
				AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel1WithoutLevel", eqBidFileIndexItem.Name);
				foreach (BidderBasicInfo detailModel in detailList)
				{
					// Each bidder starts with a line naming the company followed by 基本情况 (basic
					// information); the empty line after it separates that title from the table.
					AsposeHelper.InsertTextToDoc(doc, db, "StyleContent", string.Format("{0}基本情况", detailModel.CompanyName));
					db.Writeln();
					InsertDetailInfoToSurveyDesign(doc, db, detailModel);
					// attList is shared across every bidder, so after the loop it holds the
					// non-embeddable attachments of all companies together.
					InsertAttContent(doc, db, detailModel, attList, "StyleContent");
					// A page break follows each bidder except the last, so N bidders produce N-1
					// breaks and no trailing blank page.
					if (detailModel != detailList.Last())
					{
						// The style is reset before the blank line so the break paragraph does not
						// inherit the formatting the table or attachments left on the builder.
						db.ParagraphFormat.Style = doc.Styles["StyleContent"];
						db.Writeln();
						db.InsertBreak(BreakType.PageBreak);
					}
				}
				// The attachment list filled by InsertAttContent is stored for this chapter.
				AppendixFiles.UpdateListByChapterType(attList, model.ChapterType, this.model.workPath);
				// Saving only after the appendix list is stored keeps the document and its
				// appendix records in step for this chapter.
				doc.Save(Path.Combine(this.model.workPath, this.model.DocFileName));
			}
		}

		/// <summary>
		/// 调查设计单位基本情况表aspos插入投标方基本情况调查表格
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="db"></param>
		/// <param name="bidderBasicInfo"></param>
		private void InsertDetailInfoToSurveyDesign(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo)
		{
			// Builds a fixed-layout form: each call to CreateUnionRow appends one or more rows,
			// and every entry merges a run of the row's cells (indices 0 to 9) into one labelled
			// or value cell. Header entries get the centred title style; value entries get
			// left-aligned text.
			Table table = db.StartTable();
			List<UnionCellsInfo> unionCellsInfoList = new List<UnionCellsInfo> { 
				new UnionCellsInfo{ RowIndex=0, ShowInfo="投标人名称",UnionStartCellIndex=0,UnionEndCellIndex=1,IsHeader=true },
				new UnionCellsInfo{ RowIndex=0, ShowInfo=bidderBasicInfo.CompanyName,UnionStartCellIndex=2,UnionEndCellIndex=9}
			};
			// The first row pairs the label over cells 0-1 with the company name over cells 2-9.
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();
			// Column widths are fixed once the first row exists, so the merged spans in later rows
			// keep their proportions instead of resizing to the text.
			table.AutoFit(AutoFitBehavior.FixedColumnWidths);
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "注册地址", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisterLocation, UnionStartCellIndex = 2, UnionEndCellIndex = 5 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "邮政编码", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.PostalCode, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			// The contact block starts its entries at cell 2 because cells 0-1 of both rows are
			// merged into one vertical 联系方式 (contact details) label by the extra arguments on the
			// CreateUnionRow call below.
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "联系人", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkMan, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.LinkManPhone, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = "传真", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManFax, UnionStartCellIndex = 3, UnionEndCellIndex = 5 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = "网址", UnionStartCellIndex = 6, UnionEndCellIndex = 6, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = bidderBasicInfo.LinkManWebSite, UnionStartCellIndex = 7, UnionEndCellIndex = 9 });
			// Passing 0 and 1 makes CreateUnionRow merge cell 0 of the first row down to cell 1 of
			// the last row, giving one label two columns wide and two rows tall next to the phone,
			// fax and website cells.
			CreateUnionRow(doc, db, table, unionCellsInfoList, 0, 1, "联系方式");
			unionCellsInfoList.Clear();
			// The legal representative and technical director rows share one layout: a two-cell
			// label, then name, title and phone pairs, with the name and phone values in single
			// cells.
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "法定代表人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativeTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.LegalRepresentativePhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "技术负责人", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "姓名", UnionStartCellIndex = 2, UnionEndCellIndex = 2, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorName, UnionStartCellIndex = 3, UnionEndCellIndex = 3 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "技术职称", UnionStartCellIndex = 4, UnionEndCellIndex = 5, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorTitle, UnionStartCellIndex = 6, UnionEndCellIndex = 7 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "电话", UnionStartCellIndex = 8, UnionEndCellIndex = 8, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.TechnicalDirectorPhone, UnionStartCellIndex = 9, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "企业勘察资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.SurveyQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "企业设计资质证书", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.DesignQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "质量管理体系认证证书（如有）", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.IsoQuaCertificate, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "营业执照号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.BussinessLicense, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "员工总人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.EmployeeNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();
			// These four entries use RowIndex 0 to 3 in one call, so CreateUnionRow builds four
			// rows at once; each row pairs a company figure on the left (cells 0-4) with a staff
			// count on the right (cells 5-9).
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "注册资金", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.RegisteredCapital, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "高级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.SeniorProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = "成立时间", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = bidderBasicInfo.SetupTime, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = "中级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 1, ShowInfo = bidderBasicInfo.MediumProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 2, ShowInfo = "开户银行", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 2, ShowInfo = bidderBasicInfo.DepositBank, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 2, ShowInfo = "初级职称人数", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 2, ShowInfo = bidderBasicInfo.PrimaryProfessionalPostNumber, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 3, ShowInfo = "账号", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 3, ShowInfo = bidderBasicInfo.BankAccount, UnionStartCellIndex = 2, UnionEndCellIndex = 4 });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 3, ShowInfo = "各类注册人员", UnionStartCellIndex = 5, UnionEndCellIndex = 7, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 3, ShowInfo = bidderBasicInfo.RegisterPeople, UnionStartCellIndex = 8, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "经营范围", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.BusinessScope, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "投标人法定代表人(单位负责人)为同一人或者存在控股、管理关系的不同单位", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.HoldingOrManageInfo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = "备注", UnionStartCellIndex = 0, UnionEndCellIndex = 1, IsHeader = true });
			unionCellsInfoList.Add(new UnionCellsInfo { RowIndex = 0, ShowInfo = bidderBasicInfo.Memo, UnionStartCellIndex = 2, UnionEndCellIndex = 9 });
			CreateUnionRow(doc, db, table, unionCellsInfoList);
			unionCellsInfoList.Clear();

			// Auto-fit is switched off and the width is set to pageTotalPoint only after all rows
			// exist, so the final width applies to the finished table.
			table.AllowAutoFit = false;
			table.PreferredWidth = PreferredWidth.FromPoints(pageTotalPoint);
			table.Alignment = TableAlignment.Center;


			// Closing the table returns the builder cursor to body text, so SaveDoc can write
			// attachments after it.
			db.EndTable();
		}


		/// <summary>
		/// 创建合并的行
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="db"></param>
		/// <param name="table"></param>
		/// <param name="unionRowsInfo">合并行信息列表</param>
		/// <param name="unionStartIndex">表格起始合并列</param>
		/// <param name="unionEndIndex">表格结束合并列</param>
		/// <param name="cellValue"></param>
		private void CreateUnionRow(
			Document doc, DocumentBuilder db, Table table, List<UnionCellsInfo> unionRowsInfo,
			int unionStartIndex = 0, int unionEndIndex = 0, string cellValue = "")
		{
			// The rows created here are kept in a local list so that entries can address them by
			// RowIndex without knowing how many rows the table already has.
			List<Aspose.Words.Tables.Row> rowList = new List<Row>();
			// One row is created per distinct RowIndex, and rowList is then indexed by RowIndex
			// directly, so the indices in one call must run from 0 without gaps. For example, the
			// contact block uses 0 and 1 and gets two rows.
			int totalRowCount = unionRowsInfo.Select(c => c.RowIndex).Distinct().Count();
			for (int i = 0; i < totalRowCount; i++)
			{
				Aspose.Words.Tables.Row row = new Aspose.Words.Tables.Row(doc);
				// Every row gets the same height: HeaderRowHeight, which is in millimetres,
				// converted to points.
				row.RowFormat.Height = ConvertUtil.MillimeterToPoint(AsposeHelper.HeaderRowHeight);
				rowList.Add(row);
				table.Rows.Add(row);
				// Each new row is filled with empty cells sized from pageTotalPoint before any
				// merging, so the start and end cell indices used below must exist in that row.
				AsposeHelper.InsertEmptyCellToRow(doc, row, pageTotalPoint);
			}
			// Merging happens before any text is added, so the text below lands in the first cell
			// of each merged run. Whichever branch runs, the entry's start-to-end cells in its own
			// row are merged.
			foreach (UnionCellsInfo unionRowInfo in unionRowsInfo)
			{

				if (unionRowsInfo.IndexOf(unionRowInfo).Equals(8) ||
					unionRowsInfo.IndexOf(unionRowInfo).Equals(12) || unionRowsInfo.IndexOf(unionRowInfo).Equals(16))
				{
					AsposeHelper.MergeCells(rowList[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionStartCellIndex],
					rowList[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionEndCellIndex]);
				}
				else{
					AsposeHelper.MergeCells(rowList[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionStartCellIndex],
					rowList[unionRowInfo.RowIndex].Cells[unionRowInfo.UnionEndCellIndex]);
				}
				
			}
			// Each entry's text goes into a new paragraph appended to its start cell, styled as a
			// centred title for header entries or left-aligned text otherwise. Entry order in the
			// list sets which paragraph is written first.
			for (int i = 0; i < unionRowsInfo.Count; i++)
			{
				Aspose.Words.Paragraph para = new Paragraph(doc);

				para.ParagraphFormat.Style = unionRowsInfo[i].IsHeader ?
					doc.Styles["StyletTitleCenter"] : doc.Styles["styleCellTextLeft"];
				para.AppendChild(new Run(doc, unionRowsInfo[i].ShowInfo));
				rowList[unionRowsInfo[i].RowIndex].Cells[unionRowsInfo[i].UnionStartCellIndex].AppendChild(para);
			}
			// The optional span merge is skipped when both indices are 0, the defaults, so it
			// cannot request a merge that starts and ends at column 0. The cell value is added
			// only when a merge runs.
			if (unionStartIndex != 0 || unionEndIndex != 0)
			{
				// This merge runs from the first row's start cell to the last row's end cell,
				// which joins cells across rows as well as columns.
				AsposeHelper.MergeCells(rowList.First().Cells[unionStartIndex], rowList.Last().Cells[unionEndIndex]);
				Paragraph para = new Paragraph(doc);
				para.ParagraphFormat.Style = doc.Styles["StyletTitleCenter"];
				para.AppendChild(new Run(doc, cellValue));
				rowList.First().Cells[unionStartIndex].AppendChild(para);
				// Vertical centring keeps the label in the middle of the taller merged cell rather
				// than at its top.
				rowList.First().Cells[unionStartIndex].CellFormat.VerticalAlignment = Aspose.Words.Tables.CellVerticalAlignment.Center;
			}
		}
		/// <summary>
		/// 服务器加载
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="searchword"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="pageInfo"></param>
		/// <param name="receiveInfo"></param>
		/// <param name="isRefrenceForService"></param>
		/// <returns></returns>
		public override List<T> LoadQualificationForService<T>(string searchword, string pageSize, string pageNumber, ref PageInfo pageInfo, ref string receiveInfo, bool isRefrenceForService)
		{
			// The XML file sits in a folder named after the category's FilePath under the bid
			// library save path, with the same name plus .xml. For example, a FilePath of X gives
			// <libraryPath>/X/X.xml.
			string xmlInfoPath = System.IO.Path.Combine(BidFileMakerSettingConfig
			.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), this.bidFileCategoryModel.FilePath, this.bidFileCategoryModel.FilePath + ".xml");
			// The library returns one page of BidderBasicInfo matching the search word, page size,
			// page number and template type; it also updates pageInfo by reference, and the result
			// is converted to the caller's T.
			return CommonHelper.TypeChangeForT1ToT2<T, BidderBasicInfo>(
				WELRITEC.BidLibrary.OperationData.quaDataBidderBasicInfo.GetDataList(this.model.ChapterType, xmlInfoPath, this.model.TypeSerializeName,
				ref pageInfo, pageSize, pageNumber, searchword, this.model.TemplateType));
		}
		/// <summary>
		/// 新增操作
		/// </summary>
		public override void AddNewStructData()
		{
			this.AddOrModifyStructDataByTemplateType(true, null);
		}
		/// <summary>
		/// 修改操作
		/// </summary>
		public override void ModifyStructData(IQuaCard selectedCard)
		{
			this.AddOrModifyStructDataByTemplateType(false, selectedCard);
		}
		/// <summary>
		/// 删除资质
		/// </summary>
		public override void DeleteQualification()
		{
			// The list is replaced with an empty one only when it already exists; a null list
			// stays null. Serialization and the refresh callback run in both cases.
			if (this.model.Qualifications != null)
			{
				this.model.Qualifications = new List<IStructModel>();
			}
			//保存
			base.XmlSerializerToFile<BidderBasicInfo>(this.model);
			// The refresh callback gets null, false and an empty string, which is the signal the
			// base handler receives after everything is deleted.
			this.refEvent?.Invoke(null, false, "");
		}

		/// <summary>
		/// 读取结构化数据源
		/// </summary>
		/// <returns></returns>
		public override List<T> LoadDataSource<T>(bool isFristLoad)
		{
			// Without a first load, the in-memory records are returned, so unsaved edits made
			// through the dialog are kept.
			List<T> sortList = CommonHelper.TypeChangeForItoT<T>(this.model.Qualifications);
			// On first load the saved file, if present, replaces the in-memory list, and the
			// result is written back to model.Qualifications so later calls and SaveDoc see the
			// same records. If no file exists, the in-memory list is kept.
			if (isFristLoad)
			{
				string path = System.IO.Path.Combine(this.model.workPath, this.model.BidLibraryFileName);
				if (System.IO.File.Exists(path))
				{
					sortList = XmlSerializerHelper.DeserializerFromFile<List<T>>(path, this.model.TypeSerializeName);
				}
				this.model.Qualifications = CommonHelper.TypeChangeForTtoI<T>(sortList);
			}
			// Sorting uses each record's CompareSortResult, so the order returned depends on the
			// record type's own rule rather than on file order.
			sortList.Sort((p1, p2) => { return p1.CompareSortResult(p1, p2); });
			return sortList;
		}

		/// <summary>
		/// 结构化数据卡片FLowLayoutPanel加载方法
		/// </summary>
		/// <param name="isFristLoad">是否首次加载控件</param>
		public override void LoadView<T>(bool isFristLoad)
		{
			//加载数据
			BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => { var oldCards = this.RealContainer.Controls.Cast<Control>().ToList(); this.RealContainer.Controls.Clear(); oldCards.ForEach(c => c.Dispose()); }));
			// Old cards are cleared and disposed on the UI thread before new ones are built, so
			// the container never holds two cards for the same record.
			foreach (BidderBasicInfo detailModel in this.model.Qualifications)
			{
				// SortNo is rewritten as the record's 1-based position in the list each time the
				// view loads. For example, the third record gets 3.
				detailModel.SortNo = this.model.Qualifications.IndexOf(detailModel) + 1;
				// The template type selects the card class; B00 and C003 share one card, and any
				// unlisted type falls back to the plain BidderBasicInfoCard. Every branch follows
				// the same steps: Init, copy the update status, subscribe to selection changes,
				// then add the card on the UI thread.
				switch (this.model.TemplateType)
				{
					case "B00":
					case "C003":
						var quaCardMaterials = new BidderBasicInfoCardToMaterials(detailModel, this.model, this);
						quaCardMaterials.Init(null);
						quaCardMaterials.UpStatus = this.model.UpDate;
						// Subscribing to UpdateSelectedStatus lets the base class track which card
						// is selected; ModifyStructData later receives that card.
						quaCardMaterials.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
						BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
						{
							this.RealContainer.Controls.Add(quaCardMaterials);
						})); break;

					case "A00":
						var quaCardConstruction = new BidderBasicInfoCardToConstruction(detailModel, this.model, this);
						quaCardConstruction.Init(null);
						quaCardConstruction.UpStatus = this.model.UpDate;
						quaCardConstruction.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
						BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
						{
							this.RealContainer.Controls.Add(quaCardConstruction);
						})); break;

					case "C002":
						var quaCardSupervision = new BidderBasicInfoCardToSupervision(detailModel, this.model, this);
						quaCardSupervision.Init(null);
						quaCardSupervision.UpStatus = this.model.UpDate;
						quaCardSupervision.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
						BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
						{
							this.RealContainer.Controls.Add(quaCardSupervision);
						})); break;

					case "C001":
						var quaCardSurveyDesign = new BidderBasicInfoCardToSurveyDesign(detailModel, this.model, this);
						quaCardSurveyDesign.Init(null);
						quaCardSurveyDesign.UpStatus = this.model.UpDate;
						quaCardSurveyDesign.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
						BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
						{
							this.RealContainer.Controls.Add(quaCardSurveyDesign);
						})); break;

					default:
						var quaCard = new BidderBasicInfoCard(detailModel, this.model, this);
						quaCard.Init(null);
						quaCard.UpStatus = this.model.UpDate;
						quaCard.UpdateSelectedStatus += this.UpdateCardSelectedStatus;
						BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() =>
						{
							this.RealContainer.Controls.Add(quaCard);
						})); break;
				}
			}
			// The container is made visible only after every card has been added.
			BaseCommonHelper.ControlInvoke(BidFileMakerHelper.BidFileMakerMainForm, new MethodInvoker(() => { this.RealContainer.Visible = true; }));
		}

		/// <summary>
		/// 引用窗体初始化事件
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="form"></param>
		public override void FrmInitEvent<T>(IEnterpriseQualiUIController form)
		{
			// A missing form or a form without a main control is ignored, leaving ParentForm as it
			// was.
			if (form == null || form.MainControl == null)
            {
                return;
            }
            this.ParentForm = form;
		}
		#endregion
		/// <summary>
		/// 拓展方法插入附录
		/// </summary>
		/// <param name="doc">当前投标文件</param>
		/// <param name="db">当前DocumentBuilder</param>
		/// <param name="bidderBasicInfo">投标方基本情况对象</param>
		/// <param name="appendixList">附录文件列表</param>
		/// <param name="StyleName">样式名称</param>
		public void InsertAttContent(Document doc, DocumentBuilder db, BidderBasicInfo bidderBasicInfo, List<AppendixFiles> appendixList, string StyleName)
		{
			// Attachments are split by extension, compared case-insensitively: .jpg, .gif, .png,
			// .bmp, .docx and .doc are embedded into the document, and every other type is listed
			// as an appendix file instead.
			List<TEQAttachment> unImageAtts = new List<TEQAttachment>();//将不能转换的文件放入附件文件夹中
			// The section title joins the company name, 基本情况 (basic information) and the record
			// Id, so two records for the same company still get distinct keys.
			string attCompantContentTitle = " " + bidderBasicInfo.CompanyName + "基本情况-" + bidderBasicInfo.Id;
			List<string> attFullContent = new List<string>();
			Dictionary<string, List<string>> attContentInfo = new Dictionary<string, List<string>>();
			foreach (TEQAttachment teqAtt in bidderBasicInfo.ScanCertificateList)
			{
				if (Path.GetExtension(teqAtt.DownloadUrl).ToLower() == ".jpg" || Path.GetExtension(teqAtt.DownloadUrl).ToLower() == ".gif" ||
					Path.GetExtension(teqAtt.DownloadUrl).ToLower() == ".png" || Path.GetExtension(teqAtt.DownloadUrl).ToLower() == ".bmp" ||
					Path.GetExtension(teqAtt.DownloadUrl).ToLower() == ".docx" || Path.GetExtension(teqAtt.DownloadUrl).ToLower() == ".doc")
				{
					// The embedded entry joins the stored path and the display name with '*' into
					// one string under workPath; AppendDocOrPicture receives entries in this
					// joined form.
					attFullContent.Add(Path.Combine(this.model.workPath, teqAtt.DownloadUrl + "*" + teqAtt.FileName));
				}
				else
				{
					unImageAtts.Add(teqAtt);
				}
			}
			// The dictionary holds exactly one title, so the call below writes this bidder's
			// embeddable files under a single heading. It is called even when no attachment
			// qualifies, with an empty list.
			attContentInfo.Add(attCompantContentTitle, attFullContent);
			AsposeHelper.AppendDocOrPicture(doc, db, attContentInfo, true, StyleName, true);
			attContentInfo.Clear();
			// Each non-embeddable file becomes an appendix record with a fresh GUID in N format
			// (32 hex digits, no hyphens) tagged with this chapter, and a 详见附录 (see appendix) line
			// naming the file is written in its place.
			foreach (TEQAttachment teqAtt in unImageAtts)
			{
				AppendixFiles appFile = new AppendixFiles();
				appFile.FileName = teqAtt.FileName;
				appFile.FilePath = teqAtt.DownloadUrl;
				appFile.ChapterType = this.model.ChapterType;
				appFile.Id = Guid.NewGuid().ToString("N");
				appendixList.Add(appFile);
				AsposeHelper.InsertTextToDoc(doc, db, "StyleLevel4", "详见附录： " + teqAtt.FileName);
			}

		}

		/// <summary>
		/// 结构化数据自动获取值
		/// </summary>
		/// <param name="chapterType"></param>
		/// <param name="chapterName"></param>
		/// <returns></returns>
		public override List<StuctAutoValue> StructAutoGetValues(string chapterType, string chapterName = "")
		{
			List<StuctAutoValue> stuctAutoValueList = new List<StuctAutoValue>();
			// Records are grouped by company name in order of first appearance, so each company
			// yields exactly one summary value, however many records it has.
			List<BidderBasicInfo> bidderIndos = CommonHelper.TypeChangeForItoT<BidderBasicInfo>(this.model.Qualifications);
			if (bidderIndos?.Count > 0)
			{
				List<string> companyNames = new List<string>();
				foreach (BidderBasicInfo detail in bidderIndos)
				{
					if (!companyNames.Contains(detail.CompanyName))
					{
						companyNames.Add(detail.CompanyName);
					}
				}
				companyNames.ForEach(company =>
				{
					int a1ConstructionCount = 0;
					int mediumAndAbovePeopleCount = 0;
					StuctAutoValue stuctAutoValue = new StuctAutoValue();
					stuctAutoValue.RelChapterType = chapterType;
					stuctAutoValue.CompanyName = company;
					// All records for the company are summed together; a value that does not parse
					// as an integer is skipped rather than failing.
					List<BidderBasicInfo> eachCompanyInfoList = bidderIndos.FindAll(o => o.CompanyName.Equals(company));
					foreach (BidderBasicInfo detail in eachCompanyInfoList)
					{
						int numOut;
						if (int.TryParse(detail.AConstructionDivision, out numOut))
						{
							a1ConstructionCount += numOut;
						}
						//中级职称人数
						int midNumOut;
						// Intermediate and senior counts go into one total for staff with an
						// intermediate title or above. For example, records with intermediate
						// counts 5 and "x" and senior counts 2 and 1 give 5 + 2 + 1 = 8.
						if (int.TryParse(detail.MediumProfessionalPostNumber, out midNumOut))
						{
							mediumAndAbovePeopleCount += midNumOut;
						}
						//高级职称人数
						int topNumOut;
						if (int.TryParse(detail.SeniorProfessionalPostNumber, out topNumOut))
						{
							mediumAndAbovePeopleCount += topNumOut;
						}
					}
					//投入建造师人数和中级以上职称人数
					stuctAutoValue.DataValue = string.Format("一级注册建造师人数：{0}\r\n中级及以上职称人员人数:{1}\r\n", a1ConstructionCount, mediumAndAbovePeopleCount);
					stuctAutoValueList.Add(stuctAutoValue);
				});
			}
			// An empty list comes back when there are no records, so callers get no entry rather
			// than a zero summary.
			return stuctAutoValueList;
		}
		#endregion
	}
}
