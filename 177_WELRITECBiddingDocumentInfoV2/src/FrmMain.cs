/*
 * Shows the bidding documents of a project as a tree list of packs, where cell clicks start
 * preview, download, stopping a download, re-download, export, fee payment and the similar-notice
 * and join-project windows. The constructor sets column visibility and the tip panel from
 * settings, then BindUserEvent wires the paging control. Files being downloaded are tracked in
 * downloadList, keyed by local file path. TransOver is the handler for a finished transfer: it
 * unzips the file, updates the index, resets every pack sharing its ProcfileId, then posts back to
 * the UI thread and exports if _isEnter is false. Pack data and the pay service are shared through
 * static Consts members.
 */
using System;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controller;
using WELRITEC.BaseModel;
using System.Collections.Generic;
using WELRITEC.ProjectService.Model;
using System.IO;
using WELRITEC.BiddingDocumentsService;
using Comm.Library.Log;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using System.Threading;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System.Text;
using WELRITEC.CommonMessage;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.BiddingDocumentInfoV2.View.Controls;
using WELRITEC.ProjectManagerV2Models;
using ObjectListViewEx;
using WELRITEC.Internationalized;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.ProjectManagerCommonInfo.Common;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.Attachment;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingDocumentInfoV2.SimilarSubjectMetter.View.Controls;
using Consts = WELRITEC.BiddingDocumentInfoV2.Common.Consts;

namespace WELRITEC.BiddingDocumentInfoV2
{
    /// <summary>
    /// 招标文件列表
    /// </summary>
    public partial class FrmMain : Form,IProjectDetails
    {
        
        /// <summary>
        /// 招标文接组件使用的打包信息
        /// </summary>
        private List<PackInfo> packInfos;
        private MessageInfo _messageinfo;
        private Action<string> action;
        private Thread downLoadQRcode;
        private Thread thLoadUrl;
        private StringBuilder stageIds;
        private PackInfo _packInfo;

        private PanelEx pnlTop;
        private Label lblBiddingDocument;
        private PanelEx pnlBiddingDocumentList;
        private PanelEx pnlMain;
        private LabelRound lblHasReceive;
        private ContextMenuStrip cmsHasReceive;
        private ToolStripMenuItem cmsAll;
        private ToolStripMenuItem cmsGetOver;
        private ToolStripMenuItem cmsNoGet;
        private CtrlBiddingDocumentDetail biddingDocumentDetail;
        private TreeListView tlvDocument;
        private OLVColumn olvPayStatus;
        private OLVColumn olvOper1;
        private OLVColumn olvOper2;
        private OLVColumn olvOper3;
        private BarRenderer brDownload;
        private TreeRendererEx treeRendererEx1;
        private DescribedTaskRendererEx describedTaskRendererEx1;
        private OLVColumn olvOper4;
        private ColumnButtonRenderer columnButtonRenderer1;
        private Label lblRefresh;
        private ContextMenuStrip cmsOrder;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ContextMenuStrip cmsExport;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ContextMenuStrip cmsOper;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private FlagRendererEx flagRendererEx1;
        private CtrlPaging ctrlPaging;
        private SaveFileDialog exportSaveFileDialog;
        private HotItemStyle hotItemStyle1;
        private DescribedTaskRendererEx descTaskRender;
        private OLVColumn olvColumn1;
        private OLVColumn olvColumn2;
        private OLVColumn olvRefDowload;
        private LabelRound lblTip;
        private OLVColumn olvPackName;
        private OLVColumn olvHstseqnum;
        private OLVColumn olvColSubscribeSimilarBulletin;
        private OLVColumn olvColGetSimilarBulletin;
        private OLVColumn olvColGetSimilarPublic;
        private OLVColumn olvColGetJoinProject;
        private LabelRound lblToolTip;
        private PanelEx pnlTip;
        private Panel panel1;
        private Label lblTipMessage;
        private Panel pnlCopy;
        private LabelRound lblCopy;
        private Panel panel15;
        private PictureBox picCloseTip;
        private PictureBox picMessage;
        private OLVColumn olvPlatformUsageFee;

