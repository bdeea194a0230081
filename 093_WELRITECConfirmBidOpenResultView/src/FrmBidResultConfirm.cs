/*
 * Shows a bid-opening result PDF for one tender section, lets the user confirm or sign it before a
 * deadline, then zips and uploads the file and submits the confirmation. On load, the form asks
 * BidOpenResultController for the confirm deadline and download URL, starts a countdown, and
 * passes the URL, a local file path and the sign mode to the embedded PDF signing control. When
 * that control raises Submit, the deadline is checked. A background thread then applies for a file
 * relation id, zips the PDF into the temp folder and uploads it. The upload's completion handler
 * submits the result, marks the pack as confirmed and notifies listeners. The pack, pack info and
 * stage flags must be in place before Load runs; they come from the constructor, Init and the
 * "confirmbidopenresult" plugin message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.Zip;
using WELRITEC.CommonMessage;
using WELRITEC.ConfirmBidOpenResult.Common;
using WELRITEC.ConfirmBidOpenResult.Controllers;
using WELRITEC.ConfirmBidOpenResult.Properties;
using WELRITEC.BaseLibrary;
using WELRITEC.CountdownTime.Controller;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PDFAndSign;
using WELRITEC.PDFSignModels;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerV2Models;
using WELRITEC.ProjectService.Model;
using WELRITEC.FrmMessageBox;
using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.ConfirmBidOpenResult.Views
{
    /// <summary>
    /// 确认开标结果
    /// </summary>
    public class FrmBidResultConfirm : SkinForm.FormUI.FrmSkin, IProjectDetails
    {
        /// <summary>
        /// 标段信息
        /// </summary>
        private TenderProjectPacks _tenderProjectPacks;

        /// <summary>
        /// 标段流程信息
        /// </summary>
        private PackInfo _packInfo;

        /// <summary>
        /// 下载文件保存路径
        /// </summary>
        private string _MainFilePath;

        /// <summary>
        /// 确认类型
        /// </summary>
        NeedSignType NeedSignType;

        /// <summary>
        /// 上传完成事件
        /// </summary>
        public EventHandler UploadOver;

        #region "鼠标拖动无窗体窗口"

        /// <summary>
        /// ReleaseCapture and SendMessage are called together by panel1_MouseDown so the user can
        /// drag the window.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE and HTCAPTION are added into one wParam in panel1_MouseDown, so the system moves
        /// the window as if its caption bar had been grabbed.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        #endregion

        #region 控件

        private PanelEx pnlBackground;
        private PanelEx pnlShowMain;
        private PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label4;
        private LabelRound lblTextMinute;
        private LabelRound lblEndTime;
        private LabelRound lblSeconds;
        private LabelRound lblTextHour;
        private LabelRound lblMinutes;
        private LabelRound lblTextDate;
        private LabelRound lblHours;
        private LabelRound lblTextGet;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private PanelEx pnlTitle;
        private CtrlSignShowPdf ctrlSignShowPdf1;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region 自定义变量

        /// <summary>
        /// Confirm deadline text from the server. If it stays empty, no countdown starts. It is
        /// parsed with Convert.ToDateTime, so it must be in a format the current culture accepts.
        /// </summary>
        private string _confirmEndTime = "";

        /// <summary>
        /// URL of the result PDF. If it stays empty, the signing control is never initialised.
        /// </summary>
        private string _downUrl = "";

        /// <summary>
        /// Id returned by ApplyBidOpenResult. It links the upload to the later SubmitBidOpenResult
        /// call, and an empty value stops the submit chain.
        /// </summary>
        private string _fileRelationId = "";

        /// <summary>
        /// Path of the zip built in the system temp folder for upload.
        /// </summary>
        private string _zipFP = "";

        /// <summary>
        /// Filled by the controller calls and reused as the text source for the warning bar. It is
        /// created in Load, and Submit writes MessageDesc into it, so Load must run first.
        /// </summary>
        private MessageInfo messageInfo = null;

        /// <summary>
        /// Set from msg.Extras and reset to empty by Init. ShowConfirm hides the confirm area when
        /// this is "00" and the qualification method is "00".
        /// </summary>
        private string stageType = "";

        /// <summary>
        /// Defaults to "00" and is replaced by msg.Flags. It is sent to the server calls, and
        /// ShowConfirm compares it with "02" for two-stage openings.
        /// </summary>
        private string openStageType = "00";

        /// <summary>
        /// 上传组件
        /// </summary>
        private IUploadFile uploadFile = null;

        /// <summary>
        /// 下载组件
        /// </summary>
        private IDownloadFile downloadFile = null;

        /// <summary>
        /// PDF签章数量
        /// </summary>
        private int rawSignCount = 0;

        /// <summary>
        /// 是TRUE否FALSE已到时间
        /// </summary>
        private bool hasReachTime = false;

        /// <summary>
        /// 截标倒计时控制器
        /// </summary>
        private CountdownTimeController ctc = null;

        /// <summary>
        /// Becomes "00" only when the plugin message's SenderName is "00". In that case Load first
        /// removes any earlier confirmFile.pdf.
        /// </summary>
        private string lookType = "";

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmBidResultConfirm()
        {
            // Sign mode is read from configuration here, but Load forces Sign when the confirm
            // area is hidden.
            InitializeComponent();
            this.NeedSignType = Consts.Instance.GetNeedSign();//投标文件确认方式
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="tenderProjectPacks">标段信息</param>
        /// <param name="packInfo">标段流程信息</param>
        public FrmBidResultConfirm(TenderProjectPacks tenderProjectPacks, PackInfo packInfo)
        {
            // For callers that already hold the pack data. The parameterless constructor relies on
            // Init and SendMessage to supply it instead.
            InitializeComponent();
            this._tenderProjectPacks = tenderProjectPacks;
            this._packInfo = packInfo;
            this.NeedSignType = Consts.Instance.GetNeedSign();//投标文件确认方式
        }

        #endregion

        #region 主界面加载

        /// <summary>
        /// Runs once when the form opens. It fetches the result info, prepares the local PDF path,
        /// and wires and initialises the signing control. On failure it shows the server message or
        /// a generic error.
        /// </summary>
        private void FrmBidResultConfirm_Load(object sender, EventArgs e)
        {
            try
            {
                // When the countdown function flag is on, its tip replaces the fixed five-minute
                // text. The same flag switches off the expiry check in ctrlSignShowPdf1_Submit.
                if (Consts.Instance.CountDownTimeFuction())
                {
                    this.lblEndTime.Text = Consts.Instance.CountDownTimeTip;
                }
                // Removes any network warning bar left on this form before new server calls.
                WELRITEC.FormBase.Controls.CtrlNetWarn.Clear(this);
                messageInfo = new MessageInfo();
                string strMessage = "";
                bool result = false;
                //是否显示签章区域
                bool isShowConfirm = ShowConfirm();

                // When confirmation is not open, the control is started in Sign mode whatever the
                // configured type is.
                if (!isShowConfirm)
                {
                    NeedSignType = WELRITEC.PDFSignModels.NeedSignType.Sign;
                }
                if (_packInfo != null)
                {
                    // Fills the deadline, URL, message and messageInfo through ref parameters. It
                    // returns false when the server reports a failure.
                    result = BidOpenResultController.Instance.GetBidOpenResultInfo(
                        _tenderProjectPacks.TenderNoNumber,
                        _packInfo.StageId,
                        ProjectContext.StageType,
                        openStageType,
                        "00",
                        ref _confirmEndTime,
                        ref _downUrl,
                        ref strMessage,
                        ref messageInfo);
                }
                if (result)
                {
                    // The timer runs only when a deadline came back and the confirm area is shown.
                    // Otherwise the countdown labels keep their designer value "00".
                    if (_confirmEndTime != "" && isShowConfirm)
                    {
                        StartCountDown(Convert.ToDateTime(_confirmEndTime));
                    }
                    if (_downUrl != "")
                    {
                        // Files go under the project data path, then TenderNoNumber, then StageId.
                        // The folder is created when missing.
                        string folder = System.IO.Path.Combine(ApplicationConsts.GetApplicationProjectDataPath(), _tenderProjectPacks.TenderNoNumber + "\\" + _packInfo.StageId);
                        if (!System.IO.Directory.Exists(folder))//判断文件夹是否存在
                        {
                            Directory.CreateDirectory(folder);
                        }
                        _MainFilePath = System.IO.Path.Combine(folder, "confirmFile.pdf");
                        // In look mode the old file is deleted so a fresh copy can be written. If
                        // deleting throws, for example because the file is still open, a new name
                        // with a 32-digit GUID ("N" format) is used so the new file does not
                        // collide with it.
                        if (lookType.Equals("00"))
                        {
                            try
                            {
                                if (File.Exists(_MainFilePath))
                                {
                                    File.Delete(_MainFilePath);
                                }
                            }
                            catch (Exception ex)
                            {
                                _MainFilePath = System.IO.Path.Combine(folder, "confirmFile" + System.Guid.NewGuid().ToString("N") + ".pdf");
                                LogHelper.WriteLog(ex.Message + "确认开标结果文件：" + _MainFilePath, ex);
                            }
                        }
                        // Submit is subscribed before Init, so the control's callback reaches this
                        // form.
                        this.ctrlSignShowPdf1.Submit += new CtrlSignShowPdf.SubmitHandler(ctrlSignShowPdf1_Submit);//操作成功后回调函数
                        // Hands the countdown title panel to the signing control, which shows it
                        // in its own area.
                        this.ctrlSignShowPdf1.AddTitleContrl(this.pnlTitle, 1);
                        this.ctrlSignShowPdf1.SetControlSubmitText("确认");
                        // Gives the control the source URL, the local target path and the sign
                        // mode chosen above.
                        this.ctrlSignShowPdf1.Init(_downUrl, _MainFilePath, NeedSignType);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(this, strMessage);
                    WELRITEC.FormBase.Controls.CtrlNetWarn.NewInstance(this, messageInfo, true, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception in loading, for example a deadline that cannot be parsed, clears
                // the main panel so no half-built PDF view stays, and hides the loading panel.
                System.Windows.Forms.MessageBox.Show(this, "未获取到开标结果数据！", "消息");
                LogHelper.WriteLog(ex.Message, ex);
                this.pnlShowMain.Controls.Clear();
                this.pnlFormLoading.Visible = false;
            }
        }

        #endregion

        #region 签章/确认按钮点击事件

        /// <summary>
        /// 签章/确认按钮点击事件
        /// </summary>
        void ctrlSignShowPdf1_Submit()
        {
            // In Sign mode the user must answer Yes before anything happens. Other modes go
            // straight to the deadline check.
            if (NeedSignType.Equals(NeedSignType.Sign))//「需要电子签章」
            {
                if (FrmMessage.Show("是否确认开标结果？", "提示", FrmMessageType.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            //关闭时间是否正常检查
            if (!Consts.Instance.CountDownTimeFuction())
            {
                // Submission is blocked if ReachTime has fired or if all three labels read "00".
                // The second case also covers a timer that never started.
                if (hasReachTime || (lblHours.Text == "00" && lblMinutes.Text == "00" && lblSeconds.Text == "00"))
                {
                    messageInfo.MessageDesc = "已过确认时间，请关闭当前窗体后重新进行确认操作！";
                    WELRITEC.FormBase.Controls.CtrlNetWarn.NewInstance(this, messageInfo, false, null);
                    return;
                }
            }

            // The apply, zip and upload chain runs off the UI thread so the form stays responsive.
            // IsBackground lets the process exit without waiting for it. UI updates from that
            // thread go through ControlInvoke or Invoke.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(ApplySubmit));
            t.IsBackground = true;
            t.Start();
        }

        #endregion

        #region 是否显示确认

        /// <summary>
        /// 是否显示「确认」或「下载文件」按钮
        /// </summary>
        private bool ShowConfirm()
        {
            // Returns false when the status is not "00" (success sets it to "01"). It also returns
            // false when the qualification method is "00" and either stage type is "00". A third
            // false case: IsTwoBidOpening is "01", openStageType is not "02", and IsSubmitBidPrice
            // is "00". Example: "01", "00" and "00" give false, while openStageType "02" gives
            // true.
            if (_packInfo.BidOpeningResultConfirmStatus != "00")
            {
                return false;
            }
            if (_tenderProjectPacks.QualificationMethod == "00")
            {
                if (stageType == "00" || ProjectContext.StageType == "00")
                {
                    return false;
                }
            }
            if (_packInfo.IsTwoBidOpening == "01" && openStageType != "02")
            {
                if (_packInfo.IsSubmitBidPrice == "00")
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 倒计时开始/停止/显示

        /// <summary>
        /// 开始倒计时
        /// </summary>
        /// <param name="deadlineTime">截止时间</param>
        public void StartCountDown(DateTime deadlineTime)
        {
            // Creates a new controller for each call. It ticks every 1000 ms into
            // ShowCountdownTime and calls ReachTime at the deadline. It is kept in ctc so Exit and
            // FormClosing can stop it.
            ctc = new CountdownTimeController();
            ctc.CountdownTime += ShowCountdownTime;
            ctc.ReachedCountdown = ReachTime;
            ctc.StartCountDown(deadlineTime, 1000);
        }

        /// <summary>
        /// 倒计时结束
        /// </summary>
        /// <param name="obj">参数</param>
        private void ReachTime(string obj)
        {
            // The flag is set before the timer stops, so Submit sees the expiry even if a late
            // tick leaves the labels non-zero.
            this.hasReachTime = true;
            ctc?.StopCountDown();
        }

        /// <summary>
        /// 显示剩余时间
        /// </summary>
        private void ShowCountdownTime(TimeSpan ts)
        {
            // Ticks come from the controller and are marshalled onto the UI thread before the
            // labels change.
            FormController.Instance.ControlInvoke(this, () =>
            {
                // Negative parts after the deadline show as "00", and other values are padded to
                // two digits, e.g. 5 becomes "05". TimeSpan.Hours is only the 0–23 part, so a span
                // of 25 hours shows "01".
                lblHours.Text = ts.Hours < 0 ? "00" : ts.Hours.ToString().PadLeft(2, '0');
                lblMinutes.Text = ts.Minutes < 0 ? "00" : ts.Minutes.ToString().PadLeft(2, '0');
                lblSeconds.Text = ts.Seconds < 0 ? "00" : ts.Seconds.ToString().PadLeft(2, '0');
            });
        }

        #endregion

        #region 申请开标结果提交

        /// <summary>
        /// 申请开标结果提交
        /// </summary>
        private void ApplySubmit()
        {
            try
            {
                string strMessage = "";
                // Returns the file relation id, or an empty value with messageInfo filled when the
                // server refuses.
                _fileRelationId = BidOpenResultController.Instance.ApplyBidOpenResult(
                     _tenderProjectPacks.TenderNoNumber,
                     _packInfo.StageId,
                     openStageType,
                     ProjectContext.StageType,
                     ref strMessage,
                     ref messageInfo);
                if (!string.IsNullOrEmpty(_fileRelationId))
                {
                    // Centres the upload panel in pnlShowMain. For example, a width of 1146 and a
                    // panel of 547 give x = (1146 − 547) / 2 = 299.
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.panelBidLoading.Visible = true;
                        this.panelBidLoading.BringToFront();
                        this.panelBidLoading.Location = new System.Drawing.Point((this.pnlShowMain.Width - this.panelBidLoading.Width) / 2, (this.pnlShowMain.Height - this.panelBidLoading.Height) / 2);
                    });
                    // The upload starts on this same background thread.
                    this.UpAttachment();//文件上传
                }
                else
                {
                    WELRITEC.FormBase.Controls.CtrlNetWarn.NewInstance(this, messageInfo, false, null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show("申请提交失败，请稍后再试！");
            }
        }

        #endregion

        #region 文件上传

        /// <summary>
        /// 文件上传
        /// </summary>
        private void UpAttachment()
        {
            try
            {
                // The zip uses the fixed name confirmFile.zip in the temp folder. An existing one
                // is deleted first so ZipFiles writes a new archive.
                string TempDir = System.IO.Path.GetTempPath();
                string f = System.IO.Path.Combine(TempDir, "confirmFile.zip");
                _zipFP = f;
                if (Directory.Exists(TempDir))
                {
                    if (File.Exists(f))
                    {
                        File.Delete(f);
                    }
                    List<String> Files = new List<String>();
                    // The archive holds only the PDF at _MainFilePath, the file the signing
                    // control was given in Load.
                    Files.Add(_MainFilePath);
                    ZipFile myZip = new ZipFile();
                    bool isOk = myZip.ZipFiles(Files, f);
                    if (!isOk)
                    {
                        System.Windows.Forms.MessageBox.Show("上传文件失败！", "消息");
                        LogHelper.WriteLog("上传文件失败，文件压缩失败");
                        return;
                    }
                    LogHelper.WriteLog("上传文件路径：" + f);

                    // Sends the logged-in member's token and account, the tender, stage, stage
                    // type and relation id, the file category, and the extension taken from the
                    // zip path with the dot removed ("zip").
                    uploadFile = UploadFileController.Instance.UploadBidOpenResultFiles(
                        WELRITEC.ConfirmBidOpenResult.Common.Consts.MeberShip.LoginAccount.AccessToken,
                        WELRITEC.ConfirmBidOpenResult.Common.Consts.MeberShip.LoginAccount.LoginAccount,
                         _tenderProjectPacks.TenderNoNumber,
                         _packInfo.StageId,
                         ProjectContext.StageType,
                         "00",
                         _fileRelationId,
                         "bidOpeningConfirmFile",
                         System.IO.Path.GetExtension(f).Replace(".", ""),
                         f);
                    //"bidOpeningConfirmFile", 开标结果
                    uploadFile.FileTransferException += FileUpload_FileTransferException;//上传异常事件
                    // All handlers are attached before UploadFile starts the transfer, so no
                    // progress, error or completion event is missed.
                    uploadFile.FileTranOver += FileUpload_FileTranOver;//上传完成事件
                    uploadFile.OnTimeChanged += FileUpload_OnTimeChanged;//上传速度显示
                    uploadFile.ProgressChanged += uploadFile_ProgressChanged;//更新进度事件
                    uploadFile.UploadFile();//开始上传
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                System.Windows.Forms.MessageBox.Show("提交失败，请稍后再试！");
            }
        }

        /// <summary>
        /// 文件上传进度条更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="totalBytes">总字节数</param>
        /// <param name="transBytes">已交互字节数</param>
        /// <param name="progressPercentage">进度百分比</param>
        /// <param name="speed"></param>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            // Invoke blocks the upload thread until the bar is set. Convert.ToInt32 rounds the
            // percentage, so 42.6 becomes 43. A value the ProgressBar rejects throws, and that is
            // caught and logged.
            this.Invoke(new MethodInvoker(delegate
            {
                try
                {
                    this.progressBar.Visible = true;
                    this.progressBar.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }));
        }

        /// <summary>
        /// 文件上传完成后
        /// </summary>
        /// <param name="fileName">文件名称</param>
        /// <param name="url">文件URL</param>
        /// <param name="responseData">返回值</param>
        void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            string s = "";
            try
            {
                // The final submit runs inside Invoke on the UI thread. Control.Invoke rethrows
                // exceptions from the delegate, so the outer catch also covers failures in
                // SubmitBidOpenResult.
                this.Invoke(new MethodInvoker(delegate
                {
                    progressBar.Value = 0;
                    this.panelBidLoading.Visible = false;//正在上传文件的提示信息
                    string strMessage = "";
                    bool result = BidOpenResultController.Instance.SubmitBidOpenResult(
                        _tenderProjectPacks.TenderNoNumber,
                        _packInfo.StageId,
                        ProjectContext.StageType,
                        _fileRelationId,
                        ref strMessage, ref messageInfo);
                    if (result)
                    {
                        if (NeedSignType.Equals(NeedSignType.Sign))
                        {
                            messageInfo.MessageDesc = "确认成功!";
                        }
                        else
                        {
                            messageInfo.MessageDesc = "已提交成功!";
                        }
                        WELRITEC.FormBase.Controls.CtrlNetWarn.NewInstance(this, messageInfo, false, null);
                        // Marks the pack as confirmed locally, so ShowConfirm returns false for
                        // this pack from now on.
                        _packInfo.BidOpeningResultConfirmStatus = "01";
                        if (UploadOver != null)
                        {
                            // Raises UploadOver with the string "SubmitBidResult" as sender for
                            // the host to recognise.
                            UploadOver("SubmitBidResult", new EventArgs());
                        }
                        // Tells other plugins through ReceviceMessage that the submit is complete.
                        BroadcastMsgForPM msgPM = new BroadcastMsgForPM();
                        msgPM.Data = "CompleteSubmitBidResult";
                        if (ReceviceMessage != null)
                        {
                            ReceviceMessage(msgPM); //发送消息给其他插件
                        }
                        // Setting DialogResult closes the form when it was shown modally.
                        // FormClosing then stops the timer and transfers and closes the PDF.
                        base.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(this, strMessage);
                        this.panelBidLoading.Visible = false;
                        LogHelper.WriteLog(strMessage);
                    }
                }));
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(s + ex);
                System.Windows.Forms.MessageBox.Show("提交失败，请稍后再试！");
            }
        }

        /// <summary>
        /// 上传文件中发生错误时事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="exception">异常信息</param>
        /// <param name="abort">是否停止</param>
        void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // On an upload error the bar is reset, the error is shown and the panel hidden. abort
            // is set to true only after Invoke returns, which tells the upload component to stop.
            // To retry, the user submits again, and that applies for a new relation id.
            MethodInvoker mi = new MethodInvoker(delegate
            {
                progressBar.Value = 0;
                System.Windows.Forms.MessageBox.Show("上传开标结果失败：" + exception.Message);
                this.panelBidLoading.Visible = false;//正在上传文件的提示信息
                LogHelper.WriteLog("上传开标结果失败：" + exception.Message);
            });
            this.Invoke(mi);
            abort = true;
        }

        #region 文件速度显示

        /// <summary>
        /// 文件速度显示
        /// </summary>
        void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            // Sizes are formatted on the upload thread, and only the label updates go to the UI
            // thread.
            string size = FileUtil.GetFileSizeString((long)totalBytes);
            string speedStr = FileUtil.GetFileSizeString((long)speed);
            this.Invoke(new MethodInvoker(delegate
            {
                string txt = "文件大小：";
                this.lblFileSize.Text = txt + size;
                txt = "上传速度：{0}/S";
                this.lblSpeed.Text = string.Format(txt, speedStr);
                // Remaining time is shown only when speed is positive, which avoids dividing by
                // zero. Example: 10,000,000 total bytes, 4,000,000 sent and 500,000 bytes/s give
                // 12 seconds, shown as "12秒 ".
                if (speed > 0)
                {
                    double time = (totalBytes - transBytes) / speed;
                    if (time < 0)
                    {
                        time = 0;
                    }
                    txt = "剩余时间：";
                    lblRemainingTime.Text = txt + ParseTimeSeconds(time);
                }
            }));
        }
        /// <summary>
        /// 换算秒数
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public String ParseTimeSeconds(double t)
        {
            // Picks the largest unit that fits and floors each part. For example, 90061 s gives
            // "1天 1小时 1分 1秒 ", 3725 s gives "1小时 2分 5秒 ", and 59.9 s gives "59秒 ".
            string sReturn = "";
            if (t >= 24 * 3600)
            {
                int d = Convert.ToInt16(Math.Floor(t / (24D * 3600D)));
                int h = Convert.ToInt16(Math.Floor((t % (24D * 3600D)) / 3600D));
                int m = Convert.ToInt16(Math.Floor(((t % (24D * 3600D)) % 3600D) / 60D));
                int s = Convert.ToInt16(Math.Floor(((t % (24D * 3600D)) % 3600D) % 60D));
                sReturn = d + "天 " + h + "小时 " + m + "分 " + s + "秒 ";
            }
            else
            {
                if (t >= 3600)
                {
                    int h = Convert.ToInt16(Math.Floor(t / 3600D));
                    int m = Convert.ToInt16(Math.Floor((t % 3600D) / 60D));
                    int s = Convert.ToInt16(Math.Floor((t % 3600D) % 60D));
                    sReturn = h + "小时 " + m + "分 " + s + "秒 ";
                }
                else
                {
                    if (t >= 60)
                    {
                        int m = Convert.ToInt16(Math.Floor(t / 60D));
                        int s = Convert.ToInt16(Math.Floor(t % 60D));
                        sReturn = m + "分 " + s + "秒 ";
                    }
                    else
                    {
                        int s = Convert.ToInt16(Math.Floor(t));
                        sReturn = s + "秒 ";
                    }
                }
            }
            return sReturn;
        }
        #endregion 文件速度显示

        #endregion

        #region 解决并件采购窗口无法拖动问题

        /// <summary>
        /// Releases the mouse capture and sends the system move command, so a drag on the panel
        /// moves the window.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        #endregion

        #region IProjectDetails 成员

        /// <summary>
        /// Sets the pack and clears stageType. Pack info and stage flags arrive later through the
        /// "confirmbidopenresult" message.
        /// </summary>
        public void Init(TenderProjectPacks tenderProjectPacks )
        {
            stageType = "";
            this._tenderProjectPacks = tenderProjectPacks;
        }

        /// <summary>
        /// Always reports busy to the host.
        /// </summary>
        bool IProjectDetails.IsBusy
        {
            get { return true; }
        }

        public ProjectDetailInfoNavi NaviInfo
        {
            get { return null; }
            set { }
        }

        public string PluginName
        {
            get { return "BidResultConfirm"; }
        }

        public void RefreshData()
        {

        }

        /// <summary>
        /// Plugin message entry. This overload takes a BroadcastMsgForPM and is separate from the
        /// user32 SendMessage above. "Exit" stops the upload, download and timer.
        /// "confirmbidopenresult" loads the stage flags and pack info, and hides the countdown
        /// title when the pack is already confirmed.
        /// </summary>
        public void SendMessage(BroadcastMsgForPM msg)
        {
            if (msg != null)
            {
                switch (msg.Data)
                {
                    case "Exit":
                        uploadFile?.Stop();
                        downloadFile?.Stop();
                        ctc?.StopCountDown();
                        break;
                    case "confirmbidopenresult":
                        stageType = msg.Extras;
                        openStageType = msg.Flags;
                        _packInfo = msg.ObjectData as PackInfo;
                        if (_packInfo.BidOpeningResultConfirmStatus != "00")
                        {
                            this.ctrlSignShowPdf1.SetPnlTitleVisible(false);
                        }
                        // lookType is only ever set to "00" here, never cleared, so look mode
                        // stays on for the form's lifetime.
                        if (!string.IsNullOrEmpty(msg.SenderName) && msg.SenderName.Equals("00"))
                        {
                            lookType = "00";
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Raised after a successful submit to broadcast "CompleteSubmitBidResult" to other
        /// plugins.
        /// </summary>
        public event ReceviceMessageHandle ReceviceMessage;

        #endregion

        #region 窗体加载后调整位置

        /// <summary>
        /// Keeps the loading panel centred whenever the main panel resizes.
        /// </summary>
        private void pnlShowMain_SizeChanged(object sender, EventArgs e)
        {
            this.pnlFormLoading.Location = new System.Drawing.Point((this.pnlShowMain.Width - this.pnlFormLoading.Width) / 2, (this.pnlShowMain.Height - this.pnlFormLoading.Height) / 2); ;
        }

        #endregion

        #region 关闭窗体时停止文件上传

        /// <summary>
        /// 关闭窗体时停止文件上传
        /// </summary>
        private void FrmBidResultConfirm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the transfers and the timer so none of their callbacks reach a closing form.
            // The PDF file is then closed.
            downloadFile?.Stop();
            uploadFile?.Stop();
            ctc?.StopCountDown();

            this.ctrlSignShowPdf1.ClosePdfFile();
        }

        #endregion 关闭窗体时停止文件上传

        #region 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only on an explicit dispose, then lets
            // the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBidResultConfirm));
            this.pnlBackground = new PanelEx();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnlFormLoading = new PanelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.pnlShowMain = new PanelEx();
            this.ctrlSignShowPdf1 = new CtrlSignShowPdf();
            this.pnlTitle = new PanelEx();
            this.lblTextHour = new LabelRound();
            this.lblTextDate = new LabelRound();
            this.lblHours = new LabelRound();
            this.lblTextMinute = new LabelRound();
            this.lblTextGet = new LabelRound();
            this.lblEndTime = new LabelRound();
            this.lblSeconds = new LabelRound();
            this.lblMinutes = new LabelRound();
            this.pnlBackground.SuspendLayout();
            this.panelBidLoading.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlShowMain.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBackground.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBackground.Controls.Add(this.panelBidLoading);
            this.pnlBackground.Controls.Add(this.pnlFormLoading);
            this.pnlBackground.Controls.Add(this.pnlShowMain);
            this.pnlBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackground.Location = new System.Drawing.Point(1, 30);
            this.pnlBackground.Name = "pnlBackground";
            this.pnlBackground.Size = new System.Drawing.Size(1148, 668);
            this.pnlBackground.TabIndex = 6;
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(301, 251);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(547, 126);
            this.panelBidLoading.TabIndex = 110;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(381, 87);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(140, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(205, 87);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(22, 87);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(21, 34);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(500, 14);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(24, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(497, 10);
            this.progressBar.TabIndex = 22;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.label4);
            this.pnlFormLoading.Location = new System.Drawing.Point(472, 290);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 109;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = Resources.loading;
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(49, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(153, 20);
            this.label4.TabIndex = 23;
            this.label4.Text = "加载数据中...";
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowMain.Controls.Add(this.pnlTitle);
            this.pnlShowMain.Controls.Add(this.ctrlSignShowPdf1);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 0);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(1146, 666);
            this.pnlShowMain.TabIndex = 105;
            this.pnlShowMain.SizeChanged += new System.EventHandler(this.pnlShowMain_SizeChanged);
            // 
            // ctrlSignShowPdf1
            // 
            this.ctrlSignShowPdf1.BackColor = System.Drawing.Color.White;
            this.ctrlSignShowPdf1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSignShowPdf1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSignShowPdf1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlSignShowPdf1.Location = new System.Drawing.Point(0, 0);
            this.ctrlSignShowPdf1.Name = "ctrlSignShowPdf1";
            this.ctrlSignShowPdf1.Size = new System.Drawing.Size(1146, 666);
            this.ctrlSignShowPdf1.TabIndex = 112;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTitle.Controls.Add(this.lblTextHour);
            this.pnlTitle.Controls.Add(this.lblTextDate);
            this.pnlTitle.Controls.Add(this.lblHours);
            this.pnlTitle.Controls.Add(this.lblTextMinute);
            this.pnlTitle.Controls.Add(this.lblTextGet);
            this.pnlTitle.Controls.Add(this.lblEndTime);
            this.pnlTitle.Controls.Add(this.lblSeconds);
            this.pnlTitle.Controls.Add(this.lblMinutes);
            this.pnlTitle.Location = new System.Drawing.Point(5, 1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(657, 40);
            this.pnlTitle.TabIndex = 111;
            // 
            // lblTextHour
            // 
            this.lblTextHour.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextHour.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextHour.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTextHour.Location = new System.Drawing.Point(104, 11);
            this.lblTextHour.Name = "lblTextHour";
            this.lblTextHour.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTextHour.Size = new System.Drawing.Size(17, 19);
            this.lblTextHour.TabIndex = 14;
            this.lblTextHour.Text = "分";
            this.lblTextHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextDate
            // 
            this.lblTextDate.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextDate.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextDate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTextDate.Location = new System.Drawing.Point(64, 11);
            this.lblTextDate.Name = "lblTextDate";
            this.lblTextDate.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTextDate.Size = new System.Drawing.Size(17, 19);
            this.lblTextDate.TabIndex = 15;
            this.lblTextDate.Text = "时";
            this.lblTextDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHours
            // 
            this.lblHours.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblHours.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblHours.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHours.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblHours.Location = new System.Drawing.Point(42, 10);
            this.lblHours.Name = "lblHours";
            this.lblHours.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblHours.Size = new System.Drawing.Size(26, 18);
            this.lblHours.TabIndex = 16;
            this.lblHours.Text = "00";
            this.lblHours.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextMinute
            // 
            this.lblTextMinute.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextMinute.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextMinute.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTextMinute.Location = new System.Drawing.Point(144, 11);
            this.lblTextMinute.Name = "lblTextMinute";
            this.lblTextMinute.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTextMinute.Size = new System.Drawing.Size(17, 19);
            this.lblTextMinute.TabIndex = 13;
            this.lblTextMinute.Text = "秒";
            this.lblTextMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextGet
            // 
            this.lblTextGet.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextGet.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblTextGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextGet.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTextGet.Location = new System.Drawing.Point(6, 11);
            this.lblTextGet.Name = "lblTextGet";
            this.lblTextGet.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblTextGet.Size = new System.Drawing.Size(46, 19);
            this.lblTextGet.TabIndex = 17;
            this.lblTextGet.Text = "剩余：";
            this.lblTextGet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEndTime
            // 
            this.lblEndTime.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblEndTime.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEndTime.Location = new System.Drawing.Point(167, 6);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Radius = 3;
            this.lblEndTime.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblEndTime.Size = new System.Drawing.Size(422, 28);
            this.lblEndTime.TabIndex = 20;
            this.lblEndTime.Text = "请在5分钟内完成签章确认，超时需要重新申请！24小时未确认将自动确认！";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSeconds
            // 
            this.lblSeconds.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblSeconds.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblSeconds.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSeconds.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblSeconds.Location = new System.Drawing.Point(121, 10);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblSeconds.Size = new System.Drawing.Size(26, 18);
            this.lblSeconds.TabIndex = 19;
            this.lblSeconds.Text = "00";
            this.lblSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinutes
            // 
            this.lblMinutes.BackColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblMinutes.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblMinutes.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinutes.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblMinutes.Location = new System.Drawing.Point(82, 10);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.RoundeStyle = LabelRound.RoundStyle.All;
            this.lblMinutes.Size = new System.Drawing.Size(26, 18);
            this.lblMinutes.TabIndex = 18;
            this.lblMinutes.Text = "00";
            this.lblMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmBidResultConfirm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ClientSize = new System.Drawing.Size(1150, 700);
            this.Controls.Add(this.pnlBackground);
            this.EffectTime = 0;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmBidResultConfirm";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "开标结果";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBidResultConfirm_FormClosing);
            this.Load += new System.EventHandler(this.FrmBidResultConfirm_Load);
            this.pnlBackground.ResumeLayout(false);
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlShowMain.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
