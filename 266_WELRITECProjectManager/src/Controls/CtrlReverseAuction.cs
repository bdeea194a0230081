/*
 * Shows one tender's auction bidding page: the latest bid state, the user's bid history and the
 * subject list, plus an entry area for a new total price with optional attachments. Server calls
 * run on worker threads, and the results are copied onto the UI thread with Invoke.
 * GetBidPriceInfo runs at construction, again when the handle is created, and every five minutes
 * from the timer. It fills the fields _CurrentNewPrice, _AuctionBase, _AuctionBasePrice and
 * _auctionPriceType, which btnSubmitPrice_Click reads to validate a price. After validation the
 * price is either submitted directly, or the attachments are zipped, uploaded and then submitted
 * once the upload finishes.
 */
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.BaseService;
using WELRITEC.InquireComparePriceService.Model;
using WELRITEC.ProjectManager.Model;
using WELRITEC.ProjectService;
using WELRITEC.ProjectService.Model;
using WELRITEC.Res;
using WELRITEC.UserService;
using ObjectListViewEx;
using Comm.Controls.VCL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;
using Comm.Library;
using Comm.Library.FileTransfer;
using Comm.Library.SystemUtils;
using Comm.Library.Zip;
using WELRITEC.ProjectManager.Properties;
using WELRITEC.FrmMessageBox;
using FileUtil = Comm.Library.SystemUtils.FileUtil;
namespace WELRITEC.ProjectManager.Controls
{
    public partial class CtrlReverseAuction : UserControl
    {
        //标的物信息
        private List<SubjectInfo> _SubjectInfoList;
        /// <summary>
        /// 报价信息历史列表
        /// </summary>
        private List<InquireCompareBidPriceInfo> _InquireCompareBidPriceInfoList;
        /// <summary>
        /// 逆向竞拍初始化信息
        /// </summary>
        private ReverseAuctionBidPriceinfo _ReverseAuctionBidPriceinfo;
        /// <summary>
        /// Raised on the UI thread after a price submission succeeds, on both the direct path and
        /// the attachment path.
        /// </summary>
        public delegate void DelrefProjectData();
        public event DelrefProjectData DelrefProjectDataEvent;
        /// <summary>
        /// Passed to LoadOlvData as the list shown when _bidPriceType is "02".
        /// </summary>
        private List<TotalPriceSubjectInfo> _TotalPriceSubjectInfo;
        private string _bidPriceType;
        /// <summary>
        /// Set to null for a submission without attachments. Set to a fresh GUID before an upload;
        /// SubmitBidPriceInfo then receives the same value, which ties the uploaded zip to the
        /// price.
        /// </summary>
        private string _fileRelationId;
        /// <summary>
        /// The constructor builds these folder paths by plain string concatenation of workPath and
        /// a subfolder name. A caller's workPath must therefore end with a separator, as the result
        /// of Path.GetTempPath does.
        /// </summary>
        private string _workPath;
        private string _SubjectBidPricePath;
        private string _hisworkPath;
        private UserInfo _userInfo;
        private string _tenderNo;
        private string _tenderNumber;
        /// <summary>
        /// Turns the typed amount into the text shown in labMoney whenever txtTolprice changes.
        /// </summary>
        private RMBConvert _rmbConvert = new RMBConvert();
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the refresh runs off the
        /// UI thread and reaches the controls only through Invoke inside GetBidPriceInfo.
        /// </summary>
        private Timer _IntervalTimer;
        /// <summary>
        /// Milliseconds: 300000 / 1000 / 60 = 5 minutes between refreshes.
        /// </summary>
        private int _interval = 300000;
        private string _inquireCompareType;
        private string _bidPriceStatus;//报价状态
        private string _biddingBudget;
        private string _auctionPriceType;
        /// <summary>
        /// The following strings are copied from the server reply by GetBidPriceInfo. Prices are
        /// kept as text and parsed with decimal.TryParse at submit time, so an empty string counts
        /// as 0.
        /// </summary>
        private string _AuctionBase;//偏离基准数
        private string _CurrentNewPrice; //当前最新报价
        private string _isAuctionBase; //是否基准数
        private string _isAuctionBasePrice; //是否起拍价
        private string _AuctionBasePrice; //起拍价
        private string _subjectType;
        /// <summary>
        /// InitializeComponent must run first, because every later step touches designer-created
        /// controls. The currency binding in InitializecbBox can fire
        /// comBoxCurrency_SelectedIndexChanged, which reads label8, labMoney and label2.
        /// </summary>
        public CtrlReverseAuction(UserInfo UserInfo, string tenderNo,string tenderNumber, List<SubjectInfo> SubjectInfoList,string inquireCompareType,string biddingBudget,string workPath)
        {
            InitializeComponent();
            InitializecbBox();            
            // Every column of both lists gets the shared header style and centred header text,
            // overriding any per-column settings from the designer.
            foreach (var col in olvBidHistory.Columns)
            {
                ((OLVColumn)col).HeaderFormatStyle = headerFormatStyle2;
                ((OLVColumn)col).HeaderTextAlign = HorizontalAlignment.Center;
            }
            foreach (var col in olvPrjList.Columns)
            {
                ((OLVColumn)col).HeaderFormatStyle = headerFormatStyle2;
                ((OLVColumn)col).HeaderTextAlign = HorizontalAlignment.Center;
            }
            // The timer is created before the try block. That way _IntervalTimer is set even if
            // the setup below throws, and the Dispose override can dispose it.
            _IntervalTimer = new Timer();
            _IntervalTimer.Interval = _interval;
            try
            {                
                if (string.IsNullOrEmpty(workPath))
                {
                  // An empty or null workPath falls back to the user's temp folder, which already
                  // ends with a separator.
                  workPath=Path.GetTempPath();
                }
                _hisworkPath = workPath + "historyPriceFiles\\";
                _workPath = workPath + "ReverseAuctionFile\\";
                _SubjectBidPricePath = workPath + "SubjectbidPriceFile\\";
                if (!Directory.Exists(_hisworkPath))
                {
                    Directory.CreateDirectory(_hisworkPath);
                }
                if (!Directory.Exists(_SubjectBidPricePath))
                {
                    Directory.CreateDirectory(_SubjectBidPricePath);
                }
                if (!Directory.Exists(_workPath))
                {
                    Directory.CreateDirectory(_workPath);
                }
                _userInfo = UserInfo;
                _tenderNo = tenderNo;
                _tenderNumber = tenderNumber;
                _inquireCompareType = inquireCompareType;
                _biddingBudget = biddingBudget;
                // Every history row draws the same "look" icon in colBidFiles. The AspectGetter
                // returns the constant ecoLook whatever the row object holds.
                FlagRendererEx flagRenderer = new FlagRendererEx();
                flagRenderer.Add(ReverseAuctionOper.ecoLook, new Bitmap(Properties.Resources.look), "");
                colBidFiles.Renderer = flagRenderer;
                colBidFiles.AspectGetter = delegate(object obj)
                {
                    return ReverseAuctionOper.ecoLook;
                };
                // Starts the history fetch on its own thread. OnHandleCreated starts it again,
                // because a result that arrives before the handle exists is dropped.
                InitializeBidHistoryData();
                _IntervalTimer.Elapsed += new ElapsedEventHandler(IntervalTimer_Elapsed);
                // AutoReset keeps the timer firing every period. IntervalTimer_Elapsed switches
                // Enabled off while each fetch runs.
                _IntervalTimer.AutoReset = true;
                _IntervalTimer.Enabled = true;
                // Price entry stays locked until BidStatus sees status "01".
                SetUIEnable(false);
                // This first fetch usually finishes or fails before the control has a handle. Its
                // data then stays in _ReverseAuctionBidPriceinfo, but nothing is shown until
                // OnHandleCreated or the timer runs the fetch again.
                Thread ts = new Thread(GetBidPriceInfo);
                ts.Start();
            }
            catch (Exception ex)
            {
                // Setup failures are only logged, so the control is still created, possibly
                // without folders, history or a running timer.
                LogHelper.WriteLog(ex.Message, ex);
            }            
        }

