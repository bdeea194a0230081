/*
 * Shows the current project's bid and withdrawal history and, unless opened with operation type
 * "00", lets the user withdraw the bid. On load, the header is filled from StartParaInfo. Two
 * background threads then fetch the latest bid record and the full record list, and each pushes
 * its results back to the UI through Invoke. A withdraw may first require a QR-code confirmation,
 * then calls WithdrawBid on a worker thread. On success it downloads the withdrawal receipt,
 * switches the labels to the not-bid state, reloads the record list and notifies another module.
 * The isDoing flag blocks closing the form while a withdraw or receipt download is in progress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CA.Helper;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using static WELRITEC.BaseLibrary.ApplicationConsts;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.DeliveryBidFileV3.Common;
using WELRITEC.DeliveryBidFileV3.Controls;
using WELRITEC.DeliveryBidServiceV3.Model;
using WELRITEC.FrmMessageBox;
using WELRITEC.Membership;
using WELRITEC.BaseModel.User;
using SkinForm.FormUI;
using common = WELRITEC.DeliveryBidFileV3.Common;

namespace WELRITEC.DeliveryBidFileV3
{
    /// <summary>
    /// 撤标记录界面
    /// </summary>
    public partial class FrmWithdraw : FrmSkin
    {

        #region 声明
        private WELRITEC.GlobalTimer.GlobalTimerByCenter globalTimerByCenter;
        /// <summary>
        /// Overwritten by the constructor argument; "00" opens a view-only records window with the
        /// bottom button bar hidden.
        /// </summary>
        private string _oprateType = "03";//操作类型
        /// <summary>
        /// Set when a withdraw starts and cleared when the withdraw returns no URL or the receipt
        /// download ends or fails; FrmMain_FormClosing refuses to close while it is true.
        /// </summary>
        private bool isDoing = false;

        /// <summary>
        /// 界面响应层
        /// </summary>
        FrmMainControl frmMainControl = new FrmMainControl();

        /// <summary>
        /// 投标/撤标的回执文件
        /// </summary>
        private bool isDownloadBidHuizhi=true;
        /// <summary>
        /// 备注文字，用于设置多语言
        /// </summary>
        private string memo = "";
        private string _QRCodeCaType = SettingConfig.SystemConfigManager().GetQRCodeCaType();

        /// <summary>
        /// 构造函数：开标大厅进入
        /// </summary>
        public FrmWithdraw(string oprateType)
        {
            // Designer controls must exist first, because the timer and the visibility changes
            // below use pnlTop and panBottom.
            InitializeComponent();
            this.globalTimerByCenter = new WELRITEC.GlobalTimer.GlobalTimerByCenter(600, 30, this.pnlTop);
            this._oprateType = oprateType;
            // "00" uses the title key FrmWithdraw_Title with a records title; any other value uses
            // FrmWithdraw_Title001 and shows the withdraw and close buttons.
            if (oprateType=="00")
            {
                this.panBottom.Visible = false;

                this.memo = "投撤标记录";
                // memo is passed by ref, so the literal assigned just before is the starting value
                // that the language lookup may replace.
                common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_Title", ref this.memo);
                this.Text = memo;

            }
            else
            {
                this.memo = "撤标";
                common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_Title001", ref this.memo);
                this.Text = memo;

                panBottom.Visible = true;

            }

            // Centres the form in the primary screen's working area; for example, a 1920x1040 area
            // and an 800x600 form give (560, 220). This is applied only while Location is still
            // the designer's (0, 0).
            int x = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
            int y = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
            if (this.Location.X == 0 && this.Location.Y == 0)
            {
                this.Location = new Point(x, y);
            }
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }


        #endregion

        #region 初始界面设置
        /// <summary>
        /// 初始加载事件
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Runs before InitiaBaseUI, so the project data written there replaces any text
            // GetControls puts on the same labels.
            SetControlLanguage();

            InitiaBaseUI();

            // Both loaders run as background threads so their service calls do not block the UI
            // thread or keep the process alive. They share panelBidLoading and panBottom, so
            // whichever finishes first hides the loading panel and re-enables the buttons while
            // the other may still be fetching.
            Thread t1 = new Thread(new ThreadStart(this.InitiaBidStatusUI));
            t1.IsBackground = true;
            t1.Start();

            Thread t2 = new Thread(new ThreadStart(this.InitiaBidRecordUI));
            t2.IsBackground = true;
            t2.Start();
        }

        /// <summary>
        /// 初始化界面基本信息
        /// </summary>
        private void InitiaBaseUI()
        {
            // Header text has the form "[ TenderNo ] TenderName".
            this.labProName.Text = @"[ " + common.Consts.StartParaInfo.TenderNo + " ] " + common.Consts.StartParaInfo.TenderName;
            // Without a pack code, the pack label is hidden and the project label takes its space
            // at double height, for example 29 becomes 58 pixels.
            if (string.IsNullOrEmpty(common.Consts.StartParaInfo.PackCode))
            {
                this.labPackName.Visible = false;
                this.labProName.Size = new Size(this.labProName.Width, 2 * this.labProName.Height);
            }
            else
            {
                this.labPackName.Text = common.Consts.StartParaInfo.PackNameWithCode;
            }
            this.lblTenderMan.Text = common.Consts.StartParaInfo.DeliveryerMan;
            this.lblTenderEndTime.Text = common.Consts.StartParaInfo.SubmitEndTime;

        }

        
        /// <summary>
        /// 获取“投标状态”
        /// </summary>
        private void InitiaBidStatusUI()
        {
            // Invoke blocks this worker until the UI thread has cleared the list and shown the
            // loading panel, so the fetch below starts only after the screen shows it is loading.
            this.Invoke(new MethodInvoker(() =>
             {
                 //清理界面
                 this.panelFileIndex.Controls.Clear();
                 this.ResetBidLoaddingLocation(this.panelBidLoading);
                 this.lblMemo.Text = "正在加载相关数据...";
                 this.panelBidLoading.Visible = true;
                 this.panelBidLoading.Refresh();
                 panBottom.Enabled = false;
             }));

            //获取最新的项目投标信息
            BidRecordInfo cancelBidInfo = this.frmMainControl.GetNewBidRecord();
            // Back on the UI thread, the loading panel is hidden and the buttons are enabled again
            // before the state is shown.
            this.Invoke(new MethodInvoker(() =>
            {
                this.panelBidLoading.Visible = false;
                this.panelBidLoading.Refresh();
                panBottom.Enabled = true;


                // ReceiptType "00" is treated as a bid receipt, as in the receipt-path choice of
                // InitiaBidRecordUI. Only then do the designer's completed-bid labels stay, with
                // just the time filled in. No record, or any other type, switches to the not-bid
                // state.
                if (cancelBidInfo != null && cancelBidInfo.ReceiptType == "00")
                {
                    this.lblFinishBidTime.Text = cancelBidInfo.OprateTime;
                }
                else
                {
                    //改变界面
                    this.memo = "投标状态:";
                    common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_labStateMemo001", ref this.memo);
                    this.labStateMemo.Text = this.memo;
                    this.labStateMemo.ForeColor = System.Drawing.Color.Black;
                    // The time label is moved to start at the new state text's right edge, because
                    // that text's width differs from the designer's short prefix.
                    this.lblFinishBidTime.Left = this.labStateMemo.Right;
                    this.memo = "未投标:";
                    common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_lblFinishBidTime", ref this.memo);
                    this.lblFinishBidTime.Text = this.memo; 
                    this.lblFinishBidTime.ForeColor = System.Drawing.Color.OrangeRed;
                    this.lblBidOK.Visible = false;
                    // Disabling withdraw and simulated opening and relabelling the button keeps a
                    // second withdraw from starting in this form.
                    this.btnWithdraw.Enabled = false;
                    this.btnDecryptionVerification.Enabled = false;
                    this.memo = "已撤标";
                    common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_btnWithdraw001", ref this.memo);
                    this.btnWithdraw.Text = this.memo;

                }

            }));
        }

        

        /// <summary>
        /// 获取“投/撤标记录“最新信息
        /// </summary>
        private void InitiaBidRecordUI()
        {
            // Same clear, show-loading and fetch pattern as InitiaBidStatusUI; both methods clear
            // panelFileIndex, so rows added by one are never duplicated by a reload.
            this.Invoke(new MethodInvoker(() =>
            {
                //清理界面
                this.panelFileIndex.Controls.Clear();
                this.ResetBidLoaddingLocation(this.panelBidLoading);
                this.lblMemo.Text = "正在加载相关数据...";
                this.panelBidLoading.Visible = true;
                this.panelBidLoading.Refresh();
                panBottom.Enabled = false;
            }));

            //获取投/撤标记录
            List<BidRecordInfo> bidRecordList = this.frmMainControl.GetBidRecordList();

            this.Invoke(new MethodInvoker(() =>
            {
                this.panelBidLoading.Visible = false;
                this.panelBidLoading.Refresh();
                panBottom.Enabled = true;

                // A null list leaves panelFileIndex empty, since Controls.Clear has already
                // removed the old rows.
                if (bidRecordList != null)
                {

                    int i = 0;
                    foreach (BidRecordInfo item in bidRecordList)
                    {
                        // Receipts are looked up under BidEditPath\CancelBidHuizhi\ by default, or
                        // BidHuizhi\ for type "00". The file name is IsNum(OprateTime) + ".pdf",
                        // and HuizhiFilePath is set only when that PDF exists locally.
                        string huizhiPath = common.Consts.BidEditPath + "\\CancelBidHuizhi\\";
                        if (item.ReceiptType == "00")
                        {
                            huizhiPath = common.Consts.BidEditPath + "\\BidHuizhi\\";
                        }
                        string tenderTime = this.frmMainControl.IsNum(item.OprateTime);
                        string huizhiFile = huizhiPath + tenderTime + ".pdf";
                        if (File.Exists(huizhiFile))
                        {
                            item.HuizhiFilePath = huizhiFile;
                        }

                        CtrlBidInfo ctrlBidInfo = new CtrlBidInfo(item);
                        // Rows are stacked by index at y = i * Height; for example, the third row
                        // of 60-pixel controls sits at y = 120. Width is the form width minus 5.
                        ctrlBidInfo.Size = new Size(this.Width - 5, ctrlBidInfo.Height);
                        ctrlBidInfo.Location = new Point(0, i * ctrlBidInfo.Height);
                        i++;
                        this.panelFileIndex.Controls.Add(ctrlBidInfo);
                    }
                }
            }));
        }


        #endregion

        #region 按钮事件

        /// <summary>
        /// “取消”按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close is refused by FrmMain_FormClosing while isDoing is true.
            this.Close();
        }

        /// <summary>
        /// Subscribed together with the other download events; progress needs no handling here.
        /// </summary>
        private void downLoadReceipt_FileProgress(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {

        }

        /// <summary>
        /// Opens the downloaded file with its associated program. Any error from Process.Start is
        /// swallowed, so isDoing is still cleared and the loading panel still hidden.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {

            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch { }
            finally
            {
                this.isDoing = false;
            }

            // Invoke moves the panel change onto the UI thread, since this handler is raised by
            // the downloader.
            this.Invoke(new MethodInvoker(() =>
             {
                 this.panelBidLoading.Visible = false;
             }));

        }

        /// <summary>
        /// Clears isDoing first so the form can be closed again, then reports which receipt failed
        /// according to isDownloadBidHuizhi.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.isDoing = false;

            this.Invoke(new MethodInvoker(() =>
            {
                if (isDownloadBidHuizhi)
                {
                    FrmMessage.ShowModal("投标回执下载失败！");
                }
                else
                {
                    FrmMessage.ShowModal("撤标回执下载失败！");
                }

                this.panelBidLoading.Visible = false;

            }));

            // Setting abort through the ref parameter tells the downloader to stop the transfer.
            abort = true;
        }

        private void downLoadReceipt_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {

        }




        /// <summary>
        /// “撤标”按钮
        /// </summary>
        private void btnCancelBid_Click(object sender, EventArgs e)
        {
            //扫码CA类型时进行登录验证
            if (this.frmMainControl.IsSweepCodeCAType())
            {
                // For scan-code CA with no logged-in account, a UserInfo is built from the Consts
                // values and stored both as the provider's account and in Membership._userInfo.
                // When authentication info is returned, it adds the transaction codes and the user
                // type.
                if (WELRITEC.Membership.Membership.MembershipProvider.LoginAccount == null)
                {
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount = new WELRITEC.BaseModel.User.UserInfo();
                    WELRITEC.Membership.Membership._userInfo = WELRITEC.Membership.Membership.MembershipProvider.LoginAccount; 
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.UserName = WELRITEC.DeliveryBidFileV3.Common.Consts.UserName;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginAccount = WELRITEC.DeliveryBidFileV3.Common.Consts.UserName;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.AccessToken = WELRITEC.DeliveryBidFileV3.Common.Consts.AccessToken;
                    WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.OrgCode = WELRITEC.DeliveryBidFileV3.Common.Consts.orgCode;
                    //获取身份认证信息
                    AuthenticationInfo authenticationInfo = WELRITEC.Membership.AuthenticationHelper.GetAuthenticationInfoInfo();
                    if (authenticationInfo != null)
                    {
                        WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.UnifiedTransactionCode = authenticationInfo.UnifiedTransactionCode;
                        WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.PersonalTransactionCode = authenticationInfo.PersonalTransactionCode;
                        WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginUserType = authenticationInfo.UserType;
                    }
                   
                }

                // If the QR dialog does not return OK, the withdraw stops before any flag or UI
                // state changes.
                if (!this.ShowWithdrawBidQRCode())
                {
                    return;
                }

            }

            LogHelper.WriteLog(">>>开始撤标！");

            // isDoing is set before the worker starts, so the form cannot be closed while the
            // withdraw call is pending.
            this.isDoing = true;
            this.ResetBidLoaddingLocation(this.panelBidLoading);
            this.lblMemo.Text = "正在下载撤标回执文件...";
            this.panelBidLoading.Visible = true;
            this.panelBidLoading.Refresh();

            
            // WithdrawBid fills message and messageInfo by ref; a null or empty returned URL means
            // the withdraw failed, and message then explains why.
            string message = "";
            string url = "";
            var messageInfo = new MessageInfo();

            new Thread(() =>
            {
                url = this.frmMainControl.WithdrawBid(common.Consts.BidType, ref message, ref messageInfo);
                // If the window handle no longer exists, no UI update runs, and isDoing and the
                // loading panel stay as they are.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (string.IsNullOrEmpty(url))
                        {
                            LogHelper.WriteLog(">>>撤标失败！");
                            FrmMessageBox.FrmMessage.Show("撤标失败:" + message);
                            this.panelBidLoading.Visible = false;
                            this.isDoing = false;
                        }
                        else
                        {
                            #region 相关逻辑

                            LogHelper.WriteLog(">>>撤标成功！准备获取最新的投标记录...");
                            // This runs inside Invoke, so fetching the new record and setting up
                            // the download happen on the UI thread. cancelTime falls back to the
                            // local current time when no record is returned.
                            BidRecordInfo cancelBidInfo = this.frmMainControl.GetNewBidRecord();
                            string cancelTime = DateTime.Now.ToString();
                            if (cancelBidInfo != null)
                            {
                                cancelTime = cancelBidInfo.OprateTime;
                            }

                            LogHelper.WriteLog(">>>撤标成功！准备下载撤标回执，撤标回执的URL：" + url);
                            
                            //下载撤标回执
                            isDownloadBidHuizhi = false;
                            // isDownloadBidHuizhi is cleared just before, so a failed download
                            // reports the withdrawal receipt; the file name is built from
                            // cancelTime.
                            string huizhiFile = this.frmMainControl.CreateCancelBidHuizhiFileName(cancelTime);
                            IDownloadFile fd = this.frmMainControl.GetDownloadFileInf(url, huizhiFile);
                            // Removing each handler before adding it keeps one subscription per
                            // event even if the same downloader object is returned again; removing
                            // an absent handler does nothing.
                            fd.ProgressChanged -= downLoadReceipt_FileProgress;
                            fd.FileTranOver -= downLoadReceipt_FileTranOver;
                            fd.FileTransferException -= downLoadReceipt_FileTransferException;
                            fd.OnTimeChanged -= downLoadReceipt_OnTimeChanged;

                            fd.ProgressChanged += downLoadReceipt_FileProgress;
                            fd.FileTranOver += downLoadReceipt_FileTranOver;
                            fd.FileTransferException += downLoadReceipt_FileTransferException;
                            fd.OnTimeChanged += downLoadReceipt_OnTimeChanged;
                            // DownFile starts the transfer; isDoing is cleared later by
                            // FileTranOver or FileTransferException, not here.
                            fd.DownFile();


                            // Puts the UI into the same withdrawn, not-bid state that
                            // InitiaBidStatusUI shows for a missing bid record.
                            this.memo = "已撤标";
                            common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_btnWithdraw001", ref this.memo);
                            this.btnWithdraw.Text = this.memo;
                            this.btnWithdraw.Enabled = false;
                            this.btnDecryptionVerification.Enabled = false;
                            
                            this.memo = "投标状态：";
                            common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_labStateMemo001", ref this.memo);
                            this.labStateMemo.Text = this.memo;
                            this.labStateMemo.ForeColor = System.Drawing.Color.Black;
                            this.lblFinishBidTime.Left = this.labStateMemo.Right;
                            this.memo = "未投标";
                            common.Consts.GetLangHelperInstance().GetValueByKey("FrmWithdraw_lblFinishBidTime", ref this.memo);
                            this.lblFinishBidTime.Text = this.memo;
                            this.lblFinishBidTime.ForeColor = System.Drawing.Color.OrangeRed;
                            this.lblBidOK.Visible = false;

                            // Called on the UI thread here, so its Invoke calls run inline and
                            // GetBidRecordList blocks the UI until it returns.
                            this.InitiaBidRecordUI();


                            string messageType = "WITHDRAW_SUCCESS";
                            //welritec_xmgl是module的名字“项目管理”
                            string toMouledllname = "welritec_xmgl";
                            string toModuleName = "项目管理";
                            string invokeName = "sendmessage";
                            // Notifies the "welritec_xmgl" module with WITHDRAW_SUCCESS through
                            // its "sendmessage" entry point.
                            ApplicationConsts.SendMessage(toMouledllname, messageType, toModuleName, invokeName); 
                           #endregion

                        }
                    }));
                }
            })
            { IsBackground = true }.Start();

        }

        /// <summary>
        /// 进行CA认证
        /// </summary>
        private bool ValidateCA()
        {
            // Checks run in order: CA library loaded, a current certificate ID, CheckCertExpire
            // not -1, and a non-empty signature of a test string. Each failure returns false, but
            // only the library failure shows a message; exceptions are logged, shown and also
            // return false.
            try
            {
                // Lowercased so that "True" and "true" both enable the organisation-name check.
                string strBidContrCA = SettingConfig.SystemConfigManager().GetAppSettingsIsBidValidateCA().ToLower();

                ///检查CA证书是否有效
                CAHelper caHelper = frmMainControl.GetCAHelperInstance(true);
                if (caHelper == null)
                {
                    FrmMessage.ShowModal(common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FrmMessage_SM9", "初始化CA库失败，请安装CA或修复CA驱动！"));
                    return false;
                }
                if (string.IsNullOrEmpty(caHelper.GetCurrentCertID()))
                {
                    return false;
                }

                if (caHelper.CheckCertExpire() == -1)
                {
                    return false;
                }
                if (string.IsNullOrEmpty(caHelper.SignData("123")))
                {
                    return false;
                }
                // The check passes when the certificate's organisation name contains the tenderer
                // name; otherwise the user must confirm with OK to continue.
                if (strBidContrCA == "true")
                {
                    string orgName = caHelper.GetOrgName();
                    string tendererName = common.Consts.StartParaInfo.DeliveryerMan;
                    if (!orgName.Contains(tendererName))
                    {
                        DialogResult result = FrmMessage.Show(String.Format(common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FrmMessage_SM14", "您当前机构名称（{0}）与您所使用的CA证书机构名称（{1}）不一致，确定继续吗？"), tendererName, orgName), FrmMessageType.OkCancel);
                        if (result != DialogResult.OK)
                        {
                            return false;
                        }

                    }

                }

            }
            catch (System.Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                FrmMessage.ShowModal(common.Consts.GetLangHelperInstance().GetValueByKey("FrmMain_FrmMessage_SM15", "CA证书验证失败，无法继续！") + "\r\n" + ex.Message);
                return false;

            }

            return true;
        }




        /// <summary>
        /// 显示撤标的二维码
        /// </summary>
        private bool ShowWithdrawBidQRCode()
        {
            // Screen coordinates of the form area just below pnlTop, where the captured backdrop
            // and the QR overlay are placed.
            int x = this.PointToScreen(new Point(pnlTop.Left, pnlTop.Top + pnlTop.Height)).X;
            int y = this.PointToScreen(new Point(pnlTop.Left, pnlTop.Top + pnlTop.Height)).Y;

            // Bitmap covers the form below the caption and top panel; for example, 600 high minus
            // caption and the 148-pixel panel.
            Bitmap bmpImage = new Bitmap(this.Width, this.Height - this.CaptionHeight - pnlTop.Height);

            //创建Graphics实例用来进行画图
            Graphics g = Graphics.FromImage(bmpImage);
            //定义输出质量
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            // Copies that screen region, then darkens it with black at alpha 200; FillRectangle is
            // clipped to the bitmap, giving the dimmed backdrop passed to the overlay dialog.
            g.CopyFromScreen(x, y, 0, 0, new Size(this.Width, this.Height - this.CaptionHeight - pnlTop.Height));
            Brush brush = new SolidBrush(Color.FromArgb(200, 0, 0, 0));

            g.FillRectangle(brush, ClientRectangle);
            brush.Dispose();
            g.Dispose();
           
            FrmSweepCodeLayerWithdrawal frmSweepCodeLayer = new FrmSweepCodeLayerWithdrawal(this, x, y, bmpImage);
            // Only DialogResult.OK counts as confirmed; the dialog and bitmap are disposed once it
            // closes.
            bool isOk = DialogResult.OK == frmSweepCodeLayer.ShowDialog(this);
            frmSweepCodeLayer.Dispose();
            bmpImage.Dispose();
            return isOk;

        }


        /// <summary>
        /// 重设正在加载图标，使其居中
        /// </summary>
        /// <param name="control"></param>
        private void ResetBidLoaddingLocation(Control control)
        {
            // Centres on the form's outer size; for example, an 800x600 form and the 460x137
            // loading panel give (170, 231).
            int x = (this.Width - control.Width) / 2;
            int y = (this.Height - control.Height) / 2;
            control.Location = new Point(x, y);

        }


        #endregion

        #region 其他事件

        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels every close request, including btnClose, while a withdraw or receipt
            // download is running.
            if (isDoing) e.Cancel = true;
        }

        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // The designer sets TopMost so the form opens in front; it is cleared once shown so it
            // does not stay above other windows.
            this.TopMost = false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void btnDecryptionVerification_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Format

        /// <summary>
        /// 设置控件多语言
        /// </summary>
        private void SetControlLanguage()
        {
            try
            {
                // A failed translation is logged and the form keeps its designer texts.
                common.Consts.GetLangHelperInstance().GetControls("FrmWithdraw", this);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("多语言转换时出错", ex);
            }
        }

        #endregion

    }
}
