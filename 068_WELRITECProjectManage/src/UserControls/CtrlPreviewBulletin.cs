/*
 * Shows one bulletin and its attachments for a business ID: RefreshData fetches two file lists,
 * one for the bulletin type and one for the attachment type, on a background thread, then moves to
 * the UI thread. There the first bulletin file is downloaded into a temporary preview folder and
 * opened in a PDF viewer, and each attachment is downloaded and shown as a CtrlAttachmentUp tile.
 * The folder under rootPath is shared by both steps: it is wiped and recreated before the bulletin
 * download and deleted again when the user returns. The viewer is created for the first bulletin
 * that has a file, reused on later refreshes and resized whenever the control resizes. Clicking
 * the back icon or the title closes the document and raises OnReturnBulletinListMainForm.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Words;
using Aspose.Words.Saving;
using Comm.Controls.Asynchronous;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
using WELRITEC.ProjectManage.Model;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService.Model;
using PDF.Interface;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 招标公告预览控件
    /// </summary>
    public partial class CtrlPreviewBulletin : UserControl
    {
        /// <summary>
        /// Temporary folder for downloaded files. All of it is deleted before each bulletin
        /// download and when returning to the list, so nothing else should be kept here.
        /// </summary>
        private string rootPath = Path.Combine(BaseLibrary.Application.GetApplicationResTempPath(), "BulletinPreview");
        /// <summary>
        /// Created lazily by InitializeBulletinDisplay and kept for the control's lifetime. It
        /// stays null until a bulletin with at least one file has been shown.
        /// </summary>
        private IPdf PdfContainer;
        /// <summary>
        /// Raised from picReturn_Click with null sender and args, after cleanup, whether or not the
        /// cleanup succeeded.
        /// </summary>
        public EventHandler OnReturnBulletinListMainForm;

        /// <summary>
        /// These three fields hold the constructor's values and are passed to GetFileDetail: the
        /// business ID goes with the bulletin type for the document and with the attachment type
        /// for the attachments.
        /// </summary>
        private string _bulletinType;
        private string _attachmentType;
        private string _bizId;

        /// <summary>
        /// 创建一个预览招标公告的控件对象
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="bizId">业务ID</param>
        /// <param name="bulletinType">公告类型</param>
        /// <param name="attachmentType">附件类型</param>
        public CtrlPreviewBulletin(string title, string bizId, string bulletinType, string attachmentType)
        {
            InitializeComponent();

            //标题
            llbTitle.Text = title;

            _bizId = bizId;
            _bulletinType = bulletinType;
            _attachmentType = attachmentType;

        }

        /// <summary>
        /// 刷新界面显示
        /// </summary>
        public void RefreshData()
        {
            // Clears any earlier "file not found" message. InitializeBulletinDisplay shows it
            // again only when the bulletin list comes back empty.
            this.lblInfo.Visible = false;
            this.InitializeBulletinDisplay();
        }

        #region 初始化呈现招标公告
        /// <summary>
        /// 初始化呈现招标公告
        /// </summary>
        private void InitializeBulletinDisplay()
        {
            try
            {
                // Captured by the closures below: GetFileDetail writes the failure reason into it
                // through ref, and the UI delegate later reads it for the log and the message.
                string lInfo = string.Empty;

                this.asynchLoading.Visible = true;
                // Only the two service calls run on this thread; the downloads and all control
                // changes happen in mi on the UI thread. IsBackground lets the process exit while
                // this thread is still waiting.
                new Thread(new ThreadStart(() =>
                {
                    try
                    {
                    // The code below treats a null list as a failed call, with the reason in the
                    // ref string, and an empty list as no file.
                    var bulletinList = FrmMainControl.Manager.GetFileDetail(_bizId, _bulletinType, ref lInfo);
                    string attachmentInfo = string.Empty;
                    var attachmentList = FrmMainControl.Manager.GetFileDetail(_bizId, _attachmentType, ref attachmentInfo);


                    MethodInvoker mi = new MethodInvoker(() =>
                    {
                        if (bulletinList == null)
                        {
                            LogHelper.WriteLog("获取公告文件异常，原因：" + lInfo);
                            FrmMessage.Show("获取公告文件异常，原因：" + lInfo);
                        }
                        else
                        {
                            if (bulletinList.Count > 0)
                            {
                                // Only the first bulletin entry is used, saved under a fresh GUID
                                // name with its extension; for example, extension "pdf" gives a
                                // 32-hex-digit name plus ".pdf" directly under rootPath.
                                string fileName = string.Format("{0}.{1}", Guid.NewGuid().ToString("N"), bulletinList[0].Extend);
                                // If the combined name does not resolve to a file inside rootPath,
                                // GetPathInRoot returns null and a GUID name without extension is
                                // used instead.
                                string filePath = GetPathInRoot(fileName) ?? Path.Combine(rootPath, Guid.NewGuid().ToString("N"));

                                try
                                {
                                    // Emptying the folder removes files from earlier loads. Any
                                    // error here is swallowed and the download goes ahead.
                                    if (Directory.Exists(rootPath))
                                    {
                                        Directory.Delete(rootPath, true);
                                    }

                                    Directory.CreateDirectory(rootPath);
                                }
                                catch (Exception)
                                {
                                }

                                WebHelper.DownLoadFile(bulletinList[0].FileId, "bulletin_template_pdf_base", filePath);

                                // Created once and added to the panel at the panel's current size;
                                // CtrlPreviewBulletin_SizeChanged keeps the sizes matched
                                // afterwards.
                                if (PdfContainer == null)
                                {
                                    PdfContainer = FrmMainControl.Manager.InitializePdfContainer();
                                    PdfContainer.Control.Size = new Size(this.pnlBulletinContainer.Width, this.pnlBulletinContainer.Height);
                                    this.pnlBulletinContainer.Controls.Add(PdfContainer.Control);
                                }

                                PdfContainer.Control.Visible = true;
                                PdfContainer.LoadFile(filePath);
                            }
                            else
                            {
                                // An empty bulletin list shows the "file not found" label and
                                // hides any viewer left from an earlier load.
                                this.lblInfo.Visible = true;
                                if (PdfContainer != null)
                                    PdfContainer.Control.Visible = false;
                            }
                        }

                        // Walks backwards because disposing a child removes it from Controls and
                        // shifts the later indices. Only attachment tiles are removed; other child
                        // types stay in place.
                        for (int i = this.pnlAttachmentContainer.Controls.Count - 1; i >= 0; i--)
                        {
                            if (this.pnlAttachmentContainer.Controls[i] is CtrlAttachmentUp)
                                this.pnlAttachmentContainer.Controls[i].Dispose();
                        }

                        // The attachment list is handled separately from the bulletin result, so a
                        // failure on one side still lets the other load.
                        if (attachmentList == null)
                        {
                            LogHelper.WriteLog("获取公告附件异常，原因：" + attachmentInfo);
                            FrmMessage.Show("获取公告附件异常，原因：" + attachmentInfo);
                        }
                        else
                        {
                            foreach (var template in attachmentList)
                            {
                                // Attachments keep their server title as file name; names that
                                // would leave the folder are logged and skipped. Each goes into its
                                // own subfolder, so two attachments with the same title and
                                // extension do not share one path.
                                string fileName = string.Format("{0}.{1}", template.Title, template.Extend);
                                string filePath = GetPathInRoot(fileName);
                                if (filePath == null)
                                {
                                    LogHelper.WriteLog("公告附件文件名无效：" + fileName);
                                    continue;
                                }
                                // Only the file-name part of the validated path is kept and placed
                                // under a new GUID subfolder. That subfolder must be created
                                // before the download writes into it.
                                filePath = Path.Combine(rootPath, Guid.NewGuid().ToString("N"), Path.GetFileName(filePath));
                                Directory.CreateDirectory(Path.GetDirectoryName(filePath));

                                WebHelper.DownLoadFile(template.FileId, "winService_winServiceFile_base", filePath);

                                CtrlAttachmentUp ctrl = new CtrlAttachmentUp(filePath);
                                // The remove button is hidden in this preview, and FileId links
                                // the tile to the server file.
                                ctrl.IsShowRemoveButton = false;
                                ctrl.FileId = template.FileId;

                                this.pnlAttachmentContainer.Controls.Add(ctrl);
                            }
                        }

                        // Reached only when nothing above throws. An exception inside mi is
                        // rethrown by Invoke on the worker thread and logged by the catch there.
                        this.asynchLoading.Visible = false;

                    });

                    #region while

                    // Waits until the control has a window handle and the call comes from a thread
                    // other than the UI thread, then runs mi on the UI thread once and leaves the
                    // loop.
                    while (true)
                    {
                        if (this.IsHandleCreated && this.InvokeRequired)  //程序已启动
                        {
                            Invoke(mi);
                            break;
                        }
                    }
                    #endregion 
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog("生成招标公告文件异常，", ex);
                    }
                })) { IsBackground = true }.Start();
            }
            catch (Exception ex)
            {
                // Catches only failures while creating or starting the thread; errors on the
                // thread itself are logged by the inner catch.
                LogHelper.WriteLog("生成招标公告文件异常，", ex);
            }
        }
        #endregion

        /// <summary>
        /// 取得位于公告预览目录下的文件路径，不在该目录下时返回 null
        /// </summary>
        private string GetPathInRoot(string fileName)
        {
            // Normalises the root to a full path with exactly one trailing separator, so the
            // prefix test below cannot match a sibling folder such as "BulletinPreview2".
            string rootFullPath = Path.GetFullPath(rootPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Path.GetFileName drops any directory part before combining: "a\b.pdf" becomes
            // "b.pdf" under the root, while ".." stays ".." and resolves to the root's parent.
            string filePath = Path.GetFullPath(Path.Combine(rootFullPath, Path.GetFileName(fileName)));
            // Returns the path only if it lies strictly below the root. The parent reached through
            // ".." fails the prefix test, and a name that resolves to the root itself fails the
            // length test.
            return filePath.StartsWith(rootFullPath, StringComparison.OrdinalIgnoreCase) && filePath.Length > rootFullPath.Length ? filePath : null;
        }

        #region Return
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder is deleted only when there is no viewer or the viewer agrees to close
                // its document. A deletion error, including a missing folder, is logged and does
                // not stop the return.
                if (PdfContainer == null || PdfContainer.CloseDoc(PdfLayoutSpecialEnum.CloseAccept))
                {
                    Directory.Delete(rootPath, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("返回公告列表界面异常，", ex);
            }
            finally
            {

                // Runs in finally, so the owner is always sent back to the list, even after an
                // error above.
                if (OnReturnBulletinListMainForm != null)
                {
                    OnReturnBulletinListMainForm(null, null);
                }
            }
        }
        #endregion

        private void CtrlPreviewBulletin_SizeChanged(object sender, EventArgs e)
        {
            // Before the first bulletin is shown there is no viewer to resize.
            if (this.PdfContainer == null)
                return;

            this.PdfContainer.Control.Size = new Size(this.pnlBulletinContainer.Width, this.pnlBulletinContainer.Height);
        }



    }
}
