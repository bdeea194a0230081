using System;
using System.Windows.Forms;
using WELRITEC.BiddingTemplateMakerNew;
using WELRITEC.MinTemplateModels.DataItems;
using Word = Microsoft.Office.Interop.Word;
using FrmMessage = WELRITEC.FrmMessageBox.FrmMessage;
using FrmDataItemOperator = WELRITEC.MaterialsManagerForChoice.FrmDataItemOperator;

namespace WELRITEC.BiddingTemplateForWord
{
    /// <summary>
    /// 文档中已用的数据项：存于文档变量 DataItemList（素材库读同名变量），打开文档时读回并在树中标出；
    /// 光标在书签上时的浮动编辑按钮。
    /// </summary>
    public partial class FrmForWordNewAndEdit
    {
        /// <summary>
        /// 把当前文档的数据项写入文档变量 DataItemList
        /// </summary>
        private void AddDataItemToVariable()
        {
            Word.Document document = exOffice1.ActiveDocument;
            if (document != null)
                FrmForWordMainControl.FrmMainControlManager().SetDocumentDataItems(document, _currentDocumentDataItemList);
        }

        /// <summary>
        /// 读回文档变量中的数据项
        /// </summary>
        private void InitDocument()
        {
            Word.Document document = exOffice1.ActiveDocument;
            if (document != null)
                AddCurrentDataItemList(FrmForWordMainControl.FrmMainControlManager().GetDocumentDataItems(document));
        }

        /// <summary>
        /// 把数据项加入当前文档的数据项（按 ID，已有的不重复加）
        /// </summary>
        private void AddCurrentDataItemList(DataItemList dataItemList)
        {
            if (dataItemList != null)
                FrmForWordMainControl.FrmMainControlManager().AddToDocumentDataItems(_currentDocumentDataItemList, dataItemList);
        }

        /// <summary>
        /// 光标是否在本工具的书签（gxebd 开头）上；数据项变量（gxebd_）才可编辑
        /// </summary>
        private bool InitCtrlEdit(Word.Selection sel)
        {
            foreach (Word.Bookmark bookmark in sel.Range.Bookmarks)
            {
                if (bookmark.Name.StartsWith("gxebd"))
                {
                    ctrlEditDataItem1.IsShowEditMenu = bookmark.Name.StartsWith("gxebd_");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 浮动按钮“编辑”：编辑光标处变量的数据项
        /// </summary>
        private void tsEdit_Click(object sender, EventArgs e)
        {
            ctrlEditDataItem1.Visible = false;
            if (!HasDocument())
                return;
            string bookMarkName = FrmForWordMainControl.FrmMainControlManager().GetBookMarkFromPosition(exOffice1.ActiveDocument);
            DataItem dataItem = FrmForWordMainControl.FrmMainControlManager().BookMarkToDataItem(bookMarkName, _sourceDataItemList);
            if (dataItem == null)
                return;
            FrmDataItemOperator frmDataItemOperator = new FrmDataItemOperator(false, "编辑数据项", _sourceDataItemList, dataItem);
            if (frmDataItemOperator.ShowDialog() == DialogResult.OK)
                LoadAgain();
        }

        /// <summary>
        /// 包复制范围书签
        /// </summary>
        private void tsLabCopy_Click(object sender, EventArgs e)
        {
            if (!HasDocument())
                return;
            string strReturn = "";
            FrmForWordMainControl.FrmMainControlManager().AddBookMark(exOffice1.ActiveDocument, "gxebd_pack_1_copy", "", false, true, false, out strReturn);
            if (!string.IsNullOrEmpty(strReturn))
                FrmMessage.Show(strReturn, "信息提示", WELRITEC.BaseLibrary.FrmMessageType.OK);
        }
    }
}
