/*
 * Manages file attachments for a WinForms bid-library editor and moves bid-library data between
 * folders. Instances put attachment controls into one of two flow panels, size-check and
 * optionally compress each chosen file on a worker thread, and record every accepted file in two
 * lists that the control-removal handler later consults. The static members zip and unzip folders
 * and merge category XML files from an extracted library into the local library. The merge
 * deserializes each category list and copies only records that no local record matches on
 * configured properties. Each imported record's scanned attachments are copied along with it.
 */
using WELRITEC.BaseHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.BidLibrary.View.controls;
using WELRITEC.FormBase;
using WELRITEC.QualificationModels.BidFile;
using WELRITEC.QualificationModels.BidFileModel;
using WELRITEC.QualificationModels.StructBaseModel;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using LinQManage.Models;
using Comm.Library.AsposeHelper;
using Comm.Library.Log;
using Comm.Library.XML;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WELRITEC.BidLibrary
{
    /// <summary>
    /// Per-form helper: the instance state ties the two target panels to the two attachment lists,
    /// so each form uses its own instance, while the static members need no instance.
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 文件列表窗体
        /// </summary>
        FlowLayoutPanel flowLayoutPanel;

        /// <summary>
        /// Trailing panel of flowLayoutPanel; AddFileControl removes and re-adds it around every
        /// insert so that it always stays the last control in that panel.
        /// </summary>
        Panel panelPicturebox;
        /// <summary>
        /// Selects how ac_EventAttachmentControl finds the record to drop: true matches by display
        /// file name in AttachmentFileWithSignlist, false matches by file name through
        /// StructAddImagelist.
        /// </summary>
        bool IsAdd;
        /// <summary>
        /// 附件文件目录。
        /// </summary>
        string FolderName;
        /// <summary>
        /// Optional second flow panel, used only for attachment type "01"; it and panAcceptance
        /// must be supplied before any "01" attachment is added.
        /// </summary>
        FlowLayoutPanel flpAcceptance;
        /// <summary>
        /// Trailing panel of flpAcceptance, kept last in the same way as panelPicturebox.
        /// </summary>
        Panel panAcceptance;

        /// <summary>
        /// Raised on the UI thread with true and a message while a large file is compressed, and
        /// with false and an empty string when CheckAndCopyImageSize finishes; it must be assigned
        /// before that method runs.
        /// </summary>
        public setTipsPanelHandler setTipsPanelEvent;

        /// <summary>
        /// Raised on the UI thread with 2 when compression starts and with 1 when
        /// CheckAndCopyImageSize finishes; it must be assigned before that method runs.
        /// </summary>
        public SetControlNotEditHandele SetControlNotEditEvent;

        /// <summary>
        /// 临时文件目录
        /// </summary>
        string tempPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "CompressTemp");
        /// <summary>
        /// 记录附件类型
        /// </summary>
        public string attachmentType = "";
        /// <summary>
        /// 是不是带社章签字盖章的所有集合
        /// </summary>
        public List<TEQAttachment> AttachmentFileWithSignlist = new List<TEQAttachment>();

        /// <summary>
        /// 扫描的名称集合
        /// </summary>
        public List<TEQAttachment> StructAddImagelist = new List<TEQAttachment>();



        /// <summary>
        /// Stores the panels, the folder name used to build relative download URLs, and the removal
        /// mode, and starts both attachment lists empty; the two acceptance arguments default to
        /// null for forms without a second panel.
        /// </summary>
        public FileHelper(FlowLayoutPanel flowLayoutPanel, Panel panelPicturebox, string FolderName, bool IsAdd, FlowLayoutPanel flpAcceptance = null, Panel panAcceptance = null)
        {
            this.flowLayoutPanel = flowLayoutPanel;
            this.flpAcceptance = flpAcceptance;
            this.panelPicturebox = panelPicturebox;
            this.panAcceptance = panAcceptance;
            this.FolderName = FolderName;
            this.IsAdd = IsAdd;
            AttachmentFileWithSignlist = new List<TEQAttachment>();
            StructAddImagelist = new List<TEQAttachment>();

        }

        /// <summary>
        /// 释放image中附件文件，防止其他地方占用报异常
        /// </summary>
        public void Disposeimg()
        {
            // The trailing panel is taken out and not put back here; the next AddFileControl call
            // adds it again at the end.
            flowLayoutPanel.Controls.Remove(panelPicturebox);
            // The loop runs from the last index down to 0, and every Ctrl_FinanceAccessory in the
            // panel releases its image through its own Disposeimg.
            for (int i = flowLayoutPanel.Controls.Count - 1; i >= 0; i--)
            {
                if (flowLayoutPanel.Controls[i] is Ctrl_FinanceAccessory)
                {
                    (flowLayoutPanel.Controls[i] as Ctrl_FinanceAccessory).Disposeimg();
                }
            }
        }

        /// <summary>
        /// Builds a control from the stored path and file name and routes it by the attachmentType
        /// field, so the field must be set before this is called.
        /// </summary>
        public void AddFileToControl(string fileName, string guidpath)
        {
            AddFileControl(new Ctrl_FinanceAccessory(guidpath, fileName), attachmentType);
        }

        /// <summary>
        /// 往窗体添加附件控件【有出处和控件路径不一样的调用】
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="guidpath"></param>
        /// <param name="fileShowName"></param>
        public void AddFileToControl(string fileName, string guidpath, string fileShowName, string fileId = "", string upload = "", string attachmentType = "")
        {
            // Location code "01" uses the constructor that also takes the file id and upload
            // value; any other code drops them. The attachmentType parameter here hides the field,
            // and its default "" sends the control to the main panel.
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
        /// 任意往窗体添加附件控件
        /// </summary>
        /// <param name="ctrl_FinanceAccessory"></param>
        /// <param name="attachmentType"></param>
        public void AddFileControl(Ctrl_FinanceAccessory ctrl_FinanceAccessory, string attachmentType = "")
        {
            // Type "01" goes to the acceptance panel and every other value to the main panel. In
            // both cases the trailing panel is removed, the new control is added, and the trailing
            // panel is added again so it stays last. Each control's removal event is wired to
            // ac_EventAttachmentControl.
            switch (attachmentType)
            {
                case "01":

                    flpAcceptance.Controls.Remove(panAcceptance);
                    ctrl_FinanceAccessory.EventFinanceAccessoryControl += new Ctrl_FinanceAccessory.delFinanceAccessoryControl(ac_EventAttachmentControl);
                    flpAcceptance.Controls.Add(ctrl_FinanceAccessory);
                    flpAcceptance.Controls.Add(panAcceptance);
                    break;
                default:
                    flowLayoutPanel.Controls.Remove(panelPicturebox);
                    ctrl_FinanceAccessory.EventFinanceAccessoryControl += new Ctrl_FinanceAccessory.delFinanceAccessoryControl(ac_EventAttachmentControl);
                    flowLayoutPanel.Controls.Add(ctrl_FinanceAccessory);
                    flowLayoutPanel.Controls.Add(panelPicturebox);
                    break;
            }


        }

        /// <summary>
        /// 附件控件移除事件
        /// </summary>
        /// <param name="attachmentControl"></param>
        void ac_EventAttachmentControl(Ctrl_FinanceAccessory attachmentControl)
        {
            // Runs when an attachment control raises its removal event; it takes the control off
            // its panel and drops the matching record, and any exception is shown to the user in a
            // message box.
            try
            {
                // If flpAcceptance is null or does not hold the control, the main flowLayoutPanel
                // is assumed.
                FlowLayoutPanel fp = null;
                // The panel is the one that holds the control, whichever type it was added with.
                switch (flpAcceptance != null && flpAcceptance.Controls.Contains(attachmentControl) ? "01" : "")
                {
                    case "01":
                        fp = flpAcceptance;
                        break;
                    default:
                        fp = flowLayoutPanel;
                        break;
                }

                // In add mode, only the first record whose FileName equals the control's filename
                // is removed, and the control is removed with it; if no record matches, the
                // control stays on the panel.
                if (IsAdd)
                {
                    foreach (TEQAttachment s in AttachmentFileWithSignlist.Where(item => item.FileName == attachmentControl.filename))
                    {
                        fp.Controls.Remove(attachmentControl);
                        AttachmentFileWithSignlist.Remove(s);
                        // Leaving the loop right after AttachmentFileWithSignlist.Remove is
                        // required, because the Where enumeration runs over that same list and
                        // would throw if it continued after the list changed.
                        break;
                    }
                }
                else
                {

                    // In edit mode, a StructAddImagelist entry matches when the file name of its
                    // DownloadUrl equals the file name of the control's guidPath or
                    // sourcefilepath. For every match, the record in AttachmentFileWithSignlist
                    // with the same FullFileName or FileId is removed and the control is taken off
                    // the panel. StructAddImagelist itself is left unchanged.
                    foreach (TEQAttachment fileInfo in StructAddImagelist)
                    {
                        if (Path.GetFileName(fileInfo.DownloadUrl).Equals(Path.GetFileName(attachmentControl.guidPath)) || Path.GetFileName(fileInfo.DownloadUrl).Equals(Path.GetFileName(attachmentControl.sourcefilepath)))
                        {
                            TEQAttachment ts = AttachmentFileWithSignlist.Find(c => (c.FullFileName != null && c.FullFileName.Equals(fileInfo.FullFileName)) || (c.FileId != null && c.FileId.Equals(fileInfo.FileId)));
                            if (ts != null)
                            {
                                AttachmentFileWithSignlist.Remove(ts);
                            }
                            fp.Controls.Remove(attachmentControl);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "提示");
            }
        }

        /// <summary>
        /// Synchronous size check with no compression. The listed image extensions use the
        /// configured image limit and every other extension uses the document limit, both in
        /// megabytes. Only a size strictly greater than the limit fails; for example, with a limit
        /// of 5 a 5.5 MB file fails and an exactly 5 MB file passes. errmsg is empty when the check
        /// passes.
        /// </summary>
        public bool CheckImageSize(FileInfo fileInfo, out string errmsg)
        {
            errmsg = string.Empty;
            // 验证图片大小
            if (fileInfo.Extension.ToLower() == ".bmp" || fileInfo.Extension.ToLower() == ".jpg" || fileInfo.Extension.ToLower() == ".gif" || fileInfo.Extension.ToLower() == ".tif" || fileInfo.Extension.ToLower() == ".png" || fileInfo.Extension.ToLower() == ".jpeg")
            {
                int maxImageSize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
                if (fileInfo.Length / 1024.0 / 1024.0 > maxImageSize)
                {
                    errmsg = string.Format("上传图片大小不能超过{0}M", maxImageSize);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {

                int maxDocumentSize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
                if (fileInfo.Length / 1024.0 / 1024.0 > maxDocumentSize)
                {
                    errmsg = string.Format("上传文档大小不能超过{0}M", maxDocumentSize);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }


        /// <summary>
        /// 检查图片大小【多线程检查，检查完成后线程自动销毁】
        /// </summary>
        /// <param name="fileInfo"></param>
        public void CheckAndCopyImageSize(Control invokeControl, object oFileInfo, string guidPath)
        {
            // Expected to run off the UI thread, so every dialog, event and control change is
            // marshalled through invokeControl.Invoke. Invoke is synchronous, so isReturn is
            // already set when it is read after the call. The finally block always clears the tips
            // panel and raises 1, including after an early return or an exception.
            try
            {
                // The file arrives as object and is cast, so passing anything other than a
                // FileInfo throws an InvalidCastException, which the general catch reports.
                FileInfo fileInfo = (FileInfo)oFileInfo;
                // 验证图片大小
                if (fileInfo.Extension.ToLower() == ".bmp" || fileInfo.Extension.ToLower() == ".jpg" || fileInfo.Extension.ToLower() == ".gif" || fileInfo.Extension.ToLower() == ".tif" || fileInfo.Extension.ToLower() == ".png" || fileInfo.Extension.ToLower() == ".jpeg")
                {
                    int maxImageSize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
                    // Files up to the image limit are added unchanged; larger ones ask the user
                    // whether to compress them. Any answer other than Yes stops here without
                    // adding the file.
                    if (fileInfo.Length / 1024.0 / 1024.0 > maxImageSize)
                    {
                        bool isReturn = false;

                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            DialogResult result = MessageBox.Show(string.Format("您上传的图片大于工具规定的{0}M,是否压缩后上传", maxImageSize), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result != DialogResult.Yes)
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
                            setTipsPanelEvent(true, "文件比较大,压缩需要一定时间，请您耐心等侯...");
                            SetControlNotEditEvent(2);
                        }));


                        //压缩百分比
                        int scale = SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();

                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        // The compressed copy keeps the original file name under the CompressTemp
                        // folder, so a later file with the same name writes to the same temp path.
                        string tempFilePath = Path.Combine(tempPath, fileInfo.Name);
                        //执行图片压缩
                        bool flag = AsposeHelper.CompressImage(fileInfo.FullName, tempFilePath, scale);

                        //压缩对于png jpg gif bmp等不需要Aspose授权即可进行
                        if (flag)
                        {
                            // The compressed file is checked against the same limit again; if it
                            // is still too large, the user is told and the temp copy is deleted,
                            // otherwise the temp copy becomes the attachment.
                            FileInfo fileNew = new FileInfo(tempFilePath);
                            if (fileNew.Length / 1024.0 / 1024.0 > maxImageSize)
                            {
                                invokeControl.Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show(string.Format("很遗憾，您的图片经过压缩后仍然大于工具规定的{0}M,上传失败", maxImageSize), "提示");
                                }));
                                DeleteTempFile(tempFilePath);

                            }
                            else
                            {
                                //附件存储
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
                                MessageBox.Show("上传图片太大，压缩失败", "提示");
                            }));
                            DeleteTempFile(tempFilePath);

                        }
                    }
                    else
                    {
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            AddAttachmentFileWithSignlist(fileInfo, guidPath);
                        }));
                    }
                }
                else
                {

                    int maxDocumentSize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
                    // Documents follow the same steps as images, but here only an explicit No
                    // cancels, and compression is tried only when
                    // AsposeHelper.AuthorizationLicense succeeds. If the license check fails, flag
                    // stays false and the file is reported as too large.
                    if (fileInfo.Length / 1024.0 / 1024.0 > maxDocumentSize)
                    {
                        bool isReturn = false;
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            DialogResult result = MessageBox.Show(string.Format("您上传的文档大于工具规定的{0}M,是否压缩后上传", maxDocumentSize), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.No)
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
                            setTipsPanelEvent(true, "文件比较大,压缩需要一定时间，请您耐心等侯...");
                            SetControlNotEditEvent(2);
                        }));

                        //压缩百分比
                        int scale = SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();

                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        string tempFilePath = Path.Combine(tempPath, fileInfo.Name);
                        bool flag = false;
                        //执行对word/excel的压缩
                        if (AsposeHelper.AuthorizationLicense())
                        {
                            flag = AsposeHelper.CompressImageInDocument(fileInfo.FullName, tempFilePath, scale);
                        }

                        //对于word/excel的文档来说 需要授权成功进行压缩
                        if (flag)
                        {
                            ///防止压缩后体积不减反增
                            FileInfo fileNew = new FileInfo(tempFilePath);
                            if (fileNew.Length / 1024.0 / 1024.0 > maxDocumentSize)
                            {
                                invokeControl.Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show(string.Format("很遗憾，您的文档经过压缩后仍然大于工具规定的{0}M,上传失败", maxDocumentSize), "提示");
                                }));
                                DeleteTempFile(tempFilePath);

                            }
                            else
                            {
                                //附件存储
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
                            DeleteTempFile(tempFilePath);

                        }
                    }
                    else
                    {
                        invokeControl.Invoke(new MethodInvoker(() =>
                        {
                            AddAttachmentFileWithSignlist(fileInfo, guidPath);
                        }));
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory errors get their own message; all other exceptions show their
                // message text. The finally block then restores the UI in both cases.
                invokeControl.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("压缩过程中内存不足,上传失败,原因：内存不足", "提示");
                }));
            }
            catch (Exception ex)
            {
                invokeControl.Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("压缩过程中出现问题,上传失败,原因：" + ex.Message, "提示");
                }));
            }
            finally
            {
                invokeControl.Invoke(new MethodInvoker(() =>
                {
                    setTipsPanelEvent(false, "");
                    SetControlNotEditEvent(1);
                }));
            }
        }

        /// <summary>
        /// Used after compression: the control shows the temp file, while both records are keyed by
        /// the file name of guidpath. AttachmentFileWithSignlist gets the original name and a
        /// relative URL of the form "-" + FolderName + "\Images\" + that key. StructAddImagelist
        /// gets the temp file's name and extension, with the original full path as DownloadUrl.
        /// Both take the current attachmentType field.
        /// </summary>
        private void AddAttachmentFileWithSignlist(FileInfo fileInfo, string tempFilePath, string guidpath)
        {
            AddFileToControl(tempFilePath, guidpath);

            TEQAttachment item = new TEQAttachment() { FileId = Path.GetFileName(guidpath), FullFileName = Path.GetFileName(guidpath), FileName = fileInfo.Name, DownloadUrl = "-" + FolderName + "\\Images\\" + Path.GetFileName(guidpath), FileFxtension = Path.GetExtension(fileInfo.Name), FileUpdateTime = DateTime.Now, AttachmentType = attachmentType };
            AttachmentFileWithSignlist.Add(item);

            TEQAttachment item1 = new TEQAttachment() { FileId = Path.GetFileName(guidpath), FullFileName = Path.GetFileName(guidpath), FileName = Path.GetFileName(tempFilePath), DownloadUrl = fileInfo.FullName, FileFxtension = Path.GetExtension(Path.GetFileName(tempFilePath)), FileUpdateTime = DateTime.Now, AttachmentType = attachmentType };
            StructAddImagelist.Add(item1);
        }

        /// <summary>
        /// Used when no compression was needed: the control shows the original file, and both
        /// records are built as in the other overload but name the original file.
        /// StructAddImagelist's DownloadUrl is the original full path, which
        /// ac_EventAttachmentControl matches on in edit mode.
        /// </summary>
        private void AddAttachmentFileWithSignlist(FileInfo fileInfo, string guidpath)
        {
            AddFileToControl(fileInfo.FullName, guidpath);

            TEQAttachment item = new TEQAttachment() { FileId = Path.GetFileName(guidpath), FullFileName = Path.GetFileName(guidpath), FileName = fileInfo.Name, DownloadUrl = "-" + FolderName + "\\Images\\" + Path.GetFileName(guidpath), FileFxtension = Path.GetExtension(fileInfo.Name), FileUpdateTime = DateTime.Now, AttachmentType = attachmentType };
            AttachmentFileWithSignlist.Add(item);

            TEQAttachment item1 = new TEQAttachment() { FileId = Path.GetFileName(guidpath), FullFileName = Path.GetFileName(guidpath), FileName = Path.GetFileName(fileInfo.FullName), DownloadUrl = fileInfo.FullName, FileFxtension = Path.GetExtension(Path.GetFileName(fileInfo.FullName)), FileUpdateTime = DateTime.Now, AttachmentType = attachmentType };
            StructAddImagelist.Add(item1);
        }

        /// <summary>
        /// 删除临时文件
        /// </summary>
        /// <param name="tempFilePath"></param>
        public void DeleteTempFile(string tempFilePath)
        {
            // File.Delete does nothing when the file is missing, so it can be called on paths that
            // may not have been written.
            File.Delete(tempFilePath);
        }


        /// <summary>
        /// 删除所有的临时文件
        /// </summary>
        public void DeleteAllTempFile()
        {
            try
            {
                // Rebuilds the same CompressTemp path as the tempPath field and deletes it with
                // all its contents. Any failure, such as a file still in use, is ignored.
                string currToWorkDirectory = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "CompressTemp");
                if (Directory.Exists(currToWorkDirectory))
                {
                    Directory.Delete(currToWorkDirectory, true);
                }
            }
            catch (Exception ex)
            {

            }
        }


        #region 压缩文件
        /// <summary> 
        /// 压缩打包指定的目录 
        /// </summary> 
        /// <param name="DirectoryToZip">指定的目录</param> 
        /// <param name="ZipedPath">压缩后的保存地址</param> 
        public static void ZipDirectory(string DirectoryToZip, string ZipedPath, string ZipedFileName = "")
        {
            // Throws FileNotFoundException for a missing source directory before anything is
            // created.
            if (!Directory.Exists(DirectoryToZip))
            {
                throw new FileNotFoundException("指定的目录: " + DirectoryToZip + " 不存在!");
            }
            // The archive is written as ZipedPath + "\" + name + ".zip", where name is the source
            // folder's own name when ZipedFileName is empty. For example, source "D:\data\Lib"
            // with ZipedPath "D:\out" gives "D:\out\Lib.zip". An existing archive at that path is
            // overwritten by File.Create.
            string ZipFileName = string.IsNullOrEmpty(ZipedFileName) ? ZipedPath + "\\" + new DirectoryInfo(DirectoryToZip).Name + ".zip" : ZipedPath + "\\" + ZipedFileName + ".zip";

            using (FileStream ZipFile = File.Create(ZipFileName))
            {
                using (ZipOutputStream s = new ZipOutputStream(ZipFile))
                {
                    // An empty prefix means entries are stored relative to the source folder,
                    // without the folder's own name.
                    ZipSetp(DirectoryToZip, s, "");
                }
            }
        }
        /// <summary> 
        /// 递归压缩文件夹的内部方法
        /// </summary> 
        /// <param name="strDirectory">要压缩的文件夹路径</param> 
        /// <param name="s">压缩输出流</param> 
        /// <param name="parentPath">此文件夹的上级文件夹</param> 
        private static void ZipSetp(string strDirectory, ZipOutputStream s, string parentPath)
        {
            try
            {
                // A trailing separator is added when missing, so the folder path always ends in
                // one before its entries are listed.
                if (strDirectory[strDirectory.Length - 1] != Path.DirectorySeparatorChar)
                {
                    strDirectory += Path.DirectorySeparatorChar;
                }
                Crc32 crc = new Crc32();

                //获取指定目录下所有文件和子目录文件
                string[] filenames = Directory.GetFileSystemEntries(strDirectory);

                //遍历所有的文件和目录
                foreach (string file in filenames)
                {
                    // Subfolders recurse with the prefix extended by their name and a backslash,
                    // so a file "a.txt" in "sub" becomes entry "sub\a.txt". Only files create
                    // entries, so an empty folder does not appear in the archive.
                    if (Directory.Exists(file))                   //如果当前是文件夹，递归
                    {
                        string pPath = parentPath;
                        pPath += file.Substring(file.LastIndexOf("\\") + 1);
                        pPath += "\\";
                        ZipSetp(file, s, pPath);
                    }
                    else                                          //如果是文件，开始压缩
                    {
                        using (FileStream fs = File.OpenRead(file))
                        {
                            // The whole file is read into one buffer, so the entry's size and
                            // CRC-32 can be set before PutNextEntry writes its header.
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            string fileName = parentPath + file.Substring(file.LastIndexOf("\\") + 1);
                            ZipEntry entry = new ZipEntry(fileName);
                            entry.DateTime = DateTime.Now;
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
            catch (Exception ex)
            {
                // Exceptions are logged and rethrown, so ZipDirectory does not return normally
                // with a partial archive.
                LogHelper.WriteLog("压缩过程出现异常", ex);
                // The exception is rethrown after logging, so it reaches ZipDirectory's caller,
                // and the using blocks there close the streams.
                throw;
            }
 
        }
        #endregion


        /** 
         * 解压接口；提示：解压过所进行文件和目录的创建 
         * @param file 解压的文件包路径 
         * @param dir  解压到指定的目录 
         * @return bool 解压是否成功 
         * */
        public static bool UnpackFiles(string file, string dir)
        {
            //创建文件目录
            try
            {
                // Returns false without changes when the archive is missing. Forward slashes in
                // dir are turned into backslashes and a trailing backslash is added, so dir + a
                // relative entry folder forms a valid path.
                if (!File.Exists(file)) return false;
                //针对 如果dir不是"\"结尾则自动加上，否则会报错 
                //格式化路径字符串
                dir = dir.Replace("/", @"\");
                if (!dir.EndsWith(@"\")) dir += @"\";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

                //读取流
                using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (ZipInputStream zipStream = new ZipInputStream(fileStream))
                {
                ZipEntry entry;
                while ((entry = zipStream.GetNextEntry()) != null)
                {
                    // Entries whose resolved path falls outside dir, for example names containing
                    // "..\", are logged and skipped instead of being written.
                    string targetPath = Path.Combine(dir, entry.Name);
                    if (!IsPathUnder(dir, targetPath))
                    {
                        LogHelper.WriteLog("压缩包条目路径无效，已跳过：" + entry.Name);
                        continue;
                    }
                    // Folder parts of the entry name are created under dir. Entries with no file
                    // name, which are folder entries, stop after that step.
                    string directorName = Path.GetDirectoryName(entry.Name);
                    string fileName = Path.GetFileName(entry.Name);
                    //创建解压目录 
                    if (directorName != String.Empty) Directory.CreateDirectory(dir + directorName);
                    if (!(fileName != String.Empty)) continue;

                    //写入文件 
                    using (FileStream streamWriter = File.Create(Path.GetFullPath(targetPath)))
                    {
                    // Decompressed data is copied in 2048-byte chunks until Read returns 0, which
                    // marks the end of the current entry.
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        size = zipStream.Read(data, 0, data.Length);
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
               

                zipStream.Close();
                fileStream.Close();
                return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false; files already extracted stay on
                // disk.
                LogHelper.WriteLog("解压过程出现异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsPathUnder(string baseDir, string path)
        {
            // Both paths are made absolute, and the base always gets a trailing separator so that
            // a sibling such as "D:\outside" does not match base "D:\out". The comparison ignores
            // case. For example, base "D:\out" with path "D:\out\..\x.txt" resolves to "D:\x.txt"
            // and returns false.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 比较当前待选项中的需要的集合对应的XML与本地已经存在的对应XML中的数据，过滤掉在本地已经存在的数据
        /// </summary>
        /// <param name="strLibraryTemp"></param>
        /// <param name="strpath"></param>
        /// <param name="BidFileCategoryList"></param>
        public static bool ContrastImpData(string strLibraryTemp, string strpath, List<BidFileCategory> BidFileCategoryList, ref string cateCombineName)
        {
            //循环待选项中的所有集合      
            foreach (BidFileCategory item in BidFileCategoryList)
            {
                // strpath is the local library root and strLibraryTemp the root of the library
                // being imported; each category's FilePath is resolved under both.
                string currentyFileNameDirPath = Path.Combine(strpath, item.FilePath);
                LogHelper.WriteLog("本地文件路径：" + currentyFileNameDirPath);
                string hisFileNameDirPath = Path.Combine(strLibraryTemp, item.FilePath);

                LogHelper.WriteLog("临时文件路径" + hisFileNameDirPath);
                // Each known form class maps to one model type and XML root name. Business
                // licence, performance and finance use fixed XML names, while bidder info and
                // qualification use FilePath + ".xml". Categories with any other form class are
                // skipped. When the local XML is missing, the imported file is copied whole;
                // otherwise only unmatched records are merged.
                if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealBusinessLicense")
                {
                    string businessLicenseFileName = Path.Combine(currentyFileNameDirPath, "BusinessLicense.xml");
                    LogHelper.WriteLog("当前文件名称：" + businessLicenseFileName);
                    string businessLicenseHisFileName = Path.Combine(hisFileNameDirPath, "BusinessLicense.xml");
                    LogHelper.WriteLog("临时文件名称：" + businessLicenseFileName);

                    if (!File.Exists(businessLicenseFileName))//当前文件不存在直接拷贝
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        if (!CopyStructInfoToCurrEidt<BusinessLicense>
                            (businessLicenseFileName, businessLicenseHisFileName, "BusinessLicenses", strpath, strLibraryTemp))
                        {
                            // The first failing category returns false at once; categories handled
                            // before it keep their changes.
                            return false;
                        }
                    }
                    else//当前文件存在，需要解决数据对比的问题
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        if (!ImportStructInfoToCurrEidt<BusinessLicense>
                            (businessLicenseFileName, businessLicenseHisFileName, "BusinessLicenses", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealPerformance")
                {
                    string performanceFileName = Path.Combine(currentyFileNameDirPath, "Performance.xml");
                    LogHelper.WriteLog("当前文件名称：" + performanceFileName);

                    string preformanceHisCurrFileName = Path.Combine(hisFileNameDirPath, "Performance.xml");
                    LogHelper.WriteLog("临时文件名称：" + performanceFileName);
                    if (!File.Exists(performanceFileName))//当前文件不存在直接拷贝
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        if (!CopyStructInfoToCurrEidt<Performance>
                            (performanceFileName, preformanceHisCurrFileName, "Performances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else//当前文件存在，需要解决数据对比的问题
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        if (!ImportStructInfoToCurrEidt<Performance>
                            (performanceFileName, preformanceHisCurrFileName, "Performances", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealFinace")
                {
                    string financeFileName = Path.Combine(currentyFileNameDirPath, "Finance.xml");
                    LogHelper.WriteLog("当前文件名称：" + financeFileName);
                    string financeHisCurrFileName = Path.Combine(hisFileNameDirPath, "Finance.xml");
                    LogHelper.WriteLog("临时文件名称：" + financeFileName);
                    if (!File.Exists(financeFileName))//当前文件不存在直接拷贝
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        if (!CopyStructInfoToCurrEidt<Finance>
                            (financeFileName, financeHisCurrFileName, "Finances", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else//当前文件存在，需要解决数据对比的问题
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        if (!ImportStructInfoToCurrEidt<Finance>
                            (financeFileName, financeHisCurrFileName, "Finances", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealBidderInfo")
                {
                    string bidderInfoFileName = Path.Combine(currentyFileNameDirPath, item.FilePath + ".xml");
                    LogHelper.WriteLog("当前文件名称：" + bidderInfoFileName);
                    string bidderInfoHisFileName = Path.Combine(hisFileNameDirPath, item.FilePath + ".xml");
                    LogHelper.WriteLog("临时文件名称：" + bidderInfoFileName);
                    if (!File.Exists(bidderInfoFileName))//当前文件不存在直接拷贝
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        if (!CopyStructInfoToCurrEidt<BidderBasicInfo>
                            (bidderInfoFileName, bidderInfoHisFileName, "BidderBasicInfos", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else//当前文件存在，需要解决数据对比的问题
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        if (!ImportStructInfoToCurrEidt<BidderBasicInfo>
                            (bidderInfoFileName, bidderInfoHisFileName, "BidderBasicInfos", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
                else if (item.FrmClassName == "WELRITEC.BidLibrary.View.FrmDealQualification")
                {
                    string bidderInfoFileName = Path.Combine(currentyFileNameDirPath, item.FilePath + ".xml");
                    LogHelper.WriteLog("当前文件名称：" + bidderInfoFileName);
                    string qualFileName = Path.Combine(hisFileNameDirPath, item.FilePath + ".xml");
                    LogHelper.WriteLog("临时文件名称：" + bidderInfoFileName);
                    if (!File.Exists(bidderInfoFileName))//当前文件不存在直接拷贝
                    {
                        LogHelper.WriteLog("文件不存在，开始拷贝文件");
                        if (!CopyStructInfoToCurrEidt<Qualification>
                            (bidderInfoFileName, qualFileName, "Qualifications", strpath, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                    else//当前文件存在，需要解决数据对比的问题
                    {
                        LogHelper.WriteLog("文件存在，开始引用当前文件");
                        if (!ImportStructInfoToCurrEidt<Qualification>
                            (bidderInfoFileName, qualFileName, "Qualifications", strpath, item.Type, strLibraryTemp))
                        {
                            return false;
                        }
                    }
                }
            }
            // Reached only when every handled category copied or merged without a false result.
            return true;
        }

        /// <summary>
        /// 系统中未有该章节数据，直接拷贝本地文件到的相应目录中，并将相应数据追到本地的xml中。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool CopyStructInfoToCurrEidt<T>(string currentyFileName, string hisFileName, string rootElementName,
            string currentyEditAttFilePath, string hisAttFilePath) where T : IStructModel
        {

            // Precondition: the target XML must not exist yet, because File.Copy is called without
            // overwrite; ContrastImpData checks this before calling. The target folder is created
            // first if needed.
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(currentyFileName));
            if (!dir.Exists)
            {
                dir.Create();
            }

            File.Copy(hisFileName, currentyFileName);//拷贝xml完成
            LogHelper.WriteLog("文件拷贝完成");
            //反序列化拷贝的新XML
            List<T> currentEditStructInfoList = XmlSerializerHelper.DeserializerFromFile<List<T>>(currentyFileName, rootElementName);
            if (currentEditStructInfoList != null)
            {
                LogHelper.WriteLog("附件不为空，当前附件数量：" + currentEditStructInfoList.Count);
                foreach (T item in currentEditStructInfoList)
                {
                    LogHelper.WriteLog("开始拷贝附件：" + item.TitleName);
                    if (!CopyAttToCurrentyEditPath(item.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
                    {
                        // The first record whose attachments fail to copy makes the method return
                        // false; the XML has already been copied by then and is not rolled back.
                        return false;
                    }
                }
                LogHelper.WriteLog("当前节点附件文件全部拷贝完成");
                //将数据送回去
                XmlSerializerHelper.SerializerToFile<List<T>>(currentEditStructInfoList, rootElementName, currentyFileName);
                LogHelper.WriteLog("序列化到当前的资质文件完成");
                return true;
            }
            else
                return true;
        }

        /// <summary>
        /// 拷贝附件
        /// </summary>
        /// <param name="listAtt"></param>
        /// <param name="currentyPath"></param>
        /// <param name="hisPath"></param>
        /// <returns></returns>
        public static bool CopyAttToCurrentyEditPath(List<TEQAttachment> listAtt, string currentyPath, string hisPath)
        {
            try
            {
                //拷贝附件
                foreach (TEQAttachment obj in listAtt)
                {
                    // DownloadUrl is treated as a relative path after its first character, which
                    // matches the "-"-prefixed URLs built by AddAttachmentFileWithSignlist. For
                    // example, "-Docs\Images\a1.jpg" becomes "Docs\Images\a1.jpg".
                    string relativeAttPath = obj.DownloadUrl.Substring(1, obj.DownloadUrl.Length - 1);
                    // The entry is skipped with a log line when the relative path would leave
                    // either root.
                    if (!IsPathUnder(currentyPath, Path.Combine(currentyPath, relativeAttPath)) || !IsPathUnder(hisPath, Path.Combine(hisPath, relativeAttPath)))
                    {
                        LogHelper.WriteLog("附件路径无效，已跳过：" + obj.DownloadUrl);
                        continue;
                    }

                    // The target subfolder is created before the copy. Existing target files are
                    // overwritten, and source and target share the same relative path under their
                    // two roots.
                    string currentPath = Path.Combine(currentyPath, Path.GetDirectoryName(obj.DownloadUrl.Substring(1, obj.DownloadUrl.Length - 1)));//组装目标文件夹
                    if (!Directory.Exists(currentPath))
                    {
                        Directory.CreateDirectory(currentPath);
                    }
                    string hisPathSource = Path.Combine(hisPath, obj.DownloadUrl.Substring(1, obj.DownloadUrl.Length - 1));//组装要拷贝的资质文件
                    LogHelper.WriteLog("源文件路径" + hisPathSource);
                  
                    string currentPathTarget = Path.Combine(currentyPath, obj.DownloadUrl.Substring(1, obj.DownloadUrl.Length - 1));//附件存放的路径。
                    LogHelper.WriteLog("目标文件路径" + currentPathTarget);
                    File.Copy(hisPathSource, currentPathTarget, true);//拷贝附件
                    LogHelper.WriteLog("附件拷贝完成");


                }
                LogHelper.WriteLog("附件拷贝完成,结束附件拷贝");
                return true;
            }
            catch (Exception ex)
            {
                // The first exception ends the loop and returns false; attachments copied before
                // it stay in place.
                LogHelper.WriteLog("附件拷贝资质附件出错", ex);
                return false;
            }
        }

        /// <summary>
        /// 只拷贝目标对应框架中所有对象不存在的数据过来。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="currentyFileName"></param>
        /// <param name="hisFileName"></param>
        /// <param name="rootElementName"></param>
        /// <param name="currentyEditAttFilePath"></param>
        /// <param name="hisAttFilePath"></param>
        /// <returns></returns>
        public static bool ImportStructInfoToCurrEidt<T>(string currentyFileName, string hisFileName,
            string rootElementName, string currentyEditAttFilePath, string chapterType, string hisAttFilePath) where T : IStructModel
        {
            //反序列化当前XML
            List<T> currentEditStructInfoList = XmlSerializerHelper.DeserializerFromFile<List<T>>(currentyFileName, rootElementName);
            // A local XML that cannot be deserialized makes the merge fail at once, and nothing is
            // written.
            if (currentEditStructInfoList == null) return false;
            List<T> structInfoList = XmlSerializerHelper.DeserializerFromFile<List<T>>(hisFileName, rootElementName);
            List<T> copyList = new List<T>();
            LogHelper.WriteLog("反序列化xml完成");
            if (structInfoList != null)
            {
                LogHelper.WriteLog("需要引用的xml中附件不为空");
                // Property names that decide whether two records are the same come from the form
                // template for this chapter type. Values are compared as strings through GetValue,
                // so a missing property and a null value both compare as "".
                List<string> propertyNameList = GetCheckData(chapterType);
                foreach (T item in structInfoList)//循环需要引用的xml中附件集合
                {
                    LogHelper.WriteLog("当前的XML中未包含" + item.TitleName);
                    // cont counts local records that differ from the imported item on at least one
                    // property, and the inner loop stops at the first local record that matches on
                    // all of them. The item is copied only when cont equals the local count. For
                    // example, with 3 local records, if the second matches, cont is 1 and the item
                    // is skipped; if none matches, cont is 3 and it is copied. An empty local list
                    // copies every item. An empty property list makes the first local record count
                    // as a match.
                    int cont = 0;
                    foreach (T currentItem in currentEditStructInfoList)
                    {
                        int cout1 = 0;
                        foreach (string k in propertyNameList)
                        {
                            var value = GetValue(k, currentItem);
                            var value1 = GetValue(k, item);
                            if (value1.ToString() == value.ToString())
                            {
                                cout1 = cout1 + 1;
                            }

                        }
                        if (cout1 < propertyNameList.Count)
                        {
                            cont = cont + 1;
                        }
                        else
                        {
                            break;
                        }
                    }
                    LogHelper.WriteLog("当前实体列表数量：" + currentEditStructInfoList.Count + ",属性值小于引用值数量：" + cont);
                    if (cont == currentEditStructInfoList.Count)//item不存在就拷贝过来
                    {
                        copyList.Add(item);
                        // Attachments are copied as soon as an item qualifies; on failure the
                        // method returns false before the XML is rewritten, while files already
                        // copied stay on disk.
                        if (!CopyAttToCurrentyEditPath(item.ScanCertificateList, currentyEditAttFilePath, hisAttFilePath))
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
            //移送数据到当前反序列化的资质数据中
            currentEditStructInfoList.AddRange(copyList);
            //将数据传送会XML
            XmlSerializerHelper.SerializerToFile<List<T>>(currentEditStructInfoList, rootElementName, currentyFileName);
            LogHelper.WriteLog("序列化到当前的资质文件完成");
            return true;
        }

        /// <summary>
        /// 获取需要对比的属性名
        /// </summary>
        /// <param name="chapterType"></param>
        /// <returns></returns>
        public static List<string> GetCheckData(string chapterType)
        {
            // The template root depends on the configuration flag: when it is set the startup path
            // is used, otherwise the startup root path. Either way, the path ends in
            // Template\BidLibrary\Qualifications.
            List<string> modelNames = new List<string>();
            //找到配置模板的目录下存储对应集合的帧类型。
            string NeedTemplate = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidLibrary\Qualifications");
            if (BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsUseMakeTemplatePath())
            {
                NeedTemplate = Path.Combine(ApplicationConsts.GetApplicationStarupPath(), @"Template\BidLibrary\Qualifications");
            }
            else
            {
                NeedTemplate = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), @"Template\BidLibrary\Qualifications");

            }

            //找集合的文件存储名称
            string currentyFileNameDirPath = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath();
            // The chapter type is looked up in BidFileCategory.xml under the configured save path
            // to find its template subfolder. If no category matches or the folder does not exist,
            // the returned list is empty.
            string currentyFileName = currentyFileNameDirPath + @"\BidFileCategory.xml";
            string FilePath = "";
            List<BidFileCategory> BidFileCategoryIndexist = XmlSerializerHelper.DeserializerFromFile<List<BidFileCategory>>(currentyFileName, "BidFileCategorys");
            BidFileCategory CatoryWhereType = BidFileCategoryIndexist.Find(o => o.Type == chapterType);
            if (CatoryWhereType != null)
            {
                FilePath = CatoryWhereType.FilePath;

                string RealPath = NeedTemplate + "\\" + FilePath;
                if (Directory.Exists(RealPath))
                {
                    // Each listed chapter type reads its own form XML, and any other type reads
                    // QualificationFrm.xml.
                    switch (chapterType)
                    {
                        case "EQ_FinancialReport":
                            GetModelName(modelNames, RealPath, "FinanceFrm.xml");
                            break;
                        case "EQ_BusinessLicense":
                            GetModelName(modelNames, RealPath, "BusinessLicenseFrm.xml");
                            break;
                        case "EQ_BidderBasicInfo":
                            GetModelName(modelNames, RealPath, "BidderBasicInfoFrm.xml");
                            break;
                        case "EQ_Construction":
                            GetModelName(modelNames, RealPath, "ConstructionFrm.xml");
                            break;
                        case "EQ_Debugging":
                            GetModelName(modelNames, RealPath, "DebuggingFrm.xml");
                            break;
                        case "EQ_EngineeringConsult":
                            GetModelName(modelNames, RealPath, "EngineeringConsultFrm.xml");
                            break;
                        case "EQ_InformationService":
                            GetModelName(modelNames, RealPath, "InformationServiceFrm.xml");
                            break;
                        case "EQ_Procurement":
                            GetModelName(modelNames, RealPath, "ProcurementFrm.xml");
                            break;
                        case "EQ_Supervision":
                            GetModelName(modelNames, RealPath, "SupervisionFrm.xml");
                            break;
                        case "EQ_SurveyDesign":
                            GetModelName(modelNames, RealPath, "SurveyDesignFrm.xml");
                            break;
                        case "EQ_Production":
                            GetModelName(modelNames, RealPath, "ProductionFrm.xml");
                            break;
                        default:
                            GetModelName(modelNames, RealPath, "QualificationFrm.xml");
                            break;
                    }
                }
            }

            return modelNames;
        }


        /// <summary>
        /// Adds the ModelName of every form control marked IsCheckExists in the given form XML;
        /// names are appended to the caller's list, so repeated calls add to it.
        /// </summary>
        private static void GetModelName(List<string> modelNames, string configDir, string formConfigXmlPath)
        {
            WELRITEC.QualificationModels.BidFile.ViewModel.FormInfos FrmControlList = OperationData.GetQualificationFormInfos(Path.Combine(configDir, formConfigXmlPath));
            List<WELRITEC.QualificationModels.BidFile.ViewModel.FrmControl> Frmlist = FrmControlList.FrmControllist.FindAll(o => o.IsCheckExists == true);
            if (Frmlist != null)
            {
                foreach (var frmControl in Frmlist)
                {
                    modelNames.Add(frmControl.ModelName);
                }
            }
        }

        /// <summary>
        /// 删除所有文件
        /// </summary>
        /// <param name="str"></param>
        public static void DeleteFiles(string str)
        {
            // Deletes files first, then each subfolder through recursion, and then the emptied
            // folder itself. The final Directory.Delete is non-recursive and relies on everything
            // inside having been removed.
            DirectoryInfo di = new DirectoryInfo(str);
            //删除所有文件
            FileInfo[] fis = di.GetFiles();
            foreach (FileInfo fi in fis)
            {
                string name = fi.Name;
                File.Delete(fi.FullName);
            }
            //删除所有文件夹  
            foreach (DirectoryInfo Di in di.GetDirectories())
            {
                DeleteFiles(Di.FullName);
            }

            Directory.Delete(str);
        }

        /// <summary>
        /// 获取对象中的属性
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static object GetValue(string propertyName, object item)
        {
            // Looks the property up by name through reflection on the runtime type. A missing
            // property makes GetProperty return null, and the resulting exception is caught, so
            // both that case and a null value return "".
            try
            {
                object value = item.GetType().GetProperty(propertyName).GetValue(item, null);

                return (value != null) ? value : "";
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 压缩集合文件的路径
        /// </summary>
        public static string ZipPath
        {
            // Recomputed from configuration on every read, so a changed save path takes effect at
            // once.
            get { return Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), @"BidLibrary.zip"); }
        }
        /// <summary>
        /// 选择文件的路径
        /// </summary>
        public static string BidFileIndexXmlPath
        {
            // The index file name is fixed and placed under the same configured save path as the
            // zip.
            get { return Path.Combine(BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetBidLibraryFileSavePath(), BidFileIndexXmlName); }
        }

        private static string BidFileIndexXmlName
        {
            get
            {
                //还是放在配置文件中的目录进行加载
                return "BidFileIndexTree.xml";

            }
        }


        /// <summary>
        /// Signature of setTipsPanelEvent: a show flag and the tip text.
        /// </summary>
        public delegate void setTipsPanelHandler(bool isShow, string strTips);

        /// <summary>
        /// Signature of SetControlNotEditEvent; this class passes 2 when compression starts and 1
        /// when it finishes.
        /// </summary>
        public delegate void SetControlNotEditHandele(int isShow);
    }

}
