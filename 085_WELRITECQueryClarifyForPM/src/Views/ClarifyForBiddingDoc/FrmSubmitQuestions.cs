/*
 * Builds a PDF from the question in an AskQuestionInfo, shows it in an embedded PDF control, and
 * on submit sends the PDF and the question's attachments to the server. Load starts a background
 * thread that waits for the window handle, then runs PDF creation and loading on the UI thread
 * through Invoke, while the attachment strip is filled directly. Submit copies the PDF to the temp
 * folder, writes an XML index of all files, and starts a thread that calls Apply for a relation
 * id. With an id, UpAttachment zips every listed file and starts an upload whose events drive the
 * progress panel; when the transfer ends, SubmitQuestions registers the question. _pdfFilePath,
 * _attachmentFileList and _relationId carry data between these steps, so each must be set before
 * the next step reads it.
 */
using Aspose.Words;
using Comm.Controls.VCL;
using Comm.Library.AsposeHelper;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.AttachmentModels;
using WELRITEC.Attachment;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.FormBase.Controls;
using WELRITEC.FrmMessageBox;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using WELRITEC.QueryClarifyService.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using FileUtil = Comm.Library.SystemUtils.FileUtil;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForBiddingDoc
{
    public partial class FrmSubmitQuestions : Form
    {
        #region windows

        /// <summary>
        /// Used with SendMessage by panel1_MouseDown so the borderless form can be dragged by its
        /// title panel.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);  //移动窗口

        /// <summary>
        /// WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) makes Windows start a move loop as if
        /// the caption bar had been grabbed.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        #endregion
        /// <summary>
        /// Set only by the parameterised constructor; InitAttachmentFile and the submit path read
        /// it without a null check, so they depend on that constructor being used.
        /// </summary>
        private AskQuestionInfo _AskQuestionInfo;
        /// <summary>
        /// Filled by CreatePdf; ProcessDataPDF loads it into the viewer and lblSubmit_Click copies
        /// it before upload.
        /// </summary>
        private string _pdfFilePath;
        /// <summary>
        /// Filled by InitAttachmentFile, then rebuilt by lblSubmit_Click with the PDF copy and the
        /// index file appended; UpAttachment zips every FullFileName in it.
        /// </summary>
        private List<AttachmentFile> _attachmentFileList = new List<AttachmentFile>();
        /// <summary>
        /// Relation id returned by Apply; UpAttachment tags the upload with it and
        /// FileUpload_FileTranOver passes it to SubmitQuestions.
        /// </summary>
        string  _relationId = "";

        /// <summary>
        /// Created by InitIPDF; stays null when the parameterless constructor is used, which is why
        /// the close paths test it.
        /// </summary>
        private CtrlPDFSignature PDFShow = null;

        /// <summary>
        /// Runs only InitializeComponent, so _AskQuestionInfo and PDFShow stay null.
        /// </summary>
        public FrmSubmitQuestions()
        {
            InitializeComponent();
        }
        public FrmSubmitQuestions(AskQuestionInfo askQuestionInfo)
        {
            InitializeComponent();
            _AskQuestionInfo = askQuestionInfo;
            // The form takes the full height of the working area of the screen it is on and its
            // top is moved to 0.
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            this.Location = new Point(this.Location.X,0);
            // Must follow InitializeComponent because pnlPdfView has to exist. A control added
            // later sits lower in the z-order, so the loading panels added by the designer still
            // draw above the viewer.
            InitIPDF();
        }

        private void InitIPDF()
        {
            PDFShow = new CtrlPDFSignature();
            PDFShow.Dock = DockStyle.Fill;
            this.pnlPdfView.Controls.Add(PDFShow);
        }

        /// <summary>
        /// Order matters: the loading panel is shown first, PDF creation is handed to a thread, and
        /// the attachment strip is filled on the UI thread meanwhile.
        /// </summary>
        private void FrmSubmitQuestions_Load(object sender, EventArgs e)
        {
            try
            {
                //根据语言支持更改显示的语言信息
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    InitializeLanguage();
                }
                panelLoading.Visible=true; 
                Thread thread = new Thread(ProcessDataPDF);
                thread.IsBackground = true;
                thread.Start(); 
                InitAttachmentFile();
            }
            catch (Exception ex)
            {
                // Any failure here is only logged; the form stays open without a PDF or
                // attachments.
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// Each GetValueByKey call falls back to the Chinese text given as its second argument when
        /// the key has no translation.
        /// </summary>
        private void InitializeLanguage()
        {
            lblTitel.Text = Consts.GetLangHelperInstance().GetValueByKey("tichuwenti", "提出问题");
            lblSubmit.Text = Consts.GetLangHelperInstance().GetValueByKey("tijiao", "提交");
            lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("jiazaishujuzhong", "加载数据中...");
            lblDes.Text = Consts.GetLangHelperInstance().GetValueByKey("zhengzaishangchuanwenjian", "正在上传文件...");

        }
        /// <summary>
        /// Rebuilds the attachment strip from _AskQuestionInfo.AttachmentList, hiding the bottom
        /// panel when the list is null or empty.
        /// </summary>
        private void InitAttachmentFile()
        {
            _attachmentFileList.Clear();
            flpAttachments.Controls.Clear();
            if (_AskQuestionInfo.AttachmentList != null && _AskQuestionInfo.AttachmentList.Count > 0)
            {
                pnlAttachments.Visible = true;
                // Two-digit counts need more room, so the label grows from its designer width of
                // 80 to 90.
                if (_AskQuestionInfo.AttachmentList.Count > 9)
                {
                    lblAttachmentTitle.Size = new Size(90, lblAttachmentTitle.Height);
                }
                // Centres the label in its 100x40 panel: with the 80x17 label that gives
                // ((100-80)/2, (40-17)/2) = (10, 11); with width 90 it gives (5, 11).
                lblAttachmentTitle.Location = new Point((pnlAttachmentTitle.Width - this.lblAttachmentTitle.Width) / 2, (pnlAttachmentTitle.Height - lblAttachmentTitle.Height) / 2);
                // The count sits between two separately translated parts, e.g. 3 attachments give
                // "附件(3个)" with the default texts.
                lblAttachmentTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("fujiankuohao", "附件(") + _AskQuestionInfo.AttachmentList.Count.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fujiange", "个)");
                foreach (var attachmentFile in _AskQuestionInfo.AttachmentList)
                {
                    CtrlAttachmentItem item = new  CtrlAttachmentItem();
                    item.Init(attachmentFile);
                    item.BringToFront();
                    this.flpAttachments.Controls.Add(item);
                    // Scrolling to the maximum after each add keeps the newest item in view.
                    flpAttachments.AutoScrollPosition = new Point(flpAttachments.HorizontalScroll.Maximum, flpAttachments.VerticalScroll.Maximum);
                    _attachmentFileList.Add(attachmentFile);
                }
            }
            else
            {
                pnlAttachments.Visible = false;
            }
        }

        /// <summary>
        /// Releases the open PDF in the viewer before returning Cancel and closing.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            if (PDFShow != null)
            {
                PDFShow.ClosePDFFile();
            }
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The thread only waits and marshals; CreatePdf and LoadPDFFile run on the UI thread
        /// inside Invoke, so CreatePdf may show message boxes itself.
        /// </summary>
        private void ProcessDataPDF()
        {
            bool IsCreate = false;
            // Started from Load, which Mono raises before it records the window's thread: until then Invoke runs on this one.
            while (!InvokeRequired)
            {
                // Stops waiting if the form is closed before its handle is ready.
                if (IsDisposed) return;
                Thread.Sleep(10);
            }
            // Invoke is synchronous, so IsCreate, set inside the lambda, holds CreatePdf's result
            // when it is tested below.
            this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
            {
                // Centres the loading panel on the form, e.g. width 950 and panel width 205 give
                // Left = 745 / 2 = 372.
                panelLoading.Top = (this.Height - panelLoading.Height) / 2;
                panelLoading.Left = (this.Width - panelLoading.Width) / 2;
                panelLoading.Visible = true;
                this.lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("zhengzaishengchengwenjian", "正在生成文件....");
                IsCreate = CreatePdf();
                PDFShow.LoadPDFFile(_pdfFilePath);
                panelLoading.Visible = false;
            }));
            // The failure message is raised in a second Invoke, after the loading panel has
            // already been hidden.
            if (!IsCreate)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shengchengwenjianshibai", "生成文件失败"), MessageBoxButtons.OK);
                }));
            }
        }

        /// <summary>
        /// Returns false, after telling the user, when the Aspose licence can't be loaded;
        /// otherwise writes the question table into a new document and saves it as a PDF.
        /// </summary>
        public bool CreatePdf()
        {
            try
            {
                //授权,使用前进行授权，现在给多个模块集成使用
                if (!AsposeHelper.AuthorizationLicense())
                {
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("asopsezhengshijiazaishibai", "Asopse证书加载失败"), MessageBoxButtons.OK);
                    return false;
                }
                //创建Document对象和第一段
                string pdfPath = "";
                Aspose.Words.Document doc = AsposeHelper.CreateDocument( out pdfPath);
                Aspose.Words.DocumentBuilder builder = new Aspose.Words.DocumentBuilder(doc);
                if (_AskQuestionInfo != null)
                {
                    // With no question info the document is saved without the table.
                    AsposeHelper.InsertTableToDoc(doc, builder,this._AskQuestionInfo);
                }
                // The save path is joined by plain concatenation, so the folder string must carry
                // its own trailing separator; the fixed name means each run overwrites the
                // previous MyQuestions.pdf.
                _pdfFilePath = Consts.Instance.GetFileSavePath() + "MyQuestions.pdf";
                LogHelper.WriteLog("_pdfFilePath:" + this._pdfFilePath);
                doc.Save(_pdfFilePath);
                return true;
            }
            catch(Exception ex )
            {
                // Any exception from building or saving is logged and reported as false, which
                // ProcessDataPDF turns into the "生成文件失败" message.
                LogHelper.WriteLog("生成我的问题PDF失败", ex);
                return false;
            }
        }

        /// <summary>
        /// Seals with a QR code when at least one pack has BidDocumentDecryptionMethod "01" and
        /// server-side CA is not allowed; every other case uses AddSeal.
        /// </summary>
        private void lblSignature_Click(object sender, EventArgs e)
        {
            //判断是否采用CA服务器签章,暂时整个项目的方式
            bool isUseCA= SettingConfig.SystemConfigManager().GetAppSettingsIsAllowUseCAOnServiceCertDec();
            var IsQRCodeFile = 0;
            if(Consts._tenderProjectPacks.PackInfoList.Find(x=>x.BidDocumentDecryptionMethod=="01") == null)
                IsQRCodeFile = 0;
            else IsQRCodeFile = 1;
            if (IsQRCodeFile!=0 && !isUseCA)
            {
               this.PDFShow.AddSealByQRCode();
            }
            else
            {
                bool isOk = this.PDFShow.AddSeal();
            }
        }

        /// <summary>
        /// The button stays disabled once the upload thread has started; from then on ApplySubmit
        /// and the upload handlers re-enable it on their failure paths.
        /// </summary>
        private void lblSubmit_Click(object sender, EventArgs e)
        {
            bool submitStarted = false;
            try
            {
                this.lblSubmit.Enabled = false;
                //发送文件提交到响应服务器应用并新建流程实例
                string tempDir = Path.GetTempPath();
                // Starting from a fresh copy of AttachmentList means a retried submit does not
                // pile up earlier PDF copies or index entries.
                _attachmentFileList = _AskQuestionInfo.AttachmentList != null ? new List<AttachmentFile>(_AskQuestionInfo.AttachmentList) : new List<AttachmentFile>();
                // A GUID in "N" format (32 hex digits, no hyphens) gives the PDF copy a unique
                // temp name and doubles as its Id.
                string newFileName = Guid.NewGuid().ToString("N");
                //查找PDFView中文件
                string pdfFile = tempDir + newFileName + Path.GetExtension(_pdfFilePath);
                File.Copy(_pdfFilePath, pdfFile, true);
                AttachmentFile filePdf = new AttachmentFile();
                filePdf.FileType = "00";
                filePdf.Status = "01";
                filePdf.Name = Path.GetFileName(pdfFile);
                filePdf.Id = Path.GetFileNameWithoutExtension(pdfFile);
                filePdf.Ext = Path.GetExtension(pdfFile).Replace(".", "");
                filePdf.FullFileName = pdfFile;
                // The PDF copy joins the list before the index is written, so the index describes
                // it.
                _attachmentFileList.Add(filePdf);
                //生成文件索引
                this.panelBidLoading.Visible = true;
                string strFileName = Path.Combine(tempDir, "AttachmentFileIndex.xml");
                // The index is serialized before its own entry is added below, so it lists the
                // attachments and the PDF but not itself; the fixed name overwrites any earlier
                // index in the temp folder.
                XmlSerializerHelper.SerializerToFile<List<AttachmentFile>>(_attachmentFileList, "attachmentFileList", strFileName);
                AttachmentFile fileindex = new AttachmentFile();
                fileindex.FullFileName = strFileName;
                // Only FullFileName is set, since this entry exists just so UpAttachment puts the
                // index into the zip.
                _attachmentFileList.Add(fileindex);
                Thread thread = new Thread(ApplySubmit);
                thread.IsBackground = true;
                thread.Start();
                submitStarted = true;
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shujushengchengshibai", "数据生成失败"), MessageBoxButtons.OK);
                LogHelper.WriteLog("提交问题", ex);
            }
            finally
            {
                if (!submitStarted)
                {
                    this.lblSubmit.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Runs on the submit thread; a null or empty relation id from Apply counts as failure.
        /// </summary>
        private void ApplySubmit()
        {
            string message = "";
            MessageInfo message2 = new MessageInfo();
            _relationId = ObjectionClarifyController.Instance.Apply(Consts._tenderProjectPacks.TenderNoNumber, _AskQuestionInfo.StageIds, "", Consts.ApplyType.ApplyDefult, ref  message, ref message2);
            if (!String.IsNullOrEmpty(_relationId))
            {
                //上传附件
                UpAttachment();
            }
            else
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    // Messages that are not already errors get the "申请提交问题失败:" prefix before being
                    // shown.
                    if (message2.MessageCode != MessageCodeStatus.Error)
                    {
                        message2.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("shenqingtijiaowentishibai", "申请提交问题失败:") + message2.MessageDesc;
                    }
                    CtrlNetWarn.NewInstance(this, message2);
                    panelBidLoading.Visible = false;
                    lblSubmit.Enabled = true;
                }));
                LogHelper.WriteLog("申请提交问题失败:" + message2.MessageDesc);
            }                                    
        }

        /// <summary>
        /// Zips every file in _attachmentFileList into a fixed temp zip and uploads it; the rest of
        /// the flow continues in the transfer event handlers.
        /// </summary>
        private void UpAttachment()
        {
            string tempDir = Path.GetTempPath();
            string strZipName = Path.Combine(tempDir, "clarificationQuestionFile.zip");
            if (Directory.Exists(tempDir))
            {
                // A zip left by an earlier submit is deleted first so the new archive starts
                // empty.
                if (File.Exists(strZipName))
                {
                    File.Delete(strZipName);
                }
                List<string> inputs = new List<string>();
                foreach (AttachmentFile attachment in _attachmentFileList)
                {
                    inputs.Add(attachment.FullFileName);
                }
                ZipFile zipFile = new ZipFile();
                bool isZip = zipFile.ZipFiles(inputs, strZipName);
                if (!isZip)
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                    {
                        CtrlNetWarn.MessageShow(this,Consts.GetLangHelperInstance().GetValueByKey("shangchuanwenjianshibai","上传文件失败！"), MessageBoxButtons.OK);
                        panelBidLoading.Visible = false;
                        lblSubmit.Enabled = true;
                    }));
                    LogHelper.WriteLog("上传文件失败，文件压缩失败");
                    return;
                }
                IUploadFile file = null;
                UploadFileInfo uploadFileInfo = new UploadFileInfo();
                // The fields below are set on the value taken from Consts._UploadFileInfo, not on
                // the object created on the line above.
                uploadFileInfo = Consts._UploadFileInfo;
                uploadFileInfo.FileRelationId = _relationId;
                uploadFileInfo.StageIds = _AskQuestionInfo.StageIds;
                uploadFileInfo.FileExt = Path.GetExtension(strZipName).Replace(".", "");
                uploadFileInfo.FullFileName = strZipName;
                uploadFileInfo.FileType = "clarificationQuestionFile";
                file = UploadFileController.Instance.UploadClarifyFiles(uploadFileInfo);
                // All handlers are attached before UploadFile starts, so no transfer event is
                // raised without a listener.
                file.FileTransferException += new FileTransferException(FileUpload_FileTransferException);
                file.FileTranOver += new FileTranOver(FileUpload_FileTranOver);
                file.OnTimeChanged += new Comm.Library.FileTransferV3.OnTimeChangedEventHandler(FileUpload_OnTimeChanged);
                file.ProgressChanged += new Comm.Library.FileTransferV3.ProgressChangedEventHandler(uploadFile_ProgressChanged);
                file.UploadFile();
            }
        }

        /// <summary>
        /// Only ever raises the bar, so a late, smaller percentage is ignored; Convert.ToInt32
        /// rounds, e.g. 42.7 becomes 43.
        /// </summary>
        private void uploadFile_ProgressChanged(object sender, double totalBytes, double transBytes, double progressPercentage, double speed)
        {
            System.Windows.Forms.MethodInvoker method = new System.Windows.Forms.MethodInvoker(() =>
            {
                if (progressPercentage > this.progressBar.Value)
                {
                    this.progressBar.Value = Convert.ToInt32(progressPercentage);
                }
            });
            this.Invoke(method);
        }

        /// <summary>
        /// Runs the final SubmitQuestions call on the UI thread after the zip has arrived, using
        /// the same relation id as the upload.
        /// </summary>
        private void FileUpload_FileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            this.Invoke(new System.Windows.Forms.MethodInvoker(()=>{
                progressBar.Value = 0;
                panelBidLoading.Visible = false;
                string message="";
                MessageInfo messageInfo = new MessageInfo();
                bool result=ProjectController.Instance.SubmitQuestions(Consts._tenderProjectPacks.TenderNoNumber,"",_AskQuestionInfo.StageIds,_AskQuestionInfo.Linker,
                    _AskQuestionInfo.LinkerTel,_AskQuestionInfo.Email,_AskQuestionInfo.Title,_AskQuestionInfo.QuestionList,_relationId,ref  message, ref  messageInfo);
                if (result)
                {
                    FrmMessage.Show(Consts.GetLangHelperInstance().GetValueByKey("yitijiaochenggong", "已提交成功！"));
                    if (PDFShow != null)
                    {
                        PDFShow.ClosePDFFile();
                    }
                    // OK on success and No on failure close the form when it was opened with
                    // ShowDialog.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                {
                    // Only non-error messages are replaced by the generic "附件上传失败" text; error
                    // messages keep their own description.
                    if (messageInfo.MessageCode != MessageCodeStatus.Error)
                    {
                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("fujianshangchuanshibai", "附件上传失败");
                    }
                    CtrlNetWarn.NewInstance(this, messageInfo);
                    panelBidLoading.Visible = false;
                    this.DialogResult = System.Windows.Forms.DialogResult.No;
                }
            }));
        }

        /// <summary>
        /// Resets the progress UI and re-enables Submit, then sets abort so the transfer stops.
        /// </summary>
        private void FileUpload_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker ep = new MethodInvoker(() => {
                progressBar.Value = 0;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shangchuantiwenfujianshibai", "上传提问附件失败"), MessageBoxButtons.OK);
                LogHelper.WriteLog("上传提问附件失败：" + exception.Message);
                panelBidLoading.Visible = false;
                lblSubmit.Enabled = true;
            });
            this.Invoke(ep);
            abort = true;
        }

        /// <summary>
        /// 传输文件大小和速度事件
        /// </summary>
        /// <param name="totalBytes"></param>
        /// <param name="transBytes"></param>
        private void FileUpload_OnTimeChanged(object sender, double totalBytes, double transBytes, double speed)
        {
            string size = FileUtil.GetFileSizeString((long)totalBytes);   //文件大小
            string speedStr = FileUtil.GetFileSizeString((long)speed);    //速度
            this.Invoke(new System.Windows.Forms.MethodInvoker(() => {
                string labelDesc = Consts.GetLangHelperInstance().GetValueByKey("wenjiandaxiao", "文件大小：");
                lblFileSize.Text = labelDesc + size;
                labelDesc = Consts.GetLangHelperInstance().GetValueByKey("shangchuansudumiao", "上传速度：{0}/S");
                lblSpeed.Text = string.Format(labelDesc, speedStr);
                // With zero speed the remaining-time label keeps its previous text. Example: total
                // 10,000,000, sent 4,000,000, speed 500,000 bytes/s gives 12 seconds.
                if (speed > 0)//如果速度大于0，才可以计算得出预计时间
                {
                    double times = (totalBytes - transBytes) / speed;
                    // Guards against a negative estimate when transBytes exceeds totalBytes.
                    if (times < 0)
                    {
                        times = 0;
                    }
                    labelDesc = Consts.GetLangHelperInstance().GetValueByKey("shengyushijian", "剩余时间：");
                    lblRemainingTime.Text = labelDesc+ ParseTimeSeconds(times);
                }
            }));
        }

        /// <summary>
        /// 把"秒"转化为天/小时/分钟/秒
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public string ParseTimeSeconds(double t)
        {
            string sLeftTime = "";
            if (t >= 60 * 60 * 24)
            {
                int ss = Convert.ToInt16(Math.Floor(t / (60 * 60 * 24)));
                int mm = Convert.ToInt16(Math.Floor((t % (60 * 60 * 24)) / (60 * 60)));
                int HH = Convert.ToInt16(Math.Floor(((t % (60 * 60 * 24)) % (60 * 60)) / 60));
                int dd = Convert.ToInt16(Math.Floor(((t % (60 * 60 * 24)) % (60 * 60)) % 60));
                sLeftTime = ss.ToString() + Consts.GetLangHelperInstance().GetValueByKey("tian", "天") + mm.ToString() + Consts.GetLangHelperInstance().GetValueByKey("xiaoshi", "小时") 
                    + HH.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fen","分") + dd.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao","秒");
            }
            else if (t >= 60 * 60)
            {
                int mm = Convert.ToInt16(Math.Floor(t / (60 * 60)));
                int HH = Convert.ToInt16(Math.Floor((t % (60 * 60)) / 60));
                int dd = Convert.ToInt16(Math.Floor((t % (60 * 60)) % 60));
                sLeftTime = mm.ToString() + Consts.GetLangHelperInstance().GetValueByKey("xiaoshi", "小时") + HH.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fen", "分")
                    + dd.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao", "秒");
            }
            else if (t >= 60)
            {
                int HH = Convert.ToInt16(Math.Floor(t / 60));
                int dd = Convert.ToInt16(Math.Floor(t % 60));
                sLeftTime =  HH.ToString() + Consts.GetLangHelperInstance().GetValueByKey("fen", "分") + dd.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao", "秒");
            }
            else
            {
                int dd = Convert.ToInt16(Math.Floor(t));
                sLeftTime =  dd.ToString() + Consts.GetLangHelperInstance().GetValueByKey("miao", "秒");
            }
            return sLeftTime;
        }

        /// <summary>
        /// Releases the mouse capture the panel took on MouseDown, then posts the system move
        /// command so the form follows the mouse.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
        }
    }
}