        /// <summary>
        /// The fetches the constructor starts show their results only through this control's
        /// handle; one that ends before the page is shown (a quick platform) shows nothing until
        /// the 5-minute refresh. So both run again once the handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            new Thread(GetBidPriceInfo) { IsBackground = true }.Start();
            new Thread(StartNewThreadGetBidHistoryDate) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Called from worker threads only. The reply is stored in a field, and the UI work is done
        /// in one synchronous Invoke, so the calling thread waits until the UI update, including
        /// any modal message, has finished.
        /// </summary>
        private void GetBidPriceInfo()
        {
            string lInfo = "";
            try
            {
                _ReverseAuctionBidPriceinfo = FrmMainControl.FrmMainControlManager()
                            .GetReverseAuctionBidPriceInfoByTenderNo(_userInfo.LoginAccount, _userInfo.LoginAccountPassword,
                           _userInfo.AccessToken, _tenderNo, _tenderNumber, ref lInfo);
                if (_ReverseAuctionBidPriceinfo!=null)
                {
                    if (IsHandleCreated)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // A non-empty subject type removes the columns that do not apply to
                            // that type; see SetolvPrjListItemVisible.
                            if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.SubjectType))
                            {
                                _subjectType = _ReverseAuctionBidPriceinfo.SubjectType;
                                SetolvPrjListItemVisible(_subjectType, "");
                            }
                            else
                            {
                                _auctionPriceType = "";
                            }

                            if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.CurrentRanking))
                            {
                                lblCurrentRanking.Text = _ReverseAuctionBidPriceinfo.CurrentRanking;
                            }
                            else
                            {
                                // An empty ranking from the server is shown as "无排名" rather than a
                                // blank box.
                                lblCurrentRanking.Text = "无排名";
                            }
                            if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.IsAuctionBase))
                            {
                                _isAuctionBase = _ReverseAuctionBidPriceinfo.IsAuctionBase;
                                // Only the flag value "1" keeps the base-number panel in use. Any
                                // other value, or an empty flag, hides the panel and clears
                                // _AuctionBase, so validation then treats the base as 0.
                                if (_isAuctionBase=="1")
                                {
                                    if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.AuctionBase))
                                    {
                                        labminDeratingRange.Text = _ReverseAuctionBidPriceinfo.AuctionBase;
                                        _AuctionBase = _ReverseAuctionBidPriceinfo.AuctionBase;
                                    }
                                    else
                                    {
                                        // With the flag "1" but no value, the label shows "无" and
                                        // _AuctionBase becomes empty, which parses to 0 at submit
                                        // time.
                                        labminDeratingRange.Text = "无";
                                        _AuctionBase = "";
                                    }
                                }
                                else
                                {
                                    _AuctionBase = "";
                                    _isAuctionBase = "";
                                    panelAuctionBase.Visible = false;
                                }

                            }
                            else
                            {
                                _AuctionBase = "";
                                _isAuctionBase = "";
                                panelAuctionBase.Visible = false;
                            }
                            // _auctionPriceType must be set before the starting-price block below
                            // and before BidStatus, because both branch on the value "04".
                            if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.AuctionPriceType))
                            {
                                _auctionPriceType = _ReverseAuctionBidPriceinfo.AuctionPriceType;
                            }
                            else
                            {
                                _auctionPriceType = "";
                            }
                            if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.IsAuctionBasePrice))
                            {
                                _isAuctionBasePrice = _ReverseAuctionBidPriceinfo.IsAuctionBasePrice;
                                if (_isAuctionBasePrice == "1")
                                {
                                  // The starting price is copied only when the price type is "04".
                                  // For other types with the flag "1", _AuctionBasePrice and
                                  // txtBoxBasePrice keep whatever they held before.
                                  if(_auctionPriceType=="04")
                                    {
                                        if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.AuctionBasePrice))
                                        {
                                            _AuctionBasePrice = _ReverseAuctionBidPriceinfo.AuctionBasePrice;
                                            txtBoxBasePrice.Text = _ReverseAuctionBidPriceinfo.AuctionBasePrice;
                                        }
                                        else
                                        {
                                            _AuctionBasePrice = "";
                                            txtBoxBasePrice.Text ="";
                                        }
                                    }                               
                                }
                                else
                                {
                                    _AuctionBasePrice = "";
                                    panelAuctionBasePrice.Visible = false;
                                }
                            }
                            else
                            {
                                _isAuctionBasePrice = "";
                                panelAuctionBasePrice.Visible = false;
                            }
                            // The user's own latest bid becomes the reference for the next bid in
                            // btnSubmitPrice_Click. An empty value means there is no previous bid
                            // and parses to 0.
                            if (!string.IsNullOrEmpty(_ReverseAuctionBidPriceinfo.MyNewBidPrice))
                            {
                                _CurrentNewPrice = _ReverseAuctionBidPriceinfo.MyNewBidPrice;
                            }
                            else
                            {
                                _CurrentNewPrice = "";
                            }
                            _bidPriceStatus = _ReverseAuctionBidPriceinfo.BidPriceStatus;
                            // BidStatus also enables or disables the price entry as a side effect,
                            // so it has to run here on the UI thread.
                            labBidStatus.Text = BidStatus(_ReverseAuctionBidPriceinfo.BidPriceStatus);
                            // LoadOlvData receives the server's subject list and
                            // _TotalPriceSubjectInfo, and chooses between them by _bidPriceType.
                            if (_ReverseAuctionBidPriceinfo.SubjectInfoList!=null && _ReverseAuctionBidPriceinfo.SubjectInfoList.Count>0 )
                            {
                                LoadOlvData(_ReverseAuctionBidPriceinfo.SubjectInfoList, _TotalPriceSubjectInfo);
                            }
                            else
                            {
                                // This runs after BidStatus, so an empty subject list locks the
                                // entry even when the status is "01".
                                SetUIEnable(false);
                                FrmMessage.ShowModal( "逆向竞拍获取标的物信息或报价类型为空。");
                                LogHelper.WriteLog("逆向竞拍获取标的物信息或报价类型为空。");
                            }
                        }));
                    }
                }
                else
                {
                    // A null reply is logged and shown to the user with lInfo, the message the
                    // service filled in through the ref argument.
                    LogHelper.WriteLog("逆向竞拍获取最新报价信息空：" + lInfo);
                    if (IsHandleCreated)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("逆向竞拍获取最新报价信息空：" + lInfo);
                            SetUIEnable(false);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are swallowed here, including ones thrown inside the Invoke callback,
                // so callers such as the timer handler never see them.
                LogHelper.WriteLog("逆向竞拍获取最新报价信息：", ex);
            }
        }

        /// <summary>
        /// Removes the columns that a subject type does not use; any other code leaves all 22
        /// columns. For example, "02" keeps colEmpty, index, plan no, demand no, device name,
        /// specifications, model, purchase number, unit, tender area, purchase time, purchase area
        /// and demand organisation, 13 in all. The bidPriceType argument is not read.
        /// </summary>
        private void SetolvPrjListItemVisible(string subjectType, string bidPriceType)
        {
            switch (subjectType)
            {
                case "01":
                    olvPrjList.Columns.Remove(colDeviceName);
                    olvPrjList.Columns.Remove(colSpecifications);
                    olvPrjList.Columns.Remove(colModel);
                    olvPrjList.Columns.Remove(colPurchaseNum);
                    olvPrjList.Columns.Remove(colUnit);
                    olvPrjList.Columns.Remove(colTenderArea);
                    olvPrjList.Columns.Remove(colPurchaseTime);
                    olvPrjList.Columns.Remove(colForcePlace);
                    olvPrjList.Columns.Remove(colServerDate);
                    break;
                case "02":
                    olvPrjList.Columns.Remove(colPurchaseTarget);
                    olvPrjList.Columns.Remove(colTenderNames);
                    olvPrjList.Columns.Remove(colPlanExecuteDeptName);
                    olvPrjList.Columns.Remove(colItemApprove);
                    olvPrjList.Columns.Remove(colTenderNature);
                    olvPrjList.Columns.Remove(colBuildPlace);
                    olvPrjList.Columns.Remove(colWordDate);
                    olvPrjList.Columns.Remove(colForcePlace);
                    olvPrjList.Columns.Remove(colServerDate);
                    break;
                case "03":
                    olvPrjList.Columns.Remove(colDeviceName);
                    olvPrjList.Columns.Remove(colSpecifications);
                    olvPrjList.Columns.Remove(colModel);
                    olvPrjList.Columns.Remove(colUnit);
                    olvPrjList.Columns.Remove(colTenderArea);
                    olvPrjList.Columns.Remove(colPurchaseTime);
                    olvPrjList.Columns.Remove(colItemApprove);
                    olvPrjList.Columns.Remove(colTenderNature);
                    olvPrjList.Columns.Remove(colBuildPlace);
                    olvPrjList.Columns.Remove(colWordDate);
                    break;
            }
        }
      
        /// <summary>
        /// 报价信息定时刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IntervalTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer is switched off while the fetch runs, so the next five-minute period
                // starts only after this fetch has returned.
                _IntervalTimer.Enabled = false;
                GetBidPriceInfo();
                _IntervalTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // The timer is switched back on after a failure too, so one error does not stop
                // the periodic refresh.
                _IntervalTimer.Enabled = true;
            }
        }


        private void LoadOlvData(List<SubjectInfo> SIlist, List<TotalPriceSubjectInfo> TSIList)
        {
            try
            {
                // The list is sized to its host panel before the objects are set.
                olvPrjList.Size = new Size(panelEx2.Width, panelEx2.Height);
                // When _bidPriceType is "02" the list shows the totals list; for every other
                // value, including null, it shows the subject list.
                if (_bidPriceType == "02")
                {
                    olvPrjList.Objects = TSIList;
                }
                else
                {
                    olvPrjList.Objects = SIlist;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("逆向竞拍olv加载标的物数据", ex);
            }
        }

        private void InitializeBidHistoryData()
        {
            try
            {
                // This thread is a foreground thread, unlike the ones started in OnHandleCreated.
                Thread ts = new Thread(StartNewThreadGetBidHistoryDate);
                ts.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void StartNewThreadGetBidHistoryDate()
        {
            try
            {
                // The list is cleared first, so a failed call leaves it null rather than stale.
                // The null case only logs, and the list view keeps its previous rows.
                _InquireCompareBidPriceInfoList = null;
                string lInfo = "";
                 _InquireCompareBidPriceInfoList = FrmMainControl
                    .FrmMainControlManager()
                    .GetMyReverseAuctionBidPriceInfoList(_userInfo.LoginAccount, _userInfo.LoginAccountPassword,
                        _userInfo.AccessToken, _tenderNo,_tenderNumber, ref lInfo);
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (_InquireCompareBidPriceInfoList != null)
                        {
                            olvBidHistory.Objects = _InquireCompareBidPriceInfoList;
                        }
                        else
                        {
                            LogHelper.WriteLog("获取报价历史为空。");
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        //竞价状态
        private string BidStatus(string Status)
        {
            string Biderstatus = "";
            if (_auctionPriceType=="04")
            {
                Biderstatus = "正向竞拍";
            }
            else
            {
                Biderstatus = "逆向竞价";
            }
            if (Status == "00")
            {
                SetUIEnable(false);
                return Biderstatus+"未开始。";
            }
            else if (Status == "01")
            {
                SetUIEnable(true);
                return Biderstatus + "进行中...";
            }
            else
            {
                SetUIEnable(false);
                return Biderstatus + "已结束。";
            }
        }
        /// <summary>
        /// 设置是否可用
        /// </summary>
        /// <param name="isEnable"></param>
        private void SetUIEnable(bool isEnable)
        {
            btnSubmitPrice.Enabled = isEnable; 
            if (isEnable)
            {
                panelEx3.Enabled = isEnable;
                panelEx3.BackColor = Color.White;
            }
            else
            {
                panelEx3.Enabled = isEnable;
                panelEx3.BackColor = Color.FromArgb(240, 240, 240);
            }
        }

        /// <summary>
        /// Validates the price against the fields from GetBidPriceInfo. Reverse (not "04"): with a
        /// latest bid of 1000 and a base of 50, price + 50 must not exceed 1000, so 950 passes and
        /// 960 fails; with no previous bid any positive price passes. Forward ("04"): the price
        /// must be at least 1000 + 50 = 1050, or at least the starting price when there is no
        /// previous bid.
        /// </summary>
        private void btnSubmitPrice_Click(object sender, EventArgs e)
        {
            try
            {
                // "0" is what txtTolprice_Leave puts into an empty box. "0.0" gets past this check
                // but is caught by the check that the price is greater than 0 below.
                if (string.IsNullOrEmpty(txtTolprice.Text.Trim()) || txtTolprice.Text.Trim() == "0")
                {
                    FrmMessage.ShowModal("报价总金额不能为空！");
                    txtTolprice.Focus();
                    return;
                }
                decimal CurrentCurrentNewPrice = 0;
                decimal.TryParse(_CurrentNewPrice, out CurrentCurrentNewPrice);// 当前最新报价
                decimal upbidPrice = 0;
                // TryParse uses the current culture, and text it cannot parse, such as a lone "-",
                // leaves 0, which the next check rejects.
                decimal.TryParse(txtTolprice.Text.Trim(), out upbidPrice); //当前报价
                if (upbidPrice <= 0)
                {
                    FrmMessage.ShowModal("报价总金额必须大于0！");
                    txtTolprice.Focus();
                    return;
                }
                decimal AuctionBase = 0;
                decimal.TryParse(_AuctionBase, out AuctionBase);//偏离基准数
               
                if (_auctionPriceType=="04")//正向竞拍
                {
                    decimal AuctionBasePrice = 0;
                    decimal.TryParse(_AuctionBasePrice, out AuctionBasePrice);
                    if (CurrentCurrentNewPrice > 0)
                    {
                        if (upbidPrice < CurrentCurrentNewPrice + AuctionBase)
                        {
                            FrmMessage.ShowModal("当前报价不满足竞拍报价规则，请重新调整报价！");
                            return;
                        }
                    }
                    else
                    {
                        if (upbidPrice < AuctionBasePrice)
                        {
                            FrmMessage.ShowModal("当前报价不满足竞拍报价规则，请重新调整报价！");
                            return;
                        }
                    }
                   
                }
                else
                {
                    if (CurrentCurrentNewPrice > 0)
                    {
                        if (upbidPrice + AuctionBase > CurrentCurrentNewPrice)
                        {
                            FrmMessage.ShowModal("当前报价不满足竞价规则，请重新调整报价！");
                            return;
                        }
                    }
                }
                if (Consts.IsBudgetTips)
                {
                    decimal _budget = 0;
                    decimal.TryParse(_biddingBudget, out _budget);
                    decimal _price = 0;
                    decimal.TryParse(txtTolprice.Text.Trim(), out _price);              
                }               
           
                // Input is locked before the worker thread starts, so a second click cannot submit
                // twice. Each completion and failure path of the submission calls
                // SetUIEnable(true).
                SetUIEnable(false);           
                // With no attachments the price is submitted directly without a file relation
                // id. With attachments, submission happens in FileUpload_FileTranOver
                // once the upload finishes.
                if (flowLayoutPanAttachment.Controls.Count <1)
                {
                    _fileRelationId = null;
                    Thread thd1 = new Thread(SubmitPriceInfo);
                    thd1.Start();
                }
                else
                {
                    Thread thsUpload = new Thread(StartNewThreadUploadFileMethord);
                    thsUpload.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Runs on a worker thread. The price and currency are read from the controls inside
        /// Invoke, because those controls belong to the UI thread. The service is then called from
        /// this thread, and the result is shown through another Invoke.
        /// </summary>
        private void SubmitPriceInfo()
        {
            try
            {
                string lInfoSubmit = "";
                string bidPrice = "";
                // The default is used when the combo box has no selected value; SelectedValue
                // holds a CurrencyCode because of InitializecbBox.
                string currency = "CNY";
                this.Invoke(new MethodInvoker(() =>
                {
                    FrmMessage.Show("正在提交报价。");
                    // The text goes through decimal and back in the invariant culture. Example: "012.50" is sent as "12.5".
                    bidPrice = decimal.Parse(txtTolprice.Text.Trim(), CultureInfo.InvariantCulture).ToString("0.############################", CultureInfo.InvariantCulture);
                    if (comBoxCurrency.SelectedValue != null)
                    {
                        currency = comBoxCurrency.SelectedValue.ToString();
                    }
                }));
                
                // _fileRelationId is null on this path, so the price goes out without an
                // attachment link.
                if (FrmMainControl.FrmMainControlManager().SubmitBidPriceInfo(_userInfo.LoginAccount,
                           _userInfo.LoginAccountPassword, _userInfo.AccessToken, _tenderNo,_tenderNumber, bidPrice, currency, _fileRelationId, _inquireCompareType, ref lInfoSubmit))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetUIEnable(true);
                        btnSelectFile.Visible = true;
                        // Clearing the box raises TextChanged. With empty text labMoney keeps its
                        // last text.
                        txtTolprice.Text = "";
                        FrmMessage.ShowModal(lInfoSubmit);
                        if (DelrefProjectDataEvent != null)
                        {
                            DelrefProjectDataEvent();
                        }
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetUIEnable(true);
                        LogHelper.WriteLog(lInfoSubmit);
                        FrmMessage.ShowModal("提交报价失败：" + lInfoSubmit);
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                // The Invoke is skipped when the control has no handle. The failure is then only
                // logged and the input stays locked.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        SetUIEnable(true);
                        FrmMessage.ShowModal("提交报价失败：" + ex.Message);
                    }));
                }
            }
        }

     /// <summary>
     /// 上传附件开新线程
     /// </summary>
        private void StartNewThreadUploadFileMethord()
        {
            try
            {
                    string TempPath =Path.GetTempPath();
                    string strZipPath = Path.Combine(TempPath, "ReverseAuctionAttachmentFile.zip");
                if (Directory.Exists(TempPath))
                {
                    if (File.Exists(strZipPath))
                    {
                        File.Delete(strZipPath);
                    }
                    List<string> FilePaths = new List<string>();
                    // Each entry is one CtrlAttachmentDown added by btnSelectFile_Click, and its
                    // _path points to the copy in the temp folder.
                    foreach (CtrlAttachmentDown ctrl in flowLayoutPanAttachment.Controls)
                    {
                        FilePaths.Add(ctrl._path);
                    }
                    if (_bidPriceType == "01")
                    {
                        // For type "01" the first file in the subject price folder is also zipped.
                        // If that folder is empty, files[0] throws, and the catch below reports
                        // the failure and unlocks input.
                        string[] files = Directory.GetFiles(_SubjectBidPricePath); //分项报价必须上传标的物清单文件。 
                        FilePaths.Add(files[0]);
                    }
                    ZipFile zipHeper = new ZipFile();
                    bool isSeccess = zipHeper.ZipFiles(FilePaths, strZipPath);
                    
                    if (isSeccess)
                {
                      IUploadFile fileUpload = null;
                        _fileRelationId = "";
                        // The "N" format gives 32 hex digits without hyphens. The same id is used
                        // for the upload and for the later SubmitBidPriceInfo call.
                        _fileRelationId = Guid.NewGuid().ToString("N");
                        MethodInvoker uploadStart = delegate
                        {
                            pnlUpload.Visible = true;
                            progressBarDownLoad.Visible = true;
                            progressBarDownLoad.Value = 0;
                        };
                        // The progress panel is shown and reset on the UI thread before any upload
                        // event can arrive.
                        this.Invoke(uploadStart);
                        fileUpload = FrmMainControl.FrmMainControlManager().UploadInquireCompareFile(strZipPath,
                           _userInfo.LoginAccount, _userInfo.AccessToken, _userInfo.LoginAccountPassword,
                            _fileRelationId, _tenderNo,_tenderNumber);

                        // All handlers are attached before UploadFile starts, so no progress,
                        // error or completion event is raised with no listener.
                        fileUpload.FileTransferException +=
                             new FileTransferException(FileUpload_FileTransferException);
                        fileUpload.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                        fileUpload.ProgressChanged += new ProgressChangedEventHandler(uploadFile_ProgressChanged);
                        fileUpload.OnTimeChanged += new OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                        fileUpload.UploadFile();
                    }
                else
                {
                        // When zipping fails, the panel is hidden and the user is asked to attach
                        // the files again.
                        MethodInvoker error = delegate
                        {
                            pnlUpload.Visible = false;
                            progressBarDownLoad.Visible = false;
                            progressBarDownLoad.Value = 0;
                            FrmMessage.ShowModal("报价文件压缩失败，请重新添加报价文件，重新上传。");
                        };
                        this.Invoke(error);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message);
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        pnlUpload.Visible = false;
                        SetUIEnable(true);
                        FrmMessage.ShowModal("上传报价附件失败：" + ex.Message);
                    }));
                }
            }
        }
        /// <summary>
        /// Runs when the transfer fails. The UI is reset on the UI thread, then the transfer is
        /// aborted through the ref flag. The flag is set only after the blocking message box inside
        /// Invoke has been closed.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker delInvoker = delegate
            {
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                SetUIEnable(true);
                MessageBox.Show("上传报价附件失败：" + exception.Message);
                LogHelper.WriteLog("上传报价附件失败：" + exception.Message);
            };
            this.Invoke(delInvoker);
            abort = true;
        }
        /// <summary>
        /// Runs when the upload completes. The price is submitted inside Invoke, so the submit call
        /// runs on the UI thread. The currency comes from the combo box here, as in SubmitPriceInfo.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // A null SelectedValue in the combo box throws inside the callback. The catch below
            // then resets the progress panel, unlocks input and reports the error.
            try
            {
                string lInfoSubmit = "";
                string bidPrice = "";
                // Without a handle nothing is submitted, and the uploaded file stays on the
                // server.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                     bidPrice = decimal.Parse(txtTolprice.Text.Trim(), CultureInfo.InvariantCulture).ToString("0.############################", CultureInfo.InvariantCulture);
                    if (FrmMainControl.FrmMainControlManager().SubmitBidPriceInfo(_userInfo.LoginAccount,
                   _userInfo.LoginAccountPassword, _userInfo.AccessToken, _tenderNo,_tenderNumber, bidPrice, comBoxCurrency.SelectedValue.ToString(), _fileRelationId, _inquireCompareType, ref lInfoSubmit))
                    {
                        // The bar is set to 100 only after the submit call has succeeded.
                        progressBarDownLoad.Value = 100;
                        pnlUpload.Visible = false;
                        SetUIEnable(true);
                        btnSelectFile.Visible = true;
                        txtTolprice.Text = "";
                        FrmMessage.ShowModal( lInfoSubmit);
                        if (DelrefProjectDataEvent != null)
                        {
                            DelrefProjectDataEvent();
                        }
                    }
                    else
                    {
                        progressBarDownLoad.Value = 0;
                        pnlUpload.Visible = false;
                        SetUIEnable(true);
                        LogHelper.WriteLog(lInfoSubmit);
                        FrmMessage.ShowModal("提交报价失败：" + lInfoSubmit);
                    }
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBarDownLoad.Value = 0;
                        pnlUpload.Visible = false;
                        SetUIEnable(true);
                        FrmMessage.ShowModal("提交报价失败：" + ex.Message);
                    }));
                }
            }
        }
        /// <summary>
        /// Labels are formatted on the upload thread and written on the UI thread. Remaining
        /// seconds are (totalBytes - transBytes) / speed; for example (10,000,000 - 4,000,000) /
        /// 500,000 = 12 gives "12秒 ". At a speed of 0 the remaining-time label is left as it was.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes,
           double transBytes, double progressPercentage, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            MethodInvoker delInvoker = delegate
            { 
                try
                {
                    lblFileSize.Text = "文件大小：" + size;
                    lblSpeed.Text = string.Format("上传速度：{0}/S", speedStr);
                    if (speed > 0)
                    {
                        double remaining = (totalBytes - transBytes) / speed;
                        lblRemainingTime.Text = "剩余时间：" + ParseTimeSeconds(remaining);
                    }
                    // Convert.ToInt32 rounds the percentage. A value outside 0–100 makes the
                    // progress bar throw, and the catch only logs it.
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(delInvoker);
           
        }
      

        /// <summary>
        /// Does the same label updates as uploadFile_ProgressChanged but leaves the progress bar
        /// alone.
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes,
          double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            this.Invoke(new MethodInvoker(() =>
            {
                lblFileSize.Text = "文件大小：" + size;
                lblSpeed.Text = string.Format("上传速度：{0}/S", speedStr);
                if (speed > 0)
                {
                    double remaining = (totalBytes - transBytes) / speed;
                    lblRemainingTime.Text = "剩余时间：" + ParseTimeSeconds(remaining);
                }
            }));
        }
        /// <summary>
        /// 多少秒转成时分秒
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ParseTimeSeconds(double t)
        {
            string result = "";
            if (t >= 24 * 3600)
            {
                // Convert.ToInt16 throws OverflowException once the day count passes 32767.
                int d = Convert.ToInt16(Math.Floor(t / (24 * 3600)));
                int h = Convert.ToInt16(Math.Floor((t % (24 * 3600)) / 3600));
                int m = Convert.ToInt16(Math.Floor((t % (24 * 3600) % 3600) / 60));
                int s = Convert.ToInt16(Math.Floor((t % (24 * 3600) % 3600) % 60));
                result = d.ToString() + "天 " + h.ToString() + "小时 " + m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else if (t >= 3600)
            {                
                int h = Convert.ToInt16(Math.Floor(t / 3600));
                int m = Convert.ToInt16(Math.Floor(t % 3600 / 60));
                int s = Convert.ToInt16(Math.Floor(t % 3600 % 60));
                result = h.ToString() + "小时 " + m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else if (t >= 60)
            {                
                int m = Convert.ToInt16(Math.Floor(t / 60));
                int s = Convert.ToInt16(Math.Floor(t % 60));
                result = m.ToString() + "分 " + s.ToString() + "秒 ";
            }
            else
            {                
                // Under 60 seconds the value is rounded rather than floored, and Convert rounds
                // halves to even, so 59.6 shows as "60秒 ".
                int s = Convert.ToInt16(t);
                result = s.ToString() + "秒 ";
            }
            return result;
        }
      


        /// <summary>
        /// Copies the chosen file into the temp folder root under its own name, overwriting any
        /// file already there, and lists it as an attachment. A name already in the list is
        /// rejected even when it comes from another folder.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                string TempPath = Path.GetTempPath();
                System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
                openFileDialog1.Filter = "PDF文件|*.pdf;|其他格式文件|*.jpg;*.png;*.jpeg;*.bmp;*.gif;*.ico;*.doc;*.docx;*.xlsx;*.xls;*.txt;*.tif;*.zip";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    var strPath = openFileDialog1.FileName;
                    FileInfo fileinfo = new FileInfo(strPath);
                    var filepath = TempPath + fileinfo.Name;
                    if (flowLayoutPanAttachment.Controls.Count > 0)
                    {
                        foreach (CtrlAttachmentDown item in flowLayoutPanAttachment.Controls)
                        {
                            if (fileinfo.Name == Path.GetFileName(item._path))
                            {
                                FrmMessage.ShowModal("已存同名的文件。");
                                return;
                            }
                        }
                    }
                    File.Copy(strPath, filepath, true);
                    CtrlAttachmentDown AttachmentDownload = new CtrlAttachmentDown(null, filepath, true, true);
                    AttachmentDownload.delAttachmentEvent += new EventHandler(ctrl_delAttachmentEvent);
                    flowLayoutPanAttachment.Controls.Add(AttachmentDownload);
                }
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
            }
        }
        /// <summary>
        /// Only takes the control out of the attachment panel; the copied file in the temp folder
        /// stays where it is.
        /// </summary>
        void ctrl_delAttachmentEvent(object sender, EventArgs e)
        {
            if (sender is CtrlAttachmentDown)
            {
                var strPath = (sender as CtrlAttachmentDown)._path;
                    if (flowLayoutPanAttachment.Controls.Contains((sender as CtrlAttachmentDown)))
                    {
                        flowLayoutPanAttachment.Controls.Remove((sender as CtrlAttachmentDown));
                    }
            }
        }

        /// <summary>
        /// Opens the first file found in _workPath in a modal PDF viewer. When the folder is
        /// missing it is created and nothing is shown.
        /// </summary>
        private void labDisplayFile_Click(object sender, EventArgs e)
        {
            if (Directory.Exists(_workPath))
            {
                string[] files = Directory.GetFiles(_workPath);
                if (files.Length!=0)
                {
                    FrmShowPDF frmShowPDF = new FrmShowPDF(files[0]);
                    frmShowPDF.ShowDialog(this);

                }
            }
            else
            {
                Directory.CreateDirectory(_workPath);
            }
        }

        /// <summary>
        /// Only a hit whose UserData is the int 1 opens the detail dialog. UserData of another type
        /// makes the cast throw, and the exception is logged.
        /// </summary>
        private void olvBidHistory_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // 文件下载连接
                if (e.HitTest.UserData != null)
                {
                    if ((int)e.HitTest.UserData == 1)
                    {
                        InquireCompareBidPriceInfo SelectObj = e.Item.RowObject as InquireCompareBidPriceInfo;
                        if (SelectObj != null)
                        {
                            // The dialog receives the row, the bid and subject types and the
                            // history folder, and it blocks this page until closed.
                            FrmMyRoundInfo frm = new FrmMyRoundInfo(SelectObj, _bidPriceType, _subjectType, _hisworkPath);
                            frm.ShowDialog();
                        }
                        else
                        {
                            LogHelper.WriteLog("查看历史报价详情为空！");
                        }
                    }                  
                }
            }
            catch (Exception ex)
            {
                 LogHelper.WriteLog(ex.Message,ex);
            }
        }

        private void olvBidHistory_CellOver(object sender, CellOverEventArgs e)
        {
            if (e != null && e.Column != null)
            {
                // Index 3 is colBidFiles in the designer's column order (colFill, colBidPrice,
                // colBidTime, colBidFiles), so the hand cursor appears only over the icon column.
                if (e.Column.Index == 3)
                {
                    (sender as ObjectListView).Cursor = Cursors.Hand;
                }
                else
                {
                    (sender as ObjectListView).Cursor = Cursors.Arrow;
                }
            }           
        }

        /// <summary>
        /// Deletes the first file in _workPath and shows the browse link again. A missing folder
        /// throws, and the exception is only logged.
        /// </summary>
        private void labDelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                string[] files = Directory.GetFiles(_workPath);
                if (files.Length!=0)
                {
                    File.Delete(files[0]);
                }
                btnSelectFile.Visible = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
            }
        }

        /// <summary>
        /// Text over 25 characters is not converted. Text that Convert.ToDecimal cannot parse, such
        /// as "-", throws; the exception is logged and labMoney keeps its previous text.
        /// </summary>
        private void txtTolprice_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if(txtTolprice.Text.Trim().Length > 25)return;
                if (txtTolprice.Text.Trim().Length > 0)
                {
                    labMoney.Text = _rmbConvert.RMBMoney(Convert.ToDecimal(txtTolprice.Text.Trim()));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
            }
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource, so the first binding already
        /// shows CurrencyName and exposes CurrencyCode as SelectedValue.
        /// </summary>
        private void InitializecbBox()
        {
            comBoxCurrency.DisplayMember = "CurrencyName";
            comBoxCurrency.ValueMember = "CurrencyCode";
            comBoxCurrency.DataSource = CurrencyType.getCurrencyTypeList();
        }

        private void comBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "CNY" shows the written-out amount and "元". Any other code hides those labels and
            // shows that currency's unit, or no text when the unit is null.
            if (comBoxCurrency.SelectedValue != null)
            {
                if (comBoxCurrency.SelectedValue.ToString() == "CNY")
                {
                    label8.Visible = true;
                    labMoney.Visible = true;
                    label2.Text = "元";
                }
                else
                {
                    labMoney.Visible = false;
                    label8.Visible = false;
                    label2.Text = getCurrencyUnitByCode(comBoxCurrency.SelectedValue.ToString());
                }
            }
        }
        //获取币种名称
        private string getCurrencyNameByCode(string str)
        {
            // Returns null when no currency has this code or its name is null.
            var result = CurrencyType.getCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (result != null && result.CurrencyName != null)
            {
                return result.CurrencyName;
            }
            else
            {
                return null;
            }
        }
        //获取币种单位
        private string getCurrencyUnitByCode(string str)
        {
            var result = CurrencyType.getCurrencyTypeList().Find(x => x.CurrencyCode == str);
            if (result != null && result.CurrencyUnit != null)
            {
                return result.CurrencyUnit;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Filters typed keys. Enter moves focus to panelEx1, which fires Leave. Only digits,
        /// backspace (8), '.' and '-' pass. '-' is allowed only in an empty box. '.' is rejected
        /// when one is already present, when the box is empty, or when the box is "-". After a lone
        /// "0", only '.' or backspace are allowed.
        /// </summary>
        public void txtTolprice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                panelEx1.Focus();
            }
            else if (((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.') && e.KeyChar != Convert.ToChar("-"))
            {
                e.Handled = true;
            }
            else
            {
                if (e.KeyChar == Convert.ToChar("-"))
                {
                    if ((sender as TextBox).Text != "") //如果光标不在开头且字符串的第一位不是-,
                    {
                        e.Handled = true;
                        return;
                    }
                }
                if (e.KeyChar == '.' && (((TextBox)sender).Text.IndexOf('.') != -1))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar == '.' && (((TextBox)sender).Text == ""))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar != '.' && e.KeyChar != 8 && ((TextBox)sender).Text == "0")
                {
                    e.Handled = true;
                }
                else if (((TextBox)sender).Text == "-" && e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                else
                {
                    // At most six decimals are allowed. "12.12345" has 8 - 2 = 6 < 7, so one more
                    // digit is accepted; "12.123456" has 9 - 2 = 7, so further non-backspace keys
                    // are blocked. The check uses the whole text, not the caret position, so
                    // digits before the point are blocked too.
                    if (((TextBox)sender).Text.Contains("."))
                    {
                        int pIndex = ((TextBox)sender).Text.IndexOf(".");
                        if (((TextBox)sender).Text.Length - pIndex >= 7 && e.KeyChar != 8)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    e.Handled = false;
                }
            }
        }

        private void txtTolprice_Enter(object sender, EventArgs e)
        {
            // Together with txtTolprice_Leave, keeps "0" in an empty box while it is unfocused and
            // removes it on focus, so typing does not start after a zero.
            if (txtTolprice.Text.Trim() == "0")txtTolprice.Text = "";
        }

        private void txtTolprice_Leave(object sender, EventArgs e)
        {
            if (txtTolprice.Text.Trim() == "") txtTolprice.Text = "0";
        }

        private void panelEx1_Click(object sender, EventArgs e)
        {
            // Clicking the panel takes focus from txtTolprice, which runs its Leave handler.
            panelEx1.Focus();
        }

        private void olvBidHistory_MouseEnter(object sender, EventArgs e)
        {
            // Scrolling is on only while the mouse is over the history list; the designer starts
            // it with Scrollable false.
            olvBidHistory.Scrollable = true;
        }

        private void olvBidHistory_MouseLeave(object sender, EventArgs e)
        {
            olvBidHistory.Scrollable = false;
        }

    }
}
