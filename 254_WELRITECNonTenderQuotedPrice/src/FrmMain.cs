/*
 * Shows a supplier's quotation page for one purchasing package and handles saving, submitting and
 * revoking the quote. Loading runs in stages on background threads. RefreshData starts
 * InitStageData, which fetches the rounds and the supplier id and builds the round buttons.
 * Choosing a round runs InitPriceData, which loads that round into _basePriceInfo and starts more
 * workers for description files and price records. Workers reach the UI thread through Invoke
 * after checking the window handle. The tabs swap lazily created controls into palBox, and these
 * tabs, save, submit and the PDF step all read the shared _basePriceInfo.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Controls;
using Comm.Library.Log;
using LogHelper = Comm.Library.Log.LogHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CountdownTime;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.NonTenderQuotedPrice.Common;
using WELRITEC.NonTenderQuotedPrice.Controller;
using WELRITEC.NonTenderQuotedPrice.View;
using WELRITEC.NonTenderQuotedPrice.View.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManager.NonTender.Models;
using WELRITEC.ProjectManager.NonTender.Models.QuotedPriceModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.NonTenderQuotedPrice {
    /// <summary>
    /// 非招标类型采购项目报价
    /// </summary>
    public partial class FrmMain : Form,IProjectOperationNonTender

    {
        /// <summary>
        /// 消息推送
        /// </summary>
        public event ReceviceMessagesHandle ReceviceMessage;

        /// <summary>
        /// 插件名称
        /// </summary>
        public string PluginName
        {
            // Constant key that does not depend on the loaded project or round.
            get { return "Offer"; }
        }

        /// <summary>
        /// 忙碌状态
        /// </summary>
        public bool IsBusy
        {
            // Always reports idle, even while a load, save, submit or revoke thread is running,
            // because no busy state is tracked here.
            get { return false; }
        }

        /// <summary>
        /// 工具栏参数
        /// </summary>
        public ProjectManagerV2Models.ProjectDetailInfoNavi NaviInfo { get; set; }

        /// <summary>
        /// Negotiation files fetched by InitNegotiateFiles during each price load. The same list
        /// decides whether the negotiation tab is shown and is handed unchanged to
        /// CtrlNegotiateFiles when that tab is opened. It stays null until the first price load has
        /// run.
        /// </summary>
        private System.Collections.Generic.List<NegotiateFile> _NegotiateFileList;

        /// <summary>
        /// 数字转换金额
        /// </summary>
        Comm.Library.RMBConvert _rmbConvert = new Comm.Library.RMBConvert();

        /// <summary>
        /// 采购类型 10：招标 11：询价招标 12：非招标
        /// </summary>
        private string _tenderMethod;

        /// <summary>
        /// Tab content controls are created on first use in InitTableData and then reused. Because
        /// of this, event subscriptions made at creation happen only once, and each later tab visit
        /// only reinitializes their data from _basePriceInfo.
        /// </summary>
        CtrlMaterialDetails _ctrlMaterialDetails = null;

        CtrlResponseFiles _ctrlResponseFiles = null;

        /// <summary>
        /// Same control type as the response files tab. InitTableData tells the two apart only by
        /// passing "01" here instead of "00" when initializing it.
        /// </summary>
        CtrlResponseFiles _ctrlAttachmentFiles = null;

        CtrlNegotiateFiles _ctrlNegFiles = null;

        /// <summary>
        /// 当前轮次记录
        /// </summary>
        private string _currrentstageId = "";

        /// <summary>
        /// 记录是否必须上传应答文件
        /// </summary>
        bool _IsMustUploadReplyFile = false;

        /// <summary>
        /// 记录是否上传了应答文件
        /// </summary>
        bool _IsUploadReplyFile = false;

        /// <summary>
        /// 项目相关信息
        /// </summary>
        private NonTenderTenderProjectPacks _nonTenderTenderProjectPacks = new NonTenderTenderProjectPacks();

        /// <summary>
        /// 报价基础信息
        /// </summary>
        private BasePriceInfo _basePriceInfo = null;

        /// <summary>
        /// 供应商id
        /// </summary>
        private string _supplierId = "";

        /// <summary>
        /// Builds the designer layout only. No data is requested until the host calls Init with the
        /// package.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();

            var _nonTenderTenderProjectPacks = new WELRITEC.ProjectManager.NonTender.Models.NonTenderTenderProjectPacks();
            _nonTenderTenderProjectPacks.TenderMethod = "12";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="nonTenderTenderProjectPacks">非招标项目业务数据</param>
        public void Init(NonTenderTenderProjectPacks nonTenderTenderProjectPacks)
        {
            //非招标类型  
            //12 非招标

            _nonTenderTenderProjectPacks = nonTenderTenderProjectPacks;
            // Read once here. ControlDisplayByTenderMethod, InitPriceData and InitPriceStatus all
            // branch on this string later.
            _tenderMethod = nonTenderTenderProjectPacks.TenderMethod;

          // When the fee prompt must be answered first, nothing is loaded here. btnSubmit_Click
          // runs the same two steps later, after the supplier agrees to the fee.
          bool isShow =  SetIsFeeUI();
            //控件显示隐藏
            if (isShow)
            {
                ControlDisplayByTenderMethod();
                RefreshData();
            }
        }

        //设置是否收费的UI
        bool SetIsFeeUI()
        {
            //配置表显示是否有提示
            bool isShowDescription = SettingConfig.SystemConfigManager().GetIsShowIsFeeTip();
            // The prompt is kept only when configuration enables it and IsFee is empty or "02". In
            // that case pnlOfferTip stays visible with the fee text in label1, and false tells
            // Init to skip loading. For any other IsFee value, or when the setting is off, the
            // prompt is hidden and true lets loading start.
            if (isShowDescription)
            {              
                if (string.IsNullOrEmpty(_nonTenderTenderProjectPacks.IsFee) || _nonTenderTenderProjectPacks.IsFee == "02")
                {
                    label1.Text = _nonTenderTenderProjectPacks.FeeDescription;
                    return false;
                }
            }

            pnlOfferTip.Visible = false;
            return true;
           
        }


        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            //取消当前网络异常信息显示
            CtrlNetWarn.Clear(panMain);

            // The failure branches of InitStageData and InitPriceData hide the total bar, so every
            // reload shows it again before starting.
            palTotalPrice.Visible = true;
            //加载状态设置
            RefreshDataUI(true);

            // The server calls run off the UI thread. IsBackground means a pending request does
            // not keep the process alive when the window closes.
            Thread _th = new Thread(InitStageData);
            _th.IsBackground = true;
            _th.Start();
        }

        /// <summary>
        /// 加载数据ui
        /// </summary>
        /// <param name="isVisible"></param>
        public void RefreshDataUI(bool isVisible)
        {
            // Docking to Fill stretches the transparent overlay over the whole form, so it covers
            // the page and keeps the spinner, which is anchored to None, in the middle.
            // DockStyle.None returns the overlay to its designed size and position.
            panLoad.Visible = isVisible;

            //让panel起作用
            if (isVisible)
            {
                panLoad.Dock = DockStyle.Fill;
            }
            else
            {
                panLoad.Dock = DockStyle.None;
            }
        }

        /// <summary>
        /// 接收消息
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(ProjectManagerV2Models.BroadcastMsgForPM msg)
        {

        }

        /// <summary>
        /// 根据采购类型 控制显示隐藏
        /// 10：招标 11：询价招标 12：非招标
        /// </summary>
        private void ControlDisplayByTenderMethod()
        {
            // Only "10" and "11" hide the round strip, the description-file label and its spacer.
            // Any other value, including null or empty, shows them.
            if (!String.IsNullOrEmpty(_tenderMethod) && (_tenderMethod == "10" || _tenderMethod == "11"))
            {
                //隐藏报价说明文件
                panelEx9.Visible = false;
                //隐藏轮次
                pnlRoundList.Visible = false;
                labelRound7.Visible = false;
            }
            else
            {
                labelRound7.Visible = true;
                pnlRoundList.Visible = true;
                panelEx9.Visible = true;
            }
        }

        /// <summary>
        /// 初始化轮次信息
        /// 同时获取当前登陆供应商id
        /// </summary>
        private void InitStageData()
        {
            try
            {
                string info = "";
                // The controller call below fills info and messageInfo through ref; messageInfo is
                // what the network warning shows on failure. The same call fills _supplierId,
                // which InitPriceData copies into _basePriceInfo, so this step must finish before
                // any round's price data is loaded.
                MessageInfo messageInfo = new MessageInfo();

                //获取轮次信息
                var listStage = NonTenderQuotedPriceController.Instance.DistinguishBetween(_nonTenderTenderProjectPacks.PackId, ref _supplierId, ref info, ref messageInfo);

                // A null or empty round list takes the else branch. It shows the network warning,
                // hides the loading overlay and total bar, and clears the strip and overflow menu.
                if (listStage != null && listStage.Count > 0)
                {
                    // Running sum of round button widths. It is compared with the strip width
                    // after the loop to decide whether the overflow panel is needed.
                    int wCount = 0;
                    int cou = 0;

                    // Invoke needs a live window handle. A form whose handle was never created, or
                    // which was closed while the request ran, is skipped instead of throwing.
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {                          
                            //初始化数据
                            flpRoundList.Controls.Clear();
                            // Both the strip and the overflow menu are rebuilt from scratch, so a
                            // refresh never duplicates rounds.
                            cmsStageListMore.Items.Clear();

                            foreach (var item in listStage)
                            {
                                //添加控件到轮次列表
                                CtrlStageName _ctrlStageName = new CtrlStageName();
                                //相应信息
                                _ctrlStageName.Tag = item;
                                // Name carries the round id. ChangeStageRefreshPriceInfo and the
                                // overflow menu both find the button by comparing this name.
                                _ctrlStageName.Name = item.Id;

                                //添加选中事件
                                _ctrlStageName.ReturnName -= ChangeStageRefreshPriceInfo;
                                // Removing first keeps the handler from being attached twice. It
                                // is attached before Selected runs, so any ReturnName raised by
                                // the selection reaches this form.
                                _ctrlStageName.ReturnName += ChangeStageRefreshPriceInfo;
                                _ctrlStageName.Init(item.StageNoStr);

                                flpRoundList.Controls.Add(_ctrlStageName);

                                //添加到更多中
                                ToolStripMenuItem _toolitem = new ToolStripMenuItem();
                                _toolitem.Text = item.StageNoStr;
                                // The menu item name equals the button name. This is how
                                // cmsStageListMore_ItemClicked maps a clicked item back to its
                                // button.
                                _toolitem.Name = item.Id;

                                wCount += _ctrlStageName.Width;

                                //默认第一个选中
                                cou++;
                                // Only the first round, in the order the server returned, is
                                // preselected. All others start unselected.
                                if (cou == 1)
                                {
                                    _ctrlStageName.Selected(_ctrlStageName.Name);
                                }

                                cmsStageListMore.Items.Add(_toolitem);
                            }

                            // Example: four buttons of 260 px sum to 1040, which exceeds the 943
                            // px strip, so the "..." panel appears. Three buttons (780 px) leave
                            // the panel as it was.
                            if (wCount > flpRoundList.Width)
                            {
                                //添加控件到查看全部
                                pnlRoundMore.Visible = true;
                            }

                    }));

                }
                else
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The delegate passed here shows the network warning over panMain with
                        // Refresh as its Action, and Refresh reruns RefreshData. It then hides the
                        // loading overlay and the total bar.
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            CtrlNetWarn.NewInstance(this.panMain, messageInfo, new Action(Refresh));

                            RefreshDataUI(false);

                            palTotalPrice.Visible = false;
                        }));

                        //清空更多列表下拉菜单.设置相应标识为无
                        pnlRoundMore.Visible = false;
                        //此时清空页面轮次列表数据
                        flpRoundList.Controls.Clear();
                        cmsStageListMore.Items.Clear();

                        LogHelper.WriteLog("获取报价基础信息失败（DistinguishBetween）：" + info);

                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取报价基础信息失败（DistinguishBetween）：", ex);
                // A page closed while it loaded (its Invoke threw) has no one left to tell.
                if (!this.IsDisposed)
                    MessageBox.Show(this, "获取报价基础信息失败，请稍后重试。", "消息");
            }
        }

        /// <summary>
        /// 刷新当前界面，重新加载相应数据
        /// </summary>
        public override void Refresh()
        {
            // Overrides Control.Refresh, so any caller that refreshes the form this way triggers a
            // full reload from the server rather than a repaint. This includes the retry Action
            // handed to CtrlNetWarn.
            RefreshData();
        }

        //初始化报价数据
        private void InitPriceData()
        {
            // Runs on a worker started by a round change or a confirmed submission. SavePriceInfo
            // and RevokeOffer call it directly. It needs _currrentstageId and _supplierId to be
            // set first. On success it fills every label from the new _basePriceInfo, rebuilds the
            // materials tab and hides the loading overlay.
            try
            {
                string info = "";
                MessageInfo messageInfo = new MessageInfo();

                // 根据包id获取项目报价信息
                _basePriceInfo = NonTenderQuotedPriceController.Instance.QueryNoOfferByPackId(_nonTenderTenderProjectPacks.PackId, _currrentstageId, ref info, ref messageInfo);

                // A null result leaves _basePriceInfo null. The else branch then shows the network
                // warning, and the tabs are not rebuilt.
                if (_basePriceInfo != null)
                {
                    //供应商信息
                    _basePriceInfo.SupplierId = _supplierId;
                    // Runs synchronously on this worker before the labels are filled, so the
                    // negotiation tab's visibility is already set when the tabs are rebuilt below.
                    InitNegotiateFiles();

                    // Description files are fetched only for a non-empty method other than "10" or
                    // "11". Otherwise the file strip is just emptied.
                    if (!string.IsNullOrEmpty(_tenderMethod) && _tenderMethod != "10" && _tenderMethod != "11")
                    {
                        //加载报价说明文件
                        Thread _th = new Thread(GetQuotationDocumentFiles);
                        _th.IsBackground = true;
                        _th.Start();
                    }
                    else
                    {
                        if (!this.IsHandleCreated || this.IsDisposed) return;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            FLPPriceExplainFile.Controls.Clear();
                        }));
                    }

                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    // All label updates run in one Invoke. An exception thrown inside this
                    // delegate, such as Convert.ToDecimal on a non-numeric total, comes back out
                    // of Invoke and reaches the catch below.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //收集报价信息
                        if (!String.IsNullOrEmpty(_basePriceInfo.UseStatus))
                        {
                            // Price records are fetched only for the quoted status. That worker
                            // must Invoke back, and the UI thread is busy running this delegate.
                            // So the record time is applied after the deadline text set further
                            // down, and it replaces that text.
                            if (_basePriceInfo.UseStatus == "01")
                            {
                                Thread _th = new Thread(GetPriceRecords);
                                _th.IsBackground = true;
                                _th.Start();
                            }
                            //否状态：00未报价，01已报价,02进行中
                            InitPriceStatus(_basePriceInfo.UseStatus);
                        }
                        else
                        {
                            // An empty status falls into the default branch of InitPriceStatus,
                            // which looks the same as "00".
                            InitPriceStatus(string.Empty);
                        }

                        //报价截止时间
                        if (!String.IsNullOrEmpty(_basePriceInfo.QuoteEndTime))
                        {
                            // InitPriceStatus has already run, so an expired deadline can still
                            // hide the save and submit buttons that the status just showed.
                            LRquoteEndTime.Text = _basePriceInfo.QuoteEndTimeToMinute;
                            //此处用于判断是否显示报价截止剩余倒计时
                            //检验报价截止时间是否小于当前系统时间（暂时只根据采购员修改处理）报价人员没有权限修改当前时间;如果时间过期仅显示已/未报价内容,隐藏倒计时
                            InitStatusByEndTime(_basePriceInfo.QuoteEndTimeToMinute, _basePriceInfo.UseStatus);
                        }
                        else
                        {
                            LRquoteEndTime.Text = "暂无信息";
                        }

                        if (!String.IsNullOrEmpty(_basePriceInfo.PayType))
                        {
                            LRpayType.Text = _basePriceInfo.PayTypeStr;
                        }
                        else
                        {
                            LRpayType.Text = "暂无信息";
                        }

                        if (!String.IsNullOrEmpty(_basePriceInfo.IsContainsFreight))
                        {
                            LRisContainsFreight.Text = _basePriceInfo.IsContainsFreightStr;
                        }
                        else
                        {
                            LRisContainsFreight.Text = "暂无信息";
                        }

                        if (!String.IsNullOrEmpty(_basePriceInfo.QuoteValidity))
                        {
                            LRquoteValidity.Text = _basePriceInfo.QuoteValidityToDay;
                        }
                        else
                        {
                            LRquoteValidity.Text = "暂无信息";
                        }

                        // Only "01" makes the reply file mandatory. SubmitDataCheck reads this
                        // flag, and the required-mark image on the tab label follows it.
                        if (!string.IsNullOrEmpty(_basePriceInfo.IsUploadReplyFile) && _basePriceInfo.IsUploadReplyFile == "01")
                        {
                            _IsMustUploadReplyFile = true;
                            labResponseFile.Image = Properties.Resources.snow;
                        }
                        else
                        {
                            _IsMustUploadReplyFile = false;
                            labResponseFile.Image = null;
                        }

                        if (!string.IsNullOrEmpty(_basePriceInfo.OfferTotal))
                        {
                            // "***" is shown exactly as received. Any other value is parsed and
                            // shown with six decimals; for example, "87941.12" becomes
                            // "87941.120000".
                            if (_basePriceInfo.OfferTotal != "***")
                            {
                                labOfferTotal.Text = Convert.ToDecimal(_basePriceInfo.OfferTotal).ToString("f6");
                            }
                            else
                            {
                                labOfferTotal.Text = _basePriceInfo.OfferTotal;
                            }
                            
                            // InitPriceStatus has already run, so any non-empty total shows the
                            // price record button again, even where status "00" hid it.
                            panel4.Visible = true;
                            lblOfferRecord.Visible = true;
                        }
                        else
                        {
                            // Without a total the label shows "0", and the record button keeps
                            // whatever InitPriceStatus set.
                            labOfferTotal.Text = "0";
                        }

                        if (!string.IsNullOrEmpty(_basePriceInfo.Currency))
                        {
                            // "00" shows the Chinese capital amount with a yuan label. "01" and
                            // "02" hide that amount and label the total in dollars or euros. Any
                            // other code leaves both labels as the previous round left them.
                            switch (_basePriceInfo.Currency)
                            {
                                //供应商币种
                                case "00":
                                    labOfferTotalChinese.Visible = true;
                                    labelRound2.Text = "总报价(元)：";
                                    break;

                                case "01":
                                    labOfferTotalChinese.Visible = false;
                                    labelRound2.Text = "总报价(美元)：";
                                    break;

                                case "02":
                                    labOfferTotalChinese.Visible = false;
                                    labelRound2.Text = "总报价(欧元)：";
                                    break;

                           
                            }
                        }

                        if (!string.IsNullOrEmpty(_basePriceInfo.OfferTotalChinese))
                        {
                            // This capital-letter text comes from the server. After an edit in the
                            // details tab it is recomputed locally in
                            // _ctrlMaterialDetails_DeleEditFinishingEvent.
                            labOfferTotalChinese.Text = "(大写：" + _basePriceInfo.OfferTotalChinese + ")";
                        }
                        else
                        {
                            labOfferTotalChinese.Text = "";
                        }
                        //根据报价截止时间，初始化“报价截止剩余倒计时”
                        CountDown(_basePriceInfo.QuoteEndTime);

                        //默认打开报价物资明细
                        labSubjectInfo_Click(labSubjectInfo, null);

                        //加载状态设置
                        RefreshDataUI(false);
                    }));
                }
                else
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            CtrlNetWarn.NewInstance(this.panMain, messageInfo, new Action(Refresh));

                            //设置页面布局
                            palTotalPrice.Visible = false;
                        }));

                        //加载状态设置
                        RefreshDataUI(false);
                    }));
                }
            }
            catch (Exception ex)
            {
                //关闭加载状态
                if (!this.IsHandleCreated || this.IsDisposed) return;
                // The catch runs on the worker thread and touches controls, so it also has to go
                // through Invoke.
                this.Invoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("初始化报价信息失败:", ex);
                    //加载状态设置
                    RefreshDataUI(false);
                    MessageBox.Show(this, "初始化报价信息失败，请稍后重新进入项目。", "消息");
                }));
            }
        }

        /// <summary>
        /// 根据报价状态更新页面显示
        /// </summary>
        /// <param name="useStatus">00未报价，01已报价,02进行中</param>
        private void InitPriceStatus(string useStatus)
        {
            // Sets the status badge and the buttons. The Tag written here, "submit" or "revoke",
            // is what lblSubmit_Click dispatches on. "02" shows the same "未报价" text as "00" but
            // keeps the price record button visible. Unknown codes fall to default, which matches
            // "00".
            switch (useStatus)
            {
                case "00":
                    //报价状态显示
                    lblPriceStatus.BackColor = Color.FromArgb(255, 102, 00);
                    lblPriceStatus.BorderColor = Color.FromArgb(255, 102, 00);
                    panel4.Visible = false;
                    lblOfferRecord.Visible = false;

                    lblSave.Visible = true;
                    lblSubmit.Visible = true;
                    //供应商报价状态：00未报价,01已报价,02进行中
                    lblPriceStatus.Text = "未报价";
                    lblSubmit.Enabled = true;
                    lblSubmit.Text = "生成报价单提交";
                    lblSubmit.Tag = "submit";
                    break;

                case "01":
                    lblPriceStatus.BackColor = Color.FromArgb(123, 187, 71);
                    lblPriceStatus.BorderColor = Color.FromArgb(123, 187, 71);

                    lblSave.Visible = false;
                    panel4.Visible = true;
                    lblOfferRecord.Visible = true;
                    //供应商报价状态：00未报价,01已报价,02进行中
                    lblPriceStatus.Text = "已报价";

                    // Under method "12", a quoted offer gets no revoke button here, so submit is
                    // simply hidden. Other methods turn the same button into a revoke button by
                    // changing its text and Tag.
                    if (_tenderMethod == "12")
                    {
                        lblSubmit.Visible = false;
                        return;
                    }
                    else
                    {
                        lblSubmit.Enabled = true;
                        lblSubmit.Visible = true;
                        lblSubmit.Text = "撤销报价";
                        lblSubmit.Tag = "revoke";
                        return;
                    }

                case "02":
                    lblPriceStatus.BackColor = Color.FromArgb(255, 102, 00);
                    lblPriceStatus.BorderColor = Color.FromArgb(255, 102, 00);

                    lblSave.Visible = true;
                    lblOfferRecord.Visible = true;
                    lblSubmit.Visible = true;

                    panel4.Visible = true;

                    //供应商报价状态：00未报价,01已报价,02进行中
                    lblPriceStatus.Text = "未报价";
                    lblSubmit.Enabled = true;
                    lblSubmit.Text = "生成报价单提交";
                    lblSubmit.Tag = "submit";
                    break;
                default:
                    lblPriceStatus.BackColor = Color.FromArgb(255, 102, 00);
                    lblPriceStatus.BorderColor = Color.FromArgb(255, 102, 00);
                    lblOfferRecord.Visible = false;
                    panel4.Visible = false;

                    lblSave.Visible = true;
                    lblSubmit.Visible = true;
                    //供应商报价状态：00未报价,01已报价,02进行中
                    lblPriceStatus.Text = "未报价";
                    lblSubmit.Enabled = true;
                    lblSubmit.Text = "生成报价单提交";
                    lblSubmit.Tag = "submit";
                    break;
            }
        }

        /// <summary>
        /// 检验报价截止时间是否小于当前系统时间（暂时只根据采购员修改处理）
        /// 报价人员没有权限修改当前时间;
        /// 如果时间过期仅显示已/未报价内容,隐藏倒计时
        /// </summary>
        /// <param name="useStatus"></param>
        /// <param name="quoteEndTime"></param>
        private void InitStatusByEndTime(string quoteEndTime, string useStatus)
        {
            //与系统时间做对比
            DateTime time = GlobalTimer.GlobalTimer._ServerTime;
            // Compares the server clock, not the local clock, with the deadline. An unparseable
            // deadline leaves everything unchanged. Once the deadline has passed, only statuses
            // "00" and "01" get a tip text, but every status loses the remaining-time label, the
            // countdown panel and the save and submit buttons.
            DateTime myTime;
            if (DateTime.TryParse(quoteEndTime, out myTime) && time > myTime)
            {
                switch (useStatus)
                {
                    //轮次状态:notPart 未报价
                    case "00":
                        // The leading spaces leave room for the tip icon, which is drawn at the
                        // label's left edge.
                        lblStatusTip.Visible = true;
                        lblStatusTip.Text = "    报价已结束，您未报价。";
                        break;
                    //轮次状态: have 已报价                     
                    case "01":
                        lblStatusTip.Visible = true;
                        lblStatusTip.Text = "    报价已结束，您已报价。";
                        break;
                }

                labelRound1.Visible = false;
                panel1.Visible = false;
                lblSave.Visible = false;
                lblSubmit.Visible = false;
            }
        }

        /// <summary>
        /// 谈判文件
        /// </summary>
        private void InitNegotiateFiles()
        {
            string info = "";
            MessageInfo messageInfo = new MessageInfo();
            // Fetches this package's review report files for this supplier. It runs on the
            // caller's thread, which is InitPriceData's worker.
            var _signatureReportInfo = NonTenderQuotedPriceController.Instance.GetSupplierBySignatureReportByPackId(_basePriceInfo.PackId, _supplierId, Consts.FileTypeNnum.reviewReports.ToString(), ref info, ref messageInfo);

            // Stored even when null, so the negotiation tab always receives what the latest load
            // returned.
            _NegotiateFileList = _signatureReportInfo;

            if (_signatureReportInfo != null && _signatureReportInfo.Count > 0)
            {
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    palNegFile.Visible = true;
                }));
            }
            else
            {
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    palNegFile.Visible = false;
                }));
            }
        }

        /// <summary>
        /// 切换轮次
        /// </summary>
        /// <param name="name"></param>
        private void ChangeStageRefreshPriceInfo(string name)
        {
            // Raised by a round button with its name, which is the round id. The matching button
            // is highlighted, its id becomes _currrentstageId, and a new worker loads that round.
            // Every other button is unhighlighted. Choosing the current round again reloads it.
            foreach (Control ctr in flpRoundList.Controls)
            {
                CtrlStageName _ctrl = ctr as CtrlStageName;

                if (_ctrl != null)
                {
                    if (_ctrl.Name == name)
                    {
                        //切换UI
                        var _nonTenderStageInfo = _ctrl.Tag as NonTenderStageInfo;
                        // Set before the thread starts, because InitPriceData reads this id for
                        // its query.
                        _currrentstageId = _nonTenderStageInfo.Id;
                        _ctrl.SetStyle(true);

                        Thread _th = new Thread(InitPriceData);
                        _th.IsBackground = true;
                        _th.Start();
                    }
                    else
                    {
                        _ctrl.SetStyle(false);
                    }
                }
            }
        }

        /// <summary>
        /// 切换轮次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmsStageListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Highlights the button whose name matches the clicked item and moves it to index 0,
            // so it shows at the left of the non-wrapping strip. Then it calls Selected on that
            // button.
            ToolStripItem _currentItem = e.ClickedItem;

            if (_currentItem == null) return;

            try
            {
                foreach (Control ctr in flpRoundList.Controls)
                {
                    CtrlStageName _ctrl = ctr as CtrlStageName;

                    if (_ctrl != null)
                    {
                        if (_ctrl.Name == _currentItem.Name)
                        {
                            //设置焦点
                            _ctrl.SetStyle(true);

                            //将控件置前轮次列表中
                            flpRoundList.Controls.SetChildIndex(_ctrl, 0);
                            // SetStyle only changes the look. Loading the round is left to
                            // Selected, the same call InitStageData uses for the first round.
                            _ctrl.Selected(_ctrl.Name);
                        }
                        else
                        {
                            //失去焦点
                            _ctrl.SetStyle(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换轮次失败：", ex);
            }
        }

        /// <summary>
        /// 点击更多 事件 批次列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRoundListMore_Click(object sender, EventArgs e)
        {
            ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsStageListMore);
        }

        #region 导航条事件
        //报价物资明细
        private void labSubjectInfo_Click(object sender, EventArgs e)
        {
            // Each tab click activates its own label and deactivates the other three. Only the
            // activation swaps the content of palBox.
            ActiveLabel(sender);
            NoActiveLabel(this.labResponseFile);
            NoActiveLabel(this.labAttachmentFile);
            NoActiveLabel(this.labNegFile);
        }

        //应答文件
        private void labResponseFile_Click(object sender, EventArgs e)
        {
            ActiveLabel(sender);
            NoActiveLabel(this.labSubjectInfo);
            NoActiveLabel(this.labAttachmentFile);
            NoActiveLabel(this.labNegFile);
        }

        //附件
        private void labAttachmentFile_Click(object sender, EventArgs e)
        {
            ActiveLabel(sender);
            NoActiveLabel(this.labResponseFile);
            NoActiveLabel(this.labSubjectInfo);
            NoActiveLabel(this.labNegFile);
        }

        //谈判文件
        private void labNegFile_Click(object sender, EventArgs e)
        {
            ActiveLabel(sender);
            NoActiveLabel(this.labResponseFile);
            NoActiveLabel(this.labAttachmentFile);
            NoActiveLabel(this.labSubjectInfo);
        }

        /// <summary>
        /// 激活状态设置显示边线
        /// </summary>
        /// <param name="sender"></param>
        private void ActiveLabel(object sender)
        {
            // The sender must be a Label inside its tab panel. The panel turns white, the text
            // turns blue, the top tip line shows and the bottom line tagged "Bot" hides, so the
            // active tab opens into the content below. The label's Name then picks the content in
            // InitTableData, so renaming a tab label in the designer changes which case runs.
            Label _label = (Label)sender;
            Control _parent = _label.Parent;
            _parent.BackColor = Color.White;
            // Removing before adding keeps repeated clicks from stacking the same paint handler on
            // the label.
            _label.Paint -= Activelbl_Paint;
            _label.Paint += Activelbl_Paint;

            foreach (Control item in _parent.Controls)
            {
                if (item is Label)
                {
                    item.ForeColor = Color.FromArgb(18, 67, 133);
                }
                else
                {
                    //标识隐藏底部边线
                    if (item.Tag != null && item.Tag.ToString() == "Bot")
                    {
                        item.Visible = false;
                    }
                    else
                    {
                        item.Visible = true;
                    }
                }
                // Invalidate forces a repaint, so the new colors and lines appear at once.
                item.Invalidate();
            }

            InitTableData(_label.Name);
        }

        /// <summary>
        /// 非激活状态设置隐藏边线
        /// </summary>
        /// <param name="lbl"></param>
        private void NoActiveLabel(Label lbl)
        {
            // Inverse of ActiveLabel: gray panel and text, tip line hidden, bottom line shown. It
            // does not touch palBox.
            Control _parent = lbl.Parent;

            lbl.Paint -= NoActivelbl_Paint;
            lbl.Paint += NoActivelbl_Paint;
            _parent.BackColor = Color.FromArgb(237, 242, 246);

            foreach (Control item in _parent.Controls)
            {
                if (item is Label)
                {
                    item.ForeColor = Color.FromArgb(102, 102, 102);
                }
                else
                {
                    //标识隐藏底部边线
                    if (item.Tag != null && item.Tag.ToString() == "Bot")
                    {
                        item.Visible = true;
                    }
                    else
                    {
                        item.Visible = false;
                    }
                }
                item.Invalidate();
            }
        }

        /// <summary>
        /// 重绘label边线效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoActivelbl_Paint(object sender, PaintEventArgs e)
        {
            Label _lbl = (Label)sender;

            // Draws white lines on the left and right edges, from 2 px above to 2 px below the
            // label, so inactive tabs show no side borders.
            Pen _yeslinePen = new Pen(Color.FromArgb(255, 255, 255), 1.0f);
            e.Graphics.DrawLine(_yeslinePen, 0, -2, 0, _lbl.Height + 2);
            e.Graphics.DrawLine(_yeslinePen, _lbl.Width - 1, -2, _lbl.Width - 1, _lbl.Height + 2);
        }

        /// <summary>
        /// 重绘label边线效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Activelbl_Paint(object sender, PaintEventArgs e)
        {
            Label _lbl = (Label)sender;

            // Draws the same two lines in the light gray border color, which gives the active tab
            // visible side edges.
            Pen _yeslinePen = new Pen(Color.FromArgb(228, 228, 228), 1.0f);
            e.Graphics.DrawLine(_yeslinePen, 0, -2, 0, _lbl.Height + 2);
            e.Graphics.DrawLine(_yeslinePen, _lbl.Width - 1, -2, _lbl.Width - 1, _lbl.Height + 2);
        }

        private void InitTableData(string _name)
        {
            // palBox is emptied first, so it only ever holds one tab's control. Controls.Clear
            // removes without disposing, so the removed control is reused on the next visit.
            palBox.Controls.Clear();

            switch (_name)
            {
                case "labSubjectInfo":

                    if (_ctrlMaterialDetails == null)
                    {
                        _ctrlMaterialDetails = new CtrlMaterialDetails();
                        // Subscribed only when the control is created, so the total refresh runs
                        // once per finished edit.
                        _ctrlMaterialDetails.DeleEditFinishingEvent += new CtrlMaterialDetails.DeleEditFinishing(_ctrlMaterialDetails_DeleEditFinishingEvent);
                    }

                    // Reinitialized on every visit with the current _basePriceInfo, which is null
                    // if the last price load returned nothing.
                    _ctrlMaterialDetails.InitializeData(_basePriceInfo);
                    _ctrlMaterialDetails.BringToFront();
                    _ctrlMaterialDetails.Dock = DockStyle.Fill;
                    palBox.Controls.Add(_ctrlMaterialDetails);
                    break;

                case "labResponseFile":
                    if (_ctrlResponseFiles == null)
                    {
                        _ctrlResponseFiles = new CtrlResponseFiles();
                    }

                    // "00" selects response files here, and "01" below selects attachments in the
                    // same control type.
                    _ctrlResponseFiles.InitializeData(_basePriceInfo, "00");
                    _ctrlResponseFiles.BringToFront();
                    _ctrlResponseFiles.Dock = DockStyle.Fill;
                    palBox.Controls.Add(_ctrlResponseFiles);
                    break;

                case "labAttachmentFile":
                    if (_ctrlAttachmentFiles == null)
                    {
                        _ctrlAttachmentFiles = new CtrlResponseFiles();
                    }
                    _ctrlAttachmentFiles.InitializeData(_basePriceInfo, "01");
                    _ctrlAttachmentFiles.BringToFront();
                    _ctrlAttachmentFiles.Dock = DockStyle.Fill;
                    palBox.Controls.Add(_ctrlAttachmentFiles);
                    break;

                case "labNegFile":
                    if (_ctrlNegFiles == null)
                    {
                        _ctrlNegFiles = new CtrlNegotiateFiles();
                    }

                    // Gets the list cached by InitNegotiateFiles rather than fetching it again.
                    _ctrlNegFiles.InitializeData(_basePriceInfo, _NegotiateFileList);
                    _ctrlNegFiles.BringToFront();
                    _ctrlNegFiles.Dock = DockStyle.Fill;
                    palBox.Controls.Add(_ctrlNegFiles);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 当报价信息填写界面保存后，关闭编辑窗体时刷新总报价和报价大写
        /// </summary>
        private void _ctrlMaterialDetails_DeleEditFinishingEvent()
        {
            //改变总报价和大写   
            labOfferTotal.Text = _basePriceInfo.OfferTotal;
            // The total is read back from _basePriceInfo, which the details control also holds,
            // and turned into Chinese capital money text. The text is stored back, so the later
            // save, submit and PDF use it. Unlike InitPriceData, this shows the total unformatted.
            var OfferTotalChinese = _rmbConvert.RMBMoney(Convert.ToDecimal(_basePriceInfo.OfferTotal));
            _basePriceInfo.OfferTotalChinese = OfferTotalChinese;
            labOfferTotalChinese.Text = "(大写：" + OfferTotalChinese + ")";
        }

        /// <summary>
        /// 提交、撤销报价事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            // The button's Tag, set by InitPriceStatus, picks the action. Submitting first checks
            // every line price and then the reply file rule, both on the UI thread, and only then
            // disables the page and starts SubmitOffer. Revoking starts RevokeOffer without any
            // checks.
            if (lblSubmit.Tag.ToString() == "submit")
            {
                // The text is set before the checks. If a check fails, the overlay stays hidden,
                // and the next SubmitingOrSaveUI(true) resets the text.
                lblSubLoadingText.Text = "正在生成报价单...";

                string info = "";
                if (!CheckSubject(out info))
                {
                    MessageBox.Show(this, info, "消息");
                    return;
                }

                if (!SubmitDataCheck()) return;
                //禁用
                SubmitingOrSaveUI(false);
                Thread _th = new Thread(SubmitOffer);
                _th.IsBackground = true;
                _th.Start();
            }
            else if (lblSubmit.Tag.ToString() == "revoke")
            {
                SubmitingOrSaveUI(false);

                lblSubLoadingText.Text = "正在撤销报价...";
                Thread _th = new Thread(RevokeOffer);
                _th.IsBackground = true;
                _th.Start();
            }
        }

        /// <summary>
        /// 提交或保存ui变更
        /// </summary>
        private void SubmitingOrSaveUI(bool isEnable)
        {
            // false shows the busy overlay and disables the price area, save and submit. true
            // hides the overlay, re-enables them and resets the overlay text to the default
            // loading text. The save, submit and revoke workers call it with true on each of their
            // result branches.
            panSubLoading.Visible = !isEnable;

            if (isEnable)
            {
                lblSubLoadingText.Text = "加载数据中...";
            }
            palPriceInfo.Enabled = isEnable;
            lblSave.Enabled = isEnable;
            lblSubmit.Enabled = isEnable;
            palPriceInfo.Enabled = isEnable; 
        }

        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSave_Click(object sender, EventArgs e)
        {
            // Save runs without the line-price and reply-file checks that submit performs, so
            // incomplete lines can be stored.
            try
            {
                //禁用
                SubmitingOrSaveUI(false);

                lblSubLoadingText.Text = "正在保存数据...";

                Thread _th = new Thread(SavePriceInfo);
                _th.IsBackground = true;

                _th.Start();
            }
            catch (Exception ex)
            {
                //启用
                SubmitingOrSaveUI(true);
                LogHelper.WriteLog("报价信息保存失败:", ex);
                MessageBox.Show(this, "报价信息保存失败，请稍后重试。", "消息");
            }
        }

        /// <summary>
        /// 提交数据检查-应答文件
        /// </summary>
        private bool SubmitDataCheck()
        {
            //是否必须上传应答文件
            if (_IsMustUploadReplyFile)
            {
                // Applies only when the round requires a reply file. If the response tab was
                // opened, its control answers from the files it holds. Otherwise the server is
                // asked, synchronously on the UI thread.
                if (_ctrlResponseFiles != null)
                {
                    //检查是否上传了应答文件
                    if (!_ctrlResponseFiles.IsUploadReplyFile())
                    {
                        MessageBox.Show(this, "请先添加应答文件。", "消息");
                        return false;
                    }
                }
                else
                {
                    //请求服务器获取应答文件数据
                    if (!ResponseFilesData())
                    {
                        MessageBox.Show(this, "请先添加应答文件。", "消息");
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 检查报价物资明细是否正确填写
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private bool CheckSubject(out string info)
        {
            // Stops at the first line with an empty tax-inclusive unit price and names its
            // purchase number in info. An empty list passes.
            foreach (var _sin in _basePriceInfo.SubjectInfoList)
            {
                if (string.IsNullOrEmpty(_sin.TaxUnitPrice))
                {
                    info = "报价物资明细行项目编号“" + _sin.PurchaseNo + "”的报价不能为空，请点击进行填写。";
                    return false;
                }
            }

            info = "";
            return true;
        }

        /// <summary>
        /// 请求服务器获取应答文件数据
        /// </summary>
        /// <returns>true 表示找到了应答文件 false表示没有找到应答文件</returns>
        private bool ResponseFilesData()
        {
            try
            {
                string info = "";
                MessageInfo messageInfo = new MessageInfo();

                // Any non-empty list means a reply file exists. A null result and an exception
                // both count as no file, so a network error makes submit ask for the file.
                var _protProcurementOfferResponseFileInfo = NonTenderQuotedPriceController.Instance.GetProtProcurementBidReplyList(_basePriceInfo.PackId, _basePriceInfo.stageId, _basePriceInfo.TenderId, Consts.FileTypeNnum.prot_procurement_offer_response_file_base.ToString(), ref info, ref messageInfo);

                if (_protProcurementOfferResponseFileInfo != null && _protProcurementOfferResponseFileInfo.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取应答文件异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 保存报价
        /// </summary>
        private void SavePriceInfo()
        {
            // Runs on a worker. The subject lines go to the server as JSON together with both
            // totals; the two fixed "00" arguments match those SubmitOffer sends. On success,
            // InitPriceData reloads the round on this same worker before the page is re-enabled,
            // so the labels already show the saved state when the message appears.
            string info = "";
            string OfferRecordCode = "";
            MessageInfo messageInfo = new MessageInfo();

            //json序列化报价明细
            string SubjectInfoList = JsonConvert.SerializeObject(_basePriceInfo.SubjectInfoList);

            bool isSuccess = NonTenderQuotedPriceController.Instance.SaveOrUpdateOffer(_basePriceInfo.OfferId, _basePriceInfo.PackId, _basePriceInfo.stageId
                            , _basePriceInfo.TenderId, SubjectInfoList, _basePriceInfo.OfferTotal, _basePriceInfo.OfferTotalChinese,
                            "00",
                            "00", ref OfferRecordCode, ref info, ref messageInfo);
            if (isSuccess)
            {         
                //重新获取一次详细数据
                InitPriceData();

                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    //保存成功
                    //启动
                    SubmitingOrSaveUI(true);
                    //报价信息保存成功 
                    FrmMessage.Show("报价信息保存成功。");
                }));
            }
            else
            {
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    //启动
                    SubmitingOrSaveUI(true);
                    LogHelper.WriteLog("报价信息保存失败:" + info);
                    MessageBox.Show(this, "报价信息保存失败，请稍后重试。", "消息");
                }));
            }
        }

    
        /// <summary>
        /// 提交报价
        /// </summary>
        private void SubmitOffer()
        {
            // Submitting is a chain. The offer is saved again with the current lines, the server
            // returns contact data for the quote sheet, a PDF is written from it, and the signing
            // dialog opens on the UI thread. Each failed link re-enables the page and shows its
            // own message. Only a confirmed dialog reloads the round.
            try
            {
                string info = "";
                string OfferRecordCode = "";
                string offerPriceFilePath = "";
                MessageInfo messageInfo = new MessageInfo();

                //json序列化报价明细
                string SubjectInfoList = JsonConvert.SerializeObject(_basePriceInfo.SubjectInfoList);

                // OfferRecordCode comes back from this save and becomes the quote sheet number
                // printed in the PDF.
                bool isSuccess = NonTenderQuotedPriceController.Instance.SaveOrUpdateOffer(_basePriceInfo.OfferId, _basePriceInfo.PackId, _basePriceInfo.stageId
                                , _basePriceInfo.TenderId, SubjectInfoList, _basePriceInfo.OfferTotal, _basePriceInfo.OfferTotalChinese, "00",
                                "00", ref OfferRecordCode, ref info, ref messageInfo);
                if (isSuccess)
                {
                    //生成报价单
                    var LinkerInfo = NonTenderQuotedPriceController.Instance.ImmediatelyQuotedPrice(_basePriceInfo.PackId, ref info, ref messageInfo);

                    if (LinkerInfo != null)
                    {
                        if (CreatePriceFile(OfferRecordCode, LinkerInfo, out offerPriceFilePath))
                        {
                            if (!this.IsHandleCreated || this.IsDisposed) return;
                            this.Invoke(new MethodInvoker(() =>
                            {
                                // The page is re-enabled before the modal dialog opens, so the
                                // busy overlay is not left up while the supplier signs.
                                SubmitingOrSaveUI(true);

                                //点击提交报价单提交
                                var FrmSubmitPrice = new FrmSubmitPrice(offerPriceFilePath, _basePriceInfo, WELRITEC.NonTenderQuotedPrice.Common.Consts.isMustSign);
                                // Only OK starts a reload. Cancelling leaves the page as it was
                                // before submitting.
                                if (FrmSubmitPrice.ShowDialog(this) == DialogResult.OK)
                                {
                                    //签名成功刷新数据
                                    Thread _th = new Thread(InitPriceData);
                                    _th.IsBackground = true;

                                    _th.Start();
                                }
                            }));

                        }
                        else
                        {
                            if (!this.IsHandleCreated || this.IsDisposed) return;
                            this.Invoke(new MethodInvoker(() =>
                            {
                                //提交失败
                                //启动
                                SubmitingOrSaveUI(true);

                                MessageBox.Show(this, "生成报价单失败,请稍后重试。", "消息");
                            }));
                        }
                    }
                    else
                    {
                        if (!this.IsHandleCreated || this.IsDisposed) return;
                        this.Invoke(new MethodInvoker(() =>
                        {
                            //提交失败
                            //启动
                            SubmitingOrSaveUI(true);

                            MessageBox.Show(this, "生成报价单失败,获取联系人信息空,请稍后重试。", "消息");
                        }));
                    }

                }
                else
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //提交失败
                        //启动
                        SubmitingOrSaveUI(true);

                        LogHelper.WriteLog("生成报价单失败（SaveOrUpdateOffer）:" + info);
                        MessageBox.Show(this, "生成报价单失败，请稍后重试。", "消息");
                    }));
                }
            }
            catch (Exception ex)
            {
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    //提交失败
                    //启动
                    SubmitingOrSaveUI(true);

                    LogHelper.WriteLog("生成报价单失败:", ex);
                    MessageBox.Show(this, "生成报价单失败，请稍后重试。", "消息");
                }));
            }
        }

        /// <summary>
        /// 生成报价单 pdf文件 并保存至指定路径
        /// </summary>
        /// <param name="negRecordCode"> 报价单号</param>
        /// <param name="LinkerInfo"></param>
        /// <returns></returns>
        private bool CreatePriceFile(string negRecordCode, LinkerInfo LinkerInfo, out string offerPriceFilePath)
        {
            // Builds three dictionaries for CreatePdf. The first maps the column keys to print to
            // their header text, the second holds the header fields, and the third holds the
            // recipient block. The supplier, tender and contact values all come from LinkerInfo.
            try
            {
                //表格表头数据
                Dictionary<string, string> dictionaryReportTableTitles = new Dictionary<string, string>();
                dictionaryReportTableTitles.Add("Index", "序号");
                dictionaryReportTableTitles.Add("PurchaseDesc", "物资描述");
                dictionaryReportTableTitles.Add("Quantity", "数量");
                dictionaryReportTableTitles.Add("Unit", "计量单位");
                dictionaryReportTableTitles.Add("TaxRate", "税率(%)");
                dictionaryReportTableTitles.Add("TaxUnitPrice", "含税单价(元)");
                dictionaryReportTableTitles.Add("SingleTotalOfferPrice", "含税总价(元)");
                dictionaryReportTableTitles.Add("FastestDeliveryDate", "最快交货时间");

                //基础数据
                Dictionary<string, string> dictionaryPartData = new Dictionary<string, string>();
                dictionaryPartData.Add("单位名称", LinkerInfo.SupplierName);
                dictionaryPartData.Add("采购单编号", LinkerInfo.TenderNo);
                dictionaryPartData.Add("采购单名称", LinkerInfo.TenderName);
                dictionaryPartData.Add("报价单号", negRecordCode);
                dictionaryPartData.Add("币种", _basePriceInfo.CurrencyStr);
                // The capital text followed by the figure in brackets, for example capital
                // text(87941.12).
                dictionaryPartData.Add("报价总额大写", _basePriceInfo.OfferTotalChinese + "(" + _basePriceInfo.OfferTotal + ")");
                // The date comes from the server clock, the same source the deadline check uses.
                dictionaryPartData.Add("时间", GlobalTimer.GlobalTimer._ServerTime.ToString("yyyy-MM-dd"));
                //签收人
                Dictionary<string, string> dictionaryRecipient = new Dictionary<string, string>();
                dictionaryRecipient.Add("报价单位", LinkerInfo.SupplierName);
                dictionaryRecipient.Add("邮箱", LinkerInfo.LinkerEmail);
                dictionaryRecipient.Add("联系人", LinkerInfo.Linker);
                dictionaryRecipient.Add("报价单号", negRecordCode);

                CreatePdf _createPdf = new CreatePdf();
                string info = "";

                //获取项目包未提交供应商文件保存目录

                string saveDirectory = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(
                  _basePriceInfo.PackId, _basePriceInfo.stageId, "", Consts.offerPriceFile);

                // The file name is fixed, so every submission for the same package and round
                // writes to the same path.
                string filePath = Path.Combine(saveDirectory, "offerPriceFile.pdf");
                // The out value is set before writing, so the caller gets the path even when
                // SaveDataToPdf reports failure. Only the exception path resets it to empty.
                offerPriceFilePath = filePath;
                if (_createPdf.SaveDataToPdf(_basePriceInfo.SubjectInfoList, dictionaryReportTableTitles, dictionaryPartData, dictionaryRecipient, offerPriceFilePath, out info))
                {
                    return true;
                }
                else
                {
                    LogHelper.WriteLog("生成报价单失败（SaveDataToPdf）:" + info);
                    return false;
                }

              }
            catch (Exception ex)
            {
                LogHelper.WriteLog("生成报价单失败（SaveDataToPdf）:", ex);
                offerPriceFilePath = "";
                return false;
            }
        }

        /// <summary>
        /// 撤销报价
        /// </summary>
        private void RevokeOffer()
        {
            try
            {
                string info = "";
                MessageInfo messageInfo = new MessageInfo();
                // Sends the offer id with an empty second argument and code "02". On success the
                // page is re-enabled, and InitPriceData runs inside this Invoke on the UI thread
                // before the message shows.
                bool isSuccess = NonTenderQuotedPriceController.Instance.SubmitOrUndoOffer(_basePriceInfo.OfferId, "", "02", ref info, ref messageInfo);
                if (isSuccess)
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //操作成功
                        //启动
                        SubmitingOrSaveUI(true);

                        //重新获取一次详细数据
                        InitPriceData();
                        FrmMessage.Show("报价信息撤销成功。");
                    }));
                }
                else
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //启动
                        SubmitingOrSaveUI(true);


                        LogHelper.WriteLog("报价信息撤销失败:" + info);
                        MessageBox.Show(this, "报价信息撤销失败，请稍后重试。", "消息");
                    }));
                }
            }
            catch (Exception ex)
            {
                if (!this.IsHandleCreated || this.IsDisposed) return;
                this.Invoke(new MethodInvoker(() =>
                {
                    //提交失败
                    //启动
                    SubmitingOrSaveUI(true);


                    LogHelper.WriteLog("报价信息撤销失败:", ex);
                    MessageBox.Show(this, "报价信息撤销失败，请稍后重试。", "消息");
                }));
            }
        }

        /// <summary>
        /// 报价截止剩余倒计时
        /// </summary>
        /// <param name="time">报价截止时间</param>
        private void CountDown(string time)
        {
            try
            {
                //先清除上次控件
                panel1.Controls.Clear();
                CtrlCountdown ctrlCountdown = new CtrlCountdown();
                ctrlCountdown.StartCountDown(Convert.ToDateTime(time), this.Name, true);
                ctrlCountdown.Dock = DockStyle.Fill;
                ctrlCountdown.Width = panel1.Width;
                panel1.Controls.Add(ctrlCountdown);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("采购项目报价-添加倒计时失败", ex);
            }
        }

        /// <summary>
        /// 获取项目报价说明文件
        /// </summary>
        private void GetQuotationDocumentFiles()
        {
            // Runs on its own worker started by InitPriceData. It builds the description file
            // strip the same way InitStageData builds the round strip: one button per file, a
            // matching overflow menu item, and the "..." panel when the summed widths exceed the
            // strip.
            try
            {
                //报价说明文件  文件类型 
                string info = "";
                MessageInfo messageInfo = new MessageInfo();

                var filesInfoList = NonTenderQuotedPriceController.Instance.getFileDetaillist(_basePriceInfo.stageId, Consts.FileTypeNnum.prot_procurement_stage_remark_file_base.ToString(),
                                                                                                 _basePriceInfo.TenderId, ref info, ref messageInfo);

                if (filesInfoList != null && filesInfoList.Count > 0)
                {
                    int wCount = 0;
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        FLPPriceExplainFile.Controls.Clear();
                        cmsFileListMore.Items.Clear();
                        foreach (var item in filesInfoList)
                        {
                            //添加控件到文件列表
                            CtrlPriceExplainFile _ctrlpriceExplainFile = new CtrlPriceExplainFile();
                            // The button is named by FileId, while the menu item below is named by
                            // Id. The menu does not look buttons up by name; it carries the
                            // FilesInfo in its Tag instead.
                            _ctrlpriceExplainFile.Name = item.FileId;

                            //添加选中事件
                            _ctrlpriceExplainFile.ReturnName -= LookPriceExplainFileInfo;
                            _ctrlpriceExplainFile.ReturnName += LookPriceExplainFileInfo;
                            _ctrlpriceExplainFile.Init(item);

                            FLPPriceExplainFile.Controls.Add(_ctrlpriceExplainFile);

                            //添加到更多中
                            ToolStripMenuItem _toolitem = new ToolStripMenuItem();
                            _toolitem.Text = item.FileName;
                            _toolitem.Name = item.Id;
                            _toolitem.Tag = item;
                            wCount += _ctrlpriceExplainFile.Width;

                            cmsFileListMore.Items.Add(_toolitem);
                        }

                        if (wCount > FLPPriceExplainFile.Width)
                        {
                            //添加控件到查看全部
                            palFileMore.Visible = true;
                        }
                    }));
                }
                else
                {
                    // A null or empty result empties the strip and the menu and hides the overflow
                    // panel.
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        //清空之前
                        FLPPriceExplainFile.Controls.Clear();
                        cmsFileListMore.Items.Clear();
                        palFileMore.Visible = false;

                    }));
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged, and the strip keeps whatever it showed before.
                LogHelper.WriteLog("获取报价说明文件信息：", ex);
            }
        }

        #region 查看报价说明文件信息

        /// <summary>
        /// 查看报价说明文件信息
        /// </summary>
        private void LookPriceExplainFileInfo(FilesInfo filesInfo)
        {
            try
            {
                //打开文件时保存路径
                string savePath = "";
                // Files are cached under the package and round directory in a subfolder named by
                // FileId, so two files with the same name do not collide. A cached file opens
                // directly with its associated program. Otherwise it is downloaded there and
                // opened by the transfer-finished handler.
                if (filesInfo != null && !string.IsNullOrEmpty(filesInfo.FileUrl))
                {
                    string saveDirectory = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(
                        _basePriceInfo.PackId, _basePriceInfo.stageId, "", Consts.quotedPriceFile);
                    //创建文件夹
                    string fileId = Path.Combine(saveDirectory, filesInfo.FileId);
                    //根据保存文件夹不同，判断文件是否保存过
                    savePath = Path.Combine(fileId, filesInfo.FileName);
                    // Both the subfolder and the final path are checked to stay inside their
                    // parent. A FileId or FileName containing ".." or a rooted path is refused
                    // before any folder is created.
                    if (!IsWithinDirectory(saveDirectory, fileId) || !IsWithinDirectory(fileId, savePath))
                    {
                        MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        return;
                    }
                    if (!Directory.Exists(fileId))
                    {
                        Directory.CreateDirectory(fileId);
                    }
                    // FilePath records where the local copy lives.
                    filesInfo.FilePath = savePath;

                    if (File.Exists(savePath))
                    {
                        Process.Start(savePath);

                    }
                    else
                    {
                        // The transfer control from the designer is reused. A new one is created
                        // and added to the form only when the field is null.
                        if (_ctrlFileUpAndDowm == null)
                        {
                            _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                            this.Controls.Add(_ctrlFileUpAndDowm);
                        }
                        _ctrlFileUpAndDowm.Visible = true;
                        _ctrlFileUpAndDowm.Init("01");
                        _ctrlFileUpAndDowm.DownLoadFile(savePath, filesInfo.FileUrl);

                        // Detaching before attaching keeps exactly one subscription, so each
                        // finished download opens the file once.
                        _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= FrmFileUpAndDowm_DeleFileTranOverEvent;
                        _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= FrmFileUpAndDowm_DeleFileTranExceptionEvent;

                        _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += FrmFileUpAndDowm_DeleFileTranOverEvent;
                        _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                    }
                }
                else
                {
                    MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看报价说明文件信息：", ex);
            }
        }
        #endregion

        /// <summary>
        /// 更多报价说明文件列表
        /// </summary>
        private void cmsFileListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Follows the same open-or-download steps as LookPriceExplainFileInfo, but the
            // FilesInfo comes from the menu item's Tag, which GetQuotationDocumentFiles set. An
            // item without it shows the missing-info message.
            ToolStripItem _currentItem = e.ClickedItem;

            try
            {
                if (_currentItem != null && _currentItem.Tag != null)
                {
                    var _filesInfo = _currentItem.Tag as FilesInfo;
                    //打开文件时保存路径
                    string savePath = "";
                    if (_filesInfo != null && !string.IsNullOrEmpty(_filesInfo.FileUrl))
                    {
                        string saveDirectory = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(
                            _basePriceInfo.PackId, _basePriceInfo.stageId, "", Consts.quotedPriceFile);
                        //创建文件夹
                        string fileId = Path.Combine(saveDirectory, _filesInfo.FileId);

                        //根据保存文件夹不同，判断文件是否保存过
                        savePath = Path.Combine(fileId, _filesInfo.FileName);
                        if (!IsWithinDirectory(saveDirectory, fileId) || !IsWithinDirectory(fileId, savePath))
                        {
                            MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                            return;
                        }
                        if (!Directory.Exists(fileId))
                        {
                            Directory.CreateDirectory(fileId);
                        }
                        _filesInfo.FilePath = savePath;

                        if (File.Exists(savePath))
                        {
                            Process.Start(savePath);

                        }
                        else
                        {
                            if (_ctrlFileUpAndDowm == null)
                            {
                                _ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
                                this.Controls.Add(_ctrlFileUpAndDowm);
                            }
                            _ctrlFileUpAndDowm.Visible = true;
                            _ctrlFileUpAndDowm.Init("01");
                            _ctrlFileUpAndDowm.DownLoadFile(savePath, _filesInfo.FileUrl);

                            _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= FrmFileUpAndDowm_DeleFileTranOverEvent;
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= FrmFileUpAndDowm_DeleFileTranExceptionEvent;

                            _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += FrmFileUpAndDowm_DeleFileTranOverEvent;
                            _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                        }

                    }
                    else
                    {
                        MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                    }
                }
                else {

                    MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("点击更多报价文件（cmsFileListMore）：", ex);
            }

        }

        private void lblFileListMore_Click(object sender, EventArgs e)
        {
            Comm.Library.Controls.ContextMenuDecorate.PopContextMenu(sender as Control, this.cmsFileListMore);
        }

        #region 报价说明文件
        /// <summary>
        /// 报价说明文件下载功能添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LRquotedPriceFile_Click(object sender, EventArgs e)
        {
            // Unlike the two handlers above, this stores the file directly in the package and
            // round directory, with no FileId subfolder, and checks only that one level.
            try
            {
                //打开文件时保存路径
                string savePath = "";
                if (_basePriceInfo.FileInfos != null && !string.IsNullOrEmpty(_basePriceInfo.FileInfos.FileUrl))
                {
                    string saveDirectory = NonTenderQuotedPriceController.Instance.GetNonTenderQuotedPriceFilePath(
                        _basePriceInfo.PackId, _basePriceInfo.stageId, "", Consts.quotedPriceFile);
                    savePath = Path.Combine(saveDirectory, _basePriceInfo.FileInfos.FileName);
                    if (!IsWithinDirectory(saveDirectory, savePath))
                    {
                        MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                        return;
                    }
                    //根据保存文件夹不同，判断文件是否保存过
                    if (File.Exists(savePath))
                    {
                        Process.Start(savePath);

                    }
                    else
                    {
                        _ctrlFileUpAndDowm.Visible = true;
                        _ctrlFileUpAndDowm.Init("01");
                        _ctrlFileUpAndDowm.DownLoadFile(savePath, _basePriceInfo.FileInfos.FileUrl);

                        _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent -= FrmFileUpAndDowm_DeleFileTranOverEvent;
                        _ctrlFileUpAndDowm.DeleFileTranExceptionEvent -= FrmFileUpAndDowm_DeleFileTranExceptionEvent;

                        _ctrlFileUpAndDowm.DeleFileDownloadTranOverEvent += FrmFileUpAndDowm_DeleFileTranOverEvent;
                        _ctrlFileUpAndDowm.DeleFileTranExceptionEvent += FrmFileUpAndDowm_DeleFileTranExceptionEvent;
                    }
                }
                else
                {
                    MessageBox.Show(this, "文件信息缺失，请联系客服人员。", "消息");
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查看报价说明文件信息：", ex);
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsWithinDirectory(string baseDirectory, string path)
        {
            // Both paths are made absolute, with an empty one meaning the current directory.
            // Trailing separators are trimmed, and the two are compared case-insensitively. A path
            // counts as inside when it equals the base or starts with the base plus a separator.
            // Example with base C:\q\f: C:\q\f\12\a.pdf gives true; C:\q\f\..\a.pdf resolves to
            // C:\q\a.pdf and gives false; C:\q\fx\a.pdf gives false because a separator is
            // required after the base.
            char[] separators = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory).TrimEnd(separators);
            string fullPath = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path).TrimEnd(separators);
            return string.Equals(fullPath, basePath, StringComparison.OrdinalIgnoreCase)
                || fullPath.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        /// <summary>
        /// 文件传输传输完成事件(上传、下载文件是成功)
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="fileTransferType">文件传输动作类型</param>
        private void FrmFileUpAndDowm_DeleFileTranOverEvent(string fileName, string fileTransferType)
        {
            // "00" means an upload. Every other type is treated as a finished download, and
            // fileName, the saved path, is opened with its associated program.
            if (fileTransferType == "00")
            {
                FrmMessage.Show("文件上传成功。");
            }
            else
            {
                Process.Start(fileName);
            }
        }

        /// <summary>
        /// 文件传输异常(上传、下载文件是失败)
        /// </summary>
        /// <param name="fileTransferType">文件传输动作类型</param>
        private void FrmFileUpAndDowm_DeleFileTranExceptionEvent(string fileTransferType)
        {
            // The same "00" split as the success handler picks the upload or the download failure
            // message.
            if (fileTransferType == "00")
            {
                MessageBox.Show(this, "文件上传失败，请稍后重试。", "消息");
            }
            else
            {
                MessageBox.Show(this, "文件下载失败，请稍后重试。", "消息");
            }
        }

        /// <summary>
        ///  获取报价记录
        /// </summary>
        private void GetPriceRecords()
        {
            // Started only for status "01". When at least one record comes back, the deadline
            // label is renamed to the quote time and shows the first record's CreateTime. With no
            // records, the deadline stays as it was.
            try
            {
                string info = "";
                PageInfo pageInfo = new PageInfo();
                MessageInfo messageInfo = new MessageInfo();
                var PriceRecordsList = NonTenderQuotedPriceController.Instance.GetOfferRecordBySupplierId(_basePriceInfo.stageId, _basePriceInfo.SupplierId, "10", "1", ref pageInfo, ref info, ref messageInfo);

                if (PriceRecordsList != null && PriceRecordsList.Count > 0)
                {
                    if (!this.IsHandleCreated || this.IsDisposed) return;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lblSubmitEndTime.Text = "报价时间";
                        LRquoteEndTime.Text = PriceRecordsList[0].CreateTime;
                    }));
                }
            }
            catch (Exception ex)
            {
                //加载状态设置
                pnlFormLoading.Visible = false;

                LogHelper.WriteLog("获取报价记录异常：", ex);
            }
        }

        private void palProInfo_Paint(object sender, PaintEventArgs e)
        {

        }

        private void lblOfferRecord_Click(object sender, EventArgs e)
        {
            //报价记录
            FrmPriceRecords FrmPriceRecords = new FrmPriceRecords(_basePriceInfo);
            FrmPriceRecords.ShowDialog(this);
        }

        //大小改变事件
        private void FrmMain_SizeChanged(object sender, EventArgs e)
        {
            // Centers the fee prompt box on the form, using the form's outer Width and Height, and
            // centers the agree button horizontally inside the box. Example: a form 1028 wide and
            // 599 high with a 402×257 box gives (313, 171), and the 100 px button sits at x = 151.
            pnlPayFeeTip.Location = new Point((this.Width - pnlPayFeeTip.Width) / 2, (this.Height - pnlPayFeeTip.Height) / 2);
            btnSubmit.Location = new Point((pnlPayFeeTip.Width - btnSubmit.Width)/2, btnSubmit.Location.Y);
        }

        /// <summary>
        /// 点击收费提示的确认按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Records on the server that the supplier agreed to the fee, synchronously on the UI
            // thread. On failure, an empty description gets a default text, which is logged and
            // shown as a warning over the whole form with Refresh as its Action. On success, the
            // prompt hides and the two steps Init skipped run now.
            string info = "";
            MessageInfo messageInfo = new MessageInfo();

            bool isSuccess = BeforePriceController.Instance.UpdateIsFee( _nonTenderTenderProjectPacks.SignUpId,ref info, ref messageInfo);

            if (!isSuccess)
            {
                if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                {
                    messageInfo.MessageDesc = "提交信息失败";
                }
                
               
                LogHelper.WriteLog("提交同意缴纳费用失败:" + messageInfo.MessageDesc);
                CtrlNetWarn.NewInstance(this, messageInfo, false, new Action(Refresh));
            }
            else
            {
                pnlOfferTip.Visible = false;
                ControlDisplayByTenderMethod();
                RefreshData();
            }
        }
    }
}
