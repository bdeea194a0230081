/*
 * Shows one question record in a borderless dialog: the question's fields, an optional reply
 * section and an optional receipt section. The constructor stores the record, its status and code,
 * and localizes the labels. Load then calls LoadData, which fills the controls and hides sections
 * by status; it may also open the send area and start a background read-status call. To send a
 * receipt, the user picks and signs a PDF (its path goes into openUrl). The send button then
 * starts UpAttachment on a worker thread, which zips and uploads the file under a new fileId. The
 * transfer callbacks marshal back through Invoke, and the completion callback submits the receipt
 * and sets DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using Comm.Library.FileTransfer;
using Comm.Library;
using Comm.Controls;
using Comm.Library.Zip;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.AppFrame;
using WELRITEC.Res;
using WELRITEC.ProjectService.Model;
using WELRITEC.InquireComparePriceService.Model;
using System.Threading;
using WELRITEC.ProjectManager.Controls;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.ProjectManager.Clarifys
{
    /// <summary>
    /// 查看提问
    /// </summary>
    public partial class FrmShowObjectionDetails : Form
    {
        /// <summary>
        /// Path of the PDF accepted in the signing dialog. It stays null until then, and
        /// File.Exists(null) returns false, so the send and preview handlers both treat that as no
        /// file chosen.
        /// </summary>
        string openUrl;
        /// <summary>
        /// LoadData reads every displayed field from this record, and the upload completion sends
        /// its Id with the receipt.
        /// </summary>
        Objection showOb;//整合过的对象
        /// <summary>
        /// Raised only when SentClarifyReceipt returns "0", just before the dialog result is set to
        /// Yes.
        /// </summary>
        public event delsubmit submitEvent;//回执发送成功之后发送的委托
        public delegate void delsubmit();//关闭窗体
        /// <summary>
        /// Set in UpAttachment just before the upload and read again in FileUpload_FileTranOver, so
        /// the receipt call names the same uploaded file; each send attempt gets a new value.
        /// </summary>
        string fileId;//文件Id
        /// <summary>
        /// Default prompt text. InitializeUIResContext replaces it with the label's final (possibly
        /// localized) text, and the preview handler shows it when no file exists.
        /// </summary>
        string selectAttachment = "请选择附件";
        /// <summary>
        /// Keeps "00" unless the record carries a non-empty status; Load compares it with "01" to
        /// decide whether to report the read status.
        /// </summary>
        private string _recoveryStatus = "00";
        /// <summary>
        /// Passed unchanged to SetClarifyQuestionReadStatus.
        /// </summary>
        private string _clarificationType = "01";
        UserInfo userInfo;
        TenderProjectPacks _tenderProjectPacks;
        /// <summary>
        /// When true and receipts are enabled, Load opens the send section straight away.
        /// </summary>
        bool _isSend;
        /// <summary>
        /// 提问编号
        /// </summary>
        string _Code;
        #region 构造函数

        /// <summary>
        /// Fields are assigned in order inside the try. If obtion is null, showOb, _isSend,
        /// userInfo and _tenderProjectPacks are already set when the RecoveryStatus read throws;
        /// the catch shows and logs the error, and LoadData later skips everything because showOb
        /// is null.
        /// </summary>
        public FrmShowObjectionDetails(TenderProjectPacks tenderProjectPacks, Objection obtion, bool isSend)
        {
            // Must run first, because InitializeUIResContext writes control texts and reads
            // btnClose's size and location.
            InitializeComponent();
            try
            {
                InitializeUIResContext();
                this.showOb = obtion;
                _isSend = isSend;
                this.userInfo = Consts.MeberShip.LoginAccount;
                _tenderProjectPacks = tenderProjectPacks;
                if (!string.IsNullOrEmpty(obtion.RecoveryStatus))
                {
                    _recoveryStatus = obtion.RecoveryStatus;
                }
                if (!string.IsNullOrEmpty(obtion.Code))
                {
                    _Code = obtion.Code;
                }
                // With question type "01" the question-code row is hidden.
                if (Consts.ClarifyQuestionsType == "01")
                {
                    panel13.Visible = false;
                }
            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal(ex.Message);
                LogHelper.WriteLog("提问信息界面错误", ex);
            }
        }
        /// <summary>
        /// 显示数据
        /// </summary>
        private void LoadData()
        {
            // Called only from the Load handler; a null record leaves every designer default in
            // place.
            if (showOb != null)
            {
                packCodelbl.Text = showOb.PackCode;
                // With type "01", QuestionType "00" gives one label and any other value the
                // second. Otherwise ObjectionType "00" and "01" map to two labels, and anything
                // else, including null, gets the third.
                if (Consts.ClarifyQuestionsType == "01")
                {
                    if (showOb.QuestionType == "00")
                    {
                        typelbl.Text = "异议";
                    }
                    else
                    {
                        typelbl.Text = "疑问";
                    }
                }
                else
                {
                    if (showOb.ObjectionType == "00")
                    {
                        typelbl.Text = "技术类";
                    }
                    else if (showOb.ObjectionType == "01")
                    {
                        typelbl.Text = "商务类";
                    }
                    else
                    {
                        typelbl.Text = "综合类";
                    }
                }
                titlelbl.Text = showOb.ObjectionTitle;
                codelbl.Text = showOb.Code;
                // An attachment control is added only when both URL and name are non-empty. It
                // sits at (74, 8), the same spot as the text value labels in the other rows.
                if (!string.IsNullOrEmpty(showOb.ObjectionAttachmentUrl) && !string.IsNullOrEmpty(showOb.ObjectionAttachmentName))
                {
                    CtrlAttachment attachment = new CtrlAttachment(showOb.ObjectionAttachmentUrl, showOb.ObjectionAttachmentName, showOb.Id, _tenderProjectPacks);
                    panTiWenAttachment.Controls.Add(attachment);
                    attachment.Location = new Point(74, 8);
                }
                else
                {
                    LogHelper.WriteLog("提问信息附件为空");
                }
                // Both browsers only display stored HTML, so script error dialogs and the context
                // menu are turned off before the content is assigned.
                webBRecoveryContent.ScriptErrorsSuppressed = true;//不显示脚本错误
                webBRecoveryContent.IsWebBrowserContextMenuEnabled = false;//禁用右键

                webBObjectionContent.ScriptErrorsSuppressed = true;//不显示脚本错误
                webBObjectionContent.IsWebBrowserContextMenuEnabled = false;
                labRecoveryTitle.Text = showOb.RecoveryTitle;
                webBRecoveryContent.DocumentText = showOb.RecoveryContent;
                webBObjectionContent.DocumentText = showOb.ObjectionContent;
                if (!string.IsNullOrEmpty(showOb.RecoveryAttachmentUrl) && !string.IsNullOrEmpty(showOb.RecoveryAttachmentName))
                {
                    CtrlAttachment recoveryUrl = new CtrlAttachment(showOb.RecoveryAttachmentUrl, showOb.RecoveryAttachmentName, showOb.Id, _tenderProjectPacks);
                    panReplyAttachment.Controls.Add(recoveryUrl);
                    recoveryUrl.Location = new Point(74, 8);
                }
                else
                {
                    LogHelper.WriteLog("提问信息回复附件为空");
                }
                // Status "00" hides the reply panel and shortens the form by 250 pixels, since no
                // reply exists yet.
                if (showOb.RecoveryStatus == "00")
                {
                    panReply.Visible = false;
                    this.Size = new Size(Size.Width, Size.Height - 250);
                }
                // Receipt status "00" hides the send panel and removes its 87-pixel height;
                // label6_Click adds the same 87 back if the user opens it. Any other status shows
                // the already-sent receipt read-only: the picker controls and the go-to-send label
                // are hidden, and the stored receipt is attached under a fixed PDF file name.
                if (showOb.RecoveryReceiptStatus == "00")
                {
                    panSend.Visible = false;
                    this.Size = new Size(Size.Width, Size.Height - 87);
                }
                else
                {
                    labSelectAttachment.Visible = false;
                    labGoToSend.Visible = false;
                    panSend.Visible = true;
                    btnSelect.Visible = false;
                    picOk.Visible = false;
                    if (!string.IsNullOrEmpty(showOb.RecoveryRecepitUrl))
                    {
                        CtrlAttachment attachment = new CtrlAttachment(showOb.RecoveryRecepitUrl, "回执文件.pdf", showOb.Id, this._tenderProjectPacks);
                        panSend.Controls.Add(attachment);
                        attachment.Location = new Point(82, 47);
                    }
                    else
                    {
                        LogHelper.WriteLog("提问信息回执附件地址为空");
                    }
                }
            }
        }
        #endregion
        #region 初始化UI资源
        /// <summary>
        /// For each control, the fallback Chinese text is assigned only when GetKeyRes returns
        /// false, meaning no localized text was applied. The button is then centred; with Width 640
        /// and a button width of 75, x = 320 - 37 = 283, because of integer division.
        /// </summary>
        void InitializeUIResContext()
        {
            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetails)) this.labShowObjectionDetails.Text = "查看提问信息";
            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsPackCode)) this.labShowObjectionDetailsPackCode.Text = "包组编号：";
            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsCode)) this.labShowObjectionDetailsCode.Text = "提问编号：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsTitle)) this.labShowObjectionDetailsTitle.Text = "主题：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsType)) this.labShowObjectionDetailsType.Text = "类型：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsObjectionContent)) this.labShowObjectionDetailsObjectionContent.Text = "内容：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsAttachment)) this.labShowObjectionDetailsAttachment.Text = "附件：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsRecTitle)) this.labShowObjectionDetailsRecTitle.Text = "回复主题：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsRecContent)) this.labShowObjectionDetailsRecContent.Text = "回复内容：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsReplyAttachment)) this.labShowObjectionDetailsReplyAttachment.Text = "回复附件：";

            if (!LangRes.Instance().GetKeyRes(this.labShowObjectionDetailsHuizhiAttachment)) this.labShowObjectionDetailsHuizhiAttachment.Text = "回执附件：";
            if (!LangRes.Instance().GetKeyRes(this.labReplyInfo)) this.labReplyInfo.Text = "回复信息：";
            if (!LangRes.Instance().GetKeyRes(this.labGoToSend)) this.labGoToSend.Text = "去发送回执";
            if (!LangRes.Instance().GetKeyRes(this.btnSendReceipt)) this.btnSendReceipt.Text = "发送回执";
            if (!LangRes.Instance().GetKeyRes(this.btnClose)) this.btnClose.Text = "关闭";
            if (!LangRes.Instance().GetKeyRes(this.labReceiptInfo)) this.labReceiptInfo.Text = "回执信息";
            if (!LangRes.Instance().GetKeyRes(this.btnSelect)) this.btnSelect.Text = "选择";
            if (!LangRes.Instance().GetKeyRes(this.labSelectAttachment)) this.labSelectAttachment.Text = selectAttachment;
            // Copies back whatever text the label ended up with, so the no-file message matches
            // the localized prompt.
            selectAttachment = labSelectAttachment.Text;
            btnClose.Location = new Point(this.Width / 2 - btnClose.Width / 2, btnClose.Location.Y);


        }
        #endregion
        #region        拖动窗体
        /// <summary>
        /// 拖动窗体
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF012, the standard system command for moving a window as if
        /// its caption were dragged.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        private void Lbl_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // Capture is released first so the label no longer holds the mouse. The move command
            // then lets the user drag this borderless form by its title label.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
        #endregion

        #region 发送回执按钮事件
        /// <summary>
        /// Uploads only when the chosen file still exists. panel3 is disabled so no other input is
        /// taken mid-upload, and the overlay is brought above the details. The work runs on a
        /// background thread so the window keeps painting, and IsBackground stops that thread from
        /// keeping the process alive.
        /// </summary>
        private void UpInformationBTN_Click(object sender, EventArgs e)
        {
            if (File.Exists(openUrl))
            {
                panel3.Enabled = false;
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = true;
                pnlUpload.BringToFront();
                System.Threading.Thread thd = new Thread(UpAttachment);
                thd.IsBackground = true;
                thd.Start();
            }
            else
            {
                MessageBox.Show("请选择附件", "提示");
            }

        }
        #endregion

        #region 添加附件按钮
        /// <summary>
        /// If the user is not authenticated, the method-selection dialog is shown; only Cancel
        /// aborts, and any other result continues to the file picker.
        /// </summary>
        private void addAttachmentBtn_Click(object sender, EventArgs e)
        {
            AuthenticationInfo authInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            if (!authInfo.IsAuthenticated)
            {
                Membership.AuthenticationMethod.FrmSelectAuthenticationMethod frm = new Membership.AuthenticationMethod.FrmSelectAuthenticationMethod(true);
                DialogResult dlgResult = frm.ShowDialog(this);
                if (dlgResult == DialogResult.Cancel)
                {
                    return;
                }
            }
            // Passed to FrmShowPDFAndSign: false when the question type is "01", true otherwise.
            bool isShowToolBar = false;
            if (Consts.ClarifyQuestionsType == "01")
            {
                isShowToolBar = false;
            }
            else
            {
                isShowToolBar = true;
            }
            OpenFileDialog openiFileDialog1 = new OpenFileDialog();
            openiFileDialog1.Filter = "PDF文件|*.pdf";
            if (openiFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string filePath = openiFileDialog1.FileName;
                FrmShowPDFAndSign frm = new FrmShowPDFAndSign(filePath, this.userInfo, isShowToolBar, "");
                // The path is recorded only when the signing dialog returns OK, so a cancelled
                // signing keeps any earlier selection.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    openUrl = filePath;

                    labSelectAttachment.Text = Path.GetFileName(openUrl);
                    labSelectAttachment.Cursor = Cursors.Hand;
                    // Blue marks the link as pointing at a real file, replacing the grey designer
                    // colour.
                    labSelectAttachment.LinkColor = Color.FromArgb(0, 0, 255);
                    picOk.Visible = true;
                }

            }


        }
        #endregion

        #region 上传附件
        /// <summary>
        /// 上传附件
        /// </summary>
        private void UpAttachment()
        {
            try
            {
                // Runs on the worker thread. The zip has a fixed name in the temp folder and any
                // leftover copy is deleted first, so ZipFiles writes a fresh archive holding only
                // openUrl.
                string strTempPath = Path.GetTempPath();
                string strTempZip = Path.Combine(strTempPath, "clarificationQuestionReplyReceiptFile.zip");
                if (Directory.Exists(strTempPath))
                {
                    if (File.Exists(strTempZip))
                    {
                        File.Delete(strTempZip);
                    }
                    List<string> lstFiles = new List<string>();
                    lstFiles.Add(openUrl);
                    ZipFile zipFile = new ZipFile();
                    zipFile.ZipFiles(lstFiles, strTempZip);
                    IUploadFile uploadFile = null;
                    // "N" format gives 32 hex digits with no hyphens.
                    fileId = Guid.NewGuid().ToString("N");
                    uploadFile = FrmMainControl.FrmMainControlManager().UploadInquireCompareFile("clarificationQuestionReplyReceiptFile", strTempZip, userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, fileId, this._tenderProjectPacks.TenderNo, this._tenderProjectPacks.TenderNoNumber);
                    // The handlers are attached before UploadFile starts, so no progress,
                    // completion or error event is missed.
                    uploadFile.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                    uploadFile.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                    uploadFile.ProgressChanged += new Comm.Library.FileTransfer.ProgressChangedEventHandler(uploadFile_ProgressChanged);
                    uploadFile.UploadFile();
                }
            }
            catch (Exception ex)
            {
                // Setup failures take the same path as transfer errors, with a null sender, so the
                // overlay is removed and the message shown; the abort flag is not read afterwards.
                bool abort = false;
                FileUpload_FileTransferException(null, ex, ref abort);
            }
        }

        /// <summary>
        /// Raised off the UI thread, so the update is marshalled with Invoke. Convert.ToInt32
        /// rounds to the nearest even integer (42.5 becomes 42). A value outside the bar's 0–100
        /// range makes the Value setter throw, and that exception is only logged.
        /// </summary>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            //更新进度条
            this.Invoke(new MethodInvoker(() =>
            {
                try
                {
                    progressBarDownLoad.Visible = true;
                    progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            }));
        }
        #endregion

        #region void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        /// <summary>
        /// 上传回执文件完成
        /// </summary>
        void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // Runs on the UI thread, so the server call blocks the window until it returns. The UI
            // is re-enabled first, then the receipt is submitted with the record Id, the uploaded
            // fileId and "00". Setting DialogResult closes the form when it is shown modally; "0"
            // gives Yes after notifying subscribers, and any other result shows desc and gives No.
            this.Invoke(new MethodInvoker(delegate()
            {
                panel3.Enabled = true;
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                string desc = string.Empty;
                string reslut = FrmMainControl.FrmMainControlManager().SentClarifyReceipt(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, showOb.Id, fileId, "00", ref desc);
                if (reslut == "0")
                {
                    if (submitEvent != null)
                    {
                        submitEvent();
                    }
                    this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                }
                else
                {
                    MessageBox.Show(desc);
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }

            }));
        }

        #endregion

        #region void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        /// <summary>
        /// 上传文件出错
        /// </summary>
        void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            // The delegate restores the UI and reports the error; Invoke is needed because this
            // handler runs on the worker or transfer thread.
            MethodInvoker showException = new MethodInvoker(() =>
            {
                panel3.Enabled = true;
                progressBarDownLoad.Value = 0;
                pnlUpload.Visible = false;
                MessageBox.Show("上传回执附件失败：" + exception.Message);
                LogHelper.WriteLog("上传回执附件失败：" + exception.Message);
            });
            this.Invoke(showException);
        }
        #endregion

        /// <summary>
        /// Started on its own thread from Load. It reports the question as read by _Code and
        /// _clarificationType, and only logs the server's description.
        /// </summary>
        private void QuestionReadStatus()
        {
            string desc = "";
            FrmMainControl.FrmMainControlManager().SetClarifyQuestionReadStatus(userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword, _Code, _clarificationType, ref desc);
            LogHelper.WriteLog("查看回复状态反馈：" + desc);
        }
        #region 关闭界面
        /// <summary>
        /// 取消 直接退出
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Sets OK, which closes a modally shown form without sending anything.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region  原附件
        private void attachLinklbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the link's data with the shell's default handler.
            Process.Start(e.Link.LinkData.ToString());
        }
        #endregion

        #region 回复附件
        private void linkRecoveryAttachment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData.ToString());

        }
        #endregion

        private void panel8_Paint(object sender, PaintEventArgs e)
        {

        }

        #region 发送回执
        /// <summary>
        /// Opens the send section and places both buttons around the centre with an 8-pixel gap.
        /// With Width 640 and buttons 75 wide, send moves to 241 and close to 324. Load also calls
        /// this with null arguments.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            labGoToSend.Visible = false;
            panSend.Visible = true;
            btnSendReceipt.Visible = true;
            btnSendReceipt.Location = new Point(this.Width / 2 - btnSendReceipt.Width - 4, btnSendReceipt.Location.Y);
            btnClose.Location = new Point(this.Width / 2 + 4, btnClose.Location.Y);
            this.Size = new Size(Size.Width, Size.Height + 87);
        }
        #endregion

        #region 查看附件
        /// <summary>
        /// 点击超链接查看附件
        /// </summary>
        private void labAttachLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //我要发送的附件
            if (File.Exists(openUrl))
            {
                // The extension check is case-sensitive, so a ".PDF" file goes to Process.Start
                // rather than the internal viewer.
                if (Path.GetExtension(openUrl) == ".pdf")
                {
                    FrmShowPDF frm = new FrmShowPDF(openUrl);
                    frm.ShowDialog(this);
                }
                else
                {
                    Process.Start(openUrl);
                }
            }
            else
            {
                MessageBox.Show(selectAttachment, "提示");
            }
        }
        #endregion

        /// <summary>
        /// LoadData runs first so section visibility and form height are settled before the receipt
        /// setting can hide the go-to-send label or open the send section.
        /// </summary>
        private void FrmShowObjectionDetails_Load(object sender, EventArgs e)
        {
            this.LoadData();
            if (!Consts.IsClarifyReceipt)
            {
                labGoToSend.Visible = false;
            }
            else
            {
                if (_isSend)
                {
                    label6_Click(null, null);
                }
            }
            // The read status is reported only for question type "01" with recovery status "01",
            // on a new thread so the form is not blocked.
            if (Consts.ClarifyQuestionsType == "01" && _recoveryStatus == "01")
            {
                Thread thd = new Thread(QuestionReadStatus);
                thd.Start();
            }
        }
    }
}
