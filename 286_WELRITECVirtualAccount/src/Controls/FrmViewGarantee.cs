/*
 * Shows the guarantee files of one virtual account, with a file list on the left, a PDF preview on
 * the right and an export button. The Load handler starts a background thread that fetches the
 * list using the account's tender, pack and stage ids, then binds it on the UI thread through
 * Invoke. Selecting a row maps it to a path in a temp-folder cache. A cached file is previewed at
 * once; otherwise a new thread downloads it, and the completion callback previews it only if that
 * row is still selected. Export copies the cached file of the selected row to a folder the user
 * picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using WELRITEC.FrmMessageBox;
using WELRITEC.AttachmentModels;
using WELRITEC.VirtualAccountModels;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.VirtualAccount.Controller;
using Comm.Controls.Asynchronous;
using Comm.Library.Log;
using Comm.Library.SystemUtils;
using Comm.Library.FileTransferV3;
using Comm.Library.Zip;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula;
using NPOI.SS.UserModel;
using WELRITEC.Membership;
using WELRITEC.InvoiceService;
using ObjectListViewEx;

#region using PDF
using WELRITEC.PDFSignatureLibrary;
#endregion

namespace WELRITEC.VirtualAccount.Controls
{
    /// <summary>
    /// 查看保函窗体
    /// </summary>
    public partial class FrmViewGarantee : SkinForm.FormUI.FrmSkin
    {
        #region 成员变量
        /// <summary>
        /// Replaced wholesale on each load and bound directly to the list view, so rows are these
        /// same objects.
        /// </summary>
        private List<AttachmentFile> _AttachmentFileList = new List<AttachmentFile>();
        private VirtualAccountInfo _VirtualAccountInfo = null;
        /// <summary>
        /// Root of the download cache; each account's files go in a subfolder named after its
        /// TenderId.
        /// </summary>
        private string savePath = Path.GetTempPath();
        /// <summary>
        /// The last selected row; its FullFileName is rewritten to the cache path on selection and
        /// then read by the download callback and by export.
        /// </summary>
        private AttachmentFile _currentItem = null;
        /// <summary>
        /// Each new download overwrites this, so it holds only the most recently started
        /// downloader.
        /// </summary>
        private IDownloadFile _fileDownload;
        private CtrlPDFPreview PDFShow = null;
        #endregion

        #region 构造函数
        /// <summary>
        /// The designer layout must exist before InitControlState configures the list column and
        /// before the preview is added to pnlMain.
        /// </summary>
        public FrmViewGarantee()
        {
            InitializeComponent();
            //初始化控件
            InitControlState();
            InitPDFEditorSignContrl();
        }
        #endregion

        /// <summary>
        /// Must be called before the form loads, since the Load thread reads TenderId, PackId and
        /// StageId from this value; if it is null, that thread's catch shows the failure message
        /// and closes the form.
        /// </summary>
        public void initData(VirtualAccountInfo virtualAccountInfo)
        {
            _VirtualAccountInfo = virtualAccountInfo;
        }

        #region 初始化PDF编辑签章控件
        private void InitPDFEditorSignContrl()
        {
            PDFShow = new CtrlPDFPreview();
            if (PDFShow != null)
            {
                //添加签章控件
                if (!pnlMain.Controls.Contains(PDFShow))
                {
                    pnlMain.Controls.Add(PDFShow);
                    PDFShow.Dock = DockStyle.Fill;
                }
            }
        }
        #endregion

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControlState()
        {
            #region 初始化附件文件列表

            GuaranteeFileObjListView.HideSelection = false;
            GuaranteeFileObjListView.CheckBoxes = false;
            GuaranteeFileObjListView.TreeColumnRenderer.IsShowLines = false;

            SysImageListHelper sysImageListHelper = new SysImageListHelper(GuaranteeFileObjListView);
            // Each row's icon comes from the system image list, keyed on its FullFileName; rows
            // whose FullFileName is null or empty get no icon.
            olvDocumentName.ImageGetter = new ImageGetterDelegate((x) =>
            {
                if (x != null)
                {
                    AttachmentFile bidFormat = (AttachmentFile)x;

                    //加载文件对应类型的图标
                    if (String.IsNullOrEmpty(bidFormat.FullFileName))
                    {
                        return null;
                    }

                    return sysImageListHelper.GetImageIndex(bidFormat.FullFileName);
                }

                return null;
            });

            #endregion
        }

        #region InitLookGuarantee
        /// <summary>
        /// InitLookGuarantee
        /// </summary>
        private void InitLookGuarantee()
        {
            // Runs on a background thread, so every UI access below goes through Invoke, which
            // blocks this thread until the UI delegate finishes.
            try
            {
                String errorInfo = "";
                _AttachmentFileList = null;
                _AttachmentFileList = VirtualAccountController.Instance.GetElgApplyInfo(_VirtualAccountInfo.TenderId,
                    _VirtualAccountInfo.PackId, _VirtualAccountInfo.StageId, ref errorInfo);
                // A null list and an empty list are handled alike: the user is told loading failed
                // and the form closes.
                if (_AttachmentFileList != null && _AttachmentFileList.Count > 0)
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        GuaranteeFileObjListView.SetObjects(_AttachmentFileList);
                        GuaranteeFileObjListView.Refresh();
                        // Setting SelectedIndex to 0 raises SelectedIndexChanged, so the first
                        // file starts previewing or downloading with no user action.
                        if (GuaranteeFileObjListView.Items.Count > 0)
                        {
                            //初始GuaranteeFileObjListView选中第一项
                            GuaranteeFileObjListView.SelectedIndex = 0;
                        }
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(delegate
                    {
                        ExportFileLoding.Visible = false;
                        FrmMessage.Show("加载保函文件失败，请稍后重试。");
                        this.Close();
                    }));
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("加载保函文件失败", ex);
                // This path runs on the background thread, so like the branches above it
                // marshals to the UI thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    FrmMessage.Show("加载保函文件失败，请稍后重试。");
                    this.Close();
                }));
            }
        }
        #endregion

        #region SignFileObjListView_SelectedIndexChanged
        /// <summary>
        /// SignFileObjListView_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SignFileObjListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ObjectListView objListView = (ObjectListView)sender;
            if (objListView.SelectedItem == null)
            {
                return;
            }

            // The sender was already checked for a selection; the row object is read from the same
            // list view.
            AttachmentFile tempItem = (AttachmentFile)GuaranteeFileObjListView.SelectedItem.RowObject;
            _currentItem = tempItem;

            // Example: temp path, TenderId "T1", Id "42" and Ext "pdf" give <temp>\T1\42.pdf;
            // files are named by Id rather than display Name, so rows with equal names map to
            // separate files when their Ids differ.
            var savePaths = Path.Combine(savePath, _VirtualAccountInfo.TenderId);
            if (!Directory.Exists(savePaths))
            {
                Directory.CreateDirectory(savePaths);
            }
            _currentItem.FullFileName = Path.Combine(savePaths, tempItem.Id + "." + tempItem.Ext);

            //如果文件已经下载则直接打开
            if (File.Exists(_currentItem.FullFileName))
            {
                // A file left in the cache by an earlier selection or an earlier run of the form
                // is reused without downloading.
                ExportFileLoding.Visible = false;
                PDFShow.LoadPDFFile(_currentItem.FullFileName);
            }
            else
            {
                ExportFileLoding.Visible = true;
                ExportFileLoding.LoadingInfo = "正在加载保函文件...";
                // Each selection that misses the cache starts a new thread, which downloads the
                // row it was started for.
                AttachmentFile downloadItem = _currentItem;
                Thread loadingBidFormatThread = new Thread(() => DownloadFile(downloadItem));
                // As a background thread it does not keep the process alive if the form and app
                // exit mid-download.
                loadingBidFormatThread.IsBackground = true;
                loadingBidFormatThread.Start();
            }
        }
        #endregion

        #region FrmSignContract_Load
        private void FrmSignContract_Load(object sender, EventArgs e)
        {
            // The loader stays visible until a file is previewed, the list comes back empty, or a
            // download fails.
            ExportFileLoding.Visible = true;
            //异步初始化附件列表
            Thread initBidFormatListThread = new Thread(new ThreadStart(InitLookGuarantee));
            initBidFormatListThread.IsBackground = true;
            initBidFormatListThread.Start();
        }
        #endregion

        #region 下载文件方法
        /// <summary>
        /// Downloads whatever row _currentItem holds at call time.
        /// </summary>
        public void DownloadFile()
        {
            DownloadFile(_currentItem);
        }

        private void DownloadFile(AttachmentFile item)
        {
            // Thread and retry counts are read from system settings on every download.
            int nMaxFileTransferThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int nFileTransferExceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            IDownloadFile fileDownload = FileTransferFactory.GetDownloadFileIntf(item.FullFileName, item.DownloadUrl,
                nMaxFileTransferThreadCount,
                nFileTransferExceptionRetryTimes);
            _fileDownload = fileDownload;
            // Removing before adding keeps each handler attached only once, even if the factory
            // returns an instance that already has them.
            fileDownload.FileTranOver -= new FileTranOver(downLoadReceipt_FileTranOver);
            fileDownload.FileTransferException -= new FileTransferException(downLoadReceipt_FileTransferException);
            fileDownload.FileTranOver += new FileTranOver(downLoadReceipt_FileTranOver);
            fileDownload.FileTransferException += new FileTransferException(downLoadReceipt_FileTransferException);
            // Runs on the calling thread; both handlers marshal their UI work back with Invoke.
            fileDownload.DownFile();
        }

        /// <summary>
        /// Example: row A starts downloading, then row B is selected; when A finishes, its file
        /// name differs from B's path, so the loader and preview are left for B.
        /// </summary>
        void downLoadReceipt_FileTranOver(object sender, String fileName, string url, ref object responseData)
        {
            MethodInvoker mi = delegate
            {
                // Only the download for the selected row updates the preview.
                if (_currentItem == null || !string.Equals(_currentItem.FullFileName, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }
                //加载PDF文件
                ExportFileLoding.Visible = false;
                // The preview loads only if the reported file is actually on disk; the loader is
                // hidden either way.
                if (File.Exists(fileName))
                {
                    PDFShow.LoadPDFFile(fileName);
                }
            };
            this.Invoke(mi);
        }

        /// <summary>
        /// Unlike the completion handler, this does not check which row failed, so any failing
        /// download hides the loader and shows its message.
        /// </summary>
        void downLoadReceipt_FileTransferException(object sender, Exception exception, ref bool abort)
        {
            MethodInvoker mi = delegate
            {
                try
                {
                    ExportFileLoding.Visible = false;
                    FrmMessage.Show("加载保函文件失败，请关闭当前窗体重新加载！" + exception.Message);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                }
            };
            this.Invoke(mi);
            // Set only after Invoke returns, that is, after the message box has been closed on the
            // UI thread.
            abort = true;
        }
        #endregion

        #region btnExport_Click
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // Until a row is selected _currentItem is null; the resulting exception is caught
                // below and reported as an export failure.
                if (!string.IsNullOrEmpty(_currentItem.FullFileName))
                {
                    FolderBrowserDialog fbd = new FolderBrowserDialog();
                    string Description = "请选择导出保函文件的路径";
                    fbd.Description = Description;
                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        if (File.Exists(_currentItem.FullFileName))
                        {
                            // The exported name uses the display Name plus Ext, e.g. "Guarantee"
                            // and "pdf" give Guarantee.pdf, and a file of that name in the chosen
                            // folder is overwritten.
                            File.Copy(_currentItem.FullFileName, Path.Combine(fbd.SelectedPath, _currentItem.Name + "."+_currentItem.Ext), true);
                            FrmMessage.Show("已成功导出保函文件。");
                        }
                        else
                        {
                            FrmMessage.Show("导出保函文件失败,文件不存在。");
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                FrmMessage.Show("导出保函文件失败。" + exp.Message);
            }
        }
        #endregion

        #region 关闭
        private void FrmViewContract_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
