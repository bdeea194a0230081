using System;
using System.Windows.Forms;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.MinTemplateModels.DataItems;
using Selection = Microsoft.Office.Interop.Word.Selection;

namespace WELRITEC.BiddingTemplateMaker
{
    /// <summary>
    /// 章节文档的数据项（文档变量 DataItemList）与书签浮动框：与 BiddingTemplateMakerNew.FrmMain 的相同
    /// </summary>
    public partial class FrmForWordEdit
    {
        /// <summary>
        /// 读入打开的文档中保存的数据项
        /// </summary>
        private void InitDocument()
        {
            if (exOffice1.ActiveDocument == null) return;
            AddCurrentDataItemList(FrmForWordMainControl.FrmMainControlManager().GetDocumentDataItems(exOffice1.ActiveDocument));
            dataItemTreeListView.Refresh();
        }

        /// <summary>
        /// 把当前文档的数据项写入文档变量
        /// </summary>
        private void AddDataItemToVariable()
        {
            if (exOffice1.ActiveDocument == null) return;
            FrmForWordMainControl.FrmMainControlManager().SetDocumentDataItems(exOffice1.ActiveDocument, _currentDocumentDataItemList);
        }

        /// <summary>
        /// 数据项加入当前文档的数据项（已有的同ID数据项不重复加入）
        /// </summary>
        private void AddCurrentDataItemList(DataItemList dataItemList)
        {
            FrmForWordMainControl.FrmMainControlManager().AddToDocumentDataItems(_currentDocumentDataItemList, dataItemList);
        }

        /// <summary>
        /// 选中处有书签时显示浮动框（数据项书签才可“编辑”）
        /// </summary>
        private bool InitCtrlEdit(Selection sel)
        {
            if (sel == null || exOffice1.ActiveDocument == null) return false;
            string bookMarkName = FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(exOffice1.ActiveDocument);
            ctrlEditDataItem1.IsShowEditMenu = bookMarkName.Contains("gxebd_");
            return !string.IsNullOrEmpty(bookMarkName);
        }

        /// <summary>
        /// 书签浮动框的“编辑”：编辑光标处书签的数据项
        /// </summary>
        private void tsEdit_Click(object sender, EventArgs e)
        {
            ctrlEditDataItem1.Visible = false;
            if (!HasDocument()) return;
            DataItem dataItem = FrmForWordMainControl.FrmMainControlManager().GetDataItemFromPosition(exOffice1.ActiveDocument, _sourceDataItemList);
            if (dataItem == null)
            {
                MessageBox.Show("未在此位置找到数据项书签");
                return;
            }
            _currentDataItem = dataItem;
            FrmDataItemOperator operaterForm = new FrmDataItemOperator(false, "编辑数据项", _sourceDataItemList, _currentDataItem);
            if (operaterForm.ShowDialog() == DialogResult.OK)
            {
                LoadAgain();
            }
        }

        /// <summary>
        /// 插入包复制范围书签（选中的范围）
        /// </summary>
        private void tsLabCopy_Click(object sender, EventArgs e)
        {
            if (!HasDocument()) return;
            string message = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebd_pack_1_copy", "", false, true, false, out message);
            if (!string.IsNullOrEmpty(message))
                FrmMessageBox.FrmMessage.Show(message, "信息提示");
        }
    }
}
