/*
 * Shows a paged list of bid-winning notices for the current tender project and lets the user pay
 * the platform transaction service fee, view a notice, or download its invoice. Init drives every
 * load: ResetForm clears the form, SetupColumn binds the column getters, and
 * RefreshBidWinNoticeListData starts the fetch through CtrlLoading. A thread-pool worker waits on
 * AutoResetEventGetData and then puts the result on the list through FormController.ControlInvoke,
 * so bidNoticeInfos, pageInfo and messageInfo are shared between the fetch and that worker.
 * Paying, returning from the detail view, the refresh label, RefreshData and Refresh all reload
 * through Init. Init(TenderProjectPacks) must run before any fetch, because the fetch reads the
 * project from Consts.Instance.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
using WELRITEC.PlatformTransactionServiceFee.Common;
using WELRITEC.PlatformTransactionServiceFee.Controller;
using WELRITEC.PlatformTransactionServiceFee.View.Controls;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.PlatformTransactionServiceFee.View
{
    /// <summary>
    /// 平台交易服务费（平台系统缴纳平台交易服务费）；中标通知书
    /// </summary>
    public partial class FrmMain : Form, IProjectDetails
    {
        /// <summary>
        /// 全局页码信息
        /// </summary>
        private static int currentPage = 1;
        /// <summary>
        /// 查询页码大小
        /// </summary>
        int pageCount = 10;
        /// <summary>
        /// 存储消息相关属性的对象
        /// </summary>
        MessageInfo messageInfo;
        /// <summary>
        /// 支付窗口
        /// </summary>
        private FrmPlatformTransactionServiceFee frmPlatformTransactionServiceFee = null;

        /// <summary>
        /// 分页需要的属性对象
        /// </summary>
        private PageInfo pageInfo;

        /// <summary>
        /// 中标通知书集合
        /// </summary>
        List<WELRITEC.BidWinNoticeService.Model.BidNoticeInfo> bidNoticeInfos;

        /// <summary>
        /// 更新数据线程的状态名
        /// </summary>
        private static string currentGetStage = "";

        /// <summary>
        /// 发票名称
        /// </summary>
        private  string invoiceName;

        /// <summary>
        /// 标记数据是否更新完毕（保证加载工程信息的时候不出现纰漏）
        /// </summary>
        private AutoResetEvent AutoResetEventGetData = new AutoResetEvent(false);

        #region IProjectDetails
        /// <summary>
        /// Fixed identifier that the host uses for this plugin.
        /// </summary>
        public string PluginName
        {
            get { return "PlatformTransactionServiceFee"; }
        }

        private static bool hasInit = false;

        /// <summary>
        /// This plugin always reports that it is not busy.
        /// </summary>
        bool IProjectDetails.IsBusy => false;

        /// <summary>
        /// 当右侧导航条选择了此API项目对应项时，进行窗体信息初始化
        /// </summary>
        /// <param name="tenderProjectPacks">当前操作项目工程段基本信息</param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Stored on the shared Consts singleton, because GettingBidNoticeData reads
            // TenderNoNumber from there rather than from this form.
            Consts.Instance._tenderProjectPacks = tenderProjectPacks;

            this.Init();//初始化中标通知书列表
        }

        /// <summary>
        /// 主动刷新内部数据
        /// </summary>
        public void RefreshData()
        {
            // Reloads exactly as a click on the refresh label does: the form is reset and page 1
            // is fetched again.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (this.ReceviceMessage != null)
            {
            }
        }

        /// <summary>
        /// 容器接受来自插件的消息回调委托
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;

        #endregion

        /// <summary>
        /// 构造窗体时立即对多语种进行初始化
        /// </summary>
        public FrmMain()
        {
            // The designer controls must exist before the language texts, page events and tip
            // state are applied to them.
            InitializeComponent();

            //初始化多语言
            InitControlLanguage();

            // Must run once here so the paging control's Prev and Next are wired before any page
            // is shown.
            this.TurnPagesEvent();

            // When the tip is enabled, its text is read under the key "FrmMain_lblTipMessage".
            // This replaces the text InitControlLanguage set from the key "FrmMainlblTipMessage".
            if (Consts.Instance.GetMessageTip())
            {
                //显示提示消息
                lblTipMessage.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmMain_lblTipMessage", "缴纳平台交易服务费后才能查看中标通知书");
                pnlTip.Visible = true;
                picHelp.Visible = true;
            }
        }

        /// <summary>
        /// 操作完成后刷新数据
        /// </summary>
        private void PayFrmBack()
        {
            // Raised by the payment form through refreshFrmMain, so a completed payment reloads
            // the list and its status icons.
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        /// <summary>
        /// 刷新菜单按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblRefresh_Click(object sender, EventArgs e)
        {
            // Any reload goes through Init, so paging returns to page 1 and the detail view is
            // hidden.
            Init();
        }

        /// <summary>
        /// 用于恢复界面到未获取数据时的状态
        /// </summary>
        private void ResetForm()
        {
            // Clears a warning bar left by an earlier empty or failed load before the new load
            // starts.
            CtrlNetWarn.Clear(this);// 网络警告条的存在时机为网络访问成功并返回正确结果时被关闭
            InitPage();             // 初始化页码信息

            ctrlBidWinningNotice1.Visible = false;//隐藏详情界面

            // Clearing the list here means an empty or failed fetch leaves no rows from the
            // previous load on screen.
            currentGetStage = "";
            tlvBidNoticeList.ClearObjects();
        }

        /// <summary>
        /// 初始化界面列表的方法
        /// </summary>
        private void Init()
        {
            // If any step throws, the warning bar is shown with Refresh as its retry action, and
            // Refresh reloads through this method again.
            try
            {
                ResetForm();
                SetupColumn();
                RefreshBidWinNoticeListData();
            }
            catch (Exception err)
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    messageInfo.MessageDesc = $"初始化平台交易服务费发生错误";
                    CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                }));
                LogHelper.WriteLog("初始化平台交易服务费发生错误", err);
            }
        }

        /// <summary>
        /// 初始化分页信息
        /// </summary>
        private void InitPage()
        {
            // Replaces pageInfo entirely. GetBidNoticeInfoList receives it by ref and may fill in
            // Total, which SetCtrlPaging reads.
            this.pageInfo = new PageInfo();
            this.pageInfo.PageSize = "10";
            this.pageInfo.CurrentPage = "1";

            ctrlPaging.Visible = false;
            ctrlPaging.hasInit = false;

            // Uses the designer's treeRendererEx1 for the tree column; it is configured with
            // glyphs, lines and triangles turned off.
            this.tlvBidNoticeList.TreeColumnRenderer = this.treeRendererEx1;
        }

        /// <summary>
        /// 初始化界面多语言
        /// </summary>
        private void InitControlLanguage()
        {
            try
            {
                string baseKey = "FrmMain";
                // Each key is "FrmMain" joined to the control name with no separator, for example
                // "FrmMainlblLoading". The Chinese text is the fallback.
                lblLoading.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(baseKey + "lblLoading", "文件下载中，请稍后...");
                this.lblRefresh.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(baseKey + "lblRefresh", "刷新");
                this.lblTipMessage.Text = WELRITEC.PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(baseKey + "lblTipMessage", "缴纳平台交易服务费后才能查看中标通知书！");
            }
            catch (Exception err)
            {
                // A failed lookup is only logged, so the designer texts stay in place.
                LogHelper.WriteLog("初始化多语言发生错误", err);
            }

        }

        /// <summary>
        /// 显示！标志上的提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picHelp_Click(object sender, EventArgs e)
        {
            // Toggles the tip, so the help icon both opens and closes it.
            pnlTip.Visible = !pnlTip.Visible;
        }
        /// <summary>
        /// 隐藏提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picCloseTip_Click_1(object sender, EventArgs e)
        {
            pnlTip.Visible = false;
        }
        public ProjectDetailInfoNavi NaviInfo { get; set; }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // NaviInfo must be set before the form loads; its name becomes the title and is also
            // used in the loading and "none found" messages.
            lblTitle.Text = this.NaviInfo.ProjectDetailInfoNaviName;

            // The title's width depends on the navigation name, so the refresh label and help icon
            // are placed after it with a 12-pixel gap each.
            lblRefresh.Left = lblTitle.Right + 12;
            picHelp.Left = lblRefresh.Right + 12;
        }

        /// <summary>
        /// 翻页控件事件
        /// </summary>
        private void TurnPagesEvent()
        {
            // Removing the handlers before adding them keeps each one subscribed once, even if
            // this method runs again.
            this.ctrlPaging.Prev -= ShowPrevList;
            this.ctrlPaging.Prev += ShowPrevList;
            this.ctrlPaging.Next -= ShowNextList;
            this.ctrlPaging.Next += ShowNextList;
        }

        /// <summary>
        /// 下一页操作
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowNextList(int pageIndex)
        {
            // The paging control supplies the target page. Only the data is refetched here;
            // ResetForm is not called.
            this.pageInfo.CurrentPage = pageIndex.ToString();
            RefreshBidWinNoticeListData();
        }

        /// <summary>
        ///上一页操作
        /// </summary>
        /// <param name="pageIndex"></param>
        private void ShowPrevList(int pageIndex)
        {
            this.pageInfo.CurrentPage = pageIndex.ToString();
            RefreshBidWinNoticeListData();
        }

        /// <summary>
        /// 刷新中标通知书
        /// </summary>
        private void RefreshBidWinNoticeListData()
        {
            // Clears any leftover signal, so the waiter queued by GetBidNoticeDataReady cannot run
            // before this fetch has finished.
            AutoResetEventGetData.Reset();
            // CtrlLoading shows the loading message and runs GettingBidNoticeData. The list is
            // filled later by the worker that GetBidNoticeDataReady queues.
            CtrlLoading.NewInstance(this).ShowMsssage(GettingBidNoticeData, $"加载{lblTitle.Text}中...");
            GetBidNoticeDataReady();
        }

        private void GettingBidNoticeData()
        {
            try
            {
                CtrlNetWarn.Clear(this);// 网络警告条的存在时机为网络访问成功并返回正确结果时被关闭
                string strResult = "";
                // A new MessageInfo is created before the call, so the worker's warning always has
                // an object to write MessageDesc into, even when the request fails.
                messageInfo = new MessageInfo();

                //获取中标通知书列表
                bidNoticeInfos = WELRITEC.PlatformTransactionServiceFee.Controller.BidNoticeInfoAndFeeController.Instance
                    .GetBidNoticeInfoList(Consts.Instance._tenderProjectPacks.TenderNoNumber, "01", pageCount.ToString(), pageInfo.CurrentPage, ref pageInfo, ref strResult, ref messageInfo);//获取数据
            }
            catch (Exception err)
            {
                // After an exception, null tells the waiting worker to show the "none found"
                // warning.
                bidNoticeInfos = null;
                LogHelper.WriteLog("获取中标通知书列表发生错误", err);
            }
            finally
            {
                // Signals in finally so the waiting worker is released on success and on failure
                // alike.
                AutoResetEventGetData.Set();
            }
        }

        /// <summary>
        /// 线程等待数据返回，添加数据到控件上
        /// </summary>
        private void GetBidNoticeDataReady()
        {
            //当解析出的对象数量大于零时,才进行分页工程处理
            ThreadPool.QueueUserWorkItem(x =>
            {
                // Blocks this pool thread, not the UI thread, until GettingBidNoticeData has set
                // the event.
                AutoResetEventGetData.WaitOne();
                // A null result (failed fetch) and an empty list are handled the same way: a
                // warning naming the navigation item, with Refresh as its retry action.
                if (bidNoticeInfos == null || !(bidNoticeInfos.Count > 0))
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        messageInfo.MessageDesc = $"没有{this.NaviInfo.ProjectDetailInfoNaviName}";
                        CtrlNetWarn.NewInstance(this, messageInfo, Refresh);
                    }));
                }
                else
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        // Paging must be set up before the rows are bound, because it may fill
                        // pageInfo.Total from the row count.
                        SetCtrlPaging();

                        tlvBidNoticeList.RebuildColumns();
                        tlvBidNoticeList.SetObjects(bidNoticeInfos);
                        tlvBidNoticeList.Refresh();
                    }));

                    // Called from the pool thread; the method marshals its own work onto the UI
                    // thread.
                    SetupHideByBidNoticeInfo(bidNoticeInfos);                    

                    hasInit = true;
                }
            });
        }


        /// <summary>
        /// 设置分页控件属性
        /// </summary>
        private void SetCtrlPaging()
        {
            // Falls back to the number of rows returned when the server gave no total.
            if (string.IsNullOrEmpty(pageInfo.Total)) pageInfo.Total = bidNoticeInfos.Count.ToString();
            // Rounds the page count up. A total of 23 with a page size of 10 gives 23 % 10 = 3, so
            // 23 / 10 + 1 = 3 pages; a total of 20 gives exactly 2.
            pageInfo.Pages = (Convert.ToInt32(pageInfo.Total) % this.pageCount) > 0 ? (Convert.ToInt32(pageInfo.Total) / this.pageCount + 1).ToString() : (Convert.ToInt32(pageInfo.Total) / this.pageCount).ToString();
            pageInfo.CurrentPage = "1";

            // The paging control appears only when the total exceeds one page. A total of exactly
            // 10 keeps it hidden.
            if (Convert.ToInt32(pageInfo.Total) > pageCount)
            {
                ctrlPaging.Visible = true;
                ctrlPaging.Init(pageInfo);
            }
            else
            {
                currentPage = 1;
                ctrlPaging.Visible = false;
            }
        }

        /// <summary>
        /// 列格式设置
        /// </summary>
        private void SetupColumn()
        {
            #region 准备OLVColumn格式

            FlagRendererEx rdPayStatus = new FlagRendererEx();
            rdPayStatus.Add(Consts.PayStatus.UnPaid, Properties.Resources.UnPaid, "");
            rdPayStatus.Add(Consts.PayStatus.Paid, Properties.Resources.Paid, "");
            rdPayStatus.Add(Consts.PayStatus.Free, Properties.Resources.free, "");

            FlagRendererEx rdPayType = new FlagRendererEx();
            rdPayType.Add(Consts.BidWinServicePayType.GHOnline, (System.Drawing.Image)null, "工行在线");

            FlagRendererEx rdOperationMethod = new FlagRendererEx();
            rdOperationMethod.Add(Consts.OperationMethod.Pay, Properties.Resources.pay, "支付");
            rdOperationMethod.Add(Consts.OperationMethod.Watch, Properties.Resources.look, "查看");

            FlagRendererEx rd = new FlagRendererEx();
            rd.Add(Consts.OperationInvoice.DownLoad, Properties.Resources.yiJianDownload, "下载发票");

            #endregion

            // Only notices of type "01" show a paid or unpaid icon. Any other type, or an unknown
            // status, returns null and gets no icon.
            this.ocnPayStatus.ImageGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    if (bidNoticeInfo.NoticeType == "01")
                    {
                        switch (bidNoticeInfo.PayStatus)
                        {
                            case "00"://未支付
                                return Properties.Resources.UnPaid;
                            case "01"://已支付
                                return Properties.Resources.Paid;
                            default:
                                break;
                        }
                    }
                }
                return null;
            });

            this.ocnBidWinNoticeName.AspectGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    return bidNoticeInfo.NoticeTitle;
                }
                return null;
            });

            // Example: a WinServiceAmount of "150.00" shows as "150.00 元". Rows of any other
            // notice type stay blank.
            this.ocnPrice.AspectGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    if (bidNoticeInfo.NoticeType == "01")
                    {
                        return bidNoticeInfo.WinServiceAmount + " 元";
                    }
                }
                return null;
            });

            // Only pay type "00" gets a label. Other codes show blank.
            this.ocnBidWinServicePayType.AspectGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    switch (bidNoticeInfo.PayType)
                    {
                        case "00"://工行在线。
                            return "工行在线";
                        default:
                            break;
                    }

                }
                return null;
            });

            //支付
            this.ocnPay.AspectGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    if (bidNoticeInfo.NoticeType != "01")
                    {
                        return "查看";
                    }

                    if (bidNoticeInfo.PayStatus == "00")
                    {
                        return "支付";
                    }

                    if (bidNoticeInfo.PayStatus == "01")
                    {
                        return "查看";
                    }

                    var winServiceAmount = bidNoticeInfo.WinServiceAmount;
                    double amount = 0.0;
                    if (double.TryParse(winServiceAmount, out amount))
                    {
                        if (amount > 0.0)
                        {
                            return "支付";
                        }
                        else
                        {
                            return "查看";
                        }
                    }
                }
                return null;
            });
            this.ocnPay.ImageGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    if(bidNoticeInfo.NoticeType == "01")
                    {
                        if ( bidNoticeInfo.PayStatus == "00")
                        {
                            return Properties.Resources.pay;
                        }
                        else if (bidNoticeInfo.PayStatus == "01")
                        {
                            return Properties.Resources.look;
                        }
                        else
                        {
                            // For an unknown status, an amount above 0, or text that cannot be
                            // parsed, shows the pay icon.
                            if (!double.TryParse(bidNoticeInfo.WinServiceAmount, out double payAmount) || payAmount > 0.0)
                            {
                                return Properties.Resources.pay;
                            }
                            else
                            {
                                return Properties.Resources.look;
                            }
                        }
                    }
                    else
                    {
                        return Properties.Resources.look;
                    }
                }
                return null;
            });
            // rd registers the download image and text under Consts.OperationInvoice.DownLoad, so
            // the getter below returns that key to draw the button, or null for no button.
            this.ocnDownloadInvoice.Renderer = rd;
            this.ocnDownloadInvoice.AspectGetter = (x =>
            {
                if (x is WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
                {
                    if (!string.IsNullOrEmpty(bidNoticeInfo.WinPriceInvoiceDownloadUrl))
                    {
                        return Consts.OperationInvoice.DownLoad;

                    }
                }
                return null;
            });
        }

        /// <summary>
        /// 判断是否显示和隐藏提示信息以及预留区
        /// </summary>
        /// <param name="bidNoticeInfosList"></param>
        private void SetupHideByBidNoticeInfo(List<WELRITEC.BidWinNoticeService.Model.BidNoticeInfo> bidNoticeInfosList)
        {
            // Runs on the UI thread because it is called from the pool worker.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                if (bidNoticeInfosList != null && bidNoticeInfosList.Count > 0)
                {
                    // With no fee-bearing ("01") notices, the status column shrinks to 16 pixels
                    // and the fee tip and help icon are hidden. Otherwise the column widens to 80
                    // pixels and both are shown.
                    if(bidNoticeInfosList.FindAll(item => item.NoticeType == "01").Count == 0)
                    {
                        ocnPayStatus.Width = 16;

                        picHelp.Visible = false;

                        pnlTip.Visible = false;
                    }
                    else
                    {
                        ocnPayStatus.Width = 80;

                        picHelp.Visible = true;

                        pnlTip.Visible = true;
                    }
                }
            }));
        }

        /// <summary>
        /// 跳转到支付
        /// </summary>
        private void GoToPay(WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
        {
            // A new payment form is created for each click and shown modally.
            this.frmPlatformTransactionServiceFee = new FrmPlatformTransactionServiceFee();
            this.frmPlatformTransactionServiceFee.InitializeInvoiceInfo(bidNoticeInfo.InvoiceInfo);
            this.frmPlatformTransactionServiceFee.InitializePrice(bidNoticeInfo.WinServiceAmount);
            this.frmPlatformTransactionServiceFee._bidNoticeInfo = bidNoticeInfo;
            // The handler is removed before it is added, so PayFrmBack is subscribed once.
            // PayFrmBack then reloads the list.
            this.frmPlatformTransactionServiceFee.refreshFrmMain -= PayFrmBack;
            this.frmPlatformTransactionServiceFee.refreshFrmMain += PayFrmBack;
            this.frmPlatformTransactionServiceFee.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after the dialog returns.
            this.frmPlatformTransactionServiceFee.Dispose();
        }

        /// <summary>
        /// 跳转到查看
        /// </summary>
        /// <param name="bidNoticeInfo"></param>
        private void GoToWatch(WELRITEC.BidWinNoticeService.Model.BidNoticeInfo bidNoticeInfo)
        {
            // Removing the handler first keeps one subscription, even though the same detail
            // control is reused for every notice.
            this.ctrlBidWinningNotice1.DetailBack -= WatchCtrlBack;
            this.ctrlBidWinningNotice1.DetailBack += WatchCtrlBack;
            ctrlBidWinningNotice1.Init(bidNoticeInfo);
            // The detail control fills the form. BringToFront puts it over pnlMain until
            // DetailBack reloads, and ResetForm hides it again.
            ctrlBidWinningNotice1.Parent = this;
            ctrlBidWinningNotice1.BringToFront();//位于容器最上行
            ctrlBidWinningNotice1.Visible = true;
            
        }

        /// <summary>
        /// 查询返回
        /// </summary>
        private void WatchCtrlBack()
        {
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        /// <summary>
        /// 发票下载按钮
        /// </summary>
        /// <param name="DownLoadInvoiceUrl"></param>
        private void DownLoadInvoice(string DownLoadInvoiceUrl)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "保存发票";
            saveFileDialog.Filter = "pdf文件|*.pdf";
            saveFileDialog.DefaultExt = "pdf";
            // No overwrite prompt is shown, so choosing an existing file proceeds without asking.
            saveFileDialog.OverwritePrompt = false;

            // Offers a random 32-character hex name (GUID, "N" format) as the default file name.
            invoiceName = Guid.NewGuid().ToString("N");
            saveFileDialog.FileName = $"{invoiceName}.pdf";

            try
            {
                // Cancelling the dialog returns without starting any download.
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(DownLoadInvoiceUrl))
                    {
                        pnlLoading.Visible = true;
                        IDownloadFile downloadFileInf = Consts.Instance.GetDownloadFileInf(DownLoadInvoiceUrl
                            , saveFileDialog.FileName, Consts.MeberShip.LoginAccount.AccessToken);
                        // Unsubscribing first keeps one handler per event if the same download
                        // object is returned again.
                        downloadFileInf.FileTranOver -= InvoiceFileTranOver;
                        downloadFileInf.FileTransferException -= InvoiceFileTransferException;
                        downloadFileInf.FileTranOver += InvoiceFileTranOver;
                        downloadFileInf.FileTransferException += InvoiceFileTransferException;

                        LogHelper.WriteLog("下载地址：" + DownLoadInvoiceUrl);
                        LogHelper.WriteLog("开始下载...");
                        downloadFileInf.DownFile();
                    }
                    else
                    {
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal($"下载地址不存在,请重试!");
                        LogHelper.WriteLog(DownLoadInvoiceUrl);
                    }
                }
                else
                {
                    return;
                }
            }
            catch (Exception err)
            {
                LogHelper.WriteLog($"开始下载发票失败", err);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal($"下载发票失败{err.Message}");
                return;
            }
        }

        /// <summary>
        /// 发票下载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="saveInvoicePath"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void InvoiceFileTranOver(object sender,string saveInvoicePath, string url, ref object responseData)
        {
            try
            {
                pnlLoading.Visible = false;
                LogHelper.WriteLog("下载结束...");
                // Opens the folder that contains the saved invoice rather than the file itself.
                System.Diagnostics.Process.Start(System.IO.Directory.GetParent(saveInvoicePath).FullName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog($"打开文件失败", ex);
                // Failures while opening the folder hide the loading panel and show the error on
                // the UI thread.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlLoading.Visible = false;
                    WELRITEC.FrmMessageBox.FrmMessage.ShowModal($"打开文件失败{ex.Message}");
                }));
                return;
            }
        }
        /// <summary>
        /// 发票下载异常处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void InvoiceFileTransferException(object sender, System.Exception exception, ref bool abort)
        {
            try
            {
                if (sender as DownloadTask is DownloadTask task)
                {
                    string path = task.SaveFileName;
                    if (task.SaveFileName.EndsWith(".temp"))
                    {
                        path = task.SaveFileName.Substring(0, task.SaveFileName.Length - 5);
                    }
                }
                pnlLoading.Visible = false;
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal($"发票下载失败");
                LogHelper.WriteLog($"发票下载失败");
            }
            catch (Exception er)
            {
                LogHelper.WriteLog($"下载发票失败", er);
            }
            // Set after the try block, so the transfer is told to abort even if showing the
            // message fails.
            abort = true;
        }


        /// <summary>
        /// 主事件有关点击事件的触发都发生在此事件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidNoticeList_CellClick(object sender, CellClickEventArgs e)
        {
            try {
                //如果没有点击有效行，不触发任何操作
                if(e.Item == null)
                {
                    return;
                }
                // Rows that are not a BidNoticeInfo are ignored.
                var queryInfoModel = e.Item.RowObject as WELRITEC.BidWinNoticeService.Model.BidNoticeInfo;
                if (queryInfoModel == null)
                {
                    return;
                }
                else
                {
                    //操作
                    if (e.Column == ocnPay)
                    {
                        // Mirrors the ocnPay getters, so the action always matches the label and
                        // icon shown. For an unknown status, an amount above 0, or text that
                        // cannot be parsed, opens payment.
                        if(queryInfoModel.NoticeType == "01")
                        {
                            if (queryInfoModel.PayStatus == "00")
                            {
                                GoToPay(queryInfoModel);
                            }
                            else if (queryInfoModel.PayStatus == "01")
                            {
                                GoToWatch(queryInfoModel);
                            }
                            else
                            {
                                if (!double.TryParse(queryInfoModel.WinServiceAmount, out double payAmount) || payAmount > 0.0)
                                {
                                    GoToPay(queryInfoModel);
                                }
                                else
                                {
                                    GoToWatch(queryInfoModel);
                                }
                            }
                        }
                        else if( queryInfoModel.NoticeType == "00")
                        {
                            GoToWatch(queryInfoModel);
                        }
                        else
                        {
                            GoToWatch(queryInfoModel);
                        }
                    }
                    //操作发票下载
                    else if (e.Column == this.ocnDownloadInvoice)
                    {
                        // Rows without an invoice URL show no button, so clicks there do nothing.
                        if (string.IsNullOrEmpty(queryInfoModel.WinPriceInvoiceDownloadUrl))
                        {
                            return;
                        }

                        DownLoadInvoice(queryInfoModel.WinPriceInvoiceDownloadUrl);
                    }
                    //操作查看
                    else if (e.Column == ocnBidWinNoticeName)
                    {

                        
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                // Any exception from paying, viewing or downloading is shown to the user and
                // logged rather than left to escape the event.
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("操作平台交易服务费列表发生错误：" + ex.Message);
                LogHelper.WriteLog("操作平台交易服务费列表发生错误", ex);
            }
        }

        /// <summary>
        /// 鼠标悬停的时候显示手型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlvBidNoticeList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.Item == null)
                return;

            //中标通知书信息
            var bidNoticeInfo = e.Model as WELRITEC.BidWinNoticeService.Model.BidNoticeInfo;
            if (bidNoticeInfo != null)
            {
                // Sets the hand cursor only when it is not already set, which avoids assigning it
                // again on every cell the mouse passes.
                if (tlvBidNoticeList.Cursor != Cursors.Hand)
                {
                    tlvBidNoticeList.Cursor = Cursors.Hand;
                }
                else
                {

                }
            }
        } 

        /// <summary>
        /// 父容器大小改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlMain_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the loading panel centred. With pnlMain at 906×717 and the panel at 200×100,
            // it moves to (353, 308).
            pnlLoading.Location = new Point((this.pnlMain.Width - pnlLoading.Width) / 2, (this.pnlMain.Height - pnlLoading.Height) / 2);
        }

        /// <summary>
        /// Mono's Control.OnEnabledChanged repaints through Refresh(), which this form overrides to reload:
        /// while the enabled state changes (a modal box opens or closes anywhere) Refresh only repaints, as
        /// .NET does there.
        /// </summary>
        private bool enabledChanging = false;
        /// <summary>
        /// The flag is cleared in finally, so a throw from the base handler cannot leave Refresh
        /// stuck in repaint-only mode.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try
            {
                base.OnEnabledChanged(e);
            }
            finally
            {
                enabledChanging = false;
            }
        }

        /// <summary>
        /// Outside an enabled-state change, any call to Refresh, including the warning bar's retry
        /// action, reloads the whole list through lblRefresh_Click.
        /// </summary>
        public override void Refresh()
        {
            if (enabledChanging)
            {
                base.Refresh();
                return;
            }
            lblRefresh_Click(lblRefresh, new EventArgs());
        }

        /// <summary>
        /// One font instance is reused for every title cell, instead of a new Font being created on
        /// each FormatCell.
        /// </summary>
        private readonly Font titleFont = new Font("微软雅黑", 14, FontStyle.Regular, GraphicsUnit.Pixel);

        private void tlvBidNoticeList_FormatCell(object sender, FormatCellEventArgs e)
        {
            // Only the notice-title column gets the 14-pixel title font; the other cells keep the
            // list's font.
            if(e.Column == this.ocnBidWinNoticeName)
            {
                e.SubItem.Font = titleFont;
            }
        }
    }
}
