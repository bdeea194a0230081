/*
 * Shows one bid package as a card with its name and bid-opening status, and keeps that display in
 * step with status pushes. The constructor picks the first display from the controller's
 * StatusInfo. EnterRoom and StatusChange then redraw the card on the UI thread through Invoke. The
 * _curentStatus code ("01", "02", "03") remembers the state last shown, so that a transition
 * raises BidMeetingOpenEvent or BidOpeningIsFinishEvent and rewrites the label only when the state
 * actually changes. The view link fetches sign-in details on a worker thread and opens them in a
 * modal FrmSign. Every visible text is first set to a Chinese default and then passed to the
 * language helper for replacement.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Controls.VCL;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Controllers;

using WELRITEC.BidOpeningServiceV3;
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public partial class CtrlSignBlock : UserControl, IStatusChangeHandler, IEnterRoomHandler
    {
        /// <summary>
        /// Fixed by the constructor and never changed afterwards; EnterRoom reads it to choose
        /// between the "load complete" display and the "not signed in" display.
        /// </summary>
        private bool _isInitializing = false;
        /// <summary>
        /// Raised from StatusChange with the pack controller as sender, only on the move from "01"
        /// to a started meeting.
        /// </summary>
        public event EventHandler BidMeetingOpenEvent;

        /// <summary>
        /// Status text color for states that are not yet done; SetBlockOverStyle switches to
        /// OverColor for signed-in or loaded states.
        /// </summary>
        private Color UnOverColor = Color.FromArgb(255, 153, 0);
        private Color OverColor = Color.FromArgb(24, 183, 84);

        /// <summary>
        /// Shared scratch buffer for localized text; it is only written on the UI thread, either
        /// directly or inside Invoke lambdas.
        /// </summary>
        String langVal = "";
        /// <summary>
        /// 分包状态
        /// 01: 未开启 02:未签到，03:已签到
        /// </summary>
        private string _curentStatus = "";

        /// <summary>
        /// Supplies PackInfo for the title and for the sign-info request, and StatusInfo for the
        /// first display; it is also the sender of BidMeetingOpenEvent.
        /// </summary>
        private PackBidOpeningStatusController _packStatus;
        public PackBidOpeningStatusController PackStatus => _packStatus;

        /// <summary>
        /// 开标结束
        /// </summary>
        private bool isFinish = false;
        /// <summary>
        /// Designer constructor: no pack is bound and the designer sample text stays in place.
        /// </summary>
        public CtrlSignBlock()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Checks run in order and the first match wins: a null StatusInfo or isInitializing shows
        /// "loading", a meeting neither started nor ended gives "01", incomplete sign-in gives
        /// "02", and anything else gives "03".
        /// </summary>
        public CtrlSignBlock(PackBidOpeningStatusController packStatus, bool isInitializing)
        {
            InitializeComponent();
            langVal = "查看";
            // The default is passed by ref so the lookup can overwrite it with the localized text
            // for the key.
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblView", ref langVal);
            lblView.Text = langVal;
            _packStatus = packStatus;
            _isInitializing = isInitializing;
            // Title format: PackNo "A01" and PackName "Road" give "[A01]Road".
            lblTenderName.Text = $@"[{packStatus.PackInfo.PackNo}]{packStatus.PackInfo.PackName}";

            if (packStatus.StatusInfo != null)
            {
                // Returns before any status code is set, so _curentStatus stays "". A later
                // StatusChange then never sees "01" and does not raise BidMeetingOpenEvent for
                // this pack.
                if (isInitializing)
                {
                    this.cboxSign.Checked = false;
                    this.cboxSign.Enabled = false;
                    lblStatus.Text = "加载数据中";
                    langVal = "加载数据中";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusLoading", ref langVal);
                    lblStatus.Text = langVal;
                    this.picLoading.Visible = true;
                    this.picTip.Visible = false;
                    this.pnlOP.Visible = false;
                    SetBlockUnOverStyle();
                    return;
                }

                // Only the not-started and not-ended case counts as "01"; a status that reports
                // ended without started falls through to the sign-in checks.
                if (!packStatus.StatusInfo.IsOpenMeetingStart() && !packStatus.StatusInfo.IsOpenMeetingEnd())
                {
                    lblStatus.Text = "未开启";
                    langVal = "未开启";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                    lblStatus.Text = langVal;
                    this.pnlSelect.Visible = false;
                    this.cboxSign.Visible = false;
                    _curentStatus = "01";
                    picTip.Visible = true;
                    this.pnlOP.Visible = false;
                    SetBlockUnOverStyle();
                    return;
                }

                if (!packStatus.StatusInfo.IsSignComplete())
                {
                    lblStatus.Text = "未签到";
                    langVal = "未签到";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                    lblStatus.Text = langVal;
                    this.cboxSign.Enabled = true;
                    this.pnlSelect.Visible = true;
                    this.cboxSign.Visible = true;
                    this.cboxSign.Checked = true;
                    picTip.Visible = true;
                    this.pnlOP.Visible = false;
                    SetBlockUnOverStyle();
                    _curentStatus = "02";
                    // Once bidding is over, an unsigned pack loses its checkbox so it can no
                    // longer be selected.
                    if (packStatus.StatusInfo.BidOpeningIsOver())
                    {
                        this.pnlSelect.Visible = false;
                        this.cboxSign.Visible = false;
                        if (BidOpeningIsFinishEvent != null)
                        {
                            BidOpeningIsFinishEvent(null, null);
                        }
                    }

                    return;
                }

                // Signed in: the bottom bar and its view link appear, and the card takes the
                // completed style.
                _curentStatus = "03";
                this.pnlSelect.Visible = false;
                this.cboxSign.Visible = false;
                lblStatus.Text = "已签到";
                langVal = "已签到";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
                lblStatus.Text = langVal;
                this.pnlOP.Visible = true;
                lblView.Visible = true;
                picTip.Visible = true;
                SetBlockOverStyle();
                return;
            }

            // With no StatusInfo the card shows "loading" like the initializing case, but pnlOP
            // keeps its designer visibility with both links still hidden.
            this.cboxSign.Checked = false;
            this.cboxSign.Enabled = false;
            lblStatus.Text = "加载数据中";
            langVal = "加载数据中";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusLoading", ref langVal);
            lblStatus.Text = langVal;
            this.picLoading.Visible = true;
            this.picTip.Visible = false;
            SetBlockUnOverStyle();
        }
        /// <summary>
        /// Does nothing until the window handle exists; Invoke blocks the calling thread until the
        /// lambda has run on the UI thread.
        /// </summary>
        public void EnterRoom(PackBidOpeningRoomInfo roomInfo)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // A null room or one that cannot be entered shows "01" and clears the loading
                    // spinner that the constructor showed.
                    if (roomInfo == null || (roomInfo != null && !roomInfo.IsCanEnterRoom()))
                    {
                        lblStatus.Text = "未开启";
                        langVal = "未开启";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                        lblStatus.Text = langVal;
                        this.pnlSelect.Visible = false;
                        this.cboxSign.Visible = false;
                        picLoading.Visible = false;
                        picTip.Visible = true;
                        _curentStatus = "01";
                        SetBlockUnOverStyle();
                        return;
                    }

                    // After initialization loading, shows "load complete" in the completed style.
                    // The checkbox stays unchecked and disabled from the constructor, and
                    // _curentStatus is left as it was.
                    if (_isInitializing)
                    {
                        lblStatus.Text = "加载完成";
                        langVal = "加载完成";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusLoadComplete", ref langVal);
                        lblStatus.Text = langVal;
                        this.picLoading.Visible = false;
                        picTip.Visible = true;
                        SetBlockOverStyle();
                    }
                    else
                    {
                        // Enables and checks the checkbox so the pack is selected by default;
                        // _curentStatus is not updated on this path.
                        lblStatus.Text = "未签到";
                        langVal = "未签到";
                        Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                        lblStatus.Text = langVal;
                        this.cboxSign.Enabled = true;
                        this.pnlSelect.Visible = true;
                        this.cboxSign.Visible = true;
                        this.cboxSign.Checked = true;
                        picTip.Visible = true;
                        SetBlockUnOverStyle();
                    }
                }));
            }
        }
        /// <summary>
        /// Raised with a null sender and null args.
        /// </summary>
        public event EventHandler BidOpeningIsFinishEvent;
        /// <summary>
        /// Ignores any status whose meeting has not started, so a card in "01" keeps its display
        /// until the start arrives.
        /// </summary>
        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (statusInfo.IsOpenMeetingStart())
                    {
                        // Example: a card built as "01" receives its first started status, raises
                        // the event once, and then becomes "02" or "03", so later pushes skip this
                        // branch.
                        if (_curentStatus == "01")
                        {
                            //由未开标->开标，需要更新文件
                            if (this.BidMeetingOpenEvent != null)
                            {
                                this.BidMeetingOpenEvent(_packStatus, null);
                            }
                        }

                        if (!statusInfo.IsSignComplete())
                        {
                            picTip.Visible = true;
                            SetBlockUnOverStyle();

                            // The label and checkbox are rebuilt only on entry to "02"; repeated
                            // "02" pushes leave the user's checked state alone.
                            if (_curentStatus != "02")
                            {
                                lblStatus.Text = "未签到";
                                langVal = "未签到";
                                Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                                lblStatus.Text = langVal;
                                this.cboxSign.Enabled = true;
                                this.pnlSelect.Visible = true;
                                this.cboxSign.Visible = true;
                                this.pnlOP.Visible = false;
                            }

                            _curentStatus = "02";
                            // Hides selection and operations once bidding is over; isFinish limits
                            // the finish event to one raise from this method.
                            if (statusInfo.BidOpeningIsOver())
                            {
                                this.pnlSelect.Visible = false;
                                this.cboxSign.Visible = false;
                                this.pnlOP.Visible = false;
                                if (!isFinish && BidOpeningIsFinishEvent != null)
                                {
                                    isFinish = true;
                                    BidOpeningIsFinishEvent(null, null);
                                }                                
                            }

                            return;
                        }

                        // Redraws only on entry to "03", so repeated signed-in pushes cost
                        // nothing.
                        if (_curentStatus != "03")
                        {
                            lblStatus.Text = "已签到";
                            langVal = "已签到";
                            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
                            lblStatus.Text = langVal;
                            this.pnlSelect.Visible = false;
                            this.cboxSign.Visible = false;
                            this.pnlOP.Visible = true;
                            lblView.Visible = true;
                            picTip.Visible = true;
                            SetBlockOverStyle();
                        }
                        _curentStatus = "03";
                    }
                }));
            }
        }

        /// <summary>
        /// 切换为签到状态的UI
        /// </summary>
        public void SetSignedUI()
        {
            // Runs on the caller's thread without Invoke, so the caller must already be on the UI
            // thread. Setting "03" first makes a later signed-in StatusChange skip the redraw.
            _curentStatus = "03";
            lblStatus.Text = "已签到";
            langVal = "已签到";
            Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
            lblStatus.Text = langVal;
            this.pnlSelect.Visible = false;
            this.cboxSign.Visible = false;
            this.pnlOP.Visible = true;
            lblView.Visible = true;
            picTip.Visible = true;
            SetBlockOverStyle();
        }

        /// <summary>
        /// The spinner shows and the link is disabled while the request runs, so a second click
        /// cannot start another fetch; both paths back re-enable it.
        /// </summary>
        private void llblView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            picLoading.Visible = true;
            picTip.Visible = false;
            lblView.Enabled = false;
            string linfo = "";

            // Computed on the UI thread before the worker starts, so the thread only captures the
            // value.
            string stageId = Consts.GetStageId(_packStatus.PackInfo);
            // Runs the service call off the UI thread. linfo is captured and filled by ref, so the
            // failure message can include the service's detail text.
            Thread tdSnap = new Thread(() =>
            {
                BidOpeningSignInfo signInfo = ServiceController.Instance().GetBidOpeningSignInfo(_packStatus.PackInfo.PackNo,stageId, ref linfo);
                // A null result counts as failure: the link is restored and the localized prefix
                // is shown joined with linfo.
                if (signInfo == null)
                {
                    // Both UI updates are skipped when the control has no handle.
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(new MethodInvoker(() =>
                         {
                             picLoading.Visible = false;
                             picTip.Visible = true;
                             lblView.Enabled = true;
                             langVal = "获取信息失败";
                             Consts.GetLangHelperInstance().GetValueByKey("MsgBox_GetSignInfoFailed", ref langVal);
                             FrmMessageBox.FrmMessage.ShowModal($"{langVal}{linfo}");
                         }));
                    }

                    return;
                }

                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                   {
                       picLoading.Visible = false;
                       picTip.Visible = true;
                       lblView.Enabled = true;
                       // The dialog is owned by this control, shown modally, and disposed once it
                       // closes.
                       FrmSign win = new FrmSign(signInfo);
                       win.ShowDialog(this);
                       win.Dispose();
                   }));
                }
            });

            tdSnap.Start();
        }

        /// <summary>
        /// Sizes the rounded status label to its text. For example, a measured width of 40.2
        /// becomes Ceiling 41 plus 18 padding, giving 59 pixels.
        /// </summary>
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            LabelRound item = sender as LabelRound;

            // A temporary Graphics of this control is used only for measuring and is disposed
            // straight after.
            Graphics g = this.CreateGraphics();
            SizeF size = g.MeasureString(item.Text, item.Font);
            g.Dispose();
            item.Width = (int)Math.Ceiling(size.Width) + 18;
        }

        /// <summary>
        /// Pending style: tip icon and UnOverColor text.
        /// </summary>
        private void SetBlockUnOverStyle()
        {
            picTip.Image = Properties.Resources.tip;
            picStatus.BackgroundImage = Properties.Resources.book;
            lblStatus.ForeColor = UnOverColor;
        }
        /// <summary>
        /// Completed style: "right" icon and OverColor text; both styles reset picStatus to the
        /// same book image.
        /// </summary>
        private void SetBlockOverStyle()
        {
            picTip.Image = Properties.Resources.right;
            picStatus.BackgroundImage = Properties.Resources.book;
            lblStatus.ForeColor = OverColor;
        }

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        //参数为句柄
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Takes a window handle and a show command such as WS_SHOWNORMAL.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        extern static bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        const int WS_SHOWNORMAL = 1;
        private void llabLiveCamera_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
    }
}
