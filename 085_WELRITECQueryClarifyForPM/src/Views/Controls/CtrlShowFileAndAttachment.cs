/*
 * Shows one main PDF plus a row of attachment items, taking its files from one of three sources: a
 * single file path, an attachment list whose files are already local, or an attachment list whose
 * files must be downloaded first. One of the InitC overloads must be called before the control
 * loads. Each overload stores the source and display mode in fields and shows the loading panel,
 * and the Load handler reads those fields to choose a path. Main files end in InitPDFShow, which
 * places a signature viewer ("00") or a preview viewer ("01") in pnlShowMain; attachments of type
 * "01" become CtrlAttachmentItem entries in flpAttachments. UI changes go through
 * FormController.Instance.ControlInvoke, and the download callbacks hide the loading panel when a
 * transfer finishes or fails.
 */
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.PDFSignatureLibrary;
using WELRITEC.QueryClarifyForPM.Common;
using WELRITEC.QueryClarifyForPM.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using WELRITEC.PDFSignModels;
using WELRITEC.Attachment;
using Comm.Library.FileTransferV3;
using WELRITEC.ProjectManagerCommonInfo;
using Newtonsoft.Json;
using WELRITEC.Membership;

namespace WELRITEC.QueryClarifyForPM.Views.Controls
{
    public partial class CtrlShowFileAndAttachment : UserControl
    {
        public delegate void DownloadOverDelegate();
        public event DownloadOverDelegate DownloadOverEvent;

        /// <summary>
        /// PDF文件对象
        /// </summary>
        public string _pdfFilePath;

        /// <summary>
        /// 附件文件路径
        /// </summary>
        public string _attachmentFilePath = "";

        //文件对象
        public List<AttachmentFile> _attachmentFileList;

        /// <summary>
        /// pdf显示空间类型，00可以进行盖章，01不能
        /// </summary>
        private string _pdfShowType = "";

        /// <summary>
        /// 是否需要加载文件
        /// </summary>
        private bool _needLoadFile = false;

        /// <summary>
        /// 是否使用文件路径进行文件展示
        /// </summary>
        private bool _isShowPathFile = false;


        public CtrlShowFileAndAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化显示控件，通过文件路径，目前仅用于招标、澄清、竟标多处模块
        /// </summary>
        /// <param name="filePath">文件路径地址</param>
        /// <param name="pdfCtrlType">文件显示类型</param>
        internal void InitC(string filePath, string pdfCtrlType)
        {
            // Setting _isShowPathFile to true sends the Load handler down its path branch, which
            // it checks before _needLoadFile, so the false written to _needLoadFile has no effect
            // on this route.
            _pdfShowType = pdfCtrlType;
            _pdfFilePath = filePath;
            _needLoadFile = false;
            _isShowPathFile = true;
            //先进行加载的展示
            ShowPdfLoding();
        }

        /// <summary>
        /// 初始化显示控件，通过附件列表，坐在文件本地都有时候使用
        /// </summary>
        /// <param name="attachmentFileList">文件列表</param>
        /// <param name="pdfCtrlType">文件显示类型</param>
        internal void InitC(List<AttachmentFile> attachmentFileList, string pdfCtrlType)
        {
            // With both flags false, Load calls InitPdfLocalFileAndAttachmentFile, which uses each
            // entry's FullFileName as it is and downloads nothing.
            _attachmentFileList = attachmentFileList;
            _pdfShowType = pdfCtrlType;
            _needLoadFile = false;
            _isShowPathFile = false;
            //先进行加载的展示
            ShowPdfLoding();

        }