        /// <summary>
        /// 自定义初始化函数
        /// </summary>
        private void BindUserEvent()
        {
            // Each handler is removed before it is added, so calling this method again still
            // leaves exactly one subscription per event. Removing a handler that was never added
            // does nothing.
            ctrlPaging.Prev -= new System.Action<int>(ShowPrevList);
            ctrlPaging.Prev += new System.Action<int>(ShowPrevList);
            ctrlPaging.Next -= new System.Action<int>(ShowNextList);
            ctrlPaging.Next += new System.Action<int>(ShowNextList);
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmMain()
            : base()
        {
            // Must run first, because every control touched below (columns, tip panel, labels) is
            // created here.
            this.InitializeComponent();
            // The bank-flow serial number column is shown only when that function is enabled.
            if (Consts.Instance.HasBankFlowFunction())
            {
                this.olvHstseqnum.IsVisible = true;
            }
            else
            {
                this.olvHstseqnum.IsVisible = false;
            }
            this.getUrlKey = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetNeedJoinUrl();
            // The shared startup path is the folder of this assembly's file, not the process
            // working directory.
            Consts.StartupPath = System.IO.Path.GetDirectoryName(GetType().Assembly.Location);
            this._isShowBidToBuy = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetIsBidToBuyUrl();
            lblTip.Text = "注意：存在比本地更新的招标文件版本，需要重新下载并重新编制后投标（如果已投标，需要撤标再编制后进行投标!)";

			BindUserEvent();
            // Without a subscription, all four subscribe, similar-notice and join-project columns
            // are hidden, so their click branches in tlvDocument_CellClick cannot be reached.
            bool ishasSubscribe = BiddingDocumentController.Instance.GetHasSubscribe();
            if (!ishasSubscribe)
            {
                this.olvColGetJoinProject.IsVisible = false;
                this.olvColGetSimilarBulletin.IsVisible = false;
                this.olvColGetSimilarPublic.IsVisible = false;
                this.olvColSubscribeSimilarBulletin.IsVisible = false;
            }

            string tipMessage = "";
            // The tip panel and its copy controls are shown only when the "lblmessage" language
            // entry is non-empty; otherwise the else branch hides all of them.
            Consts.GetLangHelperInstance().GetValueByKey("lblmessage", ref tipMessage);
            if (!string.IsNullOrEmpty(tipMessage))
            {
                pnlTip.Visible = true;
                this.picMessage.Visible = true;
                this.pnlCopy.Visible = true;
                this.lblCopy.Visible = true;
                this.lblTipMessage.Text = tipMessage;
                // Three layouts: a scrollable panel with an auto-sized label docked to the top; a
                // label that fills a panel sized to its preferred height (panel height + 3 for
                // pnlTip); or a label that is left undocked at its designer size.
                if (BiddingDocumentController.Instance.GetAppSettingHasSscrollBar())
                {
                    this.panel1.MouseWheel -= Panel_MouseWheel;
                    this.panel1.MouseWheel += new MouseEventHandler(Panel_MouseWheel);
                    this.lblTipMessage.MouseWheel -= label_MouseEnter;
                    this.lblTipMessage.MouseWheel += new MouseEventHandler(label_MouseEnter);
                    this.panel1.AutoScroll = true;
                    this.lblTipMessage.AutoSize = true;
                    this.lblTipMessage.Dock = DockStyle.Top;
                }
                else
                {
                    this.lblTipMessage.AutoSize = false;
                    if (BiddingDocumentController.Instance.GetAppSettingHasShowAllTip())
                    {
                        // Example: a preferred height of 40 makes panel1 40 and pnlTip 43 pixels
                        // high.
                        this.panel1.Height = this.lblTipMessage.PreferredHeight;
                        this.pnlTip.Height = this.lblTipMessage.PreferredHeight + 3;
                        this.lblTipMessage.Dock = DockStyle.Fill;
                    }
                    else
                    {
                        this.lblTipMessage.Dock = DockStyle.None;
                    }
                }
                // When jump pages are enabled, the "ClickedTipURL" text is put into the tip text's
                // first placeholder; otherwise the tip text is formatted with no arguments. Either
                // way this overwrites the text set a few lines above.
                if (BiddingDocumentController.Instance.GetAppSettingHasJumpPages())
                {
                    this.lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("lblmessage"), Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                }
                else
                {
                    this.lblTipMessage.Text = string.Format(Consts.GetLangHelperInstance().GetValueByKey("lblmessage"));
                }
            }
            else
            {
                pnlTip.Visible = false;
                this.picMessage.Visible = false;
                this.pnlCopy.Visible = false;
                this.lblCopy.Visible = false;
            }

			// When GetIsHNFreeDocument returns "01", the shared ZNLoadPayFormStr is set to "03";
			// any other value leaves it unchanged.
			BiddingDocumentController.Instance.FreeDocumentWriteContactInformation();
            if (WELRITEC.BiddingDocumentInfoV2.Controller.BiddingDocumentController.Instance.GetIsHNFreeDocument() == "01") WELRITEC.BiddingDocumentInfoV2.Common.Consts.Instance.ZNLoadPayFormStr = "03";
        }

        /// <summary>
        /// Pack list used for payment; DownloadAgencyPaymentCode reads the payment code URL from
        /// its first entry.
        /// </summary>
        private List<PackInfo> packInfosList = null;
        private int pageCount = 10;
        private AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// True when a download was started by a download or re-download click, and false when
        /// PreExport started it. TransOver reads it after the transfer to decide whether to export.
        /// It is one field for the whole page, so the latest click sets it.
        /// </summary>
        private bool _isEnter = true;
        private string _isShowBidToBuy = "";
        private string getUrlKey = "";
        private bool hasShowOperColumn = false;
        private bool isOnProcess = false;
        private AutoResetEvent AutoResetEventGetData = new AutoResetEvent(false);
        private MessageInfo messageInfo = new MessageInfo();
        /// <summary>
        /// The three result flags are reset before a pay window opens and are set by pay-result
        /// handlers. The code after the window reads them to decide whether to continue.
        /// </summary>
        private bool _payResult = false;
        private bool _serviceFeePayResult = false;
        private bool _platformServicePayResult = false;
        private int lastRightPanelVerticalScrollValue = -1;
        private string _QRcodeUrl = "";
        private IDownloadFile downloadFile = null;
        private string QRcodefilePath = "";
        private StringBuilder goodsType = new StringBuilder();
        private System.ComponentModel.IContainer components = null;

        #region Event Handlers
        /// <summary>
        /// 点击列事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvDocument_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks are ignored entirely while isOnProcess is set.
            if (isOnProcess)
                return;
            try
            {
                if (e.Item == null)
                {
                    return;
                }
                PackInfo info = e.Item.RowObject as PackInfo;
                if (info == null)
                {
                    return;
                }

                // This is matched by column index rather than by column object, so moving the
                // preview/download column changes which column triggers it.
                if (e.ColumnIndex == 1) // 预览/下载
                {
                    PreWatchOrDownload(info);
                    return;
                }

                if (e.Column == olvOper3)
                {
                    //正在下载,可停止下载
                    if (info.IsFileDownloading)
                    {
                        // All packs with the same ProcfileId share one document file, so each of
                        // their transfers is stopped and each is marked as not downloading.
                        List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(delegate(PackInfo x) { return x.ProcfileId == info.ProcfileId; });
                        foreach (PackInfo p in list)
                        {
                            if (p.IDownloadFile != null)
                            {
                                p.IDownloadFile.Stop();
                                p.IsFileDownloading = false;
                                //将这条升级的去除下载列表，否则会下载失败
                                try
                                {
                                    // The downloadList key is the same file path for every pack in
                                    // the loop. Removing an absent key is harmless, and any error
                                    // here is only logged, so the rest of the packs are still
                                    // stopped.
                                    downloadList.Remove(BiddingDocumentController.Instance.GetFilePath(info));
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.WriteLog("招标文件-移除下载列表项失败!", ex);
                                }

                            }
                        }
                        // Runs once, after every pack of the file has been stopped.
                        SetDownloadColumnVisibled();
                    }
                    else
                    {
                        // Marks the download as click-started, so TransOver does not export when
                        // it finishes.
                        _isEnter = true;
                        PreWatchOrDownload(info);
                    }
                    return;
                }

                if (e.Column == olvOper4) //导出
                {
                    StringBuilder sbGoodsType = new StringBuilder();
                    // The platform service fee is checked only when that setting is on and the
                    // pack's IsOfflineProcess is "01". It is skipped when PlatformPayStatus is
                    // already "01".
                    if(BiddingDocumentController.Instance.GetAppSettingsPlatformServiceCharge()  && !String.IsNullOrEmpty(info.IsOfflineProcess)
                       &&  info.IsOfflineProcess.Equals("01"))
                    {
                        if (!info.PlatformPayStatus.Equals("01"))
                        {
                            // Reset before the prompt, so only a result delivered during the pay
                            // window below lets the export continue.
                            _platformServicePayResult = false;
                            if (DialogResult.Yes != MessageBox.Show(this, "未缴纳平台服务费，是否缴纳？", "提示", MessageBoxButtons.YesNo))
                            {
                                return;
                            }
                            sbGoodsType.Append(ShoppingCartAndOrder.Consts.PlatformServiceCharge);

                            // The handler is removed before it is added so that repeated clicks
                            // leave exactly one subscription, and the result flag is not set by
                            // several handler calls. It is in place before the pay window opens, which reports
                            // the result while it is shown.
                            WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.PlatformServicePayResult -= ShoppingCartOrder_PlatformServicePayResult;
                            WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.PlatformServicePayResult += ShoppingCartOrder_PlatformServicePayResult;
                            WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, "", info.StageId, "00", sbGoodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
                            if(!_platformServicePayResult)
                            {
                                return;
                            }
                            
                        }
                    }
                    //v4.0.0后将根据标段是否需要缴纳标书费来控制,若需要缴纳,就必需先缴纳标书费,不需要缴纳就不需要缴纳
                    if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        // With PayStatus "00", only FreeDocumentPricePayStatus decides. An empty
                        // value passes, and any value other than "01" blocks.
                        if (info.PayStatus == "00")
                        {
                            if (!string.IsNullOrEmpty(info.FreeDocumentPricePayStatus) && info.FreeDocumentPricePayStatus != "01")
                            {
                                MessageBox.Show(this, "请先购买再导出!");
                                return;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(info.PackPrice) && Convert.ToDecimal(info.PackPrice) > 0 && info.PayStatus != BinddingDocumentsTypeExplain.PaySuccess)
                            {
                                MessageBox.Show(this, "请先购买再导出!");
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (BiddingDocumentController.Instance.freeDocumentHN == "01")
                        {
                            if (!string.IsNullOrEmpty(info.PackPrice) && info.PayStatus != BinddingDocumentsTypeExplain.PaySuccess)
                            {
                                MessageBox.Show(this, "请先购买再导出!");
                                return;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(info.PackPrice) && Convert.ToDecimal(info.PackPrice) > 0 && info.PayStatus != BinddingDocumentsTypeExplain.PaySuccess)
                            {
                                MessageBox.Show(this, "请先购买再导出!");
                                return;
                            }
                        }
                    }


                    // Forwarded packs never reach the export steps below. Either the create status
                    // is "01" and the detail view goes back, or the returned message is shown.
                    if (info.IsCanForward == "01")
                    {
                        if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }

                        string flag = "";
                        MessageInfo messageinfo = new MessageInfo();
                        BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, info.PackId, info.StageId, out flag, ref messageinfo);
                        if (flag == "01")
                        {
                            DetailBack();
                            return;
                        }

                        if (messageinfo != null)
                        {
                            MessageBox.Show(this, messageinfo.MessageDesc, "消息");
                        }

                        return;
                    }


                    // With the black-list limit set to "01", a pack whose
                    // CheckedBlackSupplierStatus is "00" shows its BlackReason and stops the
                    // export.
                    if (BiddingDocumentController.Instance.GetBlackLimitFunction() == "01")
                    {
                        if (info.CheckedBlackSupplierStatus == "00")
                        {
                            WELRITEC.FrmMessageBox.FrmMessage.ShowModal(info.BlackReason);
                            return;
                        }
                    }
                    //正在下载中,请稍后
                    if (info.IsFileDownloading)
                    {
                        MessageBox.Show(this, "正在下载中请稍后!");
                        return;
                    }

                    //存在最新版本,导出时请下载
                    if (info.HasDocumentChanged)
                    {
                        MessageBox.Show(this, "存在新版本的招标文件，需要下载后才能导出!", "提示");
                        PreExport(info);
                    }
                    else
                    {
                        //判断目录是否存在,存在才导出
                        if (!System.IO.Directory.Exists(info.BiddingDocumentPath))
                        {
                            PreExport(info);
                        }
                        else
                        {
                            // The local copy is exported directly only when the directory exists
                            // and its BiddingFileIndex.xml lists at least one file. A null or
                            // empty list is handled like a missing directory and triggers a
                            // download first.
                            List<FileIndexItemInfo> fileList = BiddingDocumentDownloadController.Instance.ReadDocumentFileList(Path.Combine(info.BiddingDocumentPath, "BiddingFileIndex.xml"));
                            if (fileList != null && fileList.Count > 0)
                            {
                                ExportPK(info);
                            }
                            else
                            {
                                PreExport(info);
                            }
                        }
                    }
                    return;
                }
                if (e.Column == olvRefDowload)//重新下载
                {
                    // Re-download runs only when the clicked cell has non-empty text that does not
                    // contain "NullPic".
                    if (e.Item.GetSubItem(e.ColumnIndex) != null && !string.IsNullOrEmpty(e.Item.GetSubItem(e.ColumnIndex).Text)
                        && !e.Item.GetSubItem(e.ColumnIndex).Text.Contains("NullPic"))
                    {

                        try
                        {
							// These are the same three fee rules as in the export branch, repeated
							// here to gate the re-download.
							if(BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
							{
								if (info.PayStatus == "00")
								{
									if (!string.IsNullOrEmpty(info.FreeDocumentPricePayStatus) && info.FreeDocumentPricePayStatus != "01")
									{
										MessageBox.Show(this, "请先购买再导出!");
										return;
									}
								}
								else
								{
									if (!string.IsNullOrEmpty(info.PackPrice) && Convert.ToDecimal(info.PackPrice) > 0 && info.PayStatus != BinddingDocumentsTypeExplain.PaySuccess)
									{
										MessageBox.Show(this, "请先购买招标文件!");
										return;
									}
								}
							}
							else
							{
								if (BiddingDocumentController.Instance.freeDocumentHN == "01")
								{
									if (!string.IsNullOrEmpty(info.PackPrice) && info.PayStatus != BinddingDocumentsTypeExplain.PaySuccess)
									{
										MessageBox.Show(this, "请先购买招标文件!");
										return;
									}
								}
								else
								{
									if (!string.IsNullOrEmpty(info.PackPrice) && Convert.ToDecimal(info.PackPrice) > 0 && info.PayStatus != BinddingDocumentsTypeExplain.PaySuccess)
									{
										MessageBox.Show(this, "请先购买招标文件!");
										return;
									}
								}
							}

                            StringBuilder sbGoodsType = new StringBuilder();
                            if (BiddingDocumentController.Instance.GetAppSettingsPlatformServiceCharge()
                                && !String.IsNullOrEmpty(info.IsOfflineProcess)
                                && info.IsOfflineProcess.Equals("01"))
                            {
                                if (!info.PlatformPayStatus.Equals("01"))
                                {
                                    _platformServicePayResult = false;
                                    if (DialogResult.Yes != MessageBox.Show(this, "请先缴纳平台服务费后再下载招标文件，是否缴纳？", "提示", MessageBoxButtons.YesNo))
                                    {
                                        return;
                                    }
                                    sbGoodsType.Append(ShoppingCartAndOrder.Consts.PlatformServiceCharge);
                                    WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, "", info.StageId, "00", sbGoodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
                                    WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.PlatformServicePayResult -= ShoppingCartOrder_PlatformServicePayResult;
                                    WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.PlatformServicePayResult += ShoppingCartOrder_PlatformServicePayResult;
                                    if (!_platformServicePayResult)
                                    {
                                        return;
                                    }

                                }
                            }

                            //如果正在下载,那么就阻止该请求,弹框提示正在下载中
                            string filePath = BiddingDocumentController.Instance.GetFilePath(info);
                            if (downloadList.ContainsKey(filePath))
                            {
                                MessageBox.Show(this, "正在下载中请稍后...");
                                return;
                            }

                            //判断投标文件制作工具是否正在运行
                            string filePath_tools = "";
                            // The download is refused while the bid maker tool is running. The
                            // path returned through ref is not used here.
                            if (ProcessController.HasBidMakerTool(ref filePath_tools))
                            {
                                //获取原始窗体为可用状态
                                MessageBox.Show(this, "请关闭投标文件制作工具后继续!");
                                this.pnlMain.Enabled = true;
                                return;
                            }

                            _isEnter = true;

                            // Answering No leaves the columns, the open file and the local
                            // directory untouched.
                            if (DialogResult.Yes == MessageBox.Show(this, "原招标文件将被覆盖" + Environment.NewLine + "(此招标文件下所有包件已经编制的投标文件将被清空)"
                                + Environment.NewLine + "确认重新下载招标文件?", "提示", MessageBoxButtons.YesNo))
                            {
                                LogHelper.WriteLog("招标文件-重新下载招标文件开始");
                                // Both re-download related columns are hidden, and the columns are
                                // rebuilt so the change shows at once.
                                olvRefDowload.IsVisible = false;
                                olvColumn2.IsVisible = false;
                                tlvDocument.RebuildColumns();//olv实现了自动绑定事件
                                // The detail control's file is closed before its directory is
                                // moved and replaced.
                                biddingDocumentDetail.CloseFile();

                                //如果本地招标文件所在的目录存在,那么先备份
                                if (Directory.Exists(info.BiddingDocumentPath))
                                {
                                    try
                                    {
                                        // Only the second name is used by the move; it puts the
                                        // backup next to the document folder, named by the current
                                        // time in yyyyMMddHHmmss format.
                                        string strBiddingDocumentPathBak = info.BiddingDocumentPath + DateTime.Now.ToString("yyyyMMddHHmmss");

                                        DirectoryInfo di = new DirectoryInfo(info.BiddingDocumentPath);
                                        string parentPath = di.Parent.FullName + @"\";

                                        string strBiddingDocumentPathBak2 = parentPath + DateTime.Now.ToString("yyyyMMddHHmmss");
                                        //先备份
                                        if (Directory.Exists(strBiddingDocumentPathBak2))
                                        {
                                            Directory.Delete(strBiddingDocumentPathBak2);
                                        }
                                        // Moving the folder frees the original path for the new
                                        // download. If the backup fails, the error is logged and
                                        // the download below still runs.
                                        Directory.Move(info.BiddingDocumentPath, strBiddingDocumentPathBak2);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        LogHelper.WriteLog("招标文件-备份招标文件异常", ex);
                                    }
                                }

                                ApplyDocument(info);

                            }
                        }
                        catch (Exception ex)
                        {
                            LogHelper.WriteLog("招标文件-重新下载失败！", ex);
                            MessageBox.Show(this, "重新下载失败！", "消息");
                        }
                    }
                    return;
                }

                if (e.Column == olvColSubscribeSimilarBulletin)//订阅同类招标
                {
                    // Only one link-opening thread can run at a time; a click while it is alive is
                    // ignored.
                    if(thLoadUrl != null && thLoadUrl.IsAlive)
                    {
                        return;

                    }
                    thLoadUrl = new Thread(LoadDYUrl);
                    thLoadUrl.Start();
                    return;
                }
                if (e.Column == olvColGetSimilarBulletin)//查看同类招标
                {
                    OpenSimilarSubjectMetter("00", info);
                    return;
                }
                if (e.Column == olvColGetSimilarPublic)//查看同类中标
                {
                    OpenSimilarSubjectMetter("01",info);
                    return;
                }

                if (e.Column == olvColGetJoinProject)//参与项目
                {
                    OpenJoinProject(info);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog("招标文件-操作列失败",  ex);
            }
        }

        /// <summary>
        /// 打开参与项目窗体
        /// </summary>
        /// <param name="p"></param>
        private void OpenJoinProject(PackInfo p)
        {

            // ShowDialog does not dispose a modal form when it closes, so it is disposed
            // explicitly after it returns.
            FrmJoinProject frmSubscribe=new FrmJoinProject();
            frmSubscribe.ShowDialog(this);
            frmSubscribe.Dispose();
        }

        /// <summary>
        /// 打开订阅同类招标连接
        /// </summary>
        private void LoadDYUrl()
        {
            // The whole body is marshalled onto the UI thread through ControlInvoke, so the worker
            // thread only waits for it. The message box and the link lookup therefore run on the
            // UI thread.
            WELRITEC.FormBase.Controller.FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate()
            {
                try
                {
                    string setLink = SimilarSubjectMetterController.Instance.GetAppSettingsSubLink();

                    // Process.Start on a link string opens it with the system's default handler. A
                    // failure shows a message and is logged.
                    System.Diagnostics.Process.Start(setLink);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(this, "打开订阅窗体失败!");
                    LogHelper.WriteLog("招标文件-订阅同类公告失败", ex);
                }
            })
            );
        }


