/*
 * Shows a bid-opening result PDF, lets the user seal it by certificate or QR code, then zips,
 * uploads and submits it within a countdown. On Shown, ShowConfirm picks signing or preview-only
 * mode, and a thread-pool job fetches the end time and download URL, starts the countdown and
 * downloads the PDF. When the download finishes, the PDF is loaded and its signature count is
 * saved as the baseline. Submit requires more signatures than that baseline, then a background
 * thread calls ApplyBidOpenResult for a relation id, uploads the zip, and SubmitBidOpenResult runs
 * when the upload finishes. The flags isBusy and hasOverTime are shared by the button handler, the
 * timeout callback and the transfer callbacks.
 */
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.Zip;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.ConfirmBidOpenResult.Common;
using WELRITEC.ConfirmBidOpenResult.Controllers;
using WELRITEC.ConfirmBidOpenResult.Properties;
using WELRITEC.ConfirmBidOpenResult.Views.Controls;
using WELRITEC.CountdownTime;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Consts = WELRITEC.ConfirmBidOpenResult.Common.Consts;
using FileUtil = Comm.Library.SystemUtils.FileUtil;
namespace WELRITEC.ConfirmBidOpenResult.Views
{
    public partial class FrmBidResultConfirmV2 : Form, IProjectDetails
    {
        /// <summary>
        /// Filled by GetBidOpenResultInfo, then moved back 4 min 50 s and reformatted before it
        /// becomes the countdown target.
        /// </summary>
        private string _confirmEndTime = "";
        /// <summary>
        /// Download address returned with the result info; when it is empty, no PDF is downloaded.
        /// </summary>
        private string _downUrl = "";
        //业务附件关联表主键Id
        private string _fileRelationId = "";
        /// <summary>
        /// Set by the second constructor or replaced by a "confirmbidopenresult" message; its
        /// status fields drive ShowConfirm and its StageId goes into every server call and the
        /// local folder path.
        /// </summary>
        PackInfo _packInfo;
        /// <summary>
        /// Created lazily by InitializePDF during Shown; the sign and submit buttons dereference it
        /// without a null check.
        /// </summary>
        private CtrlPDFSignature PDFShow = null;
        private MessageInfo messageInfo = null;
        /// <summary>
        /// Stage from the last "confirmbidopenresult" message, reset to empty by Init; "00"
        /// together with QualificationMethod "00" means preview only.
        /// </summary>
        private string stageType = "";
        /// <summary>
        /// Opening stage sent with the info and apply calls; it defaults to "00", and "02" skips
        /// the price-submission check in ShowConfirm.
        /// </summary>
        private string openStageType = "00";
        /// <summary>
        /// Scratch buffer for localized text: each use first sets the default text, then
        /// GetValueByKey may replace it through ref; UI-thread and worker code both write it.
        /// </summary>
        string langVal = "";
        /// <summary>
        /// Number of signatures already in the PDF right after it loads; Submit goes ahead only
        /// when the current count is higher, so at least one new seal is required.
        /// </summary>
        private int rawSignCount = 0;
        /// <summary>
        /// Raised with the sender "SubmitBidResult" after a successful submit.
        /// </summary>
        public EventHandler UploadOver;
        /// <summary>
        /// Kept in fields so the "Exit" message and FormClosing can stop a transfer that is still
        /// running.
        /// </summary>
        IDownloadFile downloadFile = null;
        IUploadFile uploadFile = null;
        TenderProjectPacks _tenderProjectPacks;
        /// <summary>
        /// Local PDF path set by DownloadPdfFile; UpAttachment zips this file, so an upload depends
        /// on a download having run first.
        /// </summary>
        string _MainFilePath;
        /// <summary>
        /// Set when Submit is clicked, when an upload ends and when the form closes; while it is
        /// true, sign clicks and the timeout popup are ignored. Only the apply-failure and unsigned
        /// paths set it back to false.
        /// </summary>
        bool isBusy = false;
        /// <summary>
        /// Set by TimeOver on the UI thread; after that, both sign buttons ignore clicks.
        /// </summary>
        bool hasOverTime = false;
        #region 构造函数
        /// <summary>
        /// 初始化
        /// </summary>
        public FrmBidResultConfirmV2()
        {
            // This constructor leaves _tenderProjectPacks and _packInfo null, and ShowConfirm
            // reads both when the form is shown.
            InitializeComponent();
        }

        /// <summary>
        /// Both arguments are stored as they are; ShowConfirm, the server calls and the download
        /// path read them later.
        /// </summary>
        public FrmBidResultConfirmV2(TenderProjectPacks tenderProjectPacks, PackInfo packInfo)
        {
            InitializeComponent();
            _tenderProjectPacks = tenderProjectPacks;
            _packInfo = packInfo;
        }
        #endregion

