/*
 * Windows Forms step in which a bidder views, signs and uploads a multi-round price submission.
 * After InitData supplies the bidding folder and the round details, loading reads the saved file
 * tree XML under the EBP subfolder into a tree list. Selecting a price node opens its PDF in an
 * embedded signature editor, and that editor's add and delete events write each node's signed flag
 * back to the XML. Uploading runs on a background thread: it zips the tree's files together with
 * the price XML files, applies to the server for the round, sends the zip with progress callbacks,
 * and then confirms using the zip's MD5. While the transfer runs the isUpload flag is set, so
 * LeaveCurrentStep and CloseCurrentStep return false, and PluginSendMessageEvent reports price
 * state and the request to close to the host.
 */
using Comm.Controls.MessageBox;
using Comm.Controls.Win32;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.GlobalTimer;
using WELRITEC.Membership;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using WELRITEC.SecondPriceModels;
using WELRITEC.SecondPriceModels.Common;
using WELRITEC.SecondPriceModels.Receipt;
using WELRITEC.UserService.Model.User;
using Newtonsoft.Json;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using WELRITEC.SecondPrice.SetpNavi.ProjectSecondPrice;
using static WELRITEC.BaseLibrary.SettingConfig;
using static WELRITEC.SecondPrice.SetpNavi.SetpNaviPluginHelper;
using WELRITEC.SecondPrice.SetpNavi;

namespace WELRITEC.SecondPrice
{
    public partial class FrmSignatures : Form, SetpNavi.ISetpNaviPluginInterfaceBase
    {
        #region 字段
        private bool isView;
        /// <summary>
        /// Root folder passed to InitData; bidPath and every file path here are built under it, so
        /// InitData must run before the form loads.
        /// </summary>
        string biddingDic;
        /// <summary>
        /// Round details stored by InitData: offer times, stage, tender numbers, pack id,
        /// re-evaluation version and offer window, read during validation, apply, upload and
        /// confirm.
        /// </summary>
        SecondPriceInfoForBidder secondPriceInfoForBidder;
        /// <summary>
        /// Node currently shown in the editor; SelectedIndexChanged compares against it to skip
        /// reloading the same node, and the signature events flag it signed or unsigned.
        /// </summary>
        BidFileIndexItem selectBidFileItem;
        /// <summary>
        /// Node that CheckPriceData selects when no price data is found.
        /// </summary>
        BidFileIndexItem priceFileItem;
        /// <summary>
        /// Result of the apply call in UpLoadBidPrice; its FileRelationId links the later upload
        /// and the completion confirm, so it must be set before either runs.
        /// </summary>
        SecondPriceApplyModel secondPriceApplyModel;
        public int offerTimes;
        /// <summary>
        /// Embedded PDF signing control, created once in InitCtrlData and reused across node
        /// switches and refreshes.
        /// </summary>
        CtrlPDFSignature pdfSignEditor;
        /// <summary>
        /// Read from configuration once, when the form is constructed; when true the other-person
        /// scan button is hidden on load.
        /// </summary>
        private bool isWhoScanWhoSign = SystemConfigManager().GetIsWhoScanWhoSign();
        /// <summary>
        /// Set on the UI thread when the transfer starts and cleared on every failure path; while
        /// it is true LeaveCurrentStep and CloseCurrentStep return false, so the host cannot leave
        /// this step mid-transfer.
        /// </summary>
        private bool isUpload = false;
        /// <summary>
        /// 投标文件生成目录
        /// </summary>
        private string bidPath
        {
            // Combines the bidding folder with EBP; Path.Combine throws if biddingDic is still
            // null.
            get
            {
                return Path.Combine(biddingDic, "EBP");
            }
        }
        /// <summary>
        /// 目录树Xml文件路径
        /// </summary>
        private string TreeXmlPath
        {
            get
            {
                // Saved tree of chapters and files: read on load and refresh, rewritten whenever a
                // signature count crosses zero and again before zipping.
                return Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName);
            }
        }
        /// <summary>
        /// 投标文件的压缩包路径
        /// </summary>
        public string zipPath
        {
            get
            {
                // Output archive; ZipFileList deletes any existing file here before writing, and
                // the MD5 sent on confirm is computed from it.
                return Path.Combine(bidPath, "SecondBidPrice.zip");
            }
        }
        /// <summary>
        /// 待编制的目录
        /// </summary>
        private List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();
        /// <summary>
        /// 已保存的目录
        /// </summary>
        private List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();

        /// <summary>
        /// The signature column gets its aspect getter only when this is set; otherwise
        /// SetupBidColumn leaves that column without one.
        /// </summary>
        private bool isViewSignedStatus = false;

