/*
 * Shows one bid package as a rounded card with its number and name, a coloured status line, a
 * sign-in checkbox and a link for viewing sign-in details. The constructor picks the first look
 * from the controller's StatusInfo. After that, the StatusChange and EnterRoom callbacks move
 * their work onto the UI thread through Invoke and redraw the card. The _curentStatus code ("01"
 * not opened, "02" signing, "03" signed) is shared by all of these paths. It lets repeated status
 * pushes redraw only when the state changes, and lets BidMeetingOpenEvent fire when a package
 * leaves "01". The view link fetches sign-in data on a worker thread and then opens a modal sign
 * form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls;
using Comm.Controls.VCL;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.BatchPacksBidOpeningV4.Controllers;
using WELRITEC.BatchPacksBidOpeningV4;
using WELRITEC.BatchPacksBidOpeningV4.View.control;
using WELRITEC.BidOpeningServiceV3;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.FrmMessageBox;
using Comm.Library.Security;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// 内外网导航Block 签到
    /// </summary>
    public partial class CtrlSignBlock : UserControl, IStatusChangeHandler, IEnterRoomHandler
    {
        #region API Methods
        /// <summary>
        /// Win32 imports for bringing a window to the front and setting how it is shown.
        /// WS_SHOWNORMAL's value of 1 matches the Win32 "show normal" command accepted as
        /// ShowWindowAsync's cmdShow.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        private const int WS_SHOWNORMAL = 1;
        #endregion

        /// <summary>
        /// 标包状态控制 
        /// </summary>
        private PackBidOpeningStatusController _packStatus = null;
        /// <summary>
        /// Returns the controller passed to the two-argument constructor. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        public PackBidOpeningStatusController PackStatus
        {
            get { return _packStatus; }
        }

        /// <summary>
        /// 标包开标大厅是否正在初始化（控制签到和开标大厅进入按钮状态） 
        /// </summary>
        private bool _isInitializing = false;
        /// <summary>
        /// 未到时间颜色 橙色
        /// </summary>
        private Color UnOverColor = Color.FromArgb(255, 153, 0);
        /// <summary>
        /// 达到时间颜色 绿色
        /// </summary>
        private Color OverColor = Color.FromArgb(24, 183, 84);
        /// <summary>
        /// Scratch buffer for translated text. Each lookup first stores the Chinese default here,
        /// then passes it by ref to GetValueByKey. The default therefore stands whenever the lookup
        /// leaves it unchanged.
        /// </summary>
        private string langVal = "";//多语言变量
        /// <summary>
        /// Raised from StatusChange with the package controller as sender and null event args, once
        /// the meeting starts for a package that was showing "01".
        /// </summary>
        public event EventHandler BidMeetingOpenEvent;

        /// <summary>
        /// Leaves _packStatus null. Every member that reads it (PackStatus, the view link handler)
        /// expects the two-argument constructor instead.
        /// </summary>
        public CtrlSignBlock()
        {
            InitializeComponent();
        }

        /// <summary>
        /// packStatus and its PackInfo must be non-null, because the title is built from them
        /// before any check. Only StatusInfo may be null.
        /// </summary>
        public CtrlSignBlock(PackBidOpeningStatusController packStatus, bool isInitializing)
        {
            InitializeComponent();
            langVal = "查看";
            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblView", ref langVal);
            lblView.Text = langVal;
            _packStatus = packStatus;
            _isInitializing = isInitializing;
            // Example: PackNo "001" and PackName "Lot A" give the title "[001]Lot A". AutoEllipsis
            // trims long names to the label's width.
            lblTenderName.Text = "[" + packStatus.PackInfo.PackNo + "]" + packStatus.PackInfo.PackName;

            // A missing StatusInfo gets the same loading look as the initializing case.
            // _curentStatus stays empty, so the first StatusChange treats whatever it reports as a
            // new state.
            if (packStatus.StatusInfo != null)
            {
                if (isInitializing)
                {
                    // While data loads, the checkbox is cleared and disabled and the spinner
                    // replaces the tip icon. _curentStatus is not set on this path.
                    cboxSign.Checked = false;
                    cboxSign.Enabled = false;
                    lblStatus.Text = "加载数据中";
                    langVal = "加载数据中";
                    Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusLoading", ref langVal);
                    lblStatus.Text = langVal;
                    picLoading.Visible = true;
                    picTip.Visible = false;
                    lblView.Visible = false;
                    SetBlockUnOverStyle();
                }
                else
                {
                    // Three-way choice. If the meeting has neither started nor ended, the card
                    // shows "01". If it has started or ended but sign-in is incomplete, it shows
                    // "02". Otherwise it shows "03".
                    if (!packStatus.StatusInfo.IsOpenMeetingStart() && !packStatus.StatusInfo.IsOpenMeetingEnd())
                    {
                        lblStatus.Text = "未开启";
                        langVal = "未开启";
                        Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                        lblStatus.Text = langVal;
                        cboxSign.Visible = false;
                        // Recording "01" is what later lets StatusChange spot the opening and
                        // raise BidMeetingOpenEvent.
                        _curentStatus = "01";
                        picTip.Visible = true;
                        lblView.Visible = false;
                        SetBlockUnOverStyle();
                    }
                    else if (!packStatus.StatusInfo.IsSignComplete())
                    {
                        lblStatus.Text = "未签到";
                        langVal = "未签到";
                        Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                        lblStatus.Text = langVal;
                        cboxSign.Enabled = true;
                        cboxSign.Visible = true;
                        cboxSign.Checked = true;
                        picTip.Visible = true;
                        lblView.Visible = false;
                        SetBlockUnOverStyle();
                        _curentStatus = "02";
                        //判断标包是否已经流标或者废标
                        if (packStatus.StatusInfo.BidOpeningIsOver())
                        {
                            cboxSign.Visible = false;
                            if (BidOpeningIsFinishEvent != null)
                            {
                                BidOpeningIsFinishEvent(null, null);
                            }
                        }
                    }
                    else
                    {
                        _curentStatus = "03";
                        cboxSign.Visible = false;
                        lblStatus.Text = "已签到";
                        langVal = "已签到";
                        Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
                        lblStatus.Text = langVal;
                        lblView.Visible = true;
                        picTip.Visible = true;
                        SetBlockOverStyle();
                    }
                }
            }
            else
            {
                cboxSign.Checked = false;
                cboxSign.Enabled = false;
                lblStatus.Text = "加载数据中";
                langVal = "加载数据中";
                Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusLoading", ref langVal);
                lblStatus.Text = langVal;
                picLoading.Visible = true;
                picTip.Visible = false;
                SetBlockUnOverStyle();
            }
        }

        /// <summary>
        /// 进入开标大厅
        /// </summary>
        /// <param name="roomInfo"></param>
        public void EnterRoom(PackBidOpeningRoomInfo roomInfo)
        {
            // Calls that arrive before the window handle exists are dropped. Invoke blocks the
            // calling thread until the UI thread has run the delegate.
            if (this.IsHandleCreated)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // A null roomInfo, or a room that cannot be entered, puts the card back to the
                    // not-opened state "01" and hides the spinner.
                    if (roomInfo == null || (roomInfo != null && !roomInfo.IsCanEnterRoom()))
                    {
                        lblStatus.Text = "未开启";
                        langVal = "未开启";
                        Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                        lblStatus.Text = langVal;
                        cboxSign.Visible = false;
                        picLoading.Visible = false;
                        picTip.Visible = true;
                        _curentStatus = "01";
                        SetBlockUnOverStyle();
                    }
                    else
                    {

                        // A control built while initializing switches to the green "load complete"
                        // look. Otherwise it shows not-signed with the checkbox enabled and
                        // checked. Neither branch changes _curentStatus.
                        if (_isInitializing)
                        {
                            lblStatus.Text = "加载完成";
                            langVal = "加载完成";
                            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusLoadComplete", ref langVal);
                            lblStatus.Text = langVal;
                            picLoading.Visible = false;
                            picTip.Visible = true;
                            SetBlockOverStyle();
                        }
                        else
                        {
                            lblStatus.Text = "未签到";
                            langVal = "未签到";
                            Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                            lblStatus.Text = langVal;
                            cboxSign.Enabled = true;
                            cboxSign.Visible = true;
                            cboxSign.Checked = true;
                            picTip.Visible = true;
                            SetBlockUnOverStyle();
                        }
                    }
                });
            }
        }


        /// <summary>
        /// StatusChange raises this at most once per control, guarded by isFinish. Sender and args
        /// are both null.
        /// </summary>
        public event EventHandler BidOpeningIsFinishEvent;//开标已经完成
        /// <summary>
        /// 接收状态改变事件
        /// </summary>
        /// <param name="statusInfo"></param>
        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {
            // statusInfo must be non-null, since it is read inside the delegate. Pushes where the
            // meeting has not started change nothing at all.
            if (this.IsHandleCreated)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    //开标开始（开启完成）
                    if (statusInfo.IsOpenMeetingStart())
                    {
                        //之前的状态为"未开启"
                        if (_curentStatus == "01")
                        {
                            // Fires only on the move out of "01". Later in the same call
                            // _curentStatus becomes "02" or "03". Example: two successive
                            // "started" pushes raise the event on the first call only.
                            if (BidMeetingOpenEvent != null)
                            {
                                //开窗通知
                                BidMeetingOpenEvent(_packStatus, null);
                            }
                        }

                        //签到进行时
                        if (!statusInfo.IsSignComplete())
                        {
                            picTip.Visible = true;
                            SetBlockUnOverStyle();
                            // The label and checkbox are redrawn only when entering "02". Checked
                            // is not reset here, so a repeated push leaves the user's tick as it
                            // was.
                            if (_curentStatus != "02")
                            {
                                lblStatus.Text = "未签到";
                                langVal = "未签到";
                                Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                                lblStatus.Text = langVal;
                                cboxSign.Enabled = true;
                                cboxSign.Visible = true;
                                lblView.Visible = false;
                            }
                            _curentStatus = "02";

                            //判断标包是否已经流标或者废标
                            if (statusInfo.BidOpeningIsOver())
                            {
                                cboxSign.Visible = false;
                                lblView.Visible = false;
                                if (!isFinish)
                                {
                                    isFinish = true;
                                    if (BidOpeningIsFinishEvent != null)
                                    {
                                        BidOpeningIsFinishEvent(null, null);
                                    }
                                }                                
                            }
                        }
                        else
                        {
                            // Entering "03" swaps the checkbox for the view link and applies the
                            // green style. Later pushes that are already "03" skip the redraw.
                            if (_curentStatus != "03")
                            {
                                lblStatus.Text = "已签到";
                                langVal = "已签到";
                                Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
                                lblStatus.Text = langVal;
                                cboxSign.Visible = false;
                                lblView.Visible = true;
                                lblView.Visible = true;
                                picTip.Visible = true;
                                SetBlockOverStyle();
                            }
                            _curentStatus = "03";
                        }
                        
                    }

                });
            }
        }
       
        /// <summary>
        /// Forces the signed look without Invoke, so callers must already be on the UI thread.
        /// Setting "03" makes a later sign-complete push skip its redraw.
        /// </summary>
        public void SetSignedUI()
        {            
                    _curentStatus = "03";
                    lblStatus.Text = "已签到";
                    langVal = "已签到";
                    Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusSigned", ref langVal);
                    lblStatus.Text = langVal;
                    cboxSign.Visible = false;
                    cboxSign.Visible = false;
                    lblView.Visible = true;
                    lblView.Visible = true;
                    picTip.Visible = true;
                    SetBlockOverStyle();
        }

        /// <summary>
        /// 签到查看--点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llblView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The spinner is shown and the link disabled before the fetch starts, which blocks
            // repeat clicks. Both outcome branches below undo this.
            picLoading.Visible = true;
            picTip.Visible = false;
            lblView.Enabled = false;

            // Filled by ref by the service call with detail text, which is appended to the failure
            // message.
            string linfo = string.Empty;
            
            // The stage id is worked out on the UI thread before the worker starts and is captured
            // by the lambda.
            string stageId = Common.Consts.GetStageId(_packStatus.PackInfo);

           
            /*获取签到实体*/
            Thread t = new Thread(() =>
            {                            
                BidOpeningSignInfo signInfo = ServiceController.Instance().GetBidOpeningSignInfo(_packStatus.PackInfo.PackNo, stageId, ref linfo);
                // A null result counts as failure. The controls are restored and a modal message
                // shows the translated text followed by linfo.
                if (signInfo == null)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke((MethodInvoker)delegate
                        {
                            picLoading.Visible = false;
                            picTip.Visible = true;
                            lblView.Enabled = true;

                            langVal = "获取信息失败";
                            Common.Consts.GetLangHelperInstance().GetValueByKey("MsgBox_GetSignInfoFailed", ref langVal);
                            FrmMessage.ShowModal(langVal + linfo);//获取签到信息失败:
                        });
                    }

                    return;
                }
                if (this.IsHandleCreated)
                {
                    this.Invoke((MethodInvoker)delegate
                    {
                        picLoading.Visible = false;
                        picTip.Visible = true;
                        lblView.Enabled = true;
                        // A configuration switch chooses which of the two sign forms to show.
                        // Either one is shown modally, owned by this control, and disposed after
                        // it closes.
                        bool privitoSign = Common.Consts.Instance.GetIsUsePRIVITOSignFrm();
                        if (privitoSign)
                        {
                            FrmSign_PRIVITO frmSign = new FrmSign_PRIVITO(signInfo);
                            DialogResult result = frmSign.ShowDialog(this);
                            frmSign.Dispose();
                        }
                        else
                        {
                            FrmSign frmSign = new FrmSign(signInfo);
                            DialogResult result = frmSign.ShowDialog(this);
                            frmSign.Dispose();
                        }
                    });
                }

            });
            t.Start();
        }
        /// <summary>
        /// 未完成样式（橙色），已完成样式（绿色）
        /// </summary>
        private void SetBlockUnOverStyle()
        {
            picTip.Image = Properties.Resources.tip;
            picStatus.BackgroundImage = Properties.Resources.book_disabled;
            lblStatus.ForeColor = UnOverColor;
        }
        private void SetBlockOverStyle()
        {
            picTip.Image = Properties.Resources.right;
            picStatus.BackgroundImage = Properties.Resources.book;
            lblStatus.ForeColor = OverColor;
        }
        /// <summary>
        /// Empty until a state is known, then "01", "02" or "03" as set by the constructor,
        /// StatusChange, EnterRoom's not-opened branch and SetSignedUI.
        /// </summary>
        private string _curentStatus = string.Empty;
        /// <summary>
        /// Set once by StatusChange when a package is found to be over.
        /// </summary>
        private bool isFinish = false;

        /// <summary>
        /// 根据label的文本自动设置宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            // The label does not size itself, so its width is set to the measured text width
            // rounded up plus 18 pixels of padding. Example: a width of 47.3 gives 48 + 18 = 66.
            LabelRound label = sender as LabelRound;

            // A fresh Graphics is made for each text change and disposed straight after measuring.
            Graphics g = this.CreateGraphics();
            SizeF size = g.MeasureString(label.Text, label.Font);
            g.Dispose();
            label.Width = Convert.ToInt32(System.Math.Ceiling(size.Width)) + 18;
        }

        /// <summary>
        /// 开标直播
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llabLiveCamera_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
    }
}