        #region 初始化事件
        /// <summary>
        /// 是否弹出确认框
        /// </summary>
        private bool ShowConfirm()
        {
            // Returns true when signing is offered; any confirm status other than "00" falls back
            // to preview. Trace: status "00", QualificationMethod "01", IsTwoBidOpening "01",
            // openStageType "00", IsSubmitBidPrice "00" gives false; IsSubmitBidPrice "01" or
            // openStageType "02" gives true.
            if (_packInfo.BidOpeningResultConfirmStatus != "00") //判断是否提交开标结果，没有提交表示还没有签署和提交
            {
                return false;
            }

            if (_tenderProjectPacks.QualificationMethod == "00")  //资格后审隐藏 开标一次
            {
                // Either the local stage from the message or the global ProjectContext stage being
                // "00" is enough to hide signing.
                if (stageType == "00" || WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType == "00")
                {
                    return false;
                }
            }

            //两阶段且不是开标二次
            if (_packInfo.IsTwoBidOpening == "01")
            {
                // For a two-stage opening, any stage other than "02" offers signing only after the
                // bid price has been submitted.
                if (openStageType != "02")
                {
                    if (_packInfo.IsSubmitBidPrice == "00")
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            // Single-stage openings that pass the earlier checks always offer signing.
            return true;
        }

        /// <summary>
        /// 初始化pdf对象
        /// </summary>
        /// <returns></returns>
        private void InitializePDF()
        {
            // The viewer is built only once; every call still makes sure it is placed in pnlShow.
            if (PDFShow == null)
            {
                PDFShow = new CtrlPDFSignature();
                if (PDFShow != null)
                {
                    AddPdfControlToPanel();
                }
            }
            else
            {
                AddPdfControlToPanel();
            }
        }
        /// <summary>
        /// 将PDF加入panel容器
        /// </summary>
        private void AddPdfControlToPanel()
        {
            // The Contains check keeps repeated calls from adding the same viewer twice; Fill
            // docking makes it cover pnlShow.
            if (!pnlShow.Controls.Contains(PDFShow))
            {
                pnlShow.Controls.Add(PDFShow);
                PDFShow.Dock = DockStyle.Fill;
            }
        }
        /// <summary>
        /// 加载数据变量
        /// </summary>
        private void FormLoading()
        {
            // Runs on the UI thread through ControlInvoke and centers the 205x48 overlay in
            // pnlMain; with pnlMain at 1024x768 it lands at (409, 360).
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = true;
                pnlFormLoading.BringToFront();
                pnlFormLoading.Location = new Point((pnlMain.Width - pnlFormLoading.Width) / 2, (pnlMain.Height - pnlFormLoading.Height) / 2);
            });
        }
        /// <summary>
        /// 下载PDF文件
        /// </summary>
        private void DownloadPdfFile()
        {
            //文件路径
            string directoryPath = Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), _tenderProjectPacks.TenderNoNumber + "\\" + _packInfo.StageId);
            //创建文件夹
            if (!Directory.Exists(directoryPath))
            {
                // The folder is the project data path plus TenderNoNumber\StageId, and each stage
                // uses the fixed file name confirmFile.pdf.
                Directory.CreateDirectory(directoryPath);
            }
            //组合PDF文件
            _MainFilePath = Path.Combine(directoryPath, "confirmFile.pdf");

