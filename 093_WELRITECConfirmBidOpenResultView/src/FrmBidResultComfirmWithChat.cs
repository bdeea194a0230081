/*
 * Shows a bid-opening result PDF and, while the pack still awaits confirmation, a top bar asking
 * whether the user has an objection. Load fetches the result and its download URL from
 * BidOpenResultController and passes them to the embedded signing PDF viewer. "No" submits a
 * no-objection result, downloads the returned PDF on a background thread and swaps it into the
 * viewer from the transfer callbacks. "Yes" opens a message form loaded as a plugin, and that
 * form's "NoObjection" reply takes the same submit path. The tender project and the pack must be
 * set, through a constructor, Initialize or SendMessage, before Load runs.
 */
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.ConfirmBidOpenResult.Common;
using WELRITEC.ConfirmBidOpenResult.Controllers;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.UnityIOC.Main;
using SkinForm.FormUI;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.PDFSignModels;

namespace WELRITEC.ConfirmBidOpenResult.Views
{
    public partial class FrmBidResultComfirmWithChat : FrmSkin, ILoadControl, IProgramMessageTransfer
    {
        /// <summary>
        /// Set by the two-argument constructor or by Initialize; Load, the submit and the download
        /// all read TenderNoNumber from it, so it must be non-null before the form loads.
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks;
        /// <summary>
        /// Replaced whenever WELRITEC.RemoteBidOpening sends a pack through SendMessage; its
        /// confirm status becomes "01" once the confirmed PDF has opened.
        /// </summary>
        private PackInfo _packInfo;
        /// <summary>
        /// Path of the PDF most recently written; each load or download builds a new GUID-named
        /// file under the pack's folder and overwrites this field.
        /// </summary>
        private string _filePath;
        private MessageInfo messageInfo;
        private string _confirmEndTime = "";
        /// <summary>
        /// Holds first the result PDF URL from Load, then the URL returned by the no-objection
        /// submit; DownloadComfirmPDF appends the access token to it.
        /// </summary>
        private string _downUrl = "";
        string ILoadControl.LoadControlName
        {
            get
            {
                return nameof(FrmBidResultComfirmWithChat);
            }
        }
        /// <summary>
        /// Raised when the form closes, to tell the "RemoteBidOpening" receiver that a result was
        /// submitted.
        /// </summary>
        public event ReceviceTransferModelMessage ReceviceTransferModelMessage;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        // 定义与Win32相同的常数   
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;


        /// <summary>
        /// Releasing mouse capture and then sending WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF010
        /// + 0x0002 = 0xF012) makes Windows start a window move, so dragging the panel drags the
        /// form as if by its caption.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        /// <summary>
        /// Background thread that runs DownloadComfirmPDF; an earlier thread that is still alive is
        /// aborted before a new one starts.
        /// </summary>
        private Thread DownLoadThread = null;
        private ILoadControl loadControl;
        /// <summary>
        /// Open stage type sent with both server calls and tested by ShowConfirm; it stays "00"
        /// unless a RemoteBidOpening message carries a non-empty value.
        /// </summary>
        private string openStageType = "00";
        private NeedSignType NeedSignType;

        /// <summary>
        /// Leaves the tender project and the pack null, so Initialize and a RemoteBidOpening
        /// message must supply them before Load.
        /// </summary>
        public FrmBidResultComfirmWithChat()
        {
            InitializeComponent();
            this.NeedSignType = Common.Consts.Instance.FrmBidResultComfirmWithChatGetNeedSign();
        }

        public FrmBidResultComfirmWithChat(TenderProjectPacks tenderProjectPacks, PackInfo packInfo)
        {
            InitializeComponent();
            _tenderProjectPacks = tenderProjectPacks;
            _packInfo = packInfo;
        }

