/*
 * Hosts editing of one round of a multi-round price bid: a tree on the left lists the round's
 * files, and the right panel shows either a price-table plugin form loaded by reflection or a PDF
 * preview of an attachment. The tree is read from and written back to an index XML under the EBP
 * folder. bidFileSaveList is the persisted copy. bidFileListWithOperNode is the displayed copy,
 * built from it so that each root is copied while its child objects are the same instances.
 * InitData must run before the form loads, because Load uses biddingDic and
 * secondPriceInfoForBidder to find the price item, build the tree and set up the columns. Step
 * navigation then calls LeaveCurrentStep or CloseCurrentStep, which save the plugin's pending
 * changes and, when leaving, validate the price values.
 */
using Comm.Controls.VCL;
using WELRITEC.SecondPrice;
using WELRITEC.Membership;
using WELRITEC.SecondPrice.Common;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;
using WELRITEC.SecondPriceModels;
using WELRITEC.SecondPrice.SetpNavi;
using static WELRITEC.SecondPrice.SetpNavi.SetpNaviPluginHelper;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Base.HtmlToPdf;
using Html2Pdf;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library.Security;
using WELRITEC.BaseModel.BidFile;
using System.Security.Cryptography;
using WELRITEC.BaseLibrary;
using WELRITEC.EditorPlugins;
using WELRITEC.PDFSignatureLibrary;
using ObjectListViewEx;
using Comm.Library.AsposeHelper.View;
using Comm.Library.AsposeHelper;
using WELRITEC.SecondPrice.Controls;
using WELRITEC.FrmMessageBox;
using System.Diagnostics;

namespace WELRITEC.SecondPrice
{
    /// <summary>
    /// 编辑二次报价
    /// </summary>
    public class FrmEditV2 : Form, ISetpNaviPluginInterfaceBase
    {
        /// <summary>
        /// Base directory of this round, set only by InitData. Every derived path below combines
        /// onto it, so those properties fail with an argument exception until InitData has stored a
        /// value.
        /// </summary>
        private string biddingDic;
        /// <summary>
        /// 多轮报价-当前轮
        /// </summary>
        private SecondPriceInfoForBidder secondPriceInfoForBidder = null;
        /// <summary>
        /// 多轮报价-报价项
        /// </summary>
        private BidPriceTableItemInfo bidPriceTableItemInfo = null;


        /// <summary>
        /// 报价文件路径
        /// </summary>
        private string biddingPath
        {
            // Passed to the price plugin under the "BidPath" key in GetPriceDic; the form itself
            // reads and writes its files under bidPath instead.
            get { return System.IO.Path.Combine(biddingDic, "Bidding"); }
        }

        /// <summary>
        /// 投标文件路径
        /// </summary>
        private string bidPath
        {
            // Holds the tree index XML, the price XML, the generated price PDF and every imported
            // attachment, each stored under its FileId rather than its display name.
            get { return System.IO.Path.Combine(biddingDic, "EBP"); }
        }

        /// <summary>
        /// 文件索引地址
        /// </summary>
        private string TreeXmlPath
        {
            // Read and rewritten by CreateBidFileIndexTreeFile and
            // SaveBidComposeFileIndexItemList; its existence decides whether a default tree is
            // created.
            get { return System.IO.Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }
        /// <summary>
        /// 投标文件构成列表控件数据
        /// </summary>
        private List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();

        /// <summary>
        /// 投标文件构成项保存数据
        /// </summary>
        private List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();

        /// <summary>
        /// 选中节点
        /// </summary>
        private BidFileIndexItem selectBidFileItem;

        /// <summary>
        /// 报价文件节点
        /// </summary>
        private BidFileIndexItem priceFileItem;

        /// <summary>
        /// 打开文件参数
        /// </summary>
        private readonly OpenFileDialog dg;
        /// <summary>
        /// Created on the first selection of a non-price row and reused afterwards; its open file
        /// is closed before another is loaded, before a Word conversion and when leaving or closing
        /// the step.
        /// </summary>
        private CtrlPDFPreview pdfEditor;

        public int offerTimes;
        /// <summary>
        /// 是否谁扫谁签
        /// </summary>
        private bool isWhoScanWhoSign = SettingConfig.SystemConfigManager().GetIsWhoScanWhoSign();
        /// <summary>
        /// When true, FrmEdit_FormClosing cancels every close request.
        /// </summary>
        private bool isUpload = false;
        /// <summary>
        /// 选择附件文件类型
        /// </summary>
        private string fileType;
        /// <summary>
        /// 导入附件名称
        /// </summary>
        private string importFileName;

        /// <summary>
        /// 导入附件Id
        /// </summary>
        private string fileId;
        /// <summary>
        /// Callback handed to the price plugin's InitData; it points at TransferMessage, which
        /// clears the selected item's signature flag when the plugin reports "success".
        /// </summary>
        public TransferMessageHandle transferMessage;

        /// <summary>
        /// Only builds the controls; data is loaded in FrmEdit_Load after InitData has supplied the
        /// directory and round information.
        /// </summary>
        public FrmEditV2()
        {
            InitializeComponent();
            // Assigned again in InitData, so the delegate is in place whichever of the two runs
            // last.
            transferMessage = TransferMessage;
        }

        /// <summary>
        /// Load order matters: the price item is looked up first, and the form closes when none
        /// matches the current pack, since the column setup and the auto-reference check read
        /// bidPriceTableItemInfo.PriceTableType.
        /// </summary>
        private void FrmEdit_Load(object sender, EventArgs e)
        {
            if (!InitializePriceInfo())
            {
                LogHelper.WriteLog("未找到报价项，退出编辑窗口");
                FrmMessage.ShowModal("未找到报价项，请联系客服人员！");
                this.Close();
                return;
            }

            // Builds the tree, configures columns and selects a default row; exceptions inside are
            // logged, so the form still opens with whatever was loaded.
            LoadData();

            this.WindowState = FormWindowState.Maximized;
        }

        #region 节点选择
        #region 树节点相关事件

        /// <summary>
        /// 点击折叠树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {
            // A click that hits no row restores the last remembered selection so SelectedObject is
            // never left empty; with no remembered item the click is ignored.
            if (e.Item == null)
            {
                if (tlv_Navigation.SelectedObject == null)
                {
                    if (selectBidFileItem != null)
                        tlv_Navigation.SelectedObject = selectBidFileItem;
                    else
                        return;
                }
            }
            var clickNode = tlv_Navigation.SelectedObject as BidFileIndexItem;
            // An operation cell with empty text carries no icon, so clicking it does nothing.
            // IsOtherFile marks rows added through ImportFile, which show the delete icon.
            if (e.ColumnIndex == olvColImportOrDel.Index)
            {
                if (string.IsNullOrEmpty(e.Item.SubItems[e.ColumnIndex].Text))
                {
                    return;
                }
                if (clickNode.IsOtherFile)
                {
                    DelFile(clickNode);
                }
                else OpenFileSelectForm(clickNode);

            }

        }

        /// <summary>
        /// 选中节点发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swaps the right panel to match the newly selected row. Re-selecting the current item
            // returns early so the hosted editor isn't rebuilt.
            if (tlv_Navigation.SelectedObject != null)
            {
                if (tlv_Navigation.SelectedObject == selectBidFileItem)
                    return;

                selectBidFileItem = (BidFileIndexItem)tlv_Navigation.SelectedObject;
                //如果是报价文件，加载报价窗口
                if (selectBidFileItem.ChapterType.Equals("BidPrice"))
                {
                    priceFileItem = selectBidFileItem;
                    Form frm = null;

                    // The plugin is created once per price item and cached on its Editor property,
                    // so switching to an attachment and back keeps unsaved edits in the same
                    // instance.
                    if (priceFileItem.Editor == null)
                    {
                        // Loads the price assembly from SecondPriceHelper.PriceDllPath and creates
                        // the form type by its full name; if creation fails or the object doesn't
                        // implement IPluginInterfaceBase, Editor stays null.
                        Assembly asm = Assembly.LoadFrom(SecondPriceHelper.PriceDllPath);//用反射加载报价dll
                        object obj = asm.CreateInstance("WELRITEC.BidPrice.FrmPrice");//通过反射创建报价窗体实例
                        if (obj != null)
                        {
                            IPluginInterfaceBase iE = obj as IPluginInterfaceBase;
                            if (iE != null)
                            {
                                priceFileItem.Editor = iE;
                                // The plugin receives the EBP folder, the node, the parameter
                                // dictionary from GetPriceDic, the transfer callback and the
                                // node's FileId. A failed init only sets this form's DialogResult
                                // to Cancel; the plugin is still attached and shown.
                                if (!iE.InitData(bidPath, priceFileItem, GetPriceDic(), transferMessage, priceFileItem.FileId))
                                {
                                    this.DialogResult = DialogResult.Cancel;
                                }
                                // Subscribed only when the plugin is first created, so RessiveMsg
                                // is never attached twice to the same instance.
                                iE.ReceiveMessage += RessiveMsg;
                            }
                        }
                    }
                    frm = priceFileItem.Editor as Form;
                    pnl_Edit.Controls.Clear();
                    // A Form must stop being top-level before it can be added to another control's
                    // Controls collection; WinForms throws otherwise. Docking it to fill makes it
                    // behave like a child panel.
                    frm.TopLevel = false;
                    frm.TopMost = false;
                    frm.Visible = true;
                    frm.Dock = DockStyle.Fill;
                    pnl_Edit.Controls.Add(frm);

                }
                else
                {
                    if (pdfEditor == null)
                    {
                        pdfEditor = new CtrlPDFPreview();
                    }
                    // Closing the current document first releases the previously shown PDF before
                    // another path is loaded into the same viewer.
                    pdfEditor?.ClosePDFFile();
                    pdfEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                    pdfEditor.Dock = DockStyle.Fill;
                    pnl_Edit.Controls.Clear();
                    pnl_Edit.Controls.Add(pdfEditor);
                }

            }
        }

