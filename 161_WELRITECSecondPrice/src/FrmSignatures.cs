/*
 * Runs the signing and upload step for a multi-round price offer. It reads a price-file tree from
 * an XML index under the bidding directory's EBP folder, shows that tree in a list, and hosts a
 * PDF signing control for the selected file. When a signature is added to or removed from the
 * control, the selected item's IsHaveSignature text changes and the tree XML is rewritten
 * immediately. The upload button first runs its checks on the UI thread: the offer window, that
 * every file is signed, and a user confirmation. A background thread then zips the files together
 * with an index XML, applies for the round and uploads the zip. Transfer callbacks update the
 * progress panel, and when the transfer ends the zip's MD5 is sent to confirm the round. InitData
 * must run before the form loads, because every path is built from the directory it stores.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;   
using Comm.Library.XML;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;
using Comm.Library.FileTransferV3;
using ObjectListViewEx;
using WELRITEC.FormBase.Common;
using Comm.Library.Log;
using System.Collections;
using WELRITEC.FormBase;
using WELRITEC.CommonMessage;
using WELRITEC.SecondPrice.SetpNavi;
using WELRITEC.SecondPriceModels;
using System.Security.Cryptography;
using Comm.Library.SystemUtils;
using WELRITEC.FrmMessageBox;
using Comm.Library.Zip;
using WELRITEC.Membership;
using System.Xml;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.GlobalTimer;
using WELRITEC.BaseLibrary;

namespace  WELRITEC.SecondPrice
{
    /// <summary>
    /// Step page driven by a step navigator through ISetpNaviPluginInterfaceBase. The host calls
    /// InitData, then RefreshData and the Leave/Close step methods. The form reports state back
    /// through PluginSendMessageEvent broadcasts.
    /// </summary>
    public class FrmSignatures : Form, ISetpNaviPluginInterfaceBase
    {
        #region  字段

        /// <summary>
        /// Rows bound to the tree. Each root is a copy made in CreateBidFileIndexTreeFile, but the
        /// children appended to it are the same objects held in bidFileSaveList. A flag set on a
        /// selected child is therefore also present in the list that gets saved.
        /// </summary>
        private List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();
        /// <summary>
        /// Root items as read from the tree XML and written back to it.
        /// SaveBidComposeFileIndexItemList serializes this list, IsAllpdfFileSign checks it and
        /// ZipUploadFiles walks it to build the upload.
        /// </summary>
        private List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();
        /// <summary>
        /// Working folder for every offer file: biddingDic plus EBP. While biddingDic is still
        /// null, Path.Combine throws ArgumentNullException, so InitData has to run before anything
        /// reads these paths.
        /// </summary>
        private String bidPath
        {
            get { return Path.Combine(biddingDic, "EBP"); }
        }

        private String TreeXmlPath
        {
            get { return Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }

         /// <summary>
         /// Upload archive. ZipFileList deletes and rebuilds it on each upload, and
         /// FileUpload_FileTranOver hashes it after the transfer.
         /// </summary>
         public String zipPath
        {
            get { return Path.Combine(bidPath, "SecondBidPrice.zip"); }
        }
        private string biddingDic;
        private SecondPriceInfoForBidder secondPriceInfoForBidder;
        /// <summary>
        /// The tree item that signature events write to. SelectedIndexChanged replaces it, and
        /// CellClick uses it to restore the selection when a click lands on empty space.
        /// </summary>
        private BidFileIndexItem selectBidFileItem;
        private BidFileIndexItem priceFileItem = null;

        /// <summary>
        /// Filled by the apply call in UpLoadBidPrice. Its FileRelationId links the upload and the
        /// later completion confirmation to the same application.
        /// </summary>
        private SecondPriceApplyModel secondPriceApplyModel;
        bool isView = false;
        /// <summary>
        /// Read once when the form is constructed. When true, FrmSignatures_Load hides the
        /// drop-down that lets other people scan to sign.
        /// </summary>
        bool isWhoScanWhoSign = SettingConfig.SystemConfigManager().GetIsWhoScanWhoSign();

        /// <summary>
        /// Set to true when the upload panel is shown and reset by each failure path. While it is
        /// true, LeaveCurrentStep and CloseCurrentStep refuse to let the step go. After a confirmed
        /// upload it stays true.
        /// </summary>
        private bool isUpload = false;
        /// <summary>
        /// Decides in SetupBidColumn whether the signature-state column gets its renderer and value
        /// getter.
        /// </summary>
        private bool isViewSignedStatus = false;

        /// <summary>
        /// Created once by InitCtrlData and reused for the life of the form. Every signing action
        /// and PDF load goes through it, and each use checks for null first, so a call made before
        /// Load does nothing.
        /// </summary>
        private CtrlPDFSignature pdfSignEditor = null;
        public int offerTimes = 0;
        #endregion

        #region ISetpNaviPluginInterfaceBase 实现

        /// <summary>
        /// Returns the form's Name, which the designer sets to "FrmSignatures". The same value goes
        /// out as SenderName in every broadcast.
        /// </summary>
        public string PluginName
        {
            get
            {
                return this.Name;
            }
        }

        private bool isHaveMainFunctions = false;

        public bool IsHaveMainFunctions
        {
            get { return isHaveMainFunctions; }
            set { isHaveMainFunctions = value; }
        }

        /// <summary>
        /// Callback supplied by the host. Every broadcast checks it for null first, so the form
        /// still works when no host is attached.
        /// </summary>
        public WELRITEC.SecondPrice.SetpNavi.SetpNaviPluginHelper.StepNaviPluginSendMessage PluginSendMessageEvent { get; set; }

        /// <summary>
        /// Only stores the directory and the offer information; nothing is read from disk here. A
        /// bad directory therefore shows up later, in RefreshData or Load.
        /// </summary>
        public bool InitData(String biddingDic, SecondPriceInfoForBidder secondPriceInfo)
        {
            try
            {
                this.biddingDic = biddingDic;
                this.secondPriceInfoForBidder = secondPriceInfo;

                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化签章窗口失败！",ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("初始化签章窗口失败！" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Re-reads the tree XML and rebinds the tree. Unlike LoadData, it does not recreate the
        /// editor or reinstall the column getters. Any exception is logged, shown to the user and
        /// turned into a false return.
        /// </summary>
        public bool RefreshData()
        {
            try
            {
                CreateBidFileIndexTreeFile();
                SetupBidTree();
                InitTreeViewListShowState();
                return true;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化刷新签章窗口失败！", ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("初始化刷新签章窗口失败！" + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="isView"></param>
        public void InitView(bool isView = false)
        {
        }

        /// <summary>
        /// Returning false keeps the navigator on this step while an upload is in progress.
        /// Otherwise the open PDF is closed so its file is released before the next step.
        /// </summary>
        public bool LeaveCurrentStep()
        {
            if (isUpload) return false;

            if (this.pdfSignEditor != null)
            {
                this.pdfSignEditor.ClosePDFFile();

            }
            return true;
        }

        /// <summary>
        /// Same rule as LeaveCurrentStep: closing is refused during an upload, and otherwise the
        /// PDF is released first.
        /// </summary>
        public bool CloseCurrentStep()
        {
            if (isUpload) return false; 

            if (this.pdfSignEditor != null)
            {
                this.pdfSignEditor.ClosePDFFile();

            }
            return true;
        }

        public void ReceiveMessageEvent(StepNaviBroadMsg stepNaviBroadMsg)
        {
        }

        public void ClosePdfDoc()
        {
        }

        public void RestFactor()
        {
           
        }

        public void OpenPdfDoc()
        {
        }



        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSignatures()
        {
            // Only builds the controls. Data loading waits for the Load event, which has to come
            // after InitData.
            InitializeComponent();
            
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSignatures_Load(object sender, EventArgs e)
        {
            // The CA signing button is shown only when a platform PDF type is configured and the
            // second configuration switch also returns true.
            string PlatType = SettingConfig.SystemConfigManager().GetPlatformPDFType();

            if (string.IsNullOrEmpty(PlatType))
            {
                this.btnCASignature.Visible = false;
            }
            else
            {
                if (!SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec())
                {
                    this.btnCASignature.Visible = false;
                }
                else
                {
                    this.btnCASignature.Visible = true;
                }
            }

            // The scan-sign button and its drop-down arrow both depend on a QR-code PDF type being
            // configured.
            PlatType = SettingConfig.SystemConfigManager().GetQRCodePDFType();

            if (string.IsNullOrEmpty(PlatType))
            {
                this.btnSignature.Visible = false;

                this.btnOtherScan.Visible = false;
            }
            else
            {
                this.btnSignature.Visible = true;

                this.btnOtherScan.Visible = true;

                // When the person who scans must be the one who signs, the drop-down for other
                // signers is hidden while the scan button stays.
                if (isWhoScanWhoSign)
                {
                    this.btnOtherScan.Visible = false;
                }
            }

            // If the scan button is hidden, the CA button moves so that its right edge sits where
            // the scan button's right edge was. With the designer sizes, scan Left 704 plus Width
            // 147 gives an edge at 851, so the 116-wide CA button moves to Left 735.
            if (!btnSignature.Visible)
            {
                int left = btnCASignature.Left;

                btnCASignature.Left = btnSignature.Left + btnSignature.Width - btnCASignature.Width;
            }

            // Data loads after the buttons are laid out. Maximizing last changes the size, which
            // raises SizeChanged and recentres the loading panel.
            LoadData();

            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            // The order matters. The editor must already sit in pnl_Edit before the tree selection
            // loads a PDF into it. The tree XML is read before the getters are installed, and the
            // objects are bound last. Exceptions are only logged, so a failure leaves an empty
            // form without a dialog.
            try
            {              
                InitCtrlData();
                CreateBidFileIndexTreeFile();
                SetupBidTree();
                SetupBidColumn();
                InitTreeViewListShowState();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化签章窗体异常：", ex);
            }
        }

        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on empty space clears the selection. The last selected item is put back so
            // that a file always stays selected; if nothing was selected before, the click is
            // ignored.
            if(e.Item == null)
            {
                if(this.tlv_Navigation.SelectedObject==null)
                {
                    if(this.selectBidFileItem!=null)
                    {
                        this.tlv_Navigation.SelectedObject = selectBidFileItem;
                    }
                    else
                    {
                        return;
                    }
                }    
            }
            
        }

        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tlv_Navigation.SelectedObject != null)
            {
                // Reacts only when the selection moves to a different object, so reselecting the
                // same row does not reload its PDF.
                if(!(this.tlv_Navigation.SelectedObject==this.selectBidFileItem))
                {
                    this.selectBidFileItem = this.tlv_Navigation.SelectedObject as BidFileIndexItem;
                    // Only items whose chapter type is BidPrice or BidPriceAttachment are opened
                    // in the editor. The file is bidPath plus FileNameWithExt, and the previous
                    // PDF is closed first.
                    if (selectBidFileItem != null && (selectBidFileItem.ChapterType == "BidPrice" || selectBidFileItem.ChapterType == "BidPriceAttachment"))
                    {
                        if (this.pdfSignEditor != null)
                        {
                            this.pdfSignEditor.ClosePDFFile();
                            this.pdfSignEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                        }
                    }
                }                
            }
        }


        /// <summary>
        /// 点击树的节点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="OlvHit"></param>
        /// <returns></returns>
        private bool tlv_Navigation_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {
            // Lets the editor check the current document's seals before the selection leaves it.
            // Always returns true, so the selection change is never blocked here.
            if (this.pdfSignEditor != null)
            {
                this.pdfSignEditor.CheckSeal();
            }
            return true;
        }
       
        private void btnSendReceipt_Click(object sender, EventArgs e)
        {
            // Seals are checked first, then IsCanUploadBidPrice runs on the UI thread because it
            // shows dialogs.
            if (this.pdfSignEditor != null)
            {
                this.pdfSignEditor.CheckSeal(); 
            }
            string msg = string.Empty;
            bool isCanUploadBidPrice = IsCanUploadBidPrice(out msg);
            if (!isCanUploadBidPrice)
            {
                // "cancel" is a marker: either the user already saw a message or declined the
                // upload. In that case nothing more is shown, and any other text is logged and
                // displayed.
                if (msg !="cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg); 
                }               
                return;
            }
            // Zipping, applying and uploading run on a background thread so the form stays
            // responsive. UpLoadBidPrice marshals its own UI changes back. IsBackground keeps the
            // thread from holding the process open on exit.
            new System.Threading.Thread(new System.Threading.ThreadStart(UpLoadBidPrice)) { IsBackground = true }.Start();   
        }

        #region 加盖PDF签章
        /// <summary>
        /// 加盖印章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSignature_Click(object sender, EventArgs e)
        {
            // Code "01" falls through to the plain AddSeal branch of Signature.
            Signature("01");
        }
        /// <summary>
        /// 签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCASignature_Click(object sender, EventArgs e)
        {
            // Code "00" selects CA signing in Signature.
            Signature("00");
        }
        private void btnOtherScan_Click(object sender, EventArgs e)
        {
            // Opens the signer drop-down just below the scan button, at the button's left edge
            // inside pnl_Top.
            this.cmsScanSignuture.Show(this.pnl_Top, this.btnSignature.Location.X, this.btnSignature.Top + this.btnSignature.Height);
        }
        private void tsmiOtherSign_Click(object sender, EventArgs e)
        {
            // Code "02" with no known signer: the editor picks the signer and reports it back.
            Signature("02");
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Menu items created by SetCmsScanSignuture carry a ScanUserInfo in Tag. Clicking one
            // signs again with that same signer.
            ToolStripMenuItem dd = sender as ToolStripMenuItem;
            if (dd.Tag is ScanUserInfo)
            {
                ScanUserInfo userid = dd.Tag as ScanUserInfo;
                Signature("02", userid);
            }
        }

        /// <summary>
        /// Dispatches on the code. "00" adds a CA seal. "02" asks another person to sign, using the
        /// logged-in account's access token. Any other code adds a plain seal. Nothing happens if
        /// the editor has not been created.
        /// </summary>
        private void Signature(string SignType, ScanUserInfo scanUserInfo = null)
        {
            if (this.pdfSignEditor != null)
            {
                if (SignType == "00")
                {
                    this.pdfSignEditor.AddSealByCA();
                }
                else if(SignType.Equals("02"))
                {
                    if (scanUserInfo == null)
                    {
                        // When no signer was given, the editor returns the one who signed.
                        // Recording that signer in the drop-down lets the user pick them directly
                        // next time.
                        this.pdfSignEditor.AddSealByOthers(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, out scanUserInfo);
                        SetCmsScanSignuture(scanUserInfo);
                    }
                    else
                    {
                        this.pdfSignEditor.AddSealByOthers(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, scanUserInfo);
                    }
                    
                }
                else
                {
                    this.pdfSignEditor.AddSeal();

                }
            }
        }
        #endregion


        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void FrmEdit_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the upload panel centred. With the designer sizes, (616 − 106) / 2 = 255 and
            // (1306 − 638) / 2 = 334, which matches the panel's designed position.
            panelBidLoading.Top = (this.Height - panelBidLoading.Height) / 2;
            panelBidLoading.Left = (this.Width - panelBidLoading.Width) / 2;
        }

        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                // Header tooltips show the sub-item's full text.
                e.Text = e.SubItem.Text;
            }
        }

        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            // Activating a row, for example by double-clicking, expands or collapses it.
            object selectedObj = this.tlv_Navigation.SelectedObject;
            if (selectedObj != null)
            {
                this.tlv_Navigation.ToggleExpansion(selectedObj);
            }
        }

        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor appears over columns 0 and 2; every other column uses the default
            // cursor.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                this.tlv_Navigation.Cursor = Cursors.Hand;
            }
            else
            {
                this.tlv_Navigation.Cursor = Cursors.Default;
            }
        }

        private void tlv_Navigation_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Only the name column shows its full text as a tooltip, which helps with long file
            // names that get cut off.
            if (e.SubItem != null && e.ColumnIndex == 0)
            {
                e.Text = e.SubItem.Text;
            }
        }

        #region 创建报价结果文件缓存
        /// <summary>
        /// 创建报价的操作树
        /// </summary>
        private void CreateBidFileIndexTreeFile()
        {
            // Both lists are replaced rather than cleared in place. If the tree XML is missing,
            // both stay empty and the tree shows no rows.
            this.tlv_Navigation.TreeColumnRenderer = this.treeRenderer1;            
            treeRenderer1.IsShowLines = false;
            //填写列表
            this.bidFileSaveList = new List<BidFileIndexItem>();
            this.bidFileListWithOperNode = new List<BidFileIndexItem>();
            if (File.Exists(TreeXmlPath))
            {
                this.bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(TreeXmlPath, "bidFileItemList");               
            }

            foreach (BidFileIndexItem item in this.bidFileSaveList)
            {
                // The root is a copy, but its children are the original instances from
                // bidFileSaveList. Signature changes made through tree children are therefore
                // saved with the list, while changes to a root copy are not.
                BidFileIndexItem fileIndexItem = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(item);
                foreach (BidFileIndexItem subItem in item.BidFileIndexItemList)
                {
                    fileIndexItem.BidFileIndexItemList.Add(subItem);
                }
                this.bidFileListWithOperNode.Add(fileIndexItem);
            }
        }

        /// <summary>
        /// 制作报价树
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                // A row shows an expander only when it has children.
                this.tlv_Navigation.CanExpandGetter = delegate(object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;

                    if (item != null)
                    {
                        return item.BidFileIndexItemList.Count == 0 ? false : true;
                    }

                    return false;

                };


                this.tlv_Navigation.ChildrenGetter = delegate(object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null)
                    {
                        // Children are returned only for items with an empty PId, so any item that
                        // has a parent id reports no children. The tree is therefore at most two
                        // levels deep.
                        if (string.IsNullOrEmpty(item.PId))
                        {
                            return item.BidFileIndexItemList;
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
        /// 设置列
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                // ImageGetter returns an image from imageList1, or -1 for a non-item, so the row
                // has no icon.
                SysImageListHelper imageHelper = new SysImageListHelper(this.tlv_Navigation);
                this.olvColName.ImageGetter = delegate(object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item == null)
                    {
                        return -1;
                    }
                    else if (item.ChapterType != null && item.ChapterType == "BidPrice" && item.Type == "BidPrice")
                    {

                        // A price-table item shows the price icon once it is filled, and the
                        // not-imported icon until then.
                        if (item.IsFillSuccess)
                        {
                            return imageList1.Images["price.png"];
                        }
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                    else
                    {
                        // A root shows the file icon as soon as any child has content; otherwise
                        // it shows the category icon.
                        if (item.IsRootNode)
                        {
                            foreach (var node in item.BidFileIndexItemList)
                            {
                                // In C#, && binds tighter than ||, so a child with FileSize > 0
                                // qualifies on its own. Otherwise it needs a FileName, a FileId
                                // and an existing file at bidPath\FileId plus extension. For
                                // example, size 0, FileName "a.pdf", FileId "X" and an existing
                                // bidPath\X.pdf give the file icon.
                                if (node.FileSize > 0 || !string.IsNullOrEmpty(node.FileName) && (!string.IsNullOrEmpty(node.FileId)) && File.Exists(Path.Combine(bidPath, node.FileId + Path.GetExtension(node.FileName))))
                                {
                                    return imageList1.Images["File.png"];
                                }
                            }
                            return imageList1.Images["TreeCategory.png"];
                        }
                        else
                        {
                            // For a leaf, the icon follows the file extension, but only once the
                            // item is filled. The extension is lowercased, so ".PDF" matches. .xls
                            // and .xlsx share the Excel icon. Unknown extensions, unfilled items
                            // and items with no file name all get the not-imported icon.
                            String fileName = item.FileNameWithExt;

                            if (!String.IsNullOrEmpty(fileName))
                            {
                                if (item.IsFillSuccess)
                                {
                                    String fileFullName = Path.Combine(bidPath, item.FileNameWithExt);
                                    String extension = Path.GetExtension(fileFullName).ToLower();

                                    switch (extension)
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

                                            // 默认为未导入图标  
                                            return imageList1.Images["NotImportFile.png"];

                                    }

                                }
                                // 默认为未导入图标  
                                return imageList1.Images["NotImportFile.png"];
                            }
                            else
                            {
                                // 默认为未导入图标  
                                return imageList1.Images["NotImportFile.png"];
                            }
                        }
                    }
                };

                // The signature-state column gets a two-state flag renderer: green for signed and
                // red for unsigned.
                if (isViewSignedStatus)
                {

                    ObjectListViewEx.FlagRendererEx flagRenderForBgSign = new FlagRendererEx();
                    flagRenderForBgSign.Add(SignedStatus.Signed, WELRITEC.SecondPrice.Properties.Resources.signed, "已签章", Color.Green);
                    flagRenderForBgSign.Add(SignedStatus.UnSigned, WELRITEC.SecondPrice.Properties.Resources.unSigned, "未签章", Color.Red);

                    this.olvColSignatureState.AspectGetter = delegate (object x)
                    {
                        BidFileIndexItem fileIndexItem = x as BidFileIndexItem;
                        if (fileIndexItem == null)
                        {
                            return null;
                        }
                        else
                        {
                            // Only non-root PDF items get a value; roots and other files show an
                            // empty cell. Only the exact text "true" counts as signed, and
                            // anything else shows as unsigned.
                            if (!fileIndexItem.IsRootNode && fileIndexItem.IsPDFFile())
                            {
                                this.olvColSignatureState.Renderer = flagRenderForBgSign;

                                if (fileIndexItem.IsHaveSignature == "true")
                                {
                                    return SignedStatus.Signed;

                                }
                                else
                                {
                                    return SignedStatus.UnSigned;
                                }
                            }
                        }

                        return null;
                    };
                }

                // The name column shows Name, and a non-item gets no text.
                this.olvColName.AspectGetter = delegate(object x)
                {
                    BidFileIndexItem item = x as BidFileIndexItem;
                    if (item != null)
                    {
                        return item.Name;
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
        /// 初始化列表展示样式
        /// </summary>
        private void InitTreeViewListShowState()
        {
            // Old objects are cleared before the new list is bound. ExpandAll makes the flat row
            // indices match GetDefaultSelectedIndex. Setting SelectedIndex raises
            // SelectedIndexChanged, which can load a PDF into the editor.
            if (BaseCommonHelper.IsHasData<IEnumerable>(this.tlv_Navigation.Objects))
            {
                this.tlv_Navigation.ClearObjects();
            }
            this.tlv_Navigation.SetObjects(this.bidFileListWithOperNode);
            this.tlv_Navigation.ExpandAll();
            this.tlv_Navigation.SelectedIndex = GetDefaultSelectedIndex();
        }

        /// <summary>
        /// 获取默认焦点位置
        /// </summary>
        /// <returns></returns>
        private int GetDefaultSelectedIndex()
        {
            // Picks the first child row when there is one. If the first root has children, 1 is
            // returned: row 0 is the root and row 1 its first child after ExpandAll. An empty
            // first root gives 0, and an empty or null list gives -1, which means no selection.
            if (this.bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
            {
                if (bidFileListWithOperNode[0].BidFileIndexItemList != null && bidFileListWithOperNode[0].BidFileIndexItemList.Count > 0)
                {
                    return 1;
                }
                return 0;
            }
            return -1;
        }
        #endregion

        #region 签章编辑器
        /// <summary>
        /// 初始化编辑器数据
        /// </summary>
        private void InitCtrlData()
        {
            //初始化编辑器
            if (this.pdfSignEditor == null)
            {
                // The editor is built only once. Removing each handler before adding it means a
                // repeated call cannot attach it twice.
                this.pdfSignEditor = new CtrlPDFSignature();
                this.pdfSignEditor.OnAddSignature -= SignatureAdded;
                this.pdfSignEditor.OnAddSignature += SignatureAdded;
                this.pdfSignEditor.OnDelSignature -= SignatureDeleted;
                this.pdfSignEditor.OnDelSignature += SignatureDeleted;
            }

            // The editor is docked and re-added every time, after the panel is cleared, so
            // pnl_Edit holds only this control.
            this.pdfSignEditor.Dock = DockStyle.Fill;
            this.pnl_Edit.Controls.Clear();
            this.pnl_Edit.Controls.Add(this.pdfSignEditor);

        }
       #endregion

        #region 保存 Xml 数据
        /// <summary>
        /// 保存数据到 Xml
        /// </summary>
        private bool SaveBidComposeFileIndexItemList()
        {
            // Writes bidFileSaveList, not the display list, to the tree XML under the root
            // "bidFileItemList". It never returns false: it either returns true or logs the
            // failure and throws a wrapping exception.
            bool isOk = false;
            try
            {
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(this.bidFileSaveList, "bidFileItemList", TreeXmlPath);

                isOk = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", ex);
                throw new Exception("保存根节点列表文件失败！", ex);
            }

            return isOk;

        }

        #endregion


        #region 报价文件压缩、上传

        /// <summary>
        /// 点击上传报价按钮
        /// </summary>
        private void UpLoadBidPrice()
        {
            // Three stages: zip, apply for the round, then upload. Each of the first two runs
            // inside LoadHelper.ShowMsg, whose boolean result decides whether to continue. A
            // failing stage has already shown its own message before returning false.
            string msg = "正在压缩文件，请稍候...";
            //1)压缩文件
            var result = WELRITEC.FormBase.Common.LoadHelper.ShowMsg((Msg) =>
            {
                Msg.Message = msg;
                if (!ZipUploadFiles())
                {
                    return false;
                }
                return true;
            });
            if (!result) return;

            //2)多轮报价申请
            msg = "开始申请多轮报价";
            LogHelper.WriteLog(">>>" + msg + "...");
            var result2 = WELRITEC.FormBase.Common.LoadHelper.ShowMsg((Msg) =>
            {
                Msg.Message = msg + "，请稍等...";
                
                string processinstanceId = "";
                MessageInfo massageinfo = new MessageInfo();
                // The round is identified by offer times, stage id, tender number and
                // re-evaluation version. The returned model's FileRelationId is needed later by
                // both the upload and the confirmation.
                secondPriceApplyModel = SecondPriceController.GetInstance.SecondBidPriceBidApply(secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId, secondPriceInfoForBidder.TenderNoNumber, secondPriceInfoForBidder.ReEvalVersion, ref processinstanceId, ref massageinfo);
                
      
                // A model without data counts as a failure. The server's MessageDesc is logged and
                // shown on the UI thread.
                if (!BaseCommonHelper.IsHasData<SecondPriceApplyModel>(secondPriceApplyModel))
                {
                    msg = "多轮报价申请失败:" + massageinfo.MessageDesc;
                    LogHelper.WriteLog(">>>" + msg);
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() => FrmMessage.ShowModal(msg)), false);
                    return false;
                }
                return true;
            });
            if (!result2) return;
            LogHelper.WriteLog(">>>开始上传多轮报价");
            // This method runs off the UI thread, so locking the panels, showing the progress
            // panel and setting isUpload all go through Invoke. The PRICE_STATE broadcast with
            // "01" tells the host the transfer is starting.
            this.Invoke(new MethodInvoker(() =>
            {
                pnl_Top.Enabled = false;
                pnl_Edit.Enabled = false;
                tlv_Navigation.Enabled = false;
                panelBidLoading.Top = (this.Height - panelBidLoading.Height) / 2;
                panelBidLoading.Left = (this.Width - panelBidLoading.Width) / 2;
                panelBidLoading.Visible = true;
                isUpload = true;
                if (this.PluginSendMessageEvent != null)
                {
                    this.PluginSendMessageEvent(new StepNaviBroadMsg()
                    {
                        SenderName = this.Name,
                        Action = StepOperationType.PRICE_STATE,
                        Data = "01",
                    });
                }
            }));
            // The zip is uploaded against the applied FileRelationId. All four handlers are
            // attached before UploadFile is called.
            IUploadFile fileUpload = SecondPriceController.GetInstance.UploadInquireCompareFile(zipPath, 
                secondPriceInfoForBidder.TenderNo, 
                secondPriceInfoForBidder.TenderNoNumber, 
                secondPriceInfoForBidder.StageId,
                secondPriceApplyModel.FileRelationId);
            fileUpload.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
            fileUpload.ProgressChanged += new Comm.Library.FileTransferV3.ProgressChangedEventHandler(FileUpload_ProgressChanged);
            fileUpload.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
            fileUpload.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
            fileUpload.UploadFile();
        }

        //压缩文件
        private bool ZipUploadFiles()
        {
            // Returns false, after showing a message, when the tree XML is missing, when zipping
            // fails or when any exception occurs. The saved tree, the index XML and the zip are
            // all rebuilt on every call.
            bool isOk = false;

            try
            {
                //xml文件一致性校验
                string xmlFileName = Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName);
                // The tree XML must still exist. If it has vanished since loading, the user is
                // told to go back and rebuild the files.
                if (!File.Exists(xmlFileName))
                {
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        LogHelper.WriteLog(SecondPriceHelper.BidFileIndexTreeXmlName + "文件缺失");
                        ShowUpLoadErrorMsg("您的电脑环境导致多轮报价索引文件丢失，请返回后点击重新制作，重新编辑上传。");
                    }), false);
                    return isOk;
                }

                // 先写入整个的列表
                SaveBidComposeFileIndexItemList();

                // 子提取出来的用做索引的列表
                var bidFileIndexItems = new List<BidFileIndexItem>();

                // Writes the current signature flags to the tree XML first, so the zipped copy
                // matches the screen. Then it collects every child of every root, skipping roots
                // without children. If the save throws, the catch below handles it.
                foreach (var item in bidFileSaveList)
                {
                    if (!BaseCommonHelper.IsHasData<List<BidFileIndexItem>>(item.BidFileIndexItemList)) continue;

                    foreach (var subItem in item.BidFileIndexItemList)
                    {
                        // Each child's path is bidPath plus FileId plus the extension of FileName.
                        // For example, FileId "F01" and FileName "price.pdf" give bidPath\F01.pdf.
                        string ext = Path.GetExtension(subItem.FileName);

                        // Path
                        subItem.FileFullPath = Path.Combine(bidPath, subItem.FileId + ext);

                        bidFileIndexItems.Add(subItem);
                    }

                }

                //添加到xml索引
                AddPriceXMLIndexItem(bidFileIndexItems);

                // 将增加xml项的列表重新赋值一遍，还是为了增加相应的两条xml明细，tree上是有的，明细是用作xml索引的
                AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.BidFileIndexTreeXmlName, string.Empty);

                // After the price XML entries and the tree XML itself are appended, the combined
                // list is written to a separate index XML next to the tree XML.
                XmlSerializerHelper.SerializerToFile<List<BidFileIndexItem>>(bidFileIndexItems, "bidFileItemList",
                    Path.Combine(bidPath, SecondPriceHelper.BidFileIndexXmlName));

                //压缩
                if (!ZipFileList(bidFileIndexItems, zipPath, bidPath))
                {
                    // ZipFileList fails if any listed file is missing. The zip failure is logged
                    // and shown on the UI thread.
                    BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        LogHelper.WriteLog(">>>多轮报价文件压缩失败");
                        FrmMessage.ShowModal("多轮报价压缩失败！");
                    }), false);
                    return isOk;
                }

                isOk = true;
            }
            catch (Exception ex)
            {
                // The exception's full text goes into both the log and the dialog.
                string msg = "压缩多轮报价文件时出现异常" + ex;

                Comm.Library.Log.LogHelper.WriteLog(msg);

                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    FrmMessage.ShowModal(msg);
                }), false);
            }

            return isOk;
        }

       

        //添加Xml索引文件
        private void AddPriceXMLIndexItem(List<BidFileIndexItem> bidFileIndexItems)
        {
            // Adds the price-related XML files to the upload list. Entries whose files are absent
            // are skipped inside AddBidFileIndexItem. This first entry passes a full path, and
            // Path.Combine keeps a rooted second argument, so it resolves to the same file.
            AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, SecondPriceHelper.BidPriceTableIndexXmlName), "BidPrice");

            AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.PriceXmlName, "system");

            string bidPriceTablePath = Path.Combine(bidPath, SecondPriceHelper.BidPriceTableDetailIndexFileName);

            // If the detail index file exists, every price table's detail and total files are
            // added, along with those of each sub-table.
            if (File.Exists(bidPriceTablePath))
            {
                AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.BidPriceTableDetailIndexFileName, "system");

                List<BidPriceTable> bidPriceTables = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(bidPriceTablePath, "BidPriceTableInfoList");

                foreach (var bidPriceTable in bidPriceTables)
                {
                    AddBidFileIndexItem(bidFileIndexItems, bidPriceTable.DetailFileName, "BidPriceSystemAttachment");
                    AddBidFileIndexItem(bidFileIndexItems, bidPriceTable.TotalFileName, "BidPriceSystemAttachment");


                    foreach (var subBidPriceTable in bidPriceTable.SubBidPriceTableList)
                    {
                        AddBidFileIndexItem(bidFileIndexItems, subBidPriceTable.DetailFileName, "BidPriceSystemAttachment");
                        AddBidFileIndexItem(bidFileIndexItems, subBidPriceTable.TotalFileName, "BidPriceSystemAttachment");
                    }

                }
            }
            else
            {
                // Without the detail index file, the price XML is read instead. Each item's detail
                // file is added when its name is set.
                string bidPriceInfoXmlpath = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);

                BidPriceInfoList bidPriceList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(bidPriceInfoXmlpath);

                foreach (var bidPrice in bidPriceList.BidPriceItems)
                {
                    var bidDetailFileName = bidPrice.PriceDetailFileName;
                    if (!string.IsNullOrEmpty(bidPrice.PriceDetailFileName))
                    {
                        AddBidFileIndexItem(bidFileIndexItems, bidDetailFileName, "BidPriceSystemAttachment");
                    }
                }

                // 添加总报价单xml 也要Add to File
                var mulTotalBidPriceFileName = Path.Combine(bidPath, "MulTotalPriceGrid_" + this.secondPriceInfoForBidder.PackId + ".xml");

                // The total price grid file is named from PackId, for example
                // "MulTotalPriceGrid_7.xml" for pack 7.
                AddBidFileIndexItem(bidFileIndexItems, mulTotalBidPriceFileName, "BidPriceSystemAttachment");
            }

            // 也要加上清单报价Xml
            if (File.Exists(Path.Combine(bidPath, "BidPriceFileItem_" + secondPriceInfoForBidder.PackId + ".xml")))
            {
                // The list price XML and the matching BidPrice_<PackId>.xml are added only when
                // the list price XML exists.
                AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, "BidPriceFileItem_" + secondPriceInfoForBidder.PackId + ".xml"), "BidPriceSystemAttachment");
                // 把xml自己也归档
                AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, "BidPrice_" + secondPriceInfoForBidder.PackId + ".xml"), "BidPriceSystemAttachment");
            }
        }

        /// <summary>
        /// fileName may be a bare name or a full path, and Path.Combine resolves both against
        /// bidPath. A missing file returns false and adds nothing. Callers ignore the result, so
        /// optional files simply drop out. For bidPath\BidPrice_7.xml, Name and FileName become
        /// "BidPrice_7.xml" and FileId becomes "BidPrice_7".
        /// </summary>
        private bool AddBidFileIndexItem(List<BidFileIndexItem> bidFileIndexItems,string fileName, string fileType)
        {
            string fullFileName = Path.Combine(bidPath, fileName);
            if (!File.Exists(fullFileName))
            {
                return false;
            }

            bidFileIndexItems.Add(new BidFileIndexItem()
            {
                Name = Path.GetFileName(fileName),
                FileName = Path.GetFileName(fileName),
                FileFullPath = fullFileName,
                Type = fileType,
                FileId = Path.GetFileNameWithoutExtension(Path.GetFileName(fileName))
            });

            return true;
        }

        //压缩文件集合
        private bool ZipFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName, string filePath)
        {
            //先删除原文件
            if (File.Exists(zipOutputFileName))
            {
                // An old zip is removed first so the new archive does not mix in earlier content.
                File.Delete(zipOutputFileName);
            }

            ZipFile zipfile = new ZipFile();
            List<string> fileFullList = new List<string>();

            // Every entry must exist on disk. The first missing file is logged and stops the whole
            // zip, so a partial archive is never built.
            foreach (var item in fileIndexList)
            {
                string ext = Path.GetExtension(item.FileName);

                //是否存在文件，不存在则提示
                if (!File.Exists(item.FileFullPath))
                {
                    LogHelper.WriteLog("方法名：ZipfFileList ，文件缺失：" + Path.Combine(filePath, item.FileId + ext));
                    return false;
                }

                fileFullList.Add(item.FileFullPath);
            }

            // The ZipFiles result becomes this method's result.
            return zipfile.ZipFiles(fileFullList, zipOutputFileName);
        }
        #endregion

        #region 文件传输回调
        /// <summary>
        /// 文件传送异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // The UI is unlocked and a PRICE_STATE "00" broadcast is sent, both on the UI thread.
            // Because isUpload is reset here, the step can be left again.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.progressBar.Value = 0;
                pnl_Top.Enabled = true;
                pnl_Edit.Enabled = true;
                tlv_Navigation.Enabled = true;
                panelBidLoading.Visible = false;
                isUpload = false;
                FrmMessage.ShowModal("上传报价文件失败：" + exception.Message);
                Comm.Library.Log.LogHelper.WriteLog("上传报价文件失败：" + exception.Message);
                //广播消息
                if (this.PluginSendMessageEvent != null)
                {
                    this.PluginSendMessageEvent(new StepNaviBroadMsg()
                    {
                        SenderName = this.Name,
                        Action = StepOperationType.PRICE_STATE,
                        Data = "00",//表示报价失败
                    });
                }
            }), false);
            // Setting abort tells the transfer to stop instead of retrying.
            abort = true;
        }

        /// <summary>
        /// 设置文件大小，速度，剩余时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="speed"></param>
        void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Size and speed are formatted before the call is marshaled, so only label updates
            // happen on the UI thread.
            string size = Comm.Library.SystemUtils.FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = Comm.Library.SystemUtils.FileUtil.GetFileSizeString((long)speed);
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                String sizeStr = "文件大小：";
                lblFileSize.Text = sizeStr + size;
                String speedStrs = "上传速度：{0}/S";
                lblSpeed.Text = string.Format(speedStrs, speedStr);
                if (speed > 0)
                {
                    // Remaining seconds equal the bytes left divided by the speed. For example,
                    // (10,000,000 − 4,000,000) / 200,000 = 30 s. The division runs only when speed
                    // is above zero, and a negative result, where more bytes were sent than the
                    // total, is clamped to 0.
                    double remainingTimeD = ((double)(totalBytes - transBytes) / speed);
                    remainingTimeD = remainingTimeD < 00 ? 0 : remainingTimeD;
                    string msg = TransTicketsToTime(remainingTimeD);
                    String remainingTimeStr = "剩余时间：";
                    lblRemainingTime.Text = remainingTimeStr + msg;
                }
            }), false);
        }

        /// <summary>
        /// 设置进度条进度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        void FileUpload_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
             {
                 try
                 {
                     // Convert.ToInt32 rounds the percentage to the nearest integer. The bar keeps
                     // its default 0–100 range, so a value outside it makes the setter throw
                     // ArgumentOutOfRangeException. That exception is caught and logged, and the
                     // bar keeps its last value.
                     this.progressBar.Value = Convert.ToInt32(progressPercentage);
                 }
                 catch (Exception ex)
                 {
                     LogHelper.WriteLog(ex.Message);
                 }
             }), false);
        }

        /// <summary>
        /// 文件传输成功
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // The whole confirmation runs inside the UI call. It first broadcasts PRICE_STATE
                // "00" to mark the transfer as finished, then hashes the zip, then asks the server
                // to confirm.
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    if (this.PluginSendMessageEvent != null)
                    {
                        this.PluginSendMessageEvent(new StepNaviBroadMsg()
                        {
                            SenderName = this.Name,
                            Action = StepOperationType.PRICE_STATE,
                            Data = "00",
                        });
                    }
                    //1)计算md5值
                    string fileMd5Str = GetFileMD5Hash(zipPath);
                    // A null hash means the file could not be read, and GetFileMD5Hash has already
                    // shown why. The UI is unlocked and no confirmation is sent.
                    if (!BaseCommonHelper.IsHasData<string>(fileMd5Str))
                    {
                        this.progressBar.Value = 0;
                        pnl_Top.Enabled = true;
                        pnl_Edit.Enabled = true;
                        tlv_Navigation.Enabled = true;
                        panelBidLoading.Visible = false;
                        isUpload = false;
                        return;
                    }
                    MessageInfo message = new MessageInfo();
                    // The hash is uppercased before sending. The confirmation reuses the applied
                    // FileRelationId and the same round fields as the apply call.
                    if (SecondPriceController.GetInstance.ConfirmSecondBidPriceBidComplete(secondPriceApplyModel.FileRelationId, fileMd5Str.ToUpper(), secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId, secondPriceInfoForBidder.TenderNoNumber, secondPriceInfoForBidder.ReEvalVersion, ref message))
                    {
                        //2)文件完成，设置提示
                        // 报价完成提示
                        string msg = "报价上传完成。";
                        LogHelper.WriteLog(msg);
                        FrmMessage.ShowModal(msg);
                       //广播消息关闭操作导航
                        if (this.PluginSendMessageEvent != null)
                        {
                            // On success the host is told to close the navigation. The panels stay
                            // locked and isUpload stays true.
                            this.PluginSendMessageEvent(new StepNaviBroadMsg()
                            {
                                SenderName = this.Name,
                                Action = StepOperationType.CLOSE_NAVIGATION,
                                Data = "",
                            });
                        }                      
                    }
                    else
                    {
                        // On a rejected confirmation the UI is unlocked. The server's description
                        // is shown when it has one, and a generic retry message is shown
                        // otherwise.
                        this.progressBar.Value = 0;
                        pnl_Top.Enabled = true;
                        pnl_Edit.Enabled = true;
                        tlv_Navigation.Enabled = true;
                        panelBidLoading.Visible = false;
                        isUpload = false;
                        LogHelper.WriteLog("报价上传失败：" + message.MessageDesc);
                        if (!string.IsNullOrEmpty(message.MessageDesc))
                        {
                            FrmMessage.ShowModal("报价上传失败：" + message.MessageDesc);
                        }
                        else
                        {
                            string msg = "报价上传失败，请重试。";
                            LogHelper.WriteLog(msg);
                            FrmMessage.ShowModal(msg);
                        }                      
                    }

                }), false);
            }
            catch (Exception ex)
            {
                // Any exception that reaches here gets the same handling as the other failure
                // paths: a PRICE_STATE "00" broadcast, an unlocked UI and a log entry.
                BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
                {
                    //广播消息
                    if (this.PluginSendMessageEvent != null)
                    {
                        this.PluginSendMessageEvent(new StepNaviBroadMsg()
                        {
                            SenderName = this.Name,
                            Action = StepOperationType.PRICE_STATE,
                            Data = "00",
                        });
                    }
                    this.progressBar.Value = 0;
                    pnl_Top.Enabled = true;
                    pnl_Edit.Enabled = true;
                    tlv_Navigation.Enabled = true;
                    panelBidLoading.Visible = false;
                    isUpload = false;
                }), false);

                LogHelper.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// Checks run in this order: the offer window, the signatures on every file, then a user
        /// confirmation. msg comes back empty on success. It holds "cancel" when a dialog was
        /// already shown or the user declined, and otherwise holds text for the caller to show.
        /// </summary>
        private bool IsCanUploadBidPrice(out string msg)
        {
            msg = string.Empty;
            DateTime endTime;
            DateTime startTime;
            // If a date fails to parse, it stays at DateTime.MinValue. A MinValue start is never
            // later than server time, so that check passes. A MinValue end is always earlier than
            // server time, so it reads as past the deadline.
            DateTime.TryParse(secondPriceInfoForBidder.OfferEndDateTime, out endTime);
            DateTime.TryParse(secondPriceInfoForBidder.OfferCreateDateTime, out startTime);
            //不等于当前阶段
            if (!secondPriceInfoForBidder.IsOfferStage)
            {
                // The window is checked only when IsOfferStage is false; during the offer stage
                // the time checks are skipped. A start still in the future is reported here with
                // its own dialog.
                if (DateTime.Compare(startTime, GlobalTimer.GlobalTimer._ServerTime) > 0)
                {
                    FrmMessage.ShowModal("本轮报价未开启");// 2021-4-9提示信息
                    msg = "cancel";
                    return false;
                }
                if (DateTime.Compare(endTime, GlobalTimer.GlobalTimer._ServerTime) < 0)
                {
                    msg = "本轮报价已过截止时间";
                    return false;
                }
            }

            //检测签章
            if (!IsAllpdfFileSign())
            {
                // IsAllpdfFileSign has already shown its message and selected the offending row.
                msg = "cancel";
                return false;
            }


            // Any answer other than OK cancels the upload.
            var result = FrmMessage.Show("报价上传之后就不允许编辑了，您确定要上传本轮报价吗？", FrmMessageType.OK_Cancel);
            if (result != DialogResult.OK)
            {
                msg = "cancel";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the whole file and turns the 16-byte digest into 32 lowercase hex characters; "x2"
        /// keeps leading zeros, so 10 becomes "0a". On any failure it logs the error, shows a
        /// dialog and returns null.
        /// </summary>
        private static string GetFileMD5Hash(string fileName)
        {
            try
            {
                using (FileStream file = new FileStream(fileName, FileMode.Open))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(file);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                string str = "获取文件MD5值异常";
                LogHelper.WriteLog(str + ex.ToString());
                FrmMessage.ShowModal(str + "，请重试");
            }
            return null;
        }

        /// <summary>
        /// 传输时间
        /// </summary>
        /// <param name="tickets"></param>
        /// <returns></returns>
        private string TransTicketsToTime(double tickets)
        {
            // tickets holds seconds here, as computed in FileUpload_OnTimeChanged. The largest
            // unit that fits is chosen and the parts are truncated. 90061 gives 1 day 1 hour 1
            // minute 1 second, 125 gives 2 minutes 5 seconds, and 59.9 gives 59 seconds.
            string timeStr = "";
            if (tickets >= 1 * 3600 * 24)
            {
                int Day = (int)(tickets / (3600 * 24));
                int Hour = (int)((tickets % (3600 * 24)) / 3600);
                int Minute = (int)((tickets % (3600 * 24) % 3600) / 60);
                int Second = (int)((tickets % (3600 * 24) % 3600) % 60);
                timeStr = Day.ToString() + "天 " + Hour.ToString() + "小时 " + Minute.ToString() + "分 " + Second.ToString() + "秒 ";
            }
            else if (tickets >= 1 * 3600)
            {
                int Hour = (int)(tickets / (3600));
                int Minute = (int)((tickets % 3600) / 60);
                int Second = (int)((tickets % 3600) % 60);
                timeStr = Hour.ToString() + "小时 " + Minute.ToString() + "分 " + Second.ToString() + "秒 ";
            }
            else if (tickets >= 1 * 60)
            {
                int Minute = (int)((tickets) / 60);
                int Second = (int)((tickets % 60));
                timeStr = Minute.ToString() + "分 " + Second.ToString() + "秒 ";
            }
            else
            {
                int Second = (int)((tickets));
                timeStr = Second.ToString() + "秒 ";
            }
            return timeStr;
        }
        /// <summary>
        /// 显示提示窗口
        /// </summary>
        /// <param name="strMsg"></param>
        private void ShowUpLoadErrorMsg(string strMsg)
        {
            // Marshals the dialog to the UI thread so that ZipUploadFiles can call it from the
            // worker thread.
            BaseCommonHelper.ControlInvoke(this, new MethodInvoker(() =>
            {
                FrmMessage.ShowModal(strMsg);
            }), false);
        }
        #endregion

        #region 扫码签章查看签章人员
        /// <summary>
        /// Keeps one drop-down entry per SignUserId. A known signer gets a fresh Tag and the method
        /// returns. A new signer gets an item after the two fixed entries, labelled with PersonName
        /// and wired to item_Click. A null signer is ignored.
        /// </summary>
        public void SetCmsScanSignuture(ScanUserInfo scanUserInfo)
        {
            if (scanUserInfo != null)
            {
                foreach (ToolStripMenuItem dd in this.cmsScanSignuture.Items)
                {
                    if (dd.Tag is ScanUserInfo)
                    {
                        ScanUserInfo userid = dd.Tag as ScanUserInfo;
                        if (userid.SignUserId == scanUserInfo.SignUserId)
                        {
                            dd.Tag = scanUserInfo;
                            return;
                        }
                    }
                }
                ToolStripMenuItem TsScanUser = new ToolStripMenuItem();
                TsScanUser.Tag = scanUserInfo;
                TsScanUser.Text = scanUserInfo.PersonName + "-扫码签字";
                TsScanUser.Click += item_Click;
                this.cmsScanSignuture.Items.Add(TsScanUser);
            }
        }
        #endregion

        /// <summary>
        /// Always returns true. Signature state is already written each time it changes, through
        /// SignatureAdded and SignatureDeleted.
        /// </summary>
        public bool SaveData()
        {
            return true;
        }
        #region  签章
        /// <summary>
        /// After the editor adds a seal, any remaining signature marks the selected item as "true".
        /// The tree XML is saved at once and only that row is redrawn. This relies on
        /// selectBidFileItem being the item whose PDF is open.
        /// </summary>
        private void SignatureAdded(object sender, EventArgs e)
        {
            if (pdfSignEditor != null)
            {
                if (pdfSignEditor.GetSignatureCount() > 0)
                {
                    this.selectBidFileItem.IsHaveSignature = "true";
                    SaveBidComposeFileIndexItemList();
                    tlv_Navigation.RefreshObject(this.selectBidFileItem);
                }
            }
        }

        /// <summary>
        /// Only removing the last signature sets "false". Removing one of two signatures leaves the
        /// item marked as signed.
        /// </summary>
        private void SignatureDeleted(object sender, ControlEventArgs e)
        {
            if (pdfSignEditor != null)
            {
                if (pdfSignEditor.GetSignatureCount() <= 0)
                {
                    this.selectBidFileItem.IsHaveSignature = "false";
                    SaveBidComposeFileIndexItemList();
                    tlv_Navigation.RefreshObject(this.selectBidFileItem);
                }
            }
        }

        /// <summary>
        /// Returns null when the price XML is missing; otherwise it returns the list deserialized
        /// from the root "bidPriceList".
        /// </summary>
        public List<BidPriceInfo> GetBidPriceList()
        {
            String bidPriceFileName = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
            if (!File.Exists(bidPriceFileName))
            {
                return null;
            }
            List<BidPriceInfo> bidPriceItemList = new List<BidPriceInfo>();
            bidPriceItemList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(bidPriceFileName, "bidPriceList");
            return bidPriceItemList;

        }

        /// <summary>
        /// 校验是否需要继续上传报价
        /// </summary>
        /// <returns></returns>
        public bool CheckPriceData()
        {
            // Walks the price items and applies the must-price configuration. Under that rule an
            // empty or zero price blocks with a message. Without it, the user is asked yes or no,
            // and No stops. Any exception is logged and returns false.
            try
            {
                string msg = "";
                List<BidPriceInfo> bidPriceItemList = GetBidPriceList();
                msg = "您好,您的报价信息为空，是否继续？";
                int i = 1;
                // A null or empty list shows a message naming OfferTitle and selects
                // priceFileItem's row in the tree.
                if (!BaseCommonHelper.IsHasData<List<BidPriceInfo>>(bidPriceItemList))
                {
                    FrmMessage.ShowModal("未找到报价文件，请合成预览【"+ secondPriceInfoForBidder.OfferTitle + "】再继续！");
                    this.tlv_Navigation.SelectedIndex = this.tlv_Navigation.IndexOf(priceFileItem); //跳转到报价表节点
                    return false;
                }
                // i is the 1-based position over all items, including skipped ones, so the numbers
                // in messages match list order. Items whose PriceItem.Name is empty are not
                // checked.
                foreach (BidPriceInfo bidPrice in bidPriceItemList)
                {
                    //检验item是否为空
                    if (bidPrice != null)
                    {
                        //检验报价项不为空的情况下，进行数据校验
                        if (!string.IsNullOrEmpty(bidPrice.PriceItem.Name))
                        {
                            //运算报价是否为0
                            if (string.IsNullOrEmpty(bidPrice.PriceItem.Value))
                            {
                                // An empty value under the must-price rule stops immediately.
                                // Messages carry the item number only when the list has more than
                                // one item.
                                if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                                {
                                    msg = "您好,您的报价信息为空，不可以继续操作！";
                                    if (bidPriceItemList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，不可以继续！";
                                    }
                                    FrmMessage.ShowModal(msg);
                                    return false;
                                }
                                if (bidPriceItemList.Count > 1)
                                {
                                    msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，是否继续？";
                                }
                                if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                //运算等于0
                                string priceResult = bidPrice.PriceItem.Value;
                                double price;
                                // An unparsable value leaves price at 0, so "abc" is treated the
                                // same as "0".
                                double.TryParse(priceResult, out price);
                                if (price == 0)//报价为0
                                {
                                    msg = "您好,您的报价为0，是否继续？";
                                    if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                                    {
                                        msg = "您好,您的报价为0，不可以继续操作！";
                                        if (bidPriceItemList.Count > 1)
                                        {
                                            msg = "您好,您的第 " + i.ToString() + " 个报价为0，不可以继续！";
                                        }
                                        FrmMessage.ShowModal(msg);
                                        return false;
                                    }
                                    if (bidPriceItemList.Count > 1)
                                    {
                                        msg = "您好,您的第 " + i.ToString() + " 个报价为0，是否继续？";
                                    }
                                    if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else  //检验报价项为空的情况下
                    {
                        // A null entry follows the same rules as an empty value.
                        if (SettingConfig.SystemConfigManager().GetAppSettingsIsMustPrice())
                        {
                            msg = "您好,您的报价信息为空，不可以继续操作！";
                            if (bidPriceItemList.Count > 1)
                            {
                                msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，不可以继续！";
                            }
                            FrmMessage.ShowModal(msg);
                            return false;
                        }
                        if (bidPriceItemList.Count > 1)
                        {
                            msg = "您好,您的第 " + i.ToString() + " 个报价信息为空，是否继续？";
                        }
                        if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.YesNo) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                    i++;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("校验报价项错误：" + ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断文件是否全部签了章
        /// </summary>
        /// <returns></returns>
        public bool IsAllpdfFileSign()
        {
            // Walks the children of the saved roots in order and stops at the first problem. A
            // problem is a missing file at bidPath\FileId plus extension, or a PDF whose
            // IsHaveSignature is exactly "false". Existing non-PDF files pass, and the extension
            // is lowercased before comparing. The offending child is selected, and because tree
            // children are these same objects, IndexOf finds its row.
            foreach (BidFileIndexItem item in bidFileSaveList)
            {
                if (!BaseCommonHelper.IsHasData<List<BidFileIndexItem>>(item.BidFileIndexItemList))
                    continue;
                foreach (BidFileIndexItem subItem in item.BidFileIndexItemList)
                {
                    string ext = Path.GetExtension(subItem.FileName);

                    string fileName = Path.Combine(bidPath, subItem.FileId + ext);
                    if (File.Exists(fileName))
                    {
                        if (ext.ToLower().Equals(".pdf"))
                        {                           
                            if(subItem.IsHaveSignature.Equals("false"))
                            {
                                FrmMessage.ShowModal(string.Format("文件【{0}】 没有签章，请签章后再试。", subItem.Name));
                                this.tlv_Navigation.SelectedIndex = this.tlv_Navigation.IndexOf(subItem);
                                return false;
                            }
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal(string.Format("文件【{0}】 没有签章，请签章后再试。", subItem.Name));
                        this.tlv_Navigation.SelectedIndex = this.tlv_Navigation.IndexOf(subItem);
                        return false;
                    }
                }
            }
            return true;
        }


        #endregion

        #region 不需要实现的接口
        /// <summary>
        /// Always allows the form to close.
        /// </summary>
        public bool FormCloseBefore()
        {
            return true;
        }

        public void HiddenContextMenu(Point MousePosition)
        {
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's component container, which holds the image list, timer and
        /// context menu, and then disposes the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. It wires the tree events, the four buttons, the two
        /// menu entries, and the form's Load, SizeChanged and FormClosing handlers. The context
        /// menu starts with two fixed items, and SetCmsScanSignuture appends signers after them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSignatures));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tlv_Navigation = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColSignatureState = new ObjectListViewEx.OLVColumn();
            this.pnl_Edit = new System.Windows.Forms.Panel();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.btnOtherScan = new System.Windows.Forms.Button();
            this.btnSignature = new System.Windows.Forms.Button();
            this.btnCASignature = new System.Windows.Forms.Button();
            this.btnSendReceipt = new System.Windows.Forms.Button();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cmsScanSignuture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMyself = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtherSign = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_left = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).BeginInit();
            this.panelBidLoading.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.cmsScanSignuture.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl_left.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlv_Navigation
            // 
            this.tlv_Navigation.AllColumns.Add(this.olvColName);
            this.tlv_Navigation.AllColumns.Add(this.olvColSignatureState);
            this.tlv_Navigation.AllowSelectNullItem = false;
            this.tlv_Navigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlv_Navigation.CellEditUseWholeCell = false;
            this.tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColSignatureState});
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
            this.tlv_Navigation.Location = new System.Drawing.Point(5, 50);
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
            // olvColSignatureState
            // 
            this.olvColSignatureState.ForeColor = System.Drawing.Color.Empty;
            this.olvColSignatureState.Width = 65;
            // 
            // pnl_Edit
            // 
            this.pnl_Edit.BackColor = System.Drawing.Color.White;
            this.pnl_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Edit.Location = new System.Drawing.Point(0, 50);
            this.pnl_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Edit.Name = "pnl_Edit";
            this.pnl_Edit.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.pnl_Edit.Size = new System.Drawing.Size(986, 562);
            this.pnl_Edit.TabIndex = 2;
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(334, 255);
            this.panelBidLoading.Margin = new System.Windows.Forms.Padding(4);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(638, 106);
            this.panelBidLoading.TabIndex = 109;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(444, 68);
            this.lblRemainingTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(190, 20);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(239, 68);
            this.lblSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(25, 68);
            this.lblFileSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(24, 17);
            this.lblDes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(584, 20);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(28, 53);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(580, 7);
            this.progressBar.TabIndex = 22;
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.pnl_Top.Controls.Add(this.btnOtherScan);
            this.pnl_Top.Controls.Add(this.btnSignature);
            this.pnl_Top.Controls.Add(this.btnCASignature);
            this.pnl_Top.Controls.Add(this.btnSendReceipt);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(0, 4);
            this.pnl_Top.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(986, 46);
            this.pnl_Top.TabIndex = 0;
            // 
            // btnOtherScan
            // 
            this.btnOtherScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnOtherScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOtherScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherScan.FlatAppearance.BorderSize = 0;
            this.btnOtherScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherScan.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOtherScan.ForeColor = System.Drawing.Color.White;
            this.btnOtherScan.Image = WELRITEC.SecondPrice.Properties.Resources.down_white;
            this.btnOtherScan.Location = new System.Drawing.Point(826, 5);
            this.btnOtherScan.Margin = new System.Windows.Forms.Padding(4);
            this.btnOtherScan.Name = "btnOtherScan";
            this.btnOtherScan.Size = new System.Drawing.Size(24, 35);
            this.btnOtherScan.TabIndex = 41;
            this.btnOtherScan.UseVisualStyleBackColor = false;
            this.btnOtherScan.Click += new System.EventHandler(this.btnOtherScan_Click);
            // 
            // btnSignature
            // 
            this.btnSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignature.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.FlatAppearance.BorderSize = 0;
            this.btnSignature.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignature.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSignature.ForeColor = System.Drawing.Color.White;
            this.btnSignature.Image = WELRITEC.SecondPrice.Properties.Resources.scan;
            this.btnSignature.Location = new System.Drawing.Point(704, 5);
            this.btnSignature.Margin = new System.Windows.Forms.Padding(4);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(147, 35);
            this.btnSignature.TabIndex = 40;
            this.btnSignature.Text = "  扫码签章";
            this.btnSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSignature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSignature.UseVisualStyleBackColor = false;
            this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btnCASignature
            // 
            this.btnCASignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCASignature.AutoSize = true;
            this.btnCASignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnCASignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCASignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCASignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCASignature.ForeColor = System.Drawing.Color.White;
            this.btnCASignature.Image = WELRITEC.SecondPrice.Properties.Resources.CASign;
            this.btnCASignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCASignature.Location = new System.Drawing.Point(578, 5);
            this.btnCASignature.Margin = new System.Windows.Forms.Padding(4);
            this.btnCASignature.Name = "btnCASignature";
            this.btnCASignature.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.btnCASignature.Size = new System.Drawing.Size(116, 35);
            this.btnCASignature.TabIndex = 10;
            this.btnCASignature.Text = "CA签章";
            this.btnCASignature.UseVisualStyleBackColor = false;
            this.btnCASignature.Click += new System.EventHandler(this.btnCASignature_Click);
            // 
            // btnSendReceipt
            // 
            this.btnSendReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendReceipt.AutoSize = true;
            this.btnSendReceipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.btnSendReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendReceipt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendReceipt.ForeColor = System.Drawing.Color.White;
            this.btnSendReceipt.Image = WELRITEC.SecondPrice.Properties.Resources.UploadPrice;
            this.btnSendReceipt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendReceipt.Location = new System.Drawing.Point(860, 5);
            this.btnSendReceipt.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendReceipt.Name = "btnSendReceipt";
            this.btnSendReceipt.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.btnSendReceipt.Size = new System.Drawing.Size(116, 35);
            this.btnSendReceipt.TabIndex = 9;
            this.btnSendReceipt.Text = " 上传报价";
            this.btnSendReceipt.UseVisualStyleBackColor = false;
            this.btnSendReceipt.Click += new System.EventHandler(this.btnSendReceipt_Click);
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
            // cmsScanSignuture
            // 
            this.cmsScanSignuture.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsScanSignuture.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsScanSignuture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMyself,
            this.tsmiOtherSign});
            this.cmsScanSignuture.Name = "menuExport";
            this.cmsScanSignuture.Size = new System.Drawing.Size(205, 52);
            // 
            // tsmiMyself
            // 
            this.tsmiMyself.Name = "tsmiMyself";
            this.tsmiMyself.Size = new System.Drawing.Size(204, 24);
            this.tsmiMyself.Text = "加盖公章或本人签字";
            this.tsmiMyself.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // tsmiOtherSign
            // 
            this.tsmiOtherSign.Name = "tsmiOtherSign";
            this.tsmiOtherSign.Size = new System.Drawing.Size(204, 24);
            this.tsmiOtherSign.Text = "其他人扫码签字";
            this.tsmiOtherSign.Click += new System.EventHandler(this.tsmiOtherSign_Click);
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
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(5, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(310, 50);
            this.panelEx3.TabIndex = 110;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = WELRITEC.SecondPrice.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(14, 22);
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
            this.label3.Location = new System.Drawing.Point(34, 21);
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
            this.pnl_left.Size = new System.Drawing.Size(320, 616);
            this.pnl_left.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnl_Edit);
            this.panel1.Controls.Add(this.pnl_Top);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panel1.Location = new System.Drawing.Point(320, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.panel1.Size = new System.Drawing.Size(986, 616);
            this.panel1.TabIndex = 3;
            // 
            // FrmSignatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1306, 616);
            this.Controls.Add(this.panelBidLoading);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_left);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSignatures";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "签章上传";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdit_FormClosing);
            this.Load += new System.EventHandler(this.FrmSignatures_Load);
            this.SizeChanged += new System.EventHandler(this.FrmEdit_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).EndInit();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            this.cmsScanSignuture.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl_left.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created in InitializeComponent. tlv_Navigation is public and the others are
        /// private.
        /// </summary>
        public ObjectListViewEx.TreeListView tlv_Navigation;
        private ObjectListViewEx.OLVColumn olvColName;
        private System.Windows.Forms.Panel pnl_Edit;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Button btnSendReceipt;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnCASignature;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btnOtherScan;
        private System.Windows.Forms.Button btnSignature;
        private System.Windows.Forms.ContextMenuStrip cmsScanSignuture;
        private System.Windows.Forms.ToolStripMenuItem tsmiMyself;
        private System.Windows.Forms.ToolStripMenuItem tsmiOtherSign;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnl_left;
        private ObjectListViewEx.OLVColumn olvColSignatureState;
        private System.Windows.Forms.Panel panel1;

        #endregion
    }

}