        private void FrmBidResultConfirm_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears any warning control left on the form by an earlier failed load before the
                // new request.
                CtrlNetWarn.Clear(this);
                messageInfo = new MessageInfo();
                string errMessage = "";
                bool isSuccess = false;
                NeedSignType = NeedSignType.NoSign;
                // Success is the return value; the end time, download URL, error text and message
                // info come back through ref parameters, and "00" is passed as a fixed code next
                // to openStageType.
                isSuccess = BidOpenResultController.Instance.GetBidOpenResultInfo(_tenderProjectPacks.TenderNoNumber,
                    _packInfo.StageId, ProjectContext.StageType, openStageType, "00", ref _confirmEndTime,ref _downUrl, ref errMessage, ref messageInfo);
                if (isSuccess)
                {
                    // If the call succeeds but returns no URL, nothing is loaded and the top bar
                    // keeps its designer visibility.
                    if (!string.IsNullOrEmpty(_downUrl))
                    {
                        string saveFolder = Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), _tenderProjectPacks.TenderNoNumber + "\\" + _packInfo.StageId);
                        if (!Directory.Exists(saveFolder))
                        {
                            Directory.CreateDirectory(saveFolder);
                        }
                        // The "N" format writes the GUID as 32 hex digits without hyphens, so
                        // every load produces a distinct file name.
                        _filePath = Path.Combine(saveFolder, "confirmFile" + Guid.NewGuid().ToString("N") + ".pdf");
                        this.ctrlSignShowPdf1.Init(_downUrl, _filePath, NeedSignType);
                        this.ctrlSignShowPdf1.SetPnlTitleVisible(false);
                        // The question bar is shown only when ShowConfirm says the pack can still
                        // be confirmed.
                        if (ShowConfirm())
                        {
                            SetTopBtnVisible(true);
                        }
                        else
                        {
                            SetTopBtnVisible(false);
                        }
                    }
                }
                else
                {
                    // On failure the server's message is appended to the dialog text, and a
                    // warning control built from the same message info is placed on the form.
                    FrmMessage.ShowModal("未获取到开标结果数据！" + messageInfo.MessageDesc);
                    CtrlNetWarn.NewInstance(this, messageInfo);
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal("加载文件发生错误！" + ex.Message);
                LogHelper.WriteLog(ex.Message, ex);
                // Any exception, including one from a null tender project or pack, empties the
                // viewer area and hides the loading panel.
                pnlShowMain.Controls.Clear();
                pnlFormLoading.Visible = false;
            }
        }

        private void pnlShowMain_SizeChanged(object sender, EventArgs e)
        {
            // Centers the loading panel in the viewer area using integer division; for a 1146 x
            // 626 area and the 205 x 48 panel it lands at (470, 289).
            pnlFormLoading.Location = new Point((pnlShowMain.Width - pnlFormLoading.Width) / 2,
              (pnlShowMain.Height - pnlFormLoading.Height) / 2);
        }

        private void FrmBidResultConfirm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a transfer that may still be running and closes the PDF in the viewer;
            // downloadFile stays null if no download was ever started.
            downloadFile?.Stop();
            this.ctrlSignShowPdf1.ClosePdfFile();
        }

        private void SetTopBtnVisible(bool isVisible)
        {
            this.pnlTop.Visible = isVisible;
        }

        /// <summary>
        /// The submit request runs synchronously on the UI thread; only the file download moves to
        /// a background thread.
        /// </summary>
        private void NoObjectionSubmit()
        {
            try
            {
                this.pnlFormLoading.Visible = true;
                this.lblLoading.Text = "请求数据中...";
                // Disabling both buttons keeps the submit from being started a second time while
                // the request runs.
                SetBtnEnable(false);
                 messageInfo = new MessageInfo();
                // The returned string is the download URL of the new document and replaces
                // _downUrl, which DownloadComfirmPDF then reads on the other thread.
                _downUrl = BidOpenResultController.Instance.SubmitNoObjectionResult(_tenderProjectPacks.TenderNoNumber, _packInfo.StageId, ProjectContext.StageType, "00",openStageType, ref messageInfo);
                if (!string.IsNullOrEmpty(_downUrl))
                {
                    this.lblLoading.Text = "下载文件中...";
                    if (DownLoadThread != null && DownLoadThread.IsAlive) DownLoadThread.Abort();
                    DownLoadThread = new Thread(DownloadComfirmPDF);
                    DownLoadThread.IsBackground = true;
                    DownLoadThread.Start();
                }
                else
                {
                    FrmMessage.ShowModal("下载地址为空，请关闭后重试！" + messageInfo.MessageDesc);
                    LogHelper.WriteLog("下载地址为空！" + messageInfo.MessageDesc);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("显示pdf文件发生错误，请关闭后重试！", ex);
                FrmMessage.ShowModal("提交无异议并下载显示新pdf文件发生错误" + ex.Message);
                this.Close();
            }
            finally
            {
                // This runs as soon as the thread has started, so the buttons return and the panel
                // hides while the download continues; the completion handler shows the panel again
                // when the file arrives.
                this.pnlFormLoading.Visible = false;
                SetBtnEnable(true);
            }
        }

        private void BtnNo_Click(object sender, EventArgs e)
        {
            // "否" (No) answers the question as having no objection and submits straight away.
            NoObjectionSubmit();
        }

        private void SetBtnEnable(bool enable)
        {
            btnYes.Enabled = enable;
            btnNo.Enabled = enable;
        }

        private void BtnYes_Click(object sender, EventArgs e)
        {
            // Loads the message form by type name from the yckb plugin folder described by
            // loadPattern.xml; the checks below handle a null result or a result that is not a
            // Form.
            loadControl = UnityIOC.Main.Controller.UtilizePluginOfLoadController<LoadType>.LoadXmlFileReflexPlugin<ILoadControl>(Path.Combine(System.Windows.Forms.Application.StartupPath, "utils\\welritec_projectmanager\\Plugins\\yckb\\"), "loadPattern.xml", "WELRITEC.ConfirmBidOpenResultMessage.Views.FrmConfirmBidOpenResultMessage");

            Form frmDetails = loadControl as Form;
            // Removing the handler before adding it keeps exactly one subscription even if the
            // same plugin instance is returned again.
            if (loadControl != null && frmDetails != null)
            {
                ((IProgramMessageTransfer)loadControl).ReceviceTransferModelMessage -= new ReceviceTransferModelMessage(ReceiveClientDioligMessage);
                ((IProgramMessageTransfer)loadControl).ReceviceTransferModelMessage += new ReceviceTransferModelMessage(ReceiveClientDioligMessage);
                MessageTransferModel model = new MessageTransferModel();

                model.Sender = nameof(FrmBidResultComfirmWithChat);
                model.Receiver = "FrmConfirmBidOpenResultMessage";
                // The pack is sent to the message form first, then Initialize gives it the tender
                // project, and only then is it shown modally with this form as owner.
                model.ObjectMessage = _packInfo;
                ((IProgramMessageTransfer)loadControl).SendMessage(model);


                loadControl.Initialize(_tenderProjectPacks);
                frmDetails.ShowDialog(this);
                ((IProgramMessageTransfer)loadControl).ReceviceTransferModelMessage -= new ReceviceTransferModelMessage(ReceiveClientDioligMessage);
                // The handler is detached once the dialog closes, so later messages from the
                // plugin no longer reach this form.
                frmDetails.Dispose();
            }
            else
            {
                FrmMessage.ShowModal("打开消息界面发生错误：未找到对应程序");
                frmDetails?.Dispose();
            }
        }

        public void DownloadComfirmPDF()
        {
            // Adds "&accessToken=" directly, so _downUrl must already contain a query string.
            string url = _downUrl + "&" + "accessToken=" + Common.Consts.MeberShip.LoginAccount.AccessToken;
            string saveFolder = Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), _tenderProjectPacks.TenderNoNumber + "\\" + _packInfo.StageId);
            if (!Directory.Exists(saveFolder))
            {
                Directory.CreateDirectory(saveFolder);
            }
            this._filePath = Path.Combine(saveFolder, Guid.NewGuid().ToString("N") + ".pdf");
            // The transfer object is also kept in the field so that FormClosing can stop it.
            this.downloadFile = GetDownloadFileInf(url, _filePath);
            // Detaching before attaching leaves a single pair of handlers on the transfer object.
            downloadFile.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
            downloadFile.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
            downloadFile.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
            downloadFile.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
            // Completion and failure are reported only through the two handlers, not through a
            // return value.
            downloadFile.DownFile();
        }

        private IDownloadFile downloadFile = null;

        /// <summary>
        /// Reads the transfer thread count and retry count from system settings, builds the
        /// transfer object, and both stores it in downloadFile and returns it.
        /// </summary>
        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            int maxThreadCount = SettingConfig.
                SystemConfigManager().GetMaxFileTransferThreadCount();

            int exceptionRetryTimes = SettingConfig.
                SystemConfigManager().GetFileTransferExceptionRetryTimes();

            downloadFile = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl,
             maxThreadCount, exceptionRetryTimes);
            return downloadFile;
        }

        /// <summary>
        /// Builds the "completesubmitbidresult" message addressed to "RemoteBidOpening" and raises
        /// it through the event.
        /// </summary>
        private void SendFrefrshMsg()
        {
            MessageTransferModel model = new MessageTransferModel();
            model.Sender = nameof(FrmBidResultComfirmWithChat);
            model.Receiver = "RemoteBidOpening";
            model.Message = "completesubmitbidresult";
            ReceviceTransferModelMessage(model);
        }

        /// <summary>
        /// Called from the transfer side when the file is complete; all viewer and control work is
        /// marshalled to the UI thread through ControlInvoke.
        /// </summary>
        private void downLoadReceipt_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.pnlFormLoading.Visible = true;
                    this.lblLoading.Text = "关闭原文件中...";
                    // The old PDF is closed before the new one opens, and the top bar is hidden
                    // because the result is now confirmed.
                    this.ctrlSignShowPdf1.ClosePdfFile();
                    this.SetTopBtnVisible(false);
                    this.lblLoading.Text = "打开新文件中...";
                    this.ctrlSignShowPdf1.Init(_filePath, NeedSignType);
                    // Setting "01" makes ShowConfirm return false from here on.
                    this._packInfo.BidOpeningResultConfirmStatus = "01";
                    this.pnlFormLoading.Visible = false;
                }));
            }
            catch (Exception exception)
            {
                // A failure to open the downloaded file ends with a message and closes the form.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.pnlFormLoading.Visible = false;
                    LogHelper.WriteLog("下载完成打开文件异常:", exception);
                    FrmMessage.ShowModal("下载完成打开文件异常，请关闭后重新打开查看!");
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// Whatever the inner blocks do, the finally block asks the user to reopen and closes the
        /// form, and abort is set to true to stop the transfer.
        /// </summary>
        private void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            try
            {
                try
                {
                    // The inner catch only handles a failure of this invoke itself, repeating the
                    // message and logging that exception.
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        this.pnlFormLoading.Visible = false;
                        FrmMessage.ShowModal("下载异常!");
                        LogHelper.WriteLog("下载异常:", exception);
                    }));
                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("下载异常!");
                        LogHelper.WriteLog("下载异常:", ex);
                    }));
                }
            }
            finally
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    this.pnlFormLoading.Visible = false;
                    FrmMessage.ShowModal("请关闭后重新打开查看");
                    this.Close();
                }));
            }
            abort = true;
        }

        public void ReceiveClientDioligMessage(MessageTransferModel msgModel)
        {
            // The message form's reply ("NoObjection") is handled as SendMessage handles it.
            SendMessage(msgModel);
        }

        /// <summary>
        /// Handles two senders: the message form's "NoObjection" reply starts the submit, and a
        /// RemoteBidOpening message replaces the pack and, when its text is non-empty,
        /// openStageType. Any other sender, or a null model, is ignored.
        /// </summary>
        public void SendMessage(MessageTransferModel msgModel)
        {
            if (msgModel != null)
            {
                if (msgModel.Sender == "FrmConfirmBidOpenResultMessage" && msgModel.Message == "NoObjection")
                {
                    NoObjectionSubmit();
                }
                else if (msgModel.Sender == "WELRITEC.RemoteBidOpening" && msgModel.ObjectMessage != null)
                {
                    // The as-cast yields null if ObjectMessage is not a PackInfo.
                    _packInfo = msgModel.ObjectMessage as PackInfo;
                    // The open type's flag (188: "00", "01", "02") is the stage type sent with the
                    // submit and checked by ShowConfirm.
                    if (!string.IsNullOrEmpty(msgModel.Message))
                        openStageType = msgModel.Message;
                }
            }
        }

        /// <summary>
        /// Returns true only when all three tests pass. Example: status "00", QualificationMethod
        /// "01", IsTwoBidOpening "01", openStageType "00" and IsSubmitBidPrice "00" pass the first
        /// two tests but fail the third, so the bar is hidden.
        /// </summary>
        private bool ShowConfirm()
        {
            // Any status other than "00", such as "01" after a confirmed download, hides the
            // question.
            if (_packInfo.BidOpeningResultConfirmStatus != "00"){
                return false;
            }
           
            if (_tenderProjectPacks.QualificationMethod == "00")
            {
                if (ProjectContext.StageType == "00")
                {
                    return false;
                }
            }

            // When IsTwoBidOpening is "01" and openStageType is not "02", the question also waits
            // until IsSubmitBidPrice is no longer "00".
            if ((_packInfo.IsTwoBidOpening == "01" && openStageType != "02"))
            {
                if (_packInfo.IsSubmitBidPrice == "00")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A non-null argument of another type sets the field to null through the as-cast, while a
        /// null argument leaves it unchanged.
        /// </summary>
        public void Initialize<T>(T t)
        {
            if (t != null)
            {
                this._tenderProjectPacks = t as TenderProjectPacks;
                if (_tenderProjectPacks != null)
                {
                }
            }
        }

        private void FrmBidResultComfirmWithChat_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The refresh message is sent on every close, whichever path closed the form.
            SendFrefrshMsg();
        }
    }
}