        /// <summary>
        /// 打开同类招标的
        /// </summary>
        /// <param name="type"></param>
        /// <param name="p"></param>
        private void OpenSimilarSubjectMetter(String type,PackInfo p)
        {
            FrmSimilarSubjectMetter frmSimilarSubject=new FrmSimilarSubjectMetter();
            // The type code is passed through unchanged: "00" for the similar-notice column and
            // "01" for the similar-award column.
            frmSimilarSubject.InitBaseInfo(type, p);
            frmSimilarSubject.ShowDialog(this);
            frmSimilarSubject.Dispose();
        }

        /// <summary>
        /// 下载前导出检测
        /// </summary>
        /// <param name="info"></param>
        private void PreExport(PackInfo info)
        {
            // Clearing _isEnter makes TransOver export the pack after the download that
            // ApplyDocument starts.
            _isEnter = false;
            //如果正在下载,那么就阻止该请求,弹框提示正在下载中
            string filePath = BiddingDocumentController.Instance.GetFilePath(info);
            // Unlike the click branches, a running download gets a non-modal notice here rather
            // than a MessageBox.
            if (downloadList.ContainsKey(filePath))
            {
                FrmMessageBox.FrmMessage.Show("正在下载招标文件,请稍候!");
            }
            else
            {
                //判断投标文件制作工具是否正在运行
                string filePath_tools = "";
                if (ProcessController.HasBidMakerTool(ref filePath_tools))
                {
                    MessageBox.Show(this, "请关闭投标文件制作工具后继续!");
                }
                else
                {
                    biddingDocumentDetail.CloseFile();
                    ApplyDocument(info);
                }
            }
        }
        #endregion //Event Handlers

