/*
 * Shows one attachment as a small card with a file-type icon, its name, a view button, a save-as
 * button and a delete icon. The owner fills the card with Init when the file is already on disk,
 * or with InitShow when the file only has a download URL. Viewing and saving open the local file
 * directly when FullFileName exists. Otherwise they download it into a credentials folder and
 * finish in FileTransOverLook or FileTransOverOutput, while FileTransException handles failure for
 * both. The buttons stay disabled while an operation runs, and deletion is handed to the owner
 * through DelCert.
 */
using Comm.Controls.VCL;
using WELRITEC.AttachmentModels;
using WELRITEC.BaseLibrary;
using WELRITEC.BidBond.Common;
using WELRITEC.BidBond.Properties;
using WELRITEC.FormBase.Controller;
using WELRITEC.FormBase.Controls;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.FileTransferV3;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Comm.Library.Log;
using Comm.Library.Graphics;

namespace WELRITEC.BidBond.View.Controls
{
    public partial class CtrlCertItem : UserControl
    {
        /// <summary>
        /// Download target. WachFile and btnOper_Click rebuild it as "&lt;credentials
        /// folder&gt;\&lt;Id&gt;.&lt;Ext&gt;" each time; Init first sets it to the local full path.
        /// </summary>
        private string certPath = "";
        private string certName = "";
        /// <summary>
        /// Set by Init or InitShow and read by both button handlers. If it is still null when a
        /// button is clicked, the handler's catch shows the error message.
        /// </summary>
        public AttachmentFile _attachmentFile = null;
        public int CertIndex { get; internal set; }
        /// <summary>
        /// "01" marks a mandatory attachment (the signed invoice application).
        /// </summary>
        public string MustUploadFileType;
        private bool needDownload = false;
        /// <summary>
        /// The credentials folder. It is recomputed on every view or save-as rather than cached.
        /// </summary>
        private string _pathFile = "";
        private string lableName = "";
        /// <summary>
        /// Supplied by the owner to remove this card. picClose_Click passes the card itself so the
        /// owner can tell which one to remove.
        /// </summary>
        public Action<CtrlCertItem> DelCert;
        public CtrlCertItem()
        {
            // InitializeLanguage runs after the designer setup so that its localised texts
            // overwrite the designer's. The name label therefore shows the generic caption until
            // Init or InitShow replaces it.
            InitializeComponent();
            InitializeLanguage();
        }
        /// <summary>
        /// 初始
        /// </summary>
        /// <param name="attachmentFile"></param>
        public void Init(AttachmentFile attachmentFile)
        {
            // A null attachment or a missing local file leaves the card untouched, with its
            // generic caption and no icon.
            if (attachmentFile == null || !File.Exists(attachmentFile.FullFileName)) { return; }
            try
            {
                _attachmentFile = attachmentFile;
                certPath = attachmentFile.FullFileName;
                certName = Path.GetFileNameWithoutExtension(attachmentFile.FullFileName);
                lblCertName.Text = attachmentFile.Name;
                // FileIconUtil picks the icon from the extension of the local path, for example
                // ".pdf" for "C:\x\a.pdf".
                this.picCert.Image = FileIconUtil.GetIconForFileExtension(Path.GetExtension(attachmentFile.FullFileName), true, false).ToBitmap();
            }
            catch(Exception ex)
            {
                // Failures are only logged. Any field assigned before the failing line stays set.
                LogHelper.WriteLog(ex.Message, ex);
            }         
        }
        /// <summary>
        /// 初始
        /// </summary>
        /// <param name="attachmentFile"></param>
        public void InitShow(AttachmentFile attachmentFile)
        {
            // Unlike Init, this does not check for a local file, because this card stands for a
            // remote file that is fetched on demand.
            if (attachmentFile == null) { return; }
            try
            {
                _attachmentFile = attachmentFile;
                _attachmentFile.DownloadUrl = attachmentFile.DownloadUrl;
                _attachmentFile.Ext = attachmentFile.Ext;
                lblCertName.Text = attachmentFile.Name;
                this.picCert.Image = FileIconUtil.GetIconForFileExtension(attachmentFile.Ext, true, false).ToBitmap();
                needDownload = true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }
        private void btnWatch_Click(object sender, EventArgs e)
        {
            WachFile();
        }
        /// <summary>
        /// Both buttons are toggled together so that neither view nor save-as can start while the
        /// other is still waiting on a download.
        /// </summary>
        private void SetBtnEnable(bool enabled)
        {
            btnWatch.Enabled = enabled;
            btnOper.Enabled = enabled;
        }
        private void WachFile()
        {
            try
            {
                // From here, every exit re-enables the buttons. Some do it directly; on the
                // download path the transfer callbacks do it later.
                SetBtnEnable(false);
                // For example, a base path of "D:\Bulletin" gives "D:\Bulletin\credentials\".
                _pathFile = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(), "credentials" + Path.DirectorySeparatorChar);
                if (!Directory.Exists(_pathFile))
                {
                    try
                    {
                        Directory.CreateDirectory(_pathFile);
                    }
                    catch
                    {
                        // The buttons are re-enabled before returning, since no download will
                        // follow.
                        SetBtnEnable(true);
                        LogHelper.WriteLog("创建路径失败");
                        return;
                    }
                }
                // For example, Id "42" and Ext "pdf" give "...\credentials\42.pdf". The dot is
                // added here, so Ext is expected without one.
                certPath = Path.Combine(_pathFile, _attachmentFile.Id + "." + _attachmentFile.Ext);
                // The local file takes priority and is passed straight to Process.Start. No
                // download happens in this case.
                if (File.Exists(_attachmentFile.FullFileName))
                {
                    Process.Start(_attachmentFile.FullFileName);
                    SetBtnEnable(true);
                }
                else
                {
                    // The request carries the logged-in account's access token. The buttons stay
                    // disabled until one of the transfer callbacks re-enables them.
                    IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(_attachmentFile.DownloadUrl, certPath, Consts.MemberShip.LoginAccount.AccessToken);
                    // Removing each handler before adding it keeps it attached only once if the
                    // same download object is handed back again. Otherwise one completion could
                    // open the file twice.
                    downloadFile.FileTranOver -= FileTransOverLook;
                    downloadFile.FileTransferException -= FileTransException;
                    downloadFile.FileTranOver += this.FileTransOverLook;
                    downloadFile.FileTransferException += this.FileTransException;
                    // The result arrives later through the two events. Their handlers do their UI
                    // work inside ControlInvoke on this control.
                    downloadFile.DownFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                // The message is a localised prefix followed by the exception text.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("pingzhengchakanfashengcuowu", "凭证查看发生错误！") + ex.Message, MessageBoxButtons.OK);
                SetBtnEnable(true);
            }
        }
        /// <summary>
        /// Completion handler for viewing. fileName is where the download was written. It opens
        /// that file if it exists, otherwise it warns and logs, and in both cases it re-enables the
        /// buttons.
        /// </summary>
        private void FileTransOverLook(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    if (File.Exists(fileName))
                    {
                        Process.Start(fileName);
                    }
                    else
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("weizhaodaociwenjian", "未找到此文件！"), MessageBoxButtons.OK);
                        LogHelper.WriteLog("保证金-未找到此文件" + fileName);
                    }
                    SetBtnEnable(true);
                }));                
            }
            catch(Exception ex)
            {
                // This catches what the ControlInvoke call throws, then restores the buttons.
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("liulanwenjianshibai", "浏览文件失败！") + ex.Message, MessageBoxButtons.OK);
                SetBtnEnable(true);
            }
        }
        /// <summary>
        /// Completion handler for save-as. It asks for a target folder, copies the downloaded file
        /// there, and offers to open Explorer on the copy. Cancelling the dialog copies nothing but
        /// still re-enables the buttons.
        /// </summary>
        private void FileTransOverOutput(object sender, string fileName, string url, ref object responseData)
        {
            try
            {
                FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                {
                    if (File.Exists(fileName))
                    {
                        FolderBrowserDialog dialog = new FolderBrowserDialog();
                        string text = Consts.GetLangHelperInstance().GetValueByKey("xuanzedaochulujing", "选择导出路径");
                        dialog.Description = text;
                        if (dialog.ShowDialog() == DialogResult.OK)
                        {
                            // The copy keeps the downloaded name (for example "42.pdf") and
                            // overwrites a file of that name in the chosen folder.
                            File.Copy(fileName, Path.Combine(dialog.SelectedPath, Path.GetFileName(fileName)), true);
                            string msg = Consts.GetLangHelperInstance().GetValueByKey("yijingchenggongweinidaochulewenjianshifoudakaimuluchakan", "已经成功为您导出了文件，是否打开目录查看？");
                            string caption = Consts.GetLangHelperInstance().GetValueByKey("daochuwenjianchenggong", "导出文件成功！");
                            if (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                // The "/select," argument makes Explorer open the folder with the
                                // copied file highlighted.
                                Process.Start("Explorer.exe", "/select," + Path.Combine(dialog.SelectedPath, Path.GetFileName(fileName)));
                            }
                        }
                        dialog.Dispose();
                    }
                    else
                    {
                        CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("weizhaodaociwenjian", "未找到此文件！"), MessageBoxButtons.OK);
                        LogHelper.WriteLog("保证金-未找到此文件" + fileName);
                    }
                    SetBtnEnable(true);
                }));                
            }
            catch (Exception ex)
            {
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("liulanwenjianshibai", "浏览文件失败！") + ex.Message, MessageBoxButtons.OK);
                SetBtnEnable(true);
            }
        }
        /// <summary>
        /// Failure handler shared by both download flows. On the UI thread it shows a retry message
        /// and restores the buttons. It then logs the exception and returns abort = true to the
        /// downloader through the ref parameter.
        /// </summary>
        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.Enabled = true;
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("wenjianxiazaishibaiqingchongshi", "文件下载失败，请重试！"), MessageBoxButtons.OK);
                SetBtnEnable(true);
            }));
            LogHelper.WriteLog("附件下载失败", exception);
            abort = true;
        }
        /// <summary>
        /// Uses the same folder and path preparation as WachFile, but ends in a copy instead of
        /// opening the file. A local file is copied at once; a remote one goes through
        /// FileTransOverOutput after downloading.
        /// </summary>
        private void btnOper_Click(object sender, EventArgs e)
        {
            try
            {
                SetBtnEnable(false);
                _pathFile = Path.Combine(ApplicationConsts.GetBulletinPdfFilePath(), "credentials" + Path.DirectorySeparatorChar);
                if (!Directory.Exists(_pathFile))
                {
                    try
                    {
                        Directory.CreateDirectory(_pathFile);
                    }
                    catch
                    {
                        LogHelper.WriteLog("创建路径失败");
                        SetBtnEnable(true);
                        return;
                    }
                }
                certPath = Path.Combine(_pathFile, _attachmentFile.Id + "." + _attachmentFile.Ext);
                if (File.Exists(_attachmentFile.FullFileName))
                {
                    using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                    {
                        string text = Consts.GetLangHelperInstance().GetValueByKey("xuanzedaochulujing", "选择导出路径");
                        folderBrowserDialog.Description = text;
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The original file name is kept and overwrite is on, so a file with
                            // the same name in the chosen folder is replaced.
                            File.Copy(_attachmentFile.FullFileName, Path.Combine(folderBrowserDialog.SelectedPath,
                                Path.GetFileName(_attachmentFile.FullFileName)), true);
                            string msg = Consts.GetLangHelperInstance().GetValueByKey("yijingchenggongweinidaochulewenjianshifoudakaimuluchakan", "已经成功为您导出了文件，是否打开目录查看？");
                            string caption = Consts.GetLangHelperInstance().GetValueByKey("daochuwenjianchenggong", "导出文件成功！");
                            if (MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                Process.Start("Explorer.exe", "/select," +
                                    Path.Combine(folderBrowserDialog.SelectedPath, Path.GetFileName(_attachmentFile.FullFileName)));
                            }
                        }
                    }
                    // Runs whether or not a folder was picked, because the dialog is modal and the
                    // work is already done.
                    SetBtnEnable(true);
                }
                else
                {
                    IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(_attachmentFile.DownloadUrl, certPath, Consts.MemberShip.LoginAccount.AccessToken);
                    // The same remove-then-add pattern as in WachFile, but wired to the save-as
                    // completion handler.
                    downloadFile.FileTranOver -= FileTransOverOutput;
                    downloadFile.FileTransferException -= FileTransException;
                    downloadFile.FileTranOver += this.FileTransOverOutput;
                    downloadFile.FileTransferException += this.FileTransException;
                    downloadFile.DownFile();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("pingzhengchakanfashengcuowu", "凭证查看发生错误！") + ex.Message, MessageBoxButtons.OK);
                SetBtnEnable(true);
            }
        }
        private void picClose_Click(object sender, EventArgs e)
        {
            // Only OK counts as confirmation. What deletion actually does is left to the owner's
            // DelCert.
            if (DialogResult.OK == MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("shifoushanchucipingzheng", "是否删除此凭证？"),
                Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.OKCancel))
            {
                if (this.DelCert != null)
                {
                    this.DelCert(this);
                }
                else
                {
                    // Without a bound DelCert, nothing is removed and the user is warned instead.
                    CtrlNetWarn.MessageShow(this, Consts.GetLangHelperInstance().GetValueByKey("shanchushibaishanchushijianweibangding", "删除失败，删除事件未绑定！"), MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// Hides the delete icon so the user cannot remove this card.
        /// </summary>
        public void HideClose()
        {
            this.picClose.Visible = false;
        }

        private void InitializeLanguage()
        {
            // Each text is looked up by key, with the Chinese text passed as the fallback when the
            // key has no value.
            lblCertName.Text = Consts.GetLangHelperInstance().GetValueByKey("baozhengjinpingzhengsaomiaojian", "保证金凭证扫描件");
            btnWatch.Text = Consts.GetLangHelperInstance().GetValueByKey("chakan", "查看");
            btnOper.Text = Consts.GetLangHelperInstance().GetValueByKey("lingcunwei", "另存为");

        }
    }
}
