/*
 * Previews a PDF and lists downloadable attachments inside one panel, fed either by a single file
 * path or by a list of attachment records. A caller picks the source through an InitC overload,
 * which stores the input and mode flags and shows the loading panel; the actual work waits for the
 * Load event, which uses those flags to pick one of three routes. Main files go through
 * InitPDFShow, which builds a signature viewer or a plain viewer, stores it in a shared Consts
 * field and loads the file. Attachment records become CtrlAttachmentItem buttons in the bottom
 * strip. Files that are missing locally are fetched through IDownloadFile, whose completion or
 * error callbacks finish or cancel the display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Comm.Library.FileTransferV3;
using Comm.Library.Log;

using WELRITEC.AttachmentModels;
using WELRITEC.Attachment;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Controllers;
using FormController = WELRITEC.FormBase.Controller.FormController;

    namespace WELRITEC.QueryClarifyForPM.Views.Controls
{
    public partial class CtrlShowFileAndAttachment : UserControl
    {
        /// <summary>
        /// Path of the main document being shown; InitPDFShow, the export button and DownFile all
        /// read or overwrite this one field, so the last main file processed wins.
        /// </summary>
        public string _pdfFilePath;
        /// <summary>
        /// Records to display; FileType "00" marks the main document and "01" an attachment, and
        /// the two list-walking methods treat any other value differently.
        /// </summary>
        public List<AttachmentFile> _attachmentFileList;
        /// <summary>
        /// Local target of the latest DownAttachmentFile call; kept apart from _pdfFilePath so
        /// downloading an attachment does not change what is previewed or exported.
        /// </summary>
        public string _attachmentFilePath = ""; 
        /// <summary>
        /// "00" selects the signature-capable viewer and "01" the plain preview; any other value
        /// makes InitPDFShow create no viewer at all.
        /// </summary>
        private string _pdfShowType = "";
        /// <summary>
        /// When true, Load may download a missing main file instead of expecting it on disk.
        /// </summary>
        private bool _needLoadFile = false;
        /// <summary>
        /// Takes priority over _needLoadFile in Load; only the path overload sets it to true.
        /// </summary>
        private bool _isShowPathFile = false;//根据路径或文件名展示文件
        /// <summary>
        /// DownloadEvent is raised with "01" once a downloaded main file has been placed in a
        /// viewer.
        /// </summary>
        public delegate void DownloadDelegate(string downloadType);
        /// <summary>
        /// 下载事件
        /// </summary>
        public event DownloadDelegate DownloadEvent;
        public delegate void DownloadOverDelegate();
        public event DownloadOverDelegate DownloadOverEvent;

        /// <summary>
        /// Builds the designer layout only; nothing is loaded until InitC and then Load run.
        /// </summary>
        public CtrlShowFileAndAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化PDF预览
        /// </summary>
        /// <param name="filePath">PDF文件路径名</param>
        internal void InitC(string filePath, string pdfCtrlType)
        {
            // Must run before the control's Load event fires, because Load reads these fields once
            // to pick its route.
            _pdfShowType = pdfCtrlType;
            _pdfFilePath = filePath;
            _needLoadFile = false;
            _isShowPathFile = true;
            ShowPdfLoding();
        }
        
        /// <summary>
        /// 初始化PDF预览
        /// </summary>
        /// <param name="attachmentFileList">文件列表</param>
        internal void InitC(List<AttachmentFile> attachmentFileList, string pdfCtrlType)
        {
            // Local-only mode: Load will call InitPdfLocalFileAndAttachmentFile, which does not
            // download main files.
            _attachmentFileList = attachmentFileList;
            _pdfShowType = pdfCtrlType;
            _needLoadFile = false;
            _isShowPathFile = false;

            ShowPdfLoding();
        }

        /// <summary>
        /// This overload leaves _isShowPathFile untouched, so it is false on a fresh control but
        /// keeps true if the path overload ran earlier on the same instance.
        /// </summary>
        internal void InitC(List<AttachmentFile> attachmentFileList, string pdfCtrlType, bool needLoadFile)
        {
            _pdfShowType = pdfCtrlType;
            _attachmentFileList = attachmentFileList;
            _needLoadFile = needLoadFile;
            ShowPdfLoding();
        }

        /// <summary>
        /// Every UI change is marshalled through ControlInvoke, because the download callbacks that
        /// also call this family of methods may come from another thread.
        /// </summary>
        private void ShowPdfLoding()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.pnlFormLoading.Visible = false;
                this.pnlLoading.Visible = true;
                this.pnlLoading.BringToFront();
                // Centres the loading panel in pnlShowMain; with the designer sizes 1050x648 and
                // 200x100 this gives (425, 274), the same spot the designer uses.
                this.pnlLoading.Location = new System.Drawing.Point((this.pnlShowMain.Width - this.pnlLoading.Width) / 2, (this.pnlShowMain.Height - this.pnlLoading.Height) / 2);
            });
        }

        /// <summary>
        /// Hides both loading panels but leaves the no-data panel alone.
        /// </summary>
        private void HidePdfLoding()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.pnlFormLoading.Visible = false;
                this.pnlLoading.Visible = false;
            });
        }

        /// <summary>
        /// BringToFront puts the message above any viewer already docked in pnlShowMain.
        /// </summary>
        private void ShowNoData()
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                this.pnlFormLoading.Visible = false;
                this.pnlLoading.Visible = false;
                this.pnlNoData.Visible = true;
                this.pnlNoData.BringToFront();
            });
        }

        /// <summary>
        /// 初始化文件列表
        /// </summary>
        private void InitPdfLocalFileAndAttachmentFile()
        {
            try
            {
                // Empty or null list: pnlShowMain is emptied and only pnlNoData is put back, which
                // also removes the two loading panels from it for the rest of the control's life.
                if (_attachmentFileList == null || _attachmentFileList.Count == 0)
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.pnlFormLoading.Visible = false;
                        this.pnlLoading.Visible = false;
                        this.pnlShowMain.Controls.Clear();
                        this.pnlShowMain.Controls.Add(this.pnlNoData);
                        this.pnlNoData.Visible = true;
                    });
                    return;
                }

                // Each main record calls InitPDFShow, which adds a new viewer to pnlShowMain, so a
                // list with two main files ends up with two docked viewers.
                foreach (WELRITEC.AttachmentModels.AttachmentFile attachmentFile in _attachmentFileList)
                {
                    // Main files are assumed to be on disk already; no existence check or download
                    // happens here.
                    if (attachmentFile.FileType == "00")
                    {
                        //（1）展示主文件
                        _pdfFilePath = attachmentFile.FullFileName;
                        InitPDFShow();
                    }
                    else if (attachmentFile.FileType == "01")
                    {
                        //（2）加载附件
                        if (ObjectionClarifyController.Instance.HasDarkBidClarifyFuction() == "01" && attachmentFile.Name == "OnlyAnswer.pdf")
                        {
                            //有暗标功能的不需要“只看答复部分”标签
                        }
                        else
                        {
                            // With the dark-bid function reported as "01", the record named
                            // OnlyAnswer.pdf gets no button; every other attachment does.
                            LoadAttachmentCtrl(attachmentFile);
                        }
                    }
                    else
                    {
                        // Any FileType other than "00" or "01" is shown as a main file here,
                        // whereas InitPdfMainFileAndAttachmentFile ignores such records.
                        _pdfFilePath = attachmentFile.FullFileName;
                        InitPDFShow();
                    }
                }

                // The strip is shown only once at least one attachment button exists; skipped
                // OnlyAnswer.pdf records do not count.
                if (flpAttachments.Controls.Count > 0)
                {
                    //文件个数大于0，才显示，“附件”按钮
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.pnlAttachments.Visible = true;
                        //附件个数达到十个时，调整附件标题的宽度
                        SetAttachmentListStyle(flpAttachments.Controls.Count);
                    });
                }
            }
            catch (Exception ex)
            {
                // Any exception while walking the list stops the loop, shows a download-failed
                // warning and is logged.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingshaohouzaishi", "文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        private void InitPdfMainFileAndAttachmentFile()
        {
            try
            {
                // The null-conditional keeps logging from throwing when the list is null, before
                // the null check below.
                LogHelper.WriteLog("澄清文件——" + _attachmentFileList?.Count);
                if (_attachmentFileList == null || _attachmentFileList.Count == 0)
                {
                    ShowNoData();
                    return;
                }

                foreach (WELRITEC.AttachmentModels.AttachmentFile attachmentFile in _attachmentFileList)
                {
                    // A main file with an empty FullFileName or no file at that path is handed to
                    // DownFile; otherwise it is shown directly.
                    if (attachmentFile.FileType == "00")
                    {
                        //（1）主文件不存在时先下载，否则直接初始化PDF
                        if (string.IsNullOrEmpty(attachmentFile.FullFileName) || !File.Exists(attachmentFile.FullFileName))
                        {
                            DownFile(attachmentFile);
                            LogHelper.WriteLog("澄清文件——主文件下载");
                        }
                        else
                        {
                            _pdfFilePath = attachmentFile.FullFileName;
                            InitPDFShow();
                        }
                    }
                    else if (attachmentFile.FileType == "01")
                    {
                        //（2）加载附件
                        LogHelper.WriteLog("澄清文件——附件加载");
                        if (ObjectionClarifyController.Instance.HasDarkBidClarifyFuction() == "01" && attachmentFile.Name == "OnlyAnswer.pdf")
                        {
                            //有暗标功能的不需要“只看答复部分”标签
                        }
                        else
                        {
                            LoadAttachmentCtrl(attachmentFile);
                        }
                    }
                }

                if (flpAttachments.Controls.Count > 0)
                {
                    //文件个数大于0，才显示，“附件”按钮
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        this.pnlAttachments.Visible = true;
                        //附件个数达到十个时，调整附件标题的宽度
                        SetAttachmentListStyle(flpAttachments.Controls.Count);
                    });
                }
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingshaohouzaishi", "文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        public void DownAttachmentFile(AttachmentFile attachmentFile)
        {
            // The local name is Id plus "." plus Ext under the attachment folder, for example Id
            // "a1" with Ext "pdf" gives a1.pdf; FullFileName is set before the transfer starts, so
            // the record points there even if the download fails.
            _attachmentFilePath = Path.Combine(WELRITEC.ProjectManagerCommonInfo.Common.Consts.AttachmentFilePath, attachmentFile.Id + "." + attachmentFile.Ext);
            attachmentFile.FullFileName = _attachmentFilePath;
            IDownloadFile iDownloadFile = Consts.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, _attachmentFilePath, Consts.MeberShip.LoginAccount.AccessToken);
            // Removing the handlers before adding them means each is attached at most once to that
            // instance even if it was wired earlier; removing an absent handler does nothing.
            iDownloadFile.FileTranOver -= AttachmentFileTranOver;
            iDownloadFile.FileTransferException -= AttachmentFileTransferException;
            iDownloadFile.FileTranOver += AttachmentFileTranOver;
            iDownloadFile.FileTransferException += AttachmentFileTransferException;
            iDownloadFile.DownFile();
        }

        /// <summary>
        /// Only hides the loading panels; an attachment download never changes the preview.
        /// </summary>
        private void AttachmentFileTranOver(Object sender, string pdfFile, string url, ref object responseData)
        {
            HidePdfLoding();
        }

        /// <summary>
        /// Setting abort to true tells the transfer through the ref flag to stop after the failure
        /// has been logged and reported.
        /// </summary>
        private void AttachmentFileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("澄清疑问-附件下载失败", exception);
            HidePdfLoding();
            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("fujianwenjianxiazaishibaiqingshaohouzaishi", "附件文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
            abort = true;
        }

        public void DownFile(AttachmentFile attachmentFile)
        {
            // Saved under the general save path as Id.Ext, so a later call for the same record
            // finds the file and skips the download.
            _pdfFilePath = Path.Combine(Consts.Instance.GetFileSavePath(), attachmentFile.Id + "." + attachmentFile.Ext);
            attachmentFile.FullFileName = _pdfFilePath;
            // A file already present from an earlier download is shown immediately and no transfer
            // or DownloadEvent takes place.
            if (File.Exists(_pdfFilePath))
            {
                InitPDFShow();
            }
            else
            {
                IDownloadFile iDownloadFile = Consts.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, _pdfFilePath, Consts.MeberShip.LoginAccount.AccessToken);
                iDownloadFile.FileTranOver -= BiddingInfoFileTranOver;
                iDownloadFile.FileTransferException -= BiddingInfoFileTransferException;
                iDownloadFile.FileTranOver += BiddingInfoFileTranOver;
                iDownloadFile.FileTransferException += BiddingInfoFileTransferException;
                iDownloadFile.DownFile();
            }
        }

        /// <summary>
        /// Viewer creation and DownloadEvent run inside ControlInvoke, so subscribers are notified
        /// on the UI thread after the file is loaded.
        /// </summary>
        private void BiddingInfoFileTranOver(Object sender, string pdfFile, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, () =>
            {
                InitPDFShow();
                DownloadEvent?.Invoke("01");
            });
            GetPageCount();
            HidePdfLoding();
        }

        /// <summary>
        /// Unlike the attachment error handler, this one also shows the no-data panel, because the
        /// main preview cannot appear.
        /// </summary>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            LogHelper.WriteLog("澄清疑问-附件下载失败", exception);
            HidePdfLoding();
            ShowNoData();
            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingshaohouzaishi", "文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
            abort = true;
        }
        
        private void CtrlShowFileAndAttachment_Load(object sender, EventArgs e)
        {
            // Labels are translated before any route runs so the loading and no-data texts appear
            // in the chosen language.
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                InitializeLanguage();
            }

            // _isShowPathFile is checked before _needLoadFile, so after the path InitC overload,
            // Load shows only _pdfFilePath and never walks the attachment list.
            // Language setup runs first so the loading and no-data labels are translated before
            // any panel appears.
            if (_isShowPathFile)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // A set path whose file is missing runs neither branch, so the loading panel
                    // shown by InitC stays visible; an empty path goes to InitPDFShow, which
                    // reports that no PDF was found.
                    if (!string.IsNullOrEmpty(_pdfFilePath))
                    {
                        if (File.Exists(_pdfFilePath))
                            InitPDFShow();
                    }
                    else
                    {
                        InitPDFShow();
                    }
                });
            }
            else if (_needLoadFile)
            {
                InitPdfMainFileAndAttachmentFile();
            }
            else if (!_needLoadFile)
            {
                this.InitPdfLocalFileAndAttachmentFile();
            }
        }
        /// <summary>
        /// Shows _pdfFilePath in the viewer chosen by _pdfShowType and then hides the loading
        /// panels; failures are logged and reported instead of thrown.
        /// </summary>
        private void InitPDFShow()
        {
            try
            {
                if (string.IsNullOrEmpty(_pdfFilePath))
                {
                    ShowNoData();
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("weizhaodaopdfwenjianqingshaohouzaishi", "未找到PDF文件，请稍后再试！"), MessageBoxButtons.OK);
                    LogHelper.WriteLog("PDF文件路径不正确：" + _pdfFilePath);
                    return;
                }

                // The new viewer replaces the shared Consts.PDFSignature, so GetPageCount,
                // GetSignatureCount and the seal methods act on the viewer from the most recent
                // call of any instance.
                if (_pdfShowType == "00")//带签章控件
                {
                    Consts.PDFSignature = new CtrlPDFSignature();
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        Consts.PDFSignature.Dock = DockStyle.Fill;
                        this.pnlShowMain.Controls.Add(Consts.PDFSignature);
                        ((CtrlPDFPreview)Consts.PDFSignature).LoadPDFFile(_pdfFilePath);

                        // The comparison is ordinal and ignores case, so ".PDF" does not take this
                        // save-and-convert branch. The file has already been handed to the viewer
                        // at this point.
                        if (!Path.GetExtension(_pdfFilePath).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                        {
                            // For a non-PDF file the user picks a folder, the file is copied there
                            // with overwrite, and on Yes both the file and the folder are opened
                            // with their default handlers.
                            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                            string descriptionValue = "选择保存路径";
                            folderBrowserDialog.Description = descriptionValue;
                            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                            {
                                string fileName = Path.GetFileName(_pdfFilePath);
                                File.Copy(_pdfFilePath, Path.Combine(folderBrowserDialog.SelectedPath, fileName), true);

                                string message = Consts.GetLangHelperInstance().GetValueByKey("chengqingqianshifoujilichengkan", "澄清前，需将文件编辑完成并转换成“.pdf”格式文件再上传，是否立即查看？");
                                string caption = Consts.GetLangHelperInstance().GetValueByKey("baocunwenjianchenggong", "保存文件成功！");
                                if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    Process.Start(Path.Combine(folderBrowserDialog.SelectedPath, fileName));
                                    Process.Start(folderBrowserDialog.SelectedPath);
                                }
                            }
                        }
                    });
                }
                else if (_pdfShowType == "01")//不带签章控件
                {
                    FormController.Instance.ControlInvoke(this, () =>
                    {
                        // The plain viewer is created on the UI thread and replaces the shared
                        // Consts.PDFPreview in the same way.
                        Consts.PDFPreview = new CtrlPDFPreview();
                        Consts.PDFPreview.Dock = DockStyle.Fill;
                        this.pnlShowMain.Controls.Add(Consts.PDFPreview);
                        Consts.PDFPreview.LoadPDFFile(_pdfFilePath);
                    });
                }

                //隐藏加载框
                FormController.Instance.ControlInvoke(this, () =>
                {
                    this.pnlFormLoading.Visible = false;
                });
                HidePdfLoding();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message,ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("chushihuapdfkongjianshibaiqingshaohouzaishi", "初始化PDF控件失败，请稍后再试！"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The item is built here but initialised and added on the UI thread.
        /// </summary>
        private void LoadAttachmentCtrl(AttachmentFile attachmentFile)
        {
            CtrlAttachmentItem ctrlAddAttachment = new CtrlAttachmentItem();
            FormController.Instance.ControlInvoke(this, () =>
            {
                ctrlAddAttachment.Init(attachmentFile);
                ctrlAddAttachment.BringToFront();
                flpAttachments.Controls.Add(ctrlAddAttachment);
                // Scrolling to the maximum positions keeps the newest button in view as items are
                // appended.
                flpAttachments.AutoScrollPosition = new System.Drawing.Point(flpAttachments.HorizontalScroll.Maximum, flpAttachments.VerticalScroll.Maximum);
            });
        }

        /// <summary>
        /// attCount above 9 means two-digit counts, which need a wider title; with language support
        /// both label and panel widen, otherwise only the label grows to 90.
        /// </summary>
        private void SetAttachmentListStyle(int attCount)
        {
            if (attCount > 9)
            {
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    this.lblAttachmentTitle.Width = 123;
                    this.pnlAttachmentTitle.Width = 139;
                }
                else
                {
                    this.lblAttachmentTitle.Size = new Size(90, this.lblAttachmentTitle.Height);
                }
            }
            else
            {
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    this.lblAttachmentTitle.Width = 115;
                    this.pnlAttachmentTitle.Width = 131;
                }
            }

            //  重新构建在Panel中居中
            this.lblAttachmentTitle.Location = new Point((this.pnlAttachmentTitle.Width - this.lblAttachmentTitle.Width) / 2, (this.pnlAttachmentTitle.Height - this.lblAttachmentTitle.Height) / 2);
            // The text is built from two translated pieces around the count, so 12 attachments in
            // the default language read 附件(12个).
            this.lblAttachmentTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Attachment", "附件(") + attCount + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_A", "个)");
        }

        private void InitializeLanguage()
        {
            // The designer text is passed as the fallback, so a missing key keeps the built-in
            // Chinese text.
            lblNoData.Text = Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_lblNoData", this.lblNoData.Text);
            lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlChoosePackInfo_lblLoading", this.lblLoading.Text);
        }
        /// <summary>
        /// 统计总页数
        /// </summary>
        /// <returns></returns>
        public int GetPageCount()
        {
            // Returns 0 when the type matches neither viewer; the cast and call depend on
            // InitPDFShow having stored a viewer of that kind.
            if (_pdfShowType == "00")
            {
                return ((CtrlPDFPreview)Consts.PDFSignature).GetPageCount();
            }
            else if (_pdfShowType == "01")
            {
                return Consts.PDFPreview.GetPageCount();
            }
            else return 0;
        }
        /// <summary>
        /// 统计签章总页数
        /// </summary>
        /// <returns></returns>
        public int GetSignatureCount()
        {
            // Always reads the signature viewer regardless of _pdfShowType.
            return ((CtrlPDFPreview)Consts.PDFSignature).GetSignatureCount();
        }

        /// <summary>
        /// 主动触发签章
        /// </summary>
        public void AddSealByCA()
        {
            // Delegates to the shared signature viewer; with no viewer stored there the call
            // fails.
            bool success = Consts.PDFSignature.AddSeal();
        }

        /// <summary>
        /// 加签章(签章控件加签章接口无调用请不要使用该方法)
        /// </summary>
        public void AddSealByQRCode()
        {
            bool success = Consts.PDFSignature.AddSealByQRCode();
        }

        /// <summary>
        /// 附件按钮按钮控制
        /// </summary>
        /// <param name="enabled">控制按钮是否可用</param>
        public void AttachmentsEnabled(bool enabled)
        {
            // Each item gets its own marshalled call; the foreach variable is fresh per iteration,
            // so each lambda changes the intended item.
            foreach (Control item in flpAttachments.Controls)
            {
                FormController.Instance.ControlInvoke(this, () =>
                {
                    item.Enabled = enabled;
                });
            }
        }

        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // Cancelling the dialog copies nothing.
                if (DialogResult.OK == saveFileDialog.ShowDialog(this))
                {
                    // Exports whatever _pdfFilePath last held, overwriting an existing target; a
                    // null or missing path throws and is caught below.
                    File.Copy(_pdfFilePath, saveFileDialog.FileName, true);
                }
            }
            catch (Exception ex)
            {
                // This message is fixed text and is not passed through the language helper.
                CtrlNetWarn.MessageShow(this, "导出pdf失败", MessageBoxButtons.OK);
                LogHelper.WriteLog("导出澄清正文失败", ex);
            }
        }
    }
}
