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
using WELRITEC.MaterialsManagerForChoice;

namespace WELRITEC.BidFileBuilder.View.Controls
{
    public partial class CtrlBidFile : UserControl
    {
        public CtrlBidFile()             //重画界面
        {
            //防止界面闪烁
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            InitializeComponent();
        }
        /// <summary>
        /// The host must call this after construction; the renderer, the expand getters and the
        /// column getters are attached only here.
        /// </summary>
        public void Init()
        {
            tlvBidFile.TreeColumnRenderer = this.treeRenderer1;
            treeRenderer1.IsShowLines = false;
            InitBidFileIndex();
        }

        #region 字段

        public OpenFileDialog dg;

        List<BidFileIndexItem> listBidFileIndexItem = null;

        public BidFileIndexItem selectBidFile = null;

        private string BidName = string.Empty;

        private bool bAddNewNode = false;

        private string bidType = string.Empty;

        private int scrollValue = 0;
        public bool isReImportFile = false;

        #endregion

        #region 初始化文件目录

        /// <summary>
        /// 初始化文件目录
        /// </summary>
        private void InitBidFileIndex()
        {
            try
            {
                tlvBidFile.SetObjects(listBidFileIndexItem);

                // ExpandAll runs after SetupBidTree so that CanExpandGetter is already installed
                // when nodes are expanded.
                SetupBidTree();

                SetupBidColumn();

                tlvBidFile.ExpandAll();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化失败！", ex);
            }
            // The default selection has its own try, so a failed load is logged separately and a
            // default selection is still attempted.
            try
            {
                tlvBidFile.SelectedIndex = 0;
            }
            catch (Exception ex) { LogHelper.WriteLog("默认选中节点失败", ex); }
        }

        /// <summary>
        /// 设置文件列表树信息
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                // A node is expandable only when its BidFileIndexItemList has entries; any object
                // that is not a BidFileIndexItem is treated as a leaf.
                this.tlvBidFile.CanExpandGetter = delegate(Object x)    // 匿名处理
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem != null)
                    {
                        // 有(0-false,1-true)
                        return bidFileIndexItem.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    return false;
                };

