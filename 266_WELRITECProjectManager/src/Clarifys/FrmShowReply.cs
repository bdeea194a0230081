/*
 * Shows one clarification record and, in reply mode, lets the user attach a PDF reply and upload
 * it. The constructor stores the record and localizes the labels, and Load then fills the fields
 * through LoadData. The Select button sets openUrl once the user is authenticated and the PDF
 * dialog returns OK. The Reply button validates with Isnull, disables panel2 and runs UpAttachment
 * on a background thread. The upload events marshal back to the UI thread with Invoke, and on
 * completion SentBidClarifyFile links fileId to the record and sets DialogResult.
 */
namespace WELRITEC.ProjectManager.Clarifys
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Globalization;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Comm.Library;
    using Comm.Library.FileTransfer;
    using Comm.Library.Zip;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BaseModel.User;
    using WELRITEC.BaseService;
    using WELRITEC.Membership;
    using WELRITEC.Membership.AuthenticationMethod;
    using WELRITEC.ProjectManager;
    using WELRITEC.ProjectManager.Controls;
    using WELRITEC.ProjectManager.Properties;
    using WELRITEC.ProjectService.Model;
    using WELRITEC.FrmMessageBox;

    public partial class FrmShowReply : Form
    {
        /// <summary>
        /// Set by casting the constructor argument. A non-TenderBidClarifyInfo object throws
        /// InvalidCastException inside the constructor's try block, so showOb stays null and
        /// LoadData leaves every field empty.
        /// </summary>
        private TenderBidClarifyInfo showOb;
        private WELRITEC.ProjectService.Model.TenderProjectPacks _tenderProjectPacks;
        private bool _isReply;
        private string openUrl;
        /// <summary>
        /// Starts as the Chinese placeholder and is replaced by the localized link text in
        /// InitializeUIResContext. It is reused as the message shown when the link is clicked
        /// without a valid file.
        /// </summary>
        private string selectAttachment = "请选择附件";
        /// <summary>
        /// A fresh GUID in "N" format (32 hex digits, no dashes) is made for each upload. The same
        /// value is passed to the upload and later to SentBidClarifyFile, which ties the uploaded
        /// zip to this record.
        /// </summary>
        private string fileId;
        public delegate void delsubmit();

        /// <summary>
        /// Raised only when SentBidClarifyFile returns "0", just before DialogResult is set to Yes.
        /// </summary>
        public event delsubmit submitEvent;
        private WELRITEC.BaseModel.User.UserInfo userInfo;

        public FrmShowReply(object obtion, bool isReply, WELRITEC.ProjectService.Model.TenderProjectPacks tenderProjectPacks)
        {
            // Must run before InitializeUIResContext, which reads and repositions the
            // designer-created controls.
            this.InitializeComponent();

            try
            {
                this.InitializeUIResContext();
                showOb = (TenderBidClarifyInfo)obtion;
                _tenderProjectPacks = tenderProjectPacks;
                _isReply = isReply;
                userInfo = Consts.MeberShip.LoginAccount;
                // In "01" mode the type and code panels are hidden; FrmShowReply_Load hides
                // panel15 again.
                if (Consts.ClarifyQuestionsType == "01")
                {
                    panel15.Visible = false;
                    panel13.Visible = false;
                }

            }
            catch (Exception ex)
            {
                FrmMessage.ShowModal(ex.Message);
                LogHelper.WriteLog("投标文件澄清界面错误：", ex);
            }
        }

        /// <summary>
        /// Fills the read-only fields from showOb and then switches the lower half between reply
        /// mode and view mode. ClarifyType "00" maps to 技术类 and "01" to 商务类; any other value,
        /// including null, shows 综合类.
        /// </summary>
        private void LoadData()
        {
            if (showOb != null)
            {
                packCodelbl.Text = showOb.PackCode;
                if (showOb.ClarifyType == "00")
                {
                    typelbl.Text = "技术类";
                }
                else if (showOb.ClarifyType == "01")
                {
                    typelbl.Text = "商务类";
                }
                else
                {
                    typelbl.Text = "综合类";
                }
                titlelbl.Text = showOb.Title;
                codelbl.Text = showOb.Code;
                // Both settings are applied before DocumentText is assigned, so the HTML content
                // renders without script error dialogs or the browser context menu.
                webBObjectionContent.ScriptErrorsSuppressed = true;
                webBObjectionContent.IsWebBrowserContextMenuEnabled = false;
                webBObjectionContent.DocumentText = showOb.Content;
                // The attachment control is added only when both the name and the URL are
                // non-empty; otherwise only a log entry is written.
                if (!String.IsNullOrEmpty(showOb.AttachmentName) && !String.IsNullOrEmpty(showOb.AttachmentUrl))
                {
                    CtrlAttachment attach = new WELRITEC.ProjectManager.Controls.CtrlAttachment(showOb.AttachmentUrl, showOb.AttachmentName, showOb.Id, _tenderProjectPacks);
                    this.panel10.Controls.Add(attach);
                    // X = 72 puts the control just right of the 70-pixel caption label, matching
                    // the static value labels.
                    attach.Location = new Point(72, 8);
                }
                else
                {
                    LogHelper.WriteLog("投标文件澄清界面附件为空");
                }
                // For the layout, take Width 640 and button width 75. The reply button sits at 320
                // - 75 - 4 = 241 and ends at 316, and the close button moves to 324, leaving an
                // 8-pixel gap around the centre.
                if (_isReply)
                {
                    this.btnReply.Visible = true;
                    btnClose.Location = new Point(Width / 2 + 4, btnClose.Location.Y);
                }
                else
                {
                    // View mode shows any previously uploaded reply attachment in place of the
                    // selection controls.
                    if (!String.IsNullOrEmpty(showOb.RecoveryAttachmentUrl) && !String.IsNullOrEmpty(showOb.RecoveryAttachmentName))
                    {
                        WELRITEC.ProjectManager.Controls.CtrlAttachment attach = new WELRITEC.ProjectManager.Controls.CtrlAttachment(showOb.RecoveryAttachmentUrl, showOb.RecoveryAttachmentName, showOb.Id, _tenderProjectPacks);
                        panReplys.Controls.Add(attach);
                        attach.Location = new Point(72, 8);
                    }
                    else
                    {
                        LogHelper.WriteLog("投标文件澄清界面回复附件为空");
                    }
                    this.labSelectAttachment.Visible = false;
                    this.btnSelect.Visible = false;
                    this.btnReply.Visible = false;
                    this.btnSelect.Visible = false;
                }
            }
        }

        /// <summary>
        /// ReleaseCapture and SendMessage are used only by Lbl_MouseDown to let the borderless
        /// window be dragged by its title label.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public extern static bool ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public extern static bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF012. Sent with WM_SYSCOMMAND, it starts a window move as if
        /// the caption bar were being dragged.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        /// <summary>
        /// 语言资源
        /// </summary>
        private void InitializeUIResContext()
        {
            // Each label keeps its resource text when GetKeyRes returns true; otherwise it falls
            // back to the Chinese default.
            if (!Res.LangRes.Instance().GetKeyRes(labShowReply)) { labShowReply.Text = "查看信息"; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyPackCode)) { labShowReplyPackCode.Text = "包组编号："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyCode)) { labShowReplyCode.Text = "编号："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyType)) { labShowReplyType.Text = "类型："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyTitle)) { labShowReplyTitle.Text = "主题："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyObjectionContent)) { labShowReplyObjectionContent.Text = "内容："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyAttachment)) { labShowReplyAttachment.Text = "附件："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyReplyAttachment)) { labShowReplyReplyAttachment.Text = "回复附件："; };
            if (!Res.LangRes.Instance().GetKeyRes(btnReply)) { btnReply.Text = "回复附件："; };
            if (!Res.LangRes.Instance().GetKeyRes(labShowReplyClarify)) { labShowReplyClarify.Text = "澄清"; };
            if (!Res.LangRes.Instance().GetKeyRes(btnClose)) { btnClose.Text = "关闭"; };
            if (!Res.LangRes.Instance().GetKeyRes(btnReply)) { btnReply.Text = "回复"; };
            if (!Res.LangRes.Instance().GetKeyRes(btnSelect)) { btnSelect.Text = "选择"; };
            if (!Res.LangRes.Instance().GetKeyRes(labSelectAttachment)) { labSelectAttachment.Text = selectAttachment; };
            // Captures whichever text won, so later error messages use the localized wording.
            selectAttachment = labSelectAttachment.Text;

            // With Width 640 and button width 75, btnReply lands at X 241 and btnClose at 320 - 37
            // = 283. The close button stays centred alone until LoadData shifts it in reply mode.
            btnReply.Location = new Point((Width / 2) - btnReply.Width - 4, btnReply.Location.Y);
            btnClose.Location = new Point((this.Width / 2) - (this.btnClose.Width / 2), btnClose.Location.Y);
        }

        /// <summary>
        /// 移动窗体
        /// </summary>
        private void Lbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WELRITEC.ProjectManager.Clarifys.FrmShowReply.ReleaseCapture();   //释放lable上的鼠标
            // The form handle receives the move command while the mouse button is still down, so
            // the drag follows the cursor.
            WELRITEC.ProjectManager.Clarifys.FrmShowReply.SendMessage(this.Handle, WELRITEC.ProjectManager.Clarifys.FrmShowReply.WM_SYSCOMMAND, WELRITEC.ProjectManager.Clarifys.FrmShowReply.SC_MOVE + WELRITEC.ProjectManager.Clarifys.FrmShowReply.HTCAPTION, 0);
        }

        /// <summary>
        /// An unauthenticated user is first shown the authentication-method dialog, and Cancel
        /// aborts the selection. IsSign is false in "01" mode and true otherwise, and is passed to
        /// the PDF viewer/sign dialog. Only an OK result from that dialog replaces openUrl; any
        /// other result keeps the previous choice.
        /// </summary>
        private void addAttachmentBtn_Click(object sender, EventArgs e)
        {
            AuthenticationInfo authenticationInfo = AuthenticationHelper.GetAuthenticationInfoInfo();
            if (!authenticationInfo.IsAuthenticated)
            {
                FrmSelectAuthenticationMethod frmSelected = new FrmSelectAuthenticationMethod(true);
                DialogResult dresult = frmSelected.ShowDialog(this);
                if (dresult == DialogResult.Cancel)
                {
                    return;
                }
            }

            bool IsSign = false;
            if (Consts.ClarifyQuestionsType == "01")
            {
                IsSign = false;
            }
            else
            {
                IsSign = true;
            }
            using (OpenFileDialog opfdlg = new OpenFileDialog())
            {
                opfdlg.Filter = "PDF文件|*.pdf";
                if (opfdlg.ShowDialog() == DialogResult.OK)
                {
                    string sgsUrl = opfdlg.FileName;
                    using (FrmShowPDFAndSign frmShowPDF = new FrmShowPDFAndSign(sgsUrl, userInfo, IsSign, ""))
                    {
                        if (frmShowPDF.ShowDialog(this) == DialogResult.OK)
                        {
                            openUrl = sgsUrl;
                            // The link shows just the file name and turns blue with a hand cursor;
                            // picOk shows the tick image next to it.
                            labSelectAttachment.Text = Path.GetFileName(openUrl);
                            labSelectAttachment.Cursor = Cursors.Hand;
                            labSelectAttachment.LinkColor = Color.FromArgb(0, 0, 255);
                            picOk.Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the background thread started by btnReply_Click. A previous zip with the fixed
        /// temp name is deleted first so the selected file is zipped into a fresh archive. Any
        /// exception is routed to FileUpload_FileTransferException, which re-enables the form.
        /// </summary>
        private void UpAttachment()
        {
            try
            {
                string tempFolder = Path.GetTempPath();
                string zipFilePath = Path.Combine(tempFolder, "bidClarificationFile.zip");
                if (Directory.Exists(tempFolder))
                {
                    if (File.Exists(zipFilePath))
                    {
                        File.Delete(zipFilePath);
                    }
                    List<string> list = new List<string>() { openUrl };
                    ZipFile zipFile = new ZipFile();
                    zipFile.ZipFiles(list, zipFilePath);
                    IUploadFile uploadFile = null;
                    fileId = System.Guid.NewGuid().ToString("N");
                    uploadFile = FrmMainControl.FrmMainControlManager().UploadInquireCompareFile("bidClarificationFile"
                        , zipFilePath, userInfo.LoginAccount, userInfo.AccessToken, userInfo.LoginAccountPassword,
                        fileId, _tenderProjectPacks.TenderNo, _tenderProjectPacks.TenderNoNumber);
                    // The handlers are attached before UploadFile is called, so each event it
                    // raises reaches them.
                    uploadFile.FileTransferException += new Comm.Library.FileTransfer.FileTransferException(FileUpload_FileTransferException);
                    uploadFile.FileTranOver += new Comm.Library.FileTransfer.FileTranOver(FileUpload_FileTranOver);
                    uploadFile.ProgressChanged += uploadFile_ProgressChanged;
                    uploadFile.UploadFile();

                }
            }
            catch (Exception ex)
            {
                bool abort = false;
                FileUpload_FileTransferException(this, ex, ref abort);
            }
        }

        /// <summary>
        /// Raised off the UI thread, so the work is marshalled with Invoke. Convert.ToInt32 rounds
        /// the percentage, for example 42.6 to 43. An out-of-range Value throws, and that exception
        /// is caught and only logged.
        /// </summary>
        void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            this.Invoke(new MethodInvoker(
                () =>
                {
                    try
                    {
                        progressBarDownLoad.Visible = true;
                        this.progressBarDownLoad.Value = Convert.ToInt32(progressPercentage);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.Message);
                    }
                }));
        }

        /// <summary>
        /// Restores the UI, then calls SentBidClarifyFile with the record Id and the fileId used
        /// for the upload. Result "0" raises submitEvent and sets DialogResult Yes. Any other
        /// result shows the server text from res and sets No; setting DialogResult closes a form
        /// shown with ShowDialog.
        /// </summary>
        void FileUpload_FileTranOver(object sender, string fileName, string url, ref Object responseData)
        {
            this.Invoke(new MethodInvoker(
                ()
                    =>
                {
                    panel2.Enabled = true;
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = false;
                    string res = string.Empty;
                    string strFlag = FrmMainControl.FrmMainControlManager().SentBidClarifyFile(userInfo.LoginAccount,
                                userInfo.AccessToken, userInfo.LoginAccountPassword, showOb.Id, fileId, ref res);
                    if (strFlag == "0")
                    {
                        if (submitEvent != null)
                        {
                            submitEvent();
                        }
                        this.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        MessageBox.Show(res);
                        this.DialogResult = DialogResult.No;
                    }

                }
                ));

        }

        /// <summary>
        /// Restores the same UI state as a completed transfer and reports the error; the abort flag
        /// is left unchanged.
        /// </summary>
        void FileUpload_FileTransferException(object sender, Exception exception, ref Boolean abort)
        {
            MethodInvoker method = new MethodInvoker(()
                    =>
                {
                    panel2.Enabled = true;
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = false;
                    MessageBox.Show("上传回复附件失败：" + exception.Message);
                    LogHelper.WriteLog("上传回复附件失败：" + exception.Message);

                }
                );
            this.Invoke(method);
        }

        /// <summary>
        /// Returns true when the reply must not proceed: no file is selected, or the deadline has
        /// passed. LastAnswerTime must match "yyyy-MM-dd HH:mm:ss" exactly. Only a server time
        /// strictly later than the deadline blocks the reply, so an equal time is still accepted.
        /// </summary>
        private bool Isnull()
        {
            if (String.IsNullOrEmpty(openUrl))
            {
                FrmMessage.ShowModal("请选择需要上传的文件。");
                return true;
            }
            if (!String.IsNullOrEmpty(showOb.LastAnswerTime))
            {
                //获取服务器时间
                DateTime serverTime = BaseServiceFactory.GetBaseService().GetServerTime();
                DateTime lastAnswerTime = DateTime.ParseExact(showOb.LastAnswerTime, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                if (DateTime.Compare(serverTime, lastAnswerTime) > 0)
                {
                    FrmMessage.ShowModal("回复截止时间已过。");
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The close button only sets DialogResult OK; no upload result is reported.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void attachLinklbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(e.Link.LinkData.ToString());
        }

        /// <summary>
        /// Does nothing if the selected file has been deleted since it was chosen. Disabling panel2
        /// blocks further clicks during the upload, and BringToFront lifts the progress panel above
        /// the overlapping detail panels.
        /// </summary>
        private void btnReply_Click(object sender, EventArgs e)
        {
            if (Isnull())
            {
            }
            else
            {
                if (File.Exists(openUrl))
                {
                    panel2.Enabled = false;
                    progressBarDownLoad.Value = 0;
                    pnlUpload.Visible = true;
                    pnlUpload.BringToFront();
                    Thread th = new Thread(UpAttachment);
                    th.IsBackground = true;
                    th.Start();
                }
            }
        }

        /// <summary>
        /// An existing file whose extension is exactly ".pdf" opens in the PDF viewer form, because
        /// the comparison is case-sensitive. Any other extension, ".PDF" included, opens through
        /// the shell. Without a valid file, the localized placeholder text is shown as the message.
        /// </summary>
        private void labDownAttachLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (File.Exists(openUrl))
            {
                if (Path.GetExtension(openUrl) == ".pdf")
                {
                    WELRITEC.BaseLibrary.FrmShowPDF frmShowPDF = new FrmShowPDF(openUrl);
                    frmShowPDF.ShowDialog(this);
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

        private void panReplys_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// LoadData runs here after construction, so the layout set by InitializeUIResContext can
        /// then be adjusted for reply mode.
        /// </summary>
        private void FrmShowReply_Load(object sender, EventArgs e)
        {
            LoadData();
            if (Consts.ClarifyQuestionsType == "01")
            {
                panel15.Visible = false;
            }
        }
    }
}
