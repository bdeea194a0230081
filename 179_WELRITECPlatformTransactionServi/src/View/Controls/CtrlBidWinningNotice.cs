/*
 * Shows one bid-winning notice document inside a user control. Init stores the notice, clears
 * earlier warnings, resets the header and panels, and calls InitViewer. InitViewer either shows a
 * PDF already cached under the notice id or starts a download to that path and shows the loading
 * panel. The download handlers go through FormController.ControlInvoke to hide that panel, then
 * either display the file or place a warning whose retry callback is Refresh, which re-runs Init
 * with the stored notice. ShowFile enables export once a file has been shown, and export copies
 * the cached file to a chosen folder under the title text.
 */
#region using

using WELRITEC.AttachmentModels;
using WELRITEC.Attachment;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controller;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WELRITEC.BidWinNoticeService.Model;
using WELRITEC.Internationalized;
using Comm.Library.Log;

#endregion

namespace WELRITEC.PlatformTransactionServiceFee.View.Controls
{
    /// <summary>
    /// 中标通知书
    /// </summary>
    public partial class CtrlBidWinningNotice : UserControl
    {

        /// <summary>
        /// 中标通知书
        /// </summary>
        BidNoticeInfo _bidNoticeInfo;

        /// <summary>
        /// 存放下载的pdf文件的路径
        /// </summary>
        string _pdfFile;

        public string _title;

        /// <summary>
        /// PDF预览控件
        /// </summary>
        private PDFSignatureLibrary.CtrlPDFPreview PDFShow;
        #region .ctor

