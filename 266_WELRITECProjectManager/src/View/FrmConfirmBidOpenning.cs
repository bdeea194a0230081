/*
 * Downloads a bid-opening summary PDF, shows it in a PDF control chosen by configuration, and in
 * confirm mode lets the user seal it and upload the sealed copy as a zip. The confirmStatus given
 * to the constructor picks the path: "00" runs bwConfirmURL to fetch the link and time limit, then
 * bwDownload, which enables the seal and upload labels; any other value runs bwView, which only
 * downloads for viewing. In confirm mode DownloadPDFFile also starts a one-second countdown, and
 * the form closes itself when that time runs out. Uploading runs on a background thread through
 * ApplyUploadFile, UploadConfirmFileThreadMethord, zipFileMethod and UploadConfirmFile; a finished
 * upload sets _confirmStatus to "01" and DialogResult to OK. Worker threads and transfer events
 * share state through the form's fields and reach controls only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using Comm.Library.FileTransfer;
using PDF.Interface;
using System.IO;
using Comm.Library.Zip;
using System.Text;
using System.Timers;
using System.Drawing;
using PDF.Helper;

namespace WELRITEC.ProjectManager.View
{
    public partial class FrmConfirmBidOpenning : Form
    {
        #region 变量
        #region 界面变量
        /// <summary>
        /// PDF控件
        /// </summary>
        public IPdf _pdfEditorForFinish = null;
        /// <summary>
        /// 确认文件名
        /// </summary>
        public string _confirmFileName = "confirmFile";
        /// <summary>
        /// 序列号
        /// </summary>
        private string _fileName;
        /// <summary>
        /// 标段名称
        /// </summary>
        private string _tenderName;
        /// <summary>
        /// 公司
        /// </summary>
        private string _company;
        /// <summary>
        /// 确认时间
        /// </summary>
        private string _confirmDate;
        /// <summary>
        /// 本地保存的局部变量
        /// </summary>
        private string _pdfFileName;
        /// <summary>
        /// 本地工作目录
        /// </summary>
        private string _workPath;
        /// <summary>
        /// zip的本地工作目录
        /// </summary>
        private string _zipFilePath;
        /// <summary>
        /// zip工作目录
        /// </summary>
        private string _zipworkPath;
        /// <summary>
        /// 获取局部的标段编号
        /// </summary>
        private string _tenderNo;
        /// <summary>
        /// 获取包编号
        /// </summary>
        private string _packCode;
        /// <summary>
        /// 获取包名称 
        /// </summary>
        private string _packName;
        /// <summary>
        /// 获取阶段类型
        /// </summary>
        private string _stageType;
        /// <summary>
        /// 获取阶段序号
        /// </summary>
        private string _stageId;
        /// <summary>
        /// 获取标段轮次
        /// </summary>
        private string _tenderNoNumber;
        /// <summary>
        /// 获取开标阶段
        /// </summary>
        private string _openstageType;
        /// <summary>
        /// 定义返回的信息变量
        /// </summary>
        public string _confirmStatus = "00";

        /// <summary>
        /// These three values are copied from the current login account once, when the form is
        /// constructed, and every server call and the upload URL below use these copies.
        /// </summary>
        private string _userName = Consts.MeberShip.LoginAccount.LoginAccount;    // 进行验证的用户名
        private string _accessToken = Consts.MeberShip.LoginAccount.AccessToken;  // 用户accsstoken
        private string _password = Consts.MeberShip.LoginAccount.LoginAccountPassword;    // 密码，当进行流程操作时对用户密码进行验证 用于做下载上传日志使用
        /// <summary>
        /// 本地返回代码
        /// </summary>
        private string _lInfo;
        /// <summary>
        /// 本地变量 用于记录倒计时
        /// </summary>
        TimeSpan _ts;
        /// <summary>
        /// 本地变量，用于记录确认时间
        /// </summary>
        private string _confirmTime;
        /// <summary>
        /// 本地变量，用于记录版本号
        /// </summary>
        private string _version;
        /// <summary>
        /// 签章文件个数
        /// </summary>
        private int _SignatureCount;
        /// <summary>
        /// 倒计时定时器
        /// </summary>
        private System.Timers.Timer timerCountdown = new System.Timers.Timer();
        /// <summary>
        /// 拼接字符串，用于倒计时显示
        /// </summary>
        private StringBuilder sbBuilder;
        //获取下载一览表的url
        private string _downloadUrl;
        #endregion

        #region 异步下载文件
        #region 上传文件
        /// <summary>
        /// Set by UploadConfirmFile each time an upload is prepared; the same object is returned to
        /// the caller, which attaches the event handlers and starts the transfer.
        /// </summary>
        private IUploadFile _fileUpload = null; // 上传文件对象
        #endregion
        #region 下载文件
        /// <summary>
        /// Replaced in DownloadPDFFile for each download; its handlers are detached and reattached
        /// there so that each event reaches this form once per transfer object.
        /// </summary>
        private IDownloadFile downloadFile; // 下载文件对象
        #endregion
        #endregion
        #endregion
        #region 界面区域
        /// <param name="confirmStatus">确认状态</param>
        /// <param name="workPath">工作目录</param>
        /// <param name="tenderName">标段名称</param>
        /// <param name="company">公司</param>
        /// <param name="confirmDate">确认时间</param>
        /// <param name="tenderNo">获取标段编号</param>
        /// <param name="packCode">获取包编号</param>
        /// <param name="packName">获取包名称</param>
        /// <param name="stageType">获取阶段类型</param>
        /// <param name="stageId">获取阶段序号</param>
        /// <param name="tenderNoNumber">获取标段轮次</param>
        /// <param name="openstageType">获取开标阶段</param>
        public FrmConfirmBidOpenning(string confirmStatus, string workPath, string tenderName, string company, string confirmDate, string tenderNo, string packCode, string packName, string stageType, string stageId, string tenderNoNumber, string openstageType)
        {
            // InitializeComponent must run first, because every step below writes to
            // designer-created controls such as confirmlab, panelContent and the action labels.
            this.InitializeComponent();
            //设置定时器事件不可用
            timerCountdown.Interval = 1000;
            // Removing the handler before adding it keeps one subscription; the timer fires every
            // 1000 ms but stays disabled until DownloadPDFFile has computed a positive countdown.
            timerCountdown.Elapsed -= new System.Timers.ElapsedEventHandler(this.timerCountdown_Elapsed);
            timerCountdown.Elapsed += new System.Timers.ElapsedEventHandler(this.timerCountdown_Elapsed);
            timerCountdown.Enabled = false;
            // Seal and upload stay disabled until bwDownload_RunWorkerCompleted enables them, and
            // that handler runs only in confirm mode, so in view mode this form never enables
            // them.
            this.labSignature.Enabled = false;
            this.labConfirm.Enabled = false;
            // "00" selects confirm mode in FrmConfirmBidOpenningInfo_Load, picClose_Click and
            // DownloadPDFFile; uploadFile_FileTranOver sets it to "01", and because the field is
            // public the caller can read it after the dialog ends.
            this._confirmStatus = confirmStatus;
            this._zipworkPath = workPath;
            // workPath is concatenated directly, so it has to end with a directory separator; for
            // example D:\work\ gives D:\work\PDFConfirmFile.zip, the same path zipFileMethod
            // builds with Path.Combine from that folder.
            this._zipFilePath = workPath + "PDFConfirmFile.zip";
            // The downloaded PDF is saved to this path, the seal handler saves over it, and the
            // upload zips it from here, so all three steps work on one file.
            this._pdfFileName = workPath + this._confirmFileName + ".pdf";
            this._tenderName = tenderName;
            this._company = company;
            this._confirmDate = confirmDate;
            this._tenderNo = tenderNo;
            this._packCode = packCode;
            this._packName = packName;
            this._stageType = stageType;
            this._stageId = stageId;
            this._tenderNoNumber = tenderNoNumber;

            this._openstageType = openstageType;
            // With no pack code the title is only the localized text; otherwise the code and name
            // are appended, e.g. code 01 and name Lot A give the title text followed by -[01]Lot
            // A.
            if (this._packCode == null || this._packCode == "")
            {
                this.confirmlab.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_confirmlab", "确认开标结果");
            }
            else
            {
                this.confirmlab.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_confirmlab", "确认开标结果") + "-[" + this._packCode + "]" + this._packName;
            }
            // The viewer is created before the form is shown so that Load can size it; if none is
            // returned, _pdfEditorForFinish stays null and Load, SizeChanged and loadPdfFile skip
            // it.
            this.InitializePdfControl();
            bool autoFit = false;
            // When the lookup reports autoFit, the label is widened to 105 pixels so the
            // translated text fits next to its icon.
            this.labSignature.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_labSignature", this.labSignature.Text, out autoFit);
            if (autoFit)
            {
                this.labSignature.Width = 105;
            }
            this.labConfirm.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_labConfirm", this.labConfirm.Text);
            this.labCountDown.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_labCountDown", this.labCountDown.Text);
        }


        /// <summary>
        /// 加载PDF控件
        /// </summary>
        private void InitializePdfControl()
        {
            // At most one viewer is created per form; the Contains check below also keeps its
            // control from being added to panelContent, and OnAddSignature from being subscribed,
            // more than once.
            if (this._pdfEditorForFinish == null)
            {
                //=================== 根据选中的pdf组件类型，加载具体的pdf组件 ===================
                string selectedPDFId = WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPDFId();
                // Which IPdf implementation is used is decided by the configured PDF id, not by
                // this form.
                _pdfEditorForFinish = PdfHelper.GetPDF(selectedPDFId);
                if (_pdfEditorForFinish != null)
                {
                    //================== 根据选中的pdf组件类型，设置pdf组件需要的参数 ==================
                    this.SetIpdfParam();
                    //================== 设置查看模式 ==================
                    this._pdfEditorForFinish.SetSignView();
                    // Kept hidden until loadPdfFile has a downloaded file to show.
                    this._pdfEditorForFinish.Control.Visible = false;
                    if (!this.panelContent.Controls.Contains(this._pdfEditorForFinish.Control))
                    {
                        this.panelContent.Controls.Add(this._pdfEditorForFinish.Control);
                        //设置大小和位置
                        this._pdfEditorForFinish.Control.Dock = DockStyle.None;
                        this._pdfEditorForFinish.ShowScrollBarButton = 1;
                        this._pdfEditorForFinish.ShowView = 0;
                        this._pdfEditorForFinish.ShowDefMenu = false;
                        this._pdfEditorForFinish.ShowToolBar = false;
                        // The control first gets panelContent's current size at the origin and is
                        // then docked to Fill, so it also follows later resizes.
                        Size si = new Size(this.panelContent.Size.Width, this.panelContent.Size.Height);
                        this._pdfEditorForFinish.Control.Location = new Point(0, 0);
                        this._pdfEditorForFinish.Control.Size = si;
                        this._pdfEditorForFinish.Control.Dock = DockStyle.Fill;
                        //添加签章后处理方法
                        this._pdfEditorForFinish.OnAddSignature += new ControlEventHandler(_pdfEditorForFinish_OnAddSignature);
                    }
                }
            }
        }
        //设置PDF控件参数类型接口
        public void SetIpdfParam()
        {
            //如果是启科pdf组件
            if (_pdfEditorForFinish.PdfType().ToLower().StartsWith("qrcodepdf"))
            {
                // Only types whose name, compared in lower case, starts with qrcodepdf get
                // settings here; the as-cast gives the QR-code interface for them, and other types
                // are configured by nothing in this method.
                IPdfQRCode qrPdfControl = _pdfEditorForFinish as IPdfQRCode;
                //设置服务器地址 设置登录用户名
                qrPdfControl.SetServiceUrl(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBidOpeningServiceUrl());
                // These are the defaults; for the three type names tested next, the access token
                // and service URL are set again, so the app-service values are the last ones
                // passed to the control.
                qrPdfControl.SetUserName(Consts.MeberShip.LoginAccount.UserId);
                //设置登录用户的访问Token
                qrPdfControl.SetAccessToken(Consts.MeberShip.LoginAccount.AccessToken);

                //如果CA厂商为CFCA或北京CA
                if (_pdfEditorForFinish.PdfType().ToLower().Contains("minetia") || _pdfEditorForFinish.PdfType().ToLower().Contains("union") || _pdfEditorForFinish.PdfType().ToLower().Contains("qrcodepdf1"))
                {
                    //设置应用服务平台AccessToken
                    qrPdfControl.SetAccessToken(Consts.MeberShip.LoginAccount.AccessToken_AppService);
                    //设置机构类型
                    qrPdfControl.SetCAOrgType(Consts.MeberShip.LoginAccount.CaOrgType);
                    //设置平台编码
                    qrPdfControl.SetPlatformCode(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetSelectedPlatformCode());
                    //设置用户唯一标识
                    qrPdfControl.SetUnifiedTransactionCode(Consts.MeberShip.LoginAccount.UnifiedTransactionCode);
                    //设置服务器地址
                    qrPdfControl.SetServiceUrl(WELRITEC.BaseLibrary.ServicesConfig.ServicesConfigManager().GetAppQRCodeServiceUrl());
                }
            }
        }

        /// <summary>
        /// PDF已签章事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _pdfEditorForFinish_OnAddSignature(object sender, ControlEventArgs e)
        {
            // Saving after every seal writes the signed document back to _pdfFileName; the upload
            // zips that file from disk, so only seals saved here reach the server.
            this._pdfEditorForFinish.SaveAs(this._pdfFileName);
            LogHelper.WriteLog("已签章的确认开标结果的PDF文件：" + this._pdfFileName);
        }



        /// <summary>
        /// 窗体加载事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmConfirmBidOpenningInfo_Load(object sender, EventArgs e)
        {
            // Re-applies the viewer bounds now that the form layout is final, since the
            // constructor ran before the form was shown.
            if (this._pdfEditorForFinish != null)
            {
                Size si = new Size(this.panelContent.Size.Width, this.panelContent.Size.Height);
                this._pdfEditorForFinish.Control.Location = new Point(0, 0);
                this._pdfEditorForFinish.Control.Size = si;
                this._pdfEditorForFinish.Control.Dock = DockStyle.Fill;
            }
            // Confirm mode first asks the server for the download link and time limit and then
            // downloads in a second worker; view mode fetches the link and downloads in a single
            // worker.
            if (this._confirmStatus == "00")
            {
                this.InfoLab.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_InfoLab_getURL", "正在获取开标一览表的确认时间和下载链接......");
                this.InfoPanel.Visible = true;
                using (var bwConFirm = new BackgroundWorker())//标段一览
                {
                    bwConFirm.RunWorkerCompleted -= bwConfirmURL_RunWorkerCompleted;
                    bwConFirm.DoWork -= bwConfirmURL_DoWork;
                    bwConFirm.RunWorkerCompleted += bwConfirmURL_RunWorkerCompleted;
                    bwConFirm.DoWork += bwConfirmURL_DoWork;
                    bwConFirm.RunWorkerAsync();
                }
            }
            else
            {
                this.InfoLab.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_InfoLab_getFile", "正在获取开标一览表......");
                this.InfoPanel.Visible = true;
                using (var bw = new BackgroundWorker())//标段一览
                {
                    bw.RunWorkerCompleted -= bwView_RunWorkerCompleted;
                    bw.DoWork -= bwView_DoWork;
                    bw.RunWorkerCompleted += bwView_RunWorkerCompleted;
                    bw.DoWork += bwView_DoWork;
                    bw.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// 获取确认一览表的确认时间和下载链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwConfirmURL_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The "00" flag asks for the confirm data; the call also fills _confirmTime,
                // _version and _lInfo through out and ref, and _version is sent back later by
                // ApplyUploadFile.
                this._downloadUrl = FrmMainControl.FrmMainControlManager().GetConfirmBidOpeningResultInfo(this._userName, this._password, this._accessToken, this._tenderNo, this._packCode, this._stageType, this._stageId, this._tenderNoNumber, this._openstageType, "00", out this._confirmTime, out this._version, ref this._lInfo);
                // Both values are required: the URL to download and the time limit for the
                // countdown. On failure the message includes the server text from _lInfo, and the
                // completed handler then stops.
                if (string.IsNullOrEmpty(this._downloadUrl) || string.IsNullOrEmpty(this._confirmTime))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.InfoPanel.Visible = false;
                        MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_getURLandTime", "获取确认开标一览表确认时间和下载链接：") + this._lInfo, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                        return;
                    }));
                }
            }
            catch (Exception exp)
            {
                // Exceptions are handled here, so RunWorkerCompleted sees no Error and relies on
                // its own empty-field check to stop the flow.
                LogHelper.WriteLog("获取确认开标一览表确认时间和下载链接：", exp);
                this.Invoke(new MethodInvoker(() =>
                {
                    this.InfoPanel.Visible = false;
                    MessageBox.Show(exp.Message, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                }));
            }
        }
        /// <summary>
        /// 获取确认一览表的确认时间和下载链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwConfirmURL_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    MessageBox.Show(e.Error.Message);
                    LogHelper.WriteLog("获取确认开标一览表确认时间和下载链接:" + e.Error.Message);
                }
                else if (e.Cancelled)
                {
                    return;
                }
                else
                {
                    // A failed lookup already showed its message in DoWork; returning here leaves
                    // the seal and upload labels disabled and starts no download.
                    if (string.IsNullOrEmpty(this._confirmTime) || string.IsNullOrEmpty(this._downloadUrl))
                        return;
                    this.InfoLab.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_InfoLab_getFile", "正在获取开标一览表......");
                    // The download runs in a further worker so the UI thread stays free; that
                    // worker's completed handler is the one that enables sealing and upload.
                    using (var bwDown = new BackgroundWorker())//标段一览
                    {
                        bwDown.RunWorkerCompleted += bwDownload_RunWorkerCompleted;
                        bwDown.DoWork += bwDownload_DoWork;
                        bwDown.RunWorkerAsync();
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("获取确认开标一览表确认时间和下载链接完成", exp);
                MessageBox.Show(exp.Message, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
            }
        }
        #region 异步获取文件信息
        /// <summary>
        /// 加载下载好的PDF文件
        /// </summary>
        /// <param name="pdfFile">pdf文件名</param>
        private bool loadPdfFile(string pdfFile)
        {
            bool loadResult = false;
            // Returns false when the file is missing or no viewer exists; otherwise it returns the
            // viewer's own load result.
            if (System.IO.File.Exists(pdfFile))
            {
                if (_pdfEditorForFinish != null)
                {
                    this._pdfEditorForFinish.Control.Visible = true;

                    loadResult = _pdfEditorForFinish.LoadFile(pdfFile);

                    // The seal count of the document as downloaded is the baseline
                    // labConfirm_Click compares against, so only seals added in this session allow
                    // an upload.
                    _SignatureCount = _pdfEditorForFinish.SignatureCount();
                }
                else
                {
                    LogHelper.WriteLog(">>>loadPdfFile开标一览表文件,_pdfEditorForFinish == null。");
                }
            }
            return loadResult;
        }
        private void bwView_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The "01" flag asks for the view data; only the URL is checked, because view mode
                // runs no countdown and needs no time limit.
                this._downloadUrl = FrmMainControl.FrmMainControlManager().GetConfirmBidOpeningResultInfo(this._userName, this._password, this._accessToken, this._tenderNo, this._packCode, this._stageType, this._stageId, this._tenderNoNumber, this._openstageType, "01", out this._confirmTime, out this._version, ref this._lInfo);
               
                // Without a link DoWork ends here without downloading; panelAction is hidden so no
                // action labels remain on screen.
                if (string.IsNullOrEmpty(this._downloadUrl))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.panelAction.Visible = false;
                        this.InfoPanel.Visible = false;
                        MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_getURL", "获取确认开标一览表下载链接：") + this._lInfo, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                    }));
                    return;
                }
                //开标一览表保存地址
                this.DownloadPDFFile(this._pdfFileName, this._downloadUrl);
            }
            catch (Exception exp)
            {
                // The exception is not rethrown, so bwView_RunWorkerCompleted sees a normal finish
                // and hides the info panel.
                LogHelper.WriteLog(">>查看确认文件：", exp);
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(exp.Message, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                }));
            }
        }

        /// <summary>
        /// 开标一览表完成事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwView_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                LogHelper.WriteLog("查看确认开标一览表:" + e.Error.Message);
            }
            else if (e.Cancelled)
            {
                return;
            }
            else
            {
                InfoPanel.Hide();
            }
        }

        private void bwDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //下载pdf文档
                if (File.Exists(this._pdfFileName))
                {
                    // A PDF left from an earlier run is removed first so the download writes a
                    // fresh file at the same path.
                    File.Delete(this._pdfFileName);
                }
                this.DownloadPDFFile(this._pdfFileName, this._downloadUrl);
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("下载开标一览表:", exp);
                // Marking the run as cancelled makes bwDownload_RunWorkerCompleted return without
                // enabling the seal and upload labels.
                e.Cancel = true;
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(exp.Message, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                }));
            }
        }
        /// <summary>
        /// 开标一览表完成事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bwDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                LogHelper.WriteLog("下载开标一览表完成事件:" + e.Error.Message);
            }
            else if (e.Cancelled)
            {
                return;
            }
            else
            {
                // Only this branch enables sealing and upload, which ties both actions to confirm
                // mode and to a download call that returned without an exception.
                this.labSignature.Enabled = true;
                this.labConfirm.Enabled = true;
                InfoPanel.Hide();
            }
        }
        #endregion

        #region 界面触发的方法
        /// <summary>
        /// 签章
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labSignature_Click(object sender, EventArgs e)
        {
            // The seal is added inside the viewer; its signature event is handled by
            // _pdfEditorForFinish_OnAddSignature, which saves the signed file to disk.
            bool result = _pdfEditorForFinish.AddSeal();
        }

        /// <summary>
        /// 确认上传事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labConfirm_Click(object sender, EventArgs e)
        {
            // Upload needs at least one seal and more seals than when the file was loaded; for
            // example a file loaded with 2 seals allows upload only once the count reaches 3.
            if (_pdfEditorForFinish.SignatureCount() > 0 && _pdfEditorForFinish.SignatureCount() > _SignatureCount)
            {
                this.InfoPanel.Visible = true;
                this.InfoLab.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_InfoLab_uploadFile", "正在上传确认文件......");
                this.InfoPanel.BringToFront();
                // The server request and the upload run on a background thread so the form keeps
                // painting; IsBackground lets the process exit without waiting for that thread.
                System.Threading.Thread wThreadApply = new System.Threading.Thread(ApplyUploadFile);
                wThreadApply.IsBackground = true;
                wThreadApply.Start();
            }
            else
            {
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_uploadseal", "确认开标结果需要签章之后才能上传"), Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            try
            {
                // In confirm mode the user must agree to close without confirming; answering No
                // leaves the form open and skips the cleanup.
                if (_confirmStatus == "00")
                {
                    if (MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_OKorCancel", "您没确认开标结果，是否关闭该窗体？"), Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Close();
                    }
                    else
                    {
                        return;
                    }
                }
                // This also runs after a Yes answer and Close, so the viewer document and the
                // local PDF are cleaned up on every close through this button.
                if (this._pdfEditorForFinish != null)
                {
                    this._pdfEditorForFinish.CloseDoc(1);
                }

                if (File.Exists(this._pdfFileName))
                {
                    File.Delete(this._pdfFileName);
                }

                // Setting DialogResult ends a form shown with ShowDialog and tells the caller the
                // dialog ended without confirmation.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("关闭开标一览表窗口", exp);
                Close();
            }
        }

        private void FrmConfirmBidOpenningInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer raises Elapsed on a pool thread and calls Invoke on this form, so it is
            // stopped and released as soon as the form has closed.
            timerCountdown.Stop();
            timerCountdown.Dispose();
        }
        #endregion

        /// <summary>
        /// 生成ZIP文件
        /// </summary>
        private void zipFileMethod(string SourceFilePath, string zipFilepath)
        {
            List<string> filelist = new List<string>();
            // The zip name here matches the one the constructor puts into _zipFilePath; an
            // existing zip of that name is deleted first so ZipFiles writes a new archive.
            string filein = Path.Combine(zipFilepath, "PDFConfirmFile.zip");
            filelist.Add(SourceFilePath);
            // If the folder does not exist, nothing is written and no zip is created.
            if (System.IO.Directory.Exists(zipFilepath))
            {
                if (System.IO.File.Exists(filein))
                {
                    System.IO.File.Delete(filein);
                }
                // ZipFiles receives a one-item list, so the archive holds only the signed PDF.
                ZipFile objZipFile = new ZipFile();
                objZipFile.ZipFiles(filelist, filein);
            }
        }
        #region 异步上传文件
        /// <summary>
        /// 上传文件
        /// </summary>
        /// <param name="fileName">PDF文件的路径</param>
        /// <param name="userName">用户名</param>
        /// <param name="accessToken">用户accsstoken</param>
        /// <param name="password">登录用户密码，用于做下载上传日志使用</param>
        /// <param name="tenderNo">获取标段编号</param>
        /// <param name="packCode">获取包编号</param>
        /// <param name="stageType">获取阶段类型</param>
        /// <param name="stageId">获取阶段序号</param>
        /// <param name="tenderNoNumber">获取标段轮次</param>
        /// <param name="fileFrom">文件来源编码 01：招标人，02：代理机构，04：投标人，05：CA指定专家</param>
        /// <param name="openStageType">获取开标阶段</param>
        /// <returns>上传文件对象</returns>
        public IUploadFile UploadConfirmFile(string fileName, string userName, string accessToken, string password, string tenderNo, string packCode, string stageType,string stageId, string tenderNoNumber, string fileFrom, string openStageType)
        {
            // The query string carries the credentials and bid identifiers; packCode fills both
            // the packCode and packCodes parameters, and stageId is sent as stageIds.
            string uploadFileServiceUrl = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetUploadFileServiceUrl();
            //urlParams 上传URL参数
            string urlParams = string.Format("?fileType=bidOpeningConfirmFile&userName={0}&accessToken={1}&password={2}&tenderNo={3}&packCode={4}&packCodes={4}&stageType={5}&stageIds={6}&tenderNoNumber={7}&fileFrom={8}&openStageType={9}",
                                 userName, accessToken, password, tenderNo, packCode, stageType,stageId, tenderNoNumber, fileFrom, openStageType);

            string uploadUrl = uploadFileServiceUrl + urlParams;
            // Retry count and thread count come from system settings and are the same ones
            // GetDownloadFileInf uses for downloads.
            int exceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            int maxThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // The object is stored in _fileUpload as well as returned; no transfer starts until
            // the caller calls UploadFile.
            _fileUpload = FileTransferFactory.GetFileUploadIntf(fileName, uploadUrl, maxThreadCount, exceptionRetryTimes, "");
            return _fileUpload;
        }
        /// <summary>
        /// 异步申请上传消息
        /// </summary>
        private void ApplyUploadFile()
        {
            try
            {
                // The server must accept the submission, given the _version received with the
                // download link, before any file is sent; a refusal shows _lInfo and nothing is
                // uploaded.
                bool applyRes = FrmMainControl.FrmMainControlManager().ApplySubmitConfirmResultFile(this._userName, this._password, this._accessToken, this._tenderNo, this._packCode, this._stageType, this._stageId, this._tenderNoNumber, this._openstageType,this._version, ref this._lInfo);
                if (applyRes)
                {
                    // Runs on the same background thread; UploadConfirmFileThreadMethord reaches
                    // controls only through Invoke.
                    UploadConfirmFileThreadMethord();
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(this._lInfo, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                    }));
                }
            }
            catch (Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show(ex.Message, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                }));
            }
        }
        /// <summary>
        /// Answer异步上传文件
        /// </summary>
        private void UploadConfirmFileThreadMethord()
        {
            // Zips _pdfFileName into _zipworkPath and then uploads from _zipFilePath; these name
            // the same file when the work path ends with a separator, as noted in the constructor.
            zipFileMethod(this._pdfFileName, this._zipworkPath);
            IUploadFile mUploadFile = null;
            MethodInvoker mu = new MethodInvoker(() =>
            {
                try
                {
                    this.progressBarDownLoad.Visible = true;
                    this.progressBarDownLoad.Value = 0;
                }
                catch (Exception exe)
                {
                    LogHelper.WriteLog(exe.Message);
                }
            });
            // Invoke blocks until the UI thread has shown and reset the progress bar, so the bar
            // starts at 0 before any progress event arrives.
            this.Invoke(mu);
            // "01" is the file-source code passed through to the fileFrom parameter of the upload
            // URL.
            mUploadFile = this.UploadConfirmFile(this._zipFilePath, this._userName, this._accessToken, this._password, this._tenderNo, this._packCode, this._stageType,this._stageId, this._tenderNoNumber, "01", this._openstageType);
            // Handlers are attached before UploadFile is called so that no transfer event is
            // raised without a listener.
            mUploadFile.FileTransferException += uploadFile_FileTransferException;
            mUploadFile.FileTranOver += uploadFile_FileTranOver;
            mUploadFile.ProgressChanged += uploadFile_ProgressChanged;
            mUploadFile.UploadFile();
            LogHelper.WriteLog("已压缩准备上传的签章的PDF文件：" + this._zipFilePath);
        }
        /// <summary>
        /// 文件传输状态变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // The percentage is rounded by Convert.ToInt32 before it reaches the bar; for example
            // 42.6 becomes 43.
            this.Invoke(new MethodInvoker(() =>
            {
                this.progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
            }));
        }

        /// <summary>
        /// 文件传输完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void uploadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Removes the local file the uploader reports as transferred, which for this form is
            // the zip built by zipFileMethod.
            this.Invoke(new MethodInvoker(() =>
            {
                this.InfoPanel.Visible = false;
                if (System.IO.File.Exists(fileName))
                {
                    System.IO.File.Delete(fileName);
                }
            }));
            // Marks the result as confirmed; setting DialogResult to OK then ends a ShowDialog
            // call with OK, so the caller sees both the status and the result.
            this._confirmStatus = "01";
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 文件传输出现异常中断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void uploadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker m_MethodInvoker = new MethodInvoker(() =>
            {
                this.InfoPanel.Visible = false;
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Fail", "上传附件失败: ") + exception.Message);
                LogHelper.WriteLog("上传附件失败：" + exception.Message);
            });
            this.Invoke(m_MethodInvoker);
            // After the failure has been reported, abort is handed back to the uploader as true
            // through the ref parameter.
            abort = true;
        }
        #endregion
        #region 异步下载文件
        /// <summary>
        /// 获取下载文件的对象
        /// </summary>
        /// <param name="downloadUrl">下载路径</param>
        /// <param name="savePath">下载保存路径</param>
        /// <returns>下载文件对象</returns>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            // Downloads use the same thread and retry settings as uploads, read from the system
            // configuration each time.
            int maxThreadCount = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            return FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, exceptionRetryTimes);
        }
        /// <summary>
        /// 下载PDF文件
        /// </summary>
        /// <param name="filePath">下载的保存文件路径</param>
        /// <param name="downloadUrl">下载的URL路径</param>
        private void DownloadPDFFile(string filePath, string downloadUrl)
        {
            try
            {
                // The countdown is prepared only in confirm mode, before the download is started.
                if (this._confirmStatus == "00")
                {
                    //是否开启确认按钮，如果confirmState==00 计算倒计时。
                    int hour = 0;
                    int minute = 0;
                    int second = 0;
                    int timeInt;
                    // _confirmTime is read as whole minutes and turned into seconds, then split
                    // into hours, minutes and seconds; for example "90" gives 5400 s, so hour 1,
                    // minute 30 and second 0, shown as 01:30:00.
                    if (Int32.TryParse(this._confirmTime, out timeInt))
                    {
                        timeInt *= 60;
                        if (timeInt >= 3600)
                        {
                            hour = Convert.ToInt16(timeInt / 3600);
                            minute = Convert.ToInt16((timeInt % 3600) / 60);
                            second = Convert.ToInt16((timeInt % 3600) % 60);
                        }
                        else if (timeInt >= 60)
                        {
                            minute = Convert.ToInt16(timeInt / 60);
                            second = Convert.ToInt16(timeInt % 60);
                        }
                        else
                        {
                            // timeInt is a multiple of 60 here, so a value below 60 can only be
                            // zero or negative, which gives a span that does not start the timer.
                            second = Convert.ToInt16(timeInt);
                        }

                        this._ts = new TimeSpan(hour, minute, second);
                        // A zero or negative span leaves the timer off, so no countdown runs and
                        // the form does not close itself on time.
                        if (this._ts.TotalSeconds > 0)
                        {
                            this.timerCountdown.Enabled = true;
                        }
                    }
                    else
                    {
                        // A non-numeric time shows a message and returns without downloading; no
                        // exception reaches the calling worker.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_countDown", "倒计时转换出错。"), Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                        }));
                        return;
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.labCountDown.Visible = true;
                        this.labTime.Visible = true;
                    }));
                }
                LogHelper.WriteLog(">>>开始下载开标一览表文件。");
                //调用下载类的相应方法
                downloadFile = this.GetDownloadFileInf(downloadUrl, filePath);
                // Unsubscribing before subscribing keeps one handler per event on this transfer
                // object.
                downloadFile.FileTranOver -= new FileTranOver(downloadFile_FileTranOver);
                downloadFile.FileTranOver += new FileTranOver(downloadFile_FileTranOver);
                downloadFile.ProgressChanged -= new Comm.Library.FileTransfer.ProgressChangedEventHandler(downloadFile_ProgressChanged);
                downloadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(downloadFile_ProgressChanged);
                downloadFile.FileTransferException -= new FileTransferException(downloadFile_FileTransferException);
                downloadFile.FileTransferException += new FileTransferException(downloadFile_FileTransferException);
                // DownFile starts the transfer; completion, progress and failure come back through
                // the three events attached above.
                downloadFile.DownFile();

            }
            catch (Exception exp)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    LogHelper.WriteLog("下载开标一览表文件:", exp);
                    MessageBox.Show(exp.Message, Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                }));
                // The message is shown here and the exception is rethrown, so the calling worker's
                // catch handles it as well; bwDownload_DoWork then marks its run cancelled.
                throw;
            }

        }
        /// <summary>
        /// 下载文件进度提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        /// <param name="progressPercentage"></param>
        /// <param name="speed"></param>
        private void downloadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // Download progress is in bytes: Maximum is the total and Value the bytes so far,
                // e.g. 5,000 of 20,000 bytes fills a quarter of the bar.
                this.progressBarDownLoad.Maximum = Convert.ToInt32(totalBytes);
                this.progressBarDownLoad.Value = Convert.ToInt32(transBytes);
            }));
        }
        /// <summary>
        /// 下载文件异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void downloadFile_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog(">>>下载开标一览表文件异常。");
                MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_downFail", "开标一览表下载失败:") + exception.Message);
                this.InfoPanel.Hide();
            }));
            // After the failure has been reported, abort is handed back to the downloader as true
            // through the ref parameter.
            abort = true;
        }
        /// <summary>
        /// 下载文件完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void downloadFile_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Loading runs through Invoke because the viewer is a control owned by the UI thread;
            // this is also where the baseline seal count is taken.
            this.Invoke(new MethodInvoker(() =>
            {
                LogHelper.WriteLog(">>>下载开标一览表文件成功。");
                this.InfoPanel.Visible = false;
                //根据下载的pdf文件，加载PDF
                this.loadPdfFile(fileName);
            }));
        }
        #endregion
        #endregion

        #region 窗体拖动方法
        /// <summary>
        /// The form has no border, so the two MouseDown handlers below move it by releasing the
        /// mouse capture and sending the window a system move command.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF012;
        public const int HTCAPTION = 0x0002;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        #endregion
        #region 鼠标事件
        /// <summary>
        /// Both the outer panel and the title bar panel start a window drag when the mouse is
        /// pressed on them.
        /// </summary>
        private void panelEx1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        private void panel2_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        /// <summary>
        /// Hover switches the icon to the next ImageList entry (0 to 1 here, 2 to 3 for labConfirm)
        /// and colors the text blue; the leave handlers restore the first entry and black text.
        /// </summary>
        private void labSignature_MouseEnter(object sender, EventArgs e)
        {
            labSignature.ForeColor = Color.FromArgb(19, 110, 224);
            // The hand cursor is set on the form, and the leave handlers do not reset it;
            // panel1_MouseEnter restores the arrow when the mouse moves onto panelAction.
            this.Cursor = Cursors.Hand;
            this.labSignature.ImageIndex = 1;
        }

        private void labSignature_MouseLeave(object sender, EventArgs e)
        {
            labSignature.ForeColor = Color.Black;

            this.labSignature.ImageIndex = 0;
        }

        private void labConfirm_MouseLeave(object sender, EventArgs e)
        {
            labConfirm.ForeColor = Color.Black;
            this.labConfirm.ImageIndex = 2;
        }

        private void labConfirm_MouseEnter(object sender, EventArgs e)
        {
            labConfirm.ForeColor = Color.FromArgb(19, 110, 224);
            this.labConfirm.ImageIndex = 3;
            this.Cursor = Cursors.Hand;
        }
        #endregion

        /// <summary>
        /// 防止鼠标超出panel范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        private void FrmConfirmBidOpenningInfo_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the viewer sized to panelContent whenever the form is resized; skipped when no
            // viewer was created.
            if (this._pdfEditorForFinish != null)
            {
                Size si = new Size(this.panelContent.Size.Width, this.panelContent.Size.Height);
                this._pdfEditorForFinish.Control.Location = new Point(0, 0);
                this._pdfEditorForFinish.Control.Size = si;
                this._pdfEditorForFinish.Control.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 倒计时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerCountdown_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The remaining time is shown first and then reduced by one second, so from
                // 00:00:02 the label shows 00:00:02, 00:00:01 and 00:00:00, and the next tick goes
                // below zero and closes the form.
                sbBuilder = new StringBuilder();
                sbBuilder.Append(_ts.ToString());
                if (!this.IsDisposed || this.IsHandleCreated)
                {
                    // Elapsed runs on a thread-pool thread, so the label is updated through Invoke
                    // on the UI thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.labTime.Text = sbBuilder.ToString(); ;
                    }));

                }
                _ts = _ts.Subtract(new TimeSpan(0, 0, 1));

                if (_ts.TotalSeconds < 0)
                {
                    // Disabling the timer first stops further ticks while the modal message box is
                    // open, so the expiry message is shown once.
                    timerCountdown.Enabled = false;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        MessageBox.Show(Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_overTime", "开标结果确认时间已过，稍后请重试。"), Consts.GetLangHelperInstance().GetValueByKey("FrmConfirmBidOpenning_MessageBox_Tip", "提示"));
                        if (this._pdfEditorForFinish != null)
                        {
                            // On expiry the document is closed and the form closes, even when the
                            // user has sealed but not yet uploaded.
                            this._pdfEditorForFinish.CloseDoc(1);
                        }
                        Close();
                    }));
                }
            }
            catch (Exception exp)
            {
                // Errors in a tick are only logged; the timer keeps running unless it was already
                // disabled above.
                LogHelper.WriteLog("确认开标一览表文件倒计时:", exp);
            }
        }

        private void timerCountdown_Tick(object sender, EventArgs e)
        {

        }
    }

}
