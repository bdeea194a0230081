/*
 * Shows a breadcrumb header above three stacked panels and puts a child form, chosen by page type
 * or notice type, into the first panel when the form loads. Child forms raise RefreshFormInPanel,
 * which goes to RefreshEmbedSubForm; it matches a panel name string to a panel and calls
 * RefreshEmbedForm. That method shows and docks the chosen panel, hides the other two, sets which
 * header labels are visible, lays the labels out left to right and embeds the control. _secondNode
 * and _thirdNode remember the controls behind the second and third breadcrumb labels so that
 * clicking a label shows its control again. Separately, a background thread fetches a list of ads,
 * and a timer shows each entry in turn in a link label that opens the entry's URL.
 */
using WELRITEC.CountryPublicBiddingInfo.Common.Enums;
using WELRITEC.CountryPublicBiddingInfo.Common.Functions;
using WELRITEC.CountryPublicBiddingInfo.Common.Global;
using WELRITEC.CountryPublicBiddingInfo.Views.Bulletins.ContractBulletin;
using WELRITEC.CountryPublicBiddingInfo.Views.QrCode;
using WELRITEC.PublicBiddingInfoService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using WELRITEC.CountryPublicBiddingInfo;
using Comm.Library;
using Comm.Controls.VCL;
using System.Diagnostics;

namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    public partial class FrmPublishBulletinFrame : Form
    {
        /// <summary>
        /// Sets only _pageType, which selects the QR code or receipt pages in Load; _noticeType
        /// keeps its default value.
        /// </summary>
        public FrmPublishBulletinFrame(string pageType)
        {
            InitializeComponent();
            _pageType = pageType;
        }
        /// <summary>
        /// _pageType stays empty, so Load chooses what to show from noticeType alone.
        /// </summary>
        public FrmPublishBulletinFrame(NoticeType noticeType)
        {
            InitializeComponent();
            _noticeType = noticeType;
        }
        /// <summary>
        /// isNumLinker is passed on to FrmPublicNotice when that form is created.
        /// </summary>
        public FrmPublishBulletinFrame(NoticeType noticeType, bool isNumLinker)
        {
            InitializeComponent();
            _isNumLinker = isNumLinker;
            _noticeType = noticeType;
        }
        /// <summary>
        /// A new instance is created on every load of the correction-notice branch.
        /// </summary>
        private FrmSelectAlterBulletinInfoProcess _frmSelectAlterBulletinInfoProcess;
        /// <summary>
        /// Raised with null sender and arguments by CreateSuccessHandle when an embedded process
        /// form reports success.
        /// </summary>
        public event EventHandler CreateSuccess;
        /// <summary>
        /// A public delegate field rather than an event, so assigning it replaces any handler set
        /// earlier. It is invoked by a click on the first breadcrumb label and by the service
        /// introduction's Publish action.
        /// </summary>
        public EventHandler ReturnLastFrom;
        /// <summary>
        /// Control shown again in panelExMainDeep2 when the second breadcrumb label is clicked.
        /// </summary>
        private Control _secondNode;
        /// <summary>
        /// Set only when RefreshEmbedSubForm targets panelExMainDeep3, so it is null until that
        /// happens; shown again when the third label is clicked.
        /// </summary>
        private Control _thirdNode;
        /// <summary>
        /// _frmPublicNotice and _frmQrCodeManage are reused if they are already set, including when
        /// a caller sets them before Load; the process forms are replaced on each publish.
        /// </summary>
        public FrmPublicNotice _frmPublicNotice { get; set; }
        public FrmCreateBulletinProcess _frmCreateBiddingBulletinProcess { get; set; }
        public FrmCreateCandidateBulletinProcess _frmCreateCandidateBulletinProcess { get; set; }
        public FrmContractBulletinProcess _FrmContractBulletinProcess { get; set; }
        public FrmQrCodeManage _frmQrCodeManage { get; set; }
        /// <summary>
        /// Set only by the NoticeType constructors.
        /// </summary>
        readonly NoticeType _noticeType;

        string _adsUrl;//广告链接地址
        List<AdsInfo> _adsInfoList = new List<AdsInfo>();//广告列表
        bool _isNumLinker = false;
        /// <summary>
        /// Index of the next ad to show; the timer tick wraps it back to 0.
        /// </summary>
        int _adsIndex = 0;//广告列表索引
        /// <summary>
        /// The QR code handlers overwrite this with "QrCode1" before they run Load again.
        /// </summary>
        private string _pageType = "";
        /// <summary>
        /// Load handler, also called again with null arguments by QR code events, and each call
        /// starts another ad fetch. The checks run in this order: page type, then correction
        /// notice, then public notice, then any other notice type.
        /// </summary>
        private void FrmPublishNewBulletin_Load(object sender, EventArgs e)
        {
            AsyncGetAdsList();
            // The QR code manager and its handlers are created once, so when Load runs again it
            // reuses them and the handlers are not attached twice.
            if (_pageType == "QrCode1" || _pageType == "QrCode2")
            {
                lblSecondNode.Text = "扫码签章";
                if (_frmQrCodeManage == null)
                {
                    _frmQrCodeManage = new FrmQrCodeManage();
                    // Switches to "QrCode1" and runs Load again so that the opening-process form
                    // is embedded at the third level.
                    _frmQrCodeManage.OpenQrCodeEvent += (ee, eee) => {
                        _pageType = "QrCode1";
                        FrmPublishNewBulletin_Load(null, null);
                    };
                    _frmQrCodeManage.ActivateApp += (ee, eee) =>
                    {
                        FrmOpeningQrCodeProcess frm = new FrmOpeningQrCodeProcess();
                        // When the opening process closes, the manager form is shown again in
                        // panelExMainDeep1.
                        frm.CloseEvent += (ss, sss) =>
                            RefreshEmbedForm(_frmQrCodeManage, panelExMainDeep1);
                        frm.OpenDownLoadApp();
                        RefreshEmbedSubForm(frm, "panelExMainDeep3", new List<string>() { "开通协议" });
                    };
                    _frmQrCodeManage.ServiceIntroduction += (ee, eee) =>
                    {
                        FrmServiceIntroduction frm = new FrmServiceIntroduction();
                        frm.OpenSignature += (aa, aaa) =>
                        {
                            _pageType = "QrCode1";
                            FrmPublishNewBulletin_Load(null, null);
                        };
                        frm.DownLoadApp += (aa, aaa) =>
                        {
                            FrmOpeningQrCodeProcess frm1 = new FrmOpeningQrCodeProcess();
                            frm1.CloseEvent += (ss, sss) =>
                                RefreshEmbedForm(_frmQrCodeManage, panelExMainDeep1);
                            frm1.OpenDownLoadApp();
                            RefreshEmbedSubForm(frm1, "panelExMainDeep3", new List<string>() { "开通协议" });
                        };
                        frm.Publish += (aa, aaa) =>
                        {
                            if (ReturnLastFrom != null)
                            {
                                ReturnLastFrom(null, null);
                            }
                        };
                        frm.OperationGuide += (aa, aaa) =>
                        {
                            RefreshEmbedSubForm(new FrmOperationGuide(), "panelExMainDeep3", new List<string>() { "操作指南" });
                        };
                        RefreshEmbedSubForm(frm, "panelExMainDeep3", new List<string>() { "服务介绍" });
                    };
                    _frmQrCodeManage.OperationGuide += (ee, eee) =>
                    {
                        RefreshEmbedSubForm(new FrmOperationGuide(), "panelExMainDeep3", new List<string>() { "操作指南" });
                    };
                }
                // The manager is what the second breadcrumb label brings back.
                _secondNode = _frmQrCodeManage;
                RefreshEmbedForm(_frmQrCodeManage, panelExMainDeep1);

                // "QrCode1" also opens the opening process at the third level; when that closes,
                // the manager refreshes its service status before it is shown again. "QrCode2"
                // shows only the manager.
                if (_pageType == "QrCode1")
                {
                    FrmOpeningQrCodeProcess frm = new FrmOpeningQrCodeProcess();
                    frm.CloseEvent += (ss, sss) =>
                    {
                        _frmQrCodeManage.RefreshServiceStatus();
                        RefreshEmbedForm(_frmQrCodeManage, panelExMainDeep1);
                    };
                    RefreshEmbedSubForm(frm, "panelExMainDeep3", new List<string>() { "开通协议" });
                }
            }
            else if (_pageType == "receipt")
            {
                // Reused across loads; the label text is set and the handlers are attached only
                // when the form is first created, while setReceiptUi runs on every load.
                if (_frmPublicNotice == null)
                {
                    _frmPublicNotice = new FrmPublicNotice(_isNumLinker);
                    _frmPublicNotice.CreateSuccess += CreateSuccessHandle;
                    _frmPublicNotice.RefreshFormInPanel += RefreshEmbedSubForm;
                    lblSecondNode.Text = "公告公示信息";
                }
                _frmPublicNotice.setReceiptUi();
                _secondNode = _frmPublicNotice;
                RefreshEmbedForm(_frmPublicNotice, panelExMainDeep1);
            }
            else if (NoticeType.ChangeNoticeInfo == _noticeType)
            {
                lblSecondNode.Text = "发布更正公告公示";
                // Unlike the other branches, a new form is created and its handlers attached on
                // every load.
                _frmSelectAlterBulletinInfoProcess = new FrmSelectAlterBulletinInfoProcess();
                _frmSelectAlterBulletinInfoProcess.CreateSuccess += CreateSuccessHandle;
                _frmSelectAlterBulletinInfoProcess.RefreshFormInPanel += RefreshEmbedSubForm;
                _secondNode = _frmSelectAlterBulletinInfoProcess;
                RefreshEmbedForm(_frmSelectAlterBulletinInfoProcess, panelExMainDeep1);
            }
            else if (_noticeType== NoticeType.PublicNotice)
            {
                // Reused across loads like the receipt branch, but setReceiptUi is not called.
                if (_frmPublicNotice == null)
                {
                    _frmPublicNotice = new FrmPublicNotice(_isNumLinker);
                    _frmPublicNotice.CreateSuccess += CreateSuccessHandle;
                    _frmPublicNotice.RefreshFormInPanel += RefreshEmbedSubForm;
                    lblSecondNode.Text = "公告公示信息";
                }
                _secondNode = _frmPublicNotice;
                RefreshEmbedForm(_frmPublicNotice, panelExMainDeep1);
            }
            else
            {
                PublicBulletinByNoticeType(_noticeType);
            }
        }

        /// <summary>
        /// Replaces the shared current notice and tender project in GlobalVariable.Manager with new
        /// empty instances and sets the edit path before any process form is built. A notice type
        /// that matches no branch leaves the header and panels as they were.
        /// </summary>
        private void PublicBulletinByNoticeType(NoticeType noticeType)
        {
            GlobalVariable.Manager.CurrentCountryNoticeInfo = new CountryNoticeInfo();
            GlobalVariable.Manager.CurrentCountryTenderProject = new CountryTenderProjectBidSections();
            //设置初始化路径
            FileHelper.InitCurrentEditPath(EditType.Bulletin);

            if (noticeType == NoticeType.BiddingBulletin
                || noticeType == NoticeType.PreQualificationBulletin
                || noticeType == NoticeType.SelectionBulletin)
            {
                // Bidding, prequalification and selection notices share one process form type;
                // only the second breadcrumb text differs.
                _frmCreateBiddingBulletinProcess = new FrmCreateBulletinProcess(noticeType, true);
                _frmCreateBiddingBulletinProcess.RefreshFormInPanel += RefreshEmbedSubForm;
                _frmCreateBiddingBulletinProcess.CreateSuccess += CreateSuccessHandle;
                if (noticeType == NoticeType.BiddingBulletin)
                {
                    lblSecondNode.Text = "发布招标投标邀请书";
                }
                else if (noticeType == NoticeType.PreQualificationBulletin)
                {
                    lblSecondNode.Text = "发布资格预审公告";
                }
                else
                {
                    lblSecondNode.Text = "发布咨询服务遴选公告";
                }

                _secondNode = _frmCreateBiddingBulletinProcess;
                RefreshEmbedForm(_frmCreateBiddingBulletinProcess, panelExMainDeep1);
            }
            else if (noticeType == NoticeType.BiddingResult || noticeType == NoticeType.CandidateBulletin)
            {
                // Bidding results and candidate notices share one process form, created with
                // AlterNoticeType.BiddingBulletin.
                _frmCreateCandidateBulletinProcess = new FrmCreateCandidateBulletinProcess(noticeType, AlterNoticeType.BiddingBulletin, true);
                _frmCreateCandidateBulletinProcess.CreateSuccess += CreateSuccessHandle;
                _frmCreateCandidateBulletinProcess.RefreshFormInPanel += RefreshEmbedSubForm;

                if (noticeType == NoticeType.BiddingResult)
                {
                    lblSecondNode.Text = "发布中标结果公示";
                }
                else if (noticeType == NoticeType.CandidateBulletin)
                {
                    lblSecondNode.Text = "发布中标候选人公示";
                }
                _secondNode = _frmCreateCandidateBulletinProcess;
                RefreshEmbedForm(_frmCreateCandidateBulletinProcess, panelExMainDeep1);
            }
            else if (noticeType == NoticeType.ContractNotice)
            {
                // Contract notices use their own process form, wired to the same success and
                // panel-refresh handlers.
                _FrmContractBulletinProcess = new FrmContractBulletinProcess(true);
                _FrmContractBulletinProcess.CreateSuccess += CreateSuccessHandle;
                _FrmContractBulletinProcess.RefreshFormInPanel += RefreshEmbedSubForm;
                lblSecondNode.Text = "发布中标信息公示";
                _secondNode = _FrmContractBulletinProcess;
                RefreshEmbedForm(_FrmContractBulletinProcess, panelExMainDeep1);
            }
        }
        /// <summary>
        /// Turns the parameterless success callbacks of child forms into the EventHandler event; it
        /// does nothing when there are no subscribers.
        /// </summary>
        private void CreateSuccessHandle()
        {
            if (CreateSuccess != null)
            {
                CreateSuccess(null, null);
            }
        }
        #region 嵌入窗体
        /// <summary>
        /// Handles RefreshFormInPanel from child forms. formType is a panel's Name string, or
        /// "UpdateNavi" to rename only the second breadcrumb; any other string does nothing.
        /// updateNodes[0] is read only for panelExMainDeep3 and UpdateNavi, so callers using those
        /// must pass a non-empty list.
        /// </summary>
        private void RefreshEmbedSubForm(object sender, string formType, List<string> updateNodes)
        {
            if (formType == "panelExMainDeep1")
            {
                this.RefreshEmbedForm(sender as Control, panelExMainDeep1);
            }
            else if (formType == "panelExMainDeep2")
            {
                this.RefreshEmbedForm(sender as Control, panelExMainDeep2);
            }
            else if (formType == "panelExMainDeep3")
            {
                // The text is set before RefreshEmbedForm so that the layout pass there measures
                // the label's new AutoSize width.
                lblThird.Text = updateNodes[0];
                _thirdNode = sender as Control;
                this.RefreshEmbedForm(sender as Control, panelExMainDeep3);
            }
            else if (formType == "UpdateNavi")
            {
                lblArrow1.Visible = true;
                lblSecondNode.Visible = true;
                lblSecondNode.Text = updateNodes[0];
                lblArrow2.Visible = false;
                lblThird.Visible = false;
            }
        }
        /// <summary>
        /// Public, and it selects the panel by its Name rather than by reference. The header change
        /// depends on which panel is chosen, and the control is embedded last.
        /// </summary>
        public void RefreshEmbedForm(Control embedForm, PanelEx panel)
        {
            // Third level: all breadcrumb labels are shown, and the first and second panels are
            // undocked and hidden so that only panel 3 fills the area under the header.
            if (panel.Name == "panelExMainDeep3")
            {
                lblArrow1.Visible = true;
                lblSecondNode.Visible = true;
                lblSecondNode.ForeColor = Color.FromArgb(0, 81, 154);
                lblArrow2.Visible = true;
                lblThird.Visible = true;
                lblThird.ForeColor = Color.FromArgb(0, 81, 154);
                panelExMainDeep1.Visible = false;
                panelExMainDeep1.Dock = DockStyle.None;
                panelExMainDeep2.Visible = false;
                panelExMainDeep2.Dock = DockStyle.None;
                panelExMainDeep3.Visible = true;
                panelExMainDeep3.Dock = DockStyle.Fill;
            }
            else if (panel.Name == "panelExMainDeep2")
            {
                lblArrow2.Visible = false;
                lblThird.Visible = false;
                lblArrow1.Visible = true;
                lblSecondNode.Visible = true;
                lblSecondNode.ForeColor = Color.FromArgb(0, 81, 154);
                panelExMainDeep1.Visible = false;
                panelExMainDeep1.Dock = DockStyle.None;
                panelExMainDeep2.Visible = true;
                panelExMainDeep2.Dock = DockStyle.Fill;
                panelExMainDeep3.Visible = false;
                panelExMainDeep3.Dock = DockStyle.None;
            }
            else if (panel.Name == "panelExMainDeep1")
            {
                // First level: the third node is hidden, while lblArrow1 and lblSecondNode are
                // left as they were.
                lblArrow2.Visible = false;
                lblThird.Visible = false;
                panelExMainDeep3.Visible = false;
                panelExMainDeep3.Dock = DockStyle.None;
                panelExMainDeep2.Visible = false;
                panelExMainDeep2.Dock = DockStyle.None;
                panelExMainDeep1.Visible = true;
                panelExMainDeep1.Dock = DockStyle.Fill;
            }
            // Each label's Left is set to the Right of the one before it, so hidden labels still
            // take up their place. For example, lblFirstNode at Left 17 and width 42 puts
            // lblArrow1 at 59, replacing the designer's 83.
            lblArrow1.Left = lblFirstNode.Right;
            lblSecondNode.Left = lblArrow1.Right;
            lblArrow2.Left = lblSecondNode.Right;
            lblThird.Left = lblArrow2.Right;

            // The ads panel starts right after the last visible breadcrumb label and stretches to
            // one pixel short of the header's right edge. For example, a header 1008 wide with
            // lblSecondNode.Right at 300 gives Left 300 and Width 707.
            if (lblThird.Visible)
            {
                pnlAmendLaw.Left = lblThird.Right;
                pnlAmendLaw.Width = panelExHeader.Width - pnlAmendLaw.Left - 1;
            }
            else
            {
                pnlAmendLaw.Left = lblSecondNode.Right;
                pnlAmendLaw.Width = panelExHeader.Width - pnlAmendLaw.Left - 1;
            }

            // A null control, such as _thirdNode before any third-level form exists, still
            // switches panels and the header but embeds nothing.
            if (embedForm != null)
            {
                FrmMainControl.Manager.EmbedControl(embedForm, panel);
                embedForm.Show();
                embedForm.BringToFront();
                embedForm.Refresh();
            }
        }
        /// <summary>
        /// Passes the click's own sender and arguments on to ReturnLastFrom.
        /// </summary>
        private void lblIndex_Click(object sender, EventArgs e)
        {
            if (ReturnLastFrom != null)
            {
                ReturnLastFrom(sender, e);
            }
        }
        private void lblThird_Click(object sender, EventArgs e)
        {
            // Shows the remembered third-level control and its panel again.
            RefreshEmbedForm(_thirdNode, panelExMainDeep3);
        }
        private void lblSecondNode_Click(object sender, EventArgs e)
        {
            // Shows _secondNode in panelExMainDeep2, not in panelExMainDeep1 where Load first put
            // it.
            RefreshEmbedForm(_secondNode, panelExMainDeep2);
        }
        #endregion
        //广告超链接事件
        private void lblAds_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only absolute http or https URLs are passed to the shell. Anything else is logged
            // and ignored, including a null _adsUrl before the first tick.
            try
            {
                Uri adsUri;
                if (!Uri.TryCreate(_adsUrl, UriKind.Absolute, out adsUri)
                    || (adsUri.Scheme != Uri.UriSchemeHttp && adsUri.Scheme != Uri.UriSchemeHttps))
                {
                    Comm.Library.LogHelper.WriteLog("打开广告失败：链接地址无效 " + _adsUrl);
                    return;
                }
                Process.Start(adsUri.AbsoluteUri);
            }
            catch (Exception ex)
            { 
                //日志记录错误
                Comm.Library.LogHelper.WriteLog("打开广告失败：" + ex.ToString());
            }
        }
        //异步获取广告信息
        private void AsyncGetAdsList()
        {
            // The lambda captures lInfo, which receives the fetch's error text through ref.
            string lInfo = "";
            Thread thread = new Thread(() =>
            {
                // The fetch runs off the UI thread; the field it sets is read later inside Invoke.
                _adsInfoList = FrmMainControl.Manager.GetAdsList(ref lInfo);
                // Labels and the timer must be touched on the UI thread, so the result is handled
                // through Invoke. A frame closed before the fetch returns has no ads to show.
                try
                {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (_adsInfoList == null)
                    {
                        //写失败日志
                        Comm.Library.LogHelper.WriteLog("获取广告列表失败：" + lInfo);
                        return;
                    }
                    // The first ad is shown at once instead of waiting for the 3000 ms interval.
                    timerScrollAds_Tick(null, null);
                    timerScrollAds.Start();
                }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            });
            // A background thread does not keep the process alive after the forms close.
            thread.IsBackground = true;
            thread.Start();
           
        }

        /// <summary>
        /// Repeats the layout step at the end of RefreshEmbedForm so the ads panel width follows
        /// header resizes.
        /// </summary>
        private void panelExHeader_SizeChanged(object sender, EventArgs e)
        {
            if (lblThird.Visible)
            {
                pnlAmendLaw.Left = lblThird.Right;
                pnlAmendLaw.Width = panelExHeader.Width - pnlAmendLaw.Left - 1;
            }
            else
            {
                pnlAmendLaw.Left = lblSecondNode.Right;
                pnlAmendLaw.Width = panelExHeader.Width - pnlAmendLaw.Left - 1;
            }
        }

        /// <summary>
        /// Also called directly with null arguments to show the first ad. It stops the timer while
        /// the list is null or empty.
        /// </summary>
        private void timerScrollAds_Tick(object sender, EventArgs e)
        {
            //非空才执行
            if (_adsInfoList == null || _adsInfoList.Count <= 0)
            {
                timerScrollAds.Stop();
                return;
            }
            //一轮结束从开始轮询
            if (_adsIndex >= Convert.ToInt32(_adsInfoList.Count))
            {
                _adsIndex = 0;
            }
            lblAds.Text = _adsInfoList[_adsIndex].Text;
            _adsUrl = _adsInfoList[_adsIndex].Url;
            _adsIndex++;
        }

        /// <summary>
        /// Pauses the rotation while the pointer is over the link, so the ad does not change before
        /// the click.
        /// </summary>
        private void lblAds_MouseEnter(object sender, EventArgs e)
        {
            if (timerScrollAds.Enabled)
            {
                timerScrollAds.Stop();
            }
        }

        /// <summary>
        /// Restarts the timer even if it was stopped because the list was empty or not yet fetched;
        /// the next tick stops it again if the list is still null or empty.
        /// </summary>
        private void lblAds_MouseLeave(object sender, EventArgs e)
        {
            if (!timerScrollAds.Enabled)
            {
                timerScrollAds.Start();
            }
        }
    }
}
