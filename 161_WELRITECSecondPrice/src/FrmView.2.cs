/*
 * Shows a read-only view of one bid-price offer. On load, a PDF preview control is placed in the
 * right panel. The saved index tree is read from an XML file in the project's EBP folder and
 * copied into the list bound to the left tree view. Tree and column delegates are then set, and a
 * default row is selected. Selecting a row whose chapter type is BidPrice or BidPriceAttachment
 * closes the shown PDF and opens that item's file from the EBP folder. All paths derive from
 * biddingDic, which only the two-argument constructor sets.
 */
using Comm.Library.Log;
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.SecondPrice.Properties;
using WELRITEC.SecondPriceModels;
using ObjectListViewEx;
using SkinForm.FormUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.SecondPrice
{
    public partial class FrmView : FrmSkin
    {

        #region 变量
        private string biddingDic;
        /// <summary>
        /// Folder that holds the index XML and the offer files, e.g. biddingDic "D:\P1" gives
        /// "D:\P1\EBP".
        /// </summary>
        private string bidPath
        {
            get { return Path.Combine(biddingDic, "EBP"); }
        }
        private string TreeXmlPath
        {
            get { return Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }
        /// <summary>
        /// List bound to the tree; it holds copies of the items in bidFileSaveList and is rebuilt
        /// on every CreateBidFileIndexTreeFile call.
        /// </summary>
        private List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();
        /// <summary>
        /// Items exactly as deserialized from TreeXmlPath; empty when that file does not exist.
        /// </summary>
        private List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();
        /// <summary>
        /// Last item handled by SelectedIndexChanged; used to skip reloading the same item and to
        /// restore the selection after a click on blank space.
        /// </summary>
        private BidFileIndexItem selectBidFileItem;
        /// <summary>
        /// Created once in InitCtrlData and hosted in pnl_Edit; SelectedIndexChanged loads PDFs
        /// into it.
        /// </summary>
        private CtrlPDFPreview pdfSignEditor;
        public int offerTimes = 0;
        private SecondPriceInfoForBidder secondPriceInfoForBidder = null;
        #endregion 变量
        #region 构造函数
        public FrmView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// biddingDic:项目在本地的路径
        /// </summary>
        /// <param name="biddingDic"></param>
        public FrmView(string biddingDic, SecondPriceInfoForBidder secondPriceInfo)
        {
            InitializeComponent();
            this.biddingDic = biddingDic;
            this.secondPriceInfoForBidder = secondPriceInfo;
            // secondPriceInfo is dereferenced here, so a null argument throws during construction.
            labTitle.Text = secondPriceInfoForBidder.OfferTitle;
        }
        #endregion
        #region 事件处理
        private void FrmSignatures_Load(object sender, EventArgs e)
        {
            LoadData();
            this.WindowState = FormWindowState.Maximized;   // 默认最大化
        }
        /// <summary>
        /// 单击项触发:单击项时选中行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on blank space can clear the selection; restoring selectBidFileItem keeps
            // the tree in step with the PDF still shown. This reselection raises
            // SelectedIndexChanged, which returns early because the object equals
            // selectBidFileItem.
            if (e.Item == null)
            {
                if (tlv_Navigation.SelectedObject == null)
                {
                    if (selectBidFileItem != null)
                    {
                        tlv_Navigation.SelectedObject = selectBidFileItem;
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 选中项被改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tlv_Navigation.SelectedObject == null)        // 用户在空白处的点击
            {
                return;
            }
            // Reference comparison, so reselecting the same item never reloads its PDF.
            if (tlv_Navigation.SelectedObject == selectBidFileItem)   // 正常平级选择
            {
                return;
            }
            // 加载章节数据
            selectBidFileItem = (BidFileIndexItem)tlv_Navigation.SelectedObject;
            if (selectBidFileItem != null)
            {
                // Only these two chapter types load a PDF; selecting any other item leaves the
                // previous PDF on screen.
                if (selectBidFileItem.ChapterType == "BidPrice" || selectBidFileItem.ChapterType == "BidPriceAttachment")
                {
                    // The open file is closed before the next one is loaded, so the preview holds
                    // one file at a time; the path is the EBP folder plus FileNameWithExt.
                    pdfSignEditor?.ClosePDFFile();
                    pdfSignEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                }
            }
        }
        /// <summary>
        /// 头部展示提示事件:鼠标放在头部，显示文本
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                // The header tooltip shows the full header text.
                e.Text = e.SubItem.Text;
            }
        }
        /// <summary>
        /// 激活项:双击项触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            var item = tlv_Navigation.SelectedObject;
            if (item != null)
            {
                // Double-clicking (activating) a row opens or collapses it; ToggleExpansion is
                // called only when a row is selected.
                tlv_Navigation.ToggleExpansion(item);
            }
        }
        /// <summary>
        /// 鼠标悬停在单元格处触发(包含项,子项)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            // Only columns 0 and 2 show the hand cursor.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)   // colname
            {
                tlv_Navigation.Cursor = Cursors.Hand;
            }
            else
            {
                tlv_Navigation.Cursor = Cursors.Default;
            }
        }
        private void tlv_Navigation_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null && e.ColumnIndex == 0)        // 列编号为0的列，才是名称列
            {
                e.Text = e.SubItem.Text;
            }
        }
        #endregion
        #region 自定义方法
        /// <summary>
        /// 加载相关数据
        /// </summary>
        private void LoadData()
        {
            // Order matters: InitCtrlData must create pdfSignEditor before
            // InitTreeViewListShowState sets SelectedIndex, because that raises
            // SelectedIndexChanged. The delegates are set before SetObjects so the first drawing
            // uses them. SetupBidTree and SetupBidColumn catch and log their own errors, so only
            // failures in the other steps reach this handler, which shows a message and closes the
            // form.
            try
            {
                // 初始化控件
                InitCtrlData();
                // 创建树形的XML文件
                CreateBidFileIndexTreeFile();
                // 设置树
                SetupBidTree();
                // 设置列信息
                SetupBidColumn();
                // 初始化树及列表的展示状态
                InitTreeViewListShowState();
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("查看报价窗体初始化失败，请稍后重试。");
                LogHelper.WriteLog("初始化查看窗体异常：", ex);
                this.Close();
            }
        }
        /// <summary>
        /// 生成树形文件
        /// </summary>
        private void CreateBidFileIndexTreeFile()
        {
            // The renderer is assigned here, not in the designer.
            tlv_Navigation.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;      // 不显示连接线
            // Both lists are replaced rather than cleared, so a repeated load never appends to old
            // data.
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();
            // When the XML file is missing, both lists stay empty and GetDefaultSelectedIndex
            // returns -1.
            if (File.Exists(TreeXmlPath))
            {
                // The root element of the XML file is expected to be "bidFileItemList".
                bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(TreeXmlPath, "bidFileItemList");
            }
            foreach (var item in bidFileSaveList)   // 实现深拷贝
            {
                // Each top-level item is copied, then the original child instances are added to
                // the copy's list by reference, so the tree's children are the same objects as in
                // bidFileSaveList.
                BidFileIndexItem newItem = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                foreach (var childItem in item.BidFileIndexItemList)
                {
                    newItem.BidFileIndexItemList.Add(childItem);
                }
                bidFileListWithOperNode.Add(newItem);
            }
        }
        /// <summary>
        /// 设置树
        /// </summary>
        private void SetupBidTree()
        {

            try
            {
                //CanExpand:是否可展开
                # region 树的子节点的判断委托
                tlv_Navigation.CanExpandGetter = delegate (object x)
                {
                    BidFileIndexItem bill = x as BidFileIndexItem;
                    if (bill != null)
                    {
                        // An item is expandable only when it has at least one child.
                        return (bill.BidFileIndexItemList.Count == 0 ? false : true);
                    }
                    return false;
                };
                #endregion
                //ChildGetter:获取子列表，即顶层节点
                #region 树的子节点获取委托
                tlv_Navigation.ChildrenGetter = delegate (object x)
                {
                    BidFileIndexItem bill = x as BidFileIndexItem;
                    if (bill != null)
                    {
                        // Children are returned only for items with an empty PId; items with a PId
                        // get an empty list, so the tree shows at most two levels.
                        if (string.IsNullOrEmpty(bill.PId))        // 获取经营性标书文件
                        {
                            return bill.BidFileIndexItemList;
                        }
                    }
                    return new ArrayList();
                };
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("文件列表设置树失败", ex);
            }
        }
        /// <summary>
        /// 设置列
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                FlagRendererEx flag = new FlagRendererEx();
                //图片
                #region 列的图片获取委托
                SysImageListHelper imgHelper = new SysImageListHelper(tlv_Navigation);
                // Returns -1 for non-items, otherwise an Image from imageList1 chosen by the rules
                // below.
                olvColName.ImageGetter = delegate (object x)
                {
                    BidFileIndexItem bill = x as BidFileIndexItem;
                    if (bill == null)   // 强制转换为object后，bill为null
                    {
                        return -1;
                    }
                    // A price entry shows price.png once filled and NotImportFile.png before that,
                    // whatever its file extension.
                    if (bill.ChapterType != null && bill.ChapterType == "BidPrice" && bill.Type == "BidPrice")
                    {
                        if (bill.IsFillSuccess)
                        {
                            return imageList1.Images["price.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    // 1、判断叶子节点
                    if (bill.IsRootNode)     // 顶层节点
                    {
                        // A root shows File.png when any child has content. Because && binds
                        // tighter than ||, FileSize > 0 is enough on its own. Otherwise the child
                        // needs a FileName, a FileId and an existing file named FileId plus
                        // FileName's extension, e.g. FileId "a1" with "报价.pdf" checks EBP\a1.pdf.
                        foreach (var childItem in bill.BidFileIndexItemList)
                        {
                            if (childItem.FileSize > 0 || string.IsNullOrEmpty((string)childItem.FileName) == false
                                && string.IsNullOrEmpty(childItem.FileId) == false
                                && File.Exists(Path.Combine(bidPath, childItem.FileId + Path.GetExtension((string)childItem.FileName))))
                            {
                                return imageList1.Images["File.png"];
                            }
                        }
                        return imageList1.Images["TreeCategory.png"];
                    }
                    string fileNameWithExt = bill.FileNameWithExt;      // 文件名后缀
                    if (!string.IsNullOrEmpty(fileNameWithExt))
                    {
                        if (bill.IsFillSuccess)
                        {
                            string fileName = Path.Combine(bidPath, bill.FileNameWithExt);
                            // The extension is lowercased so ".PDF" matches ".pdf"; extensions not
                            // listed, e.g. ".docx", fall to NotImportFile.png.
                            string ex = Path.GetExtension(fileName).ToLower();
                            switch (ex)
                            {
                                case ".doc":
                                    return imageList1.Images["doc.png"];
                                case ".png":
                                    return imageList1.Images["png.png"];
                                case ".jpg":
                                    return imageList1.Images["jpg.png"];
                                case ".pdf":
                                    return imageList1.Images["pdf.png"];
                                case ".xls":
                                    return imageList1.Images["excel.png"];
                                case ".xlsx":
                                    return imageList1.Images["excel.png"];
                                default:
                                    return imageList1.Images["NotImportFile.png"];
                            };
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
                };
                #endregion
                //文本
                #region 列的文本获取委托
                olvColName.AspectGetter = delegate (object x)
                {
                    // The name column shows Name, and nothing for non-items.
                    BidFileIndexItem bill = x as BidFileIndexItem;
                    if (bill != null)
                    {
                        return bill.Name;
                    }
                    return null;
                };
                #endregion
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置文件列表列失败", ex);
            }
        }
        /// <summary>
        /// 初始化树及列表的展示状态
        /// </summary>
        private void InitTreeViewListShowState()
        {
            // Existing rows are cleared before binding so a reload does not stack old objects.
            if (tlv_Navigation.Objects.IsHasData())
            {
                tlv_Navigation.ClearObjects();
            }
            tlv_Navigation.SetObjects(bidFileListWithOperNode);
            // Expanding first makes row indexes count children, which GetDefaultSelectedIndex
            // relies on.
            tlv_Navigation.ExpandAll();             // 默认展开
            // Setting the index raises SelectedIndexChanged, so the default row's PDF loads
            // immediately when its chapter type qualifies.
            tlv_Navigation.SelectedIndex = GetDefaultSelectedIndex();
        }

        /// <summary>
        /// 获取默认选中项的下标 不为0
        /// </summary>
        /// <returns></returns>
        private int GetDefaultSelectedIndex()
        {
            // With the tree expanded, row 0 is the first root and row 1 its first child. The
            // result is 1 when that root has children, 0 when it has none, and -1 (no selection)
            // when the list is empty.
            if (bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
            {
                // 如果直接设置为0号下标，则Selectedobject则为ArrayList
                if (bidFileListWithOperNode[0].BidFileIndexItemList != null && bidFileListWithOperNode[0].BidFileIndexItemList.Count > 0)
                {
                    return 1;
                }
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// 初始化控件数据
        /// </summary>
        private void InitCtrlData()
        {
            // The preview control is reused across loads; pnl_Edit is emptied first so it holds
            // only this control.
            if (pdfSignEditor == null)
            {
                pdfSignEditor = new CtrlPDFPreview();
            }
            pdfSignEditor.Dock = DockStyle.Fill;
            pnl_Edit.Controls.Clear();
            pnl_Edit.Controls.Add(pdfSignEditor);
        }
        #endregion
    }

}
