/*
 * Handles the bidding-document form's menu actions and its deposit tip bar: buying a bidding
 * document, applying for a download address, cancelling a running download, and the copy, jump,
 * toggle and scroll handlers of the tip panel. GotoBuy reads the shared tender data in
 * Consts.TenderProjectPacks and builds a comma-separated stage id list and a goods type list. It
 * then runs a chain of configuration-gated checks and ends by opening the shopping cart's pay
 * form, starting a payment QR-code download thread or showing a tip dialog. Purchase results come
 * back through ShoppingCartOrder_CallbackMessage. When the form is shown, it initializes
 * parameters and then either runs a full Init or, when already initialized, rebuilds columns and
 * page and reloads the pack data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Log;
using Comm.Library.Security;
using ObjectListViewEx;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.BiddingDocumentInfoV2.Model;
using WELRITEC.BiddingDocumentInfoV2.View;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectService.Model;
using WELRITEC.ShoppingCartAndOrder;
using Consts = WELRITEC.BiddingDocumentInfoV2.Common.Consts;
using WELRITEC.CommonService;
using WELRITEC.BiddingDocumentChanged.BLL.Controller;
using WELRITEC.GlobalTimer;
using WELRITEC.BiddingDocumentInfoV2.Properties;
using System.IO;
using WELRITEC.ShoppingCartAndOrder.Interface;
using OrderConsts = WELRITEC.ShoppingCartAndOrder.Consts;
using WELRITEC.Membership;
using System.Drawing.Drawing2D;
using WELRITEC.Internationalized;
using WELRITEC.PDFAndSign;
using WELRITEC.BaseLibrary;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BiddingDocumentInfoV2
{
    public partial class FrmMain:Form,IProjectDetails
    {     
        #region 菜单项按钮事件处理

        /// <summary>
        /// The override has an empty body, so calling Refresh on this form does not run the base
        /// Control.Refresh invalidate-and-update cycle.
        /// </summary>
        public override void Refresh()
        {
        }

        /// <summary>
        /// 购买操作
        /// </summary>
        /// <param name="packInfo"></param>
        private void GotoBuy(PackInfo packInfo)
        {
            // Any exception thrown anywhere in the purchase flow ends in the outer catch, where it
            // is only written to the log and the user gets no message.
            try
            {
                // When configuration hides bidding-document purchasing, the method returns before
                // _packInfo or stageIds are touched.
                if (SettingConfig.SystemConfigManager().GetIsHidePurchaseBiddingDocuments())
                {
                    return;
                }
                // The selected pack is kept in a field so other members can reach it after this
                // method returns, and stageIds is rebuilt from empty on every call.
                _packInfo = packInfo;
                stageIds = new StringBuilder("");
                // The branch is decided by server time, not the local clock: before
                // TenderDocumentReceiveEndTime the normal purchase path runs, and afterwards only
                // the forwarding and overdue rules below apply. Text that Convert.ToDateTime
                // cannot parse throws into the outer catch.
                if ((Convert.ToDateTime(packInfo.TenderDocumentReceiveEndTime) > GlobalTimer.GlobalTimer._ServerTime))
                {
                    // Sale method "01", or a project with only one pack, means every stage sharing
                    // this pack's ProcfileId is bought together; otherwise only the selected stage
                    // is bought.
                    if (packInfo.TenderDocumentSaleMethod == "01" || Consts.TenderProjectPacks.PackInfoList.Count == 1)
                    {
                        // A forwardable pack never reaches the pay form. After the user confirms,
                        // the server is asked whether forward data was created: "01" runs
                        // DetailBack, any other value shows the returned message, and both cases
                        // return.
                        if (packInfo.IsCanForward == "01")
                        {
                            if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }
                            string isCreateTrans = "";//购买创建转发数据判断
                            MessageInfo mex = new MessageInfo();
                            BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, packInfo.PackId, packInfo.StageId, out isCreateTrans, ref mex);
                            if(isCreateTrans=="01")
                            {
                                DetailBack();//自动化转发返回操作。
                                return;
                            }
                            else
                            {
                                if (mex != null)
                                {
                                    MessageBox.Show(this, mex.MessageDesc, "消息");
                                }
                            }
                            return;
                        }
                        // FindAll returns an empty list rather than null, so the loop simply runs
                        // zero times when nothing matches. Example: two packs with the same
                        // ProcfileId and StageId 11 and 12 produce "11,12,".
                        List<PackInfo> packInfoList = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == packInfo.ProcfileId);//获取同一包件下的标段
                        if (packInfoList != null)
                        {
                            foreach (PackInfo item in packInfoList)//循环给包件下实际要购买的标段集合赋值
                            {
                                stageIds.Append(item.StageId);
                                stageIds.Append(",");
                            }
                        }
                    }
                    else
                    {
                        stageIds.Append(packInfo.StageId);
                    }
                    // Replaces a comma only within the last character, so "11,12," becomes
                    // "11,12", while a single appended id such as "11" has no trailing comma and
                    // stays unchanged.
                    stageIds = stageIds.Replace(",", "", stageIds.Length - 1, 1);
                    // No local goodsType is declared in this branch, so this appends to the class
                    // member. The bid document fee type is added before any service fee entry.
                    goodsType.Append(OrderConsts.BidDocFeeType);
                    // Removing the handler before adding it keeps exactly one subscription, so
                    // repeated purchase clicks do not make the callback fire several times.
                    // Removing a handler that is not attached has no effect.
                    Consts.ShoppingCartOrder.CallbackMessage -= new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                    Consts.ShoppingCartOrder.CallbackMessage += new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                    // The service fee is added only when the configuration switch is on, the pack
                    // sells it ("01") and HasPayBidServiceFee is non-empty and not "01". The
                    // result is then the fee type, a comma and the service fee type. An empty
                    // HasPayBidServiceFee adds nothing.
                    if (BiddingDocumentController.Instance.GetAppSettingsServiceFee())//如果开启了招标次数付费平台使用费计费方式(即配置文件中启用)时，才会走以下判断
                    {
                        if (!string.IsNullOrEmpty(packInfo.IsSaleBidServicefee) && packInfo.IsSaleBidServicefee.Equals("01"))
                        {
                            if (!string.IsNullOrEmpty(packInfo.HasPayBidServiceFee) && !packInfo.HasPayBidServiceFee.Equals("01"))
                            {
                                goodsType.Append(",");
                                goodsType.Append(OrderConsts.BidServiceFee);
                            }
                        }
                    }
                    // With this switch at "01", the server decides whether the document must be
                    // paid. Its answer is stored in Consts.Instance.ZNLoadPayFormStr and later
                    // passed as the last LoadPayInfoFrm argument. An empty answer together with a
                    // message counts as an error and stops the purchase, while an empty answer
                    // without a message lets the purchase continue.
                    if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                    {
                        try
                        {
                            //调用判断是否需要支付标书费
                            _messageinfo = new MessageInfo();
                            Consts.Instance.ZNLoadPayFormStr = BiddingDocumentController.Instance.JudgeIsNeedPayDocument(packInfo.PackId, ref _messageinfo);
                            if (string.IsNullOrEmpty(Consts.Instance.ZNLoadPayFormStr) && !string.IsNullOrEmpty(_messageinfo.MessageDesc))
                            {
                                FrmMessage.ShowModal(string.Format("{0}{1}",
                                                                   "请求是否需要支付标书费数据发生错误：",
                                                                   _messageinfo.MessageDesc));
                                LogHelper.WriteLog(string.Format("{0}{1}",
                                                                   "请求是否需要支付标书费数据发生错误：",
                                                                   _messageinfo.MessageDesc));
                                return;
                            }
                        }

                        catch (Exception ex)
                        {
                            LogHelper.WriteLog(string.Format("{0}{1}",
                                                                  "确认是否需要支付标书费发生错误：",
                                                                  ex.Message), ex);
                            FrmMessage.ShowModal(string.Format("{0}{1}",
                                                                   "确认是否需要支付标书费发生错误：",
                                                                   ex.Message));
                            return;
                        }

                    }
                    // With the blacklist switch on, a supplier status of "00" blocks the purchase
                    // and shows the pack's BlackReason as the only explanation.
                    if (BiddingDocumentController.Instance.GetBlackLimitFunction() == "01")
                    {
                        //如果供应商已被加入黑名单，则不能购买标书，提示原因
                        if (packInfo.CheckedBlackSupplierStatus == "00")
                        {
                            FrmMessage.ShowModal(packInfo.BlackReason);
                            return;
                        }
                    }
                    // A false return from the risk check means the request itself failed and stops
                    // the purchase. A true return stops it only when isInClist is "01", showing
                    // the server's text or a default notice.
                    if (BiddingDocumentController.Instance.GetLimitRiskToPurchaseDocFunction() == "01")
                    {
                        //公司风控接口
                        string isInClist = "";
                        string reason = "";
                        string msg = "";
                        MessageInfo mex = new MessageInfo();
                        if (BiddingDocumentController.Instance.LimitRiskToPurchaseDoc(Consts.TenderProjectPacks.TenderId, ref mex, ref isInClist, ref msg, ref reason))
                        {
                            if (isInClist == "01")
                            {
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    FrmMessage.ShowModal(msg);
                                }
                                else
                                {
                                    FrmMessage.ShowModal("此项目已被封控，不允许购买招标文件！");
                                }

                                return;
                            }
                        }
                        else
                        {
                            FrmMessage.ShowModal("请求是否被风控接口发生错误！" + mex.MessageDesc);
                            return;
                        }
                    }

                    // With the QR-code switch on, this block always returns. An empty agency
                    // payment code URL opens the pay form with sale method "01" and no
                    // ZNLoadPayFormStr. Otherwise the code is downloaded on a background thread
                    // and the GoToPayForm delegate is stored in action.
                    if (BiddingDocumentController.Instance.GetHasShowPaymentQRcodeFunction() == "01")
                    {
                        if (string.IsNullOrEmpty(packInfosList?[0].AgencyPaymentCodeUrl))
                        {
                            Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), "01", goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", "");
                        }
                        else
                        {
                            if (action == null)
                            {
                                action = new Action<string>(GoToPayForm);
                            }
                            // Only one download thread runs at a time: a new thread is started
                            // only when none exists or the previous one has ended, otherwise the
                            // user is asked to wait.
                            if (downLoadQRcode == null || !downLoadQRcode.IsAlive)
                            {
                                downLoadQRcode = new Thread(DownloadAgencyPaymentCode);
                                downLoadQRcode.IsBackground = true;
                                downLoadQRcode.Start();
                            }
                            else
                            {
                                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("shoukuanmazhengzaixiazai", "收款码正在下载中，请稍后尝试！"));
                            }
                        }
                        return;
                    }

                    // 平台使用费未缴纳时先提示缴纳，否则直接进入支付
                    if (BiddingDocumentController.Instance.GetAppSettingIsRXLMPlatformUsageFee() == "01")
                    {
                        // Reads the first entry of the packInfos member, not the packInfo
                        // parameter. An unpaid platform usage fee shows a tip with the fee amount
                        // and "go to pay" and "cancel" buttons, and the chosen result is delivered
                        // to ChoseResult.
                        if (packInfos[0].IsSaleBidServicefee == "01" && packInfos[0].HasPayBidServiceFee == "00")
                        {
                            if (action == null)
                            {
                                action = new Action<string>(ChoseResult);
                            }
                            var warningMessage = "";
                            // The prefix text depends on the sale method: "00" is the per-stage
                            // wording and "01" is the per-project wording. Any other value leaves
                            // the prefix empty and shows only the price.
                            if (packInfo.TenderDocumentSaleMethod=="00")
                            {
                                warningMessage = Consts.GetLangHelperInstance().GetValueByKey("anxiangmupingtaishiyongfei1", "请先缴纳平台使用费后，方可购买标书，此选中标段的平台使用费：");
                            }
                            else if (packInfo.TenderDocumentSaleMethod=="01")
                            {
                                warningMessage = Consts.GetLangHelperInstance().GetValueByKey("anxiangmupingtaishiyongfei", "本标书费按项目收取，请先缴纳各个标段的平台使用费后，方可购买标书，此选中标段的平台使用费：");
                            }
                            FrmMsgTip.ShowTip(this.ParentForm, warningMessage + packInfo.BidServicePrice + Consts.GetLangHelperInstance().GetValueByKey("yuan", "元"),
                                action, false, true, Consts.GetLangHelperInstance().GetValueByKey("quzhifu", "去支付"),
                                Consts.GetLangHelperInstance().GetValueByKey("quxiao", "取消"), false);
                        }
                        else
                        {
                            Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), packInfo.TenderDocumentSaleMethod, goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", Consts.Instance.ZNLoadPayFormStr);
                        }
                        return;
                    }
                    // Default path when none of the switches above returned: it opens the pay form
                    // with the stage list, goods types and the ZNLoadPayFormStr value, which is
                    // whatever an earlier assignment left in it.
                    Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), packInfo.TenderDocumentSaleMethod, goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", Consts.Instance.ZNLoadPayFormStr);
                }
                else
                {
                    // Past the receive end time, the stage list is built the same way, but
                    // goodsType below is a fresh local builder, so the class member is not
                    // appended to here.
                    if (packInfo.TenderDocumentSaleMethod == "01" || Consts.TenderProjectPacks.PackInfoList.Count == 1)
                    {
                        List<PackInfo> packInfoList = Consts.TenderProjectPacks.PackInfoList.FindAll(x => x.ProcfileId == packInfo.ProcfileId);//获取同一包件下的标段
                        if (packInfoList != null)
                        {
                            foreach (PackInfo item in packInfoList)//循环给包件下实际要购买的标段集合赋值
                            {
                                stageIds.Append(item.StageId);
                                stageIds.Append(",");
                            }
                        }
                    }
                    else
                    {
                        stageIds.Append(packInfo.StageId);
                    }
                    stageIds = stageIds.Replace(",", "", stageIds.Length - 1, 1);
                    StringBuilder goodsType = new StringBuilder();
                    goodsType.Append(OrderConsts.BidDocFeeType);
                    if (BiddingDocumentController.Instance.GetAppSettingsServiceFee())//如果开启了招标次数付费平台使用费计费方式(即配置文件中启用)时，才会走以下判断
                    {
                        if (!string.IsNullOrEmpty(packInfo.IsSaleBidServicefee) && packInfo.IsSaleBidServicefee.Equals("01"))
                        {
                            if (!string.IsNullOrEmpty(packInfo.HasPayBidServiceFee) && !packInfo.HasPayBidServiceFee.Equals("01"))
                            {
                                goodsType.Append(",");
                                goodsType.Append(OrderConsts.BidServiceFee);
                            }
                        }
                    }
                    // Tender methods "04" and "09" first allow forwarding, and all other methods
                    // go straight to the overdue purchase rules. For "04" or "09", a forwardable
                    // pack with another sale method and several packs falls through without any
                    // message.
                    if (Consts.TenderProjectPacks.TenderMethod == "04" ||
                        Consts.TenderProjectPacks.TenderMethod == "09")
                    {
                        if (packInfo.IsCanForward == "01")
                        {
                            if (packInfo.TenderDocumentSaleMethod == "01" || Consts.TenderProjectPacks.PackInfoList.Count == 1)
                            {
                                if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }
                                string isCreateTrans = "";//购买创建转发数据判断
                                MessageInfo mex = new MessageInfo();
                                BiddingDocumentController.Instance.GetCreateStatus(Consts.TenderProjectPacks.TenderId, packInfo.PackId, packInfo.StageId, out isCreateTrans, ref mex);
                                if (isCreateTrans == "01")
                                {
                                    DetailBack();//自动化转发返回操作。
                                    return;
                                }
                                else
                                {
                                    if (mex != null)
                                    {
                                        MessageBox.Show(this, mex.MessageDesc, "消息");
                                    }
                                }
                                return;
                            }
                        }
                        else
                        {
                            // A late purchase is allowed only when the overdue feature switch is
                            // "01" and the pack's IsRejected flag is "01". Every other combination
                            // shows the "purchase time has passed" notice and returns.
                            if (BiddingDocumentController.Instance.GetOverdueCanBuyDocFunction() == "01")//切换逾期买标
                            {
                                if (packInfo.IsRejected == "01")
                                {
                                    Consts.ShoppingCartOrder.CallbackMessage -= new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                                    Consts.ShoppingCartOrder.CallbackMessage += new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                                    //购买操作，返回支付表单
                                    Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), packInfo.TenderDocumentSaleMethod, goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", Consts.Instance.ZNLoadPayFormStr);
                                }
                                else
                                {
                                    string warningInfo = "购买时间已过！";
                                    MessageBox.Show(this, warningInfo);
                                    return;
                                }
                            }
                            else
                            {
                                string warningInfo = "购买时间已过！";
                                MessageBox.Show(this, warningInfo);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Same overdue rules as in the forwarding branch: the callback is
                        // re-subscribed once and the pay form is opened only when both flags are
                        // "01".
                        if (BiddingDocumentController.Instance.GetOverdueCanBuyDocFunction() == "01")//切换逾期买标
                        {
                            if (packInfo.IsRejected == "01")
                            {
                                Consts.ShoppingCartOrder.CallbackMessage -= new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                                Consts.ShoppingCartOrder.CallbackMessage += new CallbackMessageHandle(ShoppingCartOrder_CallbackMessage);
                                //购买操作，返回支付表单
                                Consts.ShoppingCartOrder.LoadPayInfoFrm(Consts.TenderProjectPacks.TenderNoNumber, Consts.TenderProjectPacks.TenderId, stageIds.ToString(), packInfo.TenderDocumentSaleMethod, goodsType.ToString(), "WELRITEC.BiddingDocumentInfoV2", "", Consts.Instance.ZNLoadPayFormStr);
                            }
                            else
                            {
                                string warningInfo = "购买时间已过！";
                                MessageBox.Show(this, warningInfo);
                                return;
                            }
                        }
                        else
                        {
                            string warningInfo = "购买时间已过！";
                            MessageBox.Show(this, warningInfo);
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures of the whole purchase flow, including bad dates and server errors, are
                // recorded here without being shown to the user.
                LogHelper.WriteLog("招标文件-立即购买失败", ex);
            }
        }

        /// <summary>
        /// 申请招标文件下载
        /// </summary>
        /// <param name="packInfo"></param>
        /// <param name="savePath"></param>
        /// <param name="platformType"></param>
        private bool ApplyBiddingFile(PackInfo packInfo, string savePath, string platformType = "00")
        {
            // Returns true only when the server hands back a non-empty download URL. The URL is
            // stored on packInfo.DownloadUrl and the save folder is made sure to exist. All other
            // outcomes show a warning, log it and return false.
            try
            {
                string downloadUrl = "";
                string errorCode = "";
                MessageInfo mex = new MessageInfo();
                downloadUrl = BiddingDocumentDownloadController.Instance.GetBiddingFileApply(Consts.TenderProjectPacks.TenderNo, ProjectContext.StageType, packInfo.StageId, "01", Consts.TenderProjectPacks.TenderNoNumber, ref errorCode, ref mex);
                if (!string.IsNullOrEmpty(downloadUrl))
                {
                    packInfo.DownloadUrl = downloadUrl;
                    // Directory.CreateDirectory also creates any missing parent folders, so a
                    // nested savePath works in a single call.
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }
                    return true;
                }
                // The server's own message is preferred, and a default text is filled into the
                // same MessageInfo only when the server sent none.
                if (!string.IsNullOrEmpty(mex.MessageDesc))
                {
                    CtrlNetWarn.NewInstance(this, mex, false, null);
                }
                else
                {
                    mex.MessageDesc = "申请招标文件下载失败！";
                    CtrlNetWarn.NewInstance(this, mex, false, null);
                }
                LogHelper.WriteLog("申请招标文件下载失败！——下载地址为空。");
            }
            catch (Exception ex)
            {
                // Exceptions from the request or from creating the folder are shown in a modal box
                // together with the exception text, and then the method returns false.
                FrmMessage.ShowModal("申请招标文件下载失败！" + ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
            }
            return false;
        }

        #endregion

        #region 显示我已获取的招标文件数量

        /// <summary>
        /// Opens the cmsHasReceive context menu anchored at the clicked label.
        /// </summary>
        private void lblHasReceive_Click(object sender, EventArgs e)
        {
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, cmsHasReceive);
        }

        #endregion

        #region 取消等待导出下载

        /// <summary>
        /// The row's model must be a PackInfo with an active download object. Rows without one are
        /// ignored, and other rows have their transfer stopped and get a cancellation notice.
        /// </summary>
        private void tlvDocument_ButtonClick(object sender, CellClickEventArgs e)
        {
            PackInfo packInfo = e.Model as PackInfo;
            if (packInfo != null && packInfo.IDownloadFile != null)
            {
                packInfo.IDownloadFile.Stop();
                MessageBox.Show(this, "已取消下载！");
            }
        }
        #endregion

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // InitParam runs before the first-time check, so parameters are reloaded every time
            // the form is shown.
            InitParam();
            // The balance setting is compared case-insensitively, so "True" and "TRUE" also switch
            // the description column to DocumentPriceMsg.
            if (Consts.Instance.GetIsShowBalance().ToLower() == "true")//显示余额
            {
                descTaskRender.DescriptionAspectName = "DocumentPriceMsg";
            }
            // Only the first showing runs the full Init. Later showings just rebuild columns and
            // paging and reload the pack data.
            if (!hasInit)
            {
                Init("");
            }
            else
            {
                SetupColumn();
                InitPage();
                RefreshPacksData();
            }
        }

        #region 设置方法

        private void lblBiddingDocument_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the refresh label 6 px right of the title and the message icon 8 px right of
            // the refresh label. Example: title at X 10 and width 80 gives refresh at X 96, and a
            // refresh width of 40 puts the icon's Left at 144.
            lblRefresh.Location = new Point(lblBiddingDocument.Location.X + lblBiddingDocument.Width + 6, lblRefresh.Location.Y);
            picMessage.Left = lblRefresh.Right + 8;
        }
        #endregion
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing the form as soon as it has closed releases its controls, so the same
            // instance cannot be shown again afterwards.
            this.Dispose();
        }

        #region 保证金信息条

        private void pnlTop_MouseEnter(object sender, EventArgs e)
        {
            // Entering the top panel hides both tooltip labels.
            lblTip.Visible = false;
            lblToolTip.Visible = false;
        }

        private void picMessage_Click(object sender, EventArgs e)
        {
            // The message icon toggles the tip panel, so a second click hides a panel that the
            // first click showed.
            pnlTip.Visible = !pnlTip.Visible;
        }


        private void picCloseTip_Click(object sender, EventArgs e)
        {
            pnlTip.Visible = false;
        }

        private void lblTipMessage_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty tip text makes the click do nothing.
                if (!string.IsNullOrEmpty(lblTipMessage.Text))
                {
                    //打开跳转页面判断
                    if (BiddingDocumentController.Instance.GetAppSettingHasJumpPages())
                    {
                        // With jump pages enabled, the target URL comes from the language resource
                        // key ClickedTipURL, not from the label text. A missing URL only shows a
                        // warning.
                        if (string.IsNullOrEmpty(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL")))
                        {
                            FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("URLEmpty", "网站地址为空，请确认是否有网站地址！"));
                            return;
                        }
                        FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("CopySucceedAndWillJump", "网站地址复制成功！即将打开浏览器并跳转！"));
                        // Process.Start throws when iexplore.exe cannot be launched, which sends
                        // control to the catch block. There, the URL is copied to the clipboard so
                        // the user can open it manually.
                        System.Diagnostics.Process.Start("iexplore.exe", Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));

                    }
                    else
                    {
                        // Without jump pages, the click simply copies the tip text to the
                        // clipboard.
                        Clipboard.SetText(lblTipMessage.Text);
                        FrmMessage.Show("复制成功！");
                    }
                }
            }
            catch (Exception ex)
            {
                // The catch block branches on the same jump-pages setting as the try block, so its
                // message matches the action that failed.
                LogHelper.WriteLog(Consts.GetLangHelperInstance().GetValueByKey("JumpFailed", "复制失败！"), ex);
                //打开跳转页面判断
                if (BiddingDocumentController.Instance.GetAppSettingHasJumpPages())
                {
                    //切换云版时兼容Lite版，添加自动复制
                    Clipboard.SetText(Consts.GetLangHelperInstance().GetValueByKey("ClickedTipURL"));
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("JumpFailedError", "跳转网站地址发生错误：") + ex.Message + Consts.GetLangHelperInstance().GetValueByKey("JumpPageVoluntarily", "已将网站地址复制到剪切板，可自行打开浏览器进行跳转"));
                }
                else
                {
                    FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("CopyFailedError", "复制发生错误！") + ex.Message);
                }
            }
        }

        private void lblCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the whole tip text. A clipboard failure is logged and reported with the
                // exception text instead of being thrown.
                if (!string.IsNullOrEmpty(lblTipMessage.Text))
                {
                    Clipboard.SetText(lblTipMessage.Text.ToString());
                    FrmMessage.Show("复制成功");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("复制保证金说明失败!", ex);
                FrmMessage.Show("复制失败!" + ex.Message);
            }
        }
        #endregion
        #region 保证金信息条 滚动条事件处理

        /// <summary>
        /// The panel scrolls only while its vertical bar is visible. A positive delta is ignored
        /// when Value is 0, and a negative delta is ignored when Value is already at the bottom.
        /// Each event moves 50 units whatever the delta size, so Value 100 with delta 120
        /// becomes 50.
        /// </summary>
        private void Panel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (((Panel)sender).VerticalScroll.Visible &&
                ((((Panel)sender).VerticalScroll.Value != 0 || e.Delta <= 0) &&
                 (((Panel)sender).VerticalScroll.Value < ((Panel)sender).VerticalScroll.Maximum - ((Panel)sender).VerticalScroll.LargeChange + 1 || e.Delta >= 0)))
            {
                // The new value is clamped to the scroll range. Example: with Value 30, Minimum 0
                // and a positive delta, Math.Max(0, -20) gives 0.
                if (e.Delta > 0)
                {
                    ((Panel)sender).VerticalScroll.Value = Math.Max(((Panel)sender).VerticalScroll.Minimum, ((Panel)sender).VerticalScroll.Value - 50);
                }
                else if (e.Delta < 0)
                {
                    ((Panel)sender).VerticalScroll.Value = Math.Min(((Panel)sender).VerticalScroll.Maximum, ((Panel)sender).VerticalScroll.Value + 50);
                }
                // The new value is remembered.
                lastRightPanelVerticalScrollValue = ((Panel)sender).VerticalScroll.Value;
                ((Panel)sender).Refresh();
                ((Panel)sender).Invalidate();
                ((Panel)sender).Update();
            }
        }

        #endregion

        private void label_MouseEnter(object sender, EventArgs e)
        {
            // WinForms delivers mouse-wheel input to the focused control, so focusing panel1 when
            // the pointer enters a label lets that panel receive wheel scrolling.
            panel1.Focus();
        }

        /// <summary>
        ///  Clean up any  resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be  disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization. The base class is always called so the form's own handle and controls
            // are released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
