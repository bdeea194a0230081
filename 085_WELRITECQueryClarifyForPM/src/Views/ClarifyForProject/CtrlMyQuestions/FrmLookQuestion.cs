/*
 * Shows one question in a borderless window with two tabs: the question's own files, and the
 * replies to it. Init picks the tab from a mode string ("00" for the question, "01" for replies),
 * and FrmLookQuestion_Shown then loads that tab. On the reply tab, each ReplyInfo becomes a
 * CtrlQestionReturnTime entry in the left-hand list. Clicking an entry runs ReturnTimeClick, which
 * clears the preview, lists the reply's attachments and calls DownloadReturnPdfFile; that method
 * either opens a cached PDF at once or downloads it and opens it in ReplyFileTranOver. The fields
 * _replyInfo, pdfFilePath and currentDownload carry the selected reply and its pending download
 * between these steps, and Init must run before either tab label is clicked, since both handlers
 * read _Question.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.FormBase;
using System.Runtime.InteropServices;
using WELRITEC.FormBase.Controls;
using WELRITEC.QueryClarifyService.Model;
using WELRITEC.FormBase.Controller;
using WELRITEC.AttachmentModels;
using Comm.Library.FileTransferV3;
using WELRITEC.Attachment;
using WELRITEC.QueryClarifyForPM.Common;
using Consts = WELRITEC.QueryClarifyForPM.Common.Consts;
using Comm.Library.Log;
using Comm.Library;
using WELRITEC.QueryClarifyForPM.Views.Controls;
using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    /// <summary>
    /// 我提的问题详情展示窗体
    /// </summary>
    public partial class FrmLookQuestion : Form
    {
        /// <summary>
        /// Mode passed to Init: "00" opens the question tab, "01" the reply tab;
        /// FrmLookQuestion_Shown reads it again to choose what to load.
        /// </summary>
        string isOr = "";
        Question _Question = null;
        /// <summary>
        /// Reply whose entry was last clicked; set in ReturnTimeClick and read by
        /// DownloadReturnPdfFile.
        /// </summary>
        ReplyInfo _replyInfo = null;
        string pdfFilePath;
        /// <summary>
        /// Download started for the selected reply, kept so its handlers can be detached when
        /// another reply is chosen.
        /// </summary>
        IDownloadFile currentDownload;

        #region 窗体移动

        //窗体移动
        public const int WM_SYSCOMMAND = 0x0112;
        /// <summary>
        /// SC_MOVE + HTCAPTION gives 0xF012, the system-command value that starts a window move as
        /// if the caption had been grabbed.
        /// </summary>
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Wired to MouseDown on the title bar panel, so the borderless form can be dragged by it.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // 指示操作系统截获光标的移动
            ReleaseCapture();

            // Sent after ReleaseCapture so that Windows, rather than the panel, tracks the mouse
            // for the rest of the drag.
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }

        #endregion

        public FrmLookQuestion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Current PDF viewer in pnlShowMain; InitPDF replaces it and ReturnTimeClick disposes the
        /// old one.
        /// </summary>
        PDFSignatureLibrary.CtrlPDFPreview PDFShow = null;

        /// <summary>
        /// Entry point the caller uses before showing the form. A mode other than "00" or "01"
        /// stores the question but loads nothing.
        /// </summary>
        internal void Init(Question questionInfo, string isQuestion)
        {
            // Stretches the form to the full height of the working area of its screen and moves it
            // to the top edge, keeping its X position.
            Height = Screen.GetWorkingArea(this).Height;
            Location = new Point(Location.X, 0);

            isOr = isQuestion;
            _Question = questionInfo;
            pnlFormLoading.Visible = false;

            // In question mode the reply tab label is hidden, so only the question's files can be
            // viewed.
            if (isQuestion == "00")
            {
                FrmLookQuestion_Shown();
                pnlQuestionReturn.Visible = false;
                SetQuestionStyle();
            }
            else if (isQuestion == "01")
            {
                SetReturnInfoStyle();
                flpShowTime.Controls.Clear();
                // With no replies the list stays empty and a warning is shown instead of loading a
                // preview.
                if (_Question.ReplyInfoList != null && _Question.ReplyInfoList.Count > 0)
                {
                    List<CtrlQestionReturnTime> listReturns = new List<CtrlQestionReturnTime>();
                    foreach (ReplyInfo ri in _Question.ReplyInfoList)
                    {
                        CtrlQestionReturnTime returnTime = new CtrlQestionReturnTime(ri);
                        // Removing before adding keeps the handler attached exactly once, even if
                        // the same control is subscribed again.
                        returnTime.ReturnTime -= ReturnTimeClick;
                        returnTime.ReturnTime += ReturnTimeClick;
                        returnTime.Init();
                        listReturns.Add(returnTime);
                    }
                    flpShowTime.Controls.AddRange(listReturns.ToArray());
                    // Loads the first reply, so the preview is not empty when the form opens.
                    FrmLookQuestion_Shown();
                }
                else
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("meiyouhuifuxinxi", "没有回复信息！"), MessageBoxButtons.OK);
                }

            }
        }

        /// <summary>
        /// Marks the question tab as active: bold label, underline bar shown, reply tab regular
        /// with its bar hidden. Hiding pnlReturnMain uncovers pnlMain, where the question's files
        /// are shown.
        /// </summary>
        private void SetQuestionStyle()
        {
            //我提的问题
            lblMyAskQuestions.Font = new Font(lblMyAskQuestions.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
            lblMyAskQuestions.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB1.Visible = true;
            pnlExB1.BringToFront();

            //回复内容
            lblReplys.Font = new Font(lblReplys.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblReplys.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB2.Visible = false;
            pnlExB2.BringToFront();

            pnlReturnMain.Visible = false;

        }

        /// <summary>
        /// Mirror of SetQuestionStyle. Docking pnlReturnMain to Fill and bringing it to the front
        /// covers pnlMain.
        /// </summary>
        private void SetReturnInfoStyle()
        {
            pnlReturnMain.Visible = true;
            pnlReturnMain.Dock = DockStyle.Fill;
            pnlReturnMain.BringToFront();

            //回复内容
            lblReplys.Font = new Font(lblReplys.Font.FontFamily, 14, FontStyle.Bold, GraphicsUnit.Pixel);
            lblReplys.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB2.Visible = true;
            pnlExB2.BringToFront();

            //我提的问题
            lblMyAskQuestions.Font = new Font(lblMyAskQuestions.Font.FontFamily, 14, FontStyle.Regular, GraphicsUnit.Pixel);
            lblMyAskQuestions.ForeColor = Color.FromArgb(18, 67, 133);
            pnlExB1.Visible = false;
            pnlExB1.BringToFront();
        }

        /// <summary>
        /// Shows the form-wide loading box centred in pnlBackground. With the designer sizes
        /// 1056x760 and 205x48 this gives ((1056-205)/2, (760-48)/2) = (425, 356) using integer
        /// division. Nothing is shown before the window handle exists, because Invoke needs it.
        /// </summary>
        private void FormLoading()
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    pnlFormLoading.Visible = true;
                    pnlFormLoading.BringToFront();
                    pnlFormLoading.Location = new Point((pnlBackground.Width - pnlFormLoading.Width) / 2,
                        (pnlBackground.Height - pnlFormLoading.Height) / 2);
                }));
            }
        }

        /// <summary>
        /// Same as FormLoading, but for the smaller loading box centred inside the reply preview
        /// area pnlShowMain.
        /// </summary>
        private void PreviewLoading()
        {
            if (this.IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    pnlLoding2.Visible = true;
                    pnlLoding2.BringToFront();
                    pnlLoding2.Location = new Point((pnlShowMain.Width - pnlLoding2.Width) / 2,
                       (pnlShowMain.Height - pnlLoding2.Height) / 2);
                }));
            }
        }

        /// <summary>
        /// Rebuilds the question view on every click rather than reusing the earlier one.
        /// </summary>
        private void lblMyAskQuestions_Click(object sender, EventArgs e)
        {
            pnlFormLoading.Visible = false;
            SetQuestionStyle();
            LookObjection();
        }

        /// <summary>
        /// Rebuilds the reply list from _Question each time it is clicked. The old entries are
        /// disposed from the last index down, so removing one does not shift the ones still to
        /// visit.
        /// </summary>
        private void lblReplys_Click(object sender, EventArgs e)
        {
            pnlFormLoading.Visible = false;

            SetReturnInfoStyle();

            for (int i = flpShowTime.Controls.Count - 1; i >= 0; i--)
            {
                flpShowTime.Controls[i].Dispose();
            }
            flpShowTime.Controls.Clear();
            pnlReturnMain.Visible = true;
            if (_Question.ReplyInfoList != null && _Question.ReplyInfoList.Count > 0)
            {
                List<CtrlQestionReturnTime> listReturns = new List<CtrlQestionReturnTime>();
                foreach (ReplyInfo ri in _Question.ReplyInfoList)
                {
                    CtrlQestionReturnTime returnTime = new CtrlQestionReturnTime(ri);
                    returnTime.ReturnTime -= ReturnTimeClick;
                    returnTime.ReturnTime += ReturnTimeClick;
                    returnTime.Init();
                    listReturns.Add(returnTime);
                }
                flpShowTime.Controls.AddRange(listReturns.ToArray());
                // Selects the first reply, as Init does, so a preview loads straight away.
                if (flpShowTime.Controls.Count > 0)
                {
                    ReturnTimeClick(flpShowTime.Controls[0], new EventArgs());
                }
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared click handler for every reply entry. The sender must be a CtrlQestionReturnTime
        /// whose Tag holds its ReplyInfo.
        /// </summary>
        private void ReturnTimeClick(object sender, EventArgs e)
        {
            // Only PDF viewers are disposed. The loading box is kept and added back after Clear,
            // because Clear removes it from pnlShowMain too.
            for (int i = pnlShowMain.Controls.Count - 1; i >= 0; i--)
            {
                if (pnlShowMain.Controls[i] is PDFSignatureLibrary.CtrlPDFPreview)
                {
                    pnlShowMain.Controls[i].Dispose();
                }
            }
            this.pnlShowMain.Controls.Clear();
            this.pnlShowMain.Controls.Add(this.pnlLoding2);
            PreviewLoading();

            CtrlQestionReturnTime mrt = sender as CtrlQestionReturnTime;
            // Every control in flpShowTime is a CtrlQestionReturnTime, since only those are added
            // there. Only the clicked entry is marked as in use.
            foreach (CtrlQestionReturnTime one in flpShowTime.Controls)
            {
                if (one == mrt)
                {
                    one.SetUse();
                }
                else
                {
                    one.SetNotUse();
                }
            }
            if (mrt.Tag != null)
            {
                _replyInfo = mrt.Tag as ReplyInfo;
                LookReturnObjection();
                #region new
                // Resets the attachment strip to a count of 0 and hidden before the selected reply
                // is read, so files from the last reply do not stay on screen.
                flpAttachments.Controls.Clear();
                pnlAttachments.Visible = false;
                lblAttachmentTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("fujiankuohao", "附件(") + 0
                    + Consts.GetLangHelperInstance().GetValueByKey("fujiange", "个)");
                if (_replyInfo != null && _replyInfo.ReplyAttachmentFileList != null && _replyInfo.ReplyAttachmentFileList.Count > 0)
                {
                    // More than nine files means the count may need more digits, so the title
                    // label widens from 80 to 90 pixels before it is centred.
                    if (_replyInfo.ReplyAttachmentFileList.Count>9)
                    {
                        this.lblAttachmentTitle.Size = new Size(90, this.lblAttachmentTitle.Height);
                    }
                    // Centres the label in its 100x40 panel; at 80x17 this gives ((100-80)/2,
                    // (40-17)/2) = (10, 11).
                    lblAttachmentTitle.Location = new Point((pnlAttachmentTitle.Width - lblAttachmentTitle.Width) / 2,
                       (pnlAttachmentTitle.Height - lblAttachmentTitle.Height) / 2);

                    // The number shown is the list size minus one; a list of 4 files shows 3.
                    lblAttachmentTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("fujiankuohao", "附件(")  + (_replyInfo.ReplyAttachmentFileList.Count - 1)
                        + Consts.GetLangHelperInstance().GetValueByKey("fujiange", "个)");
                    foreach (AttachmentFile af in _replyInfo.ReplyAttachmentFileList)
                    {
                        // Files of type "00" are left out of the strip; DownloadReturnPdfFile
                        // opens them in the preview instead.
                        if (af.FileType != "00")
                        {
                            pnlAttachments.Visible = true;
                            CtrlAttachmentItem cai = new CtrlAttachmentItem();
                            cai.Init(af);
                            cai.BringToFront();
                            flpAttachments.Controls.Add(cai);
                            // Scrolls to the end after each add, so the newest item is in view.
                            flpAttachments.AutoScrollPosition
                                = new Point(flpAttachments.HorizontalScroll.Maximum, flpAttachments.VerticalScroll.Maximum);
                        }
                    }
                }
                #endregion
            }
            else
            {
                // A reply with no Tag has nothing to preview, so only the loading box is hidden.
                this.Invoke(new MethodInvoker(delegate ()
                {
                    pnlLoding2.Visible = false;
                }));
            }
        }

        /// <summary>
        /// Builds a fresh file-and-attachment view for the question's files and swaps it into
        /// pnlMain. Any earlier such view is disposed first. Errors are logged and shown as a
        /// PDF-load failure message.
        /// </summary>
        private void LookObjection()
        {
            try
            {
                FormLoading();
                FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate ()
                {
                    CtrlShowFileAndAttachment cfaa = new CtrlShowFileAndAttachment();
                    cfaa.InitC(_Question.QuestionAttachmentFileList, "01", true);
                    cfaa.Dock = DockStyle.Fill;
                    cfaa.BringToFront();
                    for (int i = pnlMain.Controls.Count - 1; i >= 0; i--)
                    {
                        if (pnlMain.Controls[i] is CtrlShowFileAndAttachment)
                        {
                            pnlMain.Controls[i].Dispose();
                        }
                    }
                    pnlMain.Controls.Clear();
                    pnlMain.Controls.Add(cfaa);
                    pnlFormLoading.Visible = false;
                }));
                pnlFormLoading.Visible = false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiazaipdfkongjianshibai", "加载PDF控件失败！"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Each call makes a new viewer. The caller adds it to pnlShowMain, and ReturnTimeClick
        /// disposes it on the next selection.
        /// </summary>
        private void InitPDF()
        {
            PDFShow = new PDFSignatureLibrary.CtrlPDFPreview();
            PDFShow.Dock = DockStyle.Fill;
            PDFShow.BringToFront();
        }

        /// <summary>
        /// Turns any error thrown while setting up the download into a hidden loading box, a log
        /// entry and a message, so the form stays usable.
        /// </summary>
        private void LookReturnObjection()
        {
            try
            {
                DownloadReturnPdfFile(null);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                pnlLoding2.Visible = false;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("jiazaipdfkongjianshibai", "加载PDF控件失败！"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The parameter is not read; the reply comes from _replyInfo.
        /// </summary>
        private void DownloadReturnPdfFile(object obj)
        {
            string pdfFile = "";
            // Detaching the previous download's handlers stops a late finish from putting an
            // earlier reply's PDF into the preview.
            if (currentDownload != null)
            {
                currentDownload.FileTranOver -= ReplyFileTranOver;
                currentDownload.FileTransferException -= ReplyFileTransferException;
                currentDownload = null;
            }
            if (_replyInfo.ReplyAttachmentFileList != null && _replyInfo.ReplyAttachmentFileList.Count > 0)
            {
                foreach (AttachmentFile af in _replyInfo.ReplyAttachmentFileList)
                {
                    if (af.FileType == "00")
                    {
                        // The cache file name is the attachment Id plus its extension in the
                        // shared save folder, so a reply viewed before opens without downloading.
                        pdfFile = Path.Combine(Consts.Instance.GetFileSavePath(), af.Id + "." + af.Ext);
                        // The field is what the download callback reads. The callbacks of an
                        // earlier reply's download are detached above.
                        pdfFilePath = pdfFile;
                        if (File.Exists(pdfFile))
                        {
                            if (this.IsHandleCreated)
                            {
                                FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate ()
                               {
                                   InitPDF();
                                   PDFShow.LoadPDFFile(pdfFile);
                                   pnlShowMain.Controls.Add(PDFShow);
                                   pnlLoding2.Visible = false;
                               }));
                            } 
                            // A cached file ends the method here, and no download is started.
                            return;
                        }
                        // If more than one entry has type "00", each one starts a download, while
                        // pdfFilePath and currentDownload keep only the last.
                        IDownloadFile dFile = Consts.Instance.GetDownloadFileInf(af.DownloadUrl,
                            pdfFile,
                            Consts.MeberShip.LoginAccount.AccessToken);
                        dFile.FileTranOver -= ReplyFileTranOver;
                        dFile.FileTransferException -= ReplyFileTransferException;
                        dFile.FileTranOver += ReplyFileTranOver;
                        dFile.FileTransferException += ReplyFileTransferException;
                        currentDownload = dFile;
                        dFile.DownFile();
                    }
                }
                // An empty path means no entry had type "00", so there is no PDF to wait for.
                if (pdfFile == "")
                {
                    pnlLoding2.Visible = false;
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    pnlLoding2.Visible = false;
                }));
            }
        }

        /// <summary>
        /// Runs when the download finishes; the view is changed inside ControlInvoke. If the file
        /// is missing, the loading box is hidden and no viewer is added.
        /// </summary>
        private void ReplyFileTranOver(object sender, string pdfFile, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate ()
            {
                if (!File.Exists(pdfFilePath))
                {
                    this.pnlLoding2.Visible = false;
                    return;
                }
                else
                {
                    InitPDF();
                    PDFShow.LoadPDFFile(pdfFilePath);
                    pnlShowMain.Controls.Add(PDFShow);
                    pnlLoding2.Visible = false;
                }
            }));
        }

        /// <summary>
        /// Hides the loading box only while the form is alive and has a handle, since Invoke on a
        /// disposed form throws. Setting abort to true is passed back to the caller of this
        /// handler.
        /// </summary>
        private void ReplyFileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = new MethodInvoker(delegate ()
            {
                this.pnlLoding2.Visible = false;
            });
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                this.Invoke(mi);
            }
            LogHelper.WriteLog("下载澄清答疑附件失败", exception);
            abort = true;
        }

        /// <summary>
        /// If loading the translations fails, this is only logged, and the labels keep the text set
        /// in the designer.
        /// </summary>
        private void FrmLookQuestion_Load(object sender, EventArgs e)
        {
            try
            {
                LanguageInitialize();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("澄清疑问多语言加载失败！" + ex.Message, ex);
            }
        }

        /// <summary>
        /// Called directly from Init; it is not wired to the Shown event. It loads whichever tab
        /// the stored mode selects.
        /// </summary>
        private void FrmLookQuestion_Shown()
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(delegate ()
            {
                if (isOr == "00")
                {
                    LookObjection();
                }
                if (isOr == "01")
                {
                    if (flpShowTime.Controls.Count > 0)
                    {
                        ReturnTimeClick(flpShowTime.Controls[0], new EventArgs());
                    }
                }
            }));
        }

        /// <summary>
        /// Each lookup falls back to the Chinese text given as its second argument when the key has
        /// no value. Both loading labels use the same key.
        /// </summary>
        private void LanguageInitialize()
        {
            this.lblTitel.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuwenti", "提出问题");
            this.lblMyAskQuestions.Text = Consts.GetLangHelperInstance().GetValueByKey("wotidewenti", "我提的问题");
            this.lblReplys.Text = Consts.GetLangHelperInstance().GetValueByKey("huifuneirong", "回复内容");
            this.lblLoding.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
            this.lblLoding2.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
        }
    }
}
