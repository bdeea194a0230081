/*
 * Shows a paged list of messages that can be filtered by message type (the left navigation) and by
 * read status (the drop-down), lets the user mark messages read or delete them, and polls on a
 * timer for new messages to show in a pop-up. Every data operation goes through a Start method
 * that tags a new LoaderObject with a LoaderPool value and hands it to the AsynchLoader.
 * AsynchLoadData then does the work for that tag and AsynchLoadDataComplete passes the result to
 * the matching Complete handler. The work reads shared fields (filters, page number, code lists,
 * last request time) when it runs, so handlers must set those fields before calling Start. List
 * loads and push requests stop the timer, and their completions restart it.
 */
using Comm.Controls.VCL;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.MessageCenter.Common;
using WELRITEC.MessageCenter.Controls;
using WELRITEC.MessageCenterService.Model;
using WELRITEC.MessageCenterService.Service;
using WELRITEC.Res;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.FrmMessageBox;
using Application = System.Windows.Forms.Application;

namespace WELRITEC.MessageCenter
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// True until RefreshData first runs; Init reloads only while this is true or when the
        /// caller asks for a jump.
        /// </summary>
        private bool _isFirstLuanch = true;//第一次进入此界面
        /// <summary>
        /// Read by AsynchLoadData when it builds a list request; OnFocusChangeEvent sets it and
        /// RefreshData resets it to All.
        /// </summary>
        private EnumMessageType _currentMessageType = EnumMessageType.All;//消息类型
        /// <summary>
        /// Derived from btnStatus text in btnStatus_TextChanged; when it is HasRead,
        /// ControlFormDisplay shows the unread count as 0.
        /// </summary>
        private EnumReadStatus _currentReadStatus = EnumReadStatus.All;//已读状态
        /// <summary>
        /// The highlighted navigation control; OnFocusChangeEvent compares the sender with it so
        /// that clicking the active type again does nothing.
        /// </summary>
        private Control _currentFocusMessageTypeControl = null;//当前焦点
        /// <summary>
        /// Codes sent by the mark-read request. AsynchSetMsgReadStatusComplete reads the list again
        /// to adjust counts and controls, so it must not be refilled between the start and the
        /// completion.
        /// </summary>
        private List<string> _statusMessageCode = null;//设置已读状态功能
        /// <summary>
        /// Codes sent by the delete request. The remove completion reads the list again to drop
        /// matching controls and to decide whether to step back a page.
        /// </summary>
        private List<string> _removeMessageCode = null;//删除消息功能
        /// <summary>
        /// Lower bound passed to the push query. It moves forward to the first listed message's
        /// SendTime whenever that time is later.
        /// </summary>
        private DateTime _lastRequestTime; //消息推送使用
        private List<MessageType> _messageTypeList;
        /// <summary>
        /// One-based page; the paging handlers, deletes and filter changes adjust it before a list
        /// load.
        /// </summary>
        private int _currentPageNumber = 1; //当前页数
        /// <summary>
        /// Taken from config. It must be positive once messages exist, because ControlFormDisplay
        /// divides the total by it.
        /// </summary>
        private int _pageSize = 0; //页码大小
        /// <summary>
        /// Page count from the last ControlFormDisplay run; BtnNext and BtnLast compare against it.
        /// </summary>
        private int _pageCount = 0;
        /// <summary>
        /// The pop-up currently on screen; ShowNewMessageList closes it before showing a new one.
        /// </summary>
        private FrmPopUpMessage _frmpop = null;

        #region 异步线程
        /// <summary>
        /// Holds the service calls and the total and unread counters that ControlFormDisplay and
        /// the read-status completion use.
        /// </summary>
        private FrmMainControl _frmMainControl;
        /// <summary>
        /// Runs AsynchLoadData for each started LoaderObject and then AsynchLoadDataComplete.
        /// </summary>
        private AsynchLoader _asynchLoader;

        #endregion


        /// <summary>
        /// The order matters: InitBasic creates _frmMainControl and _messageTypeList before
        /// InitMessageType fills the list. InitAsynch is last, so no data request can start before
        /// the form and the navigation exist.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            // If this fails, _messageTypeList stays null, InitMessageType throws inside its own
            // try, and that failure is only shown in a message box.
            InitBasic();
            InitMessageType();
            // Lets pending window messages run, so the freshly built navigation can paint before
            // the loader is set up.
            Application.DoEvents();
            InitAsynch();
        }

        #region 初始化基础信息

        /// <summary>
        /// 控件初始化
        /// </summary>
        private void FrmMessageCenterMain_Load(object sender, EventArgs e)
        {
            SetFormColor(SkinForm.FormUI.FrmSkin.StaticSkinPrimaryColor);
        }
        /// <summary>
        /// 初始化基础信息
        /// </summary>
        private void InitBasic()
        {
            // Failures are reported in a message box instead of thrown, so the form still finishes
            // constructing with whatever was set.
            try
            {
                _frmMainControl = new FrmMainControl();
                _messageTypeList = new List<MessageType>();
                //设置状态功能
                _statusMessageCode = new List<string>();
                //删除消息功能
                _removeMessageCode = new List<string>();

                //默认消息显示的大小
                this._pageSize = MessageCenterConfig.MessageCenterConfigManager().PageSize;

                //消息推送时间,首次进入此界面为当前时间
                this._lastRequestTime = MessageCenterConfig.MessageCenterConfigManager().LastRequestTime;

                //控件定时器时间
                this.tmPushMessage.Interval = MessageCenterConfig.MessageCenterConfigManager().PushInterval;

                // The spinner and the empty-list label both start hidden; the list load paths show
                // them as needed.
                this.PbInProcess.Visible = false;
                this.lblNoMessage.Visible = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化消息中心基础信息失败，原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 初始化消息类型
        /// </summary>
        private void InitMessageType()
        {
            try
            {
                // Each config entry becomes one MessageType, with the key as Id and the value as
                // Name, kept in enumeration order.
                foreach (KeyValuePair<string, string> item in MessageCenterConfig.MessageCenterConfigManager().MessageTypes)
                {
                    MessageType _messageType = new MessageType();
                    _messageType.Id = item.Key;
                    _messageType.Name = item.Value;
                    _messageTypeList.Add(_messageType);
                }
                // The loop runs backwards because Top-docked controls added later end up above
                // earlier ones. For three types A, B, C, the order added is C, B, A, which shows A
                // on top.
                for (int i = _messageTypeList.Count - 1; i >= 0; i--)
                {
                    CtrMessageType ctr = new CtrMessageType(_messageTypeList[i]);
                    ctr.Dock = DockStyle.Top;
                    ctr.TabStop = false;
                    // The first configured type starts highlighted and becomes the current focus,
                    // matching the All type that RefreshData selects.
                    if (i == 0)
                    {
                        ctr.BackColor = GlobalColors.NaviActiveBackColor;
                        ctr.LblMessageType.ForeColor = Consts.FOCUS_FONTCOLOR;
                        // The true flag asks for the highlighted image; the unfocused branch
                        // passes false.
                        ctr.PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType(_messageTypeList[i].Id), true);
                        _currentFocusMessageTypeControl = ctr;
                    }
                    else
                    {
                        ctr.BackColor = Consts.UNFOCUS_BACKCOLOR;
                        ctr.LblMessageType.ForeColor = Consts.UNFOCUS_FONTCOLOR;
                        ctr.PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType(_messageTypeList[i].Id), false);
                    }
                    // A click on any navigation item comes back through OnFocusChangeEvent, which
                    // reloads the list for that type.
                    ctr.FocusChangeEvent += new EventHandler(OnFocusChangeEvent);
                    PnlExLeft.Controls.Add(ctr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化消息类型失败，原因：" + ex.Message);
            }

        }

        /// <summary>
        /// 初始化异步对象
        /// </summary>
        private void InitAsynch()
        {
            try
            {
                _asynchLoader = new AsynchLoader();
                // The first handler does the work and the second handles its result; both switch
                // on the LoaderPool tag.
                _asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadData);
                _asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(AsynchLoadDataComplete);
                // Gives the loader the form as its parent control.
                _asynchLoader.ParentControl = this;
            }
            catch (Exception ex)
            {
                MessageBox.Show("初始化异步对象失败，原因：" + ex.Message);
            }

        }

        /// <summary>
        /// Public entry point. Later calls without isJump keep the current filters, page and list
        /// untouched.
        /// </summary>
        public void Init(bool isJump)
        {
            if ((_isFirstLuanch == true) || (isJump == true))
                RefreshData();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshData()
        {
            // Goes back to page 1 with both filters at All before reloading.
            _currentPageNumber = 1;
            _currentMessageType = EnumMessageType.All;
            _currentReadStatus = EnumReadStatus.All;
            for (int i = 0; i < PnlExLeft.Controls.Count; i++)
            {
                // The last control in the collection is the one added last, which is the first
                // configured type shown on top, so it gets the highlight.
                if (i == PnlExLeft.Controls.Count - 1)
                {
                    // Reads each control's type from its Tag and casts it to CtrMessageType, so
                    // PnlExLeft must hold only navigation items.
                    _currentFocusMessageTypeControl = PnlExLeft.Controls[i];
                    PnlExLeft.Controls[i].BackColor = GlobalColors.NaviActiveBackColor;
                    (PnlExLeft.Controls[i] as CtrMessageType).LblMessageType.ForeColor = Consts.FOCUS_FONTCOLOR;
                    (PnlExLeft.Controls[i] as CtrMessageType).PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType((PnlExLeft.Controls[i] as CtrMessageType).Tag.ToString()), true);
                }
                else
                {
                    // Every other item gets the unfocused colours and image.
                    PnlExLeft.Controls[i].BackColor = Consts.UNFOCUS_BACKCOLOR;
                    (PnlExLeft.Controls[i] as CtrMessageType).LblMessageType.ForeColor = Consts.UNFOCUS_FONTCOLOR;
                    (PnlExLeft.Controls[i] as CtrMessageType).PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType((PnlExLeft.Controls[i] as CtrMessageType).Tag.ToString()), false);
                }
            }

            // If the text was something else, btnStatus_TextChanged also starts a list load, so
            // two requests go out.
            btnStatus.Text = "全部";

            // Starts the list load for page 1 with both filters at All.
            this.StartAsynchGetMessageInfoList();

            // Cleared only after the load has started, so any later Init without isJump does
            // nothing.
            this._isFirstLuanch = false;
        }


        #endregion

        #region 数据处理
        #region 异步编辑
        /// <summary>
        /// 异步线程处理数据
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchLoadData(ref LoaderObject loaderObject)
        {
            // For AsynchGetMessageInfo no branch assigns Data, so its completion finds nothing to
            // use and returns.
            switch (loaderObject.Pool)
            {
                case LoaderPool.AsynchGetMessageTypeList://异步获取消息类型
                    loaderObject.Data = this.AsynchGetMessageTypeList();
                    break;
                case LoaderPool.AsynchGetMessageInfoList://异步获取消息列表
                    // The filter and page fields are read when this runs, not when the request was
                    // started.
                    loaderObject.Data = this.AsynchGetMessageInfoList(this._currentMessageType, this._currentReadStatus, this._currentPageNumber, this._pageSize);
                    break;
                case LoaderPool.AsynchGetMessageInfo://异步获取单个消息信息
                    break;
                case LoaderPool.AsynchSetMsgReadStatus://异步设置已读状态
                    // Passes the shared list itself; its completion uses the same list to update
                    // the UI.
                    loaderObject.Data = this.AsynchSetMsgReadStatus(_statusMessageCode);
                    break;
                case LoaderPool.AsynchRemoveMessage://异步删除消息
                    loaderObject.Data = AsynchRemoveMessage(_removeMessageCode);
                    break;
                case LoaderPool.AsynchPushMessage://异步消息推送
                    // Asks for messages newer than _lastRequestTime.
                    loaderObject.Data = AsynchPushMessage(_lastRequestTime);
                    break;
                default:
                    break;
            }
        }

        private void AsynchLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Each tag goes to its own completion handler, which reads loaderObject.Data as the
            // type its branch in AsynchLoadData stored.
            switch (loaderObject.Pool)
            {
                case LoaderPool.AsynchGetMessageTypeList://异步获取消息类型
                    AsynchGetMessageTypeListComplete(ref loaderObject);
                    break;
                case LoaderPool.AsynchGetMessageInfoList://异步获取消息列表
                    AsynchGetMessageInfoListComplete(ref loaderObject);
                    break;
                case LoaderPool.AsynchGetMessageInfo://异步获取单个消息信息
                    AsynchGetMessageInfoComplete(ref loaderObject);
                    break;
                case LoaderPool.AsynchSetMsgReadStatus://异步设置已读状态
                    AsynchSetMsgReadStatusComplete(ref loaderObject);
                    break;
                case LoaderPool.AsynchRemoveMessage://异步删除消息
                    AsynchRemoveMessageComplete(ref loaderObject);
                    break;
                case LoaderPool.AsynchPushMessage://异步消息推送
                    AsynchPushMessageComplete(ref loaderObject);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region 异步方法调用

        /// <summary>
        /// 异步加载以下信息：
        /// 消息类型列表
        /// </summary>
        public void StartAsynchGetMessageTypeList()
        {
            // Each Start method differs only in the tag. A new LoaderObject each time keeps one
            // request's Data apart from another's.
            LoaderObject lo = new LoaderObject();
            lo.Pool = LoaderPool.AsynchGetMessageTypeList;
            _asynchLoader.Start(lo);
        }

        /// <summary>
        /// 异步获取消息信息列表
        /// </summary>
        public void StartAsynchGetMessageInfoList()
        {
            // Used by every reload path: refresh, type change, status change, paging and delete
            // completion.
            LoaderObject lo = new LoaderObject();
            lo.Pool = LoaderPool.AsynchGetMessageInfoList;
            _asynchLoader.Start(lo);
        }

        /// <summary>
        /// 获取单个消息信息
        /// </summary>
        public void StartAsynchGetMessageInfo()
        {
            // Its work branch assigns no data.
            LoaderObject lo = new LoaderObject();
            lo.Pool = LoaderPool.AsynchGetMessageInfo;
            _asynchLoader.Start(lo);
        }

        /// <summary>
        /// 异步设置消息为已读状态
        /// </summary>
        public void StartAsynchSetMsgReadStatus()
        {
            // The caller must fill _statusMessageCode first.
            LoaderObject lo = new LoaderObject();
            lo.Pool = LoaderPool.AsynchSetMsgReadStatus;
            _asynchLoader.Start(lo);
        }

        /// <summary>
        /// 异步删除消息
        /// </summary>
        public void StartAsynchRemoveMessage()
        {
            // The caller must fill _removeMessageCode first.
            LoaderObject lo = new LoaderObject();
            lo.Pool = LoaderPool.AsynchRemoveMessage;
            _asynchLoader.Start(lo);
        }
        /// <summary>
        /// 异步消息推送
        /// </summary>
        public void StartAsynchPushMessage()
        {
            // Started by each timer tick.
            LoaderObject lo = new LoaderObject();
            lo.Pool = LoaderPool.AsynchPushMessage;
            _asynchLoader.Start(lo);
        }

        #endregion

        #region 线程处理方法
        /// <summary>
        /// 异步获取消息类型列表
        /// </summary>
        /// <returns></returns>
        private List<MessageType> AsynchGetMessageTypeList()
        {
            // Returns the service result unchanged; the matching completion only checks it for
            // null or empty.
            return _frmMainControl.GetMessageTypeList();
        }

        /// <summary>
        /// 异步线程获取消息信息列表
        /// </summary>
        /// <returns></returns>
        private List<MessageInfo> AsynchGetMessageInfoList(EnumMessageType messageType, EnumReadStatus readStatus, int pageNumber, int pageSize)
        {
            // Invoke needs a window handle. Without one the UI preparation is skipped but the
            // fetch still runs.
            if (this.IsHandleCreated == true)
                this.Invoke(new MethodInvoker(delegate
                {
                    // Stopping the timer keeps a push request from starting while the list loads;
                    // the list completion restarts it in its finally block.
                    this.tmPushMessage.Stop();
                    // The action buttons stay disabled until the completion enables the ones that
                    // apply to the new data.
                    this.LabSetStatus.Enabled = false;
                    this.btnStatus.Enabled = false;
                    this.btnRemoveAll.Enabled = false;
                    // Centres the spinner in the message area, offset by the prompt bar above it.
                    // With the designer sizes: 520/2 − 25/2 + 40 = 260 − 12 + 40 = 288.
                    this.PbInProcess.Top = this.PnlExMessage.Height / 2 - this.PbInProcess.Height / 2 + this.PnlExPrompt.Height;
                    this.PbInProcess.Left = this.PnlExMessage.Width / 2 - this.PbInProcess.Width / 2;
                    this.PbInProcess.Visible = true;
                }));

            // Runs after the Invoke returns, so the spinner is already showing during the fetch.
            return _frmMainControl.GetMessageInfoList(messageType, readStatus, pageNumber, pageSize);
        }

        /// <summary>
        /// 异步线程获取单个消息的信息
        /// </summary>
        /// <param name="messageCode"></param>
        /// <returns></returns>
        private MessageInfo AsynchGetMessageInfo(string messageCode)
        {
            // No work branch calls this method.
            return _frmMainControl.GetMessageInfo(messageCode);
        }

        /// <summary>
        /// 异步线程设置消息为已读状态
        /// </summary>
        /// <param name="messageCodes"></param>
        /// <returns></returns>
        private bool AsynchSetMsgReadStatus(List<string> messageCodes)
        {
            // Returns the service's success flag, which the completion reads with
            // Convert.ToBoolean.
            return _frmMainControl.SetMsgReadStatus(messageCodes);
        }

        /// <summary>
        /// 异步线程删除消息
        /// </summary>
        /// <param name="messageCodes"></param>
        /// <returns></returns>
        private bool AsynchRemoveMessage(List<string> messageCodes)
        {
            // Returns the service's success flag; only a true result updates the page.
            return _frmMainControl.RemoveMessage(messageCodes);
        }

        /// <summary>
        /// 异步线程推送消息
        /// </summary>
        /// <param name="lastRequestTime"></param>
        /// <returns></returns>
        private MessagePop AsynchPushMessage(DateTime lastRequestTime)
        {
            // Stops the timer so ticks do not start more pushes while this one is pending;
            // AsynchPushMessageComplete restarts it.
            if (this.IsHandleCreated == true)
                this.Invoke(new MethodInvoker(delegate
                {
                    this.tmPushMessage.Stop();
                }));
            // Returns a MessagePop, which ShowNewMsg shows only when its count is positive.
            return _frmMainControl.GetMsgTip(lastRequestTime);
        }
        #endregion

        #region 异步完毕回调
        /// <summary>
        /// 异步线程获取消息类型列表完毕
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchGetMessageTypeListComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null)
                    return;
                List<MessageType> messageTypeList = (List<MessageType>)loaderObject.Data;
                if (messageTypeList == null || messageTypeList.Count == 0)
                    return;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 异步线程获取消息信息列表完毕
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchGetMessageInfoListComplete(ref LoaderObject loaderObject)
        {
            try
            {
                // The UI is reset before the null check, so even a failed load clears the old page
                // and hides the spinner.
                this.btnStatus.Enabled = true;
                this.lblNoMessage.Visible = false;
                this.PbInProcess.Visible = false;
                this.PnlExMessage.Controls.Clear();
                // Updates page buttons, counters and the page label from the counters held by
                // _frmMainControl.
                this.ControlFormDisplay();
                if (loaderObject == null)
                    return;
                List<MessageInfo> messageInfoList = (List<MessageInfo>)loaderObject.Data;

                // An empty or missing page shows the centred label instead; the finally block
                // still restarts the timer.
                if (messageInfoList == null || messageInfoList.Count == 0)
                {
                    // Uses the same centring formula as the spinner, based on this label's own
                    // height.
                    this.lblNoMessage.Top = this.PnlExMessage.Height / 2 - this.lblNoMessage.Height / 2 + this.PnlExPrompt.Height;
                    this.lblNoMessage.Left = this.PnlExMessage.Width / 2 - this.lblNoMessage.Width / 2;
                    this.lblNoMessage.Visible = true;
                    this.lblNoMessage.BringToFront();
                    return;
                }

                int count = messageInfoList.Count;

                DateTime _tmpTime;
                for (int i = 0; i < count; i++)
                {
                    // Only the first item's SendTime is compared. A text that cannot be parsed
                    // throws here, before any item is added, so the page stays empty and the error
                    // is logged.
                    if (i == 0)
                    {
                        _tmpTime = Convert.ToDateTime(messageInfoList[i].SendTime);
                        if (this._lastRequestTime < _tmpTime)
                            this._lastRequestTime = _tmpTime;
                    }

                    // Each item docks to the top and is moved to the front of the collection, so
                    // earlier items stay above later ones.
                    CtrlMessageInfo cmi = new CtrlMessageInfo(messageInfoList[i]);
                    cmi.Dock = DockStyle.Top;
                    cmi.TabStop = false;
                    cmi.ReadEvent += new EventHandler(cmi_ReadEvent);
                    cmi.RemoveEvent += new EventHandler(cmi_RemoveEvent);
                    cmi.SetReadStatusEvent += new EventHandler(cmi_SetReadStatusEvent);
                    // Each item's ReadEvent, RemoveEvent and SetReadStatusEvent feed the handlers
                    // below, which fill the code lists and start requests.
                    this.PnlExMessage.Controls.Add(cmi);
                    // Index 0 puts the new item at the front.
                    this.PnlExMessage.Controls.SetChildIndex(cmi, 0);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
            finally
            {
                // Runs on every exit path, including the early returns for null or empty data, so
                // polling always resumes after a list load.
                this.tmPushMessage.Start();
            }
        }

        /// <summary>
        /// 异步线程获取单个消息信息完毕
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchGetMessageInfoComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null)
                    return;
                // Performs only the cast and the null check.
                MessageInfo messageInfo = (MessageInfo)loaderObject.Data;
                if (messageInfo == null)
                    return;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 异步线程设置消息已读状态完毕
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchSetMsgReadStatusComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null)
                    return;
                // Convert.ToBoolean of null gives false, so a missing result leaves counts and
                // controls unchanged.
                bool isSucceed = Convert.ToBoolean(loaderObject.Data);
                if (isSucceed)
                {
                    // Subtracts one per code sent. Example: 5 unread and 3 codes leaves 2. The
                    // callers add a code only when its message is unread.
                    _frmMainControl.UnreadeMessageTotalCount = _frmMainControl.UnreadeMessageTotalCount - _statusMessageCode.Count;
                    LblUnreadCount.Text = _frmMainControl.UnreadeMessageTotalCount.ToString();
                    //刷新控件
                    foreach (string item in _statusMessageCode)
                    {
                        // Casts every child to CtrlMessageInfo; the list load adds only such
                        // controls to this panel.
                        foreach (CtrlMessageInfo cmi in PnlExMessage.Controls)
                        {
                            if (cmi.Tag.ToString() == item)
                            {
                                // Only unread items are toggled, so an already-read message keeps
                                // its state.
                                if (cmi.IsRead == false)
                                {
                                    cmi.ChangReadStatus();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }

        /// <summary>
        /// 异步线程删除消息完毕
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchRemoveMessageComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject == null)
                    return;
                // Only a true result changes the page; on false the list is left as it was.
                bool isSuccess = Convert.ToBoolean(loaderObject.Data);
                if (isSuccess)
                {
                    //刷新控件
                    foreach (string item in _removeMessageCode)
                    {
                        for (int i = 0; i < PnlExMessage.Controls.Count; i++)
                        {
                            // Matches a control by its Tag text against each deleted code.
                            if (PnlExMessage.Controls[i].Tag.ToString() == item)
                            {
                                PnlExMessage.Controls.Remove(PnlExMessage.Controls[i]);
                            }
                        }
                    }
                    // Steps back a page after a bulk delete or when the page has become empty.
                    // Example: deleting the whole of page 3 reloads page 2; deleting one message
                    // that leaves others stays on page 3.
                    if (_removeMessageCode.Count > 1 || PnlExMessage.Controls.Count == 0)
                        if (_currentPageNumber > 1)
                            _currentPageNumber--;
                    // Reloads so the server can fill the page again and the counters are updated.
                    StartAsynchGetMessageInfoList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
        }


        /// <summary>
        /// Shows the pop-up only for a non-null MessagePop whose count is above zero.
        /// </summary>
        private void ShowNewMsg(LoaderObject loaderObject)
        {
            if (loaderObject == null)
                return;
            MessagePop messagePop = (MessagePop)loaderObject.Data;
            if (messagePop != null)
            {
                int messagePopCount = messagePop.MessagePopCount;
                if (messagePopCount > 0)
                {
                    ShowNewMessageList(messagePop);
                }
            }
        }
        /// <summary>
        /// Computes the page count as the ceiling of total ÷ page size. Example: 25 and 10 gives 2
        /// + 1 = 3, 20 and 10 gives 2, and 7 and 10 keeps the default 1.
        /// </summary>
        private void ControlFormDisplay()
        {
            // One page is the floor, so an empty result still shows page 1 of 1.
            int pageCount = 1;
            //数据过滤
            if (_frmMainControl.MessageTotalCount == 0)
            {
                // With no messages the page is forced to 1 and the bulk actions are disabled.
                this._currentPageNumber = 1;
                this.LabSetStatus.Enabled = false;
                this.btnRemoveAll.Enabled = false;
            }
            else
            {
                this.btnRemoveAll.Enabled = true;

                //页码数
                if (_frmMainControl.MessageTotalCount >= _pageSize)
                {
                    if (_frmMainControl.MessageTotalCount % _pageSize == 0)
                    {
                        pageCount = _frmMainControl.MessageTotalCount / _pageSize;
                    }
                    else
                    {
                        pageCount = _frmMainControl.MessageTotalCount / _pageSize + 1;
                    }
                }
            }

            /////////置灰判断
            this.BtnFirst.Enabled = pageCount != 1 && this._currentPageNumber != 1;
            this.BtnPrev.Enabled = pageCount != 1 && this._currentPageNumber != 1;
            // Next and Last are disabled on the last page; with a single page, all four navigation
            // buttons are disabled.
            this.BtnNext.Enabled = pageCount != 1 && this._currentPageNumber != pageCount;
            this.BtnLast.Enabled = pageCount != 1 && this._currentPageNumber != pageCount;

            // Stored for BtnNext and BtnLast, which compare against it.
            _pageCount = pageCount;

            // Sizes the count label by digit count. Example: 123 has 3 digits, so 3 × 10 + 7 = 37
            // pixels.
            lblAllCount.Width = _frmMainControl.MessageTotalCount.ToString().Length * 10 + 7;
            lblAllCount.Text = _frmMainControl.MessageTotalCount.ToString();
            // When only read messages are shown, or nothing is unread, the unread count shows 0
            // and mark-all-read is disabled.
            if (_currentReadStatus == EnumReadStatus.HasRead || _frmMainControl.UnreadeMessageTotalCount <= 0)
            {
                LblUnreadCount.Width = 16;
                LblUnreadCount.Text = "0";
                LblUnreadCount.Refresh();
                LabSetStatus.Enabled = false;
            }
            else
            {
                LblUnreadCount.Width = _frmMainControl.UnreadeMessageTotalCount.ToString().Length * 10 + 7;
                LblUnreadCount.Text = _frmMainControl.UnreadeMessageTotalCount.ToString();
                LblUnreadCount.Refresh();
                LabSetStatus.Enabled = true;
            }
            // No DoEvents here: it ran another list load's completion inside this one, between
            // its clearing and filling of the list, so two loads close together listed every
            // message twice.
            //显示当前页数
            LblPageNumber.Text = "页数：" + _currentPageNumber + "/" + pageCount;
        }
        #endregion

        /// <summary>
        /// 控制定时器的开启和关闭
        /// </summary>
        /// <param name="onLogin">状态 true为开启</param>
        public void StartOrCloseTimer(bool onLogin)
        {
            // Public switch for polling; true starts the timer and false stops it.
            if (onLogin)
                this.tmPushMessage.Start();
            else
                this.tmPushMessage.Stop();
        }

        /// <summary>
        /// 推送时显示该控件
        /// </summary>
        /// <param name="messagePop"></param>
        private void ShowNewMessageList(MessagePop messagePop)
        {
            // Closes any earlier pop-up, so at most one is tracked at a time.
            if (_frmpop != null)
            {
                _frmpop.Close();
            }
            _frmpop = new FrmPopUpMessage(messagePop);
            // Puts the pop-up's bottom-right corner at the bottom-right corner of the primary
            // screen's working area.
            Point p = new Point(Screen.PrimaryScreen.WorkingArea.Width - _frmpop.Width, Screen.PrimaryScreen.WorkingArea.Height - _frmpop.Height);
            _frmpop.PointToScreen(p);
            _frmpop.Location = p;
            _frmpop.Show();
        }

        #endregion

        private void SetFormColor(Color primaryColor)
        {
        }
        /// <summary>
        /// 有焦点事件发生时会触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFocusChangeEvent(object sender, EventArgs e)
        {
            // Clicking the current type again triggers no reload.
            if (sender.Equals(_currentFocusMessageTypeControl))
                return;
            // A new type always starts on page 1.
            _currentPageNumber = 1;
            foreach (Control ctr in PnlExLeft.Controls)
            {
                if (ctr is CtrMessageType)
                {
                    if (ctr.Equals(sender))
                    {
                        (ctr as CtrMessageType).BackColor = GlobalColors.NaviActiveBackColor;
                        (ctr as CtrMessageType).LblMessageType.ForeColor = Consts.FOCUS_FONTCOLOR;
                        (ctr as CtrMessageType).PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType((ctr as CtrMessageType).Tag.ToString()), true);
                    }
                    else
                    {
                        (ctr as CtrMessageType).BackColor = Consts.UNFOCUS_BACKCOLOR;
                        (ctr as CtrMessageType).LblMessageType.ForeColor = Consts.UNFOCUS_FONTCOLOR;
                        (ctr as CtrMessageType).PbMessageType.Image = MessageTypeOperating.GetMessageTypeImage(MessageTypeOperating.GetEnumMessageType((ctr as CtrMessageType).Tag.ToString()), false);
                    }
                }
            }
            // Only navigation items change the type filter and trigger a load.
            if (sender is CtrMessageType)
            {
                _currentMessageType = MessageTypeOperating.GetEnumMessageType((sender as CtrMessageType).Tag.ToString());
                _currentFocusMessageTypeControl = sender as CtrMessageType;
                this.StartAsynchGetMessageInfoList();
            }
        }

        /// <summary>
        /// Focus moves to the prompt panel, and the status menu opens just below the button.
        /// </summary>
        private void btnStatus_Click(object sender, EventArgs e)
        {
            this.PnlExPrompt.Select();
            CmsStatus.Visible = true;
            CmsStatus.Show(btnStatus, 0, btnStatus.Height);
        }

        /// <summary>
        /// Maps the button text to a read filter by comparing it with the menu item texts. Any text
        /// other than the first two means HasRead, so the menu texts and these literals must match.
        /// </summary>
        private void btnStatus_TextChanged(object sender, EventArgs e)
        {
            // Any status change goes back to page 1 before the reload.
            this._currentPageNumber = 1;
            if (btnStatus.Text == "全部")
                this._currentReadStatus = EnumReadStatus.All;
            else if (btnStatus.Text == "未读")
                this._currentReadStatus = EnumReadStatus.UnRead;
            else
                this._currentReadStatus = EnumReadStatus.HasRead;
            this.StartAsynchGetMessageInfoList();
        }

        /// <summary>
        /// 显示所有消息    
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiAll_Click(object sender, EventArgs e)
        {
            // Setting the text raises TextChanged, which reloads. Picking the item already shown
            // leaves the text unchanged, so nothing reloads.
            btnStatus.Text = TsmiAll.Text;
            CmsStatus.Hide();
        }

        /// <summary>
        /// 只显示未读消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiUnread_Click(object sender, EventArgs e)
        {
            btnStatus.Text = TsmiUnread.Text;
            CmsStatus.Hide();
        }

        /// <summary>
        /// 只显示已读消息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TsmiHasread_Click(object sender, EventArgs e)
        {
            btnStatus.Text = TsmiHasread.Text;
            CmsStatus.Hide();
        }

        /// <summary>
        /// 全部删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            // Only the messages on the current page are deleted, as the prompt says.
            PnlExPrompt.Select();
            string prompt = "您确定要删除当前页所有消息吗？";
            if (FrmMessage.Instance.ShowMessageBox(prompt, FrmMessageType.WarningQuestion) == DialogResult.OK)
            {
                _removeMessageCode.Clear();
                foreach (CtrlMessageInfo cmi in PnlExMessage.Controls)
                {
                    // Collects the Tag code of every message control on the page.
                    _removeMessageCode.Add(cmi.Tag.ToString());
                }
                this.StartAsynchRemoveMessage();
            }
        }

        /// <summary>
        /// 设置已读状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmi_ReadEvent(object sender, EventArgs e)
        {
            // The event may come from a child control, so the owning message control is found by
            // walking up the parents.
            CtrlMessageInfo cmi = GetCtrlMessageInfo(sender);
            _statusMessageCode.Clear();
            _statusMessageCode.Add(cmi.Tag.ToString());
            // The server is asked only for unread messages, but the fold toggle below runs on
            // every click.
            if (!cmi.IsRead)
                StartAsynchSetMsgReadStatus();


            //收起按钮
            if (cmi.IsFold)
            {
                cmi.CalculateHeight();
                // Expands to content plus title plus a 12-pixel margin; folding leaves the title
                // and 2 pixels.
                cmi.Height = cmi.ContentHeight + cmi.TitleHeight + 12;
                cmi.IsFold = false;
            }
            else
            {
                cmi.Height = cmi.TitleHeight + 2;
                cmi.IsFold = true;
            }
        }

        /// <summary>
        /// 全部标记为已读
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabSetStatus_Click(object sender, EventArgs e)
        {
            // Collects only unread codes. With none, the request still goes out with an empty list
            // and the count drops by 0.
            _statusMessageCode.Clear();
            foreach (CtrlMessageInfo cmi in PnlExMessage.Controls)
            {
                if (!cmi.IsRead)
                    _statusMessageCode.Add(cmi.Tag.ToString());
            }
            this.StartAsynchSetMsgReadStatus();
        }

        /// <summary>
        /// 标记为已读
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmi_SetReadStatusEvent(object sender, EventArgs e)
        {
            // Same lookup as cmi_ReadEvent, but without folding or unfolding.
            CtrlMessageInfo cmi = GetCtrlMessageInfo(sender);
            _statusMessageCode.Clear();
            _statusMessageCode.Add(cmi.Tag.ToString());
            if (!cmi.IsRead)
                StartAsynchSetMsgReadStatus();
        }

        /// <summary>
        /// Recurses up Parent until it reaches a CtrlMessageInfo. If no ancestor is one, it reaches
        /// null and throws NullReferenceException.
        /// </summary>
        private CtrlMessageInfo GetCtrlMessageInfo(object sender)
        {
            if (sender is CtrlMessageInfo)
                return sender as CtrlMessageInfo;
            else
                return GetCtrlMessageInfo((sender as Control).Parent);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmi_RemoveEvent(object sender, EventArgs e)
        {
            _removeMessageCode.Clear();
            // Unlike the read handlers, this expects the sender to be the message control itself.
            CtrlMessageInfo cmi = sender as CtrlMessageInfo;
            _removeMessageCode.Add(cmi.Tag.ToString());
            StartAsynchRemoveMessage();

        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnFirst_Click(object sender, EventArgs e)
        {
            // Each paging handler ignores clicks that would not change the page, then reloads.
            if (_currentPageNumber == 1)
                return;
            _currentPageNumber = 1;
            this.StartAsynchGetMessageInfoList();
        }

        /// <summary>
        /// 上一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPrev_Click(object sender, EventArgs e)
        {
            if (_currentPageNumber == 1)
                return;
            _currentPageNumber--;
            this.StartAsynchGetMessageInfoList();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            // Compares with the page count stored by the last ControlFormDisplay.
            if (_currentPageNumber == _pageCount)
                return;
            _currentPageNumber++;
            this.StartAsynchGetMessageInfoList();
        }

        /// <summary>
        /// 尾页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnLast_Click(object sender, EventArgs e)
        {
            if (this._currentPageNumber == this._pageCount)
                return;
            // Jumps to the last known page count; the reload recomputes it.
            this._currentPageNumber = this._pageCount;
            this.StartAsynchGetMessageInfoList();
        }

        #region 定时器推送

        private void tmPushMessage_Tick(object sender, EventArgs e)
        {
            // Each tick starts one push request. The request stops the timer and its completion
            // restarts it, so requests do not overlap.
            this.StartAsynchPushMessage();
        }

        /// <summary>
        /// 异步收到推送消息的信号
        /// </summary>
        /// <param name="loaderObject"></param>
        private void AsynchPushMessageComplete(ref LoaderObject loaderObject)
        {
            try
            {
                // With a handle, the pop-up is shown directly. Without one, it is queued on the
                // first open form's thread, and any failure there is logged.
                if (this.IsHandleCreated)
                {
                    ShowNewMsg(loaderObject);
                    return;
                }
                if (Application.OpenForms[0].InvokeRequired)
                {
                    Application.OpenForms[0].BeginInvoke(new Action<LoaderObject>(ShowNewMsg), loaderObject);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }
            finally
            {
                // Runs whether or not a pop-up was shown or an error occurred, so polling
                // continues.
                tmPushMessage.Start();
            }
        }
        #endregion

        /// <summary>
        /// 更换皮肤，更改背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SkinChanged(object sender, EventArgs e)
        {
            // The sender must be a Color, or the cast throws. The new colour becomes the highlight
            // used for later type selections.
            GlobalColors.NaviActiveBackColor = (Color)sender;
            SetFormColor((Color)sender);
        }

        /// <summary>
        /// 鼠标移进变色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_MouseEnter(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = Color.FromArgb(218, 218, 218);
        }

        /// <summary>
        /// 鼠标移出之后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnl_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave can fire while the pointer is still over the panel, for example over a
            // child control. The check compares the panel's screen bounds with the pointer and
            // keeps the hover colour in that case.
            if ((sender as Panel).RectangleToScreen((sender as Panel).ClientRectangle).Contains(MousePosition))  //重点是理解判断矩形中是否包含鼠标的坐标的语句部分
            {
                (sender as Panel).BackColor = Color.FromArgb(218, 218, 218);
            }
            else
                (sender as Panel).BackColor = Color.Transparent;
        }

        /// <summary>
        /// 当窗体大小改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmMessageCenterMain_SizeChanged(object sender, EventArgs e)
        {
            // Centres the spinner again after a resize with the same formula as the list load.
            this.PbInProcess.Top = this.PnlExMessage.Height / 2 - this.PbInProcess.Height / 2 + this.PnlExPrompt.Height;
            this.PbInProcess.Left = this.PnlExMessage.Width / 2 - this.PbInProcess.Width / 2;

            // Centres the empty-list label again in the same way.
            this.lblNoMessage.Top = this.PnlExMessage.Height / 2 - this.lblNoMessage.Height / 2 + this.PnlExPrompt.Height;
            this.lblNoMessage.Left = this.PnlExMessage.Width / 2 - this.lblNoMessage.Width / 2;
        }

        /// <summary>
        /// 打开“全部 未读 已读”菜单时保持焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmsStatus_Opened(object sender, EventArgs e)
        {
            // Keeps the button highlighted while its menu is open.
            btnStatus.BackColor = Consts.BUTTON_FOCUSCOLOR;
        }

        /// <summary>
        /// 关闭后取消焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmsStatus_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Restores the button colour however the menu was closed.
            btnStatus.BackColor = Consts.BUTTON_UNFOCUSCOLOR;
        }
        /// <summary>
        /// 鼠标离开后隐藏控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmsStatus_MouseLeave(object sender, EventArgs e)
        {
            // The menu closes as soon as the pointer leaves it, and the button colour is restored.
            this.CmsStatus.Hide();
            this.btnStatus.BackColor = Consts.BUTTON_UNFOCUSCOLOR;
        }

    }
}