        /// <summary>
        /// 初始化显示控件，招标开评标、澄清、竟标使用需要下载文件进行使用
        /// </summary>
        /// <param name="attachmentFileList">文件列表</param>
        /// <param name="pdfCtrlType">文件显示类型</param>
        /// <param name="needLoadFile">是否加载文件</param>
        internal void InitC(List<AttachmentFile> attachmentFileList, string pdfCtrlType, bool needLoadFile)
        {
            // This overload leaves _isShowPathFile unchanged, so the value an earlier InitC call
            // set still applies; on a new control it is false, and needLoadFile chooses between
            // the download path and the local path.
            _pdfShowType = pdfCtrlType;
            _attachmentFileList = attachmentFileList;
            _needLoadFile = needLoadFile;
            //先进行加载的展示
            ShowPdfLoding();
        }

        /// <summary>
        /// 显示文件加载
        /// </summary>
        private void ShowPdfLoding()
        {
            // Hides the rounded loading panel and centres pnlLoading inside pnlShowMain; with the
            // designer sizes 1050x648 and 200x100 this gives ((1050-200)/2, (648-100)/2) = (425,
            // 274).
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlFormLoading.Visible = false;
                pnlLoading.Visible = true;
                pnlLoading.BringToFront();
                pnlLoading.Location = new System.Drawing.Point((pnlShowMain.Width - pnlLoading.Width) / 2, (pnlShowMain.Height - pnlLoading.Height) / 2);
            }));
        }

        /// <summary>
        /// 隐藏文件加载
        /// </summary>
        private void HidePdfLoding()
        {
            // Only the two loading panels are hidden; the no-data panel and any viewer already
            // added keep their state.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlFormLoading.Visible = false;
                pnlLoading.Visible = false;
            }));
        }

        /// <summary>
        /// 显示无数据文件展示页
        /// </summary>
        private void ShowNoData()
        {
            // BringToFront puts the no-data panel above any viewer already added to pnlShowMain,
            // so it covers a half-loaded view.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                pnlFormLoading.Visible = false;
                pnlLoading.Visible = false;
                pnlNoData.Visible = true;
                pnlNoData.BringToFront();
            }));
        }

        /// <summary>
        /// 初始化澄清的PDF主文件和附件
        /// </summary>
        private void InitPdfLocalFileAndAttachmentFile()
        {
            try
            {
                // For an empty or null list, pnlShowMain is cleared and only pnlNoData is added
                // back. The loading panels are therefore removed from the container, not just
                // hidden, which differs from the ShowNoData call used in the download path.
                if (_attachmentFileList == null || _attachmentFileList.Count == 0)
                {
                    //没有文件，直接进行展示
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        pnlFormLoading.Visible = false;
                        pnlLoading.Visible = false;
                        pnlShowMain.Controls.Clear();
                        pnlShowMain.Controls.Add(pnlNoData);
                        pnlNoData.Visible = true;
                    }));
                    return;
                }

                // Entries of type "00" and entries with any other type except "01" both set
                // _pdfFilePath and call InitPDFShow, so each such entry adds another viewer to
                // pnlShowMain. Entries of type "01" become attachment items.
                foreach (AttachmentFile att in _attachmentFileList)
                {
                    if (att.FileType == "00")
                    {
                        //文件类型为主文件，则只有PDF进行展示 进行PDF展示
                        _pdfFilePath = att.FullFileName;
                        InitPDFShow();
                    }
                    else if (att.FileType == "01")
                    {
                        //文件类型为附加文件时，则进行附件进行展示
                        LoadAttachmentCtrl(att);
                    }
                    else
                    {
                        //没有文件类型，则进PDF展示
                        _pdfFilePath = att.FullFileName;
                        InitPDFShow();
                    }
                }

                // The attachment bar is shown only when at least one item was added; the count
                // sets both the title text and its width.
                if (flpAttachments.Controls.Count > 0)
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        pnlAttachments.Visible = true;
                        SetAttachmentListStyle(flpAttachments.Controls.Count);
                    }));
                }

            }
            catch (Exception ex)
            {
                // Any exception in the loop ends it with one failure message and a log entry;
                // viewers and items added before the failure stay on screen.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingshaohouzaishi", "文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 初始化澄清的PDF主文件和附件
        /// </summary>
        private void InitPdfMainFileAndAttachmentFile()
        {
            try
            {
                // The count is logged as 0 when the list is null, so the log line itself cannot
                // throw.
                LogHelper.WriteLog("澄清文件——" + (_attachmentFileList == null ? 0 : _attachmentFileList.Count).ToString());
                if (_attachmentFileList == null || _attachmentFileList.Count == 0)
                {
                    //没有文件，直接进行展示
                    ShowNoData();
                    return;
                }

                // In the download path only types "00" and "01" are handled, and entries of any
                // other type are skipped. A main file goes through DownFile, which shows it at
                // once if it is already saved and otherwise after the download callback.
                foreach (AttachmentFile att in _attachmentFileList)
                {
                    if (att.FileType == "00")
                    {
                        //文件类型为主文件，则只有PDF进行展示 进行PDF展示
                        LogHelper.WriteLog("澄清文件——主文件下载");
                        DownFile(att);
                    }
                    else if (att.FileType == "01")
                    {
                        //文件类型为附加文件时，则进行附件进行展示
                        LogHelper.WriteLog("澄清文件——附件加载");
                        //下载文件
                        this.DownAttachmentFile(att);
                        // DownAttachmentFile has already written the local path into FullFileName,
                        // so the item receives that path. The item is added right after the
                        // download is started, without waiting for either callback.
                        LoadAttachmentCtrl(att);
                    }
                }

                if (flpAttachments.Controls.Count > 0)
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        pnlAttachments.Visible = true;
                        SetAttachmentListStyle(flpAttachments.Controls.Count);
                    }));
                }

            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingshaohouzaishi", "文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 下载附件文件
        /// </summary>
        public void DownAttachmentFile(AttachmentFile attachmentFile)
        {
            // The local name is the save folder plus Id and Ext joined by a dot; for example, Id
            // "a1" and Ext "pdf" give "a1.pdf" in that folder. Ext is therefore expected without a
            // leading dot. The shared field ends up holding the path of the most recent
            // attachment.
            _attachmentFilePath = Path.Combine(Consts.Instance.GetFileSavePath(), attachmentFile.Id + "." + attachmentFile.Ext);
            attachmentFile.FullFileName = _attachmentFilePath;

            IDownloadFile _download = Consts.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, _attachmentFilePath, Consts.MeberShip.LoginAccount.AccessToken);
            // Removing each handler before adding it keeps it attached only once, even if the
            // downloader returned by GetDownloadFileInf was used before; removing a handler that
            // is not attached does nothing.
            _download.FileTranOver -= new FileTranOver(AttachmentFileTranOver);
            _download.FileTransferException -= new FileTransferException(AttachmentFileTransferException);
            _download.FileTranOver += new FileTranOver(AttachmentFileTranOver);
            _download.FileTransferException += new FileTransferException(AttachmentFileTransferException);
            // Unlike DownFile, there is no File.Exists check here, so a download is requested
            // every time.
            _download.DownFile();
        }

        /// <summary>
        /// 下载文件成功
        /// </summary>
        /// <param name="sendObj">当前对象</param>
        /// <param name="pdfFile">PDF文件名</param>
        /// <param name="url">文件下载路径</param>
        /// <param name="responseData">回传数据</param>
        private void AttachmentFileTranOver(object sender, string pdfFile, string url, ref object responseData)
        {
            // Success only hides the loading panel, because the attachment item was already
            // created when the download started.
            HidePdfLoding();
        }

        /// <summary>
        /// 下载文件失败
        /// </summary>
        /// <param name="sendObj">当前对象</param>
        /// <param name="exception">异常</param>
        /// <param name="abort">传出参数，此参数为true时继续下载文件:为false时不继续下载文件</param>
        private void AttachmentFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // Logs the error, hides the loading panel, shows an attachment-specific message, and
            // sets abort to true for the downloader to read.
            LogHelper.WriteLog("澄清疑问-附件下载失败", exception);
            HidePdfLoding();
            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("fujianwenjianxiazaishibaiqingshaohouzaishi", "附件文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
            abort = true;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url">下载的文件地址</param>
        public void DownFile(AttachmentFile attachmentFile)
        {
            // The same Id.Ext naming as for attachments is used, so a file already saved under
            // that name is shown straight away and is not downloaded again.
            _pdfFilePath = Path.Combine(Consts.Instance.GetFileSavePath(), attachmentFile.Id + "." + attachmentFile.Ext);
            attachmentFile.FullFileName = _pdfFilePath;

            if (File.Exists(_pdfFilePath))
            {
                //直接进行加载
                InitPDFShow();
            }
            else
            {
                // The handlers are detached and then attached so that each one is subscribed only
                // once on this downloader before the transfer starts.
                IDownloadFile _download = Consts.Instance.GetDownloadFileInf(attachmentFile.DownloadUrl, _pdfFilePath, Consts.MeberShip.LoginAccount.AccessToken);
                _download.FileTranOver -= new FileTranOver(BiddingInfoFileTranOver);
                _download.FileTransferException -= new FileTransferException(BiddingInfoFileTransferException);
                _download.FileTranOver += new FileTranOver(BiddingInfoFileTranOver);
                _download.FileTransferException += new FileTransferException(BiddingInfoFileTransferException);
                _download.DownFile();
            }
        }

        /// <summary>
        /// 下载文件成功
        /// </summary>
        /// <param name="sendObj">当前对象</param>
        /// <param name="pdfFile">PDF文件名</param>
        /// <param name="url">文件下载路径</param>
        /// <param name="responseData">回传数据</param>
        private void BiddingInfoFileTranOver(object sender, string pdfFile, string url, ref object responseData)
        {
            // InitPDFShow runs first because GetPageCount reads the viewer that InitPDFShow has
            // just stored in Consts.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                InitPDFShow();
            }));
            //获取文件数量
            GetPageCount();
            HidePdfLoding();
        }

        /// <summary>
        /// 下载文件失败
        /// </summary>
        /// <param name="sendObj">当前对象</param>
        /// <param name="exception">异常</param>
        /// <param name="abort">传出参数，此参数为true时继续下载文件:为false时不继续下载文件</param>
        private void BiddingInfoFileTransferException(object sender, Exception exception, ref bool abort)
        {
            // On failure the no-data panel replaces the loading panel before the message is shown.
            LogHelper.WriteLog("澄清疑问-附件下载失败", exception);
            HidePdfLoding();
            ShowNoData();
            CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingshaohouzaishi", "文件下载失败，请稍后再试！"), MessageBoxButtons.OK);
            abort = true;
        }

        /// <summary>
        /// Labels are translated before any loading starts. After that, exactly one of the three
        /// branches runs, chosen by the flags that InitC set.
        /// </summary>
        private void CtrlShowFileAndAttachment_Load(object sender, EventArgs e)
        {
            //初始化标记有
            if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
            {
                InitializeLanguage();
            }

            //初始加载PDF文件
            if (_isShowPathFile)
            {
                // The file is shown only when the path is non-empty and the file exists. Otherwise
                // nothing else happens, and the loading panel shown by InitC stays visible.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    if (!string.IsNullOrEmpty(_pdfFilePath))
                    {
                        if (File.Exists(_pdfFilePath))
                        {
                            //直接进行加载
                            InitPDFShow();
                        }
                    }
                }));
            }
            else if (_needLoadFile)
            {
                //需要下载文件
                InitPdfMainFileAndAttachmentFile();
            }
            else if (!_needLoadFile)
            {
                //不需要下载文件，直接文件路径进行展示
                InitPdfLocalFileAndAttachmentFile();
            }
        }

        /// <summary>
        /// 显示PDF文件
        /// </summary>
        private void InitPDFShow()
        {
            try
            {
                // An empty path shows the no-data panel, a message and a log entry, and skips the
                // viewer code.
                if (string.IsNullOrEmpty(_pdfFilePath))
                {
                    ShowNoData();
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("weizhaodaopdfwenjianqingshaohouzaishi", "未找到PDF文件，请稍后再试！"), MessageBoxButtons.OK);
                    LogHelper.WriteLog("PDF文件路径不正确：" + _pdfFilePath);
                    return;
                }

                // Each call in mode "00" creates a new signature viewer and stores it in the
                // shared Consts.PDFSignature. GetPageCount, GetSignatureCount and the seal methods
                // use whichever instance was stored last.
                if (_pdfShowType == "00")
                {
                    Consts.PDFSignature = new CtrlPDFSignature();
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        Consts.PDFSignature.Dock = DockStyle.Fill;
                        pnlShowMain.Controls.Add(Consts.PDFSignature);
                        Consts.PDFSignature.LoadPDFFile(_pdfFilePath);
                        // The extension check ignores case, so "x.PDF" is shown and "x.docx"
                        // reaches the save dialog. This happens after the file has already been
                        // given to the signature viewer.
                        if (!Path.GetExtension(_pdfFilePath).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                        {
                            // The user picks a folder. If the dialog is cancelled, nothing is
                            // copied and the viewer that was already added stays.
                            var fbd = new FolderBrowserDialog();
                            var filedesc = "选择保存路径";
                            fbd.Description = filedesc;
                            if (fbd.ShowDialog() == DialogResult.OK)
                            {
                                var fileName = System.IO.Path.GetFileName(_pdfFilePath);
                                // Passing true to File.Copy overwrites any file with the same name
                                // in the chosen folder.
                                System.IO.File.Copy(this._pdfFilePath, System.IO.Path.Combine(fbd.SelectedPath, fileName), true);
                                var yesOrNowDesc = Consts.GetLangHelperInstance().GetValueByKey("chengqingqianshifoujilichengkan", "澄清前，需将文件编辑完成并转换成“.pdf”格式文件再上传，是否立即查看？");
                                var caption = Consts.GetLangHelperInstance().GetValueByKey("baocunwenjianchenggong", "保存文件成功！");
                                if (MessageBox.Show(yesOrNowDesc, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                {
                                    // Answering Yes opens the copied file and then the folder that
                                    // contains it.
                                    Process.Start(System.IO.Path.Combine(fbd.SelectedPath, fileName));
                                    Process.Start(fbd.SelectedPath);
                                }
                            }
                        }
                    }));
                }
                else if (_pdfShowType == "01")
                {
                    //显示PDF文件
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        // Mode "01" uses a read-only preview viewer, which is also stored in
                        // Consts, replacing any earlier one.
                        Consts.PDFPreview = new CtrlPDFPreview();
                        Consts.PDFPreview.Dock = DockStyle.Fill;
                        pnlShowMain.Controls.Add(Consts.PDFPreview);
                        Consts.PDFPreview.LoadPDFFile(_pdfFilePath);
                    }));
                }

                // This runs for every mode, so a mode other than "00" or "01" adds no viewer but
                // still clears the loading panels.
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    pnlFormLoading.Visible = false;
                }));

                HidePdfLoding();
            }
            catch (Exception ex)
            {
                // The error is logged before the message is shown; any viewer added before the
                // exception stays.
                LogHelper.WriteLog(ex.Message, ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("chushihuapdfkongjianshibaiqingshaohouzaishi", "初始化PDF控件失败，请稍后再试！"), MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// 加载附件控件
        /// </summary>
        /// <param name="att">附件对象</param>
        private void LoadAttachmentCtrl(AttachmentFile attachmentFile)
        {
            // The item is created on the current thread, while Init, adding it to the flow panel
            // and scrolling all run through ControlInvoke.
            CtrlAttachmentItem ctrlAddAttachment = new CtrlAttachmentItem();
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                //添加附件
                ctrlAddAttachment.Init(attachmentFile);
                ctrlAddAttachment.BringToFront();
                flpAttachments.Controls.Add(ctrlAddAttachment);
                // Setting the scroll position to the maximums scrolls the flow panel to the item
                // that was just added.
                flpAttachments.AutoScrollPosition = new Point(flpAttachments.HorizontalScroll.Maximum, flpAttachments.VerticalScroll.Maximum);
            }));

        }

        /// <summary>
        /// 设置附件栏目
        /// </summary>
        /// <param name="attCount">附件数量</param>
        private void SetAttachmentListStyle(int attCount)
        {

            // Counts above 9 need a wider title. With language support the label and panel become
            // 123 and 139 pixels wide (115 and 131 otherwise). Without it, only the label grows
            // from its designer width of 80 to 90, and only when the count is above 9.
            if (attCount > 9)
            {
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lblAttachmentTitle.Width = 123;
                    pnlAttachmentTitle.Width = 139;
                }
                else
                {
                    lblAttachmentTitle.Size = new Size(90, lblAttachmentTitle.Height);
                }
            }
            else
            {
                if (Consts.GetLangHelperInstance().GetIsSupportLanguage())
                {
                    lblAttachmentTitle.Width = 115;
                    pnlAttachmentTitle.Width = 131;
                }
            }

            //设置位置
            lblAttachmentTitle.Location = new System.Drawing.Point((pnlAttachmentTitle.Width - lblAttachmentTitle.Width) / 2, (pnlAttachmentTitle.Height - lblAttachmentTitle.Height) / 2);
            // Builds the text as prefix, count and suffix, so a count of 12 with the default
            // strings gives "附件(12个)". Before that the label is centred: a 139 by 39 panel with a
            // 123 by 17 label places it at ((139-123)/2, (39-17)/2) = (8, 11).
            lblAttachmentTitle.Text = Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_Attachment", "附件(") + attCount + Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_A", "个)");
        }

        /// <summary>
        /// 初始化语言
        /// </summary>
        private void InitializeLanguage()
        {
            //没有数据页面
            lblNoData.Text = Consts.GetLangHelperInstance().GetValueByKey("QueryClarifyForPM_lblNoData", lblNoData.Text);
            // Each label's current text is passed as the fallback, so a missing key leaves it
            // unchanged. Only the no-data and loading labels are translated here;
            // SetAttachmentListStyle sets the attachment title later.
            lblLoading.Text = Consts.GetLangHelperInstance().GetValueByKey("CtrlChoosePackInfo_lblLoading", lblLoading.Text);
        }

        /// <summary>
        /// 获取文件页数
        /// </summary>
        /// <returns>返回文件页数</returns>
        public int GetPageCount()
        {
            // The display mode decides which shared viewer in Consts is asked for the page count;
            // any mode other than "00" or "01" returns 0 without reading a viewer.
            if (_pdfShowType == "00")
            {
                return ((CtrlPDFPreview)Consts.PDFSignature).GetPageCount();
            }
            else if (_pdfShowType == "01")
            {
                return Consts.PDFPreview.GetPageCount();
            }
            else
                return 0;
        }

        /// <summary>
        /// 获取CA盖章数量
        /// </summary>
        /// <returns></returns>
        public int GetSignatureCount()
        {
            // Reads Consts.PDFSignature whatever the display mode, so the count refers to the
            // signature viewer that InitPDFShow created last.
            return ((CtrlPDFPreview)Consts.PDFSignature).GetSignatureCount();
        }

        /// <summary>
        /// 盖章，写图片到PDF中
        /// </summary>
        public void AddSealByCA()
        {
            // The seal is applied through the shared signature viewer, which InitPDFShow creates
            // only in mode "00".
            var sinature = Consts.PDFSignature.AddSeal();
        }


        /// <summary>
        /// 盖章，写图片到PDF中
        /// </summary>
        public void AddSealByQRCode()
        {
            // Like AddSealByCA, this works on the shared signature viewer that mode "00" creates.
            var sinature = Consts.PDFSignature.AddSealByQRCode();
        }
    }
}
