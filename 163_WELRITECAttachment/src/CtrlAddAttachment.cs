/*
 * Displays one attachment as a tile with an icon, a name, a preview label and a second label that
 * either removes the tile or saves a copy of the file. Init stores the AttachmentFile in _att and
 * Tag, sets the name and icon, and can prefetch the remote file into a per-attachment cache folder
 * under savePath. Preview, save-as and prefetch all build the same cache path from Id and Ext,
 * start a download through DownloadFileController, and finish in one of three completion handlers.
 * The isSaveAs and saveAsFilePath fields carry a save-as request from the click handler to
 * FileTransOver. While a download runs the control is disabled, and the completion or exception
 * handler enables it again.
 */
using Comm.Library.FileTransferV3;
using Comm.Library.Graphics;
using Comm.Library.Log;
using WELRITEC.AttachmentModels;
using static WELRITEC.Attachment.Controller.AttachmentStatuss;
using WELRITEC.FormBase.Controller;
using WELRITEC.Membership;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.BaseModel.User;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.Attachment
{
    public partial class CtrlAddAttachment : UserControl
    {
        /// <summary>
        /// Only builds the designer layout. Init must be called before any label is clicked,
        /// because the click handlers read _att.
        /// </summary>
        public CtrlAddAttachment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each access calls GetIMemberShip again. The download calls read LoginAccount.AccessToken
        /// from the result.
        /// </summary>
        public static IMemberShip MeberShip { get { return Membership.Membership.GetIMemberShip(); } }

        /// <summary>
        /// Null until Init receives a non-null attachment.
        /// </summary>
        public AttachmentFile _att;//当前附件信息

        /// <summary>
        /// Init reads this in its switch, so it must be set before Init to take effect. Only Read
        /// changes anything: it hides lblDelete.
        /// </summary>
        public AttachmentStatus AttachmentStatus = AttachmentStatus.Unknown;//附件状态

        /// <summary>
        /// Fallback token source in lblLook_Click when the membership has no login account.
        /// </summary>
        public UserInfo LoginUserInfo { get; set; }
        /// <summary>
        /// 初始化附件
        /// </summary>
        /// <param name="att"></param>
        public void Init(AttachmentFile att,string oper="00",string opera="00")
        {
            // A null attachment leaves the control untouched, with no name, no icon and no stored
            // attachment.
            if (att == null)
                return;
            _att = att;
            this.Tag = att;
            switch (AttachmentStatus)
            {
                case AttachmentStatus.Unknown:
                    break;
                case AttachmentStatus.Modify:
                    break;
                case AttachmentStatus.Delete:
                    break;
                case AttachmentStatus.Read://只读情况下不允许删除，允许预览（一般针对非当前任务可查看）
                    lblDelete.Visible = false;
                    break;
            }
            // Only opera "01" prefetches, and only when the attachment has a download URL. Any
            // other value just shows the name and icon.
            if (opera == "01")
            {
                if (!string.IsNullOrEmpty(att.DownloadUrl))
                {
                    Enabled = false;
                    // The cache path is savePath, then Id as a folder, then Id.Ext. For example,
                    // savePath "D:\cache", Id "7" and Ext "docx" give "D:\cache\7\7.docx". The
                    // click handlers build the same path, so they find a prefetched file there.
                    attachmentPath = Path.Combine(savePath+"\\"+att.Id, att.Id + "." + att.Ext);
                    if (!File.Exists(attachmentPath))
                    {
                        Enabled = false;
                        try
                        {
                            // Each handler is removed before it is added, so it is never attached
                            // twice to the download object.
                            IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(att.DownloadUrl, attachmentPath,MeberShip.LoginAccount.AccessToken);
                            downloadFile.FileTranOver -= new FileTranOver(FileTransOverPrefetch);
                            downloadFile.FileTransferException -= new FileTransferException(FileTransException);
                            downloadFile.FileTranOver += new FileTranOver(FileTransOverPrefetch);
                            downloadFile.FileTransferException += new FileTransferException(FileTransException);
                            downloadFile.DownFile();
                        }
                        catch (Exception ex)
                        {
                            // If starting the download throws, the control is enabled again and
                            // any partial cache file is deleted, so later clicks do not treat it
                            // as complete.
                            LogHelper.WriteLog("附件下载失败", ex);
                            Enabled = true;
                            if (File.Exists(attachmentPath))
                            {
                                File.Delete(attachmentPath);
                            }
                        }
                    }
                    else
                    {
                        Enabled = true;
                    }
                }
            }
            // Path.GetFileName keeps only the last segment, so a Name of "a\b\report.pdf" shows as
            // "report.pdf".
            lblFileName.Text = Path.GetFileName(_att.Name);
            picFileExtension.Image = FileIconUtil.GetIconForFileExtension(att.Ext, true, false).ToBitmap();
        }

        /// <summary>
        /// 初始化附件
        /// </summary>
        /// <param name="att"></param>
        /// <param name="userInfo"></param>
        public void Init(AttachmentFile att,UserInfo userInfo)
        {
            if (att == null)
                return;
            // Same setup as the other overload, but with no prefetch.
            LoginUserInfo = userInfo;
            _att = att;
            this.Tag = att;
            switch (AttachmentStatus)
            {
                case AttachmentStatus.Unknown:
                    break;
                case AttachmentStatus.Modify:
                    break;
                case AttachmentStatus.Delete:
                    break;
                case AttachmentStatus.Read://只读情况下不允许删除，允许预览（一般针对非当前任务可查看）
                    lblDelete.Visible = false;
                    break;
            }
            lblFileName.Text = Path.GetFileName(_att.Name);
            picFileExtension.Image = FileIconUtil.GetIconForFileExtension(att.Ext, true, false).ToBitmap();
        }

        /// <summary>
        /// 获取文件全路径名
        /// </summary>
        /// <returns></returns>
        public string GetFileFullPath()
        {
            // Returns an empty string rather than null when there is no local full file name. _att
            // must already be set.
            if(!string.IsNullOrEmpty(_att.FullFileName))
            {
                return _att.FullFileName;
            }
            return "";
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            // When lblDelete.Tag is the string "01", the label acts as save-as. Any other Tag,
            // including null, removes the tile.
            if (lblDelete.Tag != null && lblDelete.Tag.ToString() == "01")
            {
                // isSaveAs stays true until the download ends, so FileTransOver copies the file
                // instead of opening it.
                isSaveAs = true;
                this.Enabled = false;
                SaveFileDialog saveDlg = new SaveFileDialog();
                saveDlg.FileName = _att.Name;
                saveDlg.Filter = "文件|*." + _att.Ext;
                saveDlg.RestoreDirectory = true;
                saveDlg.FilterIndex = 1;
                if (saveDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen path is kept in a field because the copy may happen later, in
                    // FileTransOver.
                    saveAsFilePath = saveDlg.FileName;
                    string fileShowPath = Path.Combine(savePath+"\\"+_att.Id, _att.Id + "." + _att.Ext);
                    // Not cached yet: the file is downloaded into the cache first, and
                    // FileTransOver then copies it to saveAsFilePath.
                    if (!File.Exists(fileShowPath))
                    {
                        Enabled = false;
                        try
                        {
                            isSaveAs = true;
                            IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(_att.DownloadUrl, fileShowPath, MeberShip.LoginAccount.AccessToken);
                            downloadFile.FileTranOver -= new FileTranOver(FileTransOver);
                            downloadFile.FileTransferException -= new FileTransferException(FileTransException);
                            downloadFile.FileTranOver += new FileTranOver(FileTransOver);
                            downloadFile.FileTransferException += new FileTransferException(FileTransException);
                            downloadFile.DownFile();
                        }
                        catch (Exception ex)
                        {
                            // Starting the download failed: the save-as state is cleared, the
                            // control is enabled, the user is told and any partial cache file is
                            // removed.
                            isSaveAs = false;
                            this.Enabled = true;
                            MessageBox.Show(this, "文件保存失败！");
                            LogHelper.WriteLog("文件另存为失败", ex);
                            if (File.Exists(fileShowPath))
                            {
                                File.Delete(fileShowPath);
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // Already cached: copies over any existing file at the chosen path,
                            // then opens the containing folder.
                            File.Copy(fileShowPath, saveAsFilePath, true);
                            System.Diagnostics.Process.Start(Path.GetDirectoryName(saveAsFilePath));
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(this, "文件保存失败！");
                            LogHelper.WriteLog("文件另存为失败", ex);
                        }
                        isSaveAs = false;
                        this.Enabled = true;
                    }
                }
                else
                {
                    // Dialog cancelled: undoes the state set at the top, so later downloads open
                    // their files again.
                    isSaveAs = false;
                    this.Enabled = true;
                }
            }
            else
            {
                // Delete: the tile removes itself from its parent, which must exist, then raises
                // DeldeleFileEvent with the attachment.
                this.Visible = false;
                this.Parent.Controls.Remove(this);
                if (DeldeleFileEvent != null)
                {
                    this.DeldeleFileEvent.Invoke(_att);
                }
            }
        }

        private void lblLook_Click(object sender, EventArgs e)
        {
            try
            {
                // Preview order: the local FullFileName first, then the cached download, then a
                // fresh download.
                if (File.Exists(_att.FullFileName))
                {
                    string ext = Path.GetExtension(_att.FullFileName).ToLower();
                    // Every extension takes the default branch and opens with the shell's
                    // associated application.
                    switch (ext)
                    {
                        default:
                            System.Diagnostics.Process.Start(_att.FullFileName);
                            break;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(_att.DownloadUrl))
                    {
                        string fileShowPath = Path.Combine(savePath+"\\"+_att.Id, _att.Id + "." + _att.Ext);
                        // A file already at the cache path is opened directly, with no download.
                        if (File.Exists(fileShowPath))
                        {
                            System.Diagnostics.Process.Start(fileShowPath);
                            return;
                        }
                        // The per-attachment folder is created before the download so the target
                        // path exists.
                        if (!Directory.Exists(Path.GetDirectoryName(fileShowPath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(fileShowPath));
                        }
                        LogHelper.WriteLog(_att.Name + "附件保存路径:" + fileShowPath);
                        string token = "";
                        // The token comes from the membership login account if there is one.
                        // Otherwise LoginUserInfo must have been set by the second Init.
                        if(MeberShip.LoginAccount!=null)
                        {
                            token = MeberShip.LoginAccount.AccessToken;
                        }else
                        {
                            token = LoginUserInfo.AccessToken;
                        }
                        IDownloadFile downloadFile = DownloadFileController.Instance.GetDownloadFileInf(_att.DownloadUrl, fileShowPath, token);
                        downloadFile.FileTranOver -= new FileTranOver(FileTransOverLook);
                        downloadFile.FileTransferException -= new FileTransferException(FileTransException);
                        downloadFile.FileTranOver += new FileTranOver(FileTransOverLook);
                        downloadFile.FileTransferException += new FileTransferException(FileTransException);
                        downloadFile.DownFile();
                    }
                    else
                    {
                        LogHelper.WriteLog("附件-下载路径为空");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure here is only logged; the user sees no message.
                LogHelper.WriteLog("公共附件-预览附件失败", ex);
            }
        }

        private string attachmentPath = "";
        /// <summary>
        /// Shared between lblDelete_Click and FileTransOver: true means the finished download is
        /// copied, not opened. It is reset on completion, failure and cancel.
        /// </summary>
        private bool isSaveAs = false;
        private string saveAsFilePath = "";
        /// <summary>
        /// Root of the download cache. Defaults to the temp folder and can be changed before Init
        /// or a click.
        /// </summary>
        public string savePath = Path.GetTempPath();

        /// <summary>
        /// Runs on any download failure. It clears the save-as flag, enables the control and shows
        /// a message through ControlInvoke, logs the error, and sets abort to true.
        /// </summary>
        private void FileTransException(object sender, Exception exception, ref bool abort)
        {
            isSaveAs = false;
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.Enabled = true;
                MessageBox.Show(this, "文件下载失败，请重试！");
            }));
            LogHelper.WriteLog("附件下载失败", exception);
            abort = true;
        }

        /// <summary>
        /// Completion handler for downloads started by lblDelete_Click. fileName is the downloaded
        /// cache file.
        /// </summary>
        private void FileTransOver(object sender, string fileName, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.Enabled = true;
            }));
            if (!isSaveAs)
            {
                // When not saving, PDFs open modally in FrmShowPDF titled with the attachment
                // name; other types open with the associated application.
                switch (Path.GetExtension(fileName).ToLower())
                {
                    case ".pdf":
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            using (FrmShowPDF frm = new FrmShowPDF(fileName, _att.Name))
                            {
                                frm.ShowDialog(this);
                            }
                        }));
                        break;
                    default:
                        System.Diagnostics.Process.Start(fileName);
                        break;
                }
            }
            else
            {
                try
                {
                    // Overwrites any existing file at the chosen path, then opens that folder.
                    File.Copy(fileName, saveAsFilePath, true);
                    System.Diagnostics.Process.Start(Path.GetDirectoryName(saveAsFilePath));
                }
                catch (Exception ex)
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        MessageBox.Show(this, "文件保存失败！");
                    }));
                    LogHelper.WriteLog("文件另存为失败", ex);
                }
                isSaveAs = false;
            }
        }

        /// <summary>
        /// Prefetch only fills the cache and opens nothing.
        /// </summary>
        private void FileTransOverPrefetch(object sender, string fileName, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.Enabled = true;
            }));
        }

        /// <summary>
        /// Preview completion: opens the cache folder, then the file itself, with PDFs shown in
        /// FrmShowPDF.
        /// </summary>
        private void FileTransOverLook(object sender, string fileName, string url, ref object responseData)
        {
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.Enabled = true;
            }));
            System.Diagnostics.Process.Start(Path.GetDirectoryName(fileName));
            switch (Path.GetExtension(fileName).ToLower())
            {
                case ".pdf":
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        using (FrmShowPDF frm = new FrmShowPDF(fileName, _att.Name))
                        {
                            frm.ShowDialog(this);
                        }
                    }));
                    break;
                default:
                    System.Diagnostics.Process.Start(fileName);
                    break;
            }
        }

        private void lblFileName_Click(object sender, EventArgs e)
        {
            // Clicking the name behaves exactly like clicking the preview label.
            lblLook_Click(lblFileName, new EventArgs());
        }
        /// <summary>
        /// 设置附件是否可被修改
        /// </summary>
        /// <param name="canModify"></param>
        public void SetCanModify(bool canModify)
        {
            // Overrides the Read-status hiding done in Init, so passing true afterwards shows the
            // label again.
            lblDelete.Visible = canModify;
        }

        /// <summary>
        /// The argument is the attachment of the tile that removed itself.
        /// </summary>
        public delegate void DeldeleFile(AttachmentFile _att);
        public event DeldeleFile DeldeleFileEvent;
    }
}
