/*
 * Shows the selected row of the tlvBidFile tree list in a file view. The SelectionChanged handler
 * queues work on the thread pool, ThreadShowFile posts it back to the thread that owns tlvBidFile
 * with BeginInvoke, and ShowSelectItem then decides whether to call ShowFile. That decision
 * depends on the current selectBidFile and the isReImportFile flag. A set flag forces one display
 * and is then cleared. ImportFileNotArgu forwards to ImportFile using the public dg dialog field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BaseModel;
using ObjectListViewEx;
using System.Drawing;
using System.Threading;
using Comm.Controls.VCL;
using Comm.Controls;
using Comm.Library;

namespace WELRITEC.BidFileBuilder.View.Controls
{
    public partial class CtrlBidFile : UserControl
    {

        #region 字段

        /// <summary>
        /// Passed unchanged to ImportFile by ImportFileNotArgu, so whatever dialog is assigned here
        /// is the one that call uses.
        /// </summary>
        public OpenFileDialog dg;

        List<BidFileIndexItem> listBidFileIndexItem = null;

        private int scrollValue = 0;
        #endregion
        #region 初始化文件目录

        /// <summary>
        /// 设置操作列的图片
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private object GetImportOrDelImage(object x)
        {
            try
            {
                BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                if (bidFileIndexItem == null)
                {
                    return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a null result, so the column gets no
                // image instead of the list raising an error.
                LogHelper.WriteLog("文件制作树控件设置操作栏图片失败", ex);
                return null;
            }
        }
        #endregion
        #region 选中行操作

        /// <summary>
        /// 选中行改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_SelectionChanged(object sender, EventArgs e)
        {

            //引入线程，解决编辑版操作选择项时假死现象
            ThreadPool.QueueUserWorkItem(o =>
            {
                // The pool thread only defers the work so the handler returns at once;
                // ThreadShowFile hands the display back to the UI thread.
                ThreadShowFile();
            });

        }

        private void ThreadShowFile()
        {
            // From the pool thread InvokeRequired is true, so ShowSelectItem is posted to the
            // thread owning tlvBidFile; the direct branch covers calls already made on that
            // thread.
            if (tlvBidFile.InvokeRequired)
            {
                tlvBidFile.BeginInvoke(new Action(() =>
                {
                    ShowSelectItem();
                }));
            }
            else
            {
                ShowSelectItem();
            }
        }

        private void ShowSelectItem()
        {
            // With no selection, or a selected object that is not a BidFileIndexItem, nothing is
            // shown and the current file stays.
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;

                if (bii == null) return;
                // With no current selectBidFile, any selected item is shown without comparing
                // FileId.
                if (selectBidFile != null)
                {

                    // The flag forces one display even when FileId matches, and is reset so the
                    // next selection falls back to the FileId comparison below.
                    if (isReImportFile)
                    {
                        ShowFile(bii);
                        isReImportFile = false;
                    }
                    // Outside a re-import, the file is shown unless it has the same FileId as the
                    // current selection's.
                    else if (string.IsNullOrEmpty(bii.FileId) || 
                        string.IsNullOrEmpty(selectBidFile.FileId) || bii.FileId != selectBidFile.FileId )
                    {
                        // For example, FileId "A" on both bii and selectBidFile skips this call,
                        // while "A" against "B", or a null or empty FileId on either side, shows
                        // the item.
                        ShowFile(bii);
                    }
                }
                else
                {
                    ShowFile(bii);
                }
            }
        }

        /// <summary>
        /// 检查当前删除节点的名称
        /// </summary>
        /// <param name="name"></param>
        private void CheckCurrentDeleteNodeName(string name)
        {

        }

        /// <summary>
        /// 引文件-不带参数版
        /// </summary>
        private void ImportFileNotArgu()
        {
            ImportFile(dg);
        }

        /// <summary>
        ///引文件-带参版
        /// </summary>
        /// <param name="dialog"></param>
        private void ImportFile(OpenFileDialog dialog)
        {

        }

        /// <summary>
        /// 删除响应的节点
        /// </summary>
        /// <param name="bii"></param>
        private void DeleteRespItem(BidFileIndexItem bii)
        {

        }

        #endregion
        /// <summary>
        /// 打开文件等待界面
        /// </summary>
        private void SetLoading()
        {

        }

        #region 右键菜单
        /// <summary>
        /// 选中行被右键时显示右键菜单栏
        /// </summary>
        private void tlvBidFile_CellRightClick(object sender, CellRightClickEventArgs e)
        {
           
        }

        private void delSelectFile_Click(object sender, EventArgs e)
        { }
        #endregion

        internal void ShowBidPriceItem()
        {
           
        }
      
    }
}