        #region 其他部分用到的成员（各部分都未声明）

        /// <summary>
        /// 正在下载的招标文件：下载到的文件 → 标段
        /// </summary>
        private Dictionary<string, PackInfo> downloadList = new Dictionary<string, PackInfo>();
        /// <summary>
        /// currentPage starts at 1.
        /// </summary>
        private int currentPage = 1;
        private string currentGetStage = "";
        private bool hasInit = false;

        /// <summary>
        /// 模块宿主交给的项目（Init）
        /// </summary>
        private TenderProjectPacks TenderProjectPacks
        {
            // Reads the shared Consts.TenderProjectPacks on every access, so it always returns
            // whatever project Consts holds at that moment.
            get { return Consts.TenderProjectPacks; }
        }

        /// <summary>
        /// 刷新：重新加载当前页
        /// </summary>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Order: clear network warnings, hide the detail view, rebuild the columns, reset
            // paging, then reload the pack data.
            WELRITEC.FormBase.Controls.CtrlNetWarn.Clear(this);
            biddingDocumentDetail.Visible = false;
            SetupColumn();
            InitPage();
            RefreshPacksData();
        }

        /// <summary>
        /// 有新版本的招标文件，标段名称标红
        /// </summary>
        private void tlvDocument_FormatCell(object sender, FormatCellEventArgs e)
        {
            PackInfo packInfo = e.Model as PackInfo;
            // Only the pack-name cell of a pack with HasDocumentChanged is turned red; every other
            // cell keeps its default colour.
            if (packInfo != null && e.Column == olvPackName && packInfo.HasDocumentChanged)
            {
                e.SubItem.ForeColor = System.Drawing.Color.Red;
            }
        }

        /// <summary>
        /// 招标文件下载完成：解压到标段目录，同一文件的标段都不再下载中
        /// </summary>
        private void TransOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                // The transfer may report the temporary name. Example: "D:\doc\a.zip.temp" loses
                // its last 5 characters and becomes "D:\doc\a.zip", the downloadList key. Unknown
                // files are ignored.
                string key = fileName.EndsWith(".temp") ? fileName.Substring(0, fileName.Length - 5) : fileName;
                PackInfo pi;
                if (!downloadList.TryGetValue(key, out pi))
                {
                    return;
                }
                // The entry is removed before unzipping, so a new download of the same file can
                // start even if the later steps throw.
                downloadList.Remove(key);
                if (File.Exists(key))
                {
                    // The archive is extracted into its own folder; the trailing separator marks
                    // the target as a directory.
                    new Comm.Library.Zip.UnZipFile().UnZip(new string[] { key, Path.GetDirectoryName(key) + Path.DirectorySeparatorChar });
                }
                // 项目的招标文件索引（投标响应等按标段找到招标文件目录）
                BiddingDocumentDownloadController.Instance.UpdateBidFileIndexXMLById(new WELRITEC.BiddingDocumentsService.Model.BiddingDocument { TenderNoNumber = Consts.TenderProjectPacks.TenderNoNumber,
                    ProcfileId = pi.ProcfileId, IsPack = Consts.TenderProjectPacks.IsPack, PackList = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == pi.ProcfileId) }, pi);
                // The download state of every pack sharing the file is cleared, and
                // HasDocumentChanged is reset, so the red name and the forced re-download before
                // export no longer apply.
                foreach (PackInfo item in Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == pi.ProcfileId))
                {
                    item.IsFileDownloading = false;
                    item.IDownloadFile = null;
                    item.DownloadProgressPercentage = 0;
                    item.DownloadRemaining = "";
                    item.HasDocumentChanged = false;
                }
                // Posted: the transfer's thread does not wait on the page (which may be gone by then).
                WELRITEC.FormBase.Controller.FormController.Instance.ControlBeginInvoke(this, new MethodInvoker(delegate ()
                {
                    SetDownloadColumnVisibled();
                    // 由“导出”触发的下载，下载完导出
                    if (!_isEnter)
                    {
                        ExportPK(pi);
                    }
                }));
            }
            catch (Exception ex)
            {
                // Any failure is only logged; the pack entries stay as they were before the
                // failing step.
                LogHelper.WriteLog("招标文件-下载完成处理失败", ex);
            }
        }

        /// <summary>
        /// 下载代理机构的收款码，下载完交给 action（去支付）
        /// </summary>
        private void DownloadAgencyPaymentCode()
        {
            try
            {
                // Reads the first entry of packInfosList. A null or empty list throws, the catch
                // logs it, and action is never called.
                _QRcodeUrl = packInfosList[0].AgencyPaymentCodeUrl;
                // The file name depends only on TenderNoNumber, so repeated downloads for one
                // project overwrite the same temp file.
                QRcodefilePath = Path.Combine(Path.GetTempPath(), "AgencyPaymentCode_" + Consts.TenderProjectPacks.TenderNoNumber + ".png");
                downloadFile = DownloadFileController.Instance.GetDownloadFileInf(_QRcodeUrl, QRcodefilePath, Consts.MeberShip.LoginAccount.AccessToken);
                AutoResetEvent done = new AutoResetEvent(false);
                // Both completion and transfer error release the wait. On error, abort is set so
                // the transfer stops.
                downloadFile.FileTranOver += delegate (object s, string f, string u, ref object r) { done.Set(); };
                downloadFile.FileTransferException += delegate (object s, Exception ex, ref bool abort) { abort = true; done.Set(); };
                downloadFile.DownFile();
                // Waits at most two minutes. After a timeout or an error, action still gets the
                // path, which may not point to a complete file.
                done.WaitOne(TimeSpan.FromMinutes(2));
                // The callback is posted with BeginInvoke, so this worker thread does not wait for
                // the UI.
                WELRITEC.FormBase.Controller.FormController.Instance.ControlBeginInvoke(this, new MethodInvoker(delegate () { action(QRcodefilePath); }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件-下载收款码失败", ex);
            }
        }

        /// <summary>
        /// 去支付：有收款码时一并显示，再进入支付
        /// </summary>
        private void GoToPayForm(string qrCodeFile)
        {
            // The QR window is skipped when the path is empty or the file is missing, and the pay
            // window still opens.
            if (!string.IsNullOrEmpty(qrCodeFile) && File.Exists(qrCodeFile))
            {
                // The using block disposes the temporary dialog after ShowDialog returns.
                using (Form frm = new Form())
                {
                    frm.Text = "收款码";
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ClientSize = new System.Drawing.Size(320, 320);
                    frm.Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, ImageLocation = qrCodeFile });
                    frm.ShowDialog(this);
                }
            }
            // Opens the pay window with the stage IDs and goods types collected in stageIds and
            // goodsType, and passes "01" as the fourth argument.
            Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), "01", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
        }

        /// <summary>
        /// 平台使用费提示的选择：去支付时缴纳平台使用费
        /// </summary>
        private void ChoseResult(string result)
        {
            // Only the choice "01" opens payment; every other result does nothing.
            if (result != "01")
            {
                return;
            }
            // Uses the sale method of the pack stored in _packInfo, with the platform service
            // charge as the only goods type.
            Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), _packInfo.TenderDocumentSaleMethod, WELRITEC.ShoppingCartAndOrder.Consts.PlatformServiceCharge, "WELRITEC.BiddingDocumentInfoV2", "", "");
        }

        #endregion
    }
}
