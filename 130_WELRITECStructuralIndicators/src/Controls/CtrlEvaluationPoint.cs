/*
 * A user control that shows a factor's evaluation contents in a list with order, evaluation point
 * name, tender structure item and a delete entry, and lets the user rebuild or trim that list.
 * SetObjects must run first: it stores the factor that both click handlers read and dereference.
 * Clicking the select label opens a modal dialog, and on OK GetEvlPointData flattens the chosen
 * chapter items into a new list, which replaces the factor's list wholesale. Clicking a delete
 * cell removes that row from the factor's list, renumbers the remaining rows and rebinds the view.
 */
using Comm.Controls.VCL;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.EvaluationFactors;
using WELRITEC.MinTemplateModels.DataItems;
using WELRITEC.StructuralIndicators.Common;
using WELRITEC.TenderStructure;
using WELRITEC.TenderStructure.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.StructuralIndicators.Properties;

namespace WELRITEC.StructuralIndicators.Controls
{
    public partial class CtrlEvaluationPoint : UserControl
    {
        #region 私有变量
        /// <summary>
        /// Holds the last list built from the dialog; the same instance is also assigned to the
        /// factor, so both refer to one list after a selection.
        /// </summary>
        private List<EvaluationContent> _evlContentList;
        /// <summary>
        /// Set by SetObjects; the handlers read and replace its EvaluationContentList, so edits
        /// made here change the factor itself.
        /// </summary>
        private Factor _factor;
        #endregion

        #region 构造函数
        public CtrlEvaluationPoint()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses olvEvaluationPointList and
            // headerFormatStyle, which are created there.
            InitOlvList();
        }
        #endregion