        /// <summary>
        ///初始化PDF查看控件
        /// </summary>
        public CtrlBidWinningNotice()
        {
            // InitializeComponent must run first, because InitControlLanguage writes to the labels
            // it creates; if the preview construction below throws, the error is only logged and
            // InitPdf later creates a new preview when PDFShow is null.
            InitializeComponent();
            try
            {
                InitControlLanguage();
                PDFShow = new PDFSignatureLibrary.CtrlPDFPreview();
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("中标通知书——PDF控件初始化失败！" + ex.Message, ex);

            }
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// Raised with no arguments after the back click has closed the PDF and sent this control
        /// behind its siblings.
        /// </summary>
        public event DetailBackHandle DetailBack;
        public delegate void DetailBackHandle();

        /// <summary>
        /// 点击返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picBack_Click(object sender, EventArgs e)
        {
            try
            {
                // All three steps share one try block, so an exception in ClosePDFFile or
                // SendToBack skips raising DetailBack and is only logged.
                PDFShow.ClosePDFFile();
                SendToBack();
                DetailBack?.Invoke();
            }
            catch (System.Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblExport_Click(object sender, EventArgs e)
        {
            try
            {
                // _pdfFile is assigned only in InitViewer, so before any Init it is null and the
                // same message as for a missing file is shown.
                if (!string.IsNullOrEmpty(_pdfFile))
                {
                    if (File.Exists(_pdfFile))
                    {
                        FolderBrowserDialog folder = new FolderBrowserDialog();
                        folder.Description = "选择导出路径";
                        if (folder.ShowDialog() == DialogResult.OK)
                        {
                            // The target name is the current title text plus ".pdf", for example a
                            // title T gives "<selected folder>\T.pdf"; the true argument
                            // overwrites an existing file of that name.
                            File.Copy(_pdfFile, Path.Combine(folder.SelectedPath, lblTitle.Text + ".pdf"), true);
                            if (MessageBox.Show("已经成功为您导出了" + lblTitle.Text + "，是否打开目录查看？", "导出文件成功！", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                            {
                                Process.Start(folder.SelectedPath);
                            }
                        }
                    }
                    else
                    {
                        FrmMessageBox.FrmMessage.ShowModal("PDF文件不存在!");
                    }
                }
                else
                {
                    FrmMessageBox.FrmMessage.ShowModal("PDF文件不存在!");
                }
            }
            catch (Exception exp)
            {
                // Any failure in the dialog, the copy or opening the folder is both shown to the
                // user and logged.
                FrmMessageBox.FrmMessage.ShowModal("导出中标通知书出现错误：" + exp.Message);
                Comm.Library.Log.LogHelper.WriteLog("导出中标通知书出现错误", exp);
            }
        }

        private void CtrlBidWinningNotice_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region Public Method

        public void Init(BidNoticeInfo bidNoticeInfo)
        {
            // Stored before the reset, because ResetForm reads NoticeTitle from it and Refresh
            // replays Init with this same value.
            _bidNoticeInfo = bidNoticeInfo;
            // Removes a warning left on this panel by an earlier failed attempt before trying
            // again.
            CtrlNetWarn.Clear(pnlBidWinningNotice);
            try
            {
                ResetForm();
                InitViewer();
            }
            catch (Exception exp)
            {
                LogHelper.WriteLog("初始化中标通知书文件发生错误", exp);
                // The warning panel is given Refresh as its callback, so acting on the warning
                // runs Init again with the stored notice.
                FormController.Instance.ControlInvoke(this, delegate
                {
                    CommonMessage.MessageInfo message = new CommonMessage.MessageInfo();
                    message.MessageDesc = "初始化中标通知书文件发生错误";
                    CtrlNetWarn.NewInstance(pnlBidWinningNotice, message, Refresh);
                    pnlLoading.Visible = false;
                });
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public override void Refresh()
        {
            // Because this overrides Control.Refresh, any Refresh call on this control reloads the
            // notice instead of only repainting it.
            Init(_bidNoticeInfo);
        }

        /// <summary>
        /// 重置
        /// </summary>
        private void ResetForm()
        {
            CtrlNetWarn.Clear(this);
            pnlShow.Controls.Clear();
            cmsAttachmentstMore.Items.Clear();
            // Export stays disabled until ShowFile has displayed a file.
            SetEnable(false);
            pnlTimeItem.Controls.Clear();
            flpAttachments.Controls.Clear();
            lblTitle.Text = _bidNoticeInfo.NoticeTitle;
            // lblTitle is AutoSize, so its Right follows the new text; with Left 32 and width 107,
            // Right is 139 and export moves to 151.
            lblExport.Left = lblTitle.Right + 12;

        }

        /// <summary>
        /// 设置Enable属性
        /// </summary>
        private void SetEnable(bool enabled)
        {
            this.lblExport.Enabled = enabled;
        }

        /// <summary>
        /// 初始化PDF预览界面
        /// </summary>
        public void InitViewer()
        {
            pnlShow.Controls.Clear();
            if (_bidNoticeInfo != null)
            {
                // The cache name is the notice id plus ".pdf" in the bulletin PDF folder, so id 42
                // gives "42.pdf" and a later Init for the same notice finds the file and skips the
                // download.
                _pdfFile = Path.Combine(BaseLibrary.ApplicationConsts.GetBulletinPdfFilePath(), _bidNoticeInfo.NoticeId + ".pdf");
                if (File.Exists(_pdfFile))
                {
                    ShowFile(_pdfFile);
                }
                else
                {
                    // 设置下载文件的下载信息，配置下载文件的类型，是否需要访问令牌，下载文件保存的地址以及远程的URL地址等等
                        Comm.Library.FileTransferV3.IDownloadFile downloadFile = PlatformTransactionServiceFee.Common.Consts.Instance.GetDownloadFileInf(_bidNoticeInfo.NoticeDownUrl, _pdfFile, PlatformTransactionServiceFee.Common.Consts.MeberShip.LoginAccount.AccessToken);
                        // Detaching before attaching keeps each handler subscribed once on this
                        // download object, even if it already carried these handlers.
                        downloadFile.FileTranOver -= new Comm.Library.FileTransferV3.FileTranOver(WinBiddingInfoFileTranOver);
                        downloadFile.FileTransferException -= new Comm.Library.FileTransferV3.FileTransferException(WinBiddingInfoFileTransferException);
                        downloadFile.FileTranOver += new Comm.Library.FileTransferV3.FileTranOver(WinBiddingInfoFileTranOver);
                        downloadFile.FileTransferException += new Comm.Library.FileTransferV3.FileTransferException(WinBiddingInfoFileTransferException);

                        downloadFile.DownFile();
                        // The loading panel stays visible until either download handler hides it.
                        pnlLoading.Visible = true;
                    
                }
            }
        }


        /// <summary>
        /// 初始化PDF文件
        /// </summary>
        /// <param name="fileName"></param>
        private void WinBiddingInfoFileTranOver(object sender, string fileName, string url, ref object responseData)
        {
            // The UI changes are routed through ControlInvoke against this control; the file path
            // comes from the transfer's own argument, not from _pdfFile.
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLoading.Visible = false;

                ShowFile(fileName);

            });
        }

        private void WinBiddingInfoFileTransferException(object sender, System.Exception exception, ref bool abort)
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLoading.Visible = false;
                CommonMessage.MessageInfo message = new CommonMessage.MessageInfo();
                message.MessageDesc = "下载文件发生错误";
                CtrlNetWarn.NewInstance(pnlBidWinningNotice, message, Refresh);
            });
            // Logging runs outside the invoked delegate, after the warning has been queued.
            Comm.Library.Log.LogHelper.WriteLog("下载中标结果通知书PDF失败", exception);
        }

        private void ShowFile(string fPath)
        {
            if (!string.IsNullOrEmpty(fPath))
            {
                if (File.Exists(fPath))
                {
                    // The extension is lower-cased, so ".PDF" and ".Png" match the cases below.
                    switch (Path.GetExtension(fPath).ToLower())
                    {
                        case ".jpg":
                        case ".png":
                            // Image files get a viewer from FileViewer, which replaces everything
                            // in pnlShow and fills it.
                            Control picViewer = null;
                            var viewer = FileViewer.FileViewer.Instance;
                            picViewer = viewer.GetControl(Path.GetExtension(fPath).ToLower(), fPath);
                            pnlShow.Controls.Clear();
                            picViewer.Dock = DockStyle.Fill;
                            picViewer.Parent = pnlShow;
                            pnlShow.Controls.Add(picViewer);
                            break;
                        case ".pdf":
                            // Each PDF display builds a fresh preview control through InitPdf
                            // before loading the file.
                            InitPdf();
                            PDFShow.LoadPDFFile(fPath);
                            break;
                        default:
                            // For any other extension the user is asked whether to open it in the
                            // system's default program; export is enabled afterwards whichever
                            // answer is given.
                            if (DialogResult.OK == MessageBox.Show("使用系统默认程序打开此文件？", "提示", MessageBoxButtons.OKCancel))
                            {
                                System.Diagnostics.Process.Start(fPath);
                            }
                            break;
                    }

                    SetEnable(true);
                }
            }
        }

        public bool InitPdf()
        {
            // The previous preview is closed and disposed before a new one is created and docked
            // into pnlShow; the method returns true on every path.
            if (PDFShow != null)
            {
                PDFShow.ClosePDFFile();
                PDFShow.Dispose();
            }
            PDFShow = new PDFSignatureLibrary.CtrlPDFPreview();
            PDFShow.Dock = DockStyle.Fill;
            pnlShow.Controls.Add(PDFShow);
            return true;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 窗体大小变化时使加载提示居中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CtrlBidWinningNotice_SizeChanged(object sender, EventArgs e)
        {
            // Centres the loading panel over the control; at 1014×730 with a 200×100 panel it
            // lands at (407, 315).
            pnlLoading.Location = new Point((Width - pnlLoading.Width) / 2, (Height - pnlLoading.Height) / 2);
        }
        #endregion

        #region 多语言相关

        private void InitControlLanguage()
        {
            try
            {
                // Each key is this prefix joined to a control name, for example
                // "CtrlBidWinningNoticelblTitle", and each lookup is also given the built-in text;
                // ResetForm later replaces the title with the notice title.
                string key = "CtrlBidWinningNotice";
                lblTitle.Text = PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(key + "lblTitle", "中标通知书查看");
                lblExport.Text = PlatformTransactionServiceFee.Common.Consts.GetLangHelperInstance().GetValueByKey(key + "lblExport", "导出");
            }
            catch (Exception exp)
            {
                // On failure only a log entry is written, and the labels keep their designer
                // texts.
                LogHelper.WriteLog("初始化多语言", exp);
            }
        }
        #endregion
    }
}