            // Called from the thread-pool worker in Shown. Handlers are removed before they are
            // added, so a downloader object returned again does not get them twice.
            downloadFile = Consts.Instance.GetDownloadFileInf(_downUrl, _MainFilePath, Consts.MeberShip.LoginAccount.AccessToken);
            downloadFile.FileTranOver -= BiddingInfoFileTranOver;
            downloadFile.FileTransferException -= BiddingInfoFileTransferException;
            downloadFile.FileTranOver += BiddingInfoFileTranOver;
            downloadFile.FileTransferException += BiddingInfoFileTransferException;
            downloadFile.DownFile();
        }

        /// <summary>
        /// Runs when the download completes and switches to the UI thread. The baseline signature
        /// count has to be read after LoadPDFFile, or it would not reflect the seals already in the
        /// document.
        /// </summary>
        private void BiddingInfoFileTranOver(object sender, string pdfFile, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                PDFShow.LoadPDFFile(pdfFile);
                pnlFormLoading.Visible = false;
                rawSignCount = PDFShow.GetSignatureCount();
            });
        }
        /// <summary>
        /// 下载
        /// </summary>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // On a failed download, the overlay is hidden and the error is logged; the viewer
            // stays empty and rawSignCount keeps its earlier value.
            FormController.Instance.ControlInvoke(this, () =>
            {
                pnlFormLoading.Visible = false;   //访问界面由主线程创建的控件方法代码
            });
            LogHelper.WriteLog("下载确认开标结果文件失败", exception);
            // Setting abort to true tells the transfer to stop instead of continuing after the
            // error.
            abort = true;
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// Runs on the background thread started by Submit. ApplyBidOpenResult saves the signing on
        /// the server and returns the relation id; an empty id shows the server message and clears
        /// isBusy so the user can try again.
        /// </summary>
        private void ApplySubmit()
        {
            try
            {
                string error = "";
                //签署完成后保存数据到库，并返回节点关联表记录标识，文件上传时和文件一起传过去
                _fileRelationId = BidOpenResultController.Instance.ApplyBidOpenResult(_tenderProjectPacks.TenderNoNumber, _packInfo.StageId, openStageType, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, ref error, ref messageInfo);
                // A non-empty id is needed because the upload passes it along with the file.
                if (!string.IsNullOrEmpty(_fileRelationId))
                {
                    //开始上传文件
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        panelBidLoading.Visible = true;
                        panelBidLoading.BringToFront();
                        panelBidLoading.Location = new Point((pnlMain.Width - panelBidLoading.Width) / 2, (pnlMain.Height - panelBidLoading.Height) / 2);
                    });
                    // Runs on the same background thread after the progress panel has been shown
                    // on the UI thread.
                    UpAttachment(); //开始异步上传
                }
                else
                {
                    CtrlNetWarn.NewInstance(this, messageInfo);
                    isBusy = false;
                }
            }
            catch (Exception exc)
            {
                string e = exc.Message;
                LogHelper.WriteLog(e, exc);
                langVal = "申请提交失败，请稍后再试！";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_ApplySubmitFailed", ref langVal);
                MessageBox.Show(this, langVal);
                isBusy = false;
            }

        }

        /// <summary>
        /// 上传文件
        /// </summary>
        private void UpAttachment()
        {
            // Puts the single downloaded PDF into confirmFile.zip in the temp folder, deleting any
            // earlier zip first, then starts the upload with its progress, timing, completion and
            // error handlers.
            try
            {
                string dest = System.IO.Path.GetTempPath();
                string tempFilePath = System.IO.Path.Combine(dest, "confirmFile.zip");
                if (!Directory.Exists(dest))
                {
                    return;
                }
                if (File.Exists(tempFilePath))
                    File.Delete(tempFilePath);
                //处理附件

                List<string> pathArr = new List<string>();
                pathArr.Add(_MainFilePath);
                ZipFile zip = new ZipFile();
                bool success = zip.ZipFiles(pathArr, tempFilePath);
                // A failed zip shows a localized message and logs it; nothing is uploaded.
                if (!success)
                {
                    langVal = "上传文件失败！";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_UpLoadFailed", ref langVal);
                    string uploadFileFailed = langVal;
                    langVal = "消息";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Message", ref langVal);
                    string message = langVal;
                    MessageBox.Show(this, uploadFileFailed, message);
                    LogHelper.WriteLog("上传文件失败，文件压缩失败");
                    return;
                }
                LogHelper.WriteLog("上传文件路径：" + tempFilePath);

                // The extension argument comes from the temp path: ".zip" becomes "zip". The
                // relation id from ApplySubmit links the file to the saved record.
                uploadFile = UploadFileController.Instance.UploadBidOpenResultFiles(Consts.MeberShip.LoginAccount.AccessToken, Consts.MeberShip.LoginAccount.LoginAccount, _tenderProjectPacks.TenderNoNumber, _packInfo.StageId, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, "00",
                    _fileRelationId, "bidOpeningConfirmFile", Path.GetExtension(tempFilePath).Replace(".", ""), tempFilePath);
                uploadFile.FileTransferException += FileUpload_FileTransferException;
                uploadFile.FileTranOver += FileUpload_FileTranOver;
                uploadFile.OnTimeChanged += FileUpload_OnTimeChanged;
                uploadFile.ProgressChanged += uploadFile_ProgressChanged;
                uploadFile.UploadFile();
            }
            catch (Exception exc)
            {
                string e = exc.Message;
                LogHelper.WriteLog(e, exc);
                langVal = "提交失败，请稍后再试！";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_SubmitFailed", ref langVal);
                MessageBox.Show(this, langVal);
                isBusy = true;
            }
        }

        /// <summary>
        /// Raised on the transfer thread, so the work is marshalled through Invoke. Convert.ToInt32
        /// rounds to the nearest even value (42.5 gives 42, 43.5 gives 44); a value outside the
        /// bar's range throws, and the error is caught and logged.
        /// </summary>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(delegate ()
            {
                try
                {
                    progressBar.Visible = true;
                    progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception exc)
                {
                    LogHelper.WriteLog(exc.Message);
                }
            }
                ));
        }


        /// <summary>
        /// 完成上传文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <param name="responseData"></param>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The body runs on the UI thread through Invoke. On success it stops the countdown and
            // sets the status to "01", so ShowConfirm returns false on a later Shown. It then
            // raises UploadOver, broadcasts "CompleteSubmitBidResult" and sets DialogResult to OK,
            // which closes the form when it was opened with ShowDialog.
            string errorMessage = "";
            try
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    progressBar.Value = 0;
                    panelBidLoading.Visible = false;
                    string error = "";
                    //调提交接口
                    bool success = BidOpenResultController.Instance.SubmitBidOpenResult(_tenderProjectPacks.TenderNoNumber,
                        _packInfo.StageId, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, _fileRelationId, ref error, ref messageInfo);
                    // On failure, the server's error text is shown and logged, and the form stays
                    // open.
                    if (success)
                    {
                        ctrlCountdownLimitTime.Stop(this.Name);
                        langVal = "提交成功!";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_SubmitSuccessed", ref langVal);
                        messageInfo.MessageDesc = langVal;
                        CtrlNetWarn.NewInstance(this, messageInfo);
                        //页面直接显示已提交
                        _packInfo.BidOpeningResultConfirmStatus = "01";
                        if (UploadOver != null)
                        {
                            UploadOver("SubmitBidResult", new EventArgs());
                        }
                        //向主界面等发送消息，切换按钮状态
                        BroadcastMsgForPM bm = new BroadcastMsgForPM();
                        bm.Data = "CompleteSubmitBidResult";
                        ReceviceMessage?.Invoke(bm);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show(this, error);
                        panelBidLoading.Visible = false;
                        LogHelper.WriteLog(error);
                    }
                }));
            }
            catch (Exception exc)
            {
                LogHelper.WriteLog(errorMessage + exc);
            }
            finally
            {
                // Runs after the upload has ended, whatever the submit result, so the sign buttons
                // and the timeout popup stay inert afterwards.
                isBusy = true;
            }
        }

        /// <summary>
        /// 上传过程出现异常
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception"></param>
        /// <param name="abort"></param>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // The message, progress reset and panel hiding run on the UI thread; isBusy and abort
            // are set back on the transfer thread.
            MethodInvoker mi = delegate ()
            {
                progressBar.Value = 0;
                langVal = "上传开标结果附件失败：";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_UploadattachmentFailed", ref langVal);
                MessageBox.Show(langVal + exception.Message);
                panelBidLoading.Visible = false;
                LogHelper.WriteLog("上传开标结果附件失败：" + exception.Message);
            };
            this.Invoke(mi);
            isBusy = true;
            // Setting abort to true stops the upload after this error.
            abort = true;
        }

        /// <summary>
        /// Raised on the transfer thread. The sizes are formatted before switching to the UI
        /// thread.
        /// </summary>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes,
            double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            this.Invoke(new MethodInvoker(delegate ()
            {
                langVal = "文件大小：";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_FileSize", ref langVal);
                string fileSize = langVal;
                lblFileSize.Text = fileSize + size;

                langVal = "上传速度：";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_UploadSpeed", ref langVal);
                // The localized label gets a "{0}/ S" placeholder, which is then filled with the
                // formatted speed.
                fileSize = langVal + "{0}/ S";
                lblSpeed.Text = string.Format(fileSize, speedStr);

                // The remaining-time label updates only while the speed is positive, which avoids
                // dividing by zero. Example: 10,485,760 bytes total, 2,097,152 done, 1,048,576 per
                // second gives 8 s.
                if (speed > 0)
                {
                    double time = (totalBytes - transBytes) / speed;
                    if (time < 0)
                        time = 0;
                    langVal = "剩余时间：";
                    Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_RemainingTime", ref langVal);
                    fileSize = langVal;
                    lblRemainingTime.Text = fileSize + ParseTimeSeconds(time);
                }
            }));
        }

        /// <summary>
        /// Splits seconds into days, hours, minutes and seconds, starting at the largest unit
        /// reached, with each localized unit in parentheses. Example: 3725 gives hours 1, then 125
        /// % 60... minutes 125 / 60 = 2 and seconds 5, so "1(小时 )2(分 )5(秒 )". Fractions are
        /// floored, and Convert.ToInt16 throws OverflowException for more than 32767 days.
        /// </summary>
        public string ParseTimeSeconds(double t)
        {
            string result = "";

            // 86400 seconds per day; the hour, minute and second parts come from the remainder.
            if (t >= 24 * 60 * 60)
            {
                int tx = Convert.ToInt16(Math.Floor(t / (24 * 60 * 60)));
                int ty = Convert.ToInt16(Math.Floor((t % (24 * 60 * 60)) / (60 * 60)));
                int tz = Convert.ToInt16(Math.Floor(((t % (24 * 60 * 60)) % (60 * 60)) / 60));
                int tk = Convert.ToInt16(Math.Floor(((t % (24 * 60 * 60)) % (60 * 60)) % 60));

                string days = "天 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Day", ref days);

                string hours = "小时 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Hour", ref hours);

                string minutes = "分 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Minute", ref minutes);

                string seconds = "秒 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Second", ref seconds);

                result = "" + tx + "(" + days + ")" + ty + "(" + hours + ")" + tz + "(" + minutes + ")" + tk + "(" + seconds + ")";
            }
            else if (t >= 60 * 60)
            {
                int ty = Convert.ToInt16(Math.Floor(t / (60 * 60)));
                int tz = Convert.ToInt16(Math.Floor((t % (60 * 60)) / 60));
                int tk = Convert.ToInt16(Math.Floor((t % (60 * 60)) % 60));

                string hours = "小时 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Hour", ref hours);

                string minutes = "分 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Minute", ref minutes);

                string seconds = "秒 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Second", ref seconds);

                result = "" + ty + "(" + hours + ")" + tz + "(" + minutes + ")" + tk + "(" + seconds + ")";
            }
            else if (t >= 60)
            {
                // Under an hour only minutes and seconds are shown; for example, 75 gives 1 minute
                // 15 seconds.
                int tz = Convert.ToInt16(Math.Floor(t / 60));
                int tk = Convert.ToInt16(Math.Floor(t % 60));

                string minutes = "分 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Minute", ref minutes);

                string seconds = "秒 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Second", ref seconds);

                result = "" + tz + "(" + minutes + ")" + tk + "(" + seconds + ")";
            }
            else
            {
                // Under a minute the value is floored, so 8.9 gives 8.
                int tk = Convert.ToInt16(Math.Floor(t));

                string seconds = "秒 ";
                Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Second", ref seconds);

                result = "" + tk + "(" + seconds + ")";
            }
            return result;
        }

        #endregion

        #region 窗体移动
        /// <summary>
        /// The user32 calls let a borderless form be dragged: releasing the mouse capture and then
        /// sending WM_SYSCOMMAND with SC_MOVE plus HTCAPTION starts a system move, as if the title
        /// bar had been grabbed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        //实现窗体鼠标移动
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        /// <summary>
        /// Has a different parameter list from the plugin's SendMessage(BroadcastMsgForPM), so the
        /// two overloads do not clash.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        #region 实现IProjectDetails接口

        /// <summary>
        /// 当子界面切换可视状态时是否要锁定系统
        /// </summary>
        bool IProjectDetails.IsBusy => true;

        /// <summary>
        /// 将参数传入子界面，此方法可有可无，也可以将方法特征更换以传入合适的参数
        /// </summary>
        /// <param name="tenderProjectPacks"></param>
        public void Init(TenderProjectPacks tenderProjectPacks)
        {
            // Clears the stage from an earlier message so it is not carried over; _packInfo stays
            // as it was.
            stageType = "";
            _tenderProjectPacks = tenderProjectPacks;
        }

        /// <summary>
        /// 初始化展示导航界面初始状态
        /// </summary>
        /// <returns></returns>
        public ProjectDetailInfoNavi NaviInfo
        {
            get
            {
                // The getter always returns null, and the setter ignores whatever is assigned.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 获取插件的名字
        /// </summary>
        public string PluginName
        {
            // Fixed name that identifies this plugin.
            get { return "BidResultConfirm"; }
        }

        /// <summary>
        /// 用于刷新界面
        /// </summary>
        public void RefreshData()
        {

        }


        /// <summary>
        /// 接收消息用于进行操作
        /// </summary>
        /// <param name="msg"></param>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            // "Exit" stops both transfers and the countdown and sets isBusy.
            // "confirmbidopenresult" supplies the stage, the opening stage and the pack; the `as`
            // cast leaves _packInfo null when ObjectData is not a PackInfo. ShowConfirm reads
            // these values during Shown.
            if (msg != null)
            {
                switch (msg.Data)
                {
                    case "Exit":
                        isBusy = true;
                        downloadFile?.Stop();
                        uploadFile?.Stop();
                        ctrlCountdownLimitTime.Stop(this.Name);
                        break;
                    default:
                        break;
                }

                if (msg.Data == "confirmbidopenresult")
                {
                    stageType = msg.Extras;
                    openStageType = msg.Flags;
                    this._packInfo = msg.ObjectData as PackInfo;
                }
            }
        }

        /// <summary>
        /// 当子界面需要与主窗口通讯时发送此事件
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;
        #endregion

        /// <summary>
        /// Reads BidOpeningResultPrompt from Config\&lt;assembly name&gt;.config next to the
        /// assembly. A positive integer such as "24" is inserted between the two localized
        /// sentences; a missing file, a missing key, "0" or non-numeric text leaves only the first
        /// sentence.
        /// </summary>
        private void InitializeFrmPrompt()
        {
            string curPath = Path.GetDirectoryName(this.GetType().Assembly.Location);
            string Name = Path.GetFileNameWithoutExtension(this.GetType().Assembly.Location);
            string pathCfg = Path.Combine(curPath, ("Config\\" + Name + ".config"));
            langVal = "请在倒计时结束前完成签章确认，超时需要重新申请！";
            Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_TopPrompt", ref langVal);
            string topPrompt = langVal;

            langVal = "小时未确认将自动确认！";
            Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_LastPrompt", ref langVal);
            string lastPrompt = langVal;

            string prompt;
            //文件存在读取数据
            if (File.Exists(pathCfg))
            {
                GetConfigFile configFile = new GetConfigFile(pathCfg);
                prompt = configFile.GetAppSettingsKeyValue("BidOpeningResultPrompt");
            }
            else
            {
                // A single space stands for a missing value and is rejected by the check below,
                // the same as an empty value.
                prompt = " ";
                LogHelper.WriteLog("开标结果确认-配置文件不存在");
            }
            bool isConvert = int.TryParse(prompt, out int hour);
            if (!string.IsNullOrEmpty(prompt) && prompt != " " && isConvert && hour > 0)
            {
                lblEndTime.Text = topPrompt + hour + lastPrompt;
            }
            else
            {
                lblEndTime.Text = topPrompt;
                LogHelper.WriteLog("开标结果确认-配置文件中BidOpeningResultPrompt配置项不存在或格式不对。");
            }

        }
        #region  时间变量
        /// <summary>
        /// Order matters here: the overlay, message object and viewer must exist before the worker
        /// runs, because the worker's callbacks use them. The mode is chosen on the UI thread; the
        /// network call, countdown start and download run on the thread pool.
        /// </summary>
        private void FrmBidResultConfirmV2_Shown(object sender, EventArgs e)
        {
            //加载中
            FormLoading();
            //清空错误信息
            CtrlNetWarn.Clear(this);
            //初始化实例化loginfo
            messageInfo = new MessageInfo();
            //初始化PDF对象
            InitializePDF();
            string lInfo = "";
            bool success = false;
            bool isShowConfirm = ShowConfirm();
            if (!isShowConfirm)
            {
                LogHelper.WriteLog("不展示确认开标结果");
                InitSeeButton();//仅预览
            }
            else
            {
                InitializeFrmPrompt();
                InitButton();//签署确认
            }
            ThreadPool.QueueUserWorkItem(x =>
            {
                try
                {
                    // With no pack, success stays false and the no-result warning is shown.
                    if (_packInfo != null)
                    {
                        success = BidOpenResultController.Instance.GetBidOpenResultInfo(_tenderProjectPacks.TenderNoNumber, _packInfo.StageId, WELRITEC.ProjectManagerCommonInfo.ProjectContext.StageType, openStageType, "00", ref _confirmEndTime, ref _downUrl, ref lInfo, ref messageInfo);
                    }
                    if (success)
                    {
                        // Unparsable text makes Convert.ToDateTime throw, which the catch below
                        // turns into the same warning. The end time is moved 4 min 50 s earlier;
                        // for example, 10:30:00 becomes 10:25:10.
                        DateTime t = Convert.ToDateTime(_confirmEndTime);
                        t = t.AddMinutes(-4);
                        t = t.AddSeconds(-50);

                        _confirmEndTime = t.ToString("yyyy-MM-dd HH:mm:ss");
                        // After ToString the text is never empty, so only isShowConfirm decides
                        // whether the countdown starts.
                        if (_confirmEndTime != "" && isShowConfirm)
                        {
                            // The callback is assigned before the countdown starts, so expiry
                            // always reaches TimeOver.
                            ctrlCountdownLimitTime.ReachTime = TimeOver;
                            ctrlCountdownLimitTime.StartCountDown(Convert.ToDateTime(_confirmEndTime), this.Name, true);

                        }
                        if (_downUrl != "")
                        {
                            DownloadPdfFile();//预加载PDF文件
                        }
                    }
                    else
                    {
                        // The localized default is used only when the server left no description;
                        // the warning offers Refresh as a retry.
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            langVal = "没有开标结果信息！";
                            Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_FailGetResult", ref langVal);
                            messageInfo.MessageDesc = langVal + messageInfo.MessageDesc;
                        }
                        CtrlNetWarn.NewInstance(this, messageInfo, true, Refresh);
                    }
                }
                catch (Exception exce)
                {
                    LogHelper.WriteLog("没有开标结果信息！", exce);
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        langVal = "没有开标结果信息！";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_FailGetResult", ref langVal);
                        messageInfo.MessageDesc = langVal + messageInfo.MessageDesc;
                    }
                    CtrlNetWarn.NewInstance(this, messageInfo, true, Refresh);
                }
            });
            // Runs the resize logic once, so the panels are laid out for the current size before
            // any user resize.
            FrmBidResultConfirm_SizeChanged(this, new EventArgs());
        }



        /// <summary>
        /// 取消验证，仅预览
        /// </summary>
        private void InitSeeButton()
        {
            // In preview mode no buttons are created, so pnlToolBox stays empty and only the PDF
            // is shown.
            ctrlCountdownLimitTime.Visible = false;
            lblEndTime.Visible = false;
        }
        /// <summary>
        /// 初始化按钮
        /// </summary>
        private void InitButton()
        {
            // If any pack requires decryption method "01" and the system setting is off, the
            // certificate-sign button is left out. For example, four buttons appear instead of
            // five, starting with QRSign.
            Consts.ButtonType[] buttonTypes = null;
            //如果招标文件，澄清修改文件中的招标人要求开标一览表解密方式为数字证书制（且系统配置未开启数字证书制优先为电子签章），则只展示证书制
            bool isAllowUseCAOnServiceCertDec = SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec();
            int buttonCount = (_tenderProjectPacks.PackInfoList.Find(x => x.BidDocumentDecryptionMethod == "01") != null) ? 1 : 0;
            if (buttonCount != 0 && !isAllowUseCAOnServiceCertDec)
            {
                buttonTypes = new Consts.ButtonType[] { Consts.ButtonType.QRSign, Consts.ButtonType.CancelSign, Consts.ButtonType.Submit, Consts.ButtonType.Exit };
            }
            else
            {
                buttonTypes = new Consts.ButtonType[] { Consts.ButtonType.CASign, Consts.ButtonType.QRSign, Consts.ButtonType.CancelSign, Consts.ButtonType.Submit, Consts.ButtonType.Exit };
            }
            foreach (var buttonType in buttonTypes)
            {
                CtrlButtonEx control = new CtrlButtonEx();
                control.Init(buttonType);
                control.ClickButton += CtrlButtonEx_ClickButton;
                // Each new top-docked control is brought to the front, which docks it below the
                // ones already added, so the buttons appear top to bottom in array order.
                control.Dock = DockStyle.Top;
                if (!pnlToolBox.Controls.Contains(control))
                {
                    pnlToolBox.Controls.Add(control);
                }
                control.Visible = true;
                control.BringToFront();
            }
        }

        /// <summary>
        /// Sign clicks are ignored after timeout or while busy, and CancelSign does nothing.
        /// </summary>
        private void CtrlButtonEx_ClickButton(Consts.ButtonType buttonType)
        {
            switch (buttonType)
            {
                case Consts.ButtonType.CASign: //数字证书
                    if (hasOverTime || isBusy) break;
                    PDFShow.AddSealByCA();
                    break;
                case Consts.ButtonType.QRSign: //二维码
                    if (hasOverTime || isBusy) break;
                    PDFShow.AddSealByQRCode();
                    break;
                case Consts.ButtonType.CancelSign:
                    break;
                case Consts.ButtonType.Submit: //提交
                    // isBusy is set first, so sign clicks and the timeout popup are suppressed
                    // while the apply and upload run.
                    isBusy = true;
                    if (PDFShow.GetSignatureCount() > rawSignCount)
                    {
                        // A background thread keeps the network call off the UI thread and does
                        // not keep the process alive on exit.
                        Thread t = new Thread(new ThreadStart(ApplySubmit));
                        t.IsBackground = true;
                        t.Start();
                    }
                    else
                    {
                        langVal = "未签章，请签章后再提交！";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_Unsigned", ref langVal);
                        messageInfo.MessageDesc = langVal;
                        CtrlNetWarn.NewInstance(this, messageInfo);
                        // Clears the flag again so signing and submitting stay possible.
                        isBusy = false;
                    }
                    break;
                case Consts.ButtonType.Exit: //退出
                    // Close runs FormClosing, which stops transfers and the countdown before
                    // Dispose.
                    Close();
                    Dispose();
                    break;
            }
        }

        /// <summary>
        /// 超时事件
        /// </summary>
        /// <param name="obj"></param>
        private void TimeOver(string obj)
        {
            // Does nothing once a submit, an exit or a close has set isBusy.
            if (isBusy)
                return;
            else
            {
                try
                {
                    //弹窗提示
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        hasOverTime = true;
                        foreach (Control control in pnlToolBox.Controls)
                        {
                            // Matches each toolbox control by its Tag text; only the control
                            // tagged "Exit" stays enabled.
                            if (control.Tag.ToString() == "Exit")
                            {
                                control.Enabled = true;
                            }
                            else
                            {
                                control.Enabled = false;
                            }
                        }
                        langVal = "已过确认时间，请关闭当前窗体然后重新进行确认操作！";
                        Consts.GetLangHelperInstance().GetValueByKey("FrmBidResultConfirmV2_TimeOut", ref langVal);
                        MessageBox.Show(this, langVal);
                    });

                }
                catch (Exception exc)
                {
                    LogHelper.WriteLog("确认开标结果-倒计时结束失败", exc);
                }
            }

        }

        private void ctrlCountdownLimitTime_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the prompt 6 px to the right of the countdown whenever the countdown's width
            // changes.
            lblEndTime.Location = new Point(ctrlCountdownLimitTime.Location.X + ctrlCountdownLimitTime.Width + 6, lblEndTime.Location.Y);
        }





        /// <summary>
        /// Stops both transfers, sets isBusy so a late timeout does nothing, stops the countdown
        /// and closes the PDF.
        /// </summary>
        private void FrmBidResultConfirmV2_FormClosing(object sender, FormClosingEventArgs e)
        {
            downloadFile?.Stop();
            uploadFile?.Stop();
            isBusy = true;
            ctrlCountdownLimitTime.Stop(this.Name);
            PDFShow?.ClosePDFFile();
        }
        #endregion

        #region PDF窗口大小与界面宽度
        /// <summary>
        /// Widths scale with the form. At width 1024: pnlShow is (int)402.432 = 402 wide at X =
        /// (1024 - 402) / 2 = 311, the toolbox sits at 402 + 311 + 6 = 719, and each side panel is
        /// (int)312.32 - 6 = 306.
        /// </summary>
        private void FrmBidResultConfirm_SizeChanged(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                PDFShow.Dock = DockStyle.Fill;
            }
            pnlShow.Width = (int)(this.Width * 0.393);
            pnlShow.Location = new Point((this.Width - pnlShow.Width) / 2, pnlShow.Location.Y);

            pnlToolBox.Location = new Point(pnlShow.Width + pnlShow.Location.X + 6, pnlToolBox.Location.Y);
            pnlLeft.Width = (int)(this.Width * 0.305) - 6;
            pnlRight.Width = (int)(this.Width * 0.305) - 6;

            //计时器
            ctrlCountdownLimitTime.Location = new Point(ctrlCountdownLimitTime.Location.X, ctrlCountdownLimitTime.Location.Y);
            // In this path the prompt is placed 30 px before the countdown's right edge.
            lblEndTime.Location = new Point(ctrlCountdownLimitTime.Location.X + ctrlCountdownLimitTime.Width - 30, lblEndTime.Location.Y);
            // The computer image is pinned to a fixed offset on every resize.
            pictureBox1.Location = new Point(-166, -194);
        }
        #endregion

        #region 退出

        /// <summary>
        /// 退出回收内存
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Close runs FormClosing cleanup before the form is disposed.
            Close();
            Dispose();
        }
        #endregion

        #region 测试
        private void pnlRight_Click(object sender, EventArgs e)
        {
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {
        }
        #endregion


        protected override CreateParams CreateParams
        {
            get
            {
                // 0x02000000 is WS_EX_COMPOSITED, which paints the form and all its child controls
                // through one double buffer to reduce flicker.
                CreateParams cp = base.CreateParams; cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
    }
}
