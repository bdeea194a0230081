/*
 * Displays the detail of one bidding bulletin. It shows a header with the title, deadlines and
 * attachment controls, and a body that is either a PDF in an optional viewer or HTML in a web
 * browser. InitializeData resets the shared fields and starts a worker thread that fetches the
 * BulletinInfo through FrmMainControl. The result is applied on the UI thread with Invoke, which
 * may then start DownloadPdfFile and UpdateApplyStatus on their own threads. Download completion
 * and failure come back through the two transfer event handlers. The apply button, whose caption
 * and state come from login, invitation state, the signup window and existing applications, leads
 * to ShowApplyForm. After a successful apply dialog, ShowApplyForm reruns InitializeData to
 * refresh the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Comm.Library.FileTransfer;
using Comm.Library;
using CA.Helper;
using WELRITEC.BaseLibrary;
using WELRITEC.ApplyService.Model;
using WELRITEC.BiddingInfoService;
using WELRITEC.AppFrame;
using WELRITEC.BiddingInfoService.Model;
using PDF.Interface;
using PDF.Helper;
using WELRITEC.ApplyV2;
using WELRITEC.BiddingInfo.Common;
using WELRITEC.FrmMessageBox;
using CtrlAttachment = WELRITEC.BiddingInfoV2.CtrlAttachment;

namespace WELRITEC.BiddingInfo
{
    /// <summary>
    /// The form owns no data of its own beyond the fields below. Every fetch, download and apply
    /// dialog is keyed by the BulletinId of the bulletin passed to InitializeData.
    /// </summary>
    public class FrmBulletinDetail : Form
    {
        /// <summary>
        /// Holds the most recent download object. GetDownloadFileInf assigns it, and
        /// DownloadPdfFile attaches the completion and failure handlers to it before starting the
        /// transfer.
        /// </summary>
        IDownloadFile _fileDownload;
        /// <summary>
        /// InitializeComponent must run before InitializeUIResContext, because the language helper
        /// walks controls that only exist once the designer code has created them.
        /// </summary>
        public FrmBulletinDetail()
        {
            InitializeComponent();
            InitializeUIResContext();

            // The main browser stays hidden until HTML content is known to be the body. Otherwise
            // it would cover the loading placeholder inside panelContent.
            _frmMainControl = new FrmMainControl();
            this.webBrwsrInfos.Dock = DockStyle.Fill;
            this.webBrwsrInfos.Visible = false;
        }

        #region 变量

        /// <summary>
        /// Stays null until the fetch thread finishes, and is null again when a fetch fails. It
        /// also serves as the lock object shared by GetBulletinInfo's UI delegate and
        /// UpdateApplyStatus.
        /// </summary>
        BulletinInfo _bulletinInfo = null;//公告信息
        /// <summary>
        /// The summary record passed to InitializeData. Its BulletinId drives the detail fetch,
        /// attachment controls, relation lookups and refusal, and the record itself is passed back
        /// to InitializeData after a successful apply.
        /// </summary>
        BiddingInfoService.Model.Bulletin _bulletin = null;
        /// <summary>
        /// Every server call in this form goes through this instance.
        /// </summary>
        FrmMainControl _frmMainControl = null;
        /// <summary>
        /// Filled by GetRelationBulletinList and cleared in InitializeData, so the relation popup
        /// never shows entries from a previously displayed bulletin.
        /// </summary>
        List<BiddingInfoService.Model.Bulletin> _retationBulList = null;
        /// <summary>
        /// Created in the Load handler from the configured PDF id. When PdfHelper returns null,
        /// every PDF path shows lblPdfTip instead of a viewer.
        /// </summary>
        public IPdf _pdfEditorForFinish = null;//采用PDF.Helpper

        /// <summary>
        /// Read once from the services configuration when the form instance is constructed.
        /// </summary>
        string caType = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId();//归属CA类型

        /// <summary>
        /// Also read once at construction time from the system configuration.
        /// </summary>
        string _QRCodeCaType = SettingConfig.SystemConfigManager().GetQRCodeCaType();
        #endregion

        #region UI初始化

        /// <summary>
        /// Applies the current language's captions to the form's controls.
        /// </summary>
        private void InitializeUIResContext()
        {
            Consts.GetLangHelperInstance().GetControls(this);
        }

        /// <summary>
        /// 显示空白状态
        /// </summary>
        public void ShowEmptyContent()
        {
            // lblNoMessage is always set to the opposite of picLoading, here and throughout the
            // form. Hiding the spinner therefore shows the empty-content label.
            picLoading.Visible = false;
            lblNoMessage.Visible = !picLoading.Visible;
        }

        /// <summary>
        /// 设置公告数据信息
        /// </summary>
        /// <param name="bulletin"></param>
        public void InitializeData(BiddingInfoService.Model.Bulletin bulletin)
        {
            // Clearing the previous detail and relation list first means handlers that run before
            // the new fetch completes see null rather than data from the last bulletin.
            _bulletinInfo = null;
            _retationBulList = null;
            _bulletin = bulletin;
            panelRelationContent.Visible = false;

            //空白
            panelEmpty.Dock = DockStyle.Fill;

            // Puts the form into its loading state: panelEmpty is shown with the spinner visible
            // and the empty label hidden.
            panelEmpty.Visible = true;
            picLoading.Visible = true;
            lblNoMessage.Visible = !picLoading.Visible;

            // A fetch still running for an earlier bulletin is stopped, so its result cannot
            // overwrite the bulletin the user just selected.
            if (thread != null && thread.IsAlive)
            {
                thread.Abort();
            }


            // The thread is kept in the field below so that the next InitializeData call can find
            // it while it is still alive.
            thread = new System.Threading.Thread(GetBulletinInfo);
            thread.Start();//获取公告详情
        }

        /// <summary>
        /// Only the main detail-fetch thread is tracked here. The download, apply-status, anonymous
        /// and relation threads are local and are never aborted.
        /// </summary>
        System.Threading.Thread thread = null;//线程
        /// <summary>
        /// 获取公告详情
        /// </summary>
        private void GetBulletinInfo()
        {
            // Runs on the worker thread started by InitializeData. linfo receives the error text
            // that is shown and logged when the fetch returns null.
            string linfo = "";
            //公告附件，PDF信息详情加载
            _bulletinInfo = _frmMainControl.GetBulletinInfo(_bulletin.BulletinId, _bulletin.BulletinType, ref linfo);

            // Invoke needs a window handle. If the form has not been created yet, the fetched
            // detail is stored but nothing is displayed and no follow-up thread is started.
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(() =>
                    {
                        // Failure path: the spinner is replaced by the empty label, and a modal
                        // message with the localized prefix plus the service text is shown and
                        // also logged.
                        if (_bulletinInfo == null)
                        {
                            picLoading.Visible = false;
                            lblNoMessage.Visible = !picLoading.Visible;

                            string lrMessage = "获取公告详情失败:";
                            Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_msg1", ref lrMessage);
                            FrmMessage.ShowModal(lrMessage + linfo);

                            //记录日志
                            LogHelper.WriteLog(linfo);
                            return;
                        }

                        // Holding the lock for the whole UI update matters because
                        // UpdateApplyStatus, started further down, locks the same object. That
                        // thread therefore waits until this block has finished laying out the
                        // header.
                        lock (_bulletinInfo)
                        {
                            panelMain.Visible = true;
                            //加载公告信息
                            lblPrjName.Text = "[" + _bulletinInfo.TenderNo + "]" + _bulletinInfo.TenderName;

                            lblSingnEndDate.Text = _bulletinInfo.SignUpEndTimeToMinutes;
                            lblTenderDate.Text = _bulletinInfo.BidEndTimeToMinutes;

                            //bulletinInfo.Content HTML内容
                            if (!string.IsNullOrEmpty(_bulletinInfo.DownUrl))
                            {
                                //如果为PDF公告

                                //下载PDF文件
                                if (_pdfEditorForFinish != null)
                                {
                                    // A non-empty DownUrl selects the PDF body. The viewer is
                                    // shown if one exists, otherwise the install tip. In both
                                    // cases the HTML browser is hidden and the file is fetched on
                                    // a separate thread.
                                    _pdfEditorForFinish.Control.Visible = true;
                                }
                                else
                                {
                                    lblPdfTip.Visible = true;
                                    // Centres the tip in panelEmpty. With panelEmpty 447 high and
                                    // the tip 28 high, Top becomes (447-28)/2 = 209.
                                    lblPdfTip.Top = (panelEmpty.Height - lblPdfTip.Height) / 2;
                                    lblPdfTip.Left = (panelEmpty.Width - lblPdfTip.Width) / 2;
                                    lblNoMessage.Visible = false;
                                    picLoading.Visible = false;
                                }

                                webBrwsrInfos.Visible = false;


                                // This thread reads _bulletinInfo when it runs, so it uses
                                // whatever bulletin is current at that moment.
                                System.Threading.Thread loadThread = new System.Threading.Thread(DownloadPdfFile);
                                loadThread.Start();


                            }
                            else
                            {
                                // HTML body: the Content string is rendered directly, the
                                // placeholder panel is removed from view, and any PDF viewer is
                                // hidden so it does not sit on top of the browser.
                                webBrwsrInfos.DocumentText = _bulletinInfo.Content;

                                webBrwsrInfos.Visible = true;
                                webBrwsrInfos.Dock = DockStyle.Fill;
                                panelEmpty.Visible = false;

                                if (_pdfEditorForFinish != null)
                                {
                                    _pdfEditorForFinish.Control.Visible = false;
                                }
                            }

                            // Both are hidden up front. They only reappear through
                            // UpdateApplyStatus, which is started only when the apply conditions
                            // below hold.
                            btnApply.Visible = false;
                            lblRefuseInvitation.Visible = false;

                            //项目类型可报名类型配置 AppSettingsCanApplyBulletinType  
                            string[] bulTypes = SettingConfig.SystemConfigManager().GetAppSettingsCanApplyBulletinType();
                            // First decides from the configured list of bulletin types that allow
                            // signup. A match on any entry sets the flag, and duplicates in the
                            // list make no difference.
                            bool bulNeedApply = false;
                            foreach (string bType in bulTypes)
                            {
                                if (bType == _bulletinInfo.BulletinType)
                                {
                                    bulNeedApply = true;
                                }
                            }
                            // A non-empty IsAllowSignup overrides the list result in both
                            // directions. A listed type with IsAllowSignupBool() false still gets
                            // no button, and an unlisted type with it true gets one.
                            if (!string.IsNullOrEmpty(_bulletinInfo.IsAllowSignup))
                            {
                                bulNeedApply = _bulletinInfo.IsAllowSignupBool();
                            }


                            // All three must hold: the bulletin allows signup, the selected
                            // service allows applying through this tool, and the application
                            // setting allows apply. The pictureBox1 spinner then shows until
                            // UpdateApplyStatus replaces it with the button.
                            if (bulNeedApply
                                && ServicesConfig.ServicesConfigManager().GetCanApplyByToolAtSelectedService()
                                && WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsIsAllowApply())//判断是否显示报名按钮
                            {

                                pictureBox1.Visible = true;
                                System.Threading.Thread th1 = new System.Threading.Thread(UpdateApplyStatus);
                                th1.Start();
                            }


                            // With attachments, the header grows to 120 pixels to make room for
                            // the attachment row. Without them, it shrinks to 90 and the row is
                            // emptied.
                            if (_bulletinInfo.AttachmentFileList != null && _bulletinInfo.AttachmentFileList.Count > 0)
                            {
                                //显示项目标题区
                                string lrMessage = "附件:{0}个";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_lblAttachment", ref lrMessage);
                                lblAttachment.Text = string.Format(lrMessage, _bulletinInfo.AttachmentFileList.Count.ToString());//附件显示
                                panelTop.Height = 120;

                                // Rebuilds the attachment row from scratch, so reloading the same
                                // bulletin does not duplicate controls.
                                InitiaAttachmentUI(_bulletinInfo.AttachmentFileList);
                            }
                            else
                            {
                                flowLayoutPanelAttachment.Controls.Clear();
                                panelTop.Height = 90;
                            }

                            //比选项目
                            if (_bulletinInfo.IsInquireCompareTender)
                            {
                                // For the compare-tender case only the signup deadline stays
                                // visible, and both bid-deadline labels are hidden.
                                lblTenderDate.Visible = false;
                                lblBidDeadline.Visible = false;
                            }
                            else
                            {
                                lblTenderDate.Visible = true;
                                lblBidDeadline.Visible = true;
                            }

                            //框架协议采购--商品
                            if (_bulletinInfo.TenderType == "02" || _bulletinInfo.TenderType == "03")
                            {
                                // For tender type "02" or "03" combined with method "12" or "13",
                                // one CtrlShowBiddingFile is appended after the regular
                                // attachments. This happens even when the bulletin has none, in
                                // which case the row holds only this control.
                                if (_bulletinInfo.TenderMethod == "12" || _bulletinInfo.TenderMethod == "13")
                                {
                                    // The shown count includes the extra control. Two attachments
                                    // display 3, and a null or empty list displays 1.
                                    int mAttameg = (_bulletinInfo.AttachmentFileList != null ? _bulletinInfo.AttachmentFileList.Count : 0) + 1;
                                    //显示项目标题区
                                    string lrMessage = "附件:{0}个";
                                    Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_lblAttachment", ref lrMessage);
                                    lblAttachment.Text = string.Format(lrMessage, mAttameg.ToString());//附件显示
                                    panelTop.Height = 120;

                                    // The control is given the literal "cr", the summary's tender
                                    // number and the form's panelLoading overlay.
                                    CtrlShowBiddingFile lct = new CtrlShowBiddingFile("cr",_bulletin.TenderNo,panelLoading);
                                    if (!flowLayoutPanelAttachment.Controls.Contains(lct))
                                    {
                                        flowLayoutPanelAttachment.Controls.Add(lct);
                                    }
                                }
                            }

                        }

                    }));
            }

        }

        #endregion

        #region 项目相关工具方法

        /// <summary>
        /// 按钮 报名 查看报名  判断登陆状态 和 审核状态
        /// </summary>
        void UpdateApplyStatus()
        {
            // Runs on its own thread. It blocks on the lock until GetBulletinInfo's UI delegate
            // has finished, then loads the user's applications and sends one delegate to the UI
            // thread that sets the final button state.
            try
            {
                lock (_bulletinInfo)
                {
                    // Server time is used rather than the local clock for the signup-window checks
                    // below.
                    DateTime serverTime = WELRITEC.GlobalTimer.GlobalTimer._ServerTime;
                    List<ApplyInfo> applyInfoList = null;
                    // Without a logged-in account, applyInfoList stays null, so the "view
                    // application" override further down never applies.
                    if (Consts.MeberShip.LoginAccount != null)
                    {
                        //已登录
                        string message = "";
                        applyInfoList = _frmMainControl.GetApplyInfoList(_bulletinInfo.BulletinId, ref message);
                        // A message of "2" from the application lookup short-circuits everything:
                        // the suspended state is shown and the delegate below never runs.
                        if (message == "2")
                        {
                            MethodInvoker invoker1 = new MethodInvoker(ShowProjectSuspended);
                            this.Invoke(invoker1);
                            return;
                        }
                    }

                    // The steps inside run in order, and later steps override earlier ones:
                    // default caption, anonymous caption, invitation state, signup window, then
                    // existing application. For example, an applied user viewing after the end
                    // time first gets the disabled "expired" caption, and the final step then
                    // re-enables the button with the view caption.
                    MethodInvoker invoker = delegate
                    {
                        pictureBox1.Visible = false;
                        btnApply.Visible = true;

                        panelDate.Visible = true;
                        string lrMessage = "我要报名";
                        Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_apply", ref lrMessage);
                        btnApply.Text = lrMessage;

                        if (_bulletinInfo != null)
                        {
                            //项目匿名参与校验
                            if (_bulletinInfo.IsAnonymousBool())
                            {
                                // Anonymous projects use the participation caption and show the
                                // badge. The title is moved to start at the badge's right edge so
                                // the two do not overlap.
                                string lpMessage = "我要参与";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_participation", ref lpMessage);
                                btnApply.Text = lpMessage;
                                lblAnonymous.Visible = true;
                                lblPrjName.Left = lblAnonymous.Right;
                                lblPrjName.Padding = new Padding(0, 15, 0, 0);

                            }
                            else
                            {
                                lblAnonymous.Visible = false;
                                // Resets the title position, because an anonymous bulletin shown
                                // earlier in this form may have shifted it.
                                lblPrjName.Location = new Point(5, 0);
                            }
                        }

                        // Re-enabling here undoes a disabled state left over from the previously
                        // shown bulletin.
                        btnApply.Enabled = true;
                        lblRefuseInvitation.Enabled = true;

                        // Right-aligns the button 30 pixels from the header edge. With a header
                        // 1072 wide and a 130-wide button, X becomes 912. Width comes after any
                        // caption change, because btnApply_TextChanged resizes the button.
                        int locationX = panelTop.Width - btnApply.Width - 30;
                        btnApply.Location = (new Point(locationX, btnApply.Location.Y));

                        // Only bulletin type "31" uses the invitation captions. State "00" shows
                        // the rejected caption disabled, "01" the accepted caption, "03" the
                        // auditing caption, and "02" or any other value shows accept plus the
                        // refuse link.
                        if (_bulletinInfo != null && _bulletinInfo.BulletinType == "31")
                        {
                            if (_bulletinInfo.InvitationStateType == "00")
                            {
                                btnApply.Enabled = false;
                                string mMessage = "已拒绝邀请";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_rejected", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;
                                lblRefuseInvitation.Visible = false;
                                locationX = panelTop.Width - btnApply.Width - 45;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }
                            else if (_bulletinInfo.InvitationStateType == "01")
                            {

                                lblRefuseInvitation.Visible = false;
                                string mMessage = "已接受邀请";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_accepted", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;
                                locationX = panelTop.Width - btnApply.Width - 45;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }
                            else if (_bulletinInfo.InvitationStateType == "02")
                            {
                                string mMessage = "接受邀请";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_accept", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;
                                lblRefuseInvitation.Visible = true;
                                string refusMessage = "拒绝邀请";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_reject", ref refusMessage);
                                lblRefuseInvitation.Text = refusMessage;
                                // When the refuse link is visible, the button moves left by the
                                // link's width as well. For example, 1072 - 130 - 65 - 30 = 847.
                                locationX = panelTop.Width - btnApply.Width - lblRefuseInvitation.Width - 30;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }
                            else if (_bulletinInfo.InvitationStateType == "03")
                            {
                                string mMessage = "邀请审核中";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_auditing", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;
                                lblRefuseInvitation.Visible = false;
                                locationX = panelTop.Width - btnApply.Width - 45;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }
                            else
                            {
                                string mMessage = "接受邀请";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_accept", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;
                                lblRefuseInvitation.Visible = true;

                                string refusMessage = "拒绝邀请";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_reject", ref refusMessage);
                                lblRefuseInvitation.Text = refusMessage;


                                locationX = panelTop.Width - btnApply.Width - lblRefuseInvitation.Width - 30;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }
                        }
                        else
                        {
                            lblRefuseInvitation.Visible = false;
                        }

                        if (_bulletinInfo != null)
                        {

                            DateTime startTime;
                            // If SignUpStartTime does not parse, startTime stays
                            // DateTime.MinValue, so this "not yet open" check can never be true.
                            DateTime.TryParse(_bulletinInfo.SignUpStartTime, out startTime);
                            if (serverTime < startTime)
                            {
                                btnApply.Enabled = false;
                                lblRefuseInvitation.Visible = false;
                                string mMessage = "未到报名时间";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_notYetInTime", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;

                                locationX = panelTop.Width - btnApply.Width - 60;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }

                            DateTime endTime;
                            DateTime.TryParse(_bulletinInfo.SignUpEndTime, out endTime);
                            // If SignUpEndTime does not parse, endTime is DateTime.MinValue and
                            // any server time is later, so the button shows the expired caption,
                            // disabled.
                            if (serverTime > endTime)
                            {
                                btnApply.Enabled = false;
                                lblRefuseInvitation.Visible = false;
                                string mMessage = "报名时间已过";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_applyExceed", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Visible = true;

                                locationX = panelTop.Width - btnApply.Width - 60;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }

                            // An existing application wins over every earlier step. It re-enables
                            // the button with the view caption even outside the signup window or
                            // after an invitation was refused.
                            if (applyInfoList != null && applyInfoList.Count > 0)
                            {
                                btnApply.Visible = true;
                                string mMessage = "查看报名";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_lookApply", ref mMessage);
                                btnApply.Text = mMessage;
                                btnApply.Enabled = true;
                                panelDate.Visible = true;

                                //匿名投标项目查看
                                if (_bulletinInfo.IsAnonymousBool())
                                {
                                    // For anonymous projects, an existing participation shows the
                                    // participated caption and leaves the button disabled, so it
                                    // cannot be used to open an apply dialog.
                                    string lpMessage = "我已参与";
                                    Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_participated", ref lpMessage);
                                    btnApply.Text = lpMessage;
                                    btnApply.Enabled = false;
                                    lblAnonymous.Visible = true;
                                    lblPrjName.Left = lblAnonymous.Right;

                                }
                                locationX = panelTop.Width - btnApply.Width - 30;
                                btnApply.Location = (new Point(locationX, btnApply.Location.Y));
                            }
                        }



                    };



                    // Invoke blocks this thread, while it still holds the lock, until the delegate
                    // has run on the UI thread.
                    this.Invoke(invoker);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown inside the invoked delegate, is only logged.
                LogHelper.WriteLog(ex.Message);
            }

        }



        #endregion

        #region PDF下载

        /// <summary>
        /// 下载pdf文件
        /// </summary>
        private void DownloadPdfFile()
        {
            // The cache file name is the bulletin id plus ".pdf" under the configured folder. For
            // example, id "B100" becomes "<folder>\B100.pdf". An existing file is loaded without
            // any download.
            string pdfFile = WELRITEC.BaseLibrary.Application.GetBulletinPdfFilePath() + "\\" + _bulletinInfo.BulletinId + ".pdf";
            LogHelper.WriteLog("PDF路径：" + pdfFile);
            if (File.Exists(pdfFile))
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                                       {

                                           if (_pdfEditorForFinish != null)
                                           {
                                               _pdfEditorForFinish.Control.Visible = true;

                                               try
                                               {
                                                   // A load failure is only logged here. Unlike the
                                                   // download-completion handler, this path does not
                                                   // offer a re-download.
                                                   _pdfEditorForFinish.LoadFile(pdfFile);
                                               }
                                               catch (Exception ex)
                                               {
                                                   LogHelper.WriteLog("加载pdf失败：" + pdfFile, ex);
                                               }
                                               _pdfEditorForFinish.ShowToolBar = false;

                                               panelEmpty.Visible = false;
                                           }
                                           else
                                           {
                                               lblPdfTip.Visible = true;
                                               lblPdfTip.Top = (panelEmpty.Height - lblPdfTip.Height) / 2;
                                               lblPdfTip.Left = (panelEmpty.Width - lblPdfTip.Width) / 2;
                                               lblNoMessage.Visible = false;
                                               picLoading.Visible = false;
                                           }
                                   
                                   }));
                }
            }
            else
            {
                // No cached file: the loading spinner is shown, and panelEmpty is moved and sized
                // to cover panelContent exactly while the transfer runs.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lblPdfTip.Visible = false;
                        picLoading.Visible = true;
                        lblNoMessage.Visible = !picLoading.Visible;

                        panelEmpty.Visible = true;
                        panelEmpty.Location = panelContent.Location;
                        panelEmpty.Size = panelContent.Size;
                    }
                    ));
                }



                // Each handler is removed before it is added, so calling this method again on the
                // same transfer object never makes an event fire twice. DownFile then starts the
                // transfer.
                _fileDownload = GetDownloadFileInf(_bulletinInfo.DownUrl, pdfFile);
                LogHelper.WriteLog("PDFDownUrl：" + pdfFile);
                _fileDownload.FileTranOver -= downLoadReceipt_FileTranOver;
                _fileDownload.FileTransferException -= downLoadReceipt_FileTransferException;
                _fileDownload.FileTranOver += downLoadReceipt_FileTranOver;
                _fileDownload.FileTransferException += downLoadReceipt_FileTransferException;
                _fileDownload.DownFile();
            }

        }

        /// <summary>
        /// 根据文件下载地址获取下载文件实体
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <returns></returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Thread and retry counts come from the system configuration. The created object is
            // also stored in _fileDownload, not only returned.
            int threadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            _fileDownload = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, threadCount, exceptionRetryTimes);
            return _fileDownload;
        }

        /// <summary>
        /// The delegate runs through Invoke on the UI thread. It ignores any finished file whose
        /// name is not the current bulletin's. For example, "B100.pdf" finishing after the user has
        /// switched to "B200" changes nothing on screen.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {

            MethodInvoker invoker = delegate
            {
                if (_bulletinInfo == null || Path.GetFileName(fileName) != _bulletinInfo.BulletinId + ".pdf")
                {
                    return;
                }
                if (_pdfEditorForFinish != null && File.Exists(fileName))
                {
                    try
                    {
                        _pdfEditorForFinish.Control.Visible = true;
                        // LoadFile reports success as a bool. Its result is checked below, in
                        // addition to the exception handler.
                        bool rs = _pdfEditorForFinish.LoadFile(fileName);
                        _pdfEditorForFinish.ShowToolBar = false;
                        panelEmpty.Visible = false;
                        // A false result from LoadFile means the viewer could not open the file.
                        // The user is offered another run of DownloadPdfFile, after the cached
                        // file is removed so that it is downloaded again.
                        if (!rs)
                        {
                            string Message = "公告文件未能打开，是否重新下载？";
                            Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_msg2", ref Message);
                            if (FrmMessage.Show(Message, FrmMessageType.OK_Cancel) == System.Windows.Forms.DialogResult.OK)
                            {
                                //下载pdf文件
                                File.Delete(fileName);
                                System.Threading.Thread thread = new System.Threading.Thread(DownloadPdfFile);
                                thread.Start();
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("加载pdf失败：" + fileName, ex);
                    }

                }
                // Without a viewer, the finished download cannot be shown, so the centred install
                // tip replaces the spinner.
                if (_pdfEditorForFinish == null)
                {
                    lblPdfTip.Visible = true;
                    lblPdfTip.Top = (panelEmpty.Height - lblPdfTip.Height) / 2;
                    lblPdfTip.Left = (panelEmpty.Width - lblPdfTip.Width) / 2;
                    lblNoMessage.Visible = false;
                    picLoading.Visible = false;
                }

            };

            //下载完成，可以显示PDF
            this.Invoke(invoker);

        }

        /// <summary>
        /// Marshals to the UI thread, logs the error, and falls back to the HTML Content when there
        /// is any. If Content is empty, only the spinner is swapped for the empty label. Setting
        /// abort to true afterwards tells the transfer to stop instead of retrying.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker invoker = delegate
            {
                picLoading.Visible = false;
                lblNoMessage.Visible = !picLoading.Visible;


                //记录日志
                LogHelper.WriteLog("下载公告异常：", exception);

                // When the PDF cannot be fetched, the same HTML-body layout as in GetBulletinInfo
                // is applied, including hiding the viewer.
                if (!string.IsNullOrEmpty(_bulletinInfo.Content))
                {
                    //如果附件下载失败，取HTML内容
                    webBrwsrInfos.DocumentText = _bulletinInfo.Content;

                    webBrwsrInfos.Visible = true;
                    webBrwsrInfos.Dock = DockStyle.Fill;
                    panelEmpty.Visible = false;

                    if (_pdfEditorForFinish != null)
                    {
                        _pdfEditorForFinish.Control.Visible = false;
                    }

                }
            };
            this.Invoke(invoker);

            abort = true;
        }

        #endregion




        #region 获取相关、关联公告

        /// <summary>
        /// 获取相关公告列表
        /// </summary>
        void GetRelationBulletinList()
        {
            // Fetches the bulletins related to the current one. The popup is built on the UI
            // thread only when the list is non-empty and the form has a handle, so an empty result
            // leaves the previous popup state untouched.
            string message = "";
            _retationBulList = _frmMainControl.GetRelationBulletinList(_bulletin.BulletinId, ref message);
            if (_retationBulList != null && _retationBulList.Count > 0)
            {
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() => InitiaRelationBulListUI()));
                }
            }
        }

        /// <summary>
        /// 显示附件
        /// </summary>
        /// <param name="attaList"></param>
        private void InitiaAttachmentUI(List<WELRITEC.BaseModel.AttachmentFile> attaList)
        {
            // Each attachment gets its own CtrlAttachment, paired with a new bulletin model that
            // carries only the current BulletinId.
            flowLayoutPanelAttachment.Controls.Clear();
            foreach (WELRITEC.BaseModel.AttachmentFile attachmentFile in attaList)
            {
                CtrlAttachment ctrlAttachment = new CtrlAttachment(attachmentFile, new WELRITEC.ToolService.Model.Bulletin() { BulletinId = _bulletin.BulletinId });
                flowLayoutPanelAttachment.Controls.Add(ctrlAttachment);
            }
        }

        /// <summary>
        /// 显示相关公告列表
        /// </summary>
        void InitiaRelationBulListUI()
        {
            // Fills the popup list and sets the count on the tab. An empty or null list hides the
            // tab.
            if (_retationBulList != null && _retationBulList.Count > 0)
            {
                pnlRelationBuls.Visible = true;
                lblCount.Text = _retationBulList.Count.ToString();
                flowLayoutPanelRelations2.Controls.Clear();
                for (int i = 0; i < _retationBulList.Count; i++)
                {
                    // Each row forwards its name click to ctrl_lblBulNameClick. It also gets the
                    // shared mouse-leave handler, so moving the pointer across rows does not close
                    // the popup.
                    CtrlRelationBul relationBul = new CtrlRelationBul(_retationBulList[i]);
                    relationBul.lblBulNameClick += ctrl_lblBulNameClick;
                    relationBul.MouseLeave += pnlRelationBuls_MouseLeave;
                    flowLayoutPanelRelations2.Controls.Add(relationBul);
                }
                SetRelatinoBulsLocation();
            }
            else
            {
                pnlRelationBuls.Visible = false;
            }
        }
        private void SetRelatinoBulsLocation()
        {
            // Places the tab 17 pixels from panelContent's right edge, vertically centred in the
            // area under the header and raised by 65. The popup sits just left of the tab,
            // overlapping it by 1 pixel. With widths 1072, 35 and 252, the tab lands at x 1020 and
            // the popup at 1072-252-17-35+1 = 769. With form height 568, header 120 and tab 173,
            // both get y = 275/2 - 65 = 72.
            pnlRelationBuls.Location = new Point(this.panelContent.Width - pnlRelationBuls.Width - 17, (this.Height - this.panelTop.Height - this.pnlRelationBuls.Height) / 2 - 65);
            int x = this.panelContent.Width - this.flowLayoutPanelRelations.Width - 17 - this.pnlRelationBuls.Width + 1;
            int y = (this.Height - this.panelTop.Height - this.pnlRelationBuls.Height) / 2 - 65;
            this.flowLayoutPanelRelations.Location = new Point(x, y);
        }

        #endregion

        #region 显示报名

        public void ShowApplyForm()
        {

            // Apply status "00" or "02" ends the click here with no feedback.
            if (_bulletinInfo.ApplyStatus == "00" || _bulletinInfo.ApplyStatus == "02")
                return;

            // Without a logged-in account, no dialog opens. A login request with data "apply" is
            // broadcast to the host, which is expected to handle the login.
            if (Consts.MeberShip.LoginAccount == null)
            {
                string userManagerUrl = SettingConfig.SystemConfigManager().GetUserManagerUrl();
                string appSettingsLoginMode = SettingConfig.SystemConfigManager().GetAppSettingsLoginMode();
                WELRITEC.BaseModel.LoginMode loginMode = SettingConfig.SystemConfigManager().LoginModeStrToEnum(appSettingsLoginMode);

                #region 通过广播消息发送到二级平台进行登录，用当前的登录信息


                BroadcastMsg msg = new BroadcastMsg();
                msg.SenderName = "welritec_zbxx";
                msg.Data = "apply";//apply  ShowInvitation
                msg.Action = "login";
                Consts.Host.SendBroadcast(msg);

                #endregion
            }
            else
            {
                if (_bulletinInfo.IsAnonymousBool())
                {
                    #region 匿名投标

                    // Anonymous participation is a single service call, run off the UI thread
                    // while the pictureBox1 spinner shows. AnonymousThread updates the button when
                    // the call returns.
                    System.Threading.Thread thread = new System.Threading.Thread(AnonymousThread);
                    pictureBox1.Visible = true;
                    thread.Start();

                    return;

                    #endregion

                }
                else
                {
                    #region 项目报名等级校验
                    // "00" allows any member. "02" rejects an empty grade or grade "00". "01" also
                    // rejects grade "02". For example, a member of grade "02" is blocked from a
                    // project requiring "01".
                    if (!String.IsNullOrEmpty(_bulletinInfo.ApplyGradeRequirement))
                    {
                        if (_bulletinInfo.ApplyGradeRequirement == "00")
                        {
                            //普通会员也可以报名参加
                        }
                        else if (_bulletinInfo.ApplyGradeRequirement == "02")
                        {
                            //此项目只有二级会员才报名参加
                            if (string.IsNullOrEmpty(Consts.MeberShip.MembershipAccountInfo.MembershipGrade) || Consts.MeberShip.MembershipAccountInfo.MembershipGrade == "00")
                            {
                                MessageBox.Show(this, "该项目要求二级会员才可报名,请登录平台，购买服务升级会员！如已完成购买，请重新登录投标管家。");
                                return;
                            }
                        }
                        else if (_bulletinInfo.ApplyGradeRequirement == "01")
                        {
                            //此项目只有一级会员才报名参加
                            if (String.IsNullOrEmpty(Consts.MeberShip.MembershipAccountInfo.MembershipGrade) || Consts.MeberShip.MembershipAccountInfo.MembershipGrade == "00" || Consts.MeberShip.MembershipAccountInfo.MembershipGrade == "02")
                            {
                                string message = "该项目要求一级会员才可报名,请登录平台，购买服务升级会员！如已完成购买，请重新登录投标管家。";
                                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_msg4", ref message);
                                MessageBox.Show(this, message);
                                return;
                            }
                        }
                    }
                    #endregion

                    // The platform-type setting selects which apply dialog opens. Every branch
                    // reloads the bulletin through InitializeData only when its dialog returns OK,
                    // so the button reflects the new application.
                    string applyType = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();

                    if (applyType == "InnerMongoliaService")
                    {
                        FrmNMGComboApply frmNMGComboApply = new FrmNMGComboApply(Consts.MeberShip.LoginAccount, _bulletinInfo);
                        if (frmNMGComboApply.ShowDialog(this) == DialogResult.OK)
                        {
                            InitializeData(_bulletin);
                        }

                    }
                    else if (applyType == "TORLAVEXService")
                    {
                        FrmPRIRILORApply frmPRIRILORApply = new FrmPRIRILORApply(Consts.MeberShip.LoginAccount, _bulletinInfo);
                        if (frmPRIRILORApply.ShowDialog(this) == DialogResult.OK)
                        {
                            InitializeData(_bulletin);

                            // On this platform type, a successful apply is followed by an extra
                            // modal dialog after the reload has started.
                            FrmBidEditTip frmBidEditTip = new FrmBidEditTip();
                            frmBidEditTip.ShowDialog();
                        }
                    }
                    else if (applyType == "VALDABEXService")
                    {
                        FrmVALDABEXApply frmVALDABEXApply = new FrmVALDABEXApply(Consts.MeberShip.LoginAccount, _bulletinInfo);
                        if (frmVALDABEXApply.ShowDialog(this) == DialogResult.OK)
                        {
                            InitializeData(_bulletin);
                        }
                    }
                    else if (applyType == "RALVOBEXService")
                    {
                        // This dialog is filled through properties and needs InitRALVOBEXApplyInfo
                        // before ShowDialog. The log lines mark each step.
                        FrmRALVOBEXApply frmRALVOBEXApply = new FrmRALVOBEXApply();
                        LogHelper.WriteLog(">>>当前进度：bulletinInfo 赋值");
                        frmRALVOBEXApply.bulletinInfo = _bulletinInfo;
                        LogHelper.WriteLog(">>>当前进度：userInfo 赋值");
                        frmRALVOBEXApply.userInfo = Consts.MeberShip.LoginAccount;
                        LogHelper.WriteLog(">>>当前进度：初始化Init");
                        frmRALVOBEXApply.InitRALVOBEXApplyInfo();
                        if (frmRALVOBEXApply.ShowDialog(this) == DialogResult.OK)
                        {
                            InitializeData(_bulletin);
                        }
                    }
                    else if (applyType == "MELREMEXService")
                    {
                        FrmMELREMEXApply frmApply = new FrmMELREMEXApply(Consts.MeberShip.LoginAccount, _bulletinInfo);
                        if (frmApply.ShowDialog(this) == DialogResult.OK)
                        {
                            InitializeData(_bulletin);
                        }
                    }
                    else
                    {
                        // Any other platform type falls back on the apply-version setting: "02"
                        // selects the combo dialog, and anything else, including empty, selects
                        // the standard FrmApply.
                        string appSettingVersion = SettingConfig.SystemConfigManager().GetAppSettingsApplyVersion();
                        if (!string.IsNullOrEmpty(appSettingVersion) && appSettingVersion == "02")
                        {
                            FrmNMGComboApply frmApply = new FrmNMGComboApply(Consts.MeberShip.LoginAccount, _bulletinInfo);
                            if (frmApply.ShowDialog(this) == DialogResult.OK)
                            {
                                InitializeData(_bulletin);
                            }
                        }
                        else
                        {
                            ApplyV2.FrmApply frmApply = new ApplyV2.FrmApply(Consts.MeberShip.LoginAccount, _bulletinInfo);
                            if (frmApply.ShowDialog(this) == DialogResult.OK)
                            {
                                InitializeData(_bulletin);
                            }
                        }

                    }

                }

            }

        }


        /// <summary>
        /// 匿名投标
        /// </summary>
        private void AnonymousThread()
        {
            // Runs on the thread started by ShowApplyForm. On failure, the service message is
            // shown with a localized prefix. On success, the button is disabled with the
            // participated caption. Both paths hide the spinner.
            string message = "";
            bool rs = _frmMainControl.AnonymousParticipation(_bulletinInfo.BulletinId, ref message);
            if (!rs)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    pictureBox1.Visible = false;

                    string lpMessage = "参与该匿名项目失败：";
                    Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_msg3", ref lpMessage);
                    FrmMessage.ShowModal(lpMessage + message);
                }));
            }
            else
            {

                this.Invoke(new MethodInvoker(() =>
                {
                    pictureBox1.Visible = false;
                    string lpMessage = "我已参与";
                    Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_participated", ref lpMessage);
                    btnApply.Text = lpMessage;
                    btnApply.Enabled = false;
                }));
            }

        }

        #endregion

        #region 获取相关项目详情

        /// <summary>
        /// Takes object because it is started as a parameterized thread from ctrl_lblBulNameClick.
        /// The fetched detail is shown in panelRelationContent docked over the whole form, and a
        /// null Content is shown as an empty page.
        /// </summary>
        private void GetRelationBulInfo(object bul)
        {
            BiddingInfoService.Model.Bulletin bulletin = bul as BiddingInfoService.Model.Bulletin;
            string message = "";
            BulletinInfo bulletinInfo = _frmMainControl.GetBulletinInfo(bulletin.BulletinId, bulletin.BulletinType, ref message);
            this.Invoke(new MethodInvoker(() =>
                {
                    if (bulletinInfo != null)
                    {
                        panelRelationContent.Visible = true;
                        panelRelationContent.Dock = DockStyle.Fill;
                        if (bulletinInfo.Content != null)
                        {
                            webBrowserRelationContent.DocumentText = bulletinInfo.Content;
                        }
                        else
                        {
                            webBrowserRelationContent.DocumentText = "";
                        }
                    }
                    else
                    {
                        FrmMessage.ShowModal(message);
                    }
                }));
        }


        #endregion

        #region 第三方文件操作

        /// <summary>
        /// Builds a CAHelper for the currently selected CA id and returns null when its COM object
        /// fails to initialise. Before the helper is returned, a certificate id is requested if it
        /// has none yet.
        /// </summary>
        public CAHelper GetCAHelperInstance(bool isShowForm)
        {
            CAHelper _caHelper = null;
            if (_caHelper == null)
            {
                _caHelper = new CAHelper(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                if (!_caHelper.CAComObjInitSuccess)
                {
                    return null;
                }
            }
            else
            {
                if (isShowForm || !_caHelper.HasSelectCA())
                {
                    _caHelper.InitCaObject(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedCAId());
                }
            }
            if (!_caHelper.HasCertId()) _caHelper.GetCertID();
            return _caHelper;
        }



        #endregion

        #region ***通用过程***

        /// <summary>
        /// 重新登录接受邀请
        /// </summary>
        private void ReLogin()
        {
            // Sends the same login broadcast as ShowApplyForm, but with data "ShowInvitation"
            // instead of "apply".
            string userManagerUrl = SettingConfig.SystemConfigManager().GetUserManagerUrl();
            string appSettingsLoginMode = SettingConfig.SystemConfigManager().GetAppSettingsLoginMode();
            WELRITEC.BaseModel.LoginMode loginMode = SettingConfig.SystemConfigManager().LoginModeStrToEnum(appSettingsLoginMode);

            BroadcastMsg msg = new BroadcastMsg();
            msg.SenderName = "welritec_zbxx";
            msg.Data = "ShowInvitation";//apply  ShowInvitation
            msg.Action = "login";
            Consts.Host.SendBroadcast(msg);

        }

        #endregion

        #region 暂停项目

        /// <summary>
        /// Invoked on the UI thread by UpdateApplyStatus when the application lookup reports "2".
        /// It replaces the spinner with a disabled button carrying the suspended caption.
        /// </summary>
        private void ShowProjectSuspended()
        {
            pictureBox1.Visible = false;
            btnApply.Enabled = false;
            string mMessage = "项目已暂停";
            Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_projectSuspended", ref mMessage);
            btnApply.Text = mMessage;
            btnApply.Visible = true;
        }
        #endregion

        #region 窗体、控件事件

        /// <summary>
        /// Resizing the form moves the relation tab and popup. It also re-fits the PDF viewer to
        /// panelContent.
        /// </summary>
        private void FrmBulletinDetail_SizeChanged(object sender, EventArgs e)
        {
            SetRelatinoBulsLocation();
            if (_pdfEditorForFinish != null)
            {
                Size pdfImageBoxSize = new Size(panelContent.Size.Width, panelContent.Size.Height);
                _pdfEditorForFinish.Control.Location = new Point(0, 0);
                _pdfEditorForFinish.Control.Size = pdfImageBoxSize;
                _pdfEditorForFinish.Control.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Keeps the viewer at the panel's origin and size. It is docked to Fill again after the
        /// explicit size is set.
        /// </summary>
        private void panelContent_SizeChanged(object sender, EventArgs e)
        {
            if (_pdfEditorForFinish != null)
            {
                Size pdfImageBoxSize = new Size(panelContent.Size.Width, panelContent.Size.Height);
                _pdfEditorForFinish.Control.Location = new Point(0, 0);
                _pdfEditorForFinish.Control.Size = pdfImageBoxSize;
                _pdfEditorForFinish.Control.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Hovering the tab opens the popup and recomputes both positions, so it lines up even if
        /// the form was resized while the popup was hidden.
        /// </summary>
        private void pnlRelationBuls_MouseEnter(object sender, EventArgs e)
        {
            flowLayoutPanelRelations.Visible = true;
            SetRelatinoBulsLocation();
        }

        private void pnlRelationBuls_MouseLeave(object sender, EventArgs e)
        {
            // MouseLeave also fires when the pointer moves from the tab into the popup or between
            // rows. The popup therefore closes only when the pointer lies outside both rectangles
            // in screen coordinates, or when the tab itself is hidden.
            bool parentFlag = pnlRelationBuls.Parent.RectangleToScreen(pnlRelationBuls.Bounds).Contains(MousePosition);
            bool childFlag = flowLayoutPanelRelations.Parent.RectangleToScreen(flowLayoutPanelRelations.Bounds).Contains(MousePosition);
            if ((parentFlag || childFlag) && pnlRelationBuls.Visible)
                flowLayoutPanelRelations.Visible = true;
            else
                flowLayoutPanelRelations.Visible = false;
        }

        /// <summary>
        /// Expects the sender to be a Label whose Tag holds the related bulletin's summary. The
        /// detail is fetched on a new thread and shown by GetRelationBulInfo.
        /// </summary>
        private void ctrl_lblBulNameClick(object sender, EventArgs e)
        {
            Label label = sender as Label;
            BiddingInfoService.Model.Bulletin bulletin = label.Tag as BiddingInfoService.Model.Bulletin;
            picLoadingRelation.Visible = false;
            System.Threading.Thread thread = new System.Threading.Thread(GetRelationBulInfo);
            thread.Start(bulletin);
        }

        /// <summary>
        /// The four handlers swap the close icon between its normal (c0), hover (c1) and pressed
        /// (c2) images.
        /// </summary>
        private void pictureBoxClose_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = WELRITEC.BiddingInfo.Properties.Resources.c1;
        }

        private void pictureBoxClose_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBoxClose.Image = WELRITEC.BiddingInfo.Properties.Resources.c0;
        }

        private void pictureBoxClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.pictureBoxClose.Image = WELRITEC.BiddingInfo.Properties.Resources.c2;
        }

        private void pictureBoxClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.pictureBoxClose.Image = WELRITEC.BiddingInfo.Properties.Resources.c1;
        }

        /// <summary>
        /// Closing only hides the related-bulletin panel. Its browser content remains until the
        /// next related bulletin is loaded.
        /// </summary>
        private void pictureBoxClose_Click(object sender, EventArgs e)
        {
            this.panelRelationContent.Visible = false;
        }

        /// <summary>
        /// When the bulletin requires CA, authentication is checked only while the button shows one
        /// of the three action captions. Captions such as "view application" skip the check, and
        /// cancelling the authentication dialog stops the click before ShowApplyForm.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (_bulletinInfo.IsMustApplyByCA)
            {
                // The comparison uses the captions as looked up for the current language, with
                // the default Chinese captions as fallback.
                string applyText = "我要报名";
                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_apply", ref applyText);
                string participationText = "我要参与";
                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_participation", ref participationText);
                string acceptText = "接受邀请";
                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_accept", ref acceptText);
                if (btnApply.Text == applyText || btnApply.Text == participationText || btnApply.Text == acceptText)
                {

                    WELRITEC.BaseModel.User.AuthenticationInfo authenticationInfo = WELRITEC.Membership.AuthenticationHelper.GetAuthenticationInfoInfo();
                    if (!authenticationInfo.IsAuthenticated)
                    {
                        WELRITEC.Membership.AuthenticationMethod.FrmSelectAuthenticationMethod method = new WELRITEC.Membership.AuthenticationMethod.FrmSelectAuthenticationMethod(true);
                        if (!(method.ShowDialog(this) == DialogResult.OK))
                        {
                            return;
                        }

                    }

                }
            }

            ShowApplyForm();
        }

        #endregion

        /// <summary>
        /// Setting "02" uses the FrmRefuse dialog. Any other value asks for confirmation and calls
        /// the service directly with an empty second argument. Either success disables the button
        /// and relabels the link, while a failed service call shows its message.
        /// </summary>
        private void lblRefuseInvitation_Click(object sender, EventArgs e)
        {
            string version = SettingConfig.SystemConfigManager().GetAppSettingsRefuseInvitationVersion();
            if (version == "02")
            {
                FrmRefuse frmRefuse = new FrmRefuse(_bulletinInfo.BulletinId, _bulletinInfo.TenderNo, _bulletinInfo.TenderNoNumber);
                DialogResult dialogResult = frmRefuse.ShowDialog(this);
                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    btnApply.Enabled = false;
                    string refuseMessage = "已拒绝邀请";
                    Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_rejected", ref refuseMessage);
                    lblRefuseInvitation.Text = refuseMessage;
                    lblRefuseInvitation.Enabled = false;
                }
            }
            else
            {
                string message = "拒绝邀请后,将无法参与此项目的投标,是否拒绝邀请?";
                Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_msg5", ref message);
                if (WELRITEC.FrmMessageBox.FrmMessage.Show(message, FrmMessageType.Yes_No) == System.Windows.Forms.DialogResult.Yes)
                {
                    string message1 = "";
                    bool rs = _frmMainControl.RefuseInvatation(_bulletin.BulletinId, "", ref message1);
                    if (rs)
                    {
                        btnApply.Enabled = false;
                        string refuseMessage = "已拒绝邀请";
                        Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_rejected", ref refuseMessage);
                        lblRefuseInvitation.Text = refuseMessage;
                        lblRefuseInvitation.Enabled = false;
                    }
                    else
                    {
                        string message2 = "拒绝邀请失败：";
                        Consts.GetLangHelperInstance().GetValueByKey($"{nameof(FrmBulletinDetail)}_msg6", ref message2);
                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(message2 + message1);
                    }

                }
            }

        }

        /// <summary>
        /// Widths are chosen by caption length in characters: 4 gives 130, 5 gives 149 and 6 gives
        /// 157. Any other length keeps the previous width, because this handler only has cases for
        /// those three lengths.
        /// </summary>
        private void btnApply_TextChanged(object sender, EventArgs e)
        {
            if (btnApply.Text.Length == 4)
            {
                btnApply.Size = new Size(130, 38);
            }
            else if (btnApply.Text.Length == 5)
            {
                btnApply.Size = new Size(149, 38);
            }
            else if (btnApply.Text.Length == 6)
            {
                btnApply.Size = new Size(157, 38);
            }
        }

        /// <summary>
        /// Creates the PDF viewer only once per form. It is added to panelContent hidden and is
        /// shown later only by the PDF paths. The Contains check prevents adding it twice.
        /// </summary>
        private void FrmBulletinDetail_Load(object sender, EventArgs e)
        {
            if (_pdfEditorForFinish == null)
            {
                _pdfEditorForFinish = PdfHelper.GetPDF(ServicesConfig.ServicesConfigManager().GetSelectedPDFId());
                if (_pdfEditorForFinish != null)
                {
                    _pdfEditorForFinish.Control.Visible = false;
                    if (!panelContent.Controls.Contains(_pdfEditorForFinish.Control))
                    {
                        panelContent.Controls.Add(_pdfEditorForFinish.Control);
                        _pdfEditorForFinish.Control.Dock = DockStyle.None;
                        _pdfEditorForFinish.ShowScrollBarButton = 1;
                        _pdfEditorForFinish.ShowView = 0;
                        _pdfEditorForFinish.ShowDefMenu = false;

                        Size pdfImageBoxSize = new Size(panelContent.Size.Width, panelContent.Size.Height);
                        _pdfEditorForFinish.Control.Location = new Point(0, 0);
                        _pdfEditorForFinish.Control.Size = pdfImageBoxSize;
                        _pdfEditorForFinish.Control.Dock = DockStyle.Fill;
                    }
                }
            }
        }

        #region 窗体设计

        /// <summary>
        /// Container for designer-created components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer components when disposing is true, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: panelMain fills the form, with panelTop docked at the top and
        /// panelContent filling the rest. panelRelationContent is added to the form itself before
        /// panelMain, so it sits in front of it and can cover everything when docked to Fill.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBulletinDetail));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblDownLoading = new System.Windows.Forms.Label();
            this.flowLayoutPanelRelations = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanelRelations2 = new System.Windows.Forms.FlowLayoutPanel();
            this.webBrwsrInfos = new System.Windows.Forms.WebBrowser();
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.lblNoMessage = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlRelationBuls = new Comm.Controls.VCL.PanelEx();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblRelativeNotice = new System.Windows.Forms.Label();
            this.lblInAll = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblRefuseInvitation = new System.Windows.Forms.Label();
            this.btnApply = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelDate = new System.Windows.Forms.Panel();
            this.lblRegistrationDeadline = new System.Windows.Forms.Label();
            this.lblSingnEndDate = new System.Windows.Forms.Label();
            this.lblBidDeadline = new System.Windows.Forms.Label();
            this.lblTenderDate = new System.Windows.Forms.Label();
            this.panelAttachment = new System.Windows.Forms.Panel();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.flowLayoutPanelAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.lblAnonymous = new System.Windows.Forms.Label();
            this.panelRelationContent = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picLoadingRelation = new System.Windows.Forms.PictureBox();
            this.webBrowserRelationContent = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.panelMain.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.flowLayoutPanelRelations.SuspendLayout();
            this.panelEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlRelationBuls.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelDate.SuspendLayout();
            this.panelAttachment.SuspendLayout();
            this.panelRelationContent.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingRelation)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.White;
            this.panelMain.Controls.Add(this.panelContent);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1072, 568);
            this.panelMain.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.BackColor = System.Drawing.Color.LightGray;
            this.panelContent.Controls.Add(this.panelLoading);
            this.panelContent.Controls.Add(this.flowLayoutPanelRelations);
            this.panelContent.Controls.Add(this.webBrwsrInfos);
            this.panelContent.Controls.Add(this.panelEmpty);
            this.panelContent.Controls.Add(this.pnlRelationBuls);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 121);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(1072, 447);
            this.panelContent.TabIndex = 2;
            this.panelContent.SizeChanged += new System.EventHandler(this.panelContent_SizeChanged);
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.lblDownLoading);
            this.panelLoading.Location = new System.Drawing.Point(526, 267);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 137);
            this.panelLoading.TabIndex = 88;
            this.panelLoading.Visible = false;
            // 
            // lblDownLoading
            // 
            this.lblDownLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDownLoading.AutoSize = true;
            this.lblDownLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblDownLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDownLoading.ForeColor = System.Drawing.Color.White;
            this.lblDownLoading.Location = new System.Drawing.Point(163, 61);
            this.lblDownLoading.Name = "lblDownLoading";
            this.lblDownLoading.Size = new System.Drawing.Size(126, 14);
            this.lblDownLoading.TabIndex = 23;
            this.lblDownLoading.Text = "正在下载请稍等...";
            // 
            // flowLayoutPanelRelations
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.flowLayoutPanelRelations.BorderRenderStyle = tBorderRenderStyle1;
            this.flowLayoutPanelRelations.Controls.Add(this.flowLayoutPanelRelations2);
            this.flowLayoutPanelRelations.Location = new System.Drawing.Point(738, 71);
            this.flowLayoutPanelRelations.Name = "flowLayoutPanelRelations";
            this.flowLayoutPanelRelations.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanelRelations.Size = new System.Drawing.Size(252, 286);
            this.flowLayoutPanelRelations.TabIndex = 86;
            this.flowLayoutPanelRelations.Visible = false;
            this.flowLayoutPanelRelations.MouseLeave += new System.EventHandler(this.pnlRelationBuls_MouseLeave);
            // 
            // flowLayoutPanelRelations2
            // 
            this.flowLayoutPanelRelations2.AutoScroll = true;
            this.flowLayoutPanelRelations2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.flowLayoutPanelRelations2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelRelations2.Location = new System.Drawing.Point(1, 1);
            this.flowLayoutPanelRelations2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelRelations2.Name = "flowLayoutPanelRelations2";
            this.flowLayoutPanelRelations2.Padding = new System.Windows.Forms.Padding(10, 5, 5, 5);
            this.flowLayoutPanelRelations2.Size = new System.Drawing.Size(250, 284);
            this.flowLayoutPanelRelations2.TabIndex = 0;
            this.flowLayoutPanelRelations2.MouseLeave += new System.EventHandler(this.pnlRelationBuls_MouseLeave);
            // 
            // webBrwsrInfos
            // 
            this.webBrwsrInfos.Location = new System.Drawing.Point(11, 24);
            this.webBrwsrInfos.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrwsrInfos.Name = "webBrwsrInfos";
            this.webBrwsrInfos.Size = new System.Drawing.Size(161, 188);
            this.webBrwsrInfos.TabIndex = 52;
            // 
            // panelEmpty
            // 
            this.panelEmpty.BackColor = System.Drawing.Color.White;
            this.panelEmpty.Controls.Add(this.lblPdfTip);
            this.panelEmpty.Controls.Add(this.lblNoMessage);
            this.panelEmpty.Controls.Add(this.picLoading);
            this.panelEmpty.Location = new System.Drawing.Point(200, 180);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new System.Drawing.Size(286, 233);
            this.panelEmpty.TabIndex = 84;
            this.panelEmpty.Visible = false;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(33, 102);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 84;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // lblNoMessage
            // 
            this.lblNoMessage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNoMessage.AutoSize = true;
            this.lblNoMessage.BackColor = System.Drawing.Color.White;
            this.lblNoMessage.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoMessage.ForeColor = System.Drawing.Color.Silver;
            this.lblNoMessage.Location = new System.Drawing.Point(79, 106);
            this.lblNoMessage.Name = "lblNoMessage";
            this.lblNoMessage.Size = new System.Drawing.Size(118, 24);
            this.lblNoMessage.TabIndex = 83;
            this.lblNoMessage.Text = "公告内容为空";
            this.lblNoMessage.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(127, 104);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 82;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlRelationBuls
            // 
            this.pnlRelationBuls.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlRelationBuls.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlRelationBuls.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlRelationBuls.Controls.Add(this.lblCount);
            this.pnlRelationBuls.Controls.Add(this.lblRelativeNotice);
            this.pnlRelationBuls.Controls.Add(this.lblInAll);
            this.pnlRelationBuls.Location = new System.Drawing.Point(1009, 127);
            this.pnlRelationBuls.Name = "pnlRelationBuls";
            this.pnlRelationBuls.Size = new System.Drawing.Size(35, 173);
            this.pnlRelationBuls.TabIndex = 83;
            this.pnlRelationBuls.Visible = false;
            this.pnlRelationBuls.MouseEnter += new System.EventHandler(this.pnlRelationBuls_MouseEnter);
            this.pnlRelationBuls.MouseLeave += new System.EventHandler(this.pnlRelationBuls_MouseLeave);
            // 
            // lblCount
            // 
            this.lblCount.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblCount.Location = new System.Drawing.Point(7, 53);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(22, 16);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "0";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblCount.MouseEnter += new System.EventHandler(this.pnlRelationBuls_MouseEnter);
            this.lblCount.MouseLeave += new System.EventHandler(this.pnlRelationBuls_MouseLeave);
            // 
            // lblRelativeNotice
            // 
            this.lblRelativeNotice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRelativeNotice.Location = new System.Drawing.Point(8, 75);
            this.lblRelativeNotice.Name = "lblRelativeNotice";
            this.lblRelativeNotice.Size = new System.Drawing.Size(21, 96);
            this.lblRelativeNotice.TabIndex = 1;
            this.lblRelativeNotice.Text = "条相关公告";
            this.lblRelativeNotice.MouseEnter += new System.EventHandler(this.pnlRelationBuls_MouseEnter);
            this.lblRelativeNotice.MouseLeave += new System.EventHandler(this.pnlRelationBuls_MouseLeave);
            // 
            // lblInAll
            // 
            this.lblInAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblInAll.Location = new System.Drawing.Point(8, 15);
            this.lblInAll.Name = "lblInAll";
            this.lblInAll.Size = new System.Drawing.Size(21, 36);
            this.lblInAll.TabIndex = 0;
            this.lblInAll.Text = "共有";
            this.lblInAll.MouseEnter += new System.EventHandler(this.pnlRelationBuls_MouseEnter);
            this.lblInAll.MouseLeave += new System.EventHandler(this.pnlRelationBuls_MouseLeave);
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panelTop.Controls.Add(this.pictureBox1);
            this.panelTop.Controls.Add(this.lblRefuseInvitation);
            this.panelTop.Controls.Add(this.btnApply);
            this.panelTop.Controls.Add(this.panel3);
            this.panelTop.Controls.Add(this.panelDate);
            this.panelTop.Controls.Add(this.panelAttachment);
            this.panelTop.Controls.Add(this.lblPrjName);
            this.panelTop.Controls.Add(this.lblAnonymous);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1072, 121);
            this.panelTop.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(970, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 84;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // lblRefuseInvitation
            // 
            this.lblRefuseInvitation.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefuseInvitation.AutoSize = true;
            this.lblRefuseInvitation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefuseInvitation.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefuseInvitation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRefuseInvitation.Location = new System.Drawing.Point(980, 52);
            this.lblRefuseInvitation.Name = "lblRefuseInvitation";
            this.lblRefuseInvitation.Size = new System.Drawing.Size(65, 19);
            this.lblRefuseInvitation.TabIndex = 74;
            this.lblRefuseInvitation.Text = "拒绝邀请";
            this.lblRefuseInvitation.Visible = false;
            this.lblRefuseInvitation.Click += new System.EventHandler(this.lblRefuseInvitation_Click);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnApply.ForeColor = System.Drawing.Color.White;
            this.btnApply.Image = WELRITEC.BiddingInfo.Properties.Resources.write;
            this.btnApply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnApply.Location = new System.Drawing.Point(915, 41);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnApply.Size = new System.Drawing.Size(130, 38);
            this.btnApply.TabIndex = 71;
            this.btnApply.TabStop = false;
            this.btnApply.Text = "我要报名";
            this.btnApply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApply.UseVisualStyleBackColor = false;
            this.btnApply.Visible = false;
            this.btnApply.TextChanged += new System.EventHandler(this.btnApply_TextChanged);
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 120);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1072, 1);
            this.panel3.TabIndex = 73;
            // 
            // panelDate
            // 
            this.panelDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDate.Controls.Add(this.lblRegistrationDeadline);
            this.panelDate.Controls.Add(this.lblSingnEndDate);
            this.panelDate.Controls.Add(this.lblBidDeadline);
            this.panelDate.Controls.Add(this.lblTenderDate);
            this.panelDate.Location = new System.Drawing.Point(4, 52);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(753, 32);
            this.panelDate.TabIndex = 72;
            // 
            // lblRegistrationDeadline
            // 
            this.lblRegistrationDeadline.AutoSize = true;
            this.lblRegistrationDeadline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRegistrationDeadline.Location = new System.Drawing.Point(3, 6);
            this.lblRegistrationDeadline.Name = "lblRegistrationDeadline";
            this.lblRegistrationDeadline.Size = new System.Drawing.Size(107, 20);
            this.lblRegistrationDeadline.TabIndex = 66;
            this.lblRegistrationDeadline.Text = "报名截止日期：";
            // 
            // lblSingnEndDate
            // 
            this.lblSingnEndDate.AutoSize = true;
            this.lblSingnEndDate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSingnEndDate.Location = new System.Drawing.Point(105, 6);
            this.lblSingnEndDate.Name = "lblSingnEndDate";
            this.lblSingnEndDate.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSingnEndDate.Size = new System.Drawing.Size(3, 20);
            this.lblSingnEndDate.TabIndex = 67;
            // 
            // lblBidDeadline
            // 
            this.lblBidDeadline.AutoSize = true;
            this.lblBidDeadline.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidDeadline.Location = new System.Drawing.Point(271, 6);
            this.lblBidDeadline.Name = "lblBidDeadline";
            this.lblBidDeadline.Size = new System.Drawing.Size(107, 20);
            this.lblBidDeadline.TabIndex = 68;
            this.lblBidDeadline.Text = "投标截止日期：";
            // 
            // lblTenderDate
            // 
            this.lblTenderDate.AutoSize = true;
            this.lblTenderDate.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderDate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderDate.Location = new System.Drawing.Point(375, 6);
            this.lblTenderDate.Name = "lblTenderDate";
            this.lblTenderDate.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTenderDate.Size = new System.Drawing.Size(3, 20);
            this.lblTenderDate.TabIndex = 69;
            // 
            // panelAttachment
            // 
            this.panelAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAttachment.Controls.Add(this.lblAttachment);
            this.panelAttachment.Controls.Add(this.flowLayoutPanelAttachment);
            this.panelAttachment.Location = new System.Drawing.Point(4, 89);
            this.panelAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.panelAttachment.Name = "panelAttachment";
            this.panelAttachment.Size = new System.Drawing.Size(726, 28);
            this.panelAttachment.TabIndex = 70;
            // 
            // lblAttachment
            // 
            this.lblAttachment.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachment.Location = new System.Drawing.Point(2, 4);
            this.lblAttachment.Margin = new System.Windows.Forms.Padding(0);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(79, 20);
            this.lblAttachment.TabIndex = 56;
            this.lblAttachment.Text = "附件：1个";
            this.lblAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanelAttachment
            // 
            this.flowLayoutPanelAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelAttachment.AutoScroll = true;
            this.flowLayoutPanelAttachment.Location = new System.Drawing.Point(86, 2);
            this.flowLayoutPanelAttachment.Name = "flowLayoutPanelAttachment";
            this.flowLayoutPanelAttachment.Size = new System.Drawing.Size(640, 26);
            this.flowLayoutPanelAttachment.TabIndex = 64;
            // 
            // lblPrjName
            // 
            this.lblPrjName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrjName.AutoEllipsis = true;
            this.lblPrjName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrjName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.lblPrjName.Location = new System.Drawing.Point(31, 0);
            this.lblPrjName.Name = "lblPrjName";
            this.lblPrjName.Padding = new System.Windows.Forms.Padding(10, 15, 0, 0);
            this.lblPrjName.Size = new System.Drawing.Size(755, 49);
            this.lblPrjName.TabIndex = 65;
            this.lblPrjName.Text = "项目名称";
            this.lblPrjName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAnonymous
            // 
            this.lblAnonymous.AutoSize = true;
            this.lblAnonymous.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAnonymous.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblAnonymous.Image = WELRITEC.BiddingInfo.Properties.Resources.anonymous;
            this.lblAnonymous.Location = new System.Drawing.Point(6, 22);
            this.lblAnonymous.Name = "lblAnonymous";
            this.lblAnonymous.Size = new System.Drawing.Size(20, 21);
            this.lblAnonymous.TabIndex = 85;
            this.lblAnonymous.Text = "  ";
            this.lblAnonymous.Visible = false;
            // 
            // panelRelationContent
            // 
            this.panelRelationContent.BackColor = System.Drawing.Color.White;
            this.panelRelationContent.Controls.Add(this.panel2);
            this.panelRelationContent.Controls.Add(this.panel1);
            this.panelRelationContent.Location = new System.Drawing.Point(522, 236);
            this.panelRelationContent.Name = "panelRelationContent";
            this.panelRelationContent.Size = new System.Drawing.Size(137, 114);
            this.panelRelationContent.TabIndex = 87;
            this.panelRelationContent.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.picLoadingRelation);
            this.panel2.Controls.Add(this.webBrowserRelationContent);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(137, 80);
            this.panel2.TabIndex = 1;
            // 
            // picLoadingRelation
            // 
            this.picLoadingRelation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingRelation.BackColor = System.Drawing.Color.White;
            this.picLoadingRelation.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingRelation.Image")));
            this.picLoadingRelation.Location = new System.Drawing.Point(52, 24);
            this.picLoadingRelation.Name = "picLoadingRelation";
            this.picLoadingRelation.Size = new System.Drawing.Size(32, 32);
            this.picLoadingRelation.TabIndex = 83;
            this.picLoadingRelation.TabStop = false;
            this.picLoadingRelation.Visible = false;
            // 
            // webBrowserRelationContent
            // 
            this.webBrowserRelationContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserRelationContent.Location = new System.Drawing.Point(0, 0);
            this.webBrowserRelationContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserRelationContent.Name = "webBrowserRelationContent";
            this.webBrowserRelationContent.Size = new System.Drawing.Size(137, 80);
            this.webBrowserRelationContent.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(137, 34);
            this.panel1.TabIndex = 0;
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxClose.Image = WELRITEC.BiddingInfo.Properties.Resources.c0;
            this.pictureBoxClose.Location = new System.Drawing.Point(484, 2);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(45, 30);
            this.pictureBoxClose.TabIndex = 0;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxClose_MouseDown);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            this.pictureBoxClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxClose_MouseUp);
            // 
            // FrmBulletinDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1072, 568);
            this.Controls.Add(this.panelRelationContent);
            this.Controls.Add(this.panelMain);
            this.Name = "FrmBulletinDetail";
            this.Text = "公告详情";
            this.Load += new System.EventHandler(this.FrmBulletinDetail_Load);
            this.SizeChanged += new System.EventHandler(this.FrmBulletinDetail_SizeChanged);
            this.panelMain.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.flowLayoutPanelRelations.ResumeLayout(false);
            this.panelEmpty.ResumeLayout(false);
            this.panelEmpty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlRelationBuls.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelDate.ResumeLayout(false);
            this.panelDate.PerformLayout();
            this.panelAttachment.ResumeLayout(false);
            this.panelRelationContent.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingRelation)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created controls. The code above shows or hides them and moves several at run
        /// time, so their designer positions are only starting values.
        /// </summary>
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblPrjName;
        private System.Windows.Forms.Label lblTenderDate;
        private System.Windows.Forms.Label lblBidDeadline;
        private System.Windows.Forms.Label lblSingnEndDate;
        private System.Windows.Forms.Label lblRegistrationDeadline;
        private System.Windows.Forms.Panel panelAttachment;
        private System.Windows.Forms.Label lblAttachment;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAttachment;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.WebBrowser webBrwsrInfos;
        private Comm.Controls.VCL.PanelEx flowLayoutPanelRelations;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelRelations2;
        private Comm.Controls.VCL.PanelEx pnlRelationBuls;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblRelativeNotice;
        private System.Windows.Forms.Label lblInAll;
        private System.Windows.Forms.Panel panelEmpty;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Panel panelDate;
        private System.Windows.Forms.Panel panelRelationContent;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxClose;
        private System.Windows.Forms.WebBrowser webBrowserRelationContent;
        private System.Windows.Forms.PictureBox picLoadingRelation;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblRefuseInvitation;
        private System.Windows.Forms.Label lblNoMessage;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblDownLoading;
        private System.Windows.Forms.Label lblAnonymous;
        private System.Windows.Forms.Label lblPdfTip;

        #endregion

    }
}
