/*
 * Edits or views one bidder's multi-round price offer. A tree lists a root holding the price item
 * and any PDF attachments. The right panel shows either the price plugin form loaded from a DLL or
 * a PDF preview or signing control for the selected node. The tree lives in two lists:
 * bidFileSaveList, which is serialized to the tree XML under bidPath, and bidFileListWithOperNode,
 * which is bound to the view and whose children are the same objects. Uploading first validates on
 * the UI thread; then a background thread zips the files, applies for the round, uploads the zip
 * and confirms it by MD5, with isUpload blocking close meanwhile.
 */
using Comm.Controls.VCL;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.Zip;
using WELRITEC.BaseHelper;
using static WELRITEC.BaseLibrary.SettingConfig;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.CommonMessage;
using WELRITEC.EditorPlugins;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.GlobalTimer;
using WELRITEC.Membership;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.PriceModels;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.SecondPrice.Common;
using WELRITEC.SecondPrice.Controls;
using WELRITEC.SecondPrice.Properties;
using WELRITEC.SecondPriceModels;
using WELRITEC.UserService;
using WELRITEC.UserService.Model.User;
using ObjectListViewEx;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.AsposeHelper.View;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseModel;
using Comm.Library.XML;
using Comm.Library.FileTransferV3;

namespace WELRITEC.SecondPrice
{
    public partial class FrmEdit : SkinForm.FormUI.FrmSkin
    {
        #region 成员变量

        /// <summary>
        /// 是否是查看报价
        /// </summary>
        private bool isView;

        /// <summary>
        /// Root folder handed in by the caller. Every path below is built under it, so it must be
        /// set before any of them is read, which the default constructor does not do.
        /// </summary>
        private string biddingDic;
        /// <summary>
        /// Folder biddingDic/Bidding. It is passed to the price plugin as BidPath through
        /// GetPriceDic, and nothing else here reads it.
        /// </summary>
        private string biddingPath
        {
            get { return Path.Combine(biddingDic, "Bidding"); }
        }

        /// <summary>
        /// Working folder biddingDic/EBP. The tree XML, the price XML files, each imported file
        /// stored as FileId plus extension, and the upload zip all sit here.
        /// </summary>
        private string bidPath
        {
            get { return Path.Combine(biddingDic, "EBP"); }
        }

        /// <summary>
        /// Index XML that holds bidFileSaveList. CreateBidFileIndexTreeFile creates it when it is
        /// missing, and SaveBidComposeFileIndexItemList rewrites it after each change.
        /// </summary>
        private string TreeXmlPath
        {
            get { return Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName); }
        }

        /// <summary>
        /// Zip built by ZipFileList and sent by UpLoadBidPrice. Its MD5 is what
        /// FileUpload_FileTranOver reports to the server, so the file must stay unchanged between
        /// those steps.
        /// </summary>
        public string zipPath
        {
            get { return Path.Combine(bidPath, "SecondBidPrice.zip"); }
        }
        /// <summary>
        /// 当前轮次报价信息
        /// </summary>
        private SecondPriceInfoForBidder secondPriceInfoForBidder;

        /// <summary>
        /// 报价表数据
        /// </summary>
        private BidPriceTableItemInfo bidPriceTableItemInfo;

        /// <summary>
        /// 当前选择节点
        /// </summary>
        private BidFileIndexItem selectBidFileItem;

        /// <summary>
        /// 报价项
        /// </summary>
        private BidFileIndexItem priceFileItem;

        /// <summary>
        /// 本轮报价信息
        /// </summary>
        private SecondPriceApplyModel secondPriceApplyModel;

        /// <summary>
        /// PDF预览控件
        /// </summary>
        private CtrlPDFPreview pdfEditor;

        /// <summary>
        /// PDF签章控件
        /// </summary>
        private CtrlPDFSignature pdfSignEditor;

        public int offerTimes;

        /// <summary>
        /// Type of the root a file is imported under. OpenFileSelectForm sets it and
        /// AddNewFileToTreeview copies it into the new node.
        /// </summary>
        private string fileType;

        /// <summary>
        /// Full path of the file picked in the dialog. ImportFile and AddNewFileToTreeview read it
        /// rather than taking a parameter, so OpenFileSelectForm must set it first.
        /// </summary>
        private string importFileName;

        /// <summary>
        /// Id of the file being imported, from GetFileId. ImportFile names the stored copy after it
        /// and falls back to a new GUID when it is empty.
        /// </summary>
        private string fileId;

        /// <summary>
        /// Callback handed to the price plugin's InitData. The constructor points it at
        /// TransferMessage, which clears the signed flag when the plugin reports success.
        /// </summary>
        public TransferMessageHandle transferMessage;

        /// <summary>
        /// 是否正在上传
        /// </summary>
        public bool isUpload = false;

        /// <summary>
        /// 带有操作列的绑定列表
        /// </summary>
        List<BidFileIndexItem> bidFileListWithOperNode = new List<BidFileIndexItem>();

        /// <summary>
        /// 正常存储列表
        /// </summary>
        List<BidFileIndexItem> bidFileSaveList = new List<BidFileIndexItem>();

        //注意，不是委托变量，就是事件名，自己定义一个初始化为null的事件然后在合适的位置触发这个事件
        public event DelUploadFile DelUploadFileEvent;
        /// <summary>
        /// Handlers receive "begin" when the upload starts, "failure" on the failure paths, and
        /// "over" after the server confirms the upload.
        /// </summary>
        public delegate void DelUploadFile(string state);

        /// <summary>
        /// 是否是谁扫谁签，
        /// </summary>
        private bool isWhoScanWhoSign=SystemConfigManager().GetIsWhoScanWhoSign();

        #endregion


        #region 窗口加载
        #region 构造函数
        /// <summary>
        /// Designer-only constructor. It leaves biddingDic and the round info unset, and
        /// FrmEdit_Load reads both.
        /// </summary>
        public FrmEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化编辑窗口
        /// </summary>
        /// <param name="biddingDic">投标文件夹路径</param>
        /// <param name="secondPriceInfo">报价数据信息</param>
        /// <param name="isView">是否是查看报价</param>
        public FrmEdit(string biddingDic, SecondPriceInfoForBidder secondPriceInfo,  bool isView)
        {
            InitializeComponent();
            #region 初始化
            //投标文件夹路径
            this.biddingDic = biddingDic;
            this.isView = isView;
            this.secondPriceInfoForBidder = secondPriceInfo;
            // Kept in a field so the same delegate is passed each time a price plugin is
            // initialised.
            transferMessage = TransferMessage;
            #endregion
        }

