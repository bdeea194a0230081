/*
 * Handles the tender-document actions of a project-details page: it reacts to host broadcast
 * messages, starts a purchase through the shared shopping-cart order component, collects optional
 * bid and platform service fees, and opens a local document or requests and downloads it. It also
 * exports a bid package. Packs that share a ProcfileId share one document, so download state
 * (IsFileDownloading, the IDownloadFile, progress and remaining time) is written to every pack in
 * Consts.TenderProjectPacks.PackInfoList with that ProcfileId. Running downloads are tracked in
 * downloadList, keyed by target file path, which blocks duplicate starts and lets transfer
 * callbacks map a task's ".temp" save name back to its pack. Order and payment results come back
 * through event handlers that store flags or reload the form.
 */
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using WELRITEC.GlobalTimer;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using Comm.Library;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.CommonService;
using WELRITEC.BiddingDocumentsService;
using WELRITEC.Membership;
using WELRITEC.BiddingDocumentChanged.BLL;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.BiddingDocumentInfoV2.View;
using WELRITEC.Attachment;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.FormBase.Controls;
using WELRITEC.QueryBlacklist;
using WELRITEC.AppFrame;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.BaseLibrary;
using Comm.Library.XML;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCartAndOrder.Interface;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BiddingDocumentInfoV2
{
    public partial class FrmMain : Form, IProjectDetails
    {
        #region IProjectDetails

        /// <summary> 
        /// 向插件广播消息
        /// </summary> 
        public void SendMessage(BroadcastMsgForPM msg)
        {
            // Only the "Exit" value triggers any action here; the other recognised values and any
            // unrecognised value leave the form unchanged.
            if (msg != null)
            {
                if (msg.Data == "bulletinId")
                {
                }
                else if (msg.Data == "inventId")
                {
                }
                else if (msg.Data == "enterbiddingdocumentdetails")
                {
                }
                else if (msg.Data == "Exit")
                {
                    // On exit the open document detail is closed, hasInit is reset to false and
                    // every transfer registered in downloadList is stopped; an exception from any
                    // step is logged and skips the steps after it.
                    try
                    {
                        if (biddingDocumentDetail != null)
                        {
                            biddingDocumentDetail.CloseFile();
                        }
                        hasInit = false;
                        foreach (PackInfo info in downloadList.Values)
                        {
                            if (info.IDownloadFile != null)
                            {
                                info.IDownloadFile.Stop();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("退出项目时停止招标文件下载失败", ex);
                    }
                }
            }
        }

        /// <summary>
        /// 页面点击
        /// </summary>
        public ProjectDetailInfoNavi NaviInfo
        {
            // The getter returns null in every case; only the setter carries data.
            get
            {
                return null;
            }
            set
            {
                // A null value is ignored; otherwise the navigation name becomes
                // Consts.FileTypeName, which ExportPK uses in its not-found message, and the label
                // text.
                if (value != null)
                {
                    Consts.FileTypeName = value.ProjectDetailInfoNaviName;
                    lblBiddingDocument.Text = value.ProjectDetailInfoNaviName;
                }
            }
        }

        #endregion

        #region 购买招标文件
        /// <summary>
        /// 购买招标文件
        /// </summary>
        private void GotoOrder(PackInfo packInfo)
        {
            // Nothing happens when purchase is hidden by configuration. The receive deadline is
            // compared with GlobalTimer's server time, not the local clock. Before it the user can
            // forward or buy; after it only tender methods "04" and "09" still allow forwarding.
            // Any exception is logged and swallowed.
            try
            {
                if (SettingConfig.SystemConfigManager().GetIsHidePurchaseBiddingDocuments())
                {
                    return;
                }
                if (Convert.ToDateTime(packInfo.TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime)
                {
                    // IsCanForward "01" covers a fee already paid on an earlier project: after
                    // confirmation GetCreateStatus is asked, flowStatus "01" returns through
                    // DetailBack, anything else shows the server message, and no order form opens
                    // either way.
                    if (packInfo.IsCanForward == "01")
                    {
                        if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        string flowStatus = "";
                        WELRITEC.CommonMessage.MessageInfo msgInfo = new CommonMessage.MessageInfo();
                        BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, packInfo.PackId, packInfo.StageId, out flowStatus, ref msgInfo);
                        if (flowStatus == "01")
                        {
                            this.DetailBack();
                        }
                        else
                        {
                            if (msgInfo != null)
                            {
                                MessageBox.Show(this, msgInfo.MessageDesc, "消息");
                            }
                        }
                        return;
                    }

                    // With sale method "01" or a single pack, every pack sharing this ProcfileId
                    // is bought together, so their StageIds are joined with commas; otherwise only
                    // this pack's StageId is used.
                    StringBuilder goodIDs = new StringBuilder("");
                    if (packInfo.TenderDocumentSaleMethod == "01" || Consts.TenderProjectPacks.PackInfoList.Count == 1)
                    {
                        List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == packInfo.ProcfileId);
                        if (list != null)
                        {
                            foreach (var item in list)
                            {
                                goodIDs.Append(item.StageId);
                                goodIDs.Append(",");
                            }
                        }
                    }
                    else
                    {
                        goodIDs.Append(packInfo.StageId);
                    }

                    // Removes the last character only if it is a comma: "S1,S2," becomes "S1,S2",
                    // while "S1" stays unchanged.
                    goodIDs = goodIDs.Replace(",", "", goodIDs.Length - 1, 1);
                    // Removing the handler before adding it keeps exactly one subscription however
                    // often this runs, so each order result triggers one reload.
                    Consts.ShoppingCartOrder.CallbackMessage -= new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                    Consts.ShoppingCartOrder.CallbackMessage += new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                    // The module name passed here is the same string
                    // ShoppingCartOrder_CallbackMessage compares against when the order flow
                    // reports back.
                    Consts.ShoppingCartOrder.LoadOrderInfoFrm("00", "WELRITEC.BiddingDocumentInfoV2");
                   
                }
                else
                {
                    // After the deadline, tender methods "04" and "09" still allow the forward
                    // flow; every other case only reports that the purchase time has passed.
                    if (packInfo.TenderMethod == "04" || packInfo.TenderMethod == "09")
                    {
                        if (packInfo.IsCanForward == "01")
                        {
                            if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            string flowStatus = "";
                            WELRITEC.CommonMessage.MessageInfo msgInfo = new CommonMessage.MessageInfo();
                            BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, packInfo.PackId, packInfo.StageId, out flowStatus, ref msgInfo);
                            if (flowStatus == "01")
                            {
                                this.DetailBack();
                            }
                            else
                            {
                                if (msgInfo != null)
                                {
                                    MessageBox.Show(this, msgInfo.MessageDesc, "消息");
                                }
                            }
                            return;
                        }

                        string msg = "购买时间已过！";
                        MessageBox.Show(this, msg, "消息");
                    }
                    else
                    {
                        string msg = "购买时间已过！";
                        MessageBox.Show(this, msg, "消息");
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件-立即购买失败", ex);
            }
        }

        /// <summary>
        /// Reloads the page when the order component reports for this module or for the home page:
        /// ResetForm then Init with currentGetStage, followed by the agency-contact tip when that
        /// setting is on. Exceptions are logged.
        /// </summary>
        void ShoppingCartOrder_CallbackMessage(string appName)
        {
            try
            {
                if ((!string.IsNullOrEmpty(appName) && appName.Equals("WELRITEC.BiddingDocumentInfoV2")) || appName.Equals("WELRITEC.HomePage"))
                {
                    foreach (PackInfo info in Consts.TenderProjectPacks.PackInfoList.ToList())
                    {
                        if (info != null)
                        {
                            if (info.IsFileDownloading)
                            {

                            }
                        }
                    }
                    ResetForm();
                    Init(currentGetStage);

                    if (Consts.Instance.GetIsShowContactServiceTip())
                    {

                        CtrlNetWarn.MessageShowOK(this, Consts.GetLangHelperInstance().GetValueByKey("zixundailigongsi", "如需询问审核情况，可咨询本项目代理公司"));
                    }


                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件刷新失败", ex);
            }
        }
        #endregion

        #region 查看或下载文件

        /// <summary>
        /// 查看或下载文件
        /// </summary>
        private void WatchOrDownloadFile(PackInfo packInfo)
        {
            // Runs a sequence of gates before a document is opened or fetched. First comes the
            // optional CA-signature notice, then the bid service fee and the platform service fee
            // when their settings are on, then resolution of the local document folder. A local
            // index with no pending change opens the document; otherwise the forward, blacklist
            // and apply/download path runs.
            string isShowPromptCASignatureMessageKey = "spromptCASignature";
            if (SettingConfig.SystemConfigManager().GetAppSettingsSpromptCASignature(isShowPromptCASignatureMessageKey))
            {
                FrmMessageInfo frmMessage = new FrmMessageInfo(true);
                frmMessage.Size = new Size(600, 400);
                frmMessage.SetContent(Consts.GetLangHelperInstance().GetValueByKey(isShowPromptCASignatureMessageKey), Color.FromArgb(51, 51, 51),
                  Color.FromArgb(241, 241, 242), 14, FontStyle.Regular, GraphicsUnit.Pixel);
                // The notice is modal, so the rest of this method waits until the user closes it.
                frmMessage.ShowDialog(this);
            }

            StringBuilder goodIDs = new StringBuilder();

             //投标服务费
            if (Controller.BiddingDocumentController.Instance.GetAppSettingsServiceFee())
            {
                if (!string.IsNullOrEmpty(packInfo.IsSaleBidServicefee) && packInfo.IsSaleBidServicefee.Equals("01"))
                {
                    // A fee is owed only when HasPayBidServiceFee is non-empty and not "01"; an
                    // empty value skips payment.
                    if (!string.IsNullOrEmpty(packInfo.HasPayBidServiceFee) && !packInfo.HasPayBidServiceFee.Equals("01"))
                    {
                        // The flag is cleared first so the check below passes only if the
                        // pay-result handler has set it to true by then; declining the prompt ends
                        // the whole action.
                        _serviceFeePayResult = false;
                        if (MessageBox.Show(this, "未缴纳投标服务费，是否缴纳？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return;
                        }
                        goodIDs.Append(ShoppingCartAndOrder.Consts.BidServiceFee);//投标服务费商品ID
                        //1.招标文件出售方式（标段服务费/项目服务费）
                        //2.buyType:00采购文件 01服务费
                        if (packInfo.TenderDocumentSaleMethod == "01")
                        {
                            // Sale method "01" passes the TenderId with an empty StageId; other
                            // methods pass an empty TenderId with this pack's StageId.
                            Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, "", "01", goodIDs.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
                        }
                        else
                        {
                            Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, "", packInfo.StageId, "00", goodIDs.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
                        }
                        // The result handler is attached after LoadPayInfoFrm returns, and the
                        // -=/+= pair leaves it attached once.
                        Consts.ShoppingCartOrder.ServiceFeePayResult -= new WELRITEC.ShoppingCartAndOrder.Interface.ServiceFeePayResultHandle(_frmShoppingCartAndOrder_ServiceFeePayResult);
                        Consts.ShoppingCartOrder.ServiceFeePayResult += new WELRITEC.ShoppingCartAndOrder.Interface.ServiceFeePayResultHandle(_frmShoppingCartAndOrder_ServiceFeePayResult);

                        if (!_serviceFeePayResult)
                        {
                            return;
                        }
                    }

                }
      
            }
          
            //平台服务费
            if (Controller.BiddingDocumentController.Instance.GetAppSettingsPlatformServiceCharge())
            {
                // The platform fee applies only to offline-process packs ("01") whose
                // PlatformPayStatus is not "01".
                if (!string.IsNullOrEmpty(packInfo.IsOfflineProcess) && packInfo.IsOfflineProcess.Equals("01"))
                {
                    if (!packInfo.PlatformPayStatus.Equals("01"))
                    {
                        // Same pattern as the bid service fee: clear the flag, confirm, open the
                        // pay form for this stage, attach the result handler, and continue only if
                        // the flag became true.
                        _platformServicePayResult = false;
                        if (MessageBox.Show(this, "未缴纳平台服务费，是否缴纳？", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        {
                            return;
                        }
                       
                        goodIDs.Append(ShoppingCartAndOrder.Consts.PlatformServiceCharge);//平台服务费
                        Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, "", packInfo.StageId, "00", goodIDs.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
                        Consts.ShoppingCartOrder.PlatformServicePayResult -= new WELRITEC.ShoppingCartAndOrder.Interface.PlatformServicePayResultHandle(ShoppingCartOrder_PlatformServicePayResult);
                        Consts.ShoppingCartOrder.PlatformServicePayResult += new WELRITEC.ShoppingCartAndOrder.Interface.PlatformServicePayResultHandle(ShoppingCartOrder_PlatformServicePayResult);

                        if (!_platformServicePayResult)
                        {
                            return;
                        }
                    }
                }
               
            }

            // The folder is resolved only when none is stored or the stored one no longer exists,
            // and the result is kept on packInfo for later calls.
            if (string.IsNullOrEmpty(packInfo.BiddingDocumentPath) || !Directory.Exists(packInfo.BiddingDocumentPath))
            {
                string bidFilePath = "";
                // For a changed document ("01") the download controller's path by tender number
                // and stage is preferred, falling back to the regular path when that folder does
                // not exist.
                if (packInfo.DocumentHasChange != "01")
                {
                    bidFilePath = Controller.BiddingDocumentController.Instance.GetBiddingFilePath(packInfo);
                }
                else
                {
                    bidFilePath = BiddingDocumentDownloadController.Instance.GetBiddingFilePath(Consts.TenderProjectPacks.TenderNoNumber, packInfo.StageId);
                    if (!Directory.Exists(bidFilePath))
                    {
                        bidFilePath = Controller.BiddingDocumentController.Instance.GetBiddingFilePath(packInfo);
                    }
                }
                packInfo.BiddingDocumentPath = bidFilePath;
            }
            // When BiddingFileIndex.xml exists in the folder and no change is pending, the
            // document is opened rather than downloaded.
            string indexPath = Path.Combine(packInfo.BiddingDocumentPath, "BiddingFileIndex.xml");

            if (File.Exists(indexPath) && !packInfo.HasDocumentChanged)
            {
                string isApplied = "";
                BiddingDocument bidDocument;
                // Platform type "02" opens by StageId straight away, without the forward or
                // blacklist checks used on other platforms.
                if (PlatFormInfo.PlatFormType == "02")
                {
                    bidDocument = Controller.BiddingDocumentController.Instance.GetBiddingDetailInfo(packInfo.StageId, ref isApplied);
                    EnterDetailForm(bidDocument, packInfo);
                }
                else
                {
                    if (packInfo.IsCanForward == "01")
                    {
                        if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }
                        string flowStatus = "";
                        WELRITEC.CommonMessage.MessageInfo msgInfo = new CommonMessage.MessageInfo();
                        BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, packInfo.PackId, packInfo.StageId, out flowStatus, ref msgInfo);
                        if (flowStatus == "01")
                        {
                            this.DetailBack();
                        }
                        else
                        {
                            if (msgInfo != null)
                            {
                                MessageBox.Show(this, msgInfo.MessageDesc, "消息");
                            }
                        }
                    }
                    else
                    {
                        // When the blacklist limit is on ("01"), a supplier check status of "00"
                        // shows the stored reason and blocks opening.
                        if (BiddingDocumentController.Instance.GetBlackLimitFunction() == "01")
                        {
                            if (packInfo.CheckedBlackSupplierStatus == "00")
                            {
                                FrmMessage.ShowModal(packInfo.BlackReason);
                                return;
                            }
                        }
                        // Other platforms look up details by ProcfileId and, after opening, reveal
                        // the download columns if they are hidden.
                        bidDocument = Controller.BiddingDocumentController.Instance.GetBiddingDetailInfo(packInfo.ProcfileId, ref isApplied);
                        EnterDetailForm(bidDocument, packInfo);

                        if (!olvRefDowload.IsVisible)
                        {
                            olvColumn2.IsVisible = true;
                            olvRefDowload.IsVisible = true;
                            tlvDocument.RebuildColumns();
                        }

                    }


                }
            }
            else
            {
                // Without a usable local copy, or with a pending change, the same forward and
                // blacklist checks run and ApplyDocument then requests the file.
                if (packInfo.IsCanForward == "01")
                {
                    if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    string flowStatus = "";
                    WELRITEC.CommonMessage.MessageInfo msgInfo = new CommonMessage.MessageInfo();
                    BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, packInfo.PackId, packInfo.StageId, out flowStatus, ref msgInfo);
                    if (flowStatus == "01")
                    {
                        this.DetailBack();
                    }
                    else
                    {
                        if (msgInfo != null)
                        {
                            MessageBox.Show(this, msgInfo.MessageDesc, "消息");
                        }
                    }
                }
                else
                {
                    if (BiddingDocumentController.Instance.GetBlackLimitFunction() == "01")
                    {
                        if (packInfo.CheckedBlackSupplierStatus == "00")
                        {
                            FrmMessage.ShowModal(packInfo.BlackReason);
                            return;
                        }
                    }
                    this.ApplyDocument(packInfo);
                }
            }
        }

        /// <summary>
        /// Stores the platform-fee payment outcome that WatchOrDownloadFile checks.
        /// </summary>
        private void ShoppingCartOrder_PlatformServicePayResult(bool b)
        {
            _platformServicePayResult = b;
          
        }

        /// <summary>
        /// Stores the bid-service-fee payment outcome that WatchOrDownloadFile checks.
        /// </summary>
        private void _frmShoppingCartAndOrder_ServiceFeePayResult(bool b)
        {
            _serviceFeePayResult = b;
        }
        #endregion

        #region 申请文件下载
        /// <summary>
        /// Requests the file and starts its download. When the group blacklist query is configured,
        /// status "01" blocks the action, while an empty status is only logged and the flow
        /// continues.
        /// </summary>
        private void ApplyDocument(PackInfo packInfo)
        {
            if (SettingConfig.SystemConfigManager().GetHasQueryBlacklist())
            {
                messageInfo = new CommonMessage.MessageInfo();
                string BlacklistStatus = BlacklistController.Instance.QueryBlacklist(ref messageInfo);
                if (!string.IsNullOrEmpty(BlacklistStatus))
                {
                    if (BlacklistStatus == "01")
                    {

                        FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("ninyibeilierujituanheimingdan", "您已被列入集团黑名单，禁止操作，如有问题请联系项目联系人"));
                        return;
                    }

                }
                else
                {
                    LogHelper.WriteLog("未查询到黑名单" + messageInfo.MessageDesc);
                }
            }

            bool isDownload = false;
            string downUrl = "";
            // With getUrlKey "01" no server application is made. A relative DownloadUrl is
            // prefixed with the configured base and the method returns without downloading, so a
            // later call finds an absolute URL and proceeds. A URL already starting with "http",
            // or a null one, goes straight to the download.
            if (getUrlKey == "01")
            {
                downUrl = SettingConfig.SystemConfigManager().GetHDDownloadUrl();
                if (packInfo.DownloadUrl != null && !packInfo.DownloadUrl.StartsWith("http"))
                {
                    packInfo.DownloadUrl = downUrl + packInfo.DownloadUrl;
                    return;
                }
                isDownload = true;
            }
            else
            {
                // Otherwise ApplyBiddingFile, given the document folder and "00", decides whether
                // the download may start.
                isDownload = ApplyBiddingFile(packInfo, packInfo.BiddingDocumentPath, "00");
            }
            if (isDownload)
            {
                DownloadBiddingDocument(packInfo);
            }
            else
            {
                // A refusal clears the downloading flag on every pack sharing the document.
                List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == packInfo.ProcfileId);

                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        item.IsFileDownloading = false;
                    }
                }
            }
            // Repaints the form so the changed flags show.
            Refresh();
        }
        #endregion

        #region 生成标书
        /// <summary>
        /// Builds the bid package from the resolved document folder. ClearDc runs first; the
        /// technology, signature, attachment and bidding files are then exported into the folder;
        /// an EZB package is added when configured; ExportFiles runs last. Without a folder, the
        /// user is told and the message is logged, using the name set through NaviInfo.
        /// </summary>
        private void ExportPK(PackInfo packInfo)
        {
            if (!string.IsNullOrEmpty(packInfo.BiddingDocumentPath))
            {
                BiddingDocumentController.Instance.ClearDc();
                //创建文件夹，及筛选文件写入
                BiddingDocumentController.Instance.ExportTechnologyFile(packInfo.BiddingDocumentPath);

                // 签署文件夹及文件
                BiddingDocumentController.Instance.ExportDocpropsFile(packInfo.BiddingDocumentPath);

                //附件文件
                BiddingDocumentController.Instance.ExportAppendFile(packInfo.BiddingDocumentPath);

                BiddingDocumentController.Instance.ExportBiddingFile(packInfo.BiddingDocumentPath);
                //EZB文件包
                if (BiddingDocumentController.Instance.GetAppSettingsExportEZB())
                {
                    BiddingDocumentController.Instance.ExportEZBFile(packInfo);
                }
                BiddingDocumentController.Instance.ExportFiles();
            }
            else
            {
                MessageBox.Show(this, "没有找到" + Consts.FileTypeName + "！", "消息");
                LogHelper.WriteLog("没有找到" + Consts.FileTypeName + "！");
            }
        }
        #endregion

        #region 下载列及下载进度
        /// <summary>
        /// Sets column visibility, then rebuilds the whole tree including child rows.
        /// </summary>
        private void SetDownloadColumnVisibled()
        {
            SetDownloadColumnVisible();
            tlvDocument.RebuildAll(true);//不可改为tlvDocument.Sort()方法，否则子级菜单无法加载
        }

        /// <summary>
        /// Hides the two operation columns and clears hasShowOperColumn, so the next progress event
        /// shows them again; the download columns are made visible through ControlInvoke.
        /// </summary>
        private void SetDownloadColumnVisible()
        {
            //olvOper的可见属性
            olvOper1.IsVisible = false;
            olvOper2.IsVisible = false;
            hasShowOperColumn = false;

            #region 下载列可见属性
            if (!olvRefDowload.IsVisible)
            {
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    olvColumn2.IsVisible = true;
                    olvRefDowload.IsVisible = true;
                });
            }
            #endregion
            tlvDocument.RebuildColumns();//此语句影响菜单子级展示
        }

        /// <summary>
        /// Starts one transfer per target file path; a path already in downloadList returns at
        /// once, so repeated clicks do not start a second download of the same file.
        /// </summary>
        private void DownloadBiddingDocument(PackInfo packInfo)
        {
            string filePath = null;
            try
            {
                filePath = Controller.BiddingDocumentController.Instance.GetFilePath(packInfo);
                if (downloadList.ContainsKey(filePath))
                {
                    return;
                }

                // The folder the file is written to (the document's, named after its ProcfileId).
                if (!Directory.Exists(Path.GetDirectoryName(filePath)))
                {
                    // The target folder is created when missing, since the transfer writes into
                    // it.
                    Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                }
                // The logged-in account's access token is handed to the transfer.
                string token = Consts.MeberShip.LoginAccount.AccessToken;
                IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(packInfo.DownloadUrl, filePath, token);
                // Removing each handler before adding it leaves exactly one subscription per
                // handler on this transfer object.
                downloadFile.FileTranOver -= new FileTranOver(TransOver);
                downloadFile.FileTransferException -= new FileTransferException(TransException);
                downloadFile.FileTranOver += new FileTranOver(TransOver);
                downloadFile.FileTransferException += new FileTransferException(TransException);
                downloadFile.OnTimeChanged -= new OnTimeChangedEventHandler(DownloadFile_OnTimeChanged);
                downloadFile.ProgressChanged -= new ProgressChangedEventHandler(DownloadFile_ProgressChanged);
                downloadFile.OnTimeChanged += new OnTimeChangedEventHandler(DownloadFile_OnTimeChanged);
                downloadFile.ProgressChanged += new ProgressChangedEventHandler(DownloadFile_ProgressChanged);
                // The path is registered before DownFile runs so the callbacks can find it. Every
                // pack sharing the ProcfileId gets the same IDownloadFile, which the exit handling
                // in SendMessage stops.
                downloadList.Add(filePath, packInfo);
                List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == packInfo.ProcfileId);

                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        item.IsFileDownloading = true;
                        item.IDownloadFile = downloadFile;
                    }
                }

                downloadFile.DownFile();
            }
            catch (Exception ex)
            {
                // On failure the registration and per-pack state are rolled back so a later
                // attempt is not blocked by the duplicate check; filePath is still null when
                // GetFilePath itself threw.
                LogHelper.WriteLog("招标文件-下载失败", ex);
                if (filePath != null)
                {
                    downloadList.Remove(filePath);
                }
                List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == packInfo.ProcfileId);

                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        item.IsFileDownloading = false;
                        item.IDownloadFile = null;
                    }
                }
            }
        }

        /// <summary>
        /// Handles progress reports. The first event reveals the operation columns once
        /// (hasShowOperColumn is set inside the invoked delegate), then the percentage is copied to
        /// every pack sharing the document and the tree is rebuilt.
        /// </summary>
        private void DownloadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            try
            {
                if (!hasShowOperColumn)
                {
                    FormController.Instance.ControlInvoke(this, delegate()
                    {
                        olvOper1.IsVisible = true;
                        olvOper2.IsVisible = true;

                        tlvDocument.RebuildColumns();
                        hasShowOperColumn = true;
                    });
                }
                var task = sender as DownloadTask;
                if (task != null)
                {
                    // The task saves to the target path plus ".temp", so dropping the last 5
                    // characters recovers the downloadList key: "a.zip.temp" gives "a.zip". Names
                    // without the suffix are not matched here.
                    if (task.SaveFileName.EndsWith(".temp"))
                    {
                        string fileName = task.SaveFileName.Substring(0, task.SaveFileName.Length - 5);
                        if (downloadList.ContainsKey(fileName))
                        {
                            PackInfo info = downloadList[fileName];
                            List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == info.ProcfileId);

                            if (list != null && list.Count > 0)
                            {
                                foreach (var item in list)
                                {
                                    // Convert.ToInt32 rounds half to even: 42.5 becomes 42 and
                                    // 43.5 becomes 44.
                                    item.DownloadProgressPercentage = Convert.ToInt32(progressPercentage);
                                }
                            }
                        }
                    }
                }
                // The rebuild runs on every progress event, whether or not a pack matched.
                FormController.Instance.ControlInvoke(this, delegate()
                {
                    tlvDocument.RebuildAll(true);//不可改为tlvDocument.Sort()方法，否则子级菜单无法加载
                    tlvDocument.Refresh();
                });
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标文件展示进度失败", ex);
            }
        }

        /// <summary>
        /// Handles timing reports. Remaining time and speed are formatted into DownloadRemaining
        /// for every pack sharing the document; nothing is redrawn here, so the text appears on the
        /// next rebuild.
        /// </summary>
        private void DownloadFile_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            try
            {
                var task = sender as DownloadTask;
                if (task != null)
                {
                    if (task.SaveFileName.EndsWith(".temp"))
                    {
                        string fileName = task.SaveFileName.Substring(0, task.SaveFileName.Length - 5);
                        if (downloadList.ContainsKey(fileName))
                        {
                            PackInfo info = downloadList[fileName];
                            List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == info.ProcfileId);

                            if (list != null && list.Count > 0)
                            {
                                foreach (var item in list)
                                {
                                    // Trim removes the two-space gap at either end when one of the
                                    // parts is empty.
                                    item.DownloadRemaining = (CommonFunctions.GetRemainingTime(speed, totalBytes, transBytes) + "  " + CommonFunctions.GetSpeed(speed)).Trim();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标文件展示时间失败", ex);
            }
        }

        /// <summary>
        /// Handles transfer errors. The pack group is reset to not downloading, with progress 0 and
        /// no remaining text, and the path leaves downloadList so the download can be started
        /// again.
        /// </summary>
        private void TransException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                var task = sender as DownloadTask;
                if (task != null)
                {
                    string fileName = task.SaveFileName;
                    // Unlike the progress handlers, a name without ".temp" is used unchanged as
                    // the key.
                    if (task.SaveFileName.EndsWith(".temp"))
                    {
                        fileName = task.SaveFileName.Substring(0, task.SaveFileName.Length - 5);
                    }
                    if (downloadList.ContainsKey(fileName))
                    {
                        PackInfo pi = downloadList[fileName];
                        List<PackInfo> list = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == pi.ProcfileId);

                        if (list != null && list.Count > 0)
                        {
                            foreach (var item in list)
                            {
                                item.IsFileDownloading = false;
                                item.DownloadProgressPercentage = 0;
                                item.DownloadRemaining = "";
                            }
                        }
                        downloadList.Remove(fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载招标文件失败", ex);
            }
            // abort is set outside the try, so the transfer is told to stop even when the cleanup
            // above failed; the error text is then shown through ControlInvoke.
            abort = true;
            FormController.Instance.ControlInvoke(this, delegate()
            {
                MessageBox.Show(this, "下载招标文件失败" + Environment.NewLine + "["+exception.Message+"]");
            });
        }
        #endregion
    }
}