        /// <summary>
        /// 选择节点之前事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="OlvHit"></param>
        /// <returns></returns>
        private bool tlv_Navigation_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            // Uses the row under the mouse as the target. A blank area or a root node is never
            // selectable, so roots act only as group headers.
            var clickNode = tlv_Navigation.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (clickNode == null || clickNode.IsRootNode)
            {
                return false;
            }

            #region 如果是报价项，判断报价数据是否改变，如果改变，进行保存

            // When the row carried by sender is the price file and the plugin reports changed data
            // or its PDF is missing under bidPath, the data is saved, the user is told to sign
            // again, and the move is refused so they stay on the price table.
            OLVListItem olv = (sender as OLVListItem);
            BidFileIndexItem it = olv?.RowObject as BidFileIndexItem;
            if (it != null && it.IsBidPriceFile)
            {
                #region 报价文件是否需要生成
                // Relies on the price row having been shown once already, since that is when
                // priceFileItem and its Editor are assigned.
                IPluginInterfaceBase priceFilePlugin = priceFileItem.Editor as IPluginInterfaceBase;
                if (priceFilePlugin.IsChangeData() || !File.Exists(Path.Combine(bidPath, priceFileItem.FileNameWithExt)))
                {
                    FrmMessage.ShowModal("【" + secondPriceInfoForBidder.OfferTitle + "】数据发生变化或还未生成，数据保存完成后，请您重新签章。");
                    priceFilePlugin.SaveData();
                    tlv_Navigation.RefreshObject(priceFileItem);
                    return false;
                }
                #endregion
            }
            #endregion
            return true;
        }

        /// <summary>
        /// 引用上一次报价
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PreReference_Click(object sender, EventArgs e)
        {
            FrmPreBidPriceFile frm = new FrmPreBidPriceFile(this.secondPriceInfoForBidder, this.bidPriceTableItemInfo,this.biddingDic);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On OK the loader clears the edit panel, closes any open PDF and rebuilds the
                // tree with isRefrence set, which renames the price node, clears its signature and
                // deletes its generated PDF; the tree is then re-shown on the UI thread.
                FrmLoading.GetInstance().ShowLoading("正在加载上一次报价数据...", this, () =>
                {
                    this.pnl_Edit.Controls.Clear();
                    if (pdfEditor != null)
                    {
                        pdfEditor.ClosePDFFile();
                    }
                    CreateBidFileIndexTreeFile(true);
                    BaseCommonHelper.ControlInvoke(this, InitTreeViewListShowState);
                }, true);

                // Removes the stored price XML so CheckPriceData can't validate the old values
                // before the new ones are saved.
                DelBidPriceFile();
            }

            // Runs whether or not the dialog was confirmed, so LoadData won't open the reference
            // dialog automatically again for this folder.
            SecondPriceController.GetInstance.SetAutoRefPrePriceState(bidPath);

        }
        #endregion
        #endregion

        #region 用于防修改
        /// <summary>
        /// FormClosing时，如果正在上传，则禁止窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isUpload)
            {
                e.Cancel = true;
                return;
            }
        }


        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }
        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            var item = tlv_Navigation.SelectedObject;
            if (item != null)
                tlv_Navigation.ToggleExpansion(item);
        }
        #endregion
        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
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
            if (e.SubItem != null && e.ColumnIndex == 0)
            {
                e.Text = e.SubItem.Text;
            }
        }
        #region 初始化和加载
        /// <summary>
        /// Order matters: the tree data must exist before the getters and columns that read it, and
        /// the tree must be shown before InitCtrlData and the optional reference dialog.
        /// </summary>
        private void LoadData()
        {
            try
            {
                #region 文件构成
                CreateBidFileIndexTreeFile(false);
                SetupBidTree();
                SetupBidColumn();
                InitTreeViewListShowState();
                #endregion
                #region 初始化控件数据

                InitCtrlData();

                //是否加载上一次报价
                if (Consts.Instance.GetIsLoadPrePrice())
                {
                    if (!SecondPriceController.GetInstance.GetAutoRefPrePriceState(bidPath) && !bidPriceTableItemInfo.PriceTableType.Equals("01"))
                    {
                        btn_PreReference_Click(null, null);
                    }
                }

                #endregion
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("初始化报价窗体异常：", exc);
            }
        }

        /// <summary>
        /// 创建文件制作构成控件数据
        /// </summary>
        /// <param name="isRefrence">是否为引用上一轮报价</param>
        private void CreateBidFileIndexTreeFile(bool isRefrence)
        {
            #region 配置文件构成Tree
            this.tlv_Navigation.TreeColumnRenderer = this.treeRenderer1;
            this.treeRenderer1.IsShowLines = false;
            //构成文件目录索引
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();
            // First run for this folder: one root "多轮报价" holding a single price child with a new
            // GUID FileId. For OfferTimes 3 the child is named "第3轮报价" followed by the
            // organisation name, and its file name is the same with ".pdf".
            if (!File.Exists(TreeXmlPath))
            {
                bidFileSaveList.Add(new BidFileIndexItem()
                {
                    Name = "多轮报价",
                    Type = "BidPrice",
                    ChapterType = "TenderLetter",
                    IsRootNode = true,
                    BidFileIndexItemList = new List<BidFileIndexItem>() {

                            new BidFileIndexItem()
                            {
                                Name = $"第{secondPriceInfoForBidder.OfferTimes}轮报价{Consts.Instance.OrgName}",
                                Type = "BidPrice",
                                ChapterType = "BidPrice",
                                IsHaveSignature = "false",
                                IsHaveWaterMark="false",
                                FileId = Guid.NewGuid().ToString("N"),
                                FileName = $"第{secondPriceInfoForBidder.OfferTimes}轮报价{Consts.Instance.OrgName}.pdf"
                            }
                        }

                });
                XmlSerializerHelper.SerializerToFile(bidFileSaveList, "bidFileItemList", TreeXmlPath);
            }
            else
            {
                // The XML element name "bidFileItemList" must match the one used by
                // SerializerToFile, or the read returns no data.
                bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(TreeXmlPath, "bidFileItemList");

                if (isRefrence)
                {
                    // Reference mode touches only the first root's child whose Type and
                    // ChapterType are both "BidPrice": it takes the round's OfferTitle, loses its
                    // signature, and its old PDF is deleted so it has to be regenerated.
                    BidFileIndexItem bidPriceFile = bidFileSaveList[0].BidFileIndexItemList.Find(c => c.Type.Equals("BidPrice") &&
                     c.ChapterType.Equals("BidPrice"));
                    if (bidPriceFile != null)
                    {
                        bidPriceFile.Name = secondPriceInfoForBidder.OfferTitle;
                        bidPriceFile.IsHaveSignature = "false";
                        if (File.Exists(Path.Combine(bidPath, bidPriceFile.FileNameWithExt)))
                        {
                            File.Delete(Path.Combine(bidPath, bidPriceFile.FileNameWithExt));
                        }
                    }

                }
            }

            // The display list gets a reflected copy of each root with the saved root's child
            // objects added to it. Changes made to a child through the tree therefore also land in
            // bidFileSaveList, while flags set on a root stay on the copy.
            foreach (BidFileIndexItem bRoot in bidFileSaveList)
            {
                var bTemp = BidFileIndexItem.DeepCopyByReflect(bRoot);
                foreach (BidFileIndexItem b in bRoot.BidFileIndexItemList)
                {
                    bTemp.BidFileIndexItemList.Add(b);
                }
                this.bidFileListWithOperNode.Add(bTemp);
            }

            // Persists the tree, including any reference-mode renames; exceptions propagate to the
            // caller.
            SaveBidComposeFileIndexItemList();
            #endregion
        }

        /// <summary>
        /// 配置树
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                //配置树类型
                this.tlv_Navigation.CanExpandGetter = x =>
                {
                    var cNode = x as BidFileIndexItem;
                    if (cNode != null)
                        return (cNode.BidFileIndexItemList.Count == 0 ? false : true);
                    else
                        return false;
                };
                // Only nodes with an empty PId return their children; every other node returns an
                // empty list, so the tree never shows more than two levels.
                this.tlv_Navigation.ChildrenGetter = x =>
                {
                    var cNode = x as BidFileIndexItem;
                    if (cNode != null)
                    {
                        // 判断是否为顶级节点
                        if (string.IsNullOrEmpty(cNode.PId))
                        {
                            return cNode.BidFileIndexItemList;
                        }
                    }

                    return new System.Collections.ArrayList();
                };
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("文件列表设置树失败", exc);
            }
        }

        /// <summary>
        /// 配置列
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                #region 删除之类列
                // Maps each operation value from the operation column's aspect to an icon and
                // caption; a value with no mapping draws nothing.
                FlagRendererEx flagRenderEx = new FlagRendererEx();
                flagRenderEx.Add(SysImageListHelper.OperTypes.Delete, Properties.Resources.bidFileDelete, SecondPriceHelper.deleteStr, Color.Black);
                flagRenderEx.Add(SysImageListHelper.OperTypes.Add, Properties.Resources.Add, SecondPriceHelper.ImportResponseStr, Color.Black);
                flagRenderEx.Add(SysImageListHelper.OperTypes.Import, Properties.Resources.Import, SecondPriceHelper.ImportStr, Color.Black);
                olvColImportOrDel.Renderer = flagRenderEx;
                #endregion
                #region 设置跟节点和文件节点渲染图片
                SysImageListHelper sysImageListHelper = new SysImageListHelper(tlv_Navigation);
                // Chooses each row's icon by key from imageList1, so those keys must match the
                // names set in InitializeComponent; -1 means no image.
                olvColName.ImageGetter = (x) =>
                {
                    BidFileIndexItem pbt = x as BidFileIndexItem;
                    if (pbt == null)
                    {
                        return -1;
                    }

                    #region 报价文件渲染

                    // The price node shows the price icon once its content is filled, otherwise
                    // the not-imported icon.
                    if (pbt.ChapterType != null && pbt.ChapterType == "BidPrice" && pbt.Type == "BidPrice")
                    {
                        if (pbt.IsFillSuccess)
                        {
                            return imageList1.Images["price.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    #endregion
                    #region 根节点渲染
                    else if (pbt.IsRootNode)
                    {
                        // A root shows the file icon as soon as any child has a positive FileSize,
                        // or has a file name, a FileId and an existing file named FileId plus the
                        // file name's extension under bidPath. Because && binds tighter than ||, a
                        // positive FileSize alone is enough.
                        foreach (BidFileIndexItem pbt1 in pbt.BidFileIndexItemList)
                        {
                            if (pbt1.FileSize > 0 || !string.IsNullOrEmpty(pbt1.FileName) && !string.IsNullOrEmpty(pbt1.FileId) && File.Exists(Path.Combine(bidPath, pbt1.FileId + Path.GetExtension(pbt1.FileName))))
                            {
                                return imageList1.Images["File.png"];
                            }
                        }
                        return imageList1.Images["TreeCategory.png"];
                    }
                    #endregion
                    #region 文件节点渲染
                    else
                    {
                        // File nodes pick an icon from the extension of FileNameWithExt; an
                        // unfilled node, an empty name or any other extension falls back to the
                        // not-imported icon.
                        string StrFileName = pbt.FileNameWithExt;

                        if (!string.IsNullOrEmpty(StrFileName))
                        {
                            if (pbt.IsFillSuccess)
                            {
                                string KeyExt = Path.Combine(bidPath, pbt.FileNameWithExt);
                                switch (Path.GetExtension(KeyExt).ToLower())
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
                    #endregion
                };
                #endregion
                #region 设置文件列Aspect
                // Shows the node's Name in the tree column; non-node rows show nothing.
                olvColName.AspectGetter = x =>
                {
                    BidFileIndexItem pbt = x as BidFileIndexItem;
                    if (pbt != null)
                    {
                        return pbt.Name;
                    }
                    return null;
                };
                #endregion
                #region 添加或导入列Aspect
                // Attachments always get Delete; a non-root node without a FileId, or one flagged
                // IsShowDelPic, gets Import; everything else, roots included, gets null and no
                // operation. Exceptions are logged and also yield null so one bad row can't break
                // painting.
                olvColImportOrDel.AspectGetter = x =>
                {
                    try
                    {
                        BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                        if (bidFileIndexItem == null)
                        {
                            return null;
                        }

                        if (bidFileIndexItem.IsOtherFile)
                            return SysImageListHelper.OperTypes.Delete;

                        if (!bidFileIndexItem.IsRootNode && string.IsNullOrEmpty(bidFileIndexItem.FileId))
                        {
                            return SysImageListHelper.OperTypes.Import;
                        }
                        else if (bidFileIndexItem.IsShowDelPic)
                        {
                            return SysImageListHelper.OperTypes.Import;
                        }
                        else if (bidFileIndexItem.IsRootNode)
                        {
                            return null;
                        }
                        return null;
                    }
                    catch (Exception e)
                    {
                        LogHelper.WriteLog("文件制作树控件设置操作栏图片失败", e);
                        return null;
                    }
                };
                #endregion
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("设置文件列表列失败", exc);
            }
        }

        /// <summary>
        /// 初始化树相关的数据
        /// </summary>
        private void InitTreeViewListShowState()
        {
            //清空节点
            if (BaseCommonHelper.IsHasData(tlv_Navigation.Objects))
            {
                tlv_Navigation.ClearObjects();
            }
            tlv_Navigation.SetObjects(bidFileListWithOperNode);
            tlv_Navigation.ExpandAll();
            // Selecting the default row after ExpandAll makes the first child visible and selected
            // rather than its root.
            tlv_Navigation.SelectedIndex = GetDefaultSelectedIndex();
        }

        /// <summary>
        /// 确定默认展示的列
        /// </summary>
        /// <returns></returns>
        private int GetDefaultSelectedIndex()
        {
            // After full expansion row 0 is the first root and row 1 its first child. Example: one
            // root with the price child gives 1, a root with no children gives 0, and an empty
            // list gives -1.
            if (bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
            {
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
        /// 初始化控件数据
        /// </summary>
        private void InitCtrlData()
        {
            // The second assignment decides the result: the reference button shows only when the
            // price table type isn't "01" and configuration allows referencing the last price.
            this.btn_PreReference.Visible = !bidPriceTableItemInfo.PriceTableType.Equals("01");
            this.btn_PreReference.Visible = !bidPriceTableItemInfo.PriceTableType.Equals("01") && Consts.Instance.GetIsReferenceLastPrice();
        }

        /// <summary>
        /// 找报价项
        /// </summary>
        /// <returns></returns>
        private bool InitializePriceInfo()
        {
            // Reads the price table index under bidPath and keeps the first entry whose PackId
            // equals the round's PackId when the project's IsPack is "01", or the round's
            // TenderNoNumber otherwise.
            var BidPrice = Path.Combine(bidPath, SecondPriceHelper.BidPriceTableIndexXmlName);
            if (File.Exists(BidPrice))
            {
                LogHelper.WriteLog("查找报价项");
                List<BidPriceTableItemInfo> bidPriceTableItemInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(BidPrice, "BidPriceTableInfoList");
                if (bidPriceTableItemInfoList != null && bidPriceTableItemInfoList.Count > 0)
                {
                    foreach (BidPriceTableItemInfo item in bidPriceTableItemInfoList)
                    {
                        if (SecondPriceController.GetInstance.TenderProject.IsPack != null && SecondPriceController.GetInstance.TenderProject.IsPack.Equals("01"))
                        {
                            if (item.PackId == secondPriceInfoForBidder.PackId)
                            {
                                bidPriceTableItemInfo = item;
                                break;
                            }
                        }
                        else
                        {
                            if (item.PackId == secondPriceInfoForBidder.TenderNoNumber)
                            {
                                bidPriceTableItemInfo = item;
                                break;
                            }
                        }
                    }
                }
                // True only when a matching entry was found; an existing but empty or unmatched
                // index returns false, and so does a missing file after the log entry.
                return bidPriceTableItemInfo != null;
            }
            else
            {
                LogHelper.WriteLog("BMSP001");
            }
            return false;
        }

        /// <summary>
        /// 获取报价参数
        /// </summary>
        private Dictionary<string, string> GetPriceDic()
        {

            // Every key is a string the price plugin reads by name, so renaming a key here changes
            // what the plugin receives. PriceTableType falls back to "01" when no table info is
            // known.
            var PriceDic = new Dictionary<string, string>();
            if (bidPriceTableItemInfo == null || bidPriceTableItemInfo.PriceTableType == null)
            {
                PriceDic.Add("PriceTableType", "01");
            }
            else
            {
                PriceDic.Add("PriceTableType", bidPriceTableItemInfo.PriceTableType);
            }
            PriceDic.Add("IsHasBill", false.ToString());
            PriceDic.Add("BidPath", biddingPath);
            PriceDic.Add("PackId", secondPriceInfoForBidder.PackId);
            PriceDic.Add("PackCode", "");
            PriceDic.Add("TenderNo", secondPriceInfoForBidder.TenderNo);
            PriceDic.Add("TenderNoNumber", secondPriceInfoForBidder.TenderNoNumber);

            PriceDic.Add("OrganizationName", Consts.Instance.BidderCompanyName);

            // A round without IsPack is passed to the plugin as "01".
            PriceDic.Add("isPack", secondPriceInfoForBidder.IsPack ?? "01");

            PriceDic.Add("newSecondPrice", "01");

            PriceDic.Add("IsSign", "01");

            PriceDic.Add("PrevBidPrice", secondPriceInfoForBidder.PrevBidPrice);
            PriceDic.Add("IsBigPrevBidPrice", secondPriceInfoForBidder.IsBigPrevBidPrice);
            // The "isShowProportion" key is added only when configuration enables it, so the
            // plugin must treat its absence as off.
            if (Consts.Instance.GetIsShowProportion())
            {
                PriceDic.Add("isShowProportion", "true");
            }
            return PriceDic;
        }
        #endregion
        #region 添加文件
        /// <summary>
        /// 显示文件选择窗体并根据文件类型进行分类添加
        /// </summary>
        private void ShowFileSelectFrm()
        {
            // Finds the root sharing the selected row's Type and opens the picker for it; when no
            // root matches, nothing happens.
            BidFileIndexItem bTemp = bidFileListWithOperNode.Find((x) => { return ((BidFileIndexItem)tlv_Navigation.SelectedObject).Type == x.Type && x.IsRootNode; });
            if (bTemp == null)
                return;
            OpenFileSelectForm(bTemp);
        }
        /// <summary>
        /// Lets the user pick one PDF, rejects duplicates, oversized and read-only files, checks
        /// the file for blank pages and then imports it under bfii.
        /// </summary>
        public void OpenFileSelectForm(BidFileIndexItem bfii)
        {
            fileType = string.Empty;
            importFileName = String.Empty;
            string openFilePath = string.Empty;
            string fileName = string.Empty;
            //这几步是打开文件选择 

            while (true)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = "导入附件";
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

                    openFileDialog.Filter = "支持的文档格式*.pdf;|*.pdf;";
                    openFileDialog.RestoreDirectory = true;
                    openFileDialog.FilterIndex = 1;
                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                        break;
                    var ext = Path.GetExtension(openFileDialog.FileName).ToLower();
                    // The extension must appear somewhere in the filter text; ".pdf" does, while
                    // an extensionless file or ".docx" is rejected and the picker reopens.
                    if (string.IsNullOrEmpty(ext) || !openFileDialog.Filter.ToLower().Contains(ext))
                    {
                        FrmMessage.ShowModal("不支持该格式的文件！");
                        continue;
                    }
                    openFilePath = openFileDialog.FileName;
                    fileName = Path.GetFileName(openFileDialog.FileName);
                    // The id comes from the file contents plus the node name, so picking the same
                    // file again under the same node produces the same id and is caught as a
                    // duplicate just below.
                    fileId = GetFileId(openFileDialog.FileName, bfii.Name.Value);
                    var ext1 = Path.GetExtension(openFilePath).ToLower();

                    try
                    {
                        foreach (var pbt in bfii.BidFileIndexItemList)
                        {
                            if (pbt != null && !string.IsNullOrEmpty(pbt.FileId) && pbt.FileId == fileId)
                            {
                                FrmMessage.ShowModal("已经存在此文件！");
                                return;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("文件制作导入文件判断是否重复失败", ex);
                    }


                    FileInfo fInfo = new FileInfo(openFilePath);
                    try
                    {
                        int limit;
                        // Both size checks stop the import with a message; an exception while
                        // measuring is only logged and the import goes on.
                        if (CheckFileIsExceedLimit(fInfo, out limit))
                        {
                            BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal($"{fInfo.Extension}文件大小不能超过{limit}M！"));
                            break;
                        }
                        if (CheckTotalFilesIsExceedLimit(fInfo, out limit))
                        {
                            BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal($"投标文件总大小不能超过{limit}M！"));
                            break;
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("导入文件时判断文件大小失败", ex);
                    }

                    // A read-only source file stops the import, since it can't be signed
                    // afterwards.
                    if (fInfo.IsReadOnly == true)
                    {
                        FrmMessage.ShowModal("该文件为只读文件，无法签章会影响投标，请您上传可读可写的文件");
                        break;
                    }
                    // fileType and importFileName are handed over through fields: ImportFile and
                    // AddNewFileToTreeview read them rather than taking parameters.
                    fileType = bfii.Type;
                    importFileName = openFileDialog.FileName;

                    //检测文件是否可用
                    var frm = new FrmCheckFileCanUse(importFileName, false, true, true);
                    // The checking form is shown against the parent form; Cancel abandons the
                    // import.
                    if (frm.ShowBlankPageCheckDialog(ParentForm) == DialogResult.Cancel)
                    {
                        break;
                    }
                    ImportFile(dg);
                }
                break;
            }
        }
        //T9-8836扫描文件使用MD5给id赋值
        private string GetFileId(string filePath, string nodeName)
        {
            try
            {
                // FileShare.ReadWrite lets the hash be computed even while another program has the
                // file open for writing.
                using (FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] ComputeHash = md5.ComputeHash(fStream);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < ComputeHash.Length; i++)
                    {
                        sb.Append(ComputeHash[i].ToString("x2"));
                    }
                    return StringCryptography.StringTo32MD5(sb.ToString() + nodeName);
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取文件md5值失败！" + e.Message);
                // If hashing fails the id is a random GUID, so that file can never match an
                // existing entry in the duplicate check.
                return Guid.NewGuid().ToString("N");
            }
        }

        //检查单个文件小于设置文件大小
        private bool CheckFileIsExceedLimit(FileInfo fInfo, out int oFileSizeLimit)
        {
            // Limits are in megabytes. An extension-specific value of -1 falls back to the global
            // limit; for example a limit of 20 allows up to 20 × 1024 × 1024 = 20,971,520 bytes.
            var limit = SettingConfig.SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension);
            if (limit == -1)
                limit = SettingConfig.SystemConfigManager().GetFileSizeLimit();
            oFileSizeLimit = limit;

            return fInfo.Length > (limit * 1024 * 1024);

        }
        //检查所有文件小于设置文件大小
        #region 检查所有文件是否小于设置文件大小

        private bool CheckTotalFilesIsExceedLimit(FileInfo fInfo, out int totalSizeLimit, double fileSize = 0)
        {
            // A configured value of -1 means 1024 MB. The total is the sum of FileSize over the
            // children of every displayed root plus the new file's length.
            var limit = SettingConfig.SystemConfigManager().GetTotalFileSizeLimit();
            if (limit == -1)
            {
                limit = 1024;
            }
            double totalFileSize = 0;
            foreach (var bidFileIndexItem in bidFileListWithOperNode)
            {
                if (bidFileIndexItem.BidFileIndexItemList == null || bidFileIndexItem.BidFileIndexItemList.Count <= 0)
                {
                    continue;
                }
                foreach (var item in bidFileIndexItem.BidFileIndexItemList)
                {
                    totalFileSize += item.FileSize;
                }
            }

            // The optional fileSize lets a caller subtract a file that is being replaced; at zero
            // nothing is subtracted.
            if (fileSize != 0)
            {
                totalFileSize -= fileSize;
            }
            totalFileSize += fInfo.Length;
            totalSizeLimit = limit;

            // The long multiplication keeps the byte limit exact: 1024 MB compares against
            // 1,073,741,824 bytes.
            return (limit * 1024L * 1024L) < totalFileSize;
        }

        #endregion


        /// <summary>
        /// Brings the chosen file into bidPath under fileId: Word documents are converted to PDF,
        /// images are wrapped in a PDF and other files are copied. It then adds the node and saves
        /// the index; any exception is logged and reported.
        /// </summary>
        private void ImportFile(OpenFileDialog dialog)
        {
            try
            {
                string pdfName = string.Empty;
                double fileLength = 0;

                var ext = Path.GetExtension(importFileName);

                // Guarantees a FileId even when none was computed, since every stored file name is
                // built from it.
                if (string.IsNullOrEmpty(fileId))
                {
                    fileId = Guid.NewGuid().ToString("N");
                }

                // A source file whose name without extension is "标书结构" is refused before anything
                // is written.
                if (Path.GetFileNameWithoutExtension(importFileName) == "标书结构")
                {
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.Show("文件名已被系统使用，请修改文件名称后再上传"));
                    return;
                }

                BidFileIndexItem fileIndexItem = null;
                if (ext == ".doc" || ext == ".docx" || ext == ".wps")
                {
                    #region doc转换pdf 增加附件文件
                    // When configured, the original Word file is also kept beside the PDF under
                    // fileId plus "_word".
                    if (SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile().ToLower() == "true")
                    {
                        File.Copy(importFileName, Path.Combine(bidPath, fileId + "_word" + ext));
                        fileIndexItem = new BidFileIndexItem()
                        {
                            Name = Path.GetFileNameWithoutExtension(importFileName),
                            FileId = fileId + "_word",
                            Type = "system",
                            FileName = pdfName
                        };
                    }

                    // The preview is closed on the UI thread before conversion so a PDF held open
                    // by the viewer doesn't block writing.
                    BaseCommonHelper.ControlInvoke(this, pdfEditor.ClosePDFFile);

                    // The converter type comes from configuration as two strings, which are passed
                    // to the factory.
                    string[] htmlPdfType = SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
                    Debug.Assert(htmlPdfType.Length == 2, "获取转换PDF配置类型失败！");
                    LogHelper.WriteLog($"HTMl to pdf reflection class:{htmlPdfType[0]};{htmlPdfType[1]}");
                    IHtmlToPdf htmlToPdf = HtmlToPdfFactory.GetHtmlToPdf(htmlPdfType[0], htmlPdfType[1]);
                    string message = "";
                    string pdfDestPath = Path.Combine(bidPath, fileId + ".pdf");
                    if (htmlToPdf != null)
                    {
                        bool isConverted = false;
                        try
                        {
                            // Conversion writes fileId.pdf into bidPath and reports image warnings
                            // to WaringFunc; any exception ends the import with a message, and the
                            // factory object is disposed either way.
                            isConverted = AsposeHelper.WordToPdf(importFileName, pdfDestPath, WaringFunc, true);
                        }
                        catch (Exception convertEx)
                        {
                            FrmMessage.Show("导入文件失败:" + message);
                            LogHelper.WriteLog("导入文件失败!", convertEx);
                            return;
                        }
                        finally
                        {
                            htmlToPdf.Dispose();
                        }

                        if (!isConverted)
                        {
                            // A failed conversion whose message mentions the file being used by
                            // another process asks the user to close the file; any other failure
                            // shows a generic message.
                            BaseCommonHelper.ControlInvoke(this, () =>
                            {
                                bool isOpen = false;
                                if (!string.IsNullOrEmpty(message))
                                {
                                    if (message.Contains("正由另一进程使用"))
                                    {
                                        isOpen = true;
                                        FrmMessage.ShowModal("文件已打开，请先关闭该文件后再试！");
                                    }
                                }

                                if (!isOpen)
                                {
                                    FrmMessage.Show("导入文件失败:" + message);
                                }
                            });
                            return;
                        }
                    }

                    // The import proceeds only if the converted PDF actually exists at the
                    // destination.
                    if (!File.Exists(pdfDestPath))
                    {
                        BaseCommonHelper.ControlInvoke(this, () =>
                        {
                            FrmMessage.Show("导入文件失败:" + message);
                            LogHelper.WriteLog("导入文件失败:" + message);
                        });
                        return;
                    }

                    // The node shows the Word file's name with ".pdf" and takes its size from the
                    // converted PDF, so the total size check counts the stored file.
                    pdfName = Path.GetFileNameWithoutExtension(importFileName) + ".pdf";
                    FileInfo fileInfo = new FileInfo(pdfDestPath);
                    fileLength = fileInfo.Length;

                    #endregion
                }
                else if (ext == ".jpg" || ext == ".png")
                {
                    #region 图片合成pdf

                    // For images the node's file name is the stored fileId.pdf and its size is the
                    // source image's length.
                    var pdfDestPath = Path.Combine(bidPath, fileId + ".pdf");
                    pdfName = Path.GetFileName(pdfDestPath);

                    FileInfo fileInfo = new FileInfo(importFileName);
                    fileLength = fileInfo.Length;
                    if (!AsposePdfHelper.ImageToPdf(pdfDestPath, importFileName))
                    {
                        BaseCommonHelper.ControlInvoke(this, () =>
                        {
                            FrmMessage.Show("图片转换文件转换失败");
                            LogHelper.WriteLog("图片转换文件转换失败");
                        });
                        return;
                    }
                    #endregion
                }
                else
                {
                    pdfName = Path.GetFileName(importFileName);

                    FileInfo fileInfo = new FileInfo(importFileName);
                    fileLength = fileInfo.Length;
                    #region 复制文件到指定地点
                    // An existing file with the same id is left as it is, so importing identical
                    // content again doesn't overwrite the stored copy.
                    if (ext == ".pdf")
                    {
                        var pdfDestPath = Path.Combine(bidPath, fileId + ".pdf");
                        if (!File.Exists(pdfDestPath))
                            File.Copy(importFileName, pdfDestPath);
                    }
                    else
                    {
                        if (!File.Exists(Path.Combine(bidPath, fileId + Path.GetExtension(importFileName))))
                            File.Copy(importFileName, Path.Combine(bidPath, fileId + Path.GetExtension(importFileName)));
                    }
                    #endregion
                }

                LogHelper.WriteLog("添加新节点");
                // The node is added only after the stored file is in place, then the index XML is
                // rewritten.
                AddNewFileToTreeview(dialog, pdfName, fileLength, fileId);
                SaveBidComposeFileIndexItemList();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("添加节点失败", e);
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal("导入文件失败:" + e.Message);
                });
            }


        }
        #region 保存和读取xml

        /// <summary>
        /// 保存根节点和指定文件
        /// </summary>
        /// <returns></returns>
        private bool SaveBidComposeFileIndexItemList()
        {
            bool succeed;
            try
            {
                XmlSerializerHelper.SerializerToFile(bidFileSaveList, "bidFileItemList", TreeXmlPath);
                succeed = true;
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", exc);
                throw new Exception("保存根节点列表文件失败！", exc);
            }
            return succeed;
        }
        #endregion
        /// <summary>
        /// Aspose.Words.Saving警告处理
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="count"></param>
        private void WaringFunc(string msg, int count)
        {
            //判断此警告是否大于参数
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");

            }
        }


        /// <summary>
        /// 添加节点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labAdd_Click(object sender, EventArgs e)
        {
            ShowFileSelectFrm();
        }




        /// <summary>
        /// 增加文件函数
        /// </summary>
        /// <param name="dialog"></param>
        private void AddNewFileToTreeview(OpenFileDialog dialog, string fileName, double fileSize, string fileId)
        {
            BidFileIndexItem bTemp = new BidFileIndexItem();
            bTemp.IsOtherFile = true;
            bTemp.FileModifyTime = DateTime.Now;
            bTemp.FileSize = fileSize;
            bTemp.Name = Path.GetFileNameWithoutExtension(importFileName);
            bTemp.FileName = fileName;
            bTemp.FileId = fileId;
            bTemp.IsHaveSignature = "false";
            bTemp.IsHaveWaterMark = "false";
            bTemp.IsSelectFillItem = true;
            bTemp.IsFillSuccess = true;
            // The page count is read from the source only for PDFs; every other source counts as
            // one page.
            bTemp.PageCount = Path.GetExtension(importFileName).ToLower().Equals(".pdf") ? AsposePdfHelper.GetPdfPageCount(importFileName) : 1;
            #region 这条特殊情况是用来对附件里面的项目赋值的
            // ChapterType "BidPriceAttachment" is what DelFile's reselection logic uses to
            // recognise attachments; Type is copied from the target root so the node groups under
            // it.
            bTemp.ChapterType = "BidPriceAttachment";
            bTemp.Type = fileType;
            #endregion
            var count = bidFileListWithOperNode.Count;

            // Invoke keeps all tree updates on the UI thread, since imports can run from a loader
            // callback.
            this.Invoke(new Action(() =>
            {
                AddBidFileIndexItemToRootNode(bTemp, bidFileListWithOperNode);

                AddBidFileIndexItemToRootNode(bTemp, bidFileSaveList);

                SetDocGenerateAttr();

                tlv_Navigation.SetObjects(bidFileListWithOperNode);
                tlv_Navigation.ExpandAll();
                tlv_Navigation.SelectedObject = bTemp;
                // After the first attachment the handler is called directly, so the right panel
                // shows the new PDF even when setting SelectedObject didn't refresh it.
                if (IsFristAddNode(bTemp))
                    tlv_Navigation_SelectedIndexChanged(null, null);
            }));
        }

        /// <summary>
        /// 是否为第一次添加节点
        /// </summary>
        /// <param name="bTemp"></param>
        /// <returns></returns>
        public bool IsFristAddNode(BidFileIndexItem bTemp)
        {
            foreach (var bidFileIndexItem in bidFileListWithOperNode)
            {
                if (bidFileIndexItem.Type == "BidPrice")
                {
                    return bidFileIndexItem.BidFileIndexItemList.Count == 2;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds to the first root whose Type is "BidPrice" only; without such a root the item is
        /// silently not added to that list.
        /// </summary>
        private void AddBidFileIndexItemToRootNode(BidFileIndexItem bTemp, List<BidFileIndexItem> targetList)
        {
            foreach (var item in targetList)
            {
                if (item.Type == "BidPrice")
                {
                    item.BidFileIndexItemList.Add(bTemp);
                    break;
                }
            }

        }
        /// <summary>
        /// 添加附件后打开附件需要重新生成pdf文档所需要设置的属性
        /// </summary>
        private void SetDocGenerateAttr()
        {
            try
            {
                // The flags are set on the root in the displayed list, which is a copy of the
                // saved root.
                var bidPriceNode = bidFileListWithOperNode.Find(x => x.Type == "BidPrice" && x.IsRootNode);
                if (bidPriceNode == null)
                {
                    return;
                }
                bidPriceNode.IsHaveSignature = "false";
                bidPriceNode.IsHaveWaterMark = "false";
                bidPriceNode.IsGeneratePDF = false;
                SaveBidComposeFileIndexItemList();
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("设置节点是否需要重新生成PDF失败！", exc);
            }
        }
        #endregion
        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        private void DelFile(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                // The prompt and the deleted file use selectBidFileItem, while list removal uses
                // the clicked node; CellClick passes the selected object, so in practice they are
                // the same item.
                if (FrmMessage.Instance.ShowMessageBox("请确认是否删除[" + (string)selectBidFileItem.Name + "]？", "", FrmMessageType.Confirm, ImageType.Question) == DialogResult.Yes)
                {
                    // 获取要删除窗口数组下表
                    int selectedIndex = this.tlv_Navigation.SelectedIndex;

                    #region 记录之前的xml里key
                    DeleteBidFileIndexItem(bidFileSaveList, bidFileIndexItem);
                    DeleteBidFileIndexItem(bidFileListWithOperNode, bidFileIndexItem);

                    DelLocalFile(selectBidFileItem);
                    SetDocGenerateAttr();

                    var deleteItem = bidFileListWithOperNode.Find(x => x.Type == "BidPrice" && x.IsRootNode);
                    tlv_Navigation.RefreshObject(deleteItem);

                    // When the only remaining child's FileId contains "AddOtherFile", that child's
                    // stored file is deleted as well.
                    if (deleteItem.BidFileIndexItemList != null && deleteItem.BidFileIndexItemList.Count == 1 && deleteItem.BidFileIndexItemList[0].FileId.Contains("AddOtherFile"))
                    {
                        DelLocalFile(deleteItem);
                    }

                    #endregion

                    #region 删除节点后刷新节点
                    try
                    {
                        BidFileIndexItem treeNode = null;

                        // First choice is the row now at the deleted position, if it is a leaf
                        // that isn't a root and isn't an attachment. An attachment sliding into
                        // that position isn't selected here and falls through to the searches
                        // below.
                        OLVListItem olvListItem = this.tlv_Navigation.GetItem(selectedIndex);
                        if (olvListItem != null)
                        {
                            treeNode = olvListItem.RowObject as BidFileIndexItem;
                            if (treeNode != null)
                            {
                                if (treeNode.BidFileIndexItemList == null || treeNode.BidFileIndexItemList.Count == 0)
                                {
                                    //如果是根节点 且下面没节点则换行
                                    bool isRootNode = false;
                                    foreach (BidFileIndexItem rootNode in this.tlv_Navigation.Roots)
                                    {
                                        if (treeNode.Name.Value == rootNode.Name.Value)
                                        {
                                            isRootNode = true;
                                            break;
                                        }

                                    }
                                    if (treeNode.ChapterType.Contains("BidPriceAttachment"))
                                    {
                                        isRootNode = true;
                                    }

                                    if (!isRootNode)
                                    {
                                        //如果没有节点 则选中
                                        this.tlv_Navigation.SelectedIndex = selectedIndex;
                                        return;
                                    }

                                }
                            }
                        }
                        if (selectedIndex <= this.tlv_Navigation.Items.Count)
                        {
                            // 如果刚刚删除的是最后一个标题节点，则选择上一个
                            for (int i = selectedIndex - 1; i > 0; i--)
                            {
                                treeNode = this.tlv_Navigation.GetItem(i).RowObject as BidFileIndexItem;
                                if (treeNode != null)
                                {
                                    if (treeNode.BidFileIndexItemList != null && treeNode.BidFileIndexItemList.Count > 0)
                                    {
                                        continue;
                                    }
                                    this.tlv_Navigation.SelectedIndex = i;
                                    return;
                                }
                            }

                            int count1 = this.tlv_Navigation.Items.Count - (selectedIndex);
                            int sindex = this.tlv_Navigation.Items.Count;

                            // If nothing earlier qualifies, searches forwards for a leaf that is
                            // neither a root nor an "AddOtherFile" entry, and finally falls back
                            // to the row just above the deleted one.
                            for (int i = selectedIndex; i < sindex; i++)
                            {
                                treeNode = this.tlv_Navigation.GetItem(i).RowObject as BidFileIndexItem;
                                if (treeNode != null)
                                {
                                    if (treeNode.BidFileIndexItemList != null && treeNode.BidFileIndexItemList.Count > 0)
                                    {
                                        continue;
                                    }
                                    //如果是根节点 且下面没节点则换行
                                    bool isRootNode = false;
                                    foreach (BidFileIndexItem rootNode in this.tlv_Navigation.Roots)
                                    {
                                        if (treeNode.Name.Value == rootNode.Name.Value)
                                        {
                                            isRootNode = true;
                                            break;
                                        }

                                    }
                                    if (treeNode.FileId.Contains("AddOtherFile"))
                                    {
                                        isRootNode = true;
                                    }

                                    if (!isRootNode)
                                    {
                                        //如果没有节点 则选中
                                        this.tlv_Navigation.SelectedIndex = i;
                                        return;
                                    }
                                }


                            }
                            this.tlv_Navigation.SelectedIndex = selectedIndex - 1;
                        }
                    }
                    catch (Exception loadEX)
                    {
                        LogHelper.WriteLog("删除节点后刷新节点失败", loadEX);
                    }
                    #endregion
                }

            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("删除节点失败", exc);
                // After a failed delete the tree is rebuilt from the display list so it doesn't
                // show a half-removed state.
                this.tlv_Navigation.RebuildAll(true);
                this.tlv_Navigation.RefreshObjects(this.bidFileListWithOperNode);
            }
        }

        /// <summary>
        /// 删除节点文件相关的标识
        /// </summary>
        /// <param name="list"></param>
        /// <param name="bidFileIndexItem"></param>
        private void DeleteBidFileIndexItem(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                if (bidFileIndexItem == null)
                {
                    return;
                }
                RecursionFileId(list, bidFileIndexItem);
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("删除节点失败！", exc);
                throw new Exception("删除节点失败！", exc);
            }
        }

        /// <summary>
        /// Depth-first removal by FileId. Within one list the first match is removed and scanning
        /// of that list stops; children of non-matching items before it are searched first.
        /// Example: roots [A{x}, B{x}] with target x removes x under A, and also x under B, since
        /// the outer loop continues after recursing.
        /// </summary>
        private void RecursionFileId(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FileId != bidFileIndexItem.FileId)
                {
                    if (list[i].BidFileIndexItemList.Count > 0)
                    {
                        RecursionFileId(list[i].BidFileIndexItemList, bidFileIndexItem);
                    }
                    continue;
                }
                list.Remove(list.Find((x) =>
                {
                    return x.FileId == bidFileIndexItem.FileId;
                }));
                break;
            }
        }

        /// <summary>
        /// 删除本地图片 doc pdf excel
        /// </summary>
        /// <param name="bidFileIndexItem"></param>
        private void DelLocalFile(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                switch (Path.GetExtension(bidFileIndexItem.FileName).ToLower())
                {
                    case ".pdf":
                        File.Delete(Path.Combine(bidPath, bidFileIndexItem.FileId + ".pdf"));
                        break;
                    case ".jpg":
                    case ".png":
                    case ".xls":
                    case ".xlsx":
                        File.Delete(Path.Combine(bidPath, bidFileIndexItem.FileId + Path.GetExtension(bidFileIndexItem.FileName)));
                        break;
                }
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog("删除本地代码失败", exc);
            }

        }

        /// <summary>
        /// 接受消息
        /// </summary>
        /// <param name="msg"></param>
        private void RessiveMsg(BroadcastMsg msg)
        {

            #region 签章 引用签章 带头文件签章 删除签章
            if (msg.Action.Equals(ActionTypeEnum.PriceRibbonSign)) //如果页眉签章进来
            {
                if (msg.ObjectData != null && msg.ObjectData is Dictionary<string, object> signCount)
                {
                    if (signCount.ContainsKey("signCount") && signCount["signCount"] != null)
                    {
                        int count = 0;
                        // A signCount that doesn't parse counts as zero.
                        int.TryParse(signCount["signCount"].ToString(), out count);
                        if (count > 0)
                        {
                            priceFileItem.IsHaveSignature = "true";
                            SaveBidComposeFileIndexItemList();

                        }
                    }
                    else
                    {
                        priceFileItem.IsHaveSignature = "false";
                        SaveBidComposeFileIndexItemList();
                    }
                    tlv_Navigation.RefreshObject(priceFileItem);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.PriceTitleRibbonSign)) //如果页眉签章进来
            {
                if (msg.ObjectData != null && msg.ObjectData is Dictionary<string, object> signCount)
                {
                    if (signCount.ContainsKey("signCount") && signCount["signCount"] != null)
                    {
                        int count = 0;
                        int.TryParse(signCount["signCount"].ToString(), out count);
                        if (count > 0)
                        {
                            priceFileItem.IsHaveSignature = "true";
                            SaveBidComposeFileIndexItemList();
                        }
                        else
                        {
                            priceFileItem.IsHaveSignature = "false";
                            SaveBidComposeFileIndexItemList();
                        }
                    }
                    else
                    {
                        priceFileItem.IsHaveSignature = "false";
                        SaveBidComposeFileIndexItemList();
                    }
                    tlv_Navigation.RefreshObject(priceFileItem);
                }
            }
            else if (msg.Action.Equals(ActionTypeEnum.PriceScanUserInfo)) //扫描文件
            {
                // For a scan message only the price row is refreshed; the scan user info is read
                // and not stored.
                if (msg.ObjectData != null && msg.ObjectData is Dictionary<string, object> dataDic)
                {
                    if (dataDic.ContainsKey("scanUserInfo") && msg.Data != null && msg.Data.ToLower().Equals("true"))
                    {
                        ScanUserInfo scanUserInfo = dataDic["scanUserInfo"] as ScanUserInfo;
                        tlv_Navigation.RefreshObject(priceFileItem);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// The comparison ignores case, so "Success" also clears the selected item's signature and
        /// saves the index.
        /// </summary>
        private void TransferMessage(object message)
        {
            if (message != null)
            {
                if (message.ToString().ToLower() == "success")
                {
                    selectBidFileItem.IsHaveSignature = "false";
                    SaveBidComposeFileIndexItemList();
                }
            }
        }

        /// <summary>
        /// 获取报价信息
        /// </summary>
        /// <returns></returns>
        public List<BidPriceInfo> GetBidPriceList()
        {
            // Returns null when no price XML exists yet, which CheckPriceData treats as missing
            // price data.
            var priceFile = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
            if (!File.Exists(priceFile))
            {
                return null;
            }
            List<BidPriceInfo> list = new List<BidPriceInfo>();
            list = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(priceFile, "bidPriceList");

            return list;
        }

        /// <summary>
        /// 删除报价文件
        /// </summary>
        public void DelBidPriceFile()
        {
            try
            {
                var fileName = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
                if (File.Exists(fileName)) File.Delete(fileName);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("引用上一次报价后删除之前的BidPrice文件失败：" + e.Message);
            }
        }

        /// <summary>
        /// 关闭需要校验报价项
        /// </summary>
        /// <returns></returns>
        public bool CheckPriceData()
        {

            try
            {
                string msg = "";
                List<BidPriceInfo> bidPriceInfoList = GetBidPriceList();

                msg = "您好,您的报价信息为空，是否继续？";
                int counter = 1;
                //获取报价项失败则跳出
                if (!BaseCommonHelper.IsHasData(bidPriceInfoList))
                {
                    FrmMessage.ShowModal("未找到报价文件，请合成预览【" + secondPriceInfoForBidder.OfferTitle + "】再继续！");
                    this.tlv_Navigation.SelectedIndex = this.tlv_Navigation.IndexOf(this.priceFileItem);
                    return false;
                }
                foreach (BidPriceInfo bidPriceInfo in bidPriceInfoList)
                {
                    if (bidPriceInfo != null)
                    {
                        if (!string.IsNullOrEmpty(bidPriceInfo.PriceItem.Name))
                        {
                            //报价不可为空
                            if (string.IsNullOrEmpty(bidPriceInfo.PriceItem.Value))
                            {
                                if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                                {
                                    //报价不可以为空
                                    msg = "您好,您的报价信息为空，不可以继续操作！";
                                    if (bidPriceInfoList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + counter.ToString() + " 个报价信息为空，不可以继续！";
                                    }
                                    FrmMessage.ShowModal(msg);
                                    return false;
                                }
                                else
                                {
                                    if (bidPriceInfoList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + counter.ToString() + " 个报价信息为空，是否继续？";
                                    }
                                    if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.Confirm) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }

                            }
                            else
                            {
                                string priceValue = bidPriceInfo.PriceItem.Value;
                                double dPrice = 0;

                                // A value that doesn't parse leaves dPrice at 0, so text like
                                // "abc" is handled as a zero price. Example: values "100" and "0"
                                // with prices optional ask "第 2 个报价为0，是否继续？".
                                double.TryParse(priceValue, out dPrice);
                                //0元报价
                                if (dPrice == 0)
                                {
                                    msg = "您好,您的报价为0，是否继续？";
                                    if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                                    {
                                        msg = "您好,您的报价为0，不可以继续操作！";
                                        if (bidPriceInfoList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + counter.ToString() + " 个报价为0，不可以继续！";
                                        }
                                        FrmMessage.ShowModal(msg);
                                        return false;
                                    }
                                    else
                                    {
                                        if (bidPriceInfoList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + counter.ToString() + " 个报价为0，是否继续？";
                                        }
                                        if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.Confirm) == DialogResult.No)
                                        {
                                            return false;
                                        }
                                    }


                                }
                            }
                        }
                    }
                    else
                    {
                        if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                        {
                            //报价不可以为空
                            msg = "您好,您的报价信息为空，不可以继续操作！";
                            if (bidPriceInfoList.Count > 1)
                            {
                                msg = "您好,您的第 " + counter.ToString() + " 个报价信息为空，不可以继续！";
                            }
                            FrmMessage.ShowModal(msg);
                            return false;
                        }
                        else
                        {
                            if (bidPriceInfoList.Count > 1)
                            {
                                msg = "您好,您的第 " + counter.ToString() + " 个报价信息为空，是否继续？";
                            }
                            if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.Confirm) == DialogResult.No)
                            {
                                return false;
                            }
                        }

                    }
                    counter++;
                }

            }
            catch (Exception e)
            {
                // Any exception during validation is logged and counts as a failure.
                LogHelper.WriteLog("校验报价项错误：" + e.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断是否能离开报价页面
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool IsCanLeaveBidPrice(out string msg)
        {
            msg = string.Empty;

            if (!BaseCommonHelper.IsHasData(priceFileItem.Editor))
            {
                msg = secondPriceInfoForBidder.OfferTitle + "报价表未填写，请填写后再试。";
                return false;
            }
            if (priceFileItem.Editor != null)
            {
                IPluginInterfaceBase iEditorPluginInterfaceBase = priceFileItem.Editor as IPluginInterfaceBase;

                if (iEditorPluginInterfaceBase.IsChangeData())
                {
                    FrmMessage.ShowModal("【" + secondPriceInfoForBidder.OfferTitle + "】内容已发生改变正在保存数据，数据保存完成后，请您重新签章。");
                    iEditorPluginInterfaceBase.SaveData();
                    tlv_Navigation.RefreshObject(priceFileItem);
                }

                iEditorPluginInterfaceBase.CloseDoc();
            }
            else
            {
                msg = "【" + secondPriceInfoForBidder.OfferTitle + "】编辑控件未找到，无法完成文件收集，请重新进入后再试。";
                return false;
            }



            if (!CheckPriceData())
            {
                msg = "cancel";
                return false;
            }


            return true;
        }

        /// <summary>
        /// 判断是否能关闭报价页面
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool IsCanCloseBidPrice(out string msg)
        {
            msg = string.Empty;
            #region 报价判断
            if (!BaseCommonHelper.IsHasData(priceFileItem.Editor))
            {
                msg = secondPriceInfoForBidder.OfferTitle + "报价表未填写，请填写后再试。";
                return false;
            }

            if (priceFileItem.Editor != null)
            {
                IPluginInterfaceBase iEditorPluginInterfaceBase = priceFileItem.Editor as IPluginInterfaceBase;

                if (iEditorPluginInterfaceBase.IsChangeData())
                {
                    #region 报价表内容有变化，强制更新保存，确认关闭报价表
                    bool result = iEditorPluginInterfaceBase.SaveData();
                    if (!result)
                    {
                        DialogResult dialogResult = MessageBox.Show("是否确认关闭？",
                                                                "警告",
                                                                MessageBoxButtons.YesNo,
                                                                MessageBoxIcon.Asterisk);
                        //确定关闭报价表
                        if (dialogResult == DialogResult.Yes)
                        {
                            iEditorPluginInterfaceBase.CloseDoc();
                            return true;
                        }
                        msg = "cancel";
                        return false;
                    }
                    #endregion
                }

                iEditorPluginInterfaceBase.CloseDoc();
            }
            else
            {
                msg = "【" + secondPriceInfoForBidder.OfferTitle + "】编辑控件未找到，无法完成文件收集，请重新进入后再试。";
                return false;
            }
            #endregion

            return true;
        }



        /// <summary>
        /// 是否初始化主要控件参数
        /// </summary>
        public bool IsHaveMainFunctions
        {
            // Exposed for the step navigator; nothing else in this form reads it.
            get { return isHaveMainFunctions; }
            set { isHaveMainFunctions = value; }
        }

        private bool isHaveMainFunctions = false;

        /// <summary>
        /// 插件菜单名称
        /// </summary>
        public string PluginName
        {
            // Returns the form's Name, which InitializeComponent sets to "FrmEditV2".
            get { return this.Name; }
        }

        /// <summary>
        /// 插件向步骤导航发送消息事件
        /// </summary>
        public StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// 初始化窗体部分变量
        /// </summary>
        /// <param name="biddingDic">报价目录</param>
        /// <param name="secondPriceInfo">当前轮报价信息</param>
        /// <returns></returns>
        public bool InitData(string biddingDic, SecondPriceInfoForBidder secondPriceInfo)
        {
            try
            {
                this.biddingDic = biddingDic;

                secondPriceInfoForBidder = secondPriceInfo;

                transferMessage = TransferMessage;

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化签章窗口失败！", ex);
                FrmMessage.ShowModal("初始化签章窗口失败！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <returns></returns>
        public bool RefreshData()
        {
            // Rebuilds the tree from the XML and re-binds it without reconfiguring the columns,
            // which were set up once at load.
            try
            {
                CreateBidFileIndexTreeFile(false);

                SetupBidTree();

                InitTreeViewListShowState();

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化刷新报价窗口失败！", ex);
                FrmMessage.ShowModal("初始化刷新报价窗口失败！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 初始化窗体显示
        /// </summary>
        public void InitView(bool isView = false)
        {
        }

        /// <summary>
        /// 离开本步时调用
        /// </summary>
        public bool LeaveCurrentStep()
        {
            string msg;
            if (!IsCanLeaveBidPrice(out msg))
            {
                if (msg != "cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg);
                }
                return false;
            }
            else
            {
                if (pdfEditor != null)
                    pdfEditor.ClosePDFFile();
            }
            return true;
        }

        /// <summary>
        /// 本步结束，点击确认时调用
        /// </summary>
        public bool CloseCurrentStep()
        {
            string msg;
            if (!IsCanCloseBidPrice(out msg))
            {
                if (msg != "cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg);
                }
                return false;
            }
            else
            {
                if (pdfEditor != null)
                {
                    pdfEditor.ClosePDFFile();
                }
            }
            return true;
        }

        /// <summary>
        /// 接收来自导航的消息
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {

        }

        /// <summary>
        /// Interface members with no work in this form.
        /// </summary>
        public void ClosePdfDoc()
        {

        }

        public void RestFactor()
        {

        }

        public void OpenPdfDoc()
        {

        }

        /// <summary>
        /// Always allows the navigator to close the form.
        /// </summary>
        public bool FormCloseBefore()
        {
            return true;
        }

        public void HiddenContextMenu(Point MousePosition)
        {
        }

        /// <summary>
        /// Always reports success; the price data is saved through the plugin, not here.
        /// </summary>
        public bool SaveData()
        {
            return true;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases designer components; the hosted plugin form and the PDF viewer aren't disposed
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout. The wiring that matters: BeforeSelectedIndexChanged vetoes moves,
        /// SelectedIndexChanged swaps the right panel, CellClick runs the operation column, the
        /// three add-attachment controls share labAdd_Click, and the image keys set here are the
        /// ones the icon getter looks up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditV2));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tlv_Navigation = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColImportOrDel = new ObjectListViewEx.OLVColumn();
            this.pnl_Edit = new System.Windows.Forms.Panel();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.btn_PreReference = new System.Windows.Forms.Button();
            this.panAddAttachment = new Comm.Controls.VCL.PanelRound();
            this.labAdd = new System.Windows.Forms.Label();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_left = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).BeginInit();
            this.panelEx3.SuspendLayout();
            this.panAddAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl_left.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlv_Navigation
            // 
            this.tlv_Navigation.AllColumns.Add(this.olvColName);
            this.tlv_Navigation.AllColumns.Add(this.olvColImportOrDel);
            this.tlv_Navigation.AllowSelectNullItem = false;
            this.tlv_Navigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlv_Navigation.CellEditUseWholeCell = false;
            this.tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColImportOrDel});
            this.tlv_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlv_Navigation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlv_Navigation.FullRowSelect = true;
            this.tlv_Navigation.GridLineStyle.HasBottomLine = false;
            this.tlv_Navigation.GridLineStyle.HasLeftLine = false;
            this.tlv_Navigation.GridLineStyle.HasRightLine = false;
            this.tlv_Navigation.GridLineStyle.HasTopLine = false;
            this.tlv_Navigation.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlv_Navigation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlv_Navigation.HideSelection = false;
            this.tlv_Navigation.IsSimpleDragSource = true;
            this.tlv_Navigation.IsSimpleDropSink = true;
            this.tlv_Navigation.Location = new System.Drawing.Point(5, 90);
            this.tlv_Navigation.Margin = new System.Windows.Forms.Padding(4);
            this.tlv_Navigation.MinimumSize = new System.Drawing.Size(220, 693);
            this.tlv_Navigation.MultiSelect = false;
            this.tlv_Navigation.Name = "tlv_Navigation";
            this.tlv_Navigation.RowHeight = 35;
            this.tlv_Navigation.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.SelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.ShowGroups = false;
            this.tlv_Navigation.ShowImagesOnSubItems = true;
            this.tlv_Navigation.Size = new System.Drawing.Size(310, 693);
            this.tlv_Navigation.TabIndex = 1;
            this.tlv_Navigation.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.UseCellFormatEvents = true;
            this.tlv_Navigation.UseCompatibleStateImageBehavior = false;
            this.tlv_Navigation.View = System.Windows.Forms.View.Details;
            this.tlv_Navigation.VirtualMode = true;
            this.tlv_Navigation.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlv_Navigation_CellClick);
            this.tlv_Navigation.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlv_Navigation_CellOver);
            this.tlv_Navigation.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlv_Navigation_CellToolTipShowing);
            this.tlv_Navigation.HeaderToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlv_Navigation_HeaderToolTipShowing);
            this.tlv_Navigation.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlv_Navigation_BeforeSelectedIndexChanged);
            this.tlv_Navigation.ItemActivate += new System.EventHandler(this.tlv_Navigation_ItemActivate);
            this.tlv_Navigation.SelectedIndexChanged += new System.EventHandler(this.tlv_Navigation_SelectedIndexChanged);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            // 
            // olvColImportOrDel
            // 
            this.olvColImportOrDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColImportOrDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnl_Edit
            // 
            this.pnl_Edit.BackColor = System.Drawing.Color.White;
            this.pnl_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Edit.Location = new System.Drawing.Point(320, 0);
            this.pnl_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Edit.Name = "pnl_Edit";
            this.pnl_Edit.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.pnl_Edit.Size = new System.Drawing.Size(745, 615);
            this.pnl_Edit.TabIndex = 2;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "jpg.png");
            this.imageList1.Images.SetKeyName(1, "png.png");
            this.imageList1.Images.SetKeyName(2, "Add.png");
            this.imageList1.Images.SetKeyName(3, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(4, "Import.png");
            this.imageList1.Images.SetKeyName(5, "Bill.png");
            this.imageList1.Images.SetKeyName(6, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(7, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(8, "TechFile.png");
            this.imageList1.Images.SetKeyName(9, "pdf.png");
            this.imageList1.Images.SetKeyName(10, "doc.png");
            this.imageList1.Images.SetKeyName(11, "excel.png");
            this.imageList1.Images.SetKeyName(12, "addFiles.png");
            this.imageList1.Images.SetKeyName(13, "zip.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(16, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(17, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            this.imageList1.Images.SetKeyName(19, "File.png");
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx3.Controls.Add(this.btn_PreReference);
            this.panelEx3.Controls.Add(this.panAddAttachment);
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(5, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(310, 90);
            this.panelEx3.TabIndex = 110;
            // 
            // btn_PreReference
            // 
            this.btn_PreReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PreReference.AutoSize = true;
            this.btn_PreReference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btn_PreReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreReference.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btn_PreReference.ForeColor = System.Drawing.Color.White;
            this.btn_PreReference.Image = global::WELRITEC.SecondPrice.Properties.Resources.RefrenceLastPrice;
            this.btn_PreReference.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_PreReference.Location = new System.Drawing.Point(3, 11);
            this.btn_PreReference.Margin = new System.Windows.Forms.Padding(4);
            this.btn_PreReference.Name = "btn_PreReference";
            this.btn_PreReference.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btn_PreReference.Size = new System.Drawing.Size(134, 31);
            this.btn_PreReference.TabIndex = 10;
            this.btn_PreReference.Text = "    引用上一次报价";
            this.btn_PreReference.UseVisualStyleBackColor = false;
            this.btn_PreReference.Visible = false;
            this.btn_PreReference.Click += new System.EventHandler(this.btn_PreReference_Click);
            // 
            // panAddAttachment
            // 
            this.panAddAttachment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panAddAttachment.BackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.panAddAttachment.BorderLineWidth = 1;
            this.panAddAttachment.Controls.Add(this.labAdd);
            this.panAddAttachment.Controls.Add(this.picAdd);
            this.panAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panAddAttachment.Location = new System.Drawing.Point(177, 12);
            this.panAddAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panAddAttachment.Name = "panAddAttachment";
            this.panAddAttachment.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.panAddAttachment.RoundBackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panAddAttachment.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panAddAttachment.Size = new System.Drawing.Size(120, 30);
            this.panAddAttachment.TabIndex = 125;
            this.panAddAttachment.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // labAdd
            // 
            this.labAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labAdd.BackColor = System.Drawing.SystemColors.Control;
            this.labAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labAdd.Location = new System.Drawing.Point(26, 5);
            this.labAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labAdd.Name = "labAdd";
            this.labAdd.Size = new System.Drawing.Size(88, 18);
            this.labAdd.TabIndex = 2;
            this.labAdd.Text = "点击添加附件";
            this.labAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAdd.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // picAdd
            // 
            this.picAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.picAdd.BackColor = System.Drawing.SystemColors.Control;
            this.picAdd.Image = global::WELRITEC.SecondPrice.Properties.Resources.addFilesBlack;
            this.picAdd.Location = new System.Drawing.Point(6, 6);
            this.picAdd.Margin = new System.Windows.Forms.Padding(4);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(16, 16);
            this.picAdd.TabIndex = 3;
            this.picAdd.TabStop = false;
            this.picAdd.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.SecondPrice.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(8, 60);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(28, 59);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "报价文件构成";
            // 
            // pnl_left
            // 
            this.pnl_left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.pnl_left.Controls.Add(this.tlv_Navigation);
            this.pnl_left.Controls.Add(this.panelEx3);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(0, 0);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnl_left.Size = new System.Drawing.Size(320, 615);
            this.pnl_left.TabIndex = 0;
            // 
            // FrmEditV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(1065, 615);
            this.Controls.Add(this.pnl_Edit);
            this.Controls.Add(this.pnl_left);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmEditV2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑报价";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdit_FormClosing);
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).EndInit();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panAddAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl_left.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Public so code outside this form can reach the navigation tree.
        /// </summary>
        public ObjectListViewEx.TreeListView tlv_Navigation;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColImportOrDel;
        private System.Windows.Forms.Panel pnl_Edit;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button btn_PreReference;
        private System.Windows.Forms.Timer timer;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelRound panAddAttachment;
        private System.Windows.Forms.PictureBox picAdd;
        private System.Windows.Forms.Label labAdd;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnl_left;
    }
}
