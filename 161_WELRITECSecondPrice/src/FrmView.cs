/*
 * Shows a bidder's second-round price files in read-only form: a two-level file tree on the left
 * and a PDF preview on the right. The Load handler calls LoadData, which in a fixed order creates
 * the preview control, reads the saved tree XML from the bid's EBP folder, installs the tree and
 * column getters, then binds the items, expands everything and selects a default row. Selecting a
 * price or price-attachment row loads its PDF into the preview. The field selectBidFileItem holds
 * the last non-null selection, so the preview is not reloaded for the same row and a click on
 * blank space can restore it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FrmMessageBox;
using WELRITEC.SecondPriceModels;
using ObjectListViewEx;
using SkinForm.FormUI;

namespace WELRITEC.SecondPrice
{
    /// <summary>
    /// 第二次报价 临时厂商查看界面
    /// </summary>
    public partial class FrmView : FrmSkin
    {
        /// <summary>
        /// 标段目录
        /// </summary>
        private String biddingDic;
        /// <summary>
        /// All bid files and the tree XML are resolved under this folder; for example a biddingDic
        /// of C:\Bids\Lot1 gives C:\Bids\Lot1\EBP.
        /// </summary>
        private String bidPath { get => Path.Combine(biddingDic,"EBP"); }
        /// <summary>
        /// In the shown code it only supplies the title text in the constructor.
        /// </summary>
        private SecondPriceInfoForBidder secondPriceInfoForBidder;

        /// <summary>
        /// Read once in CreateBidFileIndexTreeFile; if no file exists at this path the tree is
        /// simply empty.
        /// </summary>
        private String TreeXmlPath
        {
            get { return Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }
        /// <summary>
        /// 文件目录列表
        /// </summary>
        private List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();
        /// <summary>
        /// 保存到树文件里的列表
        /// </summary>
        List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();
        /// <summary>
        /// 当前选中的文件
        /// </summary>
        private BidFileIndexItem selectBidFileItem = null;
        /// <summary>
        /// Created by InitCtrlData and hosted in pnl_Edit; it must exist before any selection,
        /// because the selection handler calls LoadPDFFile on it directly.
        /// </summary>
        private WELRITEC.PDFSignatureLibrary.CtrlPDFPreview pdfSignEditor;
        /// <summary>
        /// 轮次
        /// </summary>
        public int offerTimes;
        /// <summary>
        /// Only builds the controls; biddingDic stays null, so the first use of bidPath throws from
        /// Path.Combine and LoadData's catch then closes the form.
        /// </summary>
        public FrmView()
        {
            InitializeComponent();
            
        }

        
        public FrmView(string biddingDic,SecondPriceInfoForBidder secondPriceInfo)
        {
            InitializeComponent();
            this.biddingDic = biddingDic;
            this.secondPriceInfoForBidder = secondPriceInfo;

            // A null secondPriceInfo throws here, before the form is ever shown.
            this.labTitle.Text = secondPriceInfoForBidder.OfferTitle;
        }

        private void FrmSignatures_Load(object sender, EventArgs e)
        {
            LoadData();
            
            this.WindowState = FormWindowState.Maximized;

        }


        /// <summary>
        /// 在 点击单元格之后触发，该事件用于阻止tree列表在空白区域单击后清空选择状态。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {

            // A null Item means the click hit empty space, which can clear the list's selection.
            if (e.Item == null)
            {
                if (this.tlv_Navigation.SelectedObject == null)
                {
                    if (selectBidFileItem != null)
                    {
                        // Putting back the last row does not reload the PDF, because the selection
                        // handler sees the same object as selectBidFileItem.
                        this.tlv_Navigation.SelectedObject = selectBidFileItem;
                    }
                    else
                    {
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// tlv_Navigation选中的行发送变化的是否触动选中内容要处理的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection is ignored, so selectBidFileItem keeps the last row for the
            // blank-click restore in CellClick.
            if (this.tlv_Navigation.SelectedObject != null)
            {
                //上一个选中的选项和当前选中的选项不相同时
                if (this.tlv_Navigation.SelectedObject != selectBidFileItem)
                {
                    selectBidFileItem = (BidFileIndexItem)this.tlv_Navigation.SelectedObject;
                    
                    #region 文件预览
                    // Only the price chapter types have a PDF preview; selecting any other row
                    // leaves the previous PDF on screen.
                    if (selectBidFileItem != null && (selectBidFileItem.ChapterType == "BidPrice" || selectBidFileItem.ChapterType == "BidPriceAttachment"))                     
                    {
                        pdfSignEditor?.ClosePDFFile();
                        // The file is looked up by FileNameWithExt directly inside the EBP folder.
                        pdfSignEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                    }
                    #endregion
                }

            }


        }

        /// <summary>
        /// 响应HeaderToolTipShowing事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }

        /// <summary>
        /// 当Item被激活时触发（比如双击打开）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            object selectedObject = this.tlv_Navigation.SelectedObject;

            if (selectedObject != null)
            {
                // Activating a row, for example by double-clicking it, opens or closes its
                // children in place of opening the file.
                this.tlv_Navigation.ToggleExpansion(selectedObject);
            }

        }

        /// <summary>
        /// 响应CellOver事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            // Columns 0 and 2 get the hand cursor; every other column gets the default one.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                this.tlv_Navigation.Cursor = Cursors.Hand;
            }
            else
            {
                this.tlv_Navigation.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 响应CellToolTipShowing事件（显示列显示）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Only the first column gets a tooltip, and it repeats that cell's own text.
            if (e.SubItem != null && e.ColumnIndex == 0)
            {
                e.Text = e.SubItem.Text;
            }
        }

        /// <summary>
        /// 加载投标文件数据
        /// </summary>
        private void LoadData()
        {
            try
            {
                // The preview control is created first, because the default selection made in
                // InitTreeViewListShowState can already trigger a PDF load.
                InitCtrlData();
                CreateBidFileIndexTreeFile();
                // The getters are installed before SetObjects so that the bound rows are expanded
                // and drawn with them.
                SetupBidTree();
                SetupBidColumn();
                InitTreeViewListShowState();
            }
            catch (Exception ex)
            {
                // This catch sees failures from InitCtrlData, CreateBidFileIndexTreeFile and
                // InitTreeViewListShowState; SetupBidTree and SetupBidColumn catch and log their
                // own exceptions, so those never close the form.
                FrmMessage.ShowModal("查看报价窗体初始化失败，请稍后重试。");
                LogHelper.WriteLog("初始化查看窗体异常：", ex);
                this.Close();
            }
        }

        /// <summary>
        /// 从已有的树形文件中加载文件树
        /// </summary>
        private void CreateBidFileIndexTreeFile()
        {
            this.tlv_Navigation.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;

            // Both lists are rebuilt from scratch, so a second call does not add items twice.
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();
            //如果文件存在
            if (File.Exists(TreeXmlPath))
            {
                // The XML root element must be named bidFileItemList for the list to deserialize.
                bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(TreeXmlPath, "bidFileItemList");
            }

            foreach (BidFileIndexItem bidFileIndexItem in bidFileSaveList)
            {
                // The copy becomes the top-level row, and the saved item's children are appended
                // to the copy's child list; those child objects are the same instances held in
                // bidFileSaveList.
                BidFileIndexItem newBidFileIndexItem = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(bidFileIndexItem);
                foreach (BidFileIndexItem item in bidFileIndexItem.BidFileIndexItemList)
                {
                    newBidFileIndexItem.BidFileIndexItemList.Add(item);

                }
                bidFileListWithOperNode.Add(newBidFileIndexItem);

            }
        }

        /// <summary>
        /// 配置树TreeListView
        /// </summary>
        private void SetupBidTree()
        {
            try
            {

                this.tlv_Navigation.CanExpandGetter = delegate (object x)
                {
                    //得到当前对象获的文件列表
                    BidFileIndexItem bidFileItem = x as BidFileIndexItem;
                    if (bidFileItem != null)
                    {

                        // A row shows as expandable whenever its child list is non-empty.
                        return bidFileItem.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    return false;
                };
                //获取子的结点列表数据源
                this.tlv_Navigation.ChildrenGetter = delegate (object x)
                {
                    BidFileIndexItem bidFileItem = x as BidFileIndexItem;
                    if (bidFileItem != null)
                    {
                        // Children are returned only for items with an empty PId, so the tree is
                        // at most two levels deep.
                        if (string.IsNullOrEmpty(bidFileItem.PId))
                        {
                            return bidFileItem.BidFileIndexItemList;
                        }
                    }
                    return new ArrayList();
                };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件列表设置树失败", ex);
            }
        }
        /// <summary>
        /// 配置列setting
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                FlagRendererEx fRender = new FlagRendererEx();
                SysImageListHelper helper = new SysImageListHelper((ObjectListViewEx.ObjectListView)tlv_Navigation);

                //设置图片
                olvColName.ImageGetter = (x) =>
                {
                    BidFileIndexItem file = x as BidFileIndexItem;
                    if (file == null) { return -1; }
                    // A price entry whose ChapterType and Type are both BidPrice shows the price
                    // icon once it has been filled and the not-imported icon until then.
                    if (file.ChapterType != null && file.ChapterType == "BidPrice" && file.Type == "BidPrice")
                    {
                        if (file.IsFillSuccess)
                        {
                            return imageList1.Images["price.png"];
                        }
                        return imageList1.Images["NotImportFile.png"];
                    }

                    if (file.IsRootNode)
                    {
                       
                        foreach (BidFileIndexItem o in file.BidFileIndexItemList)
                        {
                            // A folder gets the file icon if any child has a positive FileSize or
                            // has an existing file named by FileId plus the extension of FileName;
                            // for example FileId a1 with FileName report.pdf checks EBP\a1.pdf.
                            if (o.FileSize>0|| (!string.IsNullOrEmpty((string)o.FileName)&& !string.IsNullOrEmpty(o.FileId) && File.Exists(Path.Combine(bidPath,o.FileId+Path.GetExtension((string)o.FileName)))))
                            {
                                return imageList1.Images["File.png"];
                            }
                        }
                        return imageList1.Images["TreeCategory.png"];
                    }
                    else
                    {
                        // For leaf rows the icon depends on FileNameWithExt being set, then
                        // IsFillSuccess, then the extension.
                        String absPaht = file.FileNameWithExt;
                        if (!String.IsNullOrEmpty(absPaht))
                        {
                            if (file.IsFillSuccess)
                            {
                                String absFileName = Path.Combine(bidPath, file.FileNameWithExt);
                                // The extension is lowercased, so report.PDF still matches the
                                // .pdf case; any extension not listed falls to the not-imported
                                // icon.
                                String suff = Path.GetExtension(absFileName).ToLower();
                                switch (suff)
                                {

                                    case ".doc": return imageList1.Images["doc.png"];
                                    case ".png": return imageList1.Images["png.png"];
                                    case ".jpg": return imageList1.Images["jpg.png"];
                                    case ".pdf": return imageList1.Images["pdf.png"];
                                    case ".xls": return imageList1.Images["excel.png"];
                                    case ".xlsx": return imageList1.Images["excel.png"];
                                    default:
                                        {
                                            return imageList1.Images["NotImportFile.png"];
                                        }

                                }
                            }
                            else
                            {
                                return imageList1.Images["NotImportFile.png"];
                            }
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }

                    }

                };
                //设置提示信息
                olvColName.AspectGetter = delegate (object x)
                {
                    // Items of any other type show no text.
                    BidFileIndexItem file = x as BidFileIndexItem;
                    if (file != null)
                    {
                        return file.Name;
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
        /// 默认初始化文件列表文件和选中控键
        /// </summary>
        private void InitTreeViewListShowState()
        {

            // Bound objects are cleared first so that rebinding replaces the old rows.
            if (this.tlv_Navigation.Objects.IsHasData())
            {
                ((ObjectListViewEx.ObjectListView)tlv_Navigation).ClearObjects();
            }

            ((ObjectListViewEx.ObjectListView)this.tlv_Navigation).SetObjects(bidFileListWithOperNode);
            //加载树及选项：默认展开树
            this.tlv_Navigation.ExpandAll();
            ((ObjectListViewEx.ObjectListView)this.tlv_Navigation).SelectedIndex = GetDefaultSelectedIndex();

        }

        /// <summary>
        /// 计算获取初始化默认下要选中的项
        /// </summary>
        /// <returns></returns>
        private int GetDefaultSelectedIndex()
        {
            // The result is -1 for an empty tree (no selection), 1 when the first top-level item
            // has children (its first child, after ExpandAll), and 0 otherwise; for example a
            // first folder with three files gives 1.
            if (bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
            {
                //第一个节点有子节点时选中其第一个子节点
                if (bidFileListWithOperNode[0].BidFileIndexItemList != null && bidFileListWithOperNode[0].BidFileIndexItemList.Count > 0)
                {


                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 初始化PDF预览控件
        /// </summary>
        private void InitCtrlData()
        {
            // An existing preview control is reused, so a repeat call does not create a second
            // one.
            if(pdfSignEditor == null)
            {
                pdfSignEditor = new WELRITEC.PDFSignatureLibrary.CtrlPDFPreview();
            }
            this.pdfSignEditor.Dock = DockStyle.Fill;
            // The panel is cleared before adding, so the preview is its only child.
            this.pnl_Edit.Controls.Clear();
            this.pnl_Edit.Controls.Add(pdfSignEditor);           
        }

    }
}
