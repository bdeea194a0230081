using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WELRITEC.BidLibrary.View;
using LinQManage.Models;
using System.IO;
using Comm.Library.XML;
using WELRITEC.BaseModel.PriceFrm.Model;
using WELRITEC.FormBase.BeginPointOfLabe;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.Membership.ViewModel;
using WELRITEC.Membership.ViewModel.FrmView;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using WELRITEC.BaseHelper;
using WELRITEC.CommonService;
using WELRITEC.QualificationModels;
using WELRITEC.Res;
using System.Reflection;
using Comm.Library.AsposeHelper;
using Comm.Library.FileTransferV3;
using WELRITEC.QualificationModels.BidFile.ViewModel;
using DbLinq.Vendor;
using Comm.Library.Zip;
using ICSharpCode.SharpZipLib.Zip;

namespace WELRITEC.BidLibrary
{
    /// <summary>
    /// The instance part holds the panels and attachment lists of one editor; the static members
    /// need no instance and work only on paths from configuration and arguments.
    /// </summary>
    public class FileHelper
    {

        /// <summary>
        /// Main panel for attachment controls; panelPicturebox is kept as its last child because
        /// every add removes it and then adds it again after the new control.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel;
        /// <summary>
        /// Trailing panel of flowLayoutPanel; Disposeimg takes it out without putting it back.
        /// </summary>
        private Panel panelPicturebox;
        /// <summary>
        /// Chooses the lookup rule in ac_EventAttachmentControl: true matches
        /// AttachmentFileWithSignlist entries by FileName, false matches StructAddImagelist entries
        /// by the file name in DownloadUrl.
        /// </summary>
        private bool IsAdd;
        /// <summary>
        /// Inserted into every DownloadUrl as "-" + FolderName + "\Images\" + guid file name, so
        /// its format decides the relative path that CopyAttToCurrentyEditPath later resolves.
        /// </summary>
        private string FolderName;//文件夹名字,格式：COOK/ProjectID/ClinteId
        /// <summary>
        /// Second panel, used only for attachment type "01"; it is null unless the constructor
        /// received it, so adding a "01" attachment requires both optional arguments.
        /// </summary>
        private FlowLayoutPanel flpAcceptance;
        /// <summary>
        /// Trailing panel of flpAcceptance, kept last in the same way as panelPicturebox.
        /// </summary>
        private Panel panAcceptance;
        /// <summary>
        /// Evaluated once per instance from the configured work path; compressed copies are written
        /// here, and DeleteAllTempFile removes the same folder.
        /// </summary>
        private string tempPath = Path.Combine(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), "CompressTemp");
        /// <summary>
        /// Copied into the AttachmentType of every new list entry, and used by the two-argument
        /// AddFileToControl to pick the target panel.
        /// </summary>
        public string attachmentType = "";
        /// <summary>
        /// Each entry stores the guid file name as FileId and FullFileName, the original name as
        /// FileName, and a project-relative DownloadUrl that begins with "-".
        /// </summary>
        public List<TEQAttachment> AttachmentFileWithSignlist = new List<TEQAttachment>();  //附件集合,包含签章附件
        /// <summary>
        /// Parallel list with one entry per entry in AttachmentFileWithSignlist; here DownloadUrl
        /// is the original local full path, which the delete handler compares by file name.
        /// </summary>
        public List<TEQAttachment> StructAddImagelist = new List<TEQAttachment>();

        #region 委托
        /// <summary>
        /// Signature for showing or hiding the waiting tip with its text.
        /// </summary>
        public delegate void setTipsPanelHandler(bool isShow, string strTips);

        /// <summary>
        /// Invoked on the UI thread with true and a message before compression, and with false and
        /// "" in the finally block; it must not be null when CheckAndCopyImageSize runs.
        /// </summary>
        public setTipsPanelHandler setTipsPanelEvent;

        /// <summary>
        /// Signature for switching the editability of the surrounding controls by an integer code.
        /// </summary>
        public delegate void SetControlNotEditHandele(int isShow);

        /// <summary>
        /// Called with 2 before compression starts and with 1 in the finally block of
        /// CheckAndCopyImageSize.
        /// </summary>
        public SetControlNotEditHandele SetControlNotEditEvent;
        #endregion
        /// <summary>
        /// Stores the panels and the mode; the acceptance panel pair is optional and only needed
        /// for attachment type "01".
        /// </summary>
        public FileHelper(FlowLayoutPanel flowLayoutPanel, Panel panelPicturebox, string FolderName, bool IsAdd, FlowLayoutPanel flpAcceptance = null, Panel panAcceptance = null)
        {
            this.flowLayoutPanel = flowLayoutPanel;
            this.flpAcceptance = flpAcceptance;
            this.panelPicturebox = panelPicturebox;
            this.panAcceptance = panAcceptance;
            this.FolderName = FolderName;
            this.IsAdd = IsAdd;
            // Replaces the lists made by the field initializers, so every instance starts with two
            // empty lists.
            this.AttachmentFileWithSignlist = new List<TEQAttachment>();
            this.StructAddImagelist = new List<TEQAttachment>();

        }