        private bool isHaveMainFunctions = false;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSignatures()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSignatures_Load(object sender, EventArgs e)
        {
            // CA signing needs a platform PDF type; with none configured the CA button stays
            // hidden whatever the online-check setting says.
            if (string.IsNullOrEmpty(SystemConfigManager().GetPlatformPDFType()))
            {
                btnCASignature.Visible = false;
            }
            else
            {
                // With a PDF type set, the CA button shows only when CA use on the service
                // certificate is allowed.
                if (!SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec())
                {
                    //UKey验证
                    btnCASignature.Visible = false;
                }
                else
                {
                    //网上验证
                    btnCASignature.Visible = true;
                }
            }

            // Both scan buttons depend on a QR code PDF type being configured.
            if (string.IsNullOrEmpty(SystemConfigManager().GetQRCodePDFType()))
            {
                btnSignature.Visible = false;
                btnOtherScan.Visible = false;
            }
            else
            {
                btnSignature.Visible = true;
                btnOtherScan.Visible = true;
                // 启用了只能自己扫码签字本人时  其他人扫码隐藏
                if (isWhoScanWhoSign)
                {
                    // When each person may only sign for themselves, the drop-down for other
                    // people's scans is removed.
                    btnOtherScan.Visible = false;
                }
            }
            //都隐藏了
            if (!btnSignature.Visible)
            {
                // Right-aligns the CA button where the hidden scan button ended; with the designer
                // sizes, 704 + 147 − 116 puts its Left at 735.
                btnCASignature.Left = btnSignature.Left + btnSignature.Width - btnCASignature.Width;
            }
            // The editor and tree are built before maximizing; maximizing resizes the form, and
            // the SizeChanged handler re-centres the loading panel.
            LoadData();
            WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// 单击树形节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on empty space gives no item; if that left nothing selected, the last shown
            // node is selected again so the tree and the editor stay in step.
            if (e.Item == null)
            {
                if (tlv_Navigation.SelectedObject == null)
                {
                    if (selectBidFileItem != null)
                    {
                        tlv_Navigation.SelectedObject = selectBidFileItem;//该方法会调用tlv_Navigation.SelectedIndexChanged事件
                    }
                    else
                    {
                        return;
                    }
                }
            }

        }
        /// <summary>
        /// 树形节点选中索引改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a real change of node reloads; re-selecting the same object does nothing.
            if (tlv_Navigation.SelectedObject != null)
            {
                if (tlv_Navigation.SelectedObject != selectBidFileItem)
                {
                    // The cast yields null for any object that is not a file index item, which
                    // skips the load below.
                    selectBidFileItem = tlv_Navigation.SelectedObject as BidFileIndexItem;
                    //传递指定值至编辑界面
                    if (selectBidFileItem != null 
                        && (selectBidFileItem.ChapterType == "BidPrice"
                        || selectBidFileItem.ChapterType == "BidPriceAttachment"))
                    {
                        // Only price and price-attachment chapters open in the editor; choosing
                        // any other node updates selectBidFileItem but keeps the previous PDF on
                        // screen.
                        if (pdfSignEditor != null)
                        {
                            // The open document is closed before the new path, bidPath plus the
                            // node's file name with extension, is loaded.
                            pdfSignEditor.ClosePDFFile();
                            pdfSignEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 在树形列表切换选中项之前通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="OlvHit"></param>
        /// <returns></returns>
        private bool tlv_Navigation_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            //切换前调用指定值自定义保存
            pdfSignEditor?.CheckSeal();
            // Returning true lets every switch go ahead once the seal check has run.
            return true;
        }

        /// <summary>
        /// 报价上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendReceipt_Click(object sender, EventArgs e)
        {
            // Runs the editor's seal check on the current PDF before validation, just as a node
            // switch does.
            pdfSignEditor?.CheckSeal();
            string msg;
            // A false result carrying the text cancel means the user declined the confirmation, so
            // nothing is logged or shown.
            if (!IsCanUploadBidPrice(out msg))
            {
                if (msg!="cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg);
                }
                return;
            }
            // Zipping, apply and upload run off the UI thread; IsBackground lets the process exit
            // without waiting for that thread.
            Thread prs = new Thread(UpLoadBidPrice) { IsBackground = true };
            prs.Start();
        }
        /// <summary>
        /// 签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignature_Click(object sender, EventArgs e)
        {

            // Code 01 reaches the ordinary AddSeal branch of Signature.
            Signature("01");
        }
        /// <summary>
        /// CA签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCASignature_Click(object sender, EventArgs e)
        {
            // Code 00 selects CA sealing.
            Signature("00");
        }
        /// <summary>
        /// 其他人扫码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOtherScan_Click(object sender, EventArgs e)
        {
            // Drops the scan menu just below the scan button, at that button's left edge within
            // the top panel.
            cmsScanSignuture.Show(pnl_Top, btnSignature.Location.X, btnSignature.Top + btnSignature.Height);

        }
        /// <summary>
        /// 其他人扫码签字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiOtherSign_Click(object sender, EventArgs e)
        {
            // Code 02 with no user starts a new other-person scan; the signer it returns is
            // remembered as a menu item.
            Signature("02");
        }

        /// <summary>
        /// 点击项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            // Menu entries added by SetCmsScanSignuture carry a ScanUserInfo tag; clicking one
            // signs again as that remembered signer without a new scan, while items without such a
            // tag do nothing here.
            if (item.Tag is ScanUserInfo)
            {
                ScanUserInfo userModel = item.Tag as ScanUserInfo;
                Signature("02", userModel);
            }
        }
        /// <summary>
        /// 签章
        /// </summary>
        /// <param name="SignType"></param>
        /// <param name="scanUserInfo"></param>
        private void Signature(string SignType, ScanUserInfo scanUserInfo = null)
        {
            // Without an editor every code is ignored. Dispatch: 00 adds a CA seal, 02 adds a seal
            // from another person's scan, and any other value, such as 01, adds the ordinary seal.
            if (pdfSignEditor != null)
            {
                //CA签章
                if (SignType == "00")
                {
                    pdfSignEditor?.AddSealByCA();
                }
                else if (SignType.Equals("02"))
                {
                    //如果已存在签名用户
                    if (scanUserInfo == null)
                    {
                        // The scan fills scanUserInfo through the out parameter; passing it to
                        // SetCmsScanSignuture adds or refreshes that person's menu entry for later
                        // reuse.
                        pdfSignEditor.AddSealByOthers(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, out scanUserInfo);
                        SetCmsScanSignuture(scanUserInfo);
                    }
                    else
                    {
                        // A signer already known from the menu is passed in directly, together
                        // with the logged-in account's access token.
                        pdfSignEditor.AddSealByOthers(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, scanUserInfo);
                    }
                }
                //电子签章
                else { pdfSignEditor?.AddSeal(); }
            }
        }
        /// <summary>
        /// 编制投标文件窗体-窗体关闭替换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        private void FrmEdit_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the loading panel centred; for example, a width of 1306 with the 638-wide
            // panel gives Left = (1306 − 638) / 2 = 334.
            panelBidLoading.Top = (this.Height - panelBidLoading.Height) / 2;
            panelBidLoading.Left = (this.Width - panelBidLoading.Width) / 2;
        }
        /// <summary>
        /// 列头ToolTI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // The header tooltip repeats the header cell's own text.
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }
        /// <summary>
        /// 设置ItemActivate事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            // Activating a row toggles it open or closed; rows without children cannot expand
            // because CanExpandGetter returns false for them.
            object selectItem = tlv_Navigation.SelectedObject;
            if (selectItem != null)
            {
                //如果节点没有子单元永远不显示也木有图标
                tlv_Navigation.ToggleExpansion(selectItem);

            }
        }

        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            // Hand cursor over column indexes 0 and 2, default cursor elsewhere.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                tlv_Navigation.Cursor = Cursors.Hand;
            }
            else
            {
                tlv_Navigation.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 树形目录ToolTip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlv_Navigation_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Only the first column gets a tooltip, showing that cell's text.
            if (e.SubItem != null && e.ColumnIndex == 0)
            {
                e.Text = e.SubItem.Text;
            }
        }

        #region 函数
        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // Order matters: the editor must exist before the tree is filled, because setting the
            // default selection raises SelectedIndexChanged, which loads a PDF into the editor.
            // Any exception is only logged, which can leave a partly built view.
            try
            {
                this.InitCtrlData();
                this.CreateBidFileIndexTreeFile();
                this.SetupBidTree();
                this.SetupBidColumn();
                this.InitTreeViewListShowState();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化签章窗体异常：", ex);
            }
        }

        /// <summary>
        /// 创建树形文件
        /// </summary>
        private void CreateBidFileIndexTreeFile()
        {
            // Assigns the tree renderer and rebuilds both lists from scratch, so a refresh never
            // appends to old data.
            this.tlv_Navigation.TreeColumnRenderer = this.treeRenderer1;
            treeRenderer1.IsShowLines = false;
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();
            // Without the XML both lists stay empty, which leaves the tree empty and the default
            // index at -1.
            if (File.Exists(this.TreeXmlPath))
            {
                // The root element name bidFileItemList must match the one used when saving.
                this.bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(this.TreeXmlPath, "bidFileItemList");
            }
            foreach (BidFileIndexItem model in this.bidFileSaveList)
            {
                // Each root shown in the tree is a copy, but the children added below are the very
                // objects held in bidFileSaveList, so a signature flag set on a selected child is
                // in the list that gets saved.
                BidFileIndexItem m = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(model);
                foreach (BidFileIndexItem item in model.BidFileIndexItemList)
                {
                    m.BidFileIndexItemList.Add(item);
                }
                this.bidFileListWithOperNode.Add(m);
            }
        }
        /// <summary>
        /// 设置树形目录
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                // A node can expand only when its child list has entries.
                this.tlv_Navigation.CanExpandGetter = delegate (Object x)
                {
                    var fileIndex = x as BidFileIndexItem;
                    if (fileIndex != null)
                    {
                        return fileIndex.BidFileIndexItemList.Count == 0 ? false : true;
                    }
                    return false;
                };

                //指定树型结构的子对象的函数
                this.tlv_Navigation.ChildrenGetter = delegate (Object x)
                {
                    var fileIndex = x as BidFileIndexItem;
                    if (fileIndex != null)
                    {
                        // Children are returned only for nodes with an empty PId; every other node
                        // gets an empty list.
                        if (string.IsNullOrEmpty(fileIndex.PId))
                        {
                            return fileIndex.BidFileIndexItemList;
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
        /// 设置树形列
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                SysImageListHelper sh = new SysImageListHelper(this.tlv_Navigation);
                // Returns an Image from imageList1 chosen by node kind and fill state, or -1 for
                // objects that are not file index items.
                this.olvColName.ImageGetter = delegate (Object x)
                {
                    var fileIndex = x as BidFileIndexItem;
                    if (fileIndex == null) return -1;
                    // The price node itself shows the price icon once filled and the not-imported
                    // icon otherwise.
                    if (fileIndex.ChapterType != null && fileIndex.ChapterType == "BidPrice" && fileIndex.Type == "BidPrice")
                    {
                        if (fileIndex.IsFillSuccess)
                        {
                            return this.imageList1.Images["price.png"];
                        }
                        else
                        {
                            return this.imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else if (fileIndex.IsRootNode)
                    {
                        // A root shows the file icon as soon as any child has a size, or has a
                        // file on disk named FileId plus the extension of its FileName; otherwise
                        // it shows the category icon. Example: a child with FileId a1 and FileName
                        // x.pdf is checked as bidPath/a1.pdf.
                        foreach (var item in fileIndex.BidFileIndexItemList)
                        {
                            if (item.FileSize > 0 || (!String.IsNullOrEmpty((String)item.FileName)
                                && !String.IsNullOrEmpty(item.FileId)
                                && File.Exists(Path.Combine(this.bidPath, item.FileId + Path.GetExtension((String)item.FileName)))))
                            {
                                return this.imageList1.Images["File.png"];
                            }
                        }
                        return this.imageList1.Images["TreeCategory.png"];
                    }
                    else
                    {
                        string fileName = fileIndex.FileNameWithExt;
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // Filled leaves get an icon by lower-cased extension; .docx, unlisted
                            // types, and unfilled or nameless leaves all show the not-imported
                            // icon.
                            if (fileIndex.IsFillSuccess)
                            {
                                var filePath = Path.Combine(this.bidPath, fileIndex.FileNameWithExt);
                                var extension = Path.GetExtension(filePath).ToLower();
                                switch (extension)
                                {
                                    case ".doc":
                                        return this.imageList1.Images["doc.png"];
                                    case ".png":
                                        return this.imageList1.Images["png.png"];
                                    case ".jpg":
                                        return this.imageList1.Images["jpg.png"];
                                    case ".pdf":
                                        return this.imageList1.Images["pdf.png"];
                                    case ".xls":
                                        return this.imageList1.Images["excel.png"];
                                    case ".xlsx":
                                        return this.imageList1.Images["excel.png"];
                                    default:
                                        return this.imageList1.Images["NotImportFile.png"];
                                }
                            }
                            return this.imageList1.Images["NotImportFile.png"];
                        }
                        else
                        {
                            return this.imageList1.Images["NotImportFile.png"];
                        }
                    }

                };

                /*** 显示签章状态 **/
                if (isViewSignedStatus)
                {
                    // Maps the signed and unsigned states each to an icon, a label and a colour.
                    FlagRendererEx flagRenderForBgSign = new FlagRendererEx();
                    flagRenderForBgSign.Add(SignedStatus.Signed, Properties.Resources.signed, "已签章", Color.Green);
                    flagRenderForBgSign.Add(SignedStatus.UnSigned, Properties.Resources.unSigned, "未签章", Color.Red);

                    this.olvColSignatureState.AspectGetter = delegate (Object x)
                    {
                        var fileIndex = x as BidFileIndexItem;
                        if (fileIndex == null) return null;
                        // Only non-root PDF items report a state; roots and other files return
                        // null and show nothing in this column.
                        if (!fileIndex.IsRootNode)
                        {
                            if (fileIndex.IsPDFFile)
                            {
                                // The flag renderer is assigned to the column again each time a
                                // PDF row is read.
                                this.olvColSignatureState.Renderer = flagRenderForBgSign;
                                // The flag is stored as text, so only the exact string true counts
                                // as signed.
                                if (fileIndex.IsHaveSignature == "true")
                                {
                                    return SignedStatus.Signed;
                                }

                                return SignedStatus.UnSigned;
                            }
                        }
                        return null;
                    };
                }

                this.olvColName.AspectGetter = delegate (Object x)
                {
                    var fileIndex = x as BidFileIndexItem;
                    if (fileIndex != null)
                    {
                        return fileIndex.Name;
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
        /// 初始化显示
        /// </summary>
        private void InitTreeViewListShowState()
        {
            // Clears old rows before binding the rebuilt root list, then expands everything so
            // that child rows have their own indexes for the default selection.
            if (this.tlv_Navigation.Objects.IsHasData())
            {
                this.tlv_Navigation.ClearObjects();
            }
            this.tlv_Navigation.SetObjects(this.bidFileListWithOperNode);
            this.tlv_Navigation.ExpandAll();
            // Setting the index raises SelectedIndexChanged, which opens the chosen node's PDF
            // when it belongs to a price chapter.
            this.tlv_Navigation.SelectedIndex = GetDefaultSelectedIndex();

        }

        private int GetDefaultSelectedIndex()
        {
            // Returns 1, the first child of the first root once expanded, when that root has
            // children; 0, the root itself, when it has none; and -1, no selection, when there are
            // no roots.
            if (bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
            {
                if (this.bidFileListWithOperNode[0].BidFileIndexItemList != null
                    && this.bidFileListWithOperNode[0].BidFileIndexItemList.Count > 0)
                {
                    return 1;
                }
                else
                    return 0;
            }
            else
                return -1;
        }
        /// <summary>
        /// 初始化Ctrl数据
        /// </summary>
        private void InitCtrlData()
        {
            // The editor is created only once; detaching each handler before attaching it keeps it
            // registered a single time.
            if (pdfSignEditor == null)
            {
                pdfSignEditor = new CtrlPDFSignature();
                pdfSignEditor.OnAddSignature -= this.SignatureAdded;
                pdfSignEditor.OnAddSignature += this.SignatureAdded;
                pdfSignEditor.OnDelSignature -= this.SignatureDeleted;
                pdfSignEditor.OnDelSignature += this.SignatureDeleted;
            }
            pdfSignEditor.Dock = DockStyle.Fill;
            // Re-adds the editor as the panel's only control, filling the panel.
            pnl_Edit.Controls.Clear();
            pnl_Edit.Controls.Add(pdfSignEditor);
        }

        /// <summary>
        /// 保存投标文件目录项
        /// </summary>
        /// <returns></returns>
        private bool SaveBidComposeFileIndexItemList()
        {
            bool isSaveOk = false;
            try
            {
                // Writes bidFileSaveList under the same root name that is read on load.
                XmlSerializerHelper.SerializerToFile(this.bidFileSaveList, "bidFileItemList", this.TreeXmlPath);
                isSaveOk = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", ex);
                // A failure is logged and rethrown, so this method either returns true or throws.
                throw new Exception("保存根节点列表文件失败！", ex);
            }
            return isSaveOk;
        }

        /// <summary>
        /// 上传报价
        /// </summary>
        private void UpLoadBidPrice()
        {
            #region 压缩文件
            string msg = "正在压缩文件，请稍候...";
            // Step one builds the zip while the loading message shows; a false result ends the
            // upload here with the form still usable.
            bool eme = LoadHelper.ShowMsg(Msg =>
            {
                Msg.Message = msg;
                if (!ZipUploadFiles())
                {
                    //失败 锁定界面 供 用户修改
                    return false;
                }
                return true;
            });
            if (!eme) return;
            #endregion

            msg = "开始申请多轮报价";
            LogHelper.WriteLog(">>>" + msg + "...");
            bool isApply = LoadHelper.ShowMsg(Msg =>
            {
                Msg.Message = msg + "，请稍等...";
                string strError = "";
                MessageInfo mi = new MessageInfo();
                // Applies for this round with the offer times, stage, tender number and
                // re-evaluation version; an empty result aborts the upload and shows the server's
                // message.
                secondPriceApplyModel = SecondPriceController.GetInstance.SecondBidPriceBidApply(secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId, secondPriceInfoForBidder.TenderNoNumber, secondPriceInfoForBidder.ReEvalVersion, ref strError, ref mi);
                if (!secondPriceApplyModel.IsHasData())
                {
                    msg = "多轮报价申请失败:" + mi.MessageDesc;
                    LogHelper.WriteLog(">>>" + msg);
                    // The message box is marshalled to the form through ControlInvoke.
                    BaseCommonHelper.ControlInvoke(this, () => FrmMessage.ShowModal(msg));
                    return false;
                }
                return true;

            });
            if (!isApply) return;


            LogHelper.WriteLog(">>>开始上传多轮报价");
            // Invoke blocks this thread until the form is locked, the loading panel is centred and
            // shown, and the host has been told price state 01, so no control is usable when the
            // transfer begins.
            this.Invoke(new MethodInvoker(() =>
            {
                this.pnl_Top.Enabled = false;
                this.pnl_Edit.Enabled = false;
                this.tlv_Navigation.Enabled = false;
                this.panelBidLoading.Top = (this.Height - this.panelBidLoading.Height) / 2;
                this.panelBidLoading.Left = (this.Width - this.panelBidLoading.Width) / 2;
                this.panelBidLoading.Visible = true;
                isUpload = true;
                PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg
                {
                    SenderName = this.Name,
                    Action = StepOperationType.PRICE_STATE,
                    Data = "01"
                });
            }));
            // Uploads the archive at zipPath, tied to the FileRelationId returned by the apply
            // step.
            IUploadFile fu = SecondPriceController.GetInstance.UploadInquireCompareFile(zipPath, secondPriceInfoForBidder.TenderNo, secondPriceInfoForBidder.TenderNoNumber, secondPriceInfoForBidder.StageId, secondPriceApplyModel.FileRelationId);

            // Handlers are wired before UploadFile starts so that no callback is missed.
            fu.FileTransferException += this.FileUpload_FileTransferException;
            fu.ProgressChanged += this.FileUpload_ProgressChanged;
            fu.OnTimeChanged += this.FileUpload_OnTimeChanged;
            fu.FileTranOver += this.FileUpload_FileTranOver;
            fu.UploadFile();
        }
        /// <summary>
        /// 上传报价文件异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Restores every control disabled at upload start, clears isUpload, shows and logs the
            // error, and tells the host price state 00.
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                progressBar.Value = 0;
                this.pnl_Top.Enabled = true;
                this.pnl_Edit.Enabled = true;
                this.tlv_Navigation.Enabled = true;
                this.panelBidLoading.Visible = false;
                isUpload = false;
                FrmMessage.ShowModal("上传报价文件失败："
                    + exception.Message);
                LogHelper.WriteLog("上传报价文件失败：" + exception.Message);

                PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg
                {
                    SenderName = this.Name,
                    Action = StepOperationType.PRICE_STATE,
                    Data = "00"
                });
            });
            abort = true;
        }
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Sizes are formatted on the calling thread, then the labels are set on the UI thread.
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                string text = "文件大小：";
                this.lblFileSize.Text = text + size;
                text = "上传速度：{0}/S";
                this.lblSpeed.Text = string.Format(text, speedStr);
                // Remaining time updates only while the speed is positive. Example: 10,000,000
                // bytes in total, 4,000,000 sent, at 500,000 per second gives (10,000,000 −
                // 4,000,000) / 500,000 = 12 seconds, shown as 12秒.
                if (speed > 0)
                {
                    var remainingTime = (totalBytes - transBytes) / speed;
                    remainingTime = remainingTime < 0 ? 0 : remainingTime;
                    text = "剩余时间：";
                    this.lblRemainingTime.Text = text + TransTicketsToTime(remainingTime);
                }
            });
        }
        private void FileUpload_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                try
                {
                    // Convert.ToInt32 rounds halves to even, so 50.5 shows as 50; a value outside
                    // the bar's range throws in the setter, and that exception is caught and
                    // logged so the callback does not break.
                    this.progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message);
                }
            });
        }
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    // When the transfer is over the host is first told price state 00.
                    PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg
                    {
                        SenderName = this.Name,
                        Action = StepOperationType.PRICE_STATE,
                        Data = "00"
                    });

                    // Hash of the zip just sent; a result without data, such as the null returned
                    // when hashing fails after showing its own message, unlocks the form and skips
                    // the confirm.
                    string md5 = GetFileMD5Hash(zipPath);
                    if (!md5.IsHasData())
                    {
                        progressBar.Value = 0;
                        this.pnl_Top.Enabled = true;
                        this.pnl_Edit.Enabled = true;
                        this.tlv_Navigation.Enabled = true;
                        this.panelBidLoading.Visible = false;
                        isUpload = false;
                        return;
                    }
                    MessageInfo mi = new MessageInfo();
                    // The confirm sends the upper-cased hash together with the same FileRelationId
                    // and round values used when applying.
                    if (SecondPriceController.GetInstance.ConfirmSecondBidPriceBidComplete(secondPriceApplyModel.FileRelationId, md5.ToUpper(), secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId, secondPriceInfoForBidder.TenderNoNumber, secondPriceInfoForBidder.ReEvalVersion, ref mi))
                    {
                        string text = "报价上传完成。";
                        LogHelper.WriteLog(text);
                        FrmMessage.ShowModal(text);
                        // After success the controls stay disabled and isUpload stays set; the
                        // host is asked to close the navigation.
                        PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg
                        {
                            SenderName = this.Name,
                            Action = StepOperationType.CLOSE_NAVIGATION,
                            Data = ""
                        });

                    }
                    else
                    {
                        // A refusal unlocks the form and shows the server's reason, or a retry
                        // prompt if it gave none.
                        progressBar.Value = 0;
                        this.pnl_Top.Enabled = true;
                        this.pnl_Edit.Enabled = true;
                        this.tlv_Navigation.Enabled = true;
                        this.panelBidLoading.Visible = false;
                        isUpload = false;
                        LogHelper.WriteLog("报价上传失败：" + mi.MessageDesc);
                        if (!string.IsNullOrEmpty(mi.MessageDesc))
                        {
                            FrmMessage.ShowModal("报价上传失败：" + mi.MessageDesc);
                        }
                        else
                        {
                            string msg = "报价上传失败，请重试。";
                            LogHelper.WriteLog(msg);
                            FrmMessage.ShowModal(msg);
                        }

                    }   

                });
            }
            catch (Exception e)
            {
                // Any exception in the completion step falls back to the same unlock and the state
                // 00 message; only the log records why.
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    PluginSendMessageEvent?.Invoke(new StepNaviBroadMsg
                    {
                        SenderName = this.Name,
                        Action = StepOperationType.PRICE_STATE,
                        Data = "00"
                    });

                    progressBar.Value = 0;
                    this.pnl_Top.Enabled = true;
                    this.pnl_Edit.Enabled = true;
                    this.tlv_Navigation.Enabled = true;
                    this.panelBidLoading.Visible = false;
                    isUpload = false;

                });
                LogHelper.WriteLog(e.Message);
            }
            finally
            {

            }
        }

        /// <summary>
        /// 判断是否可以上报
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        private bool IsCanUploadBidPrice(out string msg)
        {
            msg = string.Empty;
            // A time that cannot be parsed is left as DateTime.MinValue; with that value the
            // not-yet-open check passes and the deadline check fails.
            DateTime.TryParse(secondPriceInfoForBidder.OfferEndDateTime, out var EndDateTime);
            DateTime.TryParse(secondPriceInfoForBidder.OfferCreateDateTime, out var CreateDateTime);
            // When IsOfferStage is set the time window is not checked and only the confirmation
            // remains.
            if (!secondPriceInfoForBidder.IsOfferStage)
            {
                // An opening time later than the server time means the round has not started.
                if(DateTime.Compare(CreateDateTime, GlobalTimer.GlobalTimer._ServerTime) > 0)
                {
                    msg = "本轮报价未开启";
                    return false;
                }
                if (DateTime.Compare(EndDateTime, GlobalTimer.GlobalTimer._ServerTime) < 0)
                {
                    msg = "本轮报价已过截止时间";
                    return false;
                }
            }

            // The user must accept that the price can no longer be edited after upload; declining
            // returns the cancel sentinel.
            if (FrmMessage.Show("报价上传之后就不允许编辑了，您确定要上传本轮报价吗？", FrmMessageType.OkCnacel) != DialogResult.OK)
            {
                msg = "cancel";
                return false;
            }
            return true;
        }
        static string GetFileMD5Hash(string fileName)
        {
            try
            {
                // FileMode.Open requires the file to exist, so a missing zip ends up in the catch.
                using (var fs = new FileStream(fileName, FileMode.Open))
                {
                    byte[] hash = new MD5CryptoServiceProvider().ComputeHash(fs);
                    StringBuilder md5 = new System.Text.StringBuilder();
                    // Each byte becomes two lower-case hex digits, giving 32 characters for the
                    // 16-byte hash.
                    for (int i = 0; i < hash.Length; i++)
                    {
                        md5.Append(hash[i].ToString("x2"));
                    }
                    return md5.ToString();
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and null is returned to the caller.
                string msg = "获取文件MD5值异常";
                LogHelper.WriteLog(msg + ex);
                FrmMessage.ShowModal(msg + "，请重试");
            }
            return null;
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="tickets"></param>
        /// <returns></returns>
        private string TransTicketsToTime(double tickets)
        {
            // Splits a count of seconds into the largest units needed. Example: 90061 ≥ 86400
            // gives 1 day; 90061 mod 86400 = 3661 gives 1 hour; the 61 seconds left give 1 minute
            // and 1 second, for 1天 1小时 1分 1秒.
            string strTickets = "";
            int day, hour, min, sec;
            //三者转化
            if (tickets >= 24 * 60 * 60)
            {
                day = Convert.ToInt16(Math.Floor(tickets / 3600 / 24));
                hour = Convert.ToInt16(Math.Floor((tickets % (3600 * 24)) / 3600));
                min = Convert.ToInt16(Math.Floor(((tickets % (3600 * 24)) % 3600) / 60));
                sec = Convert.ToInt16(Math.Floor((tickets % (3600 * 24)) % 3600 % 60));

                strTickets = day.ToString() + "天 " + hour.ToString() + "小时 " + min.ToString() + "分 " + sec.ToString() + "秒 ";
            }
            //两者转化
            else if (tickets >= 3600)
            {
                // Example: 3725 gives 1 hour; 3725 mod 3600 = 125 gives 2 minutes and 5 seconds.
                hour = Convert.ToInt16(Math.Floor(tickets / 3600));

                min = Convert.ToInt16(Math.Floor((tickets % 3600) / 60));
                sec = Convert.ToInt16(Math.Floor((tickets % 3600) % 60));

                strTickets = hour.ToString() + "小时 " + min.ToString() + "分 " + sec.ToString() + "秒 ";
            }
            //单分钟转化
            else if (tickets >= 60)
            {
                min = Convert.ToInt16(Math.Floor(tickets / 60));
                sec = Convert.ToInt16(Math.Floor(tickets % 60));

                strTickets = min.ToString() + "分 " + sec.ToString() + "秒 ";
            }
            else
            {
                // Fractions are floored, so 59.9 shows as 59秒.
                sec = Convert.ToInt16(Math.Floor(tickets));
                strTickets = sec.ToString() + "秒 ";
            }
            return strTickets;
        }

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="strMsg"></param>
        private void ShowUpLoadErrorMsg(string strMsg)
        {
            // Marshals the message box onto the form's UI thread.
            BaseCommonHelper.ControlInvoke(this, () =>
            {

                FrmMessage.ShowModal(strMsg);
            });
        }
        /// <summary>
        /// 获取投标文件目录对应的文件
        /// </summary>
        /// <returns></returns>
        private bool ZipUploadFiles()
        {

            // Stays false unless every step below completes, and becomes true only after the zip
            // is written; every check failure or exception returns false.
            bool isFail = false;
            try
            {

                #region --检查文件
                // Without the tree XML nothing can be packed, and the user is told to rebuild it.
                if (!File.Exists(Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName)))
                {
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        LogHelper.WriteLog(SecondPriceHelper.BidFileIndexTreeXmlName + "文件缺失");
                        ShowUpLoadErrorMsg("您的电脑环境导致多轮报价索引文件丢失，请返回后点击重新制作，重新编辑上传。");
                    });
                    return isFail;
                }
                else
                {
                    // Saving first writes the current signature flags to the tree XML before that
                    // file is added to the archive; a save failure throws and is handled by the
                    // catch below.
                    SaveBidComposeFileIndexItemList();
                }
                #endregion

                List<BidFileIndexItem> bidFileIndexItemList = new List<BidFileIndexItem>();
                #region 根据编制投标文件的目录项获取需要压缩的文件列表
                // Only children of roots are packed, each at bidPath plus FileId plus the
                // extension of FileName; for example FileId a1 with FileName x.pdf gives
                // bidPath/a1.pdf.
                foreach (var item in bidFileSaveList)
                {
                    // Roots without children are skipped.
                    if (!item.BidFileIndexItemList.IsHasData()) continue;
                    foreach (var innote in item.BidFileIndexItemList)
                    {
                        string extension = Path.GetExtension((String)innote.FileName);
                        innote.FileFullPath = Path.Combine(bidPath, innote.FileId + extension);
                        bidFileIndexItemList.Add(innote);
                    }
                }
                #endregion

                //增加报价文件列表
                AddPriceXMLIndexItem(bidFileIndexItemList);

                //增加目录文件至压缩列表
                AddBidFileIndexItem(bidFileIndexItemList, SecondPriceHelper.BidFileIndexTreeXmlName, string.Empty);
                //根据合并的列表创建合并的目录文件   
                XmlSerializerHelper.SerializerToFile(bidFileIndexItemList, "bidFileItemList", Path.Combine(bidPath, SecondPriceHelper.BidFileIndexXmlName));
                // If any listed file is missing from disk, the zip step fails and the user is
                // told.
                if (!ZipFileList(bidFileIndexItemList, zipPath, bidPath))
                {
                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        LogHelper.WriteLog(">>>多轮报价文件压缩失败");
                        FrmMessage.ShowModal("多轮报价压缩失败！");
                    });
                    return isFail;
                }

                isFail = true;
            }
            catch (Exception ex)
            {
                // The exception text is both logged and shown.
                string msg = "压缩多轮报价文件时出现异常" + ex;
                LogHelper.WriteLog(msg);
                BaseCommonHelper.ControlInvoke(this, () =>
                {
                    FrmMessage.ShowModal(msg);
                });
            }
            return isFail;
        }
        /// <summary>
        /// 新增报价文件列表
        /// </summary>
        private void AddPriceXMLIndexItem(List<BidFileIndexItem> bidFileIndexItems)
        {
            // The price table index is passed as a full path; Path.Combine returns a rooted second
            // argument unchanged, so AddBidFileIndexItem accepts both full paths and bare names.
            AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, SecondPriceHelper.BidPriceTableIndexXmlName), "BidPrice");
            AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.PriceXmlName, "system");
            var bidPriceTableDetailIndexFileName = Path.Combine(bidPath, SecondPriceHelper.BidPriceTableDetailIndexFileName);
            // Two layouts: when the detail index exists, attachments come from its price tables
            // and their sub-tables; otherwise they come from the per-item detail names in the
            // price XML plus a grid file for the pack.
            if (File.Exists(bidPriceTableDetailIndexFileName))
            {
                AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.BidPriceTableDetailIndexFileName, "system");
                var priceTableList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(bidPriceTableDetailIndexFileName, "BidPriceTableInfoList");
                // Each table adds its detail and total files, as does each sub-table; any name
                // whose file is absent is skipped by AddBidFileIndexItem.
                foreach (var priceTable in priceTableList)
                {
                    AddBidFileIndexItem(bidFileIndexItems, priceTable.DetailFileName, "BidPriceSystemAttachment");
                    AddBidFileIndexItem(bidFileIndexItems, priceTable.TotalFileName, "BidPriceSystemAttachment");
                    foreach (var item in priceTable.SubBidPriceTableList)
                    {
                        AddBidFileIndexItem(bidFileIndexItems, item.DetailFileName, "BidPriceSystemAttachment");
                        AddBidFileIndexItem(bidFileIndexItems, item.TotalFileName, "BidPriceSystemAttachment");
                    }
                }

            }
            else
            {
                var bidPriceDetailInfoXmlName = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
                // Here the price XML is read as a BidPriceInfoList; items with an empty detail
                // name add nothing.
                var infoList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(bidPriceDetailInfoXmlName);

                foreach (var model in infoList.BidPriceItems)
                {
                    var attachmentName = model.PriceDetailFileName;
                    if (!String.IsNullOrEmpty((String)model.PriceDetailFileName))
                    {
                        AddBidFileIndexItem(bidFileIndexItems, attachmentName, "BidPriceSystemAttachment");
                    }

                }

                // The grid file name is built from the pack id; for example, pack P1 gives
                // MulTotalPriceGrid_P1.xml.
                var bidPriceWichInfoXmlName = Path.Combine(bidPath, "MulTotalPriceGrid_" + secondPriceInfoForBidder.PackId + ".xml");
                AddBidFileIndexItem(bidFileIndexItems, bidPriceWichInfoXmlName, "BidPriceSystemAttachment");
            }

            //招标方提供报价文件列表
            if (File.Exists(Path.Combine(bidPath, "BidPriceFileItem_" + secondPriceInfoForBidder.PackId + ".xml")))
            {
                AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, "BidPriceFileItem_" + secondPriceInfoForBidder.PackId + ".xml"), "BidPriceSystemAttachment");
                AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, "BidPrice_" + secondPriceInfoForBidder.PackId + ".xml"), "BidPriceSystemAttachment");
            }
        }
        /// <summary>
        /// 增加后缀文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool AddBidFileIndexItem(List<BidFileIndexItem> bidFileIndexItems, string fileName, string fileType)
        {
            // Rooted names pass through Path.Combine unchanged; bare names are placed under
            // bidPath.
            var filePath = Path.Combine(bidPath, fileName);
            // A missing file is skipped and reported only through the false result, which the
            // callers here ignore.
            if (!File.Exists(filePath)) return false;
            // Name and FileName take the bare file name, and FileId is that name without its
            // extension; for example, Price.xml gives Price.
            bidFileIndexItems.Add(new BidFileIndexItem
            {
                Name = Path.GetFileName(fileName),
                FileName = Path.GetFileName(fileName),
                FileFullPath = filePath,
                Type = fileType,
                /*** 增加了文件id列，以免报价生成是根据名称匹配*/
                FileId = Path.GetFileNameWithoutExtension(Path.GetFileName(fileName))
            });
            return true;
        }
        /// <summary>
        /// 压缩文件列表
        /// </summary>
        /// <param name="fileIndexList"></param>
        /// <returns></returns>
        private bool ZipFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName, string filePath)
        {
            // Any previous archive is removed first, so a failed run does not leave an older
            // archive at zipPath.
            if (File.Exists(zipOutputFileName))
            {
                File.Delete(zipOutputFileName);
            }
            var zipFileHelper = new ZipFile();

            List<string> fileNameList = new List<string>();
            foreach (var item in fileIndexList)
            {
                string extension = Path.GetExtension((String)item.FileName);
                // Every file is checked before zipping; the first missing one is logged and
                // returns false.
                if (!File.Exists(item.FileFullPath))
                {
                    LogHelper.WriteLog("方法名：ZipfFileList ，文件缺失：" + Path.Combine(filePath, item.FileId + extension));
                    return false;
                }
                fileNameList.Add(item.FileFullPath);
            }
            return zipFileHelper.ZipFiles(fileNameList, zipOutputFileName);

        }
        /// <summary>
        /// 设置CMS
        /// </summary>
        /// <param name="scanUserInfo"></param>
        public void SetCmsScanSignuture(ScanUserInfo scanUserInfo)
        {
            // A null signer changes nothing.
            if (scanUserInfo != null)
            {
                foreach (ToolStripMenuItem item in cmsScanSignuture.Items)
                {
                    if (item.Tag is ScanUserInfo)
                    {
                        var userInfo = item.Tag as ScanUserInfo;
                        // An entry that already holds the same SignUserId is updated in place, so
                        // each signer keeps a single menu item.
                        if (userInfo.SignUserId == scanUserInfo.SignUserId)
                        {
                            item.Tag = scanUserInfo;
                            return;
                        }
                    }
                }
                // A new signer gets an item labelled with their name; clicking it signs again
                // through item_Click.
                ToolStripMenuItem tsi = new ToolStripMenuItem();
                tsi.Tag = scanUserInfo;
                tsi.Text = scanUserInfo.PersonName + "-扫码签字";
                tsi.Click += item_Click;
                cmsScanSignuture.Items.Add(tsi);
            }
        }
        private void SignatureAdded(object sender, EventArgs e)
        {
            // Once the editor holds at least one signature, the selected node is flagged signed,
            // the tree XML is saved and its row is redrawn.
            if (pdfSignEditor != null && pdfSignEditor.GetSignatureCount() > 0) {
                this.selectBidFileItem.IsHaveSignature = "true";
                SaveBidComposeFileIndexItemList();
                this.tlv_Navigation.RefreshObject(this.selectBidFileItem);
            }

        }

        private void SignatureDeleted(object sender, ControlEventArgs e)
        {

            // The node goes back to unsigned only when the last signature is removed; deleting one
            // of several changes nothing.
            if (pdfSignEditor != null && pdfSignEditor.GetSignatureCount() <= 0)
            {
                this.selectBidFileItem.IsHaveSignature = "false";
                SaveBidComposeFileIndexItemList();
                this.tlv_Navigation.RefreshObject(this.selectBidFileItem);
            }
        }

        #endregion

        #region 共通函数
        /// <summary>
        /// 获取报价信息
        /// </summary>
        /// <returns></returns>
        public List<BidPriceInfo> GetBidPriceList()
        {

            // Returns null when the price XML is missing; otherwise returns the list read under
            // the root bidPriceList.
            string strPriceItemInfoXmlFile = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
            if (!File.Exists(strPriceItemInfoXmlFile))
            {
                return null;
            }

            List<BidPriceInfo> bidPriceInfoLst = new List<BidPriceInfo>();
            bidPriceInfoLst = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(strPriceItemInfoXmlFile, "bidPriceList");
            return bidPriceInfoLst;

        }
        /// <summary>
        /// 校验报价数据
        /// </summary>
        /// <returns></returns>
        public bool CheckPriceData()
        {
            try
            {
                string msg = "";
                var bidPriceList = GetBidPriceList();
                msg = "您好,您的报价信息为空，是否继续？";
                // index is the 1-based position used in messages, and it grows after each entry.
                int index = 1;
                // With no price data the user is told to preview the offer first, and the price
                // node is selected.
                if (!bidPriceList.IsHasData())
                {
                    FrmMessageBox.FrmMessage.ShowModal($"未找到报价文件，请合成预览【{secondPriceInfoForBidder.OfferTitle}】再继续！");
                    tlv_Navigation.SelectedIndex = tlv_Navigation.IndexOf(this.priceFileItem);
                    return false;
                }
                foreach (var bidPrice in bidPriceList)
                {
                    if (bidPrice != null)
                    {
                        // Entries with an empty item name are skipped without checking their
                        // value.
                        if (!string.IsNullOrEmpty((string)bidPrice.PriceItem.Name))
                        {
                            // An empty value stops the check when prices are required; otherwise
                            // the user may choose to continue. Example: if the second of two
                            // entries is empty and prices are required, the 第 2 个 message is shown
                            // and false is returned.
                            if (string.IsNullOrEmpty((string)bidPrice.PriceItem.Value))
                            {
                                //支持不报价
                                if (SystemConfigManager().GetAppSettingsIsMustPrice())
                                {
                                    msg = "您好,您的报价信息为空，不可以继续操作！";
                                    if (bidPriceList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + index + " 个报价信息为空，不可以继续！";
                                    }
                                    FrmMessage.ShowModal(msg);
                                    return false;
                                }
                                else
                                {
                                    if (bidPriceList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + index + " 个报价信息为空，是否继续？";
                                    }
                                    if (FrmMessageBox.FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.OkNo) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                string price = (string)bidPrice.PriceItem.Value;
                                // Text that cannot be parsed leaves result at 0, so it is treated
                                // like a zero price.
                                double.TryParse(price, out var result);
                                if (result == 0)
                                {
                                    msg = "您好,您的报价为0，是否继续？";
                                    if (SystemConfigManager().GetAppSettingsIsMustPrice())
                                    {
                                        msg = "您好,您的报价为0，不可以继续操作！";

                                        if (bidPriceList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + index + " 个报价为0，不可以继续！";
                                        }
                                        FrmMessage.ShowModal(msg);
                                        return false;
                                    }
                                    else
                                    {
                                        if (bidPriceList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + index + " 个报价为0，是否继续？";
                                        }
                                        if (FrmMessageBox.FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.OkNo) == DialogResult.No)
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
                        //支持不报价
                        if (SystemConfigManager().GetAppSettingsIsMustPrice())
                        {
                            // A null entry is handled the same way as an empty value.
                            msg = "您好,您的报价信息为空，不可以继续操作！";
                            if (bidPriceList.Count > 1)
                            {
                                msg = "您好,您的第 " + index + " 个报价信息为空，不可以继续！";
                            }
                            FrmMessage.ShowModal(msg);
                            return false;
                        }
                        else
                        {
                            if (bidPriceList.Count > 1)
                            {
                                msg = "您好,您的第 " + index + " 个报价信息为空，是否继续？";
                            }
                            if (FrmMessageBox.FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.OkNo) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                    index++;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and treated as a failed check.
                Comm.Library.Log.LogHelper.WriteLog("校验报价项错误：" + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断pdf文件是否都已经签章
        /// </summary>
        /// <returns>true 都已签章 false 未签章</returns>
        public bool IsAllpdfFileSign()
        {
            //需要判断文件项都有文件并且至少一个文件
            foreach (var item in bidFileSaveList)
            {
                // Roots without children are skipped.
                if (!item.BidFileIndexItemList.IsHasData()) continue;
                foreach (var innote in item.BidFileIndexItemList)
                {
                    // Each child's file is expected at bidPath plus FileId plus the extension of
                    // FileName.
                    String extension = Path.GetExtension((String)innote.FileName);                    
                    if (File.Exists(Path.Combine(this.bidPath, innote.FileId + extension)))
                    {
                        // Only PDFs whose flag is the text false stop the check; other existing
                        // files pass.
                        if (extension.ToLower().Equals(".pdf") && innote.IsHaveSignature.Equals("false"))
                        {
                            FrmMessage.ShowModal(String.Format("文件【{0}】 没有签章，请签章后再试。", innote.Name));
                            this.tlv_Navigation.SelectedIndex= this.tlv_Navigation.IndexOf(innote);
                            return false;
                        }
                    }
                    else
                    {
                        // A missing file also stops the check, with the same message, and its row
                        // is selected.
                        FrmMessage.ShowModal(String.Format("文件【{0}】 没有签章，请签章后再试。", innote.Name));
                        this.tlv_Navigation.SelectedIndex = this.tlv_Navigation.IndexOf(innote);
                        return false;
                    }
                }
            }

            // True when every child file exists and no PDF is flagged false; with no children at
            // all it is also true.
            return true;
        }

        public bool IsHaveMainFunctions
        {
            get
            {
                return isHaveMainFunctions;
            }
            set
            {
                isHaveMainFunctions = value;
            }
        }

        #endregion

        #region 导航插件

        //插件名称 暂用签章的类名       
        public string PluginName
        {
            get
            {
                // The form's Name, set to FrmSignatures in the designer, serves as the plugin name
                // and as SenderName in broadcasts.
                return this.Name;
            }
        }

        /// <summary>
        /// Assigned by the host; every broadcast uses a null-conditional invoke, so nothing is sent
        /// while it is unset.
        /// </summary>
        public StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }
        /// <summary>
        /// 导航初始化方法
        /// </summary>
        public bool InitData(string biddingDic, SecondPriceInfoForBidder secondPriceInfo)
        {
            try
            {

                // Only stores the folder and round details; the tree and editor are built later by
                // the Load handler.
                this.biddingDic = biddingDic;
                secondPriceInfoForBidder = secondPriceInfo;

                return true;
            }
            catch(Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化签章窗口失败！", ex);
                FrmMessage.ShowModal("初始化签章窗口失败！" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 切换页面的时候刷新数据的方法
        /// </summary>
        public bool RefreshData()
        {
            try
            {
                // Rebuilds and rebinds the tree from disk; the editor and the column getters set
                // at load are kept.
                this.CreateBidFileIndexTreeFile();

                this.SetupBidTree();

                this.InitTreeViewListShowState();
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化刷新签章窗口失败！", ex);
                FrmMessage.ShowModal("初始化刷新签章窗口失败！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置是否从查看入口进入
        /// </summary>
        /// <param name="isView"></param>
        public void InitView(bool isView = false)
        {

        }

        /// <summary>
        /// 离开当前步骤处理
        /// </summary>
        /// <returns></returns>
        public bool LeaveCurrentStep()
        {
            // A running upload blocks leaving the step; otherwise the open PDF is closed before
            // leaving.
            if(isUpload)
            {
                return false;
            }

            if(pdfSignEditor != null)
            {
                pdfSignEditor.ClosePDFFile();
            }
            return true;
        }
        /// <summary>
        /// 关闭当前步骤处理
        /// </summary>
        /// <returns></returns>
        public bool CloseCurrentStep()
        {
            // Closing follows the same rule as LeaveCurrentStep.
            if (isUpload)
            {
                return false;
            }
            if (pdfSignEditor != null)
            {
                pdfSignEditor.ClosePDFFile();
            }

            return true;
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="stepNaviBroadMsg"></param>
        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {

        }

        public void ClosePdfDoc()
        {

        }            

        public void RestFactor()
        {

        }
        /// <summary>
        /// 如果打开PDF文件在此处实现
        /// </summary>
        public void OpenPdfDoc()
        {

        }

        /// <summary>
        ///关闭窗体前置处理
        /// </summary>
        /// <returns></returns>
        public bool FormCloseBefore()
        {
            // Closing is not vetoed here.
            return true;
        }

        /// <summary>
        /// 隐藏右键弹出菜单
        /// </summary>
        /// <param name="MousePosition"></param>
        public void HiddenContextMenu(Point MousePosition)
        {

        }

        /// <summary>
        /// 保存数据
        /// </summary>
        public bool SaveData()
        {
            // Returns true without writing; signature flags are saved when a signature count
            // crosses zero and again before zipping.
            return true;
        }

        #endregion
    }
}