        #endregion

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEdit_Load(object sender, EventArgs e)
        {
              
            // Without a matching price table there is nothing to edit, so the form closes. When
            // the round takes no price, InitializePriceInfo returns true and loading goes on with
            // bidPriceTableItemInfo left null.
            if (!InitializePriceInfo())
            {
                LogHelper.WriteLog("未找到报价项，退出编辑窗口");
                FrmMessage.ShowModal("未找到报价项，请联系客服人员！");
                this.Close();
                return;
            }

            #region 显示签章按钮
            //显示ca签章按钮
            if (string.IsNullOrEmpty(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetPlatformPDFType()))
            {
                // With no platform PDF type configured the CA button is hidden; otherwise it shows
                // only when CA use on the service certificate is allowed.
                btnCASignature.Visible = false;
            }
            else
            {
                if (!WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec())
                {
                    btnCASignature.Visible = false;
                }
                else
                {
                    btnCASignature.Visible = true;
                }
            }
            //显示扫码签章按钮
            if (string.IsNullOrEmpty(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQRCodePDFType()))
            {
                // Both scan buttons depend on a QR-code PDF type. The dropdown for other signers
                // is also hidden in who-scans-who-signs mode.
                btnSignature.Visible = false;
                btnOtherScan.Visible = false;
            }
            else
            {
                btnSignature.Visible = true;
                btnOtherScan.Visible = true;
                if (isWhoScanWhoSign)
                {
                    btnOtherScan.Visible = false;
                }
            }
            // The no-CA tender mode hides every signing button, whatever the settings above chose.
            if (Consts.ISNoCaTender)
            {
                btnCASignature.Visible = false;
                btnSignature.Visible = false;
                btnOtherScan.Visible = false;
            }
            //调整按钮位置
            if (!btnSignature.Visible)
            {
                // Closes the gap left by a hidden signing button. The CA button is right-aligned
                // to where the signing button ended, and the reference button moves by the same
                // amount. With the designer's sizes, signing ends at 1022 + 147 = 1169, so CA
                // moves from 896 to 1169 - 116 = 1053 and the reference button shifts 157 to the
                // right.
                var dw = btnCASignature.Left;
                btnCASignature.Left = btnSignature.Left + btnSignature.Width - btnCASignature.Width;
                btn_PreReference.Left = btn_PreReference.Left + btnCASignature.Left - dw;
            }
            // Runs after the block above, so when both buttons are hidden it uses the CA button's
            // moved position. The reference button is right-aligned to the CA button's right edge;
            // with the designer's sizes that is 896 + 116 - 155 = 857 when only CA is hidden.
            if (!btnCASignature.Visible)
            {
                btn_PreReference.Left = btnCASignature.Left + btnCASignature.Width - btn_PreReference.Width;
            }
            #endregion

            // Runs after the visibility settings above, so InitCtrlData's view-mode hiding is not
            // undone by them.
            LoadData();
            WindowState = FormWindowState.Maximized;
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 单击【删除】或【导入】
        /// </summary> 
        private void tlv_Navigation_CellClick(object sender, CellClickEventArgs e)
        {
            // A click on empty space gives no item. The earlier selection is restored when the
            // view lost it, and the click is dropped when there was none.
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

            // The action works on the selected row, not on the clicked one.
            BidFileIndexItem biItem = tlv_Navigation.SelectedObject as BidFileIndexItem;
            // Only the operation column acts. An empty cell text there means no action was offered
            // for the row.
            if (e.ColumnIndex == olvColImportOrDel.Index)
            {
                if (string.IsNullOrEmpty(e.Item.SubItems[e.ColumnIndex].Text))
                {
                    return;
                }

                // User-added files get a delete; any other row opens the import dialog for itself.
                if (biItem.IsOtherFile)
                {
                    DelFile(biItem);
                }
                else OpenFileSelectForm(biItem);
            }
        }

        /// <summary>
        /// 树形列表切换选项
        /// </summary>
        private void tlv_Navigation_SelectedIndexChanged(object sender, EventArgs e)
        {
          
            // Does nothing when the selection is cleared or unchanged, so re-selecting the same
            // node never reloads its editor.
            if (tlv_Navigation.SelectedObject != null)
            {
                if (tlv_Navigation.SelectedObject != selectBidFileItem)
                {
                    selectBidFileItem = ((BidFileIndexItem)tlv_Navigation.SelectedObject);

                   

                    // For the price item, the plugin form is created once, cached on the node's
                    // Editor, and then embedded in the right panel.
                    if (selectBidFileItem.ChapterType.Equals("BidPrice"))
                    {
                        priceFileItem = selectBidFileItem;
                        #region 报价类型附件
                        if (priceFileItem.Editor == null)
                        {
                            // The plugin is loaded by reflection from
                            // SecondPriceHelper.PriceDllPath and must expose IPluginInterfaceBase.
                            // If creation or the cast fails, Editor stays null.
                            var dlg = Assembly.LoadFrom(SecondPriceHelper.PriceDllPath);
                            var obj = dlg.CreateInstance("WELRITEC.BidPrice.FrmPrice");

                            if (obj != null)
                            {
                                var frm = obj as WELRITEC.EditorPlugins.IPluginInterfaceBase;
                                if (frm != null)
                                {

                                    priceFileItem.Editor = frm;
                                    // InitData gets the working folder, the node, the options from
                                    // GetPriceDic, the transfer callback and the node's FileId. A
                                    // false result sets DialogResult to Cancel, which closes the
                                    // form when it was shown with ShowDialog.
                                    if (!frm.InitData(bidPath, priceFileItem,
                                        GetPriceDic(),
                                        transferMessage,
                                        priceFileItem.FileId))
                                    {
                                        this.DialogResult = DialogResult.Cancel;
                                    }
                                    // Subscribed together with the cached editor, so RessiveMsg is
                                    // attached once per plugin instance.
                                    frm.ReceiveMessage+= RessiveMsg;
                                }
                            }
                        }
                        var tempFrm = priceFileItem.Editor as Form;
                        pnl_Edit.Controls.Clear();

                       
                        // A Form can only be added to another control after TopLevel is turned
                        // off; it is then docked to fill the panel.
                        tempFrm.TopLevel = false;
                        tempFrm.TopMost = false;
                        tempFrm.Visible = true;
                        tempFrm.Dock = DockStyle.Fill;
                        pnl_Edit.Controls.Add(tempFrm);

                       
                        #endregion
                    }
                    else
                    {

                        // Any other node shows its PDF from bidPath under FileNameWithExt: a
                        // read-only preview in view mode, and the signing control otherwise.
                        if (isView)
                        {
                            if (pdfEditor == null)
                            {
                                pdfEditor = new CtrlPDFPreview();
                            }
                            // The signing control may still hold a file from an earlier selection,
                            // so it is closed before the preview loads.
                            pdfSignEditor?.ClosePDFFile();
                            pdfEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                            pdfEditor.Dock = DockStyle.Fill;
                            pnl_Edit.Controls.Clear();
                            pnl_Edit.Controls.Add(pdfEditor);
                        }
                        else {
                            // When this round takes no price and the first root has no children
                            // yet, a red hint asking for attachments replaces the editor.
                            if (!secondPriceInfoForBidder.IsOkBidPrice && !(bidFileSaveList[0].BidFileIndexItemList.Count > 0))
                            {
                                Label label = new Label();
                                label.Text = "本轮次无需报价，请上传附件!";
                                label.Dock = DockStyle.Fill;
                                label.TextAlign = ContentAlignment.MiddleCenter;
                                label.Font = new System.Drawing.Font("宋体", 16F);
                                label.ForeColor = System.Drawing.Color.Red;
                                pnl_Edit.Controls.Clear();
                                pnl_Edit.Controls.Add(label);
                            }
                            else {
                                // Created once. The handlers are removed before being added so
                                // they are never attached twice.
                                if (pdfSignEditor==null)
                                {
                                    pdfSignEditor = new CtrlPDFSignature();
                                    pdfSignEditor.OnAddSignature -= SignatureAdded;
                                    pdfSignEditor.OnAddSignature += SignatureAdded;
                                    pdfSignEditor.OnDelSignature -= SignatureDeleted;
                                    pdfSignEditor.OnDelSignature += SignatureDeleted; ;
                                }
                                pdfSignEditor?.ClosePDFFile();
                                pdfSignEditor.LoadPDFFile(Path.Combine(bidPath, selectBidFileItem.FileNameWithExt));
                                // No-CA mode only previews the PDF; otherwise the control opens in
                                // signing view.
                                if (Consts.ISNoCaTender)
                                {
                                    pdfSignEditor.SetPreview();
                                }
                                else
                                {
                                    pdfSignEditor.SetSignView();
                                }
                                pdfSignEditor.Dock = DockStyle.Fill;
                                pnl_Edit.Controls.Clear();
                                pnl_Edit.Controls.Add(pdfSignEditor);
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选择树形文件前判断选择文件是否已经合成
        /// </summary>
        private bool tlv_Navigation_BeforeSelectedIndexChanged(object sender, object OlvHit)
        {

            // The row under the mouse is checked, not the target row. A null row or the root makes
            // this handler return false.
            BidFileIndexItem head = this.tlv_Navigation.MouseMoveHitTest.RowObject as BidFileIndexItem;
            if (head == null || head.IsRootNode)
            {
                return false;
            }
            OLVListItem oli = sender as OLVListItem;
            BidFileIndexItem bi = oli?.RowObject as BidFileIndexItem;
            if (bi != null)
            {
                // When the sender row is the price item and its plugin has unsaved changes or its
                // PDF file is missing, the data is saved, the row is refreshed and false is
                // returned. The message asks the user to sign again.
                if (bi.IsBidPriceFile)
                {
                    var editor = (priceFileItem.Editor as WELRITEC.EditorPlugins.IPluginInterfaceBase);
                    if (editor.IsChangeData() || !File.Exists(Path.Combine(bidPath, priceFileItem.FileNameWithExt)))
                    {
                        FrmMessage.ShowModal("【" + secondPriceInfoForBidder.OfferTitle + "】数据发生变化或还未生成，数据保存完成后，请您重新签章。");
                        editor.SaveData();
                        tlv_Navigation.RefreshObject(priceFileItem);

                        return false;
                    }
                }
            }
            // Any other row lets the change through.
            return true;
        }

        /// <summary>
        /// 上传报价按钮事件
        /// </summary>
        private void btnSendReceipt_Click(object sender, EventArgs e)
        {
            #region 判断数据是否满足上传要求
            string msg;
            // A msg of "cancel" marks a check that already talked to the user or was turned down,
            // so no further message is shown.
            if (!IsCanUploadBidPrice(out msg))
            {
                if (msg != "cancel")
                {
                    LogHelper.WriteLog(msg);
                    FrmMessage.ShowModal(msg);
                }
                return;
            }
            #endregion

            // Zipping and upload run on a background thread, and UpLoadBidPrice marshals its own
            // UI updates through Invoke and ControlInvoke.
            Thread tdCommitBidPriceFile = new Thread(UpLoadBidPrice) { IsBackground = true };
            tdCommitBidPriceFile.Start();
        }

        /// <summary>
        /// 签章
        /// </summary>
        private void btnSignature_Click(object sender, EventArgs e)
        {
            // Code "01" reaches the AddSeal branch for PDFs and is forwarded as-is to the price
            // plugin. The tsmiMyself menu item is wired to this handler too.
            Signature("01");
        }

       

        /// <summary>
        /// CA签章
        /// </summary>
        private void btnCASignature_Click(object sender, EventArgs e)
        {
            // Code "00" maps to AddSealByCA for PDFs and is forwarded as-is to the price plugin.
            Signature("00");
        }

        private void btnOtherScan_Click(object sender, EventArgs e)
        {
            // Shows the signer menu inside pnl_Top, at the signing button's left edge and just
            // below its bottom.
            cmsScanSignuture.Show(pnl_Top, btnSignature.Location.X, btnSignature.Top + btnSignature.Height);
        }

        private void tsmiOtherSign_Click(object sender, EventArgs e)
        {
            // Code "02" without a known signer makes AddSealByOthers return a new scanning user,
            // who is then added to the menu.
            Signature("02");
        }

        private void item_Click(object sender, EventArgs e)
        {
            // Menu items added by SetCmsScanSignuture carry an earlier signer in Tag. That signer
            // is passed on so the same person signs again.
            ToolStripMenuItem tsmiItem = sender as ToolStripMenuItem;
            if (tsmiItem.Tag is ScanUserInfo)
            {
                ScanUserInfo scanUserInfo = tsmiItem.Tag as ScanUserInfo;
                Signature("02", scanUserInfo);
            }
        }

        /// <summary>
        /// 签章
        /// </summary>
        private void Signature(string SignType, ScanUserInfo scanUserInfo=null)
        {
            // The price item is signed inside its plugin. The request goes out as a BroadcastMsg
            // whose dictionary carries the sign code, the access token and the optional signer.
            if (selectBidFileItem.ChapterType.Equals("BidPrice"))
            {
                Dictionary<string, object> dictionaryData = new Dictionary<string, object>();
                dictionaryData.Add("signType", SignType);
                dictionaryData.Add("accessToken", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken);
                dictionaryData.Add("scanUserInfo", scanUserInfo);
                // bidprice is added only when exceeding the original price is restricted and a
                // value exists. prevbidprice is added only when the round flag asks for it;
                // otherwise the plugin sees no such key.
                if (Consts.Instance.GetIsRestrictExceedingBidPrice()&&secondPriceInfoForBidder.OriBidPrice!=null)
                {
                    dictionaryData.Add("bidprice", secondPriceInfoForBidder.OriBidPrice);
                }
                if (secondPriceInfoForBidder.IsOkBigPrevBidPrice)
                {
                    dictionaryData.Add("prevbidprice", secondPriceInfoForBidder.PrevBidPrice);
                }
                (priceFileItem.Editor as IPluginInterfaceBase).SendMessage(new BroadcastMsg { Action = ActionTypeEnum.sign, ObjectData = dictionaryData });
            }
            else
            {
                // For attachments nothing happens until a PDF signing control has been created by
                // selecting a PDF node in edit mode.
                if (pdfSignEditor != null)
                {
                    if (SignType == "00")
                    {
                        pdfSignEditor.AddSealByCA();
                    }
                    else if (SignType.Equals("02"))
                    {
                        // A fresh signer comes back through the out parameter and is remembered in
                        // the menu; a known signer is passed straight in.
                        if (scanUserInfo == null)
                        {
                            //扫码人员签字
                            pdfSignEditor.AddSealByOthers(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, out scanUserInfo);
                            SetCmsScanSignuture(scanUserInfo);
                        }
                        else
                        {
                            pdfSignEditor.AddSealByOthers(Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, scanUserInfo);
                        }
                    }
                    else
                    {
                        // Any other code, including "01", places the ordinary seal.
                        pdfSignEditor.AddSeal();
                    }
                }
            }
        }

        /// <summary>
        /// 引用上一次报价文件
        /// </summary>
        private void btn_PreReference_Click(object sender, EventArgs e)
        {
            // Opens the picker of earlier offers with the round info, the price table and the root
            // folder.
            FrmPreBidPriceFile frm = new FrmPreBidPriceFile(secondPriceInfoForBidder, bidPriceTableItemInfo, biddingDic);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // On OK the right panel and the open PDF are cleared first, since the rebuild with
                // isRefrence true deletes the price PDF. The tree is then rebound on the UI
                // thread.
                FrmLoading.GetInstance().ShowLoading("正在加载上一次报价数据...", this, () =>
                {
                    pnl_Edit.Controls.Clear();
                    pdfSignEditor?.ClosePDFFile();
                    CreateBidFileIndexTreeFile(true);
                    this.ControlInvoke(InitTreeViewListShowState);
                }, true);
                // After referencing, the current price XML is removed, so CheckPriceData reports
                // the price file as missing until it is written again.
                DelBidPriceFile();
            }
            // Runs whether or not the dialog was accepted. LoadData reads this state for bidPath
            // before forcing a reference.
            SecondPriceController.GetInstance.SetAutoRefPrePriceState(bidPath);
          
        }

        /// <summary>
        /// 传输中禁止按钮
        /// </summary>
        private void FrmEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled while isUpload is true; the transfer handlers reset it.
            if (isUpload)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 窗体尺寸变动,设置控件位置
        /// </summary>
        private void FrmEdit_SizeChanged(object sender, EventArgs e)
        {
            // Centres the loading panel. For a form width of 1306 and the panel's 638, the left
            // edge is (1306 - 638) / 2 = 334.
            panelBidLoading.Top = (this.Height - panelBidLoading.Height) / 2;
            panelBidLoading.Left = (this.Width - panelBidLoading.Width) / 2;
        }

        private void tlv_Navigation_HeaderToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (e.SubItem != null)
            {
                e.Text = e.SubItem.Text;
            }
        }

        /// <summary>
        /// ListView中项被激活
        /// </summary>
        private void tlv_Navigation_ItemActivate(object sender, EventArgs e)
        {
            object model = tlv_Navigation.SelectedObject;
            if (model != null)
            {
                // Activating a row, for example by double-click or Enter, opens or closes its
                // children.
                tlv_Navigation.ToggleExpansion(model);
            }
        }

        private void tlv_Navigation_CellOver(object sender, CellOverEventArgs e)
        {
            // Columns 0 and 2 are the name and operation columns in the designer's order, the
            // clickable ones; the signature column keeps the default cursor.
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
        /// 树形序列名称
        /// </summary>
        private void tlv_Navigation_CellToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            // Only the name column gets a tooltip, carrying the full cell text.
            if (e.SubItem != null && e.ColumnIndex == 0)
            {
                e.Text = e.SubItem.Text;
            }
        }

        /// <summary>
        /// 绑定控件数据
        /// </summary>
        private void LoadData()
        {
            // Order matters. The lists must exist before the view binds them and its getters read
            // them, and InitCtrlData needs the bidPriceTableItemInfo found by InitializePriceInfo.
            this.CreateBidFileIndexTreeFile(false);
            SetupBidTree();
            SetupBidColumn();
            InitTreeViewListShowState();
            InitCtrlData();

            // View mode never forces a reference to the earlier offer.
            if (!isView)
            {
                
              
                //强制引用上一轮报价
                if (Consts.Instance.GetIsLoadPrePrice())
                {
                    // The forced reference runs only when the config asks for it, the folder's
                    // state is not yet set, a price table exists and its type is not "01". It
                    // calls the button handler directly.
                    if (!SecondPriceController.GetInstance.GetAutoRefPrePriceState(bidPath) && bidPriceTableItemInfo != null && !bidPriceTableItemInfo.PriceTableType.Equals("01"))
                    {
                        btn_PreReference_Click(null, null);
                    }
                }
                
            }
        }

        #endregion

        #region 生成树形列表数据
        /// <summary>
        /// 生成或重新生成附件索引文件
        /// </summary>
        private void CreateBidFileIndexTreeFile(bool isRefrence)
        {
            this.tlv_Navigation.TreeColumnRenderer = treeRenderer1;
            treeRenderer1.IsShowLines = false;
            // Both lists start empty on each call, so a rebuild replaces the tree rather than
            // appending to it.
            bidFileSaveList = new List<BidFileIndexItem>();
            bidFileListWithOperNode = new List<BidFileIndexItem>();

            // First run: the tree is created from scratch. The root's Type is BidPrice, which is
            // how AddBidFileIndexItemToRootNode and SetDocGenerateAttr find it.
            if (!File.Exists(this.TreeXmlPath))
            {
                BidFileIndexItem itemTreeRoot = new BidFileIndexItem
                {
                    Name = "多轮报价",
                   
                    Type = "BidPrice",
                    ChapterType = "TenderLetter",
                    IsRootNode=true
                };
                // The price child is added only when this round takes a price. It gets a fresh
                // FileId, and its name and PDF file name are built from the round number and the
                // organisation name; for round 2 the name starts with 第2轮报价.
                if (secondPriceInfoForBidder.IsOkBidPrice) {
                    itemTreeRoot.BidFileIndexItemList = new List<BidFileIndexItem>{
                    new BidFileIndexItem() {
                        Name = string.Format("第{0}轮报价{1}", secondPriceInfoForBidder.OfferTimes,Consts.Instance.OrgName),
                        Type = "BidPrice",
                        ChapterType = "BidPrice",
                        IsHaveSignature = "false",
                        IsHaveWaterMark = "false",
                        FileId = Guid.NewGuid().ToString("N"),
                        FileName = string.Format("第{0}轮报价{1}.pdf", secondPriceInfoForBidder.OfferTimes,Consts.Instance.OrgName)
                        }
                    };
                }
                // Written immediately so the tree XML exists before anything else reads or zips
                // it.
                bidFileSaveList.Add(itemTreeRoot);

                //保存投标文件树形数据
                XmlSerializerHelper.SerializerToFile(bidFileSaveList, "bidFileItemList", TreeXmlPath);
            }
            else
            {
                // Later runs reload the saved tree, keeping imported attachments and signature
                // flags.
                bidFileSaveList = XmlSerializerHelper.DeserializerFromFile<List<BidFileIndexItem>>(TreeXmlPath, "bidFileItemList");
                if (isRefrence)
                {
                    //找到报价节点
                    var item0 = bidFileSaveList[0].BidFileIndexItemList.Find(c => c.Type.Equals("BidPrice") && c.ChapterType.Equals("BidPrice"));
                    // Referencing the previous offer renames the price child to the round title,
                    // marks it unsigned and deletes its generated PDF, which must then be produced
                    // and signed again.
                    if (item0 != null)
                    {
                        item0.Name = secondPriceInfoForBidder.OfferTitle;
                        item0.IsHaveSignature = "false";
                        if (File.Exists(Path.Combine(bidPath, item0.FileNameWithExt)))
                        {
                            File.Delete(Path.Combine(bidPath, item0.FileNameWithExt));
                        }
                    }
                }
            }
            // Builds the bound list. Each saved root goes through DeepCopyByReflect and then gets
            // the saved children appended as the same objects, so flags changed on a child through
            // the view are also what SaveBidComposeFileIndexItemList writes.
            foreach (BidFileIndexItem softwareTreeItem in bidFileSaveList)
            {
                BidFileIndexItem BidFileIndexItem = BidFileIndexItem.DeepCopyByReflect<BidFileIndexItem>(softwareTreeItem);
                foreach (BidFileIndexItem biItem in softwareTreeItem.BidFileIndexItemList)
                {
                    BidFileIndexItem.BidFileIndexItemList.Add(biItem);
                }
                bidFileListWithOperNode.Add(BidFileIndexItem);
            }
            // Saves straight away so a reference rename and reset reaches the XML.
            SaveBidComposeFileIndexItemList();
           
            

        }

        /// <summary>
        /// 设置文件树形列表
        /// </summary>
        private void SetupBidTree()
        {
            try
            {
                //展开按钮
                this.tlv_Navigation.CanExpandGetter = delegate (object x)
                {
                    // A row can expand only when it has at least one child.
                    BidFileIndexItem fileNameWithExt = x as BidFileIndexItem;
                    return fileNameWithExt != null && (fileNameWithExt.BidFileIndexItemList.Count == 0 ? 0 : 1) != 0;
                };

                //文件树节点数量数量
                this.tlv_Navigation.ChildrenGetter = delegate (object x)
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;

                    if (bidFileIndexItem != null)
                    {
                        // Only items with an empty PId hand out their children; any other item
                        // shows none, even if its list holds entries.
                        if (String.IsNullOrEmpty(bidFileIndexItem.PId))
                        {
                            return bidFileIndexItem.BidFileIndexItemList;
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
        /// 设置树形文件图标和操作键
        /// </summary>
        private void SetupBidColumn()
        {
            try
            {
                //图标
                FlagRendererEx flagRendererEx = new FlagRendererEx();
                // Maps each operation value returned by the operation column's AspectGetter to an
                // icon and a text.
                flagRendererEx.Add(SysImageListHelper.OperTypes.Delete, Resources.bidFileDelete, SecondPriceHelper.deleteStr, Color.Black);
                flagRendererEx.Add(SysImageListHelper.OperTypes.Add, Resources.Add, SecondPriceHelper.ImportResponseStr, System.Drawing.Color.Black);
                flagRendererEx.Add(SysImageListHelper.OperTypes.Import, Resources.Import, SecondPriceHelper.ImportStr, Color.Black);
                olvColImportOrDel.Renderer = flagRendererEx;

                SysImageListHelper sysImageListHelper = new SysImageListHelper(tlv_Navigation);

                // The price item shows price.png once filled and NotImportFile.png before that. A
                // root shows File.png if any child has a file and TreeCategory.png otherwise.
                // Other nodes pick their icon by extension.
                this.olvColName.ImageGetter = delegate (object x)
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem == null)
                    {
                        return -1;
                    }

                    if (bidFileIndexItem.ChapterType != null && bidFileIndexItem.ChapterType == "BidPrice" && bidFileIndexItem.Type == "BidPrice")
                    {
                        if (bidFileIndexItem.IsFillSuccess)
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
                        if (bidFileIndexItem.IsRootNode)
                        {
                            //如果该分类有文件
                            foreach (BidFileIndexItem item in bidFileIndexItem.BidFileIndexItemList)
                            {
                                // A child counts as having a file when its FileSize is positive,
                                // or when it has a FileName and a FileId and bidPath holds FileId
                                // plus the FileName's extension.
                                if (item.FileSize > 0 || !string.IsNullOrEmpty(item.FileName) && !string.IsNullOrEmpty(item.FileId) && File.Exists(Path.Combine(bidPath, item.FileId + Path.GetExtension(item.FileName))))
                                {
                                    return imageList1.Images["File.png"];
                                }
                            }
                            return imageList1.Images["TreeCategory.png"];
                        }

                        string fileName = bidFileIndexItem.FileNameWithExt;
                        //对应的文件
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // A filled node picks its icon by the stored file's lower-cased
                            // extension. An extension outside the list falls through to the
                            // NotImportFile block after the switch.
                            if (bidFileIndexItem.IsFillSuccess)
                            {
                                string filePath = Path.Combine(bidPath, bidFileIndexItem.FileNameWithExt);
                                string ext = Path.GetExtension(filePath).ToLower();
                                switch (ext)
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
                                }
                            }
                            else
                            {
                                return imageList1.Images["NotImportFile.png"];
                            }
                            {
                                return imageList1.Images["NotImportFile.png"];
                            }
                        }
                        //没有对应的文件
                        else
                        {
                            return imageList1.Images["NotImportFile.png"];
                        }
                    }
                };
                // Signed and unsigned flags for the signature column, shown in green and red.
                FlagRendererEx flagRenderForBgSign = new FlagRendererEx();
                flagRenderForBgSign.Add(SignedStatus.Signed, Resources.signed, "已签章", Color.Green);
                flagRenderForBgSign.Add(SignedStatus.UnSigned, Resources.unSigned, "未签章", Color.Red);
                

                this.olvColSignatureState.AspectGetter = delegate (object x)
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    // No-CA mode leaves the signature column empty for every row.
                    if (Consts.ISNoCaTender)
                    {
                        return null;
                    }
                    if (bidFileIndexItem == null)
                    {
                        return null;
                    }
                    // Only non-root PDF nodes show a state. "true" in IsHaveSignature reads as
                    // signed, and any other value as unsigned.
                    if (!bidFileIndexItem.IsRootNode)
                    {
                        if (bidFileIndexItem.IsPDFFile)
                        {
                            // The renderer is assigned from inside the getter, on each PDF row the
                            // column reads.
                            olvColSignatureState.Renderer = flagRenderForBgSign;
                            if (bidFileIndexItem.IsHaveSignature == "true")
                            {
                                return SignedStatus.Signed;
                            }
                            return SignedStatus.UnSigned;

                        }
                    }
                    return null;
                };

                //名称
                this.olvColName.AspectGetter = delegate (object x)
                {
                    BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                    if (bidFileIndexItem != null)
                    {
                        return bidFileIndexItem.Name;
                    }
                    return null;
                };

                //操作项
                this.olvColImportOrDel.AspectGetter = delegate (object x)
                {
                    // Any error here is logged and the cell gets no action, instead of breaking
                    // the redraw.
                    try
                    {
                        BidFileIndexItem bidFileIndexItem = x as BidFileIndexItem;
                        if (bidFileIndexItem == null)
                        {
                            return null;
                        }

                        //查看报价方式，不提供删除
                        if (isView)
                        {
                            // View mode offers no action on any row.
                            return null;
                        }

                        //用户添加的文件，显示删除按钮
                        if (bidFileIndexItem.IsOtherFile)
                        {
                            // User-added attachments get delete, which CellClick turns into
                            // DelFile.
                            return SysImageListHelper.OperTypes.Delete;
                        }

                        // A non-root node with no FileId yet, or one with IsShowDelPic set, gets
                        // import, which CellClick turns into OpenFileSelectForm.
                        if (!bidFileIndexItem.IsRootNode && String.IsNullOrEmpty(bidFileIndexItem.FileId))
                        {
                            return SysImageListHelper.OperTypes.Import;
                        }
                        if (bidFileIndexItem.IsShowDelPic)
                        {
                            return SysImageListHelper.OperTypes.Import;
                        }
                        if (bidFileIndexItem.IsRootNode)
                        {
                            return null;
                        }
                        return null;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("文件制作树控件设置操作栏图片失败", ex);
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
        /// 刷新UI列表数据
        /// </summary>
        private void InitTreeViewListShowState()
        {
            // Clears before binding so a rebuild after referencing leaves no old rows behind.
            if (this.tlv_Navigation.Objects.IsHasData())
            {
                this.tlv_Navigation.ClearObjects();
            }
            this.tlv_Navigation.SetObjects(this.bidFileListWithOperNode);
            // Expanding everything before selecting makes row 1 the root's first child.
            tlv_Navigation.ExpandAll();
            tlv_Navigation.SelectedIndex = GetDefaultSelectedIndex();
        }

        /// <summary>
        /// Returns 1 for the first child when the first root has children, 0 for the root alone,
        /// and -1 when there is no tree at all.
        /// </summary>
        private int GetDefaultSelectedIndex()
        {
            if (bidFileListWithOperNode != null && bidFileListWithOperNode.Count > 0)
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

        #region 报价窗体初始化

        /// <summary>
        /// 从环境文件报价列表中加载报价数据
        /// </summary>
        private void InitCtrlData()
        {
            labTitle.Text = secondPriceInfoForBidder.OfferTitle;
            // View mode hides the deadline, the add-attachment box and every action button, and
            // retitles the window.
            if (isView)
            {
                label1.Visible = false;
                labEndTime.Visible = false;
                panAddAttachment.Visible = false;

                btn_PreReference.Visible = false;
                btnCASignature.Visible = false;
                btnSignature.Visible = false;
                btnSendReceipt.Visible = false;
                btnOtherScan.Visible = false;
                this.Text = "查看报价";
                return;
            }
            else
            {
                // The end time is shown as yyyy-MM-dd HH:mm; a string DateTime.Parse cannot read
                // throws here.
                if (!string.IsNullOrEmpty(secondPriceInfoForBidder.OfferEndDateTime))
                {
                    labEndTime.Text = DateTime.Parse(secondPriceInfoForBidder.OfferEndDateTime).ToString("yyyy-MM-dd HH:mm");
                }

                // When an empty end time is allowed, the deadline label pair is hidden even if a
                // time was filled in above.
                if (Consts.Instance.GetIsAllowOfferEndDateTimeEmpty())
                {
                    label1.Visible = false;
                    labEndTime.Visible = false;
                }
                
                // Referencing an earlier offer needs a price table, so the button is hidden when
                // the round takes no price or the table type is "01". bidPriceTableItemInfo is
                // non-null on the price branch because FrmEdit_Load closes the form when
                // InitializePriceInfo fails.
                if (!secondPriceInfoForBidder.IsOkBidPrice)
                {
                    btn_PreReference.Visible = false;
                }
                else
                {
                    btn_PreReference.Visible = !bidPriceTableItemInfo.PriceTableType.Equals("01") ? true : false;
                }
            }
        }

        /// <summary>
        /// 报价项初始化
        /// </summary>
        private bool InitializePriceInfo()
        {
            // A round without a price needs no price table, so this returns true with
            // bidPriceTableItemInfo left null. Otherwise the table index XML must exist and hold a
            // match.
            if (!secondPriceInfoForBidder.IsOkBidPrice)
            {
                LogHelper.WriteLog("不允许报价，不复制报价数据");
                return true;
            }
            string BidPriceTableIndexXmlPath = Path.Combine(bidPath, SecondPriceHelper.BidPriceTableIndexXmlName);
            if (File.Exists(BidPriceTableIndexXmlPath))
            {
                LogHelper.WriteLog("查找报价项");
                List<BidPriceTableItemInfo> bidPriceTableInfoList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTableItemInfo>>(BidPriceTableIndexXmlPath, "BidPriceTableInfoList");
                if (bidPriceTableInfoList != null && bidPriceTableInfoList.Count > 0)
                {
                    foreach (BidPriceTableItemInfo item in bidPriceTableInfoList)
                    {
                        //多项目并合并是否打开
                        if (SecondPriceController.GetInstance.TenderProject.IsPack != null && SecondPriceController.GetInstance.TenderProject.IsPack.Equals("01"))
                        {
                            // In packed projects the table is matched by PackId. Otherwise the
                            // table's PackId is compared with the round's TenderNoNumber. The
                            // first match wins.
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
                return bidPriceTableItemInfo != null;
            }
            else
            {
                // The index file is missing; only the code BMSP001 is logged.
                LogHelper.WriteLog("BMSP001");
                return false;
            }
        }

        /// <summary>
        /// 获取报价表参数
        /// </summary>
        private Dictionary<string, string> GetPriceDic()
        {
            // Builds the options for the price plugin's InitData. Missing values become empty
            // strings or defaults: PriceTableType falls back to "01" when there is no table, and
            // isPack falls back to "01".
            Dictionary<string, string> dic = new Dictionary<string, string>();
            if (bidPriceTableItemInfo == null || bidPriceTableItemInfo.PriceTableType == null)
            {
                dic.Add("PriceTableType", "01");
            }
            else
            {
                dic.Add("PriceTableType", bidPriceTableItemInfo.PriceTableType);
            }
            dic.Add("IsHasBill", false.ToString());
            dic.Add("BidPath", biddingPath);
            dic.Add("PackId", secondPriceInfoForBidder.PackId);
            dic.Add("PackCode", "");
            dic.Add("TenderNo", secondPriceInfoForBidder.TenderNo);
            dic.Add("TenderNoNumber", secondPriceInfoForBidder.TenderNoNumber);
            dic.Add("OrganizationName", Consts.Instance.BidderCompanyName);
            dic.Add("isPack", secondPriceInfoForBidder.IsPack??"01");
            // IsSign is "00" in view mode and "01" when editing.
            dic.Add("IsSign", isView ? "00" : "01");
            dic.Add("PrevBidPrice",secondPriceInfoForBidder.PrevBidPrice??"");
            dic.Add("IsBigPrevBidPrice", secondPriceInfoForBidder.IsBigPrevBidPrice??"");
            dic.Add("IsisBidPrice", secondPriceInfoForBidder.IsBidPrice ?? "");
            dic.Add("isCheckBidPrice", secondPriceInfoForBidder.IsCheckBidPrice ?? "");
            // isShowProportion is added only when enabled; otherwise the key is absent, not
            // "false".
            if (Consts.Instance.GetIsShowProportion())
            {
                dic.Add("isShowProportion", "true");
            }
            
            // ISNoCaTender goes in as bool.ToString(), so it reads "True" or "False".
            dic.Add("ISNoCaTender", Consts.ISNoCaTender.ToString());
            return dic;
        }

        #region 删除文件
        /// <summary>
        /// 显示文件选择窗口
        /// </summary>
        private void ShowFileSelectFrm()
        {
            // Imports under the root whose Type matches the selected row's Type.
            var item = bidFileListWithOperNode.Find(c => ((BidFileIndexItem)tlv_Navigation.SelectedObject).Type == c.Type && c.IsRootNode == true);
            if (item != null)
            {
                OpenFileSelectForm(item);
            }
        }

        /// <summary>
        /// Picks one PDF and imports it under bfii. The loop reopens the dialog only after a
        /// rejected extension; every other path, including cancel, leaves after one pass.
        /// </summary>
        public void OpenFileSelectForm(BidFileIndexItem bfii)
        {
            // Clears the shared import state, so a cancelled pick leaves no stale type or path for
            // a later import.
            fileType = String.Empty;
            importFileName = String.Empty;
            string fileName = string.Empty;
            string fileShowName = string.Empty;
          
            while (true)
            {
                using (OpenFileDialog file = new OpenFileDialog())
                {
                    file.Title = "导入附件";
                    file.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    file.Filter = @"支持的文档格式*.pdf;|*.pdf;";
                    file.RestoreDirectory = true;
                    file.FilterIndex = 1;

                    if (file.ShowDialog() == DialogResult.OK)
                    {
                        //文件格式核查
                        string ext = Path.GetExtension(file.FileName).ToLower();
                        // A file with no extension, or one whose extension is not found in the
                        // lower-cased filter text, gets a message and the dialog opens again.
                        if (string.IsNullOrEmpty(ext) || !file.Filter.ToLower().Contains(ext))
                        {
                            FrmMessage.ShowModal("不支持该格式的文件！");
                            continue;
                        }


                        fileName = file.FileName;
                        fileShowName = Path.GetFileName(file.FileName);

                        // The id depends on the file's content and the node's name, so picking the
                        // same file again under the same node yields the same id.
                        fileId = GetFileId(file.FileName, bfii.Name.Value);

                        //判断一下，是否已经存在这个文件
                        var ext1 = Path.GetExtension(fileName).ToLower();
                        try
                        {
                            // Duplicates are looked for among bfii's direct children only; a match
                            // stops the import with a message.
                            for (int i = 0; i < bfii.BidFileIndexItemList.Count; i++)
                            {
                                var fileIndex = bfii.BidFileIndexItemList[i];
                                if (fileIndex != null)
                                {
                                    if (!string.IsNullOrEmpty(fileIndex.FileId))
                                    {
                                        if (fileIndex.FileId == fileId)
                                        {
                                            FrmMessage.ShowModal("已经存在此文件！");
                                            return;
                                        }
                                    }
                                }
                            }


                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("文件制作导入文件判断是否重复失败", ex);
                        }

                        FileInfo fInfo = new FileInfo(fileName);

                        try
                        {
                            int fileSizeLimit;
                            // Applies the per-extension size limit in MB, falling back to the
                            // global limit; exceeding it ends the import.
                            if (CheckFileIsExceedLimit(fInfo, out fileSizeLimit))
                            {
                                this.ControlInvoke(() =>
                                {
                                    FrmMessage.ShowModal($"{fInfo.Extension}文件大小不能超过{fileSizeLimit}M！");
                                });
                                break;
                            }

                            int totalSizeLimit;
                            // Checks the size of the attachments already in the tree plus this
                            // file against the total limit.
                            if (CheckTotalFilesIsExceedLimit(fInfo, out totalSizeLimit))
                            {
                                this.ControlInvoke(() =>
                                {
                                    FrmMessage.ShowModal($"投标文件总大小不能超过{totalSizeLimit}M！");
                                });
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("导入文件时判断文件大小失败", ex);
                        }

                        // Read-only files are refused with a message that signing would fail.
                        if (fInfo.IsReadOnly)
                        {
                            FrmMessage.ShowModal("该文件为只读文件，无法签章会影响投标，请您上传可读可写的文件");
                            break;
                        }
                        // Shared state for ImportFile and AddNewFileToTreeview, set only after all
                        // checks have passed.
                        this.fileType = bfii.Type;

                        importFileName =file.FileName;

                        // A blank-page check runs before the import; cancelling it ends the
                        // import.
                        FrmCheckFileCanUse frm = new FrmCheckFileCanUse(importFileName, false, true, true);

                        if (frm.ShowBlankPageCheckDialog(this.ParentForm) == DialogResult.Cancel)
                            break;

                        ImportFile(file);
                    }
                }

                // Ends the loop after a single accepted or cancelled pick.
                break;
            }
        }

        /// <summary>
        /// 获取文件md5签名
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private string GetFileId(string filePath, string nodeName)
        {
            // Builds the id from the lowercase hex MD5 of the file content with the node name
            // appended, hashed again by StringTo32MD5. The same PDF under two nodes therefore gets
            // two ids.
            try
            {
                // The file is opened for reading only and shared with other readers and writers.
                // If opening still fails, the fallback below is a random id, and a random id
                // never matches an existing child, so the duplicate check cannot catch that file.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(fs);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }

                    //文件md5+节点名称
                    return Comm.Library.Security.StringCryptography.StringTo32MD5(sb.ToString() + nodeName);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取文件md5值失败！" + ex.Message);
                return Guid.NewGuid().ToString("N");
            }
        }

        /// <summary>
        /// Compares the length in bytes with the limit in MB. A limit of 20 allows up to 20 * 1024
        /// * 1024 = 20971520 bytes. The limit used goes back through oFileSizeLimit for the
        /// message.
        /// </summary>
        private bool CheckFileIsExceedLimit(FileInfo fInfo, out int oFileSizeLimit)
        {
            //此处修改auction.ini 的配置参数
            var fileSizeLimit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimitByExt(fInfo.Extension);  //获取单个大-小文件大小文件
            // -1 means there is no per-extension limit, so the global file limit applies.
            if (fileSizeLimit == -1)
            {
                fileSizeLimit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileSizeLimit();
            }
            oFileSizeLimit = fileSizeLimit;
            return (fInfo.Length) > (fileSizeLimit * 1024 * 1024);
        }

        /// <summary>
        /// Adds up the FileSize of every child under each root, subtracts fileSize when it is not
        /// zero, adds the new file's length, and compares the result with the total limit in MB.
        /// </summary>
        private bool CheckTotalFilesIsExceedLimit(FileInfo fInfo, out int totalSizeLimit, double fileSize = 0d)
        {
            //此处修改auction.ini 的配置参数
            int ToltalSizeLimit = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetTotalFileSizeLimit();
            // -1 means no total is configured, so 1024 MB is used. For example, 1000 MB already
            // present plus a 30 MB file gives 1030 MB, which is over that limit.
            if (ToltalSizeLimit == -1)
            {
                //默认1GB
                ToltalSizeLimit = 1024;
            }
            double Toltal = 0;
            foreach (BidFileIndexItem biFile in bidFileListWithOperNode)
            {
                if (biFile.BidFileIndexItemList == null || biFile.BidFileIndexItemList.Count <= 0)
                { continue; }
                foreach (BidFileIndexItem bi in biFile.BidFileIndexItemList)
                {
                    Toltal += bi.FileSize;
                }
            }
           

            if (fileSize != 0)
            {
                Toltal -= fileSize;
            }
            Toltal += fInfo.Length;
            totalSizeLimit = ToltalSizeLimit;
            return (ToltalSizeLimit * 1024 * 1024) < Toltal;
        }

        /// <summary>
        /// 添加文件,并对文件进行处理
        /// </summary>
        private void ImportFile(OpenFileDialog dialog)
        {
            // Copies or converts the picked file into bidPath as FileId plus an extension, then
            // adds a node and saves the tree. Errors are logged and shown to the user.
            try
            {
                //拷贝文件到投标文档目录下面，如果是word格式是转化为pdf
                string fileToEbiddingName = String.Empty;
                //转换后的文件大小
                double fileLength = 0;
                // The extension is taken as written, not lower-cased, so the branch tests below
                // match only lower-case extensions.
                string ext = Path.GetExtension(this.importFileName);

                // GetFileId normally supplies the id; a new GUID keeps the stored name unique when
                // it did not.
                if (string.IsNullOrEmpty(fileId))
                {
                    fileId = Guid.NewGuid().ToString("N");
                }

                //首先检查名称
                if (Path.GetFileNameWithoutExtension(this.importFileName) == "标书结构")
                {
                    this.ControlInvoke(() =>
                    {
                        FrmMessage.Show("文件名已被系统使用，请修改文件名称后再上传");
                    });
                    return;
                }

                WELRITEC.BaseModel.BidFileIndexItem fileNameIndex = null;

                // Word documents are converted to PDF under FileId.pdf. The node's file name
                // becomes the original name with .pdf, and the recorded size is the converted
                // file's.
                if ((ext == ".doc") || (ext == ".docx") || (ext == ".wps"))
                {
                    #region doc格式处理
                    //保留原文件数据（20190923）
                    if(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsRetainWordFile().ToLower()=="true")
                    {
                        // When retaining Word files is configured, the original is also copied as
                        // FileId_word plus its extension. File.Copy throws if that copy already
                        // exists.
                        File.Copy(this.importFileName, Path.Combine(bidPath, $"{fileId}_word{ext}"));
                        fileNameIndex = new WELRITEC.BaseModel.BidFileIndexItem
                        {
                            Name = Path.GetFileNameWithoutExtension(this.importFileName),
                            FileId = fileId + "_word",
                            Type = "system",
                            FileName = fileToEbiddingName
                        };
                        
                    }

                    //doc或者docx格式打开后会阻止关闭和保存文件，故提前关闭工程

                    //转换为pdf
                    this.ControlInvoke(pdfSignEditor.ClosePDFFile);

                    // The configured converter type has two parts, used to create the converter;
                    // the Assert checks this only in debug builds.
                    var pdfType = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsHtmlToPdfType();
                    Debug.Assert(pdfType.Length == 2, "获取转换PDF配置类型失败！");
                    LogHelper.WriteLog($"HTMl to pdf reflection class:{pdfType[0]};{pdfType[1]}");
                    var htmlToPdf = Html2Pdf.HtmlToPdfFactory.GetHtmlToPdf(pdfType[0], pdfType[1]);
                    string message = "";
                    string newFileName = Path.Combine(bidPath, fileId + ".pdf");
                    if (htmlToPdf != null)
                    {
                        bool isConverted = false;
                        try
                        {
                            // WaringFunc may throw during conversion; that lands in the catch
                            // below and ends the import.
                            isConverted = AsposeHelper.WordToPdf(this.importFileName, newFileName, WaringFunc, true);
                        }
                        catch (Exception convertEx)
                        {
                            FrmMessage.Show("导入文件失败:" + message);
                            LogHelper.WriteLog("导入文件失败!", convertEx);
                            return;
                        }
                        finally
                        {
                            // The converter is disposed whatever the conversion outcome.
                            htmlToPdf.Dispose();
                        }

                        // On a false result, a hint to close the file is shown when the message
                        // mentions another process using it, and a generic failure otherwise.
                        if (!isConverted)
                        {
                            this.ControlInvoke(() =>
                            {
                                bool isShown = false;
                                if (!string.IsNullOrEmpty(message))
                                {
                                    if (message.Contains("正由另一进程使用"))
                                    {
                                        isShown = true;
                                        FrmMessage.ShowModal("文件已打开，请先关闭该文件后再试！");
                                    }
                                }
                                if (!isShown)
                                {
                                    FrmMessage.Show("导入文件失败:" + message);
                                }
                            });
                            return;
                        }
                    }

                    // Even a reported success is checked against the output file before any node
                    // is added.
                    if (!File.Exists(newFileName))
                    {
                        this.ControlInvoke(() =>
                        {
                            FrmMessage.Show("导入文件失败:" + message);
                            LogHelper.WriteLog("导入文件失败:" + message);
                        });
                        return;
                    }
                    fileToEbiddingName = (Path.GetFileNameWithoutExtension(this.importFileName)) + ".pdf";
                    FileInfo fi = new FileInfo(newFileName);
                    fileLength = fi.Length;
                    #endregion
                }
                else if ((ext == ".jpg")||(ext==".png"))
                {
                    #region 图片格式处理
                    // Images become a PDF under FileId.pdf, and the node's file name is that PDF's
                    // name, while the recorded size is the original image's.
                    var pdfPath = Path.Combine(bidPath, fileId + ".pdf");
                    fileToEbiddingName = Path.GetFileName(pdfPath);

                    var fi = new FileInfo(this.importFileName);
                    fileLength = fi.Length;

                    if (!AsposePdfHelper.ImageToPdf(pdfPath, this.importFileName))
                    {
                        this.ControlInvoke(() =>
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
                    #region 其它格式处理
                    // Other files keep their original name in the node. A PDF is stored as
                    // FileId.pdf and anything else as FileId plus its extension; an existing copy
                    // is kept rather than overwritten.
                    fileToEbiddingName = Path.GetFileName(this.importFileName);

                    var fi = new FileInfo(this.importFileName);
                    fileLength = fi.Length;

                    if (ext == ".pdf")
                    {
                        var outputFilePath = Path.Combine(bidPath, fileId + ".pdf");
                        //如果路径相同
                        if (!File.Exists(outputFilePath))
                        {
                            File.Copy(this.importFileName, outputFilePath);
                        }
                    }
                    else
                    {
                        var filePath = Path.Combine(bidPath, fileId + Path.GetExtension(this.importFileName));
                        if (!File.Exists(filePath))
                        {
                            File.Copy(this.importFileName, filePath);
                        }
                    }
                    #endregion
                }

                LogHelper.WriteLog("添加新节点");

                //刷新列表
                AddNewFileToTreeview(dialog, fileToEbiddingName, fileLength, fileId);


                // Persists the tree after the node is added; a failure throws and is reported by
                // the catch below.
                SaveBidComposeFileIndexItemList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("添加节点失败", ex);
                this.ControlInvoke(() =>
                {
                    FrmMessage.ShowModal("导入文件失败:" + ex.Message);
                });
            }
        }

        /// <summary>
        /// 保存投标文件树形数据
        /// </summary>
        private bool SaveBidComposeFileIndexItemList()
        {
            // Writes bidFileSaveList to the tree XML. It returns true or throws, never false, so
            // callers without a try let the failure rise.
            bool ret;
            try
            {
                XmlSerializerHelper.SerializerToFile(bidFileSaveList, "bidFileItemList", TreeXmlPath);
                ret = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保存根节点列表文件失败！", ex);
                throw new Exception("保存根节点列表文件失败！", ex);
            }

            return ret;
        }

        /// <summary>
        /// Throws on an image warning while count is below 2, which aborts the Word conversion in
        /// ImportFile.
        /// </summary>
        private void WaringFunc(string msg, int count)
        {
            if (msg == "ImageWaring" && count < 2)
            {
                throw new Exception("请检查附件中使用了大量的扫描图片或者附件是否过大");
            }
        }
        /// <summary>
        /// 导入附件按钮
        /// </summary>
        private void labAdd_Click(object sender, EventArgs e)
        {
            // The rounded box, its label and its icon are all wired to this handler, which imports
            // under the selected row's root.
            this.ShowFileSelectFrm();
        }

        /// <summary>
        /// 添加新的树形节点
        /// </summary>
        /// <param name="fileName"></param>
        private void AddNewFileToTreeview(OpenFileDialog dialog, string fileName, double fileSize, string fileId)
        {
            // Builds the attachment node as user-added, filled and unsigned, with ChapterType
            // BidPriceAttachment, so the operation column offers delete for it.
            BidFileIndexItem bTemp = new BidFileIndexItem();
            bTemp.IsOtherFile = true;
            bTemp.FileModifyTime = DateTime.Now;
            bTemp.FileSize = fileSize;
            bTemp.Name = Path.GetFileNameWithoutExtension(this.importFileName);
            bTemp.FileName = fileName;
            bTemp.FileId = fileId;
            bTemp.IsHaveSignature = "false";
            bTemp.IsHaveWaterMark = "false";
            bTemp.IsSelectFillItem = true;
            bTemp.IsFillSuccess = true;
            // The page count is read from the picked PDF; other types count as one page.
            bTemp.PageCount = Path.GetExtension(this.importFileName).ToLower().Equals(".pdf") ? AsposePdfHelper.GetPdfPageCount(this.importFileName) : 1;
            bTemp.ChapterType = "BidPriceAttachment";
            // The Type comes from the root the import targets, as set by OpenFileSelectForm.
            bTemp.Type = fileType;

            int before = bidFileListWithOperNode.Count;

            // Invoke runs the tree changes on the UI thread, so this method also works when called
            // from a worker thread.
            Invoke(new Action(() => {
                // Adding the node to both lists keeps the bound tree and the saved XML in step.
                AddBidFileIndexItemToRootNode(bTemp, bidFileListWithOperNode);
                AddBidFileIndexItemToRootNode(bTemp, bidFileSaveList);
                SetDocGenerateAttr();
                // The whole list is rebound and expanded, then the new node is selected.
                tlv_Navigation.SetObjects(this.bidFileListWithOperNode);
                tlv_Navigation.ExpandAll();
                tlv_Navigation.SelectedObject = bTemp;

           
                // On the first attachment the selection handler is called directly, so the right
                // panel shows the new file.
                if (IsFristAddNode(bTemp))
                {
                    tlv_Navigation_SelectedIndexChanged(null, null);
                }

            }));
        }

        /// <summary>
        /// True when the first top-level entry of Type BidPrice holds exactly two children, for
        /// example the price item plus the attachment just added.
        /// </summary>
        public bool IsFristAddNode(BidFileIndexItem bTemp)
        {
            foreach (BidFileIndexItem bi in bidFileListWithOperNode)
            {
                if (bi.Type == "BidPrice")
                {
                    return bi.BidFileIndexItemList.Count == 2 ? true : false;
                }
            }
            return false;
        }

        /// <summary> 
        /// 树形文件列表中添加文件数据
        /// </summary>
        private void AddBidFileIndexItemToRootNode(BidFileIndexItem bTemp, List<BidFileIndexItem> targetList)
        {
            
            // Adds only to the first top-level entry of Type BidPrice; without one, the node is
            // not added.
            foreach (BidFileIndexItem bi in targetList)
            {
                if (bi.Type == "BidPrice")
                {
                    bi.BidFileIndexItemList.Add(bTemp);
                    break;
                }
            }
        }

        /// <summary>
        /// 新增文件，重置文件生成数据
        /// </summary>
        private void SetDocGenerateAttr()
        {
            // Clears the BidPrice root's signature, watermark and generated-PDF flags after an
            // attachment change, then saves.
            try
            {
                BidFileIndexItem bidFileItem = bidFileListWithOperNode.Find(x => x.Type == "BidPrice" && x.IsRootNode);
                if (bidFileItem == null)
                {
                    return;
                }
                bidFileItem.IsHaveSignature = "false";
                bidFileItem.IsHaveWaterMark = "false";
                bidFileItem.IsGeneratePDF = false;

                SaveBidComposeFileIndexItemList();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("设置节点是否需要重新生成PDF失败！", ex);
            }
        }

        /// <summary>
        /// 删除单个文件
        /// </summary>
        private void DelFile(BidFileIndexItem bidFileIndexItem)
        {
            // Asks for confirmation, removes the node from both lists and deletes its stored file,
            // then picks a new selection near the old index.
            try
            {
                // The question names selectBidFileItem, the selected row, which is also where
                // CellClick took bidFileIndexItem from.
                if (FrmMessage.Instance.ShowMessageBox("请确认是否删除[" + ((String)selectBidFileItem.Name) + "]？", string.Empty, FrmMessageType.TwoBtn, ImageType.Warning) == DialogResult.Yes)
                {
                    //获取删除前的索引
                    int selectIndex = tlv_Navigation.SelectedIndex;

                    //删除数据
                    DeleteBidFileIndexItem(bidFileSaveList, bidFileIndexItem);
                    // Removal matches by FileId, through RecursionFileId, in each list.
                    DeleteBidFileIndexItem(bidFileListWithOperNode, bidFileIndexItem);
                    //删除本地文件
                    DelLocalFile(selectBidFileItem);

                    SetDocGenerateAttr();

                    //刷新UI
                    BidFileIndexItem newBidIndexItem = bidFileListWithOperNode.Find(x => x.Type == "BidPrice" && x.IsRootNode);
                    tlv_Navigation.RefreshObject(newBidIndexItem);
                    
                    // When the root is left with a single child whose FileId contains
                    // AddOtherFile, the root's own local file is deleted too.
                    if (newBidIndexItem.BidFileIndexItemList != null && newBidIndexItem.BidFileIndexItemList.Count == 1 && newBidIndexItem.BidFileIndexItemList[0].FileId.Contains("AddOtherFile"))
                    {
                        DelLocalFile(newBidIndexItem);
                    }
                    //设置选中项
                    try
                    {
                        //如果删除的是文件夹下的第一个且文件夹没有子文件
                        BidFileIndexItem item = null;
                        // Selection after a delete starts with the row that is now at the old
                        // index.
                        var tempItem = tlv_Navigation.GetItem(selectIndex);
                        if (tempItem != null)
                        {
                            item = tempItem.RowObject as BidFileIndexItem;
                            if (item != null)
                            {
                                // A childless row there that matches no top-level name and is not
                                // an attachment is selected directly.
                                if (item.BidFileIndexItemList == null || item.BidFileIndexItemList.Count == 0)
                                {
                                    var flag = false;
                                    foreach (var temp in tlv_Navigation.Roots)
                                    {
                                        if (item.Name.Value == ((BidFileIndexItem)temp).Name.Value)
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }

                                    if (item.ChapterType.Contains("BidPriceAttachment"))
                                    {
                                        flag = true;
                                    }
                                    //如果是文件夹则不做处理
                                    if (!flag)
                                    {
                                        //如果文件夹没有文件，则会定位到父节点上，这是错误的.
                                        tlv_Navigation.SelectedIndex = selectIndex;
                                        return;
                                    }
                                }
                            }

                        }


                        // Otherwise the code searches upward from the old index for the nearest
                        // row without children, stopping above row 0, then downward, and finally
                        // falls back to the row above.
                        if (selectIndex <= tlv_Navigation.Items.Count)
                        {
                            //删除的节点不是文件夹最后一个节点，向上找
                            for (var i = selectIndex - 1; i > 0; i--)
                            {
                                item = tlv_Navigation.GetItem(i).RowObject as BidFileIndexItem;
                                if (item != null)
                                {
                                    //跳过文件夹
                                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                                    {
                                        continue;
                                    }
                                    //定位到删除节点向上的文件上
                                    tlv_Navigation.SelectedIndex = i;
                                    return;
                                }
                            }

                            //向下找
                            var down = tlv_Navigation.Items.Count - selectIndex;
                            var max = tlv_Navigation.Items.Count;
                            for (var i = selectIndex; i < max; i++)
                            {

                                // Going downward, rows with children, rows matching a top-level
                                // name and rows with AddOtherFile in their FileId are skipped.
                                item = tlv_Navigation.GetItem(i).RowObject as BidFileIndexItem;
                                if (item != null)
                                {
                                    if (item.BidFileIndexItemList != null && item.BidFileIndexItemList.Count > 0)
                                    {
                                        //跳过文件夹
                                        continue;
                                    }
                                    else
                                    {
                                        var flag = false;
                                        foreach (var temp in tlv_Navigation.Roots)
                                        {
                                            if (item.Name.Value == ((BidFileIndexItem)temp).Name.Value)
                                            {
                                                flag = true;
                                                break;
                                            }
                                        }

                                        //如果是文件夹则不做处理
                                        if (item.FileId.Contains("AddOtherFile"))
                                        {
                                            flag = true;
                                        }
                                        //如果文件夹没有文件，则会定位到父节点上，这是错误的.
                                        if (!flag)
                                        {
                                            tlv_Navigation.SelectedIndex = i;
                                            return;
                                        }
                                    }

                                }


                            }

                            // Last resort is the row above; for an old index of 0 this is -1.
                            tlv_Navigation.SelectedIndex = selectIndex - 1;
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("删除节点后刷新节点失败", ex);
                    }


                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除节点失败", ex);
                // On failure the view is rebuilt from the lists so it matches whatever was
                // removed.
                tlv_Navigation.RebuildAll(true);
                tlv_Navigation.RefreshObjects(bidFileListWithOperNode);
            }
        }

        /// <summary>
        /// 删除指定节点文件数据
        /// </summary>
        private void DeleteBidFileIndexItem(List<BidFileIndexItem> list, BidFileIndexItem bidFileIndexItem)
        {
            // A null item does nothing; errors are logged and rethrown wrapped.
            try
            {
                if (bidFileIndexItem == null)
                {
                    return;
                }


                

                RecursionFileId(list, bidFileIndexItem);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除节点失败！", ex);
                throw new Exception("删除节点失败！", ex);
            }
        }

        /// <summary>
        /// Removes the first item whose FileId equals the target at the level where it is found,
        /// then stops scanning that level; non-matching items with children are searched
        /// recursively before the scan moves on. In [root [price, a, b]], deleting b's id skips
        /// root, recurses, passes price and a, and removes b.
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
                }
                else
                {
                    // Find looks up the same FileId again, so the item removed is the first match
                    // in this list.
                    list.Remove(list.Find(x => x.FileId == bidFileIndexItem.FileId));
                    return;
                }
            }
        }

        /// <summary>
        /// 删除本地文件
        /// </summary>
        private void DelLocalFile(BidFileIndexItem bidFileIndexItem)
        {
            try
            {
                // The stored file is FileId plus the FileName's extension for .pdf, .jpg, .png,
                // .xls and .xlsx; other extensions leave the disk untouched. File.Delete does not
                // throw for a missing file.
                switch (Path.GetExtension((String)bidFileIndexItem.FileName).ToLower())
                {
                    case ".pdf":
                        File.Delete(Path.Combine(bidPath, bidFileIndexItem.FileId + ".pdf"));
                        break;
                    case ".jpg":
                    case ".png":
                    case ".xls":
                    case ".xlsx":
                        File.Delete(Path.Combine(bidPath, bidFileIndexItem.FileId + Path.GetExtension((String)bidFileIndexItem.FileName)));
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("删除本地代码失败", ex);
            }
        }
        #endregion
        #endregion

        #region 上传报价
        /// <summary>
        /// 压缩文件并上传
        /// </summary>
        private void UpLoadBidPrice()
        {
            // Runs on the background thread started by btnSendReceipt_Click, in order: zip, apply
            // for the round, lock the UI, upload. A failure in the first two steps stops the rest.
            var msg = "正在压缩文件，请稍候...";
            
            // LoadHelper.ShowMsg's bool result, which is the lambda's return value, decides
            // whether to go on.
            var res = LoadHelper.ShowMsg<bool>((Msg) =>
            {
                Msg.Message = msg;
                //1.压缩文件
                if (!ZipUploadFiles())
                {
                    return false;
                }
                return true;
            });

            if (!res)
                return;

            msg = "开始申请多轮报价";
            LogHelper.WriteLog(">>>"+msg+"...");
            var res2 = LoadHelper.ShowMsg<bool>((Msg) =>
            {
                Msg.Message = msg + "，请稍等...";
                string msgReturn = "";
                MessageInfo message = new MessageInfo();
                // The apply call returns the model whose FileRelationId both the upload and the
                // final confirmation use. No data means failure, and the server message is shown.
                secondPriceApplyModel = SecondPriceController.GetInstance.SecondBidPriceBidApply(secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId, secondPriceInfoForBidder.TenderNoNumber, ref msgReturn, ref message);
                if (!secondPriceApplyModel.IsHasData())
                {
                    msg = "多轮报价申请失败:" + message.MessageDesc;
                    LogHelper.WriteLog(">>>" + msg);
                    this.ControlInvoke(()=>FrmMessage.ShowModal(msg));
                    return false;
                }
                return true;
            });
            if (!res2)
                return;

            LogHelper.WriteLog(">>>开始上传多轮报价");

            //2.上传压缩包
            this.Invoke(new MethodInvoker(
                () =>
                {
                    // From here the UI is locked and isUpload is set; the transfer handlers undo
                    // both.
                    DelUploadFileEvent?.Invoke("begin");
                    panAddAttachment.Enabled = false;
                    picAdd.Enabled = false;
                    labAdd.Enabled = false;
                    pnl_Top.Enabled = false;
                    pnl_Edit.Enabled = false;
                    tlv_Navigation.Enabled = false;

                    panelBidLoading.Top = (this.Height - panelBidLoading.Height) / 2;
                    panelBidLoading.Left = (this.Width - panelBidLoading.Width) / 2;
                    panelBidLoading.Visible = true;
                    isUpload = true;
                })
            );

            // The handlers are attached before UploadFile starts, so they are in place for the
            // first progress or end event.
            IUploadFile fileUpload = SecondPriceController.GetInstance.UploadInquireCompareFile(zipPath, secondPriceInfoForBidder.TenderNo, secondPriceInfoForBidder.TenderNoNumber, secondPriceInfoForBidder.StageId, secondPriceApplyModel.FileRelationId);
            fileUpload.FileTransferException += FileUpload_FileTransferException;
            fileUpload.ProgressChanged += FileUpload_ProgressChanged;
            fileUpload.OnTimeChanged += FileUpload_OnTimeChanged;
            fileUpload.FileTranOver += FileUpload_FileTranOver;
            fileUpload.UploadFile();
        }

        /// <summary>
        /// Restores the UI, reports the error, raises failure, and sets abort for the transfer.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, System.Exception exception, ref bool abort)
        {
            this.ControlInvoke(() =>
            {
                progressBar.Value = 0;
                panAddAttachment.Enabled = true;
                picAdd.Enabled = true;
                labAdd.Enabled = true;
                pnl_Top.Enabled = true;
                pnl_Edit.Enabled = true;
                tlv_Navigation.Enabled = true;

                panelBidLoading.Visible = false;
                isUpload = false;

                FrmMessage.ShowModal("上传报价文件失败：" + exception.Message);

                LogHelper.WriteLog("上传报价文件失败：" + exception.Message);

                DelUploadFileEvent?.Invoke("failure");
            });
            
            abort = true;

        }

        /// <summary>
        /// Updates size, speed and remaining time. The remaining time is (totalBytes - transBytes)
        /// / speed seconds, clamped at 0, and is skipped when speed is 0. For 10485760 total and
        /// 4194304 sent at 1048576 per second, that is 6 seconds, shown as "6秒 ".
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);

            this.ControlInvoke(() =>
            {
                String baseStr = "文件大小：";
                lblFileSize.Text = baseStr + size;
                baseStr = "上传速度：{0}/S";
                lblSpeed.Text = String.Format(baseStr, speedStr);

                if (speed > 0)
                {
                    double surplusBytes = (totalBytes - transBytes) / speed;
                    surplusBytes = surplusBytes < 0 ? 0 : surplusBytes;
                    baseStr = "剩余时间：";
                    lblRemainingTime.Text = baseStr + TransTicketsToTime(surplusBytes);
                }
            });
        }

        private void FileUpload_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.ControlInvoke(() =>
            {
                try
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to even. A
                    // value outside the bar's range throws and is only logged.
                    progressBar.Value = (Convert.ToInt32(progressPercentage));
                }
                catch (Exception e)
                {
                    LogHelper.WriteLog(e.Message);
                }
            });

        }

        /// <summary>
        /// Runs when the transfer ends. The zip's MD5 goes to the server with the FileRelationId,
        /// the round and the stage, and only a true confirmation counts as success.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                this.ControlInvoke(() =>
                {
                    //指定了路径，投标文件名
                    string md5 = GetFileMD5Hash(zipPath);

                    // GetFileMD5Hash returns null on failure, which unlocks the UI and raises
                    // failure.
                    if (!md5.IsHasData())
                    {
                        isUpload = false;
                        progressBar.Value = 0;
                        panAddAttachment.Enabled = true;
                        picAdd.Enabled = true;
                        labAdd.Enabled = true;
                        pnl_Top.Enabled = true;
                        pnl_Edit.Enabled = true;
                        tlv_Navigation.Enabled = true;

                        panelBidLoading.Visible = false;
                        LogHelper.WriteLog("获取MD5值失败:" + zipPath);
                        FrmMessage.ShowModal("获取MD5值失败！");
                        DelUploadFileEvent?.Invoke("failure");

                        return;
                    }

                    MessageInfo rtnResult = new MessageInfo();
                    // The MD5 is sent in upper case, while GetFileMD5Hash returns lower-case hex.
                    if (SecondPriceController.GetInstance.ConfirmSecondBidPriceBidComplete(secondPriceApplyModel.FileRelationId, md5.ToUpper(),secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId, secondPriceInfoForBidder.TenderNoNumber, ref rtnResult))//如果返回为true表示文件上传成功
                    {
                        isUpload = false;
                        string msgstr = "报价上传完成！";
                        LogHelper.WriteLog(msgstr);
                        FrmMessage.ShowModal(msgstr);
                        DelUploadFileEvent?.Invoke("over");
                        // Setting DialogResult closes the form when it was shown with ShowDialog;
                        // isUpload is already false, so FormClosing lets it close.
                        this.DialogResult = DialogResult.OK;
                    }
                    else //文件上传失败
                    {
                        LogHelper.WriteLog("报价上传失败：" + rtnResult.MessageDesc);

                        // An empty server message skips the dialog, but the UI is unlocked and
                        // failure is raised either way.
                        if (!string.IsNullOrEmpty(rtnResult.MessageDesc))
                        {
                            FrmMessage.ShowModal("报价上传失败：" + rtnResult.MessageDesc);
                        }
                        
                        DelUploadFileEvent?.Invoke("failure");
                        isUpload = false;
                        progressBar.Value = 0;
                        panAddAttachment.Enabled = true;
                        picAdd.Enabled = true;
                        labAdd.Enabled = true;
                        pnl_Top.Enabled = true;
                        pnl_Edit.Enabled = true;
                        tlv_Navigation.Enabled = true;
                        panelBidLoading.Visible = false;
                    }
                });
            }
            catch (Exception e)
            {
                // Any exception here unlocks the UI without raising DelUploadFileEvent.
                this.ControlInvoke(() =>
                {
                    progressBar.Value = 0;
                    panAddAttachment.Enabled = true;
                    picAdd.Enabled = true;
                    labAdd.Enabled = true;
                    pnl_Top.Enabled = true;
                    pnl_Edit.Enabled = true;
                    tlv_Navigation.Enabled = true;
                    panelBidLoading.Visible = false;
                    isUpload = false;

                });
                LogHelper.WriteLog(e.Message);
            }
        }

        /// <summary>
        /// 判断是否可以上传报价
        /// </summary>
        private bool IsCanUploadBidPrice(out string msg)
        {
            
            // Checks, in order: the time window, then the price data or attachments, then
            // signatures, then a final confirmation. Each failure sets msg or "cancel" and returns
            // false.
            msg = string.Empty;
            //获取报价情况
            MessageInfo message = new MessageInfo();
            //正常情况查验时间，二次报价和其他情况不查
            //验证是否过截止时间           
            DateTime.TryParse(secondPriceInfoForBidder.OfferEndDateTime,out DateTime endTime);
            // TryParse leaves DateTime.MinValue on failure, so an unreadable start passes the
            // start check and an unreadable end fails the end check.
            DateTime.TryParse(secondPriceInfoForBidder.OfferCreateDateTime, out DateTime startTime);
            // The time checks apply only outside the offer stage.
            if (!secondPriceInfoForBidder.IsOfferStage)
            {
                // When empty end times are allowed, the server decides whether the round has
                // ended; GetSecondPriceEnd counts a failed query as ended.
                if (Consts.Instance.GetIsAllowOfferEndDateTimeEmpty() && GetSecondPriceEnd())
                {
                    msg = "本轮报价已过截止!";
                    return false;
                }
                // A start time later than the server time means the round has not opened yet.
                if (DateTime.Compare(startTime, GlobalTimer.GlobalTimer._ServerTime) > 0)
                {
                    FrmMessage.ShowModal("本轮报价未开启");
                    msg = "cancel";
                    return false;
                }
                if (!Consts.Instance.GetIsAllowOfferEndDateTimeEmpty())
                {
                    // The end time is compared with the server clock only when a fixed end time is
                    // required.
                    if (DateTime.Compare(endTime, GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        msg = "本轮报价已过截止时间";
                        return false;
                    }
                }
            }

            if (secondPriceInfoForBidder.IsOkBidPrice)
            {
                //报价表是否为空
                if (!(priceFileItem.Editor).IsHasData())
                {
                    // IsHasData on the plugin editor decides whether the table counts as filled.
                    msg = secondPriceInfoForBidder.OfferTitle + "报价表未填写，请填写后再试。";
                    return false;
                }

                //判断报价表是否改变
                if (priceFileItem.Editor != null)
                {
                    var frm = (priceFileItem.Editor as IPluginInterfaceBase);
                    // Unsaved plugin changes are saved now and the upload is cancelled, and the
                    // message asks the user to sign again.
                    if (frm.IsChangeData())
                    {
                        FrmMessage.ShowModal("【" + secondPriceInfoForBidder.OfferTitle + "】内容已发生改变正在保存数据，数据保存完成后，请您重新签章。");
                        frm.SaveData();
                        tlv_Navigation.RefreshObject(priceFileItem);

                        msg = "cancel";
                        return false;
                    }
                }
                else
                {
                    msg = "【" + secondPriceInfoForBidder.OfferTitle + "】编辑控件未找到，无法完成文件收集，请重新进入后再试。";
                    return false;
                }

                //报价项验证
                if (!CheckPriceData())
                {
                    // CheckPriceData shows its own messages, so only "cancel" is returned here.
                    msg = "cancel";
                    return false;
                }

                //报价表签章的验证
                if (!Consts.ISNoCaTender && priceFileItem.IsHaveSignature.ToLower().Equals("false"))
                {
                    // An unsigned price item blocks the upload unless the no-CA mode is on; the
                    // comparison ignores case.
                    msg = "报价表还未签章，请您将报价文件签章后，再继续。";
                    return false;
                }
            }
            else
            {
                // A round without a price needs at least one attachment under the first root.
                if (!(bidFileSaveList[0].BidFileIndexItemList.Count>0))
                {
                    msg = "请上传报价文件，再继续。";
                    return false;
                }
            }

            // All PDFs must be signed unless the no-CA mode is on; IsAllpdfFileSign can also skip
            // the check by config.
            if (!Consts.ISNoCaTender)
            {
                //所有文件的签章验证
                if (!IsAllpdfFileSign())
                {
                    msg = "cancel";
                    return false;
                }
            }

            // The final OK/Cancel question is the last step, and Cancel becomes "cancel".
            if (FrmMessage.Show("报价上传之后就不允许编辑了，您确定要上传本轮报价吗？", FrmMessageType.OkCancel) == DialogResult.OK)
            {
                return true;
            }
            else
            {
                msg = "cancel";
                return false;
            }

           

        }



        /// <summary>
        /// Asks the server, under a progress message, whether the round has ended. An exception
        /// shows a message through the main form and returns true, which blocks the upload.
        /// </summary>
        private bool GetSecondPriceEnd()
        {
            bool isEnd = LoadHelper.ShowMsg<bool>((showMsg) =>
            {
                showMsg.Message = "获取本轮截止状态…";
                bool isSecondBidPriceEnd = false;
                try
                {
                    var messageInfo = new MessageInfo();
                    isSecondBidPriceEnd = SecondPriceController.GetInstance.GetSecondPriceEnd(
                            secondPriceInfoForBidder.OfferTimes.ToString(), secondPriceInfoForBidder.StageId,
                            secondPriceInfoForBidder.TenderNoNumber, ref messageInfo);
                }
                catch (Exception ex)
                {
                    BidFileMakerHelper.BidFileMakerMainForm.ControlInvoke(() =>
                    {
                        FrmMessage.ShowModal("获取本轮截止状态失败:" + ex?.ToString());
                    });
                    LogHelper.WriteLog("获取本轮截止状态失败" + ex?.ToString());
                    //失败则默认是截止，禁止报价
                    isSecondBidPriceEnd = true;
                }

                return isSecondBidPriceEnd;
            });

            return isEnd;
        }

        /// <summary>
        /// 获取文件的md5
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string GetFileMD5Hash(string fileName)
        {
            try
            {
                // This opens the file for read and write. A failure shows a
                // message and returns null, and FileUpload_FileTranOver treats null as "no MD5".
                using (FileStream fs = new FileStream(fileName, FileMode.Open))
                {
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] retVal = md5.ComputeHash(fs);
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < retVal.Length; i++)
                    {
                        sb.Append(retVal[i].ToString("x2"));
                    }

                    // Lower-case hex: 32 characters for MD5's 16 bytes.
                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                String msg = "获取文件MD5值异常";
                LogHelper.WriteLog(msg + ex);
                FrmMessage.ShowModal(msg + "，请重试");
            }

            return null;
        }

        /// <summary>
        /// 转换秒单位时间
        /// </summary>
        private String TransTicketsToTime(double tickets)
        {
            // Formats seconds as days, hours, minutes and seconds, starting from the largest unit
            // needed. For example, 3725 gives 1小时 2分 5秒 and 90061 gives 1天 1小时 1分 1秒.
            String result = "";
            if (tickets >= (60.0 * 60 * 24))
            {
                short day = Convert.ToInt16(Math.Floor(tickets / (60.0 * 60 * 24)));
                short hour = Convert.ToInt16(Math.Floor((tickets % (60.0 * 60 * 24)) / (60.0 * 60)));
                short minute = Convert.ToInt16(Math.Floor((tickets % (60.0 * 60 * 24)) % (60.0 * 60) / (60.0)));
                short second = Convert.ToInt16(Math.Floor((tickets % (60.0 * 60 * 24)) % (60.0 * 60) % (60.0)));
                result = day.ToString() + "天 " + hour.ToString() + "小时 " + minute.ToString() + "分 " +
                         second.ToString() + "秒 ";
            }
            else if (tickets >= (60.0 * 60))
            {
                short hour = Convert.ToInt16(Math.Floor((tickets) / (60.0 * 60)));
                short minute = Convert.ToInt16(Math.Floor((tickets % (60.0 * 60)) / (60.0)));
                short second = Convert.ToInt16(Math.Floor((tickets % (60.0 * 60)) % (60.0)));
                result = hour.ToString() + "小时 " + minute.ToString() + "分 " +
                         second.ToString() + "秒 ";
            }
            else if (tickets >= 60)
            {
                short minute = Convert.ToInt16(Math.Floor((tickets) / (60.0)));
                short second = Convert.ToInt16(Math.Floor((tickets % (60.0))));
                result = minute.ToString() + "分 " + second.ToString() + "秒 ";
            }
            else
            {
                // Under a minute only whole seconds are shown, rounded down; 59.9 gives 59秒.
                short second = Convert.ToInt16(Math.Floor(tickets));
                result = second.ToString() + "秒 ";
            }
            return result;
        }

        /// <summary>
        /// Shows the message through ControlInvoke, since the zip step runs on the upload thread.
        /// </summary>
        private void ShowUpLoadErrorMsg(string strMsg)
        {
            this.ControlInvoke(() =>
            {
                FrmMessage.ShowModal(strMsg);
            });
        }

        /// <summary>
        /// 压缩投标文件
        /// </summary>
        /// <returns></returns>
        private bool ZipUploadFiles()
        {
            // Builds the upload list and the zip. Each child of each root must have its stored
            // file, and an unsigned PDF stops the zip unless the no-CA mode is on; both cases show
            // the same message.
            bool returnResult = false;
            try
            {
                // The tree XML must exist because it is packed into the zip below.
                if (!File.Exists(Path.Combine(bidPath, SecondPriceHelper.BidFileIndexTreeXmlName)))
                {
                    this.ControlInvoke(() =>
                    {
                        var msg = $"{SecondPriceHelper.BidFileIndexTreeXmlName}文件缺失";
                        LogHelper.WriteLog(msg);
                        ShowUpLoadErrorMsg("您的电脑环境导致多轮报价索引文件丢失，请返回后点击重新制作，重新编辑上传。");
                    });
                    return returnResult;
                }



                // Saved first so the packed tree XML matches the current lists.
                SaveBidComposeFileIndexItemList();

                List<BidFileIndexItem> bidFileIndexItems = new List<BidFileIndexItem>();
                foreach (BidFileIndexItem bidFileItem in bidFileSaveList)   //一级节点
                {
                    if (!bidFileItem.BidFileIndexItemList.IsHasData()) { continue; }

                    foreach (BidFileIndexItem bfi in bidFileItem.BidFileIndexItemList)
                    {
                        var fileExt = Path.GetExtension(bfi.FileName);
                        if (File.Exists(Path.Combine(bidPath, bfi.FileId + fileExt)))
                        {
                            if (!Consts.ISNoCaTender && fileExt.Equals(".pdf") && bfi.IsHaveSignature.Equals("false"))
                            {
                                this.ControlInvoke(() =>
                                {
                                    ShowUpLoadErrorMsg("报价表没有签章，请先签章后再试");
                                });
                                return returnResult;
                            }


                            // FileFullPath is what ZipFileList reads, and only the items that pass
                            // get one.
                            bfi.FileFullPath = Path.Combine(bidPath, bfi.FileId + fileExt);
                            bidFileIndexItems.Add(bfi);
                        }
                        else
                        {
                            this.ControlInvoke(() =>
                            {
                                ShowUpLoadErrorMsg("报价表没有签章，请先签章后再试");
                            });
                            return returnResult;
                        }
                    }
                }

                // Rounds with a price also pack the price XML files.
                if (secondPriceInfoForBidder.IsOkBidPrice)
                {
                    AddPriceXMLIndexItem(bidFileIndexItems);
                }

                // The tree XML goes in as well, and the collected list is then written as the
                // index XML under BidFileIndexXmlName.
                AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.BidFileIndexTreeXmlName, string.Empty);
                //最后文件
                XmlSerializerHelper.SerializerToFile(bidFileIndexItems, "bidFileItemList", Path.Combine(bidPath, SecondPriceHelper.BidFileIndexXmlName));

                // ZipFileList fails if any entry is missing.
                if (!ZipFileList(bidFileIndexItems, this.zipPath, bidPath))
                {
                    this.ControlInvoke(() =>
                    {
                        LogHelper.WriteLog(">>>多轮报价文件压缩失败");
                        FrmMessage.ShowModal("多轮报价压缩失败！");    
                    });
                    return returnResult;
                }
                else
                {
                    returnResult = true;
                }
            }
            catch (Exception ex)
            {
                var msg = "压缩多轮报价文件时出现异常" + ex;
                LogHelper.WriteLog(msg);
                this.ControlInvoke(() =>
                {
                    FrmMessage.ShowModal(msg);
                });
            }

            return returnResult;
        }

        /// <summary>
        /// 添加报价表xml索引
        /// </summary>
        /// <param name="bidFileIndexItems"></param>
        private void AddPriceXMLIndexItem(List<BidFileIndexItem> bidFileIndexItems)
        {
            // Passing a full path works because Path.Combine returns its second argument when that
            // is rooted; AddBidFileIndexItem skips any file that does not exist.
            AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, SecondPriceHelper.BidPriceTableIndexXmlName), "BidPrice");
            AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.PriceXmlName, "system");

            // With a detail index, each table's detail and total files, and those of its
            // sub-tables, are added. Without it, the price XML is read as a category price list.
            string bidPriceTableDetailIndexFilePath = Path.Combine(bidPath, SecondPriceHelper.BidPriceTableDetailIndexFileName);
            if (File.Exists(bidPriceTableDetailIndexFilePath))
            {
                AddBidFileIndexItem(bidFileIndexItems, SecondPriceHelper.BidPriceTableDetailIndexFileName, "system");
                List<BidPriceTable> bidPriceTableList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceTable>>(bidPriceTableDetailIndexFilePath, "BidPriceTableInfoList");
                foreach (BidPriceTable bidPriceTable in bidPriceTableList)
                {
                    AddBidFileIndexItem(bidFileIndexItems, bidPriceTable.DetailFileName, "BidPriceSystemAttachment");
                    AddBidFileIndexItem(bidFileIndexItems, bidPriceTable.TotalFileName, "BidPriceSystemAttachment");
                    foreach (BidPriceTable subBidPriceTable in bidPriceTable.SubBidPriceTableList)
                    {
                        AddBidFileIndexItem(bidFileIndexItems, subBidPriceTable.DetailFileName, "BidPriceSystemAttachment");
                        AddBidFileIndexItem(bidFileIndexItems, subBidPriceTable.TotalFileName, "BidPriceSystemAttachment");
                    }
                }
            }
            else
            {
                //如果没有报价表明细文件，则认为是类别报价
                var filePath = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
                // Only items with a PriceDetailFileName add a file, plus the total grid named
                // MulTotalPriceGrid_ with the PackId.
                BidPriceInfoList bidPriceInfoList = XmlSerializerHelper.DeserializerFromFile<BidPriceInfoList>(filePath);
                foreach (BidPriceInfo bidPriceInfo in bidPriceInfoList.BidPriceItems)
                {
                    string priceDetailFileName = bidPriceInfo.PriceDetailFileName;
                    if (!string.IsNullOrEmpty(bidPriceInfo.PriceDetailFileName))
                    {
                        AddBidFileIndexItem(bidFileIndexItems, priceDetailFileName, "BidPriceSystemAttachment");
                    }
                }

                var totalPriceFileName = Path.Combine(bidPath, "MulTotalPriceGrid_" + secondPriceInfoForBidder.PackId + ".xml");
                AddBidFileIndexItem(bidFileIndexItems, totalPriceFileName, "BidPriceSystemAttachment");
            }

            // When BidPriceFileItem_ plus the PackId exists, it is added together with BidPrice_
            // plus the PackId; the comment below gives the reason for the second.
            if (File.Exists(Path.Combine(bidPath, "BidPriceFileItem_" + secondPriceInfoForBidder.PackId + ".xml")))
            {
                AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, "BidPriceFileItem_" + secondPriceInfoForBidder.PackId + ".xml"), "BidPriceSystemAttachment");

                //添加报价组件空数据（如果不这样添加，会出现在B系统中无法校验的情况）
                AddBidFileIndexItem(bidFileIndexItems, Path.Combine(bidPath, "BidPrice_" + secondPriceInfoForBidder.PackId + ".xml"), "BidPriceSystemAttachment");
            }

        }

        /// <summary>
        /// Adds fileName if it exists under bidPath and returns false otherwise. Name and FileName
        /// are the bare file name and FileId is the name without its extension; BidPrice_A1.xml
        /// gives FileId BidPrice_A1.
        /// </summary>
        private bool AddBidFileIndexItem(List<BidFileIndexItem> bidFileIndexItems, string fileName, string fileType)
        {
            var filePath = Path.Combine(bidPath, fileName);
            if (!File.Exists(filePath))
                return false;

            bidFileIndexItems.Add(new BidFileIndexItem
            {
                Name = Path.GetFileName(fileName),
                FileName = Path.GetFileName(fileName),
                FileFullPath =filePath,
                Type = fileType,
                FileId = Path.GetFileNameWithoutExtension(Path.GetFileName(fileName))
            });
            return true;
        }

        /// <summary>
        /// 打包文件列表到指定包，底层函数确保同步性
        /// </summary>
        /// <param name="fileIndexList">文件列表</param>
        /// <param name="zipOutputFileName">压缩文件位置</param> zip路径
        /// <param name="filePath">压缩的文件夹</param>
        /// <returns></returns>
        private bool ZipFileList(List<BidFileIndexItem> fileIndexList, string zipOutputFileName, string filePath)
        {
            // Deletes any old zip first, then fails without zipping if any entry's FileFullPath is
            // missing. The log line for that case names bidPath plus FileId and the extension.
            if (File.Exists(zipOutputFileName))
            {
                File.Delete(zipOutputFileName);
            }
            ZipFile zf = new ZipFile();
            List<string> filePathList = new List<string>();
            foreach (BidFileIndexItem fileIndex in fileIndexList)
            {
                var ext = Path.GetExtension(fileIndex.FileName);

                if (!File.Exists(fileIndex.FileFullPath))
                {
                    LogHelper.WriteLog($"方法名：ZipfFileList ，文件缺失：{Path.Combine(filePath, fileIndex.FileId + ext)}");
                    return false;
                }
                filePathList.Add(fileIndex.FileFullPath);
            }

            return zf.ZipFiles(filePathList, zipOutputFileName);
        }

        /// <summary>
        /// Keeps the price item's signed flag in step with the plugin. addsign sets it to true when
        /// signCount parses above 0, and to false when the key is missing or its value is null; a
        /// count of 0 leaves the flag as it was.
        /// </summary>
        private void RessiveMsg(BroadcastMsg msg)
        {
            if (msg.Action.Equals(ActionTypeEnum.addsign))
            {
                if (msg.ObjectData is Dictionary<string, object> dictionaryData)
                {
                    if (dictionaryData.ContainsKey("signCount") && dictionaryData["signCount"] != null)
                    {
                        int longCount = 0;
                        int.TryParse(dictionaryData["signCount"].ToString(), out longCount);
                        if (longCount > 0)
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
            // clearsign sets the flag to true when signCount parses above 0, and to false in every
            // other case.
            if (msg.Action.Equals(ActionTypeEnum.clearsign))
            {
                if (msg.ObjectData is Dictionary<string, object> dictionaryData)
                {
                    if (dictionaryData.ContainsKey("signCount") && dictionaryData["signCount"] != null)
                    {
                        int longCount = 0;
                        int.TryParse(dictionaryData["signCount"].ToString(), out longCount);
                        if (longCount > 0)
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
            // scanSignMyseft with Data "true" adds or updates the signer in the scan menu.
            if (msg.Action.Equals(ActionTypeEnum.scanSignMyseft))
            {
                if (msg.ObjectData is Dictionary<string, object> dictionaryData)
                {
                    if (dictionaryData.ContainsKey("scanUserInfo"))
                    {
                        if (msg.Data != null&&msg.Data.ToLower()=="true")
                        {
                            //取出使用过的扫码账号有无当前扫码账号 
                            ScanUserInfo scanUserInfo = dictionaryData["scanUserInfo"] as ScanUserInfo;
                            SetCmsScanSignuture(scanUserInfo);
                            tlv_Navigation.RefreshObject(priceFileItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 添加谁扫谁签名字
        /// </summary>
        /// <param name="scanUserInfo"></param>
        public void SetCmsScanSignuture(ScanUserInfo scanUserInfo)
        {
            // A null signer does nothing. A signer whose SignUserId is already in the menu
            // replaces that item's Tag; a new one gets an item labelled with the name and -扫码签字,
            // which signs through item_Click.
            if (scanUserInfo != null)
            {
                foreach (ToolStripMenuItem item in cmsScanSignuture.Items)
                {
                    if (item.Tag is ScanUserInfo)
                    {
                        ScanUserInfo scanUser = item.Tag as ScanUserInfo;
                        if (scanUser.SignUserId == scanUserInfo.SignUserId)
                        {
                            item.Tag = scanUserInfo;
                            return;
                        }
                    }
                }
                ToolStripMenuItem userItem = new ToolStripMenuItem();
                userItem.Tag = scanUserInfo;
                userItem.Text = scanUserInfo.PersonName + "-扫码签字";
                userItem.Click += new EventHandler(item_Click);
                cmsScanSignuture.Items.Add(userItem);
            }

        }

        /// <summary>
        /// Flags the selected PDF node as signed when the control reports at least one signature,
        /// then saves and refreshes its row.
        /// </summary>
        private void SignatureAdded(object sender, EventArgs e)
        {
            if (pdfSignEditor != null && pdfSignEditor.GetSignatureCount() > 0)
            {
                selectBidFileItem.IsHaveSignature = "true";
                SaveBidComposeFileIndexItemList();
                tlv_Navigation.RefreshObject(selectBidFileItem);
            }
        }
       
        /// <summary>
        /// Flags it as unsigned only when no signature is left.
        /// </summary>
        private void SignatureDeleted(object sender, ControlEventArgs e)
        {
            if (pdfSignEditor != null && pdfSignEditor.GetSignatureCount() <= 0)
            {
                selectBidFileItem.IsHaveSignature = "false";
                SaveBidComposeFileIndexItemList();
                tlv_Navigation.RefreshObject(selectBidFileItem);
            }
        }

        //报价数据变更后，重置签章状态
        private void TransferMessage(object message)
        {
            // Called back by the price plugin. "success", in any case, clears the selected node's
            // signed flag and saves, so changed price data must be signed again.
            if (message != null)
            {
                if (message.ToString().ToLower() == "success")
                {
                    selectBidFileItem.IsHaveSignature = "false";
                    SaveBidComposeFileIndexItemList();
                }
            }
        }
        #endregion

        #region 报价数据
        /// <summary>
        /// 获得报价表数据，不存在返回null，存在 取得报价表数据
        /// </summary>
        /// <returns></returns>
        public List<BidPriceInfo> GetBidPriceList()
        {
            // Returns null when the price XML is missing, and otherwise its bidPriceList contents.
            string filePath = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
            if (!File.Exists(filePath))
            {
                return null;
            }

            List<BidPriceInfo> _BidPriceList = new List<BidPriceInfo>();
            _BidPriceList = XmlSerializerHelper.DeserializerFromFile<List<BidPriceInfo>>(filePath,"bidPriceList");
            return _BidPriceList;
        }

        /// <summary>
        /// 若选择引用上一次报价，则需要删除当前报价文件
        /// </summary>
        public void DelBidPriceFile()
        {
            // Errors are only logged, and a file that could not be deleted stays in place.
            try
            {
                string filePath = Path.Combine(bidPath, SecondPriceHelper.PriceXmlName);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("引用上一次报价后删除之前的BidPrice文件失败：" + ex.Message);
            }
        }

        /// <summary>
        /// 校验报价信息
        /// </summary>
        /// <returns></returns>
        public bool CheckPriceData()
        {
            // Walks the price items, counting their 1-based position in Order. Items with an empty
            // name are skipped. An empty value, or a value that is zero or not a number, blocks in
            // strict mode and asks otherwise, and answering No stops the check.
            try
            {
                string message = "";
                List<BidPriceInfo> _BidPriceList = GetBidPriceList();

                message = "您好,您的报价信息为空，是否继续？";

                int Order = 1;
                // A missing or empty list selects the price row and asks for it to be produced
                // first.
                if (!_BidPriceList.IsHasData())
                {
                    FrmMessage.ShowModal("未找到报价文件，请合成预览【"+ secondPriceInfoForBidder.OfferTitle + "】再继续！");
                    tlv_Navigation.SelectedIndex = tlv_Navigation.IndexOf(priceFileItem);
                    return false;
                }

                foreach (var Item in _BidPriceList)
                {
                    if (Item != null)
                    {
                        //非必须项
                        if (string.IsNullOrEmpty((string)Item.PriceItem.Name))
                        {
                            Order++;
                            continue;
                        }
                        //如果是必须项
                        if (string.IsNullOrEmpty((string)Item.PriceItem.Value))
                        {
                            //如果是严格模式
                            if (SystemConfigManager().GetAppSettingsIsMustPrice())
                            {
                                message = "您好,您的报价信息为空，不可以继续操作！";
                                if (_BidPriceList.Count > 1)
                                {
                                    message = "您好,您的第 " + Order.ToString() + " 个报价信息为空，不可以继续！";
                                }
                                FrmMessage.ShowModal(message);
                                return false;
                            }
                            //否则可以继续
                            else
                            {
                                if (_BidPriceList.Count > 1)
                                {
                                    message = "您好,您的第 " + Order.ToString() + " 个报价信息为空，是否继续？";
                                }
                                // With three items and the second one empty, the question names 第
                                // 2 个, and answering No returns false.
                                if (FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.TwoBtn) == DialogResult.No)
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            string val = (string)Item.PriceItem.Value;
                            double num = 0.0;
                            // TryParse leaves 0 on failure, so text that is not a number counts as
                            // a zero price.
                            double.TryParse(val, out num);
                            if (num == 0)
                            {
                                message = "您好,您的报价为0，是否继续？";
                                //如果是严格模式
                                if (SystemConfigManager().GetAppSettingsIsMustPrice())
                                {
                                    message = "您好,您的报价为0，不可以继续操作！";
                                    if (_BidPriceList.Count > 1)
                                    {
                                        message = "您好,您的第 " + Order.ToString() + " 个报价为0，不可以继续！";
                                    }
                                    FrmMessage.ShowModal(message);
                                    return false;
                                }
                                //否则继续
                                else
                                {
                                    if (_BidPriceList.Count > 1)
                                    {
                                        message = "您好,您的第 " + Order.ToString() + " 个报价为0，是否继续？";
                                    }
                                    if (FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.TwoBtn) == DialogResult.No)
                                    {
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //如果是严格模式
                        if (SystemConfigManager().GetAppSettingsIsMustPrice())
                        {
                            message = "您好,您的报价信息为空，不可以继续操作！";
                            if (_BidPriceList.Count > 1)
                            {
                                message = "您好,您的第 " + Order.ToString() + " 个报价信息为空，不可以继续！";
                            }
                            FrmMessage.ShowModal(message);
                            return false;
                        }
                        //否则可以继续
                        else
                        {
                            if (_BidPriceList.Count > 1)
                            {
                                message = "您好,您的第 " + Order.ToString() + " 个报价信息为空，是否继续？";
                            }
                            if (FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.TwoBtn) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                    // Order advances for every item after its checks, so the positions in messages
                    // count skipped items too.
                    Order++;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an item with no PriceItem, fails the check after logging.
                LogHelper.WriteLog("校验报价项错误：" + ex.Message);
                return false;
            }

            return true;

        }
        #endregion

        #region 校验文件所有pdf的签章状态
        /// <summary>
        /// 签章状态,只验证pdf文件，{BidFile.Proice.pdf,SE编辑.pdf}
        /// </summary>
        /// <returns></returns>
        public bool IsAllpdfFileSign()
        {
            //按配置决定是否校验签章
            if (!Consts.Instance.GetIsCheckSign())
            {
                // Configuration can turn the signature check off entirely.
                LogHelper.WriteLog("二次报价不校验签章");
                return true;
            }
            foreach (BidFileIndexItem bfi in bidFileSaveList)   //一级节点
            {
                if (!bfi.BidFileIndexItemList.IsHasData()) { continue; }
                foreach (BidFileIndexItem fileItem in bfi.BidFileIndexItemList)
                {
                    var fileExt = Path.GetExtension(fileItem.FileName);
                    // Each child must have its stored file. An existing PDF whose flag is exactly
                    // "false" stops the check, and a missing file stops it with the same message;
                    // the offending row is selected either way.
                    if (File.Exists(Path.Combine(bidPath, fileItem.FileId + fileExt)))
                    {
                        if (fileExt.ToLower().Equals(".pdf") && fileItem.IsHaveSignature.Equals("false"))
                        {
                            FrmMessage.ShowModal($"文件【{fileItem.Name}】 没有签章，请签章后再试。");
                            tlv_Navigation.SelectedIndex = tlv_Navigation.IndexOf(fileItem);
                            return false;
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal($"文件【{fileItem.Name}】 没有签章，请签章后再试。");
                        tlv_Navigation.SelectedIndex = tlv_Navigation.IndexOf(fileItem);
                        return false;
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