                this.tlvBidFile.ChildrenGetter = delegate(Object x)   // 匿名处理
                {
                    BidFileIndexItem fileItemTreeItem = x as BidFileIndexItem;
                    if (fileItemTreeItem != null)
                    {
                    }
                    //  返回节点下集合
                    return new ArrayList();
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件列表设置树失败", ex);
            }
        }

        /// <summary>
        /// 设置文件列表列信息
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                this.olvColName.ImageGetter = delegate(Object x) // 匿名处理
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    return null;
                };

                // This getter replaces the designer's AspectName lookup for the column; rows that
                // are not BidFileIndexItem show no text.
                this.olvColName.AspectGetter = delegate(Object x) // 匿名处理
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem != null)
                    {
                        return bidFileIndexItem.Name;
                    }
                    return null;
                };

                this.olvColFileSize.AspectGetter = delegate(Object x) // 匿名处理
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    return null;
                };

                this.olvColImportOrDel.ImageGetter = delegate(Object x) // 匿名处理
                {
                    return GetImportOrDelImage(x);
                };

                this.olvColImportOrDel.AspectGetter = delegate(Object x) // 匿名处理
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem == null)
                    {
                        return null;
                    }
                    return null;
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置文件列表列失败", ex);
            }
        }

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
                LogHelper.WriteLog("文件制作树控件设置操作栏图片失败", ex);
                return null;
            }
        }

        #endregion

        #region 选中行操作

        /// <summary>
        /// 双击选中行的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_ItemActivate(object sender, EventArgs e)
        {
            if (tlvBidFile.SelectedObject != null)
            {
                // Activating a node that has child entries toggles it open or closed; activating a
                // leaf does nothing here.
                if (selectBidFile.BidFileIndexItemList.Count > 0)
                {
                    tlvBidFile.ToggleExpansion(selectBidFile);
                }
                else
                {

                }
            }
        }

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
                // Every control access still happens on the UI thread: ThreadShowFile posts
                // ShowSelectItem back through BeginInvoke, so it runs after this event handler has
                // returned.
                ThreadShowFile();
            });

        }

        private void ThreadShowFile()
        {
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
            // The selection is read when the posted call runs, not when the event fired; several
            // quick changes can each end up showing the latest selection.
            if (tlvBidFile.SelectedObject != null)
            {
                BidFileIndexItem bii = tlvBidFile.SelectedObject as BidFileIndexItem;

                if (bii == null) return;
                if (selectBidFile != null)
                {

                    if (isReImportFile)
                    {
                        ShowFile(bii);
                        // The re-import flag is one-shot and is cleared after the first display
                        // that follows a re-import.
                        isReImportFile = false;
                    }
                    // && binds tighter than ||, so the FileId comparison is one operand, and it
                    // only decides the result when isReImportFile is true.
                    if (!isReImportFile || !string.IsNullOrEmpty(bii.FileId) && 
                        !string.IsNullOrEmpty(selectBidFile.FileId) && bii.FileId != selectBidFile.FileId )
                    {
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
        /// 显示文件
        /// </summary>
        /// <param name="bii"></param>
        private void ShowFile(BidFileIndexItem bii)
        {



        }

        /// <summary>
        /// 鼠标移动至单元格事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellOver(object sender, CellOverEventArgs e)
        {
            try
            {
                // A null item means the pointer is not over a row, so the tip is cleared and the
                // cursor is reset.
                if (e.Item == null)
                {
                    lblTip.Text = "";
                    tlvBidFile.Cursor = Cursors.Default;
                    return;
                }
                // SubItems[2] is the operation column, the third column in designer order; this
                // needs all three columns present.
                string strImportOrDel = e.Item.SubItems[2].Text;

                if (e.ColumnIndex == 2)
                {
                    tlvBidFile.Cursor = Cursors.Default;
                    if (string.IsNullOrEmpty(strImportOrDel))
                    {
                        lblTip.Text = "";
                        return;
                    }
                    // "导入" and "删除" cells get no tip; any other non-empty text gets "导入其他" plus
                    // the entry name.
                    if (strImportOrDel == "导入" || strImportOrDel == "删除")
                    {
                        lblTip.Text = "";
                        return;
                    }
                    lblTip.Text = "导入其他" + e.Item.SubItems[0].Text;

                    // The tip's right edge sits at the left edge of column 2, and Y is the row
                    // index × RowHeight + 10; with the list at Y 0, row 3 gives 3 × 35 + 10 = 115.
                    lblTip.Location = new Point(tlvBidFile.Width - tlvBidFile.Columns[2].Width - lblTip.Width, tlvBidFile.Location.Y + (e.Item.Index) * tlvBidFile.RowHeight + 10);
                    lblTip.Visible = true;
                    lblTip.BringToFront();
                    return;
                }
                if (e.ColumnIndex == 0)
                {
                    tlvBidFile.Cursor = Cursors.Hand;
                    //如果文字长度 大于文件名称列长度，则鼠标悬浮时显示整个文件名称
                    //有margin，因为多了margin的地方文字截取不全
                    //计算方式为 字体大小*字符长度，+右边margin=实际所占列宽
                    string mark = e.Item.SubItems[0].Text;
                    // This is a rough width estimate: the font is in pixels, so 12 px × 20
                    // characters = 240, which exceeds a 200-wide column, and the full name is
                    // shown. The column fills free space, so its width can differ from 200.
                    float length = tlvBidFile.Font.Size * mark.Length;//计算方式为 字体大小*字符长度，+右边margin=实际所占列宽
                    if (tlvBidFile.Columns[0].Width < Convert.ToInt32(length))//实际文字所占长度大于列宽
                    {
                        lblTip.Text = e.Item.SubItems[0].Text;
                        // The tip is placed one row below the hovered row at x 20; row 2 gives (2
                        // + 1) × 35 = 105.
                        lblTip.Location = new Point(20, tlvBidFile.Location.Y + (e.Item.Index + 1) * tlvBidFile.RowHeight);
                        lblTip.Visible = true;
                        lblTip.BringToFront();
                        return;
                    }
                }
                // This path, taken for column 1 or for a name that fits, clears the text but
                // leaves Visible unchanged; only MouseLeave hides the tip.
                lblTip.Text = "";
            }
            catch (Exception ex)
            {
                // The cursor is reset on failure so the hand cursor set for column 0 is not left
                // behind.
                tlvBidFile.Cursor = Cursors.Default;
                LogHelper.WriteLog("鼠标经过树控件设置属性失败", ex);
            }
        }

        /// <summary>
        /// 控件单元格点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_CellClick(object sender, CellClickEventArgs e)
        {
           
        }
        
        /// <summary>
        /// 软删除某一文件的Model
        /// </summary>
        /// <param name="bfii"></param>
        private void DelFile(BidFileIndexItem bfii)
        {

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
        #region 设置节点样式
        /// <summary>
        ///  设置父节点行的背景颜色和子节点行字体色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidFile_FormatCell(object sender, FormatCellEventArgs e)
        {
        }
        #endregion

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

        private void tlvBidFile_MouseLeave(object sender, EventArgs e)
        {
            lblTip.Text = "";
            // This is the only place the tip is hidden; CellOver only clears its text.
            lblTip.Visible = false;
        }

        internal void ShowBidPriceItem()
        {
           
        }
      
    }
}