        #region 初始化列表
        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitOlvList()
        {
            // The aspect names "Order", "EvalPointName" and "TenderStructName" must match the
            // EvaluationContent properties that GetEvlPointData fills, or these columns show
            // nothing.
            olvEvaluationPointList.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle, 12));
            olvEvaluationPointList.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("评审点名称", "EvalPointName", true, 80, HorizontalAlignment.Center, headerFormatStyle, 12));
            olvEvaluationPointList.Columns.Add(FrmMainControl.FrmMainControlManager().SetOlvColumn("投标文档结构项", "TenderStructName", true, 80, HorizontalAlignment.Center, headerFormatStyle, 12));

            // The operation column has an empty aspect name, so its cell value comes only from the
            // AspectGetter set below.
            OLVColumn operateColumn = FrmMainControl.FrmMainControlManager().SetOlvColumn("操作", "", false, 110, HorizontalAlignment.Center, headerFormatStyle, 12);
            olvEvaluationPointList.Columns.Add(operateColumn);
            FlagRendererEx param = new FlagRendererEx();
            // Value 1 is mapped to the "删除" entry; the CellOver and CellClick handlers treat a hit
            // whose UserData is "1" as this delete entry.
            param.Add(1, Resources.Transparent,"删除", Colors.SKIN_BG);
            operateColumn.Renderer = param;
            operateColumn.AspectGetter = (x) =>
            {
                // Every row yields 1, so every row shows the delete entry.
                return 1;
            };

        }
        #endregion

        #region 初始化数据
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="factor"></param>
        public void SetObjects(Factor factor)
        {
            // The factor's list is bound as is rather than copied, so later removals act on the
            // factor's own list; a null factor throws here.
            _factor = factor;
            olvEvaluationPointList.SetObjects(factor.EvaluationContentList);
        }
        #endregion

        #region 启用禁用选择按钮
        public void SetEnabled(bool enabled)
        {
            // Only the select label is toggled; delete cells in the list stay clickable
            // regardless.
            lblSelect.Enabled = enabled;
        }
        #endregion

        #region 选择评审点
        private void LblSelect_Click(object sender, EventArgs e)
        {
            // The factor's current list is handed to the dialog together with the Consts values;
            // _factor must already be set.
            FrmEvaluationPoint frmEvaluationPoint = new FrmEvaluationPoint(Consts.EditPath, Consts.IsPrequalification, _factor.EvaluationContentList, "", "");
            // Only OK replaces the factor's list; a cancel leaves it and the view unchanged. The
            // new list is not merged, so earlier rows absent from the new selection are dropped.
            if (frmEvaluationPoint.ShowDialog(this) == DialogResult.OK)
            {
                _evlContentList = GetEvlPointData(frmEvaluationPoint.SelectedTenderStruct);
                _factor.EvaluationContentList = _evlContentList;
                olvEvaluationPointList.SetObjects(_evlContentList);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly after its result has been read.
            frmEvaluationPoint.Dispose();
        }
        #endregion

        #region 拼接数据
        /// <summary>
        /// Each selected chapter item becomes one or more rows, and Order is always the list count
        /// plus one, giving 1-based numbers that run on across chapters. Example: chapter A with
        /// two data items and one table, then chapter B with nothing selected, gives rows 1 and 2
        /// (TDI), 3 (TT) and 4 (B itself).
        /// </summary>
        private List<EvaluationContent> GetEvlPointData(List<ChapterItem> selectedTenderStruct)
        {
            List<EvaluationContent> evlContentList = new List<EvaluationContent>();
            // An empty or null selection returns an empty list, which the caller then stores, so
            // selecting nothing clears the factor's evaluation contents.
            if (selectedTenderStruct == null || selectedTenderStruct.Count == 0)
            {
                return evlContentList;
            }
            foreach (ChapterItem chapterItem in selectedTenderStruct)
            {
                // This instance is replaced in every branch before any row is added, so it never
                // reaches the list itself.
                EvaluationContent evlContent = new EvaluationContent();
                // When none of the four selection lists has entries, the chapter as a whole
                // becomes a single row whose DataCode is its RelChapterType and whose category is
                // empty.
                if ((chapterItem.SelectedDataList == null || chapterItem.SelectedDataList.Count == 0) //数据项
                    && (chapterItem.SelectedQuaCertList == null || chapterItem.SelectedQuaCertList.Count == 0) //资质证书
                    && (chapterItem.SelectedTableInfoList == null || chapterItem.SelectedTableInfoList.Count == 0) //表格
                    && (chapterItem.SelectedAttachmentTableList == null || chapterItem.SelectedAttachmentTableList.Count == 0))
                {
                    evlContent = new EvaluationContent();
                    evlContent.RelChapterType = chapterItem.RelChapterType;
                    evlContent.DataCategory = "";
                    evlContent.DataCode = chapterItem.RelChapterType;
                    evlContent.EvalRule = "";
                    evlContent.TenderStructName = chapterItem.Name;
                    evlContent.EvalPointName = chapterItem.Name;
                    evlContent.Order = evlContentList.Count + 1;
                    evlContentList.Add(evlContent);
                }
                else
                {
                    //数据项
                    if (chapterItem.SelectedDataList != null && chapterItem.SelectedDataList.Count != 0)
                    {
                        foreach (DataItem dataItem in chapterItem.SelectedDataList)
                        {
                            evlContent = new EvaluationContent();
                            evlContent.RelChapterType = chapterItem.RelChapterType;
                            // 这个属于采购标准化数据项库
                            evlContent.DataCategory = "TDI";
                            // The data item id becomes the code, while the structure name stays
                            // the enclosing chapter's name.
                            evlContent.DataCode = dataItem.DataItemId;
                            evlContent.EvalRule = "";
                            evlContent.TenderStructName = chapterItem.Name;
                            evlContent.EvalPointName = dataItem.DataItemName;
                            evlContent.Order = evlContentList.Count + 1;
                            evlContentList.Add(evlContent);
                        }
                    }
                    //资质证书数据
                    if (chapterItem.SelectedQuaCertList != null && chapterItem.SelectedQuaCertList.Count != 0)
                    {
                        // Each certificate is a ChapterItem: its own RelChapterType and name are
                        // used, but TenderStructName is still the parent chapter's name.
                        foreach (ChapterItem qualItem in chapterItem.SelectedQuaCertList)
                        {
                            evlContent = new EvaluationContent();
                            evlContent.RelChapterType = qualItem.RelChapterType;
                            evlContent.DataCategory = "MD";
                            evlContent.DataCode = qualItem.RelChapterType;
                            evlContent.EvalRule = "";
                            evlContent.TenderStructName = chapterItem.Name;
                            evlContent.EvalPointName = qualItem.Name;
                            evlContent.Order = evlContentList.Count + 1;
                            evlContentList.Add(evlContent);
                        }
                    }
                    //附件表
                    if (chapterItem.SelectedAttachmentTableList != null && chapterItem.SelectedAttachmentTableList.Count != 0)
                    {
                        foreach (ChapterItem attachmenItem in chapterItem.SelectedAttachmentTableList)
                        {
                            // Only an attachment's data items and tables are checked here; if both
                            // are empty, the attachment itself becomes one row. Its other
                            // selection lists are not read.
                            if ((attachmenItem.SelectedDataList == null || attachmenItem.SelectedDataList.Count == 0) //数据项
                               && (attachmenItem.SelectedTableInfoList == null || attachmenItem.SelectedTableInfoList.Count == 0)) //表格
                            {
                                evlContent = new EvaluationContent();
                                // Each of the three attachment row kinds gets its own fixed
                                // TreePath; rows built outside attachments leave TreePath unset.
                                evlContent.TreePath = "0201";
                                evlContent.RelChapterType = attachmenItem.RelChapterType;
                                evlContent.DataCategory = "";
                                evlContent.DataCode = attachmenItem.RelChapterType;
                                evlContent.EvalRule = "";
                                evlContent.TenderStructName = chapterItem.Name;
                                evlContent.EvalPointName = attachmenItem.Name;
                                evlContent.Order = evlContentList.Count + 1;
                                evlContentList.Add(evlContent);
                            }
                            else
                            {
                                //数据项
                                if (attachmenItem.SelectedDataList != null && attachmenItem.SelectedDataList.Count != 0)
                                {
                                    foreach (DataItem dataItem in attachmenItem.SelectedDataList)
                                    {
                                        evlContent = new EvaluationContent();
                                        evlContent.TreePath = "020101";
                                        evlContent.RelChapterType = attachmenItem.RelChapterType;
                                        // 这个属于采购标准化数据项库
                                        evlContent.DataCategory = "TDI";
                                        evlContent.DataCode = dataItem.DataItemId;
                                        evlContent.EvalRule = "";
                                        // Nested attachment rows take the attachment's name as the
                                        // structure name, whereas the whole-attachment row above
                                        // uses the parent chapter's name.
                                        evlContent.TenderStructName = attachmenItem.Name;
                                        evlContent.EvalPointName = dataItem.DataItemName;
                                        evlContent.Order = evlContentList.Count + 1;
                                        evlContentList.Add(evlContent);
                                    }
                                }
                                //表格
                                if (attachmenItem.SelectedTableInfoList != null && attachmenItem.SelectedTableInfoList.Count != 0)
                                {
                                    foreach (TableItem tableInfo in attachmenItem.SelectedTableInfoList)
                                    {
                                        evlContent = new EvaluationContent();
                                        evlContent.TreePath = "020102";
                                        evlContent.RelChapterType = attachmenItem.RelChapterType;
                                        evlContent.DataCategory = "TT";
                                        // 使用BookMarkName，以备数据对比处理
                                        evlContent.DataCode = tableInfo.BookMarkName;
                                        evlContent.EvalRule = "";
                                        evlContent.TenderStructName = attachmenItem.Name;
                                        evlContent.EvalPointName = tableInfo.TableName;
                                        evlContent.Order = evlContentList.Count + 1;
                                        evlContentList.Add(evlContent);
                                    }
                                }
                            }

                        }
                    }
                    // Chapter tables are emitted last, so their rows follow any data item,
                    // certificate and attachment rows of the same chapter.
                    if (chapterItem.SelectedTableInfoList != null && chapterItem.SelectedTableInfoList.Count != 0)
                    {
                        foreach (TableItem tableInfo in chapterItem.SelectedTableInfoList)
                        {
                            evlContent = new EvaluationContent();
                            evlContent.RelChapterType = chapterItem.RelChapterType;
                            evlContent.DataCategory = "TT";
                            // 使用BookMarkName，以备数据对比处理
                            evlContent.DataCode = tableInfo.BookMarkName;
                            evlContent.EvalRule = "";
                            evlContent.TenderStructName = chapterItem.Name;
                            evlContent.EvalPointName = tableInfo.TableName;
                            evlContent.Order = evlContentList.Count + 1;
                            evlContentList.Add(evlContent);
                        }
                    }
                }
            }
            return evlContentList;
        }
        #endregion

        #region 描述
        private void OlvEvaluationPointList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // A hand cursor marks the delete entry; the early return keeps the arrow assignment
            // below from overriding it.
            if (e.HitTest.UserData != null)
            {
                if (e.HitTest.UserData.ToString() == "1")
                {
                    ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
                    return;
                }
            }
            ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Arrow;
        }
        #endregion

        #region 列表点击
        private void OlvEvaluationPointList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Clicks on empty space or on rows without an object are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;
            // If the row is not an EvaluationContent, the cast yields null and the Contains check
            // below normally finds nothing to remove.
            EvaluationContent content = e.Item.RowObject as EvaluationContent;
            if (e.HitTest.UserData != null)
            {
                switch (e.HitTest.UserData.ToString())
                {
                    case "1":
                        // Only rows still in the factor's list are removed. The remaining rows are
                        // then renumbered from 1 in list order; for example, removing row 2 of 1,
                        // 2, 3 leaves rows numbered 1 and 2.
                        if (_factor.EvaluationContentList.Contains(content))
                        {
                            _factor.EvaluationContentList.Remove(content);
                            int i = 1;
                            foreach (EvaluationContent evaluationContent in _factor.EvaluationContentList)
                            {
                                evaluationContent.Order = i;
                                i++;
                            }
                            // The list is rebound so the removed row disappears and the new Order
                            // values are shown.
                            olvEvaluationPointList.SetObjects(_factor.EvaluationContentList);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
    }
}
