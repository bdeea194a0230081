using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BookMarkManager.Control;
using ObjectListViewEx;
using Word = Microsoft.Office.Interop.Word;

namespace BookMarkManager.View
{
    /// <summary>
    /// 系统变量列表（"01"，BaseDataItems.xml）或投标变量列表（"02"，TenderDataItems.xml）：数据项按类型分组，
    /// 点击数据项的“插入”在光标处插入它的变量书签（evrovan_&lt;数据项ID&gt;_&lt;序号&gt;），并记入文档的变量列表
    /// </summary>
    public class UCtrlBookmark : UserControl
    {
        private readonly string _type;
        private readonly TreeListView dataItemTreeListView = new TreeListView();

        public UCtrlBookmark(string type)
        {
            _type = type;
            OLVColumn olvDataItemName = new OLVColumn { Text = "数据项名称", AspectName = "DataItemName", FillsFreeSpace = true, Width = 260 };
            OLVColumn olvOperator = new OLVColumn { Text = "操作", Width = 60, TextAlign = HorizontalAlignment.Center };
            olvOperator.AspectGetter = x => IsGroup(x) ? string.Empty : "插入";
            dataItemTreeListView.AllColumns.Add(olvDataItemName);
            dataItemTreeListView.AllColumns.Add(olvOperator);
            dataItemTreeListView.Columns.AddRange(new ColumnHeader[] { olvDataItemName, olvOperator });
            dataItemTreeListView.Dock = DockStyle.Fill;
            dataItemTreeListView.FullRowSelect = true;
            dataItemTreeListView.HeaderStyle = ColumnHeaderStyle.None;
            dataItemTreeListView.RowHeight = 30;
            dataItemTreeListView.Font = new Font("微软雅黑", 12f, GraphicsUnit.Pixel);
            dataItemTreeListView.View = System.Windows.Forms.View.Details;
            dataItemTreeListView.VirtualMode = true;
            dataItemTreeListView.CanExpandGetter = x => IsGroup(x);
            dataItemTreeListView.ChildrenGetter = x => ((DataItem)x).DataItemList;
            dataItemTreeListView.CellClick += dataItemTreeListView_CellClick;
            Controls.Add(dataItemTreeListView);
            Size = new Size(350, 600);
        }

        private static bool IsGroup(object x)
        {
            DataItem item = x as DataItem;
            return item != null && item.DataItemList != null && item.DataItemList.Count > 0;
        }

        /// <summary>
        /// 重新读入数据项并按类型分组显示
        /// </summary>
        public void RefreshData()
        {
            DataItemList list = _type == "02"
                ? FrmForWordMainControl.FrmMainControlManager().GetTenderDataItems()
                : FrmForWordMainControl.FrmMainControlManager().GetBaseDataItems();
            List<DataItem> groups = FrmForWordMainControl.FrmMainControlManager().CreateGroupDataItemList(list);
            dataItemTreeListView.SetObjects(groups);
            dataItemTreeListView.ExpandAll();
        }

        private void dataItemTreeListView_CellClick(object sender, CellClickEventArgs e)
        {
            DataItem dataItem = e.Model as DataItem;
            if (dataItem == null || e.ColumnIndex != 1 || IsGroup(dataItem))
                return;
            try
            {
                Word.Document document = Globals.ThisAddIn.Application.ActiveDocument;
                string bookmarkName, message;
                if (!FrmForWordMainControl.FrmMainControlManager().AddBookMark(document, "evrovan_" + dataItem.DataItemId, dataItem.DataItemName,
                    false, true, true, out bookmarkName, out message))
                {
                    if (!string.IsNullOrEmpty(message))
                        MessageBox.Show(message);
                    return;
                }
                FrmForWordMainControl.FrmMainControlManager().InitVariableByName("DataItemList");
                if (!TaskPaneShared.CurrentDataItemList.ItemList.Exists(x => x.DataItemId == dataItem.DataItemId))
                    FrmForWordMainControl.FrmMainControlManager().AddDataItemToVariable(dataItem.Clone());
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }
    }
}
