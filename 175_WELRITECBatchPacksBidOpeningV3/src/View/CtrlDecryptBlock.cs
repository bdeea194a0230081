/*
 * Shows one pack volume's decryption state as a tile with a status icon, tender name, status
 * badge, selection checkbox, and retry and import links. The PackBidOpeningStatusController
 * supplies the starting state. StatusChange reconciles later status pushes, and a decryption run
 * goes through StartBidOpening, BidOpeningStatusChange, then BidOpeningDone or
 * BidOpeningException. All of these end in the Status setter, which moves to the UI thread and
 * lets SetDecryptStatus restyle the controls. The flags IsCAMode, IsCountDown, IsHostStart and
 * IsBidOpeningOver decide whether the checkbox shows, and events report selection, retry, start,
 * progress, success, failure and meeting end to the owner.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CA.Interface;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BatchPacksBidOpeningV3.BusinessLogic;
using WELRITEC.BidOpeningServiceV3.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.BatchPacksBidOpeningV3.Common;
using WELRITEC.BatchPacksBidOpeningV3.Properties;

namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    public partial class CtrlDecryptBlock : UserControl, IStatusChangeHandler, IBidOpeningHandler
    {
        /// <summary>
        /// Scratch buffer passed by ref to the language helper; each branch first seeds it with the
        /// default text so that the lookup can replace it.
        /// </summary>
        private string langVal = "";

        private const string DecryptSucceed = "01";
        /// <summary>
        /// Also used as the text that BidOpeningStatusChange tests an incoming progress status ID
        /// against.
        /// </summary>
        private const string DecryptFailed = "02";
        private const string DecryptEnvelopeFailed = "03";

        /// <summary>
        /// Compared with the status info's SignStatus; "01" counts as signed in InitStatus and
        /// StatusChange.
        /// </summary>
        private const string Signed = "01";
        private const string UnSigned = "00";

        /// <summary>
        /// Backing field that the setter's lambda reads, so the value just assigned is the one
        /// rendered.
        /// </summary>
        private DecryptStatus status;

        public DecryptStatus Status
        {
            get { return status; }
            set
            {
                status = value;
                // Before the window handle exists, for example when the constructor calls
                // InitStatus, Invoke cannot be used, so the update runs inline. After that, Invoke
                // runs it on the UI thread and blocks until it finishes.
                if (IsHandleCreated)
                {
                    Invoke((MethodInvoker)(() => SetDecryptStatus(status)));
                }
                else
                {
                    SetDecryptStatus(status);
                }
            }
        }

        /// <summary>
        /// True only while the checkbox is both visible and enabled; Decrypting, WaitDecrypt and
        /// UnEnterBidOpenTime leave it visible but disabled, so it does not count as selectable.
        /// </summary>
        public bool HasCheckBox
        {
            get
            {
                return cbox.Visible && cbox.Enabled;
            }
        }

        /// <summary>
        /// Reads false whenever the checkbox is not selectable, whatever its Checked value is.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                if (HasCheckBox)
                {
                    return cbox.Checked;
                }
                else
                    return false;
            }
            // Writes are ignored when there is no selectable checkbox.
            set
            {
                if (HasCheckBox)
                {
                    // The handler is detached around the write so that a programmatic change does
                    // not raise CheckedChangedEvent. Callers that need the notification call
                    // cbox_CheckedChanged themselves afterwards, as the failure branches of
                    // SetDecryptStatus do.
                    cbox.CheckedChanged -= cbox_CheckedChanged;
                    cbox.Checked = value;
                    cbox.CheckedChanged += cbox_CheckedChanged;
                }
            }
        }

        public delegate void CheckedChangedDelegate();

        /// <summary>
        /// Raised when the selection changes while the checkbox is selectable, and once after a
        /// failure re-selects the block.
        /// </summary>
        public event CheckedChangedDelegate CheckedChangedEvent;

        /// <summary>
        /// Raised after a CA-mode retry has set Decrypting and started the async run.
        /// </summary>
        public event CheckedChangedDelegate RetryDecryptEvent;


        /// <summary>
        /// Raised by the DecryptFailed, AppDecryptFailed, AppNotFindCertFailed and NetBusyException
        /// branches of SetDecryptStatus, and by BidOpeningException for the other failure mappings.
        /// The sender is this block and the args are null.
        /// </summary>
        public event EventHandler FileDecryptFailed;

        private void DoFileDecryptFailed()
        {
            if (FileDecryptFailed != null)
                FileDecryptFailed(this, null);
        }

        /// <summary>
        /// Raised by BidOpeningDone once the status has become DecryptSucceed.
        /// </summary>
        public event EventHandler FileDecryptSuccess;

        private void DoFileDecryptSuccess()
        {
            if (FileDecryptSuccess != null)
                FileDecryptSuccess(this, null);
        }


        /// <summary>
        /// Raised by StartBidOpening after the block shows Decrypting.
        /// </summary>
        public event EventHandler FileDecrypting;

        private void DoFileDecrypting()
        {
            if (FileDecrypting != null)
                FileDecrypting(this, null);
        }



        /// <summary>
        /// Raised from StatusChange when the pack's meeting-over flag changes, after the block has
        /// been reset.
        /// </summary>
        public event EventHandler BidOpeningOver;

        private void DoBidOpeningOver()
        {
            if (BidOpeningOver != null)
            {
                BidOpeningOver(this, null);
            }
        }

        /// <summary>
        /// Pack-level controller that supplies the pack info, the status info and the async start
        /// methods. Only the parameterized constructor sets it.
        /// </summary>
        private PackBidOpeningStatusController _packStatus;

        public PackBidOpeningStatusController packBidOpeningStatusController
        {
            get { return _packStatus; }
        }

        /// <summary>
        /// StatusChange replaces it with the entry of the same BidType whenever a pushed status
        /// list contains one.
        /// </summary>
        private PackChildStatus _packChildStatus;

        /// <summary>
        /// The volume (bid type) of the pack this block decrypts.
        /// </summary>
        public PackChildStatus PackChildStatusInfo
        {
            get { return _packChildStatus; }
        }

        /// <summary>
        /// Raised when the host has started the decryption of this block's pack.
        /// </summary>
        public event EventHandler FileDecryptStart;

        /// <summary>
        /// The flags are set through their setters. IsHostStart = false hides the checkbox, while
        /// IsCountDown = false leaves the checkbox alone because that setter acts only on true.
        /// </summary>
        public CtrlDecryptBlock()
        {
            InitializeComponent();
            //设置默认为CA模式
            IsCAMode = true;
            IsCountDown = false;
            IsHostStart = false;
            IsBidOpeningOver = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor so that the flags are set before InitStatus
        /// picks a starting status.
        /// </summary>
        public CtrlDecryptBlock(PackBidOpeningStatusController packStatus, PackChildStatus packChildStatus)
            : this()
        {
            _packStatus = packStatus;
            _packChildStatus = packChildStatus;
            // Example: code "P01", name "Lot A" and bid type "Tech" give "[P01]Lot A Tech".
            lblTenderName.Text = "[" + packStatus.PackInfo.PackCode + "]" + packStatus.PackInfo.PackName + " " + packChildStatus.BidTypeName;
            InitStatus(packStatus);
        }

        /// <summary>
        /// Maps the pack status to a starting state. If the meeting has not started, the state is
        /// UnOpen. If it has started but the bidder has not signed, it is UnSign. Once signed, it
        /// is DecryptSucceed or UnDecrypt, depending on this volume's own result. IsBidOpeningOver
        /// is refreshed first so that SetDecryptStatus sees it when it decides checkbox visibility.
        /// </summary>
        private void InitStatus(PackBidOpeningStatusController packStatus)
        {
            IsBidOpeningOver = packStatus.StatusInfo.BidOpeningIsOver();
            //1.处开标会状态时：（开标会启动）
            if (packStatus.StatusInfo.OpenMeetingStatus == "01")
            {
                //判断签到状态
                if (packStatus.StatusInfo.SignStatus == Signed)
                {
                    //判断解密状态
                    if (_packChildStatus.IsSupplierDecryptSucceed())
                    {
                        Status = DecryptStatus.DecryptSucceed;
                    }
                    else
                    {
                        Status = DecryptStatus.UnDecrypt;
                    }
                }
                else
                {
                    Status = DecryptStatus.UnSign;
                }
            }
            else
            {
                //2.处开标会未启动状态时：
                Status = DecryptStatus.UnOpen;
            }
        }

        /// <summary>
        /// In protected mode a retry re-runs the guarantee-file import instead of the CA path.
        /// </summary>
        private void lblRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!IsCAMode)
            {
                llblProtectedMode_LinkClicked(lblProtectedMode, null);
                return;
            }
            // Decrypting is shown before the async start so the spinner appears at once; listeners
            // are told only after the run has been started.
            Status = DecryptStatus.Decrypting;
            StartAsyncBidOpening();
            if (RetryDecryptEvent != null)
            {
                RetryDecryptEvent();
            }
        }

        /// <summary>
        /// The whole reconciliation runs on the UI thread through Invoke.
        /// </summary>
        public void StatusChange(BidOpeningStatusInfo statusInfo)
        {

            Invoke((MethodInvoker)(() =>
            {
                LogHelper.WriteLog("签到状态：" + statusInfo.SignStatus + "-解密状态：" + statusInfo.DecryptionStatus + "-开标会是否启动状态：" + statusInfo.OpenMeetingStatus);
                // Matched by BidType; when no entry matches, the previous child status is kept.
                PackChildStatus child = statusInfo.PackChildStatusList.Find(o => o.BidType == _packChildStatus.BidType);
                if (child != null)
                {
                    _packChildStatus = child;
                }
                //若已解密成功则不判断
                if (_packChildStatus.IsSupplierDecryptSucceed() && Status != DecryptStatus.DecryptSucceed)
                {
                    // At most one transition happens per push. A newly reported success wins;
                    // otherwise UnOpen becomes UnSign when the meeting starts, and UnSign becomes
                    // UnDecrypt once signed. The Status check keeps a block that has already
                    // succeeded from raising success again.
                    LogHelper.WriteLog("StatusChange 解密成功");
                    Status = DecryptStatus.DecryptSucceed;//更改状态
                    // BidOpeningDone's Invoke is re-entered on the UI thread, so it runs
                    // synchronously. It measures DecryptTime from _startTime, which only
                    // StartBidOpening sets.
                    BidOpeningDone();
                }
                else if (Status == DecryptStatus.UnOpen && statusInfo.IsOpenMeetingStart())
                {
                    Status = DecryptStatus.UnSign;//更改状态
                }
                else if (Status == DecryptStatus.UnSign && statusInfo.SignStatus == Signed)
                {
                    Status = DecryptStatus.UnDecrypt;//更改状态
                }

                if (statusInfo.IsDecryptionStart() && !IsHostStart && !IsBidOpeningOver)
                {
                    // The host starts decryption once the opening time has come: the countdown is over.
                    IsCountDown = false;
                    // Setting this shows the checkbox again when the status is UnDecrypt; the flag
                    // also keeps FileDecryptStart from firing on later pushes.
                    IsHostStart = true;
                    if (FileDecryptStart != null)
                    {
                        FileDecryptStart(this, null);
                    }
                }
                LogHelper.WriteLog("StatusChange " + IsCountDown + ":" + IsHostStart + ":" + IsCAMode);
                // The checkbox is hidden during the countdown, before the host starts the meeting,
                // and in protected mode. The host's start above shows it again.
                if (IsCountDown || !IsHostStart || !IsCAMode)
                {
                    cbox.Visible = false;
                }

                // Compares the cached flag with the pack's current one, so this reset runs once
                // for each change in either direction.
                if (IsBidOpeningOver != _packStatus.StatusInfo.BidOpeningIsOver())
                {
                    IsBidOpeningOver = _packStatus.StatusInfo.BidOpeningIsOver();

                    if (!_isCAMode)
                    {
                        // The mode is set before QuitProtectedMode runs, so the UnDecrypt it may
                        // assign renders in CA style instead of showing the import link again.
                        _isCAMode = true;
                        QuitProtectedMode();
                    }
                    // Every action control is hidden. InitStatus then recomputes the status, and
                    // the status branches keep the checkbox hidden because they use
                    // !IsBidOpeningOver.
                    cbox.Visible = false;
                    lblRefresh.Visible = false;
                    lblProtectedMode.Visible = false;
                    picLoading.Visible = false;

                    InitStatus(_packStatus);

                    DoBidOpeningOver();
                }
            }));
        }

        /// <summary>
        /// Starts CA initialisation and decryption for this volume's BidType only, through the pack
        /// controller.
        /// </summary>
        public void StartAsyncBidOpening()
        {
            packBidOpeningStatusController.StartAsyncInitCAAndBidOpening(_packChildStatus.BidType);
        }

        /// <summary>
        /// True from StartBidOpening until BidOpeningDone or a handled BidOpeningException.
        /// </summary>
        private bool _isDecrypting = false;

        public bool IsDecrypting
        {
            get { return _isDecrypting; }
            set { _isDecrypting = value; }
        }

        /// <summary>
        /// Set only by StartBidOpening; DecryptTime is measured from it.
        /// </summary>
        private DateTime _startTime;

        TimeSpan _ts;
        public TimeSpan DecryptTime
        {
            get { return _ts; }
        }

        /// <summary>
        /// Last progress status ID received through BidOpeningStatusChange.
        /// </summary>
        private string _decryptStatusID;
        public string DecryptStatusID
        {
            get { return _decryptStatusID; }
        }

        public void StartBidOpening()
        {
            Invoke((MethodInvoker)(() =>
            {
                _startTime = DateTime.Now;
                Status = DecryptStatus.Decrypting;
                _isDecrypting = true;

                DoFileDecrypting();
            }));
        }

        /// <summary>
        /// Maps a progress ID to badge text using substring tests. "02" hits the first branch, "03"
        /// or "04" hits the second because "03,04" contains either, and "05" hits the third. Any
        /// other ID keeps the current text but still updates the tooltip.
        /// </summary>
        public void BidOpeningStatusChange(BidOpeningStatusChangeEventArgs e)
        {
            Invoke((MethodInvoker)(() =>
            {
                _decryptStatusID = e.StatusId;
                if (DecryptFailed.Contains(e.StatusId))
                {
                    lblStatus.Text = "正在请求解密";
                    langVal = "正在请求解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecrypting", ref langVal);
                    lblStatus.Text = langVal;
                }
                else if ("03,04".Contains(e.StatusId))
                {
                    lblStatus.Text = "正在排队中";
                    langVal = "正在排队中";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecrypting", ref langVal);
                    lblStatus.Text = langVal;
                }
                else if ("05".Contains(e.StatusId))
                {
                    lblStatus.Text = "正在解密";
                    langVal = "正在解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecrypting", ref langVal);
                    lblStatus.Text = langVal;
                }
                // The progress description becomes the tooltip on the badge and the tender name,
                // until BidOpeningDone or the next Decrypting state deactivates it.
                toolTipExceptionMessage.Active = true;
                toolTipExceptionMessage.SetToolTip(lblStatus, e.StatusInfo);
                toolTipExceptionMessage.SetToolTip(lblTenderName, e.StatusInfo);
            }));

        }

        public void BidOpeningException(Exception ex)
        {
            Invoke((MethodInvoker)(() =>
            {
                // Ignored unless a run started by StartBidOpening is still open, so a late or
                // repeated exception cannot overwrite the status.
                if (!_isDecrypting) return;
                _ts = DateTime.Now - _startTime;

                LogHelper.WriteLog("BidOpeningException : " + ex.Message);

                // HandleException sets Status, which renders the failure. For four of the statuses
                // the render also raises FileDecryptFailed.
                HandleException(ex);
                toolTipExceptionMessage.Active = true;
                toolTipExceptionMessage.SetToolTip(lblStatus, ex.Message);
                toolTipExceptionMessage.SetToolTip(lblTenderName, ex.Message);

                // So the event is raised here only for the other mappings (UnDecrypt,
                // CANotMatchFailed, UseKeyDecrypt), and listeners hear of each failure once.
                if (Status != DecryptStatus.DecryptFailed && Status != DecryptStatus.NetBusyException
                    && Status != DecryptStatus.AppDecryptFailed && Status != DecryptStatus.AppNotFindCertFailed)
                    DoFileDecryptFailed();
                _isDecrypting = false;
            }));
        }


        /// <summary>
        /// Success path; StatusChange also calls it when a status push reports success first.
        /// </summary>
        public void BidOpeningDone()
        {
            Invoke((MethodInvoker)(() =>
            {
                _ts = DateTime.Now - _startTime;
                Status = DecryptStatus.DecryptSucceed;
                DoFileDecryptSuccess();
                // Removes the progress or error tooltips left over from the run.
                toolTipExceptionMessage.Active = false;
                _isDecrypting = false;
            }));
        }

        /// <summary>
        /// Calls with a null sender from SetDecryptStatus pass through the same guard, so nothing
        /// is forwarded while the checkbox is not selectable.
        /// </summary>
        private void cbox_CheckedChanged(object sender, EventArgs e)
        {
            if (HasCheckBox)
            {
                if (CheckedChangedEvent != null)
                {
                    CheckedChangedEvent();
                }
            }
        }

        /// <summary>
        /// Swaps the badge for the import link, centred on the badge's row. Does nothing once the
        /// meeting is over, and does not change IsCAMode.
        /// </summary>
        public void EnterProtectedMode()
        {
            if (!IsBidOpeningOver)
            {
                lblProtectedMode.Location = new Point((Width - lblProtectedMode.Width) / 2, lblStatus.Location.Y);
                lblProtectedMode.Visible = true;
                lblStatus.Visible = false;
                cbox.Visible = false;
                lblRefresh.Visible = false;
            }
        }

        /// <summary>
        /// Restores the badge and, if the meeting is not over, the checkbox. Network and generic
        /// failures are reset to UnDecrypt so the block can be selected again for a CA run; other
        /// statuses are kept.
        /// </summary>
        public void QuitProtectedMode()
        {
            lblProtectedMode.Visible = false;
            lblStatus.Visible = true;
            cbox.Visible = !IsBidOpeningOver;
            lblRefresh.Visible = false;
            if (Status == DecryptStatus.DecryptFailed || Status == DecryptStatus.NetBusyException)
            {
                Status = DecryptStatus.UnDecrypt;
            }
        }

        /// <summary>
        /// Passes this block to the controller, which runs the import-based decryption and reports
        /// back through the handler methods.
        /// </summary>
        private void llblProtectedMode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            packBidOpeningStatusController.StartAsyncImportBidGuaranteeEnvelopBidOpening(this);
        }

        /// <summary>
        /// The success-image swap and the UnOpen block are separate ifs placed ahead of the chain.
        /// DecryptSucceed therefore also reaches its later branch, and UnOpen matches nothing in
        /// the chain. No branch resets picStatus, so the success image stays once it is shown.
        /// </summary>
        private void SetDecryptStatus(DecryptStatus decryptStatus)
        {
            // The spinner is visible only in Decrypting, whatever status is passed.
            picLoading.Visible = decryptStatus == DecryptStatus.Decrypting;
            if (decryptStatus == DecryptStatus.DecryptSucceed)
            {
                picStatus.Image = Resources.decryptL;
            }
            if (decryptStatus == DecryptStatus.UnOpen)
            {
                lblStatus.Text = "未开启";
                langVal = "未开启";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotOpened", ref langVal);
                lblStatus.Text = langVal;

                lblStatus.BackColor = Color.FromArgb(201, 201, 201);
                lblStatus.ForeColor = Color.FromArgb(132, 132, 132);
                cbox.Visible = false;
                cbox.Checked = false;
                cbox.Enabled = false;
                lblRefresh.Visible = false;
                // Centring reads lblStatus.Width, which lblStatus_TextChanged has already fitted
                // to the new text. Example: with the control 160 wide and the badge 75 wide, X =
                // (160 - 75) / 2 = 42.
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            if (decryptStatus == DecryptStatus.UnSign)
            {
                lblStatus.Text = "未签到";
                langVal = "未签到";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlSignBlock_lblStatusNotSign", ref langVal);
                lblStatus.Text = langVal;

                lblStatus.BackColor = Color.FromArgb(201, 201, 201);


                lblStatus.ForeColor = Color.FromArgb(132, 132, 132);
                cbox.Checked = false;
                cbox.Visible = false;
                cbox.Enabled = false;
                lblRefresh.Visible = false;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            else if (decryptStatus == DecryptStatus.UnDecrypt)
            {
                // In protected mode an undecrypted block shows the import link instead of the
                // badge, the same layout as EnterProtectedMode.
                if (IsCAMode)
                {
                    lblStatus.Text = "未解密";
                    langVal = "未解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblUnDecrypt", ref langVal);
                    lblStatus.Text = langVal;
                    lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                    lblStatus.ForeColor = Color.White;
                    cbox.Visible = !IsBidOpeningOver;
                    // Checked is written after Visible but before Enabled, so whether the handler
                    // forwards the change depends on the Enabled value left by the previous state.
                    cbox.Checked = true;
                    cbox.Enabled = true;
                    lblRefresh.Visible = false;
                    lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
                }
                else
                {
                    lblProtectedMode.Location = new Point((Width - lblProtectedMode.Width) / 2, lblStatus.Location.Y);
                    lblProtectedMode.Visible = true;
                    lblStatus.Visible = false;
                    cbox.Visible = false;
                    lblRefresh.Visible = false;
                }

            }
            else if (decryptStatus == DecryptStatus.WaitDecrypt)
            {
                lblStatus.Text = "待解密";
                langVal = "待解密";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblTipWaiting", ref langVal);
                lblStatus.Text = langVal;

                lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                lblStatus.ForeColor = Color.White;
                cbox.Visible = !IsBidOpeningOver;
                // Visible but disabled, so HasCheckBox is false and IsChecked reads false.
                cbox.Enabled = false;
                lblRefresh.Visible = false;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            else if (decryptStatus == DecryptStatus.Decrypting)
            {
                toolTipExceptionMessage.Active = false;
                if (!IsCAMode)
                {
                    lblStatus.Text = "正在解密";
                    langVal = "正在解密";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecrypting", ref langVal);
                    lblStatus.Text = langVal;
                    lblStatus.BackColor = Color.FromArgb(0, 157, 217);
                    lblStatus.ForeColor = Color.White;
                    lblStatus.Visible = true;
                    lblProtectedMode.Visible = false;
                    lblRefresh.Visible = false;

                    // The spinner and badge are centred as a pair. Example: 160 wide, spinner 20
                    // and badge 75 give spinner X = (160 - 20 - 75) / 2 = 32 and badge X = 32 + 20
                    // = 52.
                    picLoading.Location = new Point((Width - picLoading.Width - lblStatus.Width) / 2, picLoading.Location.Y);
                    lblStatus.Location = new Point(picLoading.Location.X + picLoading.Width, lblStatus.Location.Y);
                }
                else
                {
                    // This CA branch sets the text directly, without a language lookup.
                    lblStatus.Text = "正在解密";
                    lblStatus.BackColor = Color.FromArgb(0, 157, 217);
                    lblStatus.ForeColor = Color.White;
                    cbox.Visible = !IsBidOpeningOver;
                    cbox.Enabled = false;
                    lblRefresh.Visible = false;
                    picLoading.Location = new Point((Width - picLoading.Width - lblStatus.Width) / 2, picLoading.Location.Y);
                    lblStatus.Location = new Point(picLoading.Location.X + picLoading.Width, lblStatus.Location.Y);
                }
            }
            else if (decryptStatus == DecryptStatus.CANotMatchFailed)
            {
                lblStatus.Text = "CA不匹配请换CA";
                langVal = "CA不匹配请换CA";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecryptfail_CA", ref langVal);
                lblStatus.Text = langVal;
                lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                lblStatus.ForeColor = Color.White;
                cbox.Visible = !IsBidOpeningOver;
                cbox.Enabled = true;
                // The IsChecked setter suppresses the event; the direct call right after notifies
                // the owner once, with this block selected for a retry.
                IsChecked = true;
                cbox_CheckedChanged(null, null);
                lblRefresh.Visible = false;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            else if (decryptStatus == DecryptStatus.DecryptFailed)
            {
                // Raised before the visuals change, each time this status is applied.
                DoFileDecryptFailed();
                if (!IsCAMode)
                {
                    string errMsg = "解密失败：查看原因";
                    // Tag holds the exception stored by HandleException. When the helper
                    // classifies it as a server-side file decryption failure, the default text
                    // changes.
                    if (Tag != null)
                    {
                        Exception ex = (Exception)Tag;
                        if (BidOpeningExceptionHelper.IsFileDecryptFailed(ex))
                        {
                            errMsg = "服务端解密失败";
                        }
                    }

                    lblStatus.Text = errMsg;
                    langVal = errMsg;
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecryptfail", ref langVal);
                    lblStatus.Text = langVal;

                    lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                    lblStatus.ForeColor = Color.White;
                    lblStatus.Visible = true;
                    lblRefresh.Visible = true;
                    // The badge and retry link are centred as a pair, with the link placed right
                    // after the badge.
                    lblStatus.Location = new Point((Width - lblStatus.Width - lblRefresh.Width) / 2, lblStatus.Location.Y);
                    lblRefresh.Location = new Point(lblStatus.Location.X + lblStatus.Width, lblStatus.Location.Y);
                }
                else
                {
                    string errMsg = "解密失败：查看原因";
                    if (Tag != null)
                    {
                        Exception ex = (Exception)Tag;
                        if (BidOpeningExceptionHelper.IsFileDecryptFailed(ex))
                        {
                            errMsg = "服务端解密失败";
                        }
                    }

                    langVal = errMsg;
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecryptfail", ref langVal);
                    lblStatus.Text = langVal;

                    lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                    lblStatus.ForeColor = Color.White;
                    cbox.Visible = !IsBidOpeningOver;
                    cbox.Enabled = true;
                    IsChecked = true;
                    cbox_CheckedChanged(null, null);
                    lblRefresh.Visible = false;
                    lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
                }
            }
            else if (decryptStatus == DecryptStatus.AppDecryptFailed)
            {
                DoFileDecryptFailed();

                // This overload returns the translation, or the given default text.
                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_appDecryptFailed", "App解密信封失败");
                lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                lblStatus.ForeColor = Color.White;
                cbox.Visible = !IsBidOpeningOver;
                cbox.Enabled = true;
                IsChecked = true;
                cbox_CheckedChanged(null, null);
                lblRefresh.Visible = false;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            else if (decryptStatus == DecryptStatus.AppNotFindCertFailed)
            {
                DoFileDecryptFailed();

                // Uses the same language key as AppDecryptFailed, but with a different default
                // text.
                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_appDecryptFailed", "手机未找到解密证书");
                lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                lblStatus.ForeColor = Color.White;
                cbox.Visible = !IsBidOpeningOver;
                cbox.Enabled = true;
                IsChecked = true;
                cbox_CheckedChanged(null, null);
                lblRefresh.Visible = false;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            else if (decryptStatus == DecryptStatus.UseKeyDecrypt)
            {

                // Only the text and position change; the colours and the checkbox keep the values
                // from the previous state.
                lblStatus.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_useKeyDecrypt", "请使用KEY解密");
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);

            }
            else if (decryptStatus == DecryptStatus.DecryptSucceed)
            {
                lblStatus.Text = "已解密";
                langVal = "已解密";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptContainer_lblDecryptTitle", ref langVal);
                lblStatus.Text = langVal;

                lblStatus.BackColor = Color.FromArgb(24, 185, 84);
                lblStatus.ForeColor = Color.White;
                cbox.Visible = false;
                cbox.Enabled = true;
                lblRefresh.Visible = false;
                lblProtectedMode.Visible = false;
                lblStatus.Visible = true;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
            else if (decryptStatus == DecryptStatus.NetBusyException)
            {
                DoFileDecryptFailed();

                if (!IsCAMode)
                {
                    lblStatus.Text = "网络异常请重试";
                    langVal = "网络异常请重试";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecryptfail_Net", ref langVal);
                    lblStatus.Text = langVal;

                    lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                    lblStatus.ForeColor = Color.White;
                    lblStatus.Visible = true;
                    lblRefresh.Visible = true;
                    lblStatus.Location = new Point((Width - lblStatus.Width - lblRefresh.Width) / 2, lblStatus.Location.Y);
                    lblRefresh.Location = new Point(lblStatus.Location.X + lblStatus.Width, lblStatus.Location.Y);
                }
                else
                {
                    lblStatus.Text = "网络异常请重试";
                    langVal = "网络异常请重试";
                    Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecryptfail_Net", ref langVal);
                    lblStatus.Text = langVal;

                    lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                    lblStatus.ForeColor = Color.White;
                    cbox.Visible = !IsBidOpeningOver;
                    // A direct Checked write, unlike the IsChecked pattern of the other failure
                    // branches, so the normal handler guard decides whether the owner is notified.
                    cbox.Checked = true;
                    cbox.Enabled = true;
                    lblRefresh.Visible = false;
                    lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
                }
            }
            else if (decryptStatus == DecryptStatus.UnEnterBidOpenTime) 
            {
                lblStatus.Text = "未到开标时间";
                langVal = "未到开标时间";
                Consts.GetLangHelperInstance().GetValueByKey("CtrlDecryptBlock_lblStatusDecTimeNotYet", ref langVal);
                lblStatus.Text = langVal;

                lblStatus.BackColor = Color.FromArgb(255, 153, 0);
                lblStatus.ForeColor = Color.White;
                cbox.Visible = !IsBidOpeningOver;
                // Checked but disabled, so the block is not selectable.
                cbox.Checked = true;
                cbox.Enabled = false;
                lblRefresh.Visible = false;
                lblStatus.Location = new Point((Width - lblStatus.Width) / 2, lblStatus.Location.Y);
            }
        }

        /// <summary>
        /// Stores the exception in Tag before setting Status, because the DecryptFailed branch
        /// reads Tag while rendering. Error types map as follows: "11" and "12" give UnDecrypt,
        /// "05" gives CANotMatchFailed, "01" and "00" give NetBusyException, "19" gives
        /// AppNotFindCertFailed, "20" gives AppDecryptFailed, "21" gives UseKeyDecrypt, and
        /// anything else gives DecryptFailed.
        /// </summary>
        private void HandleException(Exception ex)
        {
            Tag = ex;
            if (BidOpeningExceptionHelper.GetErrorType(ex) == "11")
            {
                Status = DecryptStatus.UnDecrypt;
            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "12")
            {
                Status = DecryptStatus.UnDecrypt;
            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "05")//CA不匹配error=05
            {
                Status = DecryptStatus.CANotMatchFailed;

            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "01")//服务忙
            {
                Status = DecryptStatus.NetBusyException;
            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "19")
            {
                Status = DecryptStatus.AppNotFindCertFailed;
            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "20")
            {
                Status = DecryptStatus.AppDecryptFailed;
            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "21")
            {
                Status = DecryptStatus.UseKeyDecrypt;
            }
            else if (BidOpeningExceptionHelper.GetErrorType(ex) == "00")
            {
                Status = DecryptStatus.NetBusyException;
            }
            else
            {
                Status = DecryptStatus.DecryptFailed;
            }
        }

        /// <summary>
        /// 设置控件的勾选状态，不触发CheckChanged事件
        /// </summary>
        /// <param name="b">true-指定在设置后勾选,false-不勾选</param>
        public void SetCheckStatus(bool b)
        {
            // Same pattern as the IsChecked setter but without the HasCheckBox guard, so it also
            // writes to a hidden or disabled checkbox.
            cbox.CheckedChanged -= cbox_CheckedChanged;
            cbox.Checked = b;
            cbox.CheckedChanged += cbox_CheckedChanged;
        }

        private bool _isCountDown;
        /// <summary>
        /// 当前是否处于倒计时的阶段
        /// </summary>
        public bool IsCountDown
        {
            get
            {
                return _isCountDown;
            }
            set
            {
                _isCountDown = value;
                // Only hides the checkbox; clearing the flag does not show it again.
                if (_isCountDown)
                    cbox.Visible = !_isCountDown;
            }
        }

        private bool _isHostStart;
        /// <summary>
        /// 主持人端是否已启动开标会
        /// </summary>
        public bool IsHostStart
        {
            get
            {
                return _isHostStart;
            }
            set
            {
                _isHostStart = value;
                // Reads the value just written. True reveals the checkbox only when the status is
                // UnDecrypt and the meeting is not over.
                if (!IsHostStart)
                {
                    cbox.Visible = false;
                }
                else
                {
                    if (Status == DecryptStatus.UnDecrypt)
                    {
                        cbox.Visible = !IsBidOpeningOver;
                    }
                }
            }
        }

        /// <summary>
        /// The constructor and StatusChange at meeting end set it to true; false selects the
        /// protected-mode layouts in SetDecryptStatus.
        /// </summary>
        private bool _isCAMode;

        /// <summary>
        /// 是否CA模式
        /// </summary>
        public bool IsCAMode
        {
            get { return _isCAMode; }
            set { _isCAMode = value; }
        }

        /// <summary>
        /// 开标会是否已经结束
        /// </summary>
        public bool IsBidOpeningOver { get; set; }

        /// <summary>
        /// Fits the rounded badge to its text plus 18 px of padding: text measuring 56.3 px gives
        /// 57 + 18 = 75. It runs on every Text change, so positioning done after a text assignment
        /// uses the new width.
        /// </summary>
        private void lblStatus_TextChanged(object sender, EventArgs e)
        {
            LabelRound label = sender as LabelRound;
            // A temporary Graphics is used only for measuring and is disposed right after.
            Graphics g = this.CreateGraphics();
            SizeF sf = g.MeasureString(label.Text, label.Font);
            g.Dispose();
            label.Width = (int)Math.Ceiling(sf.Width) + 18;
        }
    }
}