        /// <summary>
        /// 释放图片所开辟的所有内存空间
        /// </summary>
        public void Disposeimg()
        {
            // panelPicturebox is removed and not added back, so after this call the panel holds
            // only the attachment controls.
            this.flowLayoutPanel.Controls.Remove(this.panelPicturebox);

            // Walks from the last child to the first and calls Disposeimg on each attachment
            // control; the controls themselves stay in the panel.
            for (int i = this.flowLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (this.flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                {
                    (this.flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory).Disposeimg();
                }
            }
        }

        /// <summary>
        /// 添加附件控件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="guidpath">guid文件名</param>
        public void AddFileToControl(string fileName, string guidpath)
        {
            // Passes the instance field attachmentType, so the panel chosen depends on what the
            // caller set in that field beforehand.
            AddFileControl(new Ctrl_FinanceAccessory(guidpath, fileName), attachmentType);
        }
        /// <summary>
        /// The attachmentType parameter hides the field here; leaving it at "" sends the control to
        /// the main panel whatever the field holds.
        /// </summary>
        public void AddFileToControl(string fileName, string guidpath, string fileShowName, string fileId = "", string upload = "", string attachmentType = "")
        {
            // Only when QuaLocation is "01" are fileId and upload passed to the control; in every
            // other case they are dropped.
            if (OperationData.QuaLocation.Equals("01"))
            {
                AddFileControl(new Ctrl_FinanceAccessory(guidpath, fileName, fileShowName, fileId, upload), attachmentType);
            }
            else
            {
                AddFileControl(new Ctrl_FinanceAccessory(guidpath, fileName, fileShowName), attachmentType);
            }
        }

        /// <summary>
        /// "01" places the control in the acceptance panel; any other value, including "", uses the
        /// main panel.
        /// </summary>
        public void AddFileControl(Ctrl_FinanceAccessory ctrl_FinanceAccessory, string attachmentType = "")
        {
            switch (attachmentType)
            {
                case "01":
                    // Removing the trailing panel first and adding it back after the new control
                    // keeps it last. ControlCollection.Remove does nothing when the control is not
                    // a child.
                    this.flpAcceptance.Controls.Remove(this.panAcceptance);
                    // Subscribing here routes the delete request raised by the control to
                    // ac_EventAttachmentControl.
                    ctrl_FinanceAccessory.EventFinanceAccessoryControl += ac_EventAttachmentControl;
                    this.flpAcceptance.Controls.Add(ctrl_FinanceAccessory);
                    this.flpAcceptance.Controls.Add(this.panAcceptance);
                    break;
                default:
                    this.flowLayoutPanel.Controls.Remove(this.panelPicturebox);
                    ctrl_FinanceAccessory.EventFinanceAccessoryControl += ac_EventAttachmentControl;
                    this.flowLayoutPanel.Controls.Add(ctrl_FinanceAccessory);
                    this.flowLayoutPanel.Controls.Add(this.panelPicturebox);
                    break;
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="attachmentControl"></param>
        private void ac_EventAttachmentControl(Ctrl_FinanceAccessory attachmentControl)
        {
            // Any exception in the lookup or removal is caught and shown in a message box, and the
            // lists may then be partly updated.
            try
            {
                //的删除附件,（界面和内存中的集合）
                FlowLayoutPanel flowlayoutpanel = null;
                // Resolves to "01" only when the acceptance panel exists and already contains this
                // control, so removal happens in the panel that owns it.
                switch (this.flpAcceptance != null && this.flpAcceptance.Controls.Contains(attachmentControl) ? "01" : "")
                {
                    case "01":
                        flowlayoutpanel = flpAcceptance;
                        break;
                    default:
                        flowlayoutpanel = flowLayoutPanel;
                        break;
                }
                // In add mode only the first AttachmentFileWithSignlist entry with the control's
                // filename is removed, together with the control; other entries with the same name
                // stay.
                if (this.IsAdd)
                {
                    foreach (TEQAttachment item in from item in this.AttachmentFileWithSignlist where item.FileName == attachmentControl.filename select item)
                    {
                        flowlayoutpanel.Controls.Remove(attachmentControl);
                        this.AttachmentFileWithSignlist.Remove(item);
                        // Leaving right after Remove avoids continuing to enumerate a List that
                        // was just changed, which would throw InvalidOperationException.
                        break;
                    }
                }
                else
                {
                    // In edit mode the parallel list is only searched, never changed; entries are
                    // removed only from AttachmentFileWithSignlist.
                    foreach (TEQAttachment fileInfo in this.StructAddImagelist)
                    {
                        // DownloadUrl here is a full local path, for example "C:\pics\a.jpg" gives
                        // "a.jpg", which is compared with the file names of both the control's
                        // guidPath and its sourcefilepath.
                        string Filepath = Path.GetFileName(fileInfo.DownloadUrl);
                        if (Filepath.Equals(Path.GetFileName(attachmentControl.guidPath)) || Filepath.Equals(Path.GetFileName(attachmentControl.sourcefilepath)))
                        {
                            // FileId and FullFileName both hold the guid file name in entries from
                            // AddAttachmentFileWithSignlist, so either field can link the two
                            // lists; null fields are skipped rather than compared.
                            TEQAttachment Attachment = AttachmentFileWithSignlist.Find(c =>(c.FullFileName != null && c.FullFileName.Equals(fileInfo.FullFileName)) || (c.FileId != null && c.FileId.Equals(fileInfo.FileId)));
                            if (Attachment != null)
                            {
                                this.AttachmentFileWithSignlist.Remove(Attachment);
                            }
                            // Runs for every matching entry, even when no counterpart was found in
                            // AttachmentFileWithSignlist.
                            flowlayoutpanel.Controls.Remove(attachmentControl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Shows the exception text instead of letting it escape the event handler.
                MessageBox.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// 检验上传的文件是否大于工具指定的大小
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public bool CheckImageSize(FileInfo fileInfo, out string errmsg)
        {
            // Stays empty when the file is accepted.
            errmsg = "";
            // The extension is lowercased, so ".JPG" counts as an image; any extension outside
            // these six, or none, uses the document limit.
            if (fileInfo.Extension.ToLower() == ".bmp" || fileInfo.Extension.ToLower() == ".jpg" || fileInfo.Extension.ToLower() == ".gif" || fileInfo.Extension.ToLower() == ".tif" || fileInfo.Extension.ToLower() == ".png" || fileInfo.Extension.ToLower() == ".jpeg")
            {
                // Limit in megabytes, read from configuration on every call.
                int maxSize = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
                // Bytes are converted to megabytes as doubles, and only a value strictly above the
                // limit fails: with a 5 MB limit, 5,242,880 bytes is exactly 5.0 and passes, while
                // 5,767,168 bytes is 5.5 and fails.
                if ((fileInfo.Length / 1024.0 / 1024.0) > maxSize)
                {
                    // The message names the configured limit so the caller can show it directly.
                    errmsg = string.Format("上传图片大小不能超过{0}M", maxSize);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Documents use their own configured limit, checked the same way.
                int maxSize = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
                if ((fileInfo.Length / 1024.0 / 1024.0) > maxSize)
                {
                    errmsg = string.Format("上传文档大小不能超过{0}M", maxSize);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// 校验文件大小,并拷贝文件
        /// </summary>
        /// <param name="invokeControl"></param>
        /// <param name="oFileInfo"></param>
        /// <param name="guidPath"></param>
        public void CheckAndCopyImageSize(Control invokeControl, object oFileInfo, string guidPath)
        {
            // Every message box and panel change goes through invokeControl.Invoke, so the method
            // can run on a worker thread. Invoke is synchronous, so values set inside a lambda can
            // be read right after the call.
            try
            {
                // A value that is not a FileInfo throws InvalidCastException here, which the
                // general catch reports as a failed upload.
                FileInfo fileInfo = (FileInfo)oFileInfo;
                //图片以及文档压缩
                if (fileInfo.Extension.ToLower() == ".bmp" || fileInfo.Extension.ToLower() == ".jpg" || fileInfo.Extension.ToLower() == ".gif" || fileInfo.Extension.ToLower() == ".tif" || fileInfo.Extension.ToLower() == ".png" || fileInfo.Extension.ToLower() == ".jpeg")
                {
                    // Same image test and megabyte limit as CheckImageSize, but an oversized file
                    // here leads to an offer to compress instead of a plain rejection.
                    int maxImageSize = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
                    if ((fileInfo.Length / 1024.0 / 1024.0) > maxImageSize)
                    {
                        // Set inside the UI-thread lambda; it can be read afterwards only because
                        // Invoke blocks until the lambda finishes.
                        bool isReturn = false;
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            DialogResult dialogResult = MessageBox.Show(string.Format("您上传的图片大于工具规定的{0}M,是否压缩后上传", maxImageSize), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            // For images any answer except Yes cancels, while the document branch
                            // cancels only on No; with Yes/No buttons the two tests behave the
                            // same.
                            if (dialogResult != DialogResult.Yes)
                            {
                                isReturn = true;
                            }
                        }));
                        if (isReturn)
                        {
                            //不进行压缩
                            return;
                        }
                        // Shows the waiting tip and locks the controls with code 2 before the slow
                        // compression; the finally block reverses both.
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            this.setTipsPanelEvent(true, "文件比较大,压缩需要一定时间，请您耐心等侯...");
                            this.SetControlNotEditEvent(2);
                        }));

                        // Compression scale from configuration, passed unchanged to the Aspose
                        // helper.
                        int compressionScale = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();
                        // The temp folder is created on demand because DeleteAllTempFile may have
                        // deleted it.
                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        // The compressed copy keeps the source name inside CompressTemp, so a
                        // later file with the same name overwrites it.
                        string tempFilePath = Path.Combine(tempPath, fileInfo.Name);
                        // A false result leads to the failure message; a true result is checked
                        // against the size limit once more.
                        bool isSucess = Comm.Library.AsposeHelper.AsposeHelper.CompressImage(fileInfo.FullName, tempFilePath, compressionScale);
                        if (isSucess)
                        {
                            FileInfo fileInfo2 = new FileInfo(tempFilePath);
                            // Compression is not assumed to be enough, so the copy is measured
                            // again with the same megabyte rule.
                            if ((fileInfo2.Length / 1024.0 / 1024.0) > maxImageSize)
                            {
                                invokeControl.Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show(string.Format("很遗憾，您的图片经过压缩后仍然大于工具规定的{0}M,上传失败", maxImageSize), "提示");
                                }));
                                // The oversized copy is deleted because no control refers to it.
                                DeleteTempFile(tempFilePath);
                            }
                            else
                            {
                                invokeControl.Invoke(new MethodInvoker(() =>
                                {
                                    // On success the temp file is kept, because the new control
                                    // points to it; only DeleteAllTempFile removes it later.
                                    AddAttachmentFileWithSignlist(fileInfo, tempFilePath, guidPath);
                                }));
                            }
                        }
                        else
                        {
                            invokeControl.Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show("上传图片太大，压缩失败", "提示");
                            }));
                            DeleteTempFile(tempFilePath);
                        }
                    }
                    else
                    {
                        // A file within the limit is used in place: no copy is made, and the
                        // control gets the original path.
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            AddAttachmentFileWithSignlist(fileInfo, guidPath);
                        }));
                    }
                }
                else//文档压缩
                {
                    // Documents follow the same steps as images, with the document limit and
                    // document compression.
                    int maxDocumentSize = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
                    if ((fileInfo.Length / 1024.0 / 1024.0) > maxDocumentSize)
                    {
                        bool isReturn = false;
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            DialogResult dialogResult = MessageBox.Show(string.Format("您上传的文档大于工具规定的{0}M,是否压缩后上传", maxDocumentSize), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (dialogResult == DialogResult.No)
                            {
                                isReturn = true;
                            }
                        }));
                        if (isReturn)
                        {
                            return;
                        }
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            this.setTipsPanelEvent(true, "文件比较大,压缩需要一定时间，请您耐心等侯...");
                            this.SetControlNotEditEvent(2);
                        }));
                        int compressionScale = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();
                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        string tempFilePath = Path.Combine(tempPath, fileInfo.Name);

                        bool isSucess = false;
                        // Document compression is tried only when AuthorizationLicense returns
                        // true; otherwise isSucess stays false and the user sees the failure
                        // message.
                        if (Comm.Library.AsposeHelper.AsposeHelper.AuthorizationLicense())
                        {
                            isSucess = Comm.Library.AsposeHelper.AsposeHelper.CompressImageInDocument(fileInfo.FullName, tempFilePath, compressionScale);
                        }
                        if (isSucess)
                        {
                            FileInfo fileInfo2 = new FileInfo(tempFilePath);
                            // The compressed document must also be within the limit; with a 10 MB
                            // limit, a 12 MB file that becomes 10.4 MB is still rejected.
                            if ((fileInfo2.Length / 1024.0 / 1024.0) > maxDocumentSize)
                            {
                                invokeControl.Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show(string.Format("很遗憾，您的文档经过压缩后仍然大于工具规定的{0}M,上传失败", maxDocumentSize), "提示");
                                }));
                                DeleteTempFile(tempFilePath);
                            }
                            else
                            {
                                invokeControl.Invoke(new MethodInvoker(() =>
                                {
                                    AddAttachmentFileWithSignlist(fileInfo, tempFilePath, guidPath);
                                }));
                            }
                        }
                        else
                        {
                            invokeControl.Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show("上传文档太大，压缩失败，请用Office Word 软件将文档变小后再试", "提示");
                            }));
                            // The failed output is deleted; File.Delete does not throw when the
                            // file was never created.
                            DeleteTempFile(tempFilePath);
                        }

                    }
                    else
                    {
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            // The document is attached with its original path, as in the image
                            // branch.
                            AddAttachmentFileWithSignlist(fileInfo, guidPath);
                        }));
                    }
                }

            }
            catch (System.OutOfMemoryException)
            {
                invokeControl.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("压缩过程中内存不足,上传失败,原因：内存不足", "提示");
                }));

            }
            catch (Exception ex)
            {
                // Any other failure, including a bad cast or an I/O error, is shown with its
                // message, and nothing is attached.
                invokeControl.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("压缩过程中出现问题,上传失败,原因：" + ex.Message, "提示");
                }));
            }
            finally
            {
                // Runs after success, cancellation and failure alike, hiding the tip and setting
                // the controls back with code 1; both delegates must be non-null here.
                invokeControl.Invoke(new MethodInvoker(() =>
                {
                    this.setTipsPanelEvent(false, "");
                    this.SetControlNotEditEvent(1);
                }));


            }
        }

        /// <summary>
        /// Used after compression: the control shows the temp copy, while both list entries keep
        /// the original file name and the guid name.
        /// </summary>
        private void AddAttachmentFileWithSignlist(FileInfo fileInfo, string tempFilePath, string guidpath)
        {
            // The control gets the compressed file's path as its fileName, and guidpath as its
            // guid path.
            AddFileToControl(tempFilePath, guidpath);
            TEQAttachment TmpTpye = new TEQAttachment();
            // FileId and FullFileName both get the guid file name, which is the key the delete
            // handler uses to find this entry.
            TmpTpye.FileId = Path.GetFileName(guidpath);
            TmpTpye.FullFileName = Path.GetFileName(guidpath);
            TmpTpye.FileName = fileInfo.Name;
            // With FolderName "COOK\P1\C1" and guidpath "D:\w\ab.jpg", this gives
            // "-COOK\P1\C1\Images\ab.jpg"; CopyAttToCurrentyEditPath later reads it starting after
            // the first character.
            TmpTpye.DownloadUrl = @"-" + this.FolderName + @"\Images\" + Path.GetFileName(guidpath);
            // The extension comes from the original name, which keeps the extension of the
            // compressed copy.
            TmpTpye.FileFxtension = System.IO.Path.GetExtension(fileInfo.Name);
            // Local time at the moment the attachment is added.
            TmpTpye.FileUpdateTime = System.DateTime.Now;
            //添加附件类型
            TmpTpye.AttachmentType = this.attachmentType;
            this.AttachmentFileWithSignlist.Add(TmpTpye);

            // The parallel entry shares FileId and FullFileName with the first one, which lets the
            // delete handler link the two lists.
            TEQAttachment TmpTpyeForSyncImages = new TEQAttachment();
            TmpTpyeForSyncImages.FileId = Path.GetFileName(guidpath);
            TmpTpyeForSyncImages.FullFileName = Path.GetFileName(guidpath);
            TmpTpyeForSyncImages.FileName = Path.GetFileName(tempFilePath);
            // Holds the original full path rather than the temp path, so the delete handler can
            // match it through the control's sourcefilepath.
            TmpTpyeForSyncImages.DownloadUrl = fileInfo.FullName;
            TmpTpyeForSyncImages.FileFxtension = System.IO.Path.GetExtension(Path.GetFileName(tempFilePath));
            TmpTpyeForSyncImages.FileUpdateTime = System.DateTime.Now;
            //添加附件类型
            TmpTpyeForSyncImages.AttachmentType = this.attachmentType;
            this.StructAddImagelist.Add(TmpTpyeForSyncImages);
        }
        /// <summary>
        /// Used when no compression happened: the control and both entries all point at the
        /// original file.
        /// </summary>
        private void AddAttachmentFileWithSignlist(FileInfo fileInfo, string guidpath)
        {
            // The control gets the original full path.
            AddFileToControl(fileInfo.FullName, guidpath);
            TEQAttachment TmpTpye = new TEQAttachment();
            TmpTpye.FileId = Path.GetFileName(guidpath);
            TmpTpye.FullFileName = Path.GetFileName(guidpath);
            TmpTpye.FileName = fileInfo.Name;
            // Same relative URL rule as the compressed overload: "-" + FolderName + "\Images\" +
            // guid file name.
            TmpTpye.DownloadUrl = @"-" + this.FolderName + @"\Images\" + Path.GetFileName(guidpath);
            TmpTpye.FileFxtension = System.IO.Path.GetExtension(fileInfo.Name);
            TmpTpye.FileUpdateTime = System.DateTime.Now;
            //添加附件类型
            TmpTpye.AttachmentType = this.attachmentType;
            this.AttachmentFileWithSignlist.Add(TmpTpye);

            TEQAttachment TmpTpyeForSyncImages = new TEQAttachment();
            TmpTpyeForSyncImages.FileId = Path.GetFileName(guidpath);
            TmpTpyeForSyncImages.FullFileName = Path.GetFileName(guidpath);
            // FileName and FileFxtension here are taken from the original full path.
            TmpTpyeForSyncImages.FileName = Path.GetFileName(fileInfo.FullName);
            TmpTpyeForSyncImages.DownloadUrl = fileInfo.FullName;
            TmpTpyeForSyncImages.FileFxtension = System.IO.Path.GetExtension(Path.GetFileName(fileInfo.FullName));
            TmpTpyeForSyncImages.FileUpdateTime = System.DateTime.Now;
            //添加附件类型
            TmpTpyeForSyncImages.AttachmentType = this.attachmentType;
            this.StructAddImagelist.Add(TmpTpyeForSyncImages);
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <param name="tempFilePath"></param>
        public void DeleteTempFile(string tempFilePath)
        {
            // File.Delete does not throw for a missing file, but it does throw when the folder is
            // missing or the file is locked.
            System.IO.File.Delete(tempFilePath);
        }

        /// <summary>
        /// 删除所有临时文件
        /// </summary>
        public void DeleteAllTempFile()
        {
            // Any failure, such as a file still held open, is ignored, and part of the folder may
            // remain.
            try
            {
                // The same CompressTemp path that the tempPath field uses, computed again here
                // from configuration.
                string bidLibraryCompressTempPath = Path.Combine(WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), "CompressTemp");
                if (Directory.Exists(bidLibraryCompressTempPath))
                {
                    // Recursive delete removes every temp copy, including those still shown by
                    // controls.
                    Directory.Delete(bidLibraryCompressTempPath, true);
                }
            }
            catch
            {
            }
        }


        #region 压缩/解压文件
        /// <summary>
        /// 压缩文件(目录)
        /// </summary>
        /// <param name="DirectoryToZip">要压缩的目录(全路径)</param>
        /// <param name="ZipedPath">压缩后的文件保存位置(全路径)</param>
        /// <param name="ZipedFileName">压缩后的文件名称</param>
        public static void ZipDirectory(string DirectoryToZip, string ZipedPath, string ZipedFileName = "")
        {
            // Throws FileNotFoundException, not DirectoryNotFoundException, when the source folder
            // is missing.
            if (!System.IO.Directory.Exists(DirectoryToZip))
            {
                throw new System.IO.FileNotFoundException("指定的目录: " + DirectoryToZip + " 不存在!");
            }
            //创建压缩文件保存路径
            string ZipedPath_DirectoryName = string.IsNullOrEmpty(ZipedFileName) ? ZipedPath + "\\" + new System.IO.DirectoryInfo(DirectoryToZip).Name + ".zip" : ZipedPath + "\\" + ZipedFileName + ".zip";
            // File.Create overwrites an existing archive of the same name.
            using (System.IO.FileStream ZipFile = System.IO.File.Create(ZipedPath_DirectoryName))
            {
                using (ZipOutputStream s = new ZipOutputStream(ZipFile))
                {
                    // An empty prefix makes entry names relative to DirectoryToZip, so the folder
                    // itself is not an entry.
                    ZipSetp(DirectoryToZip, s, "");
                }
            }
        }

        /// <summary>
        /// 压缩目录
        /// </summary>
        /// <param name="strDirectory">带压缩的目录(全路径)</param>
        /// <param name="s"></param>
        /// <param name="parentPath">压缩后的文件保存位置(文件的全路径)</param>
        private static void ZipSetp(string strDirectory, ZipOutputStream s, string parentPath)
        {
            try
            {
                // A trailing separator is added so that GetFileSystemEntries returns paths under
                // the folder in a consistent form.
                if (strDirectory[strDirectory.Length - 1] != Path.DirectorySeparatorChar) strDirectory += Path.DirectorySeparatorChar;
                // One CRC object is reused and reset for each file entry.
                ICSharpCode.SharpZipLib.Checksums.Crc32 crc = new ICSharpCode.SharpZipLib.Checksums.Crc32();

                // Returns both files and subfolders; subfolders are recursed into, and empty ones
                // produce no entry.
                string[] filenames = Directory.GetFileSystemEntries(strDirectory);
                foreach (string file in filenames)
                {
                    if (Directory.Exists(file))
                    {
                        string pPath = parentPath;
                        // The prefix grows with backslash-separated folder names, for example
                        // "sub\deeper\" for files two levels down.
                        pPath += file.Substring(file.LastIndexOf("\\") + 1);
                        pPath += "\\";
                        ZipSetp(file, s, pPath);
                    }

                    else
                    {
                        using (FileStream fs = System.IO.File.OpenRead(file))
                        {
                            // Each file is read whole into memory with a single Read call, sized
                            // from the stream length.
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            string tempFile = parentPath + file.Substring(file.LastIndexOf("\\") + 1);
                            ZipEntry entry = new ZipEntry(tempFile);
                            // Entries are stamped with the time of zipping, not the file's own
                            // modification time.
                            entry.DateTime = DateTime.Now;
                            // Size and CRC are set before PutNextEntry, so the entry header
                            // already carries them.
                            entry.Size = fs.Length;
                            fs.Close();
                            crc.Reset();
                            crc.Update(buffer);
                            entry.Crc = crc.Value;
                            s.PutNextEntry(entry);
                            s.Write(buffer, 0, buffer.Length);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and rethrown; the using blocks in ZipDirectory then close a
                // partly written archive that stays on disk.
                Comm.Library.Log.LogHelper.WriteLog("压缩过程出现异常", e);
                throw;
            }
        }

        /// <summary>
        /// 解压文件
        /// </summary>
        /// <param name="file">要解压的文件</param>
        /// <param name="dir">解压后的文件保存目录</param>
        public static bool UnpackFiles(string file, string dir)
        {
            // Returns false when the zip is missing or when any exception occurs, after logging
            // it; exceptions do not reach the caller.
            try
            {
                //读取压缩文件(zip文件)，准备解压缩
                if (!System.IO.File.Exists(file)) return false;

                // Forward slashes become backslashes and a trailing backslash is added, so fullDir
                // ends in a separator and the prefix test cannot match a sibling such as "D:\outX"
                // for "D:\out".
                dir = dir.Replace("/", "\\");
                if (!dir.EndsWith("\\")) dir += "\\";
                // The target folder is created when missing, so the caller does not need to
                // prepare it.
                if (!Directory.Exists(dir)) System.IO.Directory.CreateDirectory(dir);
                string fullDir = Path.GetFullPath(dir);

                // FileShare.ReadWrite allows reading a zip that another process still has open.
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (ICSharpCode.SharpZipLib.Zip.ZipInputStream s = new ICSharpCode.SharpZipLib.Zip.ZipInputStream(fs))
                {

                ZipEntry theEntry;
                //解压文件到指定的目录 
                //读取压缩文件(zip文件)中的每一个文件，保存到目录
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    // Each entry name is resolved against the target folder before anything is
                    // written.
                    string entryPath = Path.GetFullPath(Path.Combine(dir, theEntry.Name));
                    // Entries whose resolved path is outside the target are skipped silently;
                    // "..\x.txt" resolves to the parent folder and is never written.
                    if (!entryPath.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // A folder entry such as "docs/" has an empty file name, so only its folder is
                    // created.
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    //生成解压目录
                    if (directoryName != String.Empty)
                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                    //解压文件到指定的目录
                    if (fileName != String.Empty)
                    {
                        // File.Create overwrites files already in the target folder.
                        using (FileStream streamWriter = File.Create(entryPath))
                        {
                        // The entry is copied in 2048-byte blocks until Read returns 0, at the end
                        // of the current entry.
                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }
                        streamWriter.Close();
                        }
                    }
                }
                // Closes the zip stream and then the file before returning; the using blocks
                // dispose them too.
                s.Close();//先关闭这个对zip文件的引用
                fs.Close();
                return true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("解压过程出现异常", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 检验导入的数据 和 返回引用的章节名称
        /// </summary>
        /// <param name="strLibraryTemp"></param>
        /// <param name="strpath"></param>
        /// <param name="BidFileCategoryList"></param>
        /// <param name="cateCombineName"></param>
        /// <returns></returns>
        public static bool ContrastImpData(string strLibraryTemp, string strpath, List<BidFileCategory> BidFileCategoryList, ref string cateCombineName)
        {
            // Categories are handled in list order, and the first failure returns false;
            // categories already written stay changed.
            foreach (var item in BidFileCategoryList)
            {
                //strpath 当前施工标文件的资质目录
                string currentyFileName = Path.Combine(strpath, item.FilePath);
                LogHelper.WriteLog("本地文件路径：" + currentyFileName);
                //资质资源包的地址临时文件
                string hisFileName = Path.Combine(strLibraryTemp, item.FilePath);
                LogHelper.WriteLog("临时文件路径" + hisFileName);
                // FrmClassName decides the XML file name and the model type; categories with any
                // other class name are skipped.
                if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealBusinessLicense")
                {

                    string currentyFile = Path.Combine(currentyFileName, "BusinessLicense.xml");
                    LogHelper.WriteLog("当前文件名称：" + currentyFile);
                    string hisFile = Path.Combine(hisFileName, "BusinessLicense.xml");
                    LogHelper.WriteLog("临时文件名称：" + currentyFile);


                    // If the current file is missing, the package file is copied whole; otherwise
                    // its records are merged into the existing file.
                    if (!File.Exists(currentyFile))
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        //文件不存在，拷贝文件
                        if (!CopyStructInfoToCurrEidt<BusinessLicense>(currentyFile, hisFile, "BusinessLicenses", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        //文件存在，合并文件
                        if (!ImportStructInfoToCurrEidt<BusinessLicense>(currentyFile, hisFile, "BusinessLicenses", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }

                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealPerformance")
                {

                    #region 业绩引用
                    // Performance uses a fixed file name, handled the same way as the business
                    // licence.
                    string currentyFile = Path.Combine(currentyFileName, "Performance.xml");
                    LogHelper.WriteLog("当前文件名称：" + currentyFile);
                    string hisFile = Path.Combine(hisFileName, "Performance.xml");
                    LogHelper.WriteLog("临时文件名称：" + currentyFile);

                    if (!File.Exists(currentyFile))
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        //文件不存在，拷贝文件
                        if (!CopyStructInfoToCurrEidt<Performance>(currentyFile, hisFile, "Performances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        //文件存在，合并文件
                        if (!ImportStructInfoToCurrEidt<Performance>(currentyFile, hisFile, "Performances", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    #endregion

                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealFinace")
                {
                    #region 财务引用
                    // Finance uses a fixed file name, handled the same way.
                    string currentyFile = Path.Combine(currentyFileName, "Finance.xml");
                    LogHelper.WriteLog("当前文件名称：" + currentyFile);
                    string hisFile = Path.Combine(hisFileName, "Finance.xml");
                    LogHelper.WriteLog("临时文件名称：" + currentyFile);


                    if (!File.Exists(currentyFile))
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        //文件不存在，拷贝文件
                        if (!CopyStructInfoToCurrEidt<Finance>(currentyFile, hisFile, "Finances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        //文件存在，合并文件
                        if (!ImportStructInfoToCurrEidt<Finance>(currentyFile, hisFile, "Finances", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    #endregion
                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealBidderInfo")
                {
                    #region 8大章节：
                    // For bidder info the file is named after the category: FilePath "X" gives
                    // strpath\X\X.xml.
                    string currentyFile = Path.Combine(currentyFileName, item.FilePath + ".xml");
                    LogHelper.WriteLog("当前文件名称：" + currentyFile);
                    string hisFile = Path.Combine(hisFileName, item.FilePath + ".xml");
                    LogHelper.WriteLog("临时文件名称：" + currentyFile);


                    if (!File.Exists(currentyFile))
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        //文件不存在，拷贝文件
                        if (!CopyStructInfoToCurrEidt<BidderBasicInfo>(currentyFile, hisFile, "BidderBasicInfos", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        //文件存在，合并文件
                        if (!ImportStructInfoToCurrEidt<BidderBasicInfo>(currentyFile, hisFile, "BidderBasicInfos", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    #endregion
                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealQualification")
                {
                    #region 8大章节：
                    // Qualification categories use the same FilePath-named XML file as bidder
                    // info.
                    string currentyFile = Path.Combine(currentyFileName, item.FilePath + ".xml");
                    LogHelper.WriteLog("当前文件名称：" + currentyFile);
                    string hisFile = Path.Combine(hisFileName, item.FilePath + ".xml");
                    LogHelper.WriteLog("临时文件名称：" + currentyFile);


                    if (!File.Exists(currentyFile))
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        //文件不存在，拷贝文件
                        if (!CopyStructInfoToCurrEidt<Qualification>(currentyFile, hisFile, "Qualifications", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        //文件存在，合并文件
                        if (!ImportStructInfoToCurrEidt<Qualification>(currentyFile, hisFile, "Qualifications", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    #endregion
                }
            }


            // Reached only when no category handler returned false.
            return true;
        }

        /// <summary>
        /// 拷贝过来之后，1.序列化整个文件、附件拷贝到当前节点：“-ProjectName\Images”中
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="currentyFileName">当前节点文件路径</param>
        /// <param name="hisFileName">临时文件路径</param>
        /// <param name="rootElementName">文件根节点名称，用于反序列化赋值使用</param>
        /// <param name="currentyEditAttFilePath">当前节点附件路径</param>
        /// <param name="hisAttFilePath"> 临时文件附件路径</param>
        /// <returns></returns>
        public static bool CopyStructInfoToCurrEidt<T>(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string hisAttFilePath) where T : IStructModel
        {
            //文件加载拷贝
            if (!Directory.Exists(Path.GetDirectoryName(currentyFileName)))
            {
                // The chapter folder is created first because File.Copy does not create folders.
                Directory.CreateDirectory(Path.GetDirectoryName(currentyFileName));
            }
            //拷贝文件
            File.Copy(hisFileName, currentyFileName);
            LogHelper.WriteLog("文件拷贝完成");

            // The copied file is read back as a list; exceptions from copying or reading are not
            // caught here and reach the caller.
            List<T> dataList = XmlSerializerHelper.DeserializerFromFile<List<T>>(currentyFileName, rootElementName);
            //如果文件中的附件不为空
            if (dataList != null)
            {
                LogHelper.WriteLog("附件不为空，当前附件数量：" + dataList.Count);
                //拷贝原节点下的附件文件到资质文件夹下
                foreach (var item in dataList)
                {
                    LogHelper.WriteLog("开始拷贝附件：" + item.TitleName);
                    // Copies the attachments of each record from the package root to the current
                    // root; the first failure stops the copy and returns false, leaving the XML
                    // copied.
                    if (!CopyAttToCurrentyEditPath(item.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                    {
                        return false;
                    }
                }
                LogHelper.WriteLog("当前节点附件文件全部拷贝完成");
                // The list is written back to the copied file under the same root element name.
                XmlSerializerHelper.SerializerToFile<List<T>>(dataList, rootElementName, currentyFileName);
                LogHelper.WriteLog("序列化到当前的资质文件完成");
                return true;
            }
            // A null list leaves the copied XML as it is, with no attachments copied, and still
            // returns true.
            return true;
        }
        /// <summary>
        /// 附件拷贝
        /// </summary>
        /// <param name="listAtt"></param>
        /// <param name="currentyPath"></param>
        /// <param name="hisPath"></param>
        /// <returns></returns>
        public static bool CopyAttToCurrentyEditPath(List<TEQAttachment> listAtt, string currentyPath, string hisPath)
        {
            // Any exception returns false after logging, including a null list or a null
            // DownloadUrl.
            try
            {
                foreach (TEQAttachment att in listAtt)
                {
                    //资料校验中，录入窗一条数据复制的情况，会导致附件拷贝取不到“/ProjectID”的问题。
                    //修改，DownloadUrl以 “/”或“\”开头的情况

                    //判断本地目标文件夹是否存在，不存在则创建
                    string currentyEditAttFilePath = Path.Combine(currentyPath, Path.GetDirectoryName(att.DownloadUrl.Substring(1, att.DownloadUrl.GetLength() - 1)));
                    // The resolved target must start with the current root plus one separator; an
                    // entry with "..", for example one that resolves to the root's parent, is
                    // logged and skipped, and the loop continues.
                    if (!Path.GetFullPath(Path.Combine(currentyPath, att.DownloadUrl.Substring(1, att.DownloadUrl.GetLength() - 1))).StartsWith(Path.GetFullPath(currentyPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    {
                        LogHelper.WriteLog("附件路径无效，已跳过：" + att.DownloadUrl);
                        continue;
                    }
                    // The folder is created only after the path check has passed.
                    if (!Directory.Exists(currentyEditAttFilePath))
                    {
                        Directory.CreateDirectory(currentyEditAttFilePath);
                    }
                    //资源库路径
                    string hisAttFilePath = Path.Combine(hisPath, att.DownloadUrl.Substring(1, att.DownloadUrl.GetLength() - 1));
                    LogHelper.WriteLog("源文件路径" + hisAttFilePath);
                    //本地路径
                    string currntyAttFilePath = Path.Combine(currentyPath, att.DownloadUrl.Substring(1, att.DownloadUrl.GetLength() - 1));
                    LogHelper.WriteLog("目标文件路径" + currntyAttFilePath);
                    //拷贝文件
                    File.Copy(hisAttFilePath, currntyAttFilePath, true);
                    LogHelper.WriteLog("附件拷贝完成");

                }
                LogHelper.WriteLog("附件拷贝完成,结束附件拷贝");
                // Also reached when every entry was skipped, so true does not mean that any file
                // was copied.
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("附件拷贝资质附件出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 引用导入处理,判断资质中，字段1.2.3之和是否存在，如果存在则不拷贝，如果不存在则拷贝数据，并拷贝附件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="chapterType"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportStructInfoToCurrEidt<T>(string currentyFileName, string hisFileName, string rootElementName, string currentyEditAttFilePath, string chapterType, string hisAttFilePath) where T : IStructModel
        {
            //1.先反序列化当前的资质文件
            List<T> dataListCurrenty = XmlSerializerHelper.DeserializerFromFile<List<T>>(currentyFileName, rootElementName);
            // An unreadable or empty current file stops the merge with false, and nothing is
            // written.
            if (dataListCurrenty == null) return false;

            //2.反序列化引用的资质文件
            List<T> dataListHis = XmlSerializerHelper.DeserializerFromFile<List<T>>(hisFileName, rootElementName);

            //3.根据已经引用的必要信息包括：1.2.3,判断是否拷贝
            List<T> dataListTmp = new List<T>();
            LogHelper.WriteLog("反序列化xml完成");
            if (dataListHis != null)
            {
                LogHelper.WriteLog("需要引用的xml中附件不为空");
                //比较各章节字段
                List<string> strCheckDatalist = GetCheckData(chapterType);

                foreach (var item2 in dataListHis)
                {
                    LogHelper.WriteLog("当前的XML中未包含" + item2.TitleName);
                    // Counts the current records that differ in at least one compared property;
                    // the inner loop stops at the first record that matches on all of them.
                    int j = 0;
                    foreach (var item in dataListCurrenty)
                    {
                        int num = 0;
                        foreach (string str in strCheckDatalist)
                        {
                            // GetValue returns "" for a missing property or a null value, so such
                            // a property counts as equal when both sides lack it.
                            object obj = GetValue(str, item);

                            object obj2 = GetValue(str, item2);
                            // Values are compared through ToString; with properties A and B,
                            // current {A=1,B=2} and package {A=1,B=2} give num = 2 and a match.
                            if (obj2.ToString() == obj.ToString())
                            {
                                num++;
                            }
                        }
                        // Example with properties A and B and current records {1,2} and {3,4}:
                        // package {3,4} gives j = 1 and then a break, so it is skipped; package
                        // {1,5} gives j = 2, which equals the count, so it is added.
                        if (num < strCheckDatalist.Count)
                        {
                            j++;
                        }
                        else
                        {
                            break;
                        }
                    }
                    LogHelper.WriteLog("当前实体列表数量：" + dataListCurrenty.Count + ",属性值小于引用值数量：" + j);
                    // With an empty current list, j = 0 equals the count, so every package record
                    // is added. With an empty check list, num = 0 is not below 0, so the loop
                    // breaks and j stays 0.
                    if (j == dataListCurrenty.Count)
                    {
                        //加入到结果集中
                        dataListTmp.Add(item2);
                        //拷贝附件后加入
                        if (!CopyAttToCurrentyEditPath(item2.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                        {
                            LogHelper.WriteLog("附件拷贝出错");
                            return false;
                        }
                        LogHelper.WriteLog("附件拷贝完成");
                    }
                    else
                    {
                        LogHelper.WriteLog("数量不等，不拷贝数据");
                    }


                }
            }
            LogHelper.WriteLog("当前节点附件文件全部拷贝完成");

            //将处理后的附件集合加入到当前字段，进行序列化
            dataListCurrenty.AddRange(dataListTmp);
            XmlSerializerHelper.SerializerToFile<List<T>>(dataListCurrenty, rootElementName, currentyFileName);
            LogHelper.WriteLog("序列化到当前的资质文件完成");

            return true;
        }

        /// <summary>
        /// 得到10大章节的判断条件 与投标准备的界面ModelName一致
        /// </summary>
        /// <param name="chapterType"></param>
        /// <returns></returns>
        public static List<string> GetCheckData(string chapterType)
        {
            // Stays empty when the category or its configuration folder is missing; in
            // ImportStructInfoToCurrEidt that means package records are added only when the
            // current list is empty.
            List<string> list = new List<string>();
            string EQModelConfigDir = "";
            // A setting chooses between the startup path and the startup root path as the base of
            // the template folder.
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMakeTemplatePath())
            {
                EQModelConfigDir = System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStarupPath(), "Template\\BidLibrary\\Qualifications");
            }
            else
            {
                EQModelConfigDir = System.IO.Path.Combine(WELRITEC.BaseLibrary.ApplicationConsts.GetApplicationStartupRootPath(), "Template\\BidLibrary\\Qualifications");
            }
            string BidFileCategoryListPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
            // The category list is read from BidFileCategory.xml in the configured bid-library
            // save folder on every call.
            string BidFileCategoryListPathStr = BidFileCategoryListPath + @"\BidFileCategory.xml";
            string strPath = "";
            List<BidFileCategory> BidFileCategoryList = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.QualificationModels.BidFileModel.BidFileCategory>>(BidFileCategoryListPathStr, "BidFileCategorys");
            // The first category whose Type equals chapterType supplies the subfolder of the form
            // configuration.
            var bidfilecategory = BidFileCategoryList.Find(o => o.Type == chapterType);
            if (bidfilecategory != null)
            {
                strPath = bidfilecategory.FilePath;
                string framesConfigPath = EQModelConfigDir + "\\" + strPath;
                // A missing configuration folder leaves the list empty without an error.
                if (Directory.Exists(framesConfigPath))
                {
                    // Maps each known chapter type to its form XML; any other type, including the
                    // plain qualification chapters, reads QualificationFrm.xml.
                    switch (chapterType)
                    {
                        case "EQ_FinancialReport":
                            GetModelName(list, framesConfigPath, "FinanceFrm.xml");
                            break;
                        case "EQ_BusinessLicense":
                            GetModelName(list, framesConfigPath, "BusinessLicenseFrm.xml");
                            break;
                        case "EQ_BidderBasicInfo":
                            GetModelName(list, framesConfigPath, "BidderBasicInfoFrm.xml");
                            break;
                        case "EQ_Construction":
                            GetModelName(list, framesConfigPath, "ConstructionFrm.xml");
                            break;
                        case "EQ_Debugging":
                            GetModelName(list, framesConfigPath, "DebuggingFrm.xml");
                            break;
                        case "EQ_EngineeringConsult":
                            GetModelName(list, framesConfigPath, "EngineeringConsultFrm.xml");
                            break;
                        case "EQ_InformationService":
                            GetModelName(list, framesConfigPath, "InformationServiceFrm.xml");
                            break;
                        case "EQ_Procurement":
                            GetModelName(list, framesConfigPath, "ProcurementFrm.xml");
                            break;
                        case "EQ_Supervision":
                            GetModelName(list, framesConfigPath, "SupervisionFrm.xml");
                            break;
                        case "EQ_SurveyDesign":
                            GetModelName(list, framesConfigPath, "SurveyDesignFrm.xml");
                            break;
                        case "EQ_Production":
                            GetModelName(list, framesConfigPath, "ProductionFrm.xml");
                            break;

                        default:
                            GetModelName(list, framesConfigPath, "QualificationFrm.xml");
                            break;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 得到资质类型： ModelName列表
        /// </summary>
        /// <param name="modelNames"></param>
        /// <param name="configDir"></param>
        /// <param name="formConfigXmlPath"></param>
        private static void GetModelName(List<string> modelNames, string configDir, string formConfigXmlPath)
        {
            // Loads the form description and keeps the controls flagged IsCheckExists; their
            // ModelName values become the properties compared during a merge.
            FormInfos formInfos = OperationData.GetQualificationFormInfos(Path.Combine(configDir, formConfigXmlPath));
            List<FrmControl> frmControlList = formInfos.FrmControllist.FindAll(o => o.IsCheckExists == true);

            // List.FindAll returns an empty list, not null, when nothing matches, so an unflagged
            // form adds no names.
            if (frmControlList != null)
            {
                foreach (var item in frmControlList)
                {
                    // Appends to the caller's list, so duplicate names are kept and each takes
                    // part in the comparison.
                    modelNames.Add(item.ModelName);
                }
            }
        }

        /// <summary>
        /// 删除文件夹
        /// </summary>
        /// <param name="str"></param>
        public static void DeleteFiles(string str)
        {
            // Deletes depth first: files of this folder, then each subfolder recursively, then the
            // folder itself once it is empty.
            DirectoryInfo dir = new DirectoryInfo(str);

            FileInfo[] fil = dir.GetFiles();
            foreach (FileInfo fi in fil)
            {

                string name = fi.Name;
                // A read-only or locked file throws here, and the exception stops the whole
                // deletion.
                System.IO.File.Delete(fi.FullName);//删除指定文件


            }
            foreach (DirectoryInfo d in dir.GetDirectories())
            {

                //递归删除子文件夹
                DeleteFiles(d.FullName);



            }
            //删除已空文件夹
            Directory.Delete(str);


        }

        /// <summary>
        /// 得到实体类的属性值
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static object GetValue(string propertyName, object item)
        {
            // Reads a public instance property by exact, case-sensitive name through reflection.
            try
            {
                // A null property value becomes "", so callers can call ToString on the result
                // without a null check.
                var valueInfo = item.GetType().GetProperty(propertyName).GetValue(item, null) ?? "";
                return valueInfo;
            }
            catch (Exception)
            {
                // A missing property, a null item or any reflection error also returns "", which
                // compares equal to other empty values.
                return "";
            }
        }

        /// <summary>
        /// 最终的压缩文件路径
        /// </summary>
        public static string ZipPath
        {
            // Built again from configuration on every read, so a change of the save path takes
            // effect at once.
            get
            {
                string strPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
                // Fixed archive name BidLibrary.zip inside the save folder.
                string zipPath = Path.Combine(strPath, "BidLibrary.zip");
                return zipPath;
            }
        }

        /// <summary>
        /// 资源包中资质文件树结构的xml文件名称
        /// </summary>
        public static string BidFileIndexXmlPath
        {
            // Also read from configuration on each access and combined with the fixed index file
            // name below.
            get
            {
                string strPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
                string zipPath = Path.Combine(strPath, BidFileIndexXmlName);
                return zipPath;
            }
        }

        /// <summary>
        /// 资质文件树结构的xml文件名称
        /// </summary>
        private static string BidFileIndexXmlName
        {
            get
            {
                // Fixed name of the index tree XML inside the save folder.
                return "BidFileIndexTree.xml";
            }
        }
    }
}
