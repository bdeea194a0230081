/*
 * Shows the blank pages found in one bid file and lets the user delete or revisit them. InitData
 * reads the page list from BP{FileId}.xml in the edit folder, binds it to the list view, and
 * switches between the list panels and the not-found panel. InitData must run before any click
 * handler, because the handlers use the path and item it stores. Delete sends the marked page
 * numbers and {FileId}.pdf to a dialog, then raises EventRefresh or FailedEventRefresh. Row clicks
 * raise EventGoToPage, and the recheck link reruns detection and reloads.
 */
using Comm.Controls.VCL;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BlankPageLibrary.Common;
using WELRITEC.BlankPageLibrary.Model;
using WELRITEC.BlankPageLibrary.View;
using WELRITEC.FrmMessageBox;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BlankPageLibrary.Controls
{
    public partial class CtrlBlankPageClean : UserControl
    {
        /// <summary>
        /// This must follow InitializeComponent, which creates olvListView and headerFormatStyle1;
        /// the shared styling then overrides designer values, for example changing the header
        /// maximum height from 35 to 30.
        /// </summary>
        public CtrlBlankPageClean()
        {
            InitializeComponent();
            Consts.SetOLVGridSttyle(olvListView, headerFormatStyle1);
        }

        private List<BlankPageModel> blankPageModelList;
        private BidFileIndexItem BidFileIntem;
        private string EditPath;
        public void InitData(String fileEditPath, BidFileIndexItem bidFileIndexItem)
        {

            BidFileIntem = bidFileIndexItem;
            EditPath = fileEditPath;

            // For FileId 7 this reads <editPath>/BP7.xml, while the delete and recheck handlers
            // use <editPath>/7.pdf.
            var blankFile = Path.Combine(fileEditPath, "BP" + bidFileIndexItem.FileId + ".xml");
            if (File.Exists(blankFile))
            {
                blankPageModelList = XmlSerializerHelper.DeserializerFromFile<List<BlankPageModel>>(blankFile, "blankPageModelList");
                if (blankPageModelList.Count <= 0)
                {
                    btnSave.Enabled = false;
                    pnlOp.Visible = false;
                    pnlTip.Visible = false;
                    pnlSave.Visible = false;
                    pnlNotFind.Visible = true;
                }
                else
                {
                    btnSave.Enabled = true;
                    pnlOp.Visible = true;
                    pnlTip.Visible = true;
                    pnlSave.Visible = true;
                    pnlNotFind.Visible = false;
                }
            }
            else
            {
                // The null-conditional covers a call with no file before any list was loaded; in
                // that case the list view is bound to null or an empty list.
                blankPageModelList?.Clear();
                btnSave.Enabled = false;
                pnlOp.Visible = false;
                pnlTip.Visible = false;
                pnlSave.Visible = false;
                pnlNotFind.Visible = true;
            }
            olvListView.SetObjects(blankPageModelList);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (FrmMessage.Show("您确定要删除选中的空白页？", FrmMessageType.QuestionOKCancel) == DialogResult.OK)
            {
                // Pages are picked by IsNeedDelete, while the check-box column and the select-all
                // box set IsDelete.
                var delNeed = blankPageModelList.FindAll(o => o.IsNeedDelete == true);
                if (delNeed.Count > 0)
                {
                    List<int> delPageNumber = new List<int>();
                    foreach (var item in delNeed)
                    {
                        delPageNumber.Add(item.PageNumber);
                    }
                    var filePath = Path.Combine(EditPath, BidFileIntem.FileId + ".pdf");
                    var frmTips = new FrmFileBlankPageTips();
                    if (frmTips.ShowDeleteBlankPageDialog(filePath, delPageNumber, this.ParentForm) == DialogResult.OK)
                    {
                        // Subscribers are notified before the control reloads its own list from
                        // the XML file.
                        EventRefresh?.Invoke(EditPath, BidFileIntem);
                        InitData(EditPath, BidFileIntem);
                        olvListView.Refresh();
                    }
                    else
                    {
                        FailedEventRefresh?.Invoke(EditPath, BidFileIntem);
                    }
                }
                else
                {
                    // With nothing marked, the current list, including its check-box states, is
                    // written back to the same XML file and no dialog is opened.
                    var filePath = Path.Combine(EditPath, "BP" + BidFileIntem.FileId + ".xml");
                    XmlSerializerHelper.SerializerToFile(blankPageModelList, "blankPageModelList", filePath);
                }
            }
        }
        public delegate void GoToPageEvent(BidFileIndexItem bidFileIndexItem, int Page);
        public event GoToPageEvent EventGoToPage;
        private void olvListView_CellClick(object sender, CellClickEventArgs e)
        {
            // The type check also skips a null selection when the click lands outside any row.
            if (olvListView.SelectedObject is BlankPageModel)
            {
                var Model = olvListView.SelectedObject as BlankPageModel;
                EventGoToPage?.Invoke(BidFileIntem, Model.PageNumber);
            }
        }

        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var item in blankPageModelList)
            {
                item.IsDelete = chkAll.Checked;
            }
            olvListView.Refresh();
        }
        public delegate void RefreshEvent(String fileEditPath, BidFileIndexItem bidFileIndexItem);
        public event RefreshEvent EventRefresh;
        public delegate void FailedRefreshEvent(String fileEditPath, BidFileIndexItem bidFileIndexItem);
        public event FailedRefreshEvent FailedEventRefresh;
        private void labCheck_Click(object sender, EventArgs e)
        {
            var filePath = Path.Combine(EditPath, BidFileIntem.FileId + ".pdf");
            var frmTips = new FrmFileBlankPageTips();
            // An OK result from the check dialog is taken to mean blank pages were found, and any
            // other result to mean none were found; the list is reloaded in both cases.
            if (frmTips.ShowBlankPageCheckDialog(filePath, null) == DialogResult.OK)
            {
                FrmMessage.ShowModal("检查完成，您导入的文件中包含空白页，请仔细检查，如需删除，请在右侧【空白页处理】中删除掉。");
            }
            else
            {
                FrmMessage.ShowModal("检查完成，没有在您的文档中发现空白页。");
            }
            this.InitData(EditPath, BidFileIntem);
        }
    }
}
