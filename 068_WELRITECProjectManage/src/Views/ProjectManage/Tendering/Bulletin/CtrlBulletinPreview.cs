/*
 * Shows one tendering document for the current Constants.bulletinId: it downloads the main file
 * and its attachments into a temp folder, loads the main file into a PDF viewer and lists each
 * attachment as a file tile. The constructor turns the bulletin type into a file-type tag.
 * RefreshData starts a background thread that looks up file details for that tag and for a
 * matching attachment tag, then hands control back to the UI thread to download and display the
 * files. Going back closes the viewer, deletes the temp folder and raises OnReturnBulletinList.
 * Publishing calls UploadCms on a background thread and raises the same event when it succeeds.
 */
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    using Comm.Controls.Asynchronous;
    using Comm.Controls.VCL;
    using Comm.Library;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage.BusinessLogic.FileHelper;
    using WELRITEC.ProjectManage.Common;
    using WELRITEC.ProjectManage.Model;
    using WELRITEC.ProjectManage.Properties;
    using WELRITEC.ProjectManage.UserControls;
    using PDF.Interface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public class CtrlBulletinPreview : UserControl
    {
        /// <summary>
        /// Stays null until the first main file loads, then is created once and reused; the resize,
        /// refresh and return handlers each check for null.
        /// </summary>
        private IPdf PdfContainerBulletin;
        /// <summary>
        /// Raised with a null sender and null args, both by the return click and after a successful
        /// publish.
        /// </summary>
        public System.EventHandler OnReturnBulletinList;
        /// <summary>
        /// Folder under the application's resource temp path; it is created on demand during
        /// loading and deleted recursively on return.
        /// </summary>
        private string rootPath = Path.Combine(WELRITEC.BaseLibrary.Application.GetApplicationResTempPath(), "BulletinPreview");
        /// <summary>
        /// Tag passed to GetFileDetail for the main file, which also picks the attachment tag; it
        /// stays null if the enum value matches no case.
        /// </summary>
        private string _fileType;
        private IContainer components;
        public PanelEx pnlBulletinContainer;
        private AsynchLoader asynchLoadBulletinPdf;
        public PanelEx pnlAttachment;
        private FlowLayoutPanel pnlAttachmentContainer;
        private Label label2;
        public PanelEx pnlHead;
        private PictureBox picReturn;
        public PanelEx pnlTail;
        private CtrlRoundPanel btnPublish;
        private LinkLabel llbTitle;
        private PictureBox picPublishBulletin;
        private Label lblInfo;
        private AsynchLoading asynchLoading;

        /// <summary>
        /// The title replaces the head link text and isShowHead toggles the head panel; nothing is
        /// loaded here, so RefreshData must be called afterwards.
        /// </summary>
        public CtrlBulletinPreview(BulletinTypeEnum bulletinType, bool isShowHead, string title = "公告列表")
        {
            this.InitializeComponent();
            switch (bulletinType)
            {
                case BulletinTypeEnum.Bulletin:
                    this._fileType = "bulletin_template_pdf_base";
                    break;

                case BulletinTypeEnum.InvitationLetter:
                    this._fileType = "invitation_template_pdf_base";
                    break;

                case BulletinTypeEnum.CandidateBulletin:
                    this._fileType = "candidate_bulletin_content";
                    break;

                case BulletinTypeEnum.ResultBulletin:
                    this._fileType = "win_bid_result_bulletin_content";
                    break;
                case BulletinTypeEnum.Purfileid:
                    this._fileType = "purfileid";
                    break;
            }

            llbTitle.Text = title;
            pnlHead.Visible = isShowHead;
        }


        /// <summary>
        /// Toggles the bottom panel holding the publish button; a load that finds no main file
        /// hides it again even after it was set to true.
        /// </summary>
        public bool IsShowPublisButton
        {
            get
            {
                return this.pnlTail.Visible;

            }
            set
            {
                this.pnlTail.Visible = value;
            }
        }

        /// <summary>
        /// Hides the missing-file notice, fits any existing viewer to the container, then starts
        /// the asynchronous load.
        /// </summary>
        public void RefreshData()
        {
            lblInfo.Visible = false;
            if (this.PdfContainerBulletin != null) this.PdfContainerBulletin.Control.Size = new System.Drawing.Size(pnlBulletinContainer.Width, pnlBulletinContainer.Height);
            this.InitializeBulletinDisplay();
        }

        private void InitializeBulletinDisplay()
        {
            string lInfo = string.Empty;
            asynchLoading.Visible = true;
            // Tiles are disposed from the last index down because disposing a child removes it
            // from the collection, and counting upward would skip every other tile.
            for (int i = pnlAttachmentContainer.Controls.Count - 1; i >= 0; i--) pnlAttachmentContainer.Controls[i].Dispose();
            pnlAttachmentContainer.Controls.Clear();
            // Both network lookups run on this thread, and every control is touched only inside
            // the Invoke below.
            var t = new Thread(() =>
            {
                List<ProjectManageService.Model.Attachments> bulletinList = FrmMainControl.Manager.GetFileDetail(Constants.bulletinId, this._fileType, ref lInfo);
                lInfo = string.Empty;
                string fileTag = string.Empty;
                // The attachment tag follows the main tag, e.g. candidate_bulletin_content pairs
                // with candidate_bulletin_attachment, while Bulletin and InvitationLetter both
                // fall through to plain attachment.
                if (this._fileType == "win_bid_result_bulletin_content")
                    fileTag = "win_bid_result_bulletin_attachment";
                else if (this._fileType == "candidate_bulletin_content")
                    fileTag = "candidate_bulletin_attachment";
                else if (this._fileType == "purfileid")
                    fileTag = "attrationid";
                else
                    fileTag = "attachment";
                List<ProjectManageService.Model.Attachments> attachmentList = FrmMainControl.Manager.GetFileDetail(Constants.bulletinId, fileTag, ref lInfo);
                // Waits until the control has a window handle, since Invoke needs one to marshal
                // the call.
                while (!this.IsHandleCreated) { }
                this.Invoke(new MethodInvoker(() =>
                {
                    // A null list means the lookup failed and is reported with its message; an
                    // empty list means no file exists and is handled in the else branch below.
                    if (bulletinList == null)
                    {
                        LogHelper.WriteLog("获取公告文件异常，原因：" + lInfo);
                        FrmMessage.Show("获取公告文件异常，原因：" + lInfo);
                    }
                    else
                    {
                        if (bulletinList.Count > 0)
                        {
                            // Only the first entry is shown; its local name is a new GUID in N
                            // format (32 hex digits) plus the server's extension, so each refresh
                            // writes a new file.
                            string fileName = string.Format("{0}.{1}", Guid.NewGuid().ToString("N"), bulletinList[0].Extend);
                            if (!Directory.Exists(this.rootPath))
                            {
                                Directory.CreateDirectory(rootPath);
                            }
                            string localFilePath = Path.Combine(rootPath, fileName);
                            // The extension comes from the server, so the resolved path is checked
                            // against the preview folder before anything is written.
                            if (!IsInsideRootPath(localFilePath))
                            {
                                LogHelper.WriteLog("获取公告文件异常，原因：文件名无效");
                                FrmMessage.Show("获取公告文件异常，原因：文件名无效");
                            }
                            else
                            {
                                WebHelper.DownLoadFile(bulletinList[0].FileId, "bulletin_template_pdf_base", localFilePath);

                                // The viewer is built and added to the container on first use,
                                // sized to the container at that moment.
                                if (PdfContainerBulletin == null)
                                {
                                    this.PdfContainerBulletin = FrmMainControl.Manager.InitializePdfContainer();
                                    this.PdfContainerBulletin.Control.Size = new System.Drawing.Size(pnlBulletinContainer.Width, pnlBulletinContainer.Height);
                                    this.pnlBulletinContainer.Controls.Add(this.PdfContainerBulletin.Control);
                                }
                                this.PdfContainerBulletin.Control.Visible = true;
                                this.PdfContainerBulletin.LoadFile(localFilePath);
                            }
                        }
                        else
                        {
                            // With no main file, the notice is shown and both the publish panel
                            // and any viewer left from an earlier load are hidden.
                            lblInfo.Visible = true;
                            this.pnlTail.Visible = false;
                            if (this.PdfContainerBulletin != null)
                                this.PdfContainerBulletin.Control.Visible = false;
                        }
                       
                    }


                    // Same null convention as the main file: null means the lookup failed and an
                    // empty list adds no tiles.
                    if (attachmentList == null)
                    {
                        FrmMessage.Show("获取公告附件异常，原因：" + lInfo);
                    }
                    else
                    {
                        foreach (ProjectManageService.Model.Attachments attach in attachmentList)
                        {
                            // The local name comes from the server's Title and Extend, placed in its
                            // own subfolder so attachments with the same title and extension do not
                            // share one local path.
                            // The root check below skips any name that resolves outside the
                            // preview folder.
                            string attachFileName = string.Format("{0}.{1}", attach.Title, attach.Extend);
                            string attachLocalFilePath = System.IO.Path.Combine(rootPath, Guid.NewGuid().ToString("N"), attachFileName);
                            if (!IsInsideRootPath(attachLocalFilePath))
                            {
                                LogHelper.WriteLog("获取公告附件异常，附件名无效：" + attachFileName);
                                continue;
                            }

                            // The GUID subfolder in the path does not exist yet, so it is created
                            // before the download writes into it.
                            Directory.CreateDirectory(Path.GetDirectoryName(attachLocalFilePath));
                            //下载附件
                            WebHelper.DownLoadFile(attach.FileId, "winService_winServiceFile_base", attachLocalFilePath);
                            // Each tile points at the downloaded local file, cannot be removed,
                            // and keeps the server FileId.
                            WELRITEC.ProjectManage.UserControls.CtrlAttachmentUp attachmentUi = new WELRITEC.ProjectManage.UserControls.CtrlAttachmentUp(attachLocalFilePath);
                            attachmentUi.IsShowRemoveButton = false;
                            attachmentUi.FileId = attach.FileId;
                            this.pnlAttachmentContainer.Controls.Add(attachmentUi);
                        }
                    }

                    // The loading indicator is cleared only after both lists have been handled on
                    // the UI thread.
                    asynchLoading.Visible = false;
                }));
            });
            // A background thread does not keep the process alive when the application exits.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Both paths are made absolute and the root gets exactly one trailing separator, so with a
        /// root of C:\t\BulletinPreview the base is C:\t\BulletinPreview\ and a sibling path
        /// C:\t\BulletinPreview2\a.pdf fails StartsWith, as does any name whose ..\ segments
        /// resolve above the root; case is ignored.
        /// </summary>
        private bool IsInsideRootPath(string path)
        {
            string basePath = Path.GetFullPath(rootPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        private void picReturn_Click(object sender, EventArgs e)
        {
            try
            {
                // The temp folder is removed only after the viewer reports the document closed, or
                // when no viewer was created.
                if (this.PdfContainerBulletin == null || this.PdfContainerBulletin.CloseDoc(0))
                {
                    // The recursive delete also removes the per-attachment GUID subfolders; any
                    // exception from closing or deleting is only logged.
                    Directory.Delete(rootPath, true);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("返回公告列表界面异常，", ex);
            }

            finally
            {
                // Sits in finally so the host is told to go back even when closing or deleting
                // threw.
                if (OnReturnBulletinList != null)
                {
                    OnReturnBulletinList(null, null);
                }
            }
        }

        private void btnPublish_Click_Event(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Nothing is uploaded unless the user confirms with OK.
            System.Windows.Forms.DialogResult dialogResult = FrmMessage.Show("确认发布？", FrmMessageType.Default);
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                string lInfo = string.Empty;
                // The busy image stays visible while the upload runs and is hidden inside the
                // Invoke on either outcome.
                picPublishBulletin.Visible = true;
                var t = new Thread(() =>
                {
                    // UploadCms reports failure through its return value, with the reason in
                    // lInfo.
                    bool isSucceed = FrmMainControl.Manager.UploadCms(Constants.bulletinId, ref lInfo);
                    while (!this.IsHandleCreated) { }
                    this.Invoke(new MethodInvoker(() =>
                     {
                         if (!isSucceed)
                         {
                             LogHelper.WriteLog("发布至门户失败，原因：" + lInfo);
                             FrmMessage.Show("发布至门户失败，原因：" + lInfo);
                         }
                         else
                         {
                             FrmMessage.Show("发布成功");
                             // Only a successful publish leaves the preview; after a failure the
                             // user stays on this screen.
                             if (OnReturnBulletinList != null)
                             {
                                 OnReturnBulletinList(null, null);
                             }
                         }
                         picPublishBulletin.Visible = false;
                     }));
                });
                t.IsBackground = true;
                t.Start();
            }
        }

        /// <summary>
        /// Keeps the viewer the same size as its container; any exception is swallowed so resizing
        /// never throws from this handler.
        /// </summary>
        private void CtrlBulletinPreview_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.PdfContainerBulletin != null) this.PdfContainerBulletin.Control.Size = new System.Drawing.Size(pnlBulletinContainer.Width, pnlBulletinContainer.Height);
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The head docks to the top, the attachment and publish panels dock to the bottom and the
        /// bulletin container fills the rest. The loading, busy and notice controls have no anchor,
        /// so they keep their relative position as the panel resizes. The return picture and the
        /// title link both route to picReturn_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle borderRenderStyle = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBulletinPreview));
            TBorderRenderStyle style2 = new TBorderRenderStyle();
            TBorderRenderStyle style3 = new TBorderRenderStyle();
            TBorderRenderStyle style4 = new TBorderRenderStyle();
            this.pnlBulletinContainer = new PanelEx();
            this.picPublishBulletin = new PictureBox();
            this.lblInfo = new Label();
            this.asynchLoading = new WELRITEC.ProjectManage.UserControls.AsynchLoading();
            this.asynchLoadBulletinPdf = new AsynchLoader();
            this.pnlAttachment = new PanelEx();
            this.pnlAttachmentContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlHead = new PanelEx();
            this.llbTitle = new System.Windows.Forms.LinkLabel();
            this.picReturn = new PictureBox();
            this.pnlTail = new PanelEx();
            this.btnPublish = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlBulletinContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPublishBulletin)).BeginInit();
            this.pnlAttachment.SuspendLayout();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).BeginInit();
            this.pnlTail.SuspendLayout();
            base.SuspendLayout();
            this.pnlBulletinContainer.BackColor = System.Drawing.Color.White;
            borderRenderStyle.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            borderRenderStyle.LineWidth = 1f;
            this.pnlBulletinContainer.BorderRenderStyle = borderRenderStyle;
            this.pnlBulletinContainer.Controls.Add(this.picPublishBulletin);
            this.pnlBulletinContainer.Controls.Add(this.lblInfo);
            this.pnlBulletinContainer.Controls.Add(this.asynchLoading);
            this.pnlBulletinContainer.Controls.Add(this.asynchLoadBulletinPdf);
            this.pnlBulletinContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBulletinContainer.ForeColor = System.Drawing.Color.Black;
            this.pnlBulletinContainer.Location = new System.Drawing.Point(0, 0x24);
            this.pnlBulletinContainer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlBulletinContainer.Name = "pnlBulletinContainer";
            this.pnlBulletinContainer.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBulletinContainer.Size = new System.Drawing.Size(0x27a, 390);
            this.pnlBulletinContainer.TabIndex = 0x63;
            this.picPublishBulletin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picPublishBulletin.BackColor = System.Drawing.Color.Transparent;
            this.picPublishBulletin.Image = (System.Drawing.Image)resources.GetObject("picPublishBulletin.Image");
            this.picPublishBulletin.Location = new System.Drawing.Point(0x12d, 0xb3);
            this.picPublishBulletin.Name = "picPublishBulletin";
            this.picPublishBulletin.Size = new System.Drawing.Size(0x20, 0x20);
            this.picPublishBulletin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPublishBulletin.TabIndex = 0x92;
            this.picPublishBulletin.TabStop = false;
            this.picPublishBulletin.Visible = false;
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Font = new System.Drawing.Font("Microsoft YaHei", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            this.lblInfo.ForeColor = System.Drawing.Color.Coral;
            this.lblInfo.Location = new System.Drawing.Point(0xed, 0xb5);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0x9f, 28);
            this.lblInfo.TabIndex = 0x93;
            this.lblInfo.Text = "公告文件不存在";
            this.lblInfo.Visible = false;
            this.asynchLoading._loadingInfo = "正在加载文件...";
            this.asynchLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoading.BackColor = System.Drawing.Color.Gray;
            this.asynchLoading.Font = new System.Drawing.Font("Microsoft YaHei", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.asynchLoading.Location = new System.Drawing.Point(0xa7, 0xa3);
            this.asynchLoading.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.asynchLoading.Name = "asynchLoading";
            this.asynchLoading.Size = new System.Drawing.Size(0x137, 0x42);
            this.asynchLoading.TabIndex = 0x94;
            this.asynchLoading.Visible = false;
            this.asynchLoadBulletinPdf.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchLoadBulletinPdf.BackColor = System.Drawing.Color.FromArgb(0x7a, 0, 0, 0);
            this.asynchLoadBulletinPdf.IsShowButton = false;
            this.asynchLoadBulletinPdf.IsShowInCenter = false;
            this.asynchLoadBulletinPdf.ISShowLodding = true;
            this.asynchLoadBulletinPdf.IsShowWindow = true;
            this.asynchLoadBulletinPdf.LoadingInfo = "正在加载公告文件...";
            this.asynchLoadBulletinPdf.Location = new System.Drawing.Point(0x7a, 0x92);
            this.asynchLoadBulletinPdf.Name = "asynchLoadBulletinPdf";
            this.asynchLoadBulletinPdf.Size = new System.Drawing.Size(0x187, 0x62);
            this.asynchLoadBulletinPdf.TabIndex = 0x12;
            this.asynchLoadBulletinPdf.Visible = false;
            this.pnlAttachment.BackColor = System.Drawing.Color.White;
            style2.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style2.LineWidth = 1f;
            style2.ShowTopLine = false;
            this.pnlAttachment.BorderRenderStyle = style2;
            this.pnlAttachment.Controls.Add(this.pnlAttachmentContainer);
            this.pnlAttachment.Controls.Add(this.label2);
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachment.ForeColor = System.Drawing.Color.Black;
            this.pnlAttachment.Location = new System.Drawing.Point(0, 0x1aa);
            this.pnlAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Size = new System.Drawing.Size(0x27a, 0x3b);
            this.pnlAttachment.TabIndex = 0x62;
            this.pnlAttachmentContainer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
            this.pnlAttachmentContainer.Location = new System.Drawing.Point(0x47, 5);
            this.pnlAttachmentContainer.Name = "pnlAttachmentContainer";
            this.pnlAttachmentContainer.Size = new System.Drawing.Size(0x22b, 0x31);
            this.pnlAttachmentContainer.TabIndex = 50;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.label2.Location = new System.Drawing.Point(0x15, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x2c, 0x11);
            this.label2.TabIndex = 0;
            this.label2.Text = "附件：";
            this.pnlHead.BackColor = System.Drawing.Color.White;
            style3.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style3.LineWidth = 1f;
            style3.ShowBottomLine = false;
            this.pnlHead.BorderRenderStyle = style3;
            this.pnlHead.Controls.Add(this.llbTitle);
            this.pnlHead.Controls.Add(this.picReturn);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(0x27a, 0x24);
            this.pnlHead.TabIndex = 100;
            this.llbTitle.ActiveLinkColor = System.Drawing.Color.FromArgb(0x42, 0x75, 0xab);
            this.llbTitle.AutoSize = true;
            this.llbTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.llbTitle.ForeColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
            this.llbTitle.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbTitle.LinkColor = System.Drawing.Color.FromArgb(0x33, 0x33, 0x33);
            this.llbTitle.Location = new System.Drawing.Point(0x23, 11);
            this.llbTitle.Name = "llbTitle";
            this.llbTitle.Size = new System.Drawing.Size(80, 0x11);
            this.llbTitle.TabIndex = 0x3a;
            this.llbTitle.TabStop = true;
            this.llbTitle.Text = "招标公告列表";
            this.llbTitle.VisitedLinkColor = System.Drawing.Color.FromArgb(0x42, 0x75, 0xab);
            this.llbTitle.Click += new System.EventHandler(this.picReturn_Click);
            this.picReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picReturn.Image = Resources.Return;
            this.picReturn.Location = new System.Drawing.Point(12, 9);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new System.Drawing.Size(0x13, 0x13);
            this.picReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 0x39;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new System.EventHandler(this.picReturn_Click);
            this.pnlTail.BackColor = System.Drawing.Color.White;
            style4.LineColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            style4.LineWidth = 1f;
            style4.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = style4;
            this.pnlTail.Controls.Add(this.btnPublish);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(0, 0x1e5);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(0x27a, 0x31);
            this.pnlTail.TabIndex = 0x65;
            this.pnlTail.Visible = false;
            this.btnPublish._ForeColor = System.Drawing.Color.White;
            this.btnPublish._Radius = 12;
            this.btnPublish._Title = "发布";
            this.btnPublish.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPublish.BackColor = System.Drawing.Color.FromArgb(0x46, 0x66, 0xdb);
            this.btnPublish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPublish.Font = new System.Drawing.Font("Microsoft YaHei", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.btnPublish.Location = new System.Drawing.Point(0x106, 5);
            this.btnPublish.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnPublish.Name = "btnPublish";
            this.btnPublish.Size = new System.Drawing.Size(110, 0x26);
            this.btnPublish.TabIndex = 3;
            this.btnPublish.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnPublish_Click_Event);
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 20f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            base.Controls.Add(this.pnlBulletinContainer);
            base.Controls.Add(this.pnlHead);
            base.Controls.Add(this.pnlAttachment);
            base.Controls.Add(this.pnlTail);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0x86);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            base.Name = "CtrlBulletinPreview";
            base.Size = new System.Drawing.Size(0x27a, 0x216);
            base.SizeChanged += new System.EventHandler(this.CtrlBulletinPreview_SizeChanged);
            this.pnlBulletinContainer.ResumeLayout(false);
            this.pnlBulletinContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPublishBulletin)).EndInit();
            this.pnlAttachment.ResumeLayout(false);
            this.pnlAttachment.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).EndInit();
            this.pnlTail.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
