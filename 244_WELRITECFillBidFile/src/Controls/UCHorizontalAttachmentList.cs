/*
 * Shows a horizontal attachment strip with an add button that opens a file picker and a flow panel
 * holding one UCAttachmentControl per attached file. A picked file must pass local-path,
 * duplicate-name, read-only and extension checks on the UI thread. CheckAndCopyImageSize then runs
 * on a worker thread, enforces the configured size limits, can compress into a CompressTemp
 * folder, and passes the result back to AddAttControl through Invoke. The attachment set is saved
 * and restored through ExistFiles as comma-separated "relativePath|displayName" entries resolved
 * against EditPath. Every add or remove calls CalculateSize to resize the control and may raise
 * EventChangeAtt so a host can shift its layout by ControlHeight.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Comm.Library.AsposeHelper;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
namespace WELRITEC.FillBidFile.Controls
{
    public partial class UCHorizontalAttachmentList : UserControl
    {
        ///// <summary>
        ///// 删除附件的委托
        ///// </summary>
        public delegate void changeAttachmentControl(int tabIndex, int changeHeight);
        public delegate void delAttachmentControl(UCAttachmentControl attachmentControl);

        ///// <summary>
        ///// 删除附件事件
        ///// </summary>
        public event changeAttachmentControl EventChangeAtt;
        public event delAttachmentControl EventDeleteAtt;
        /// <summary>
        /// Height in pixels given to each attachment row; CalculateSize multiplies it by the row
        /// count, and EventChangeAtt reports it as the height change per row, positive on add and
        /// negative on delete.
        /// </summary>
        public int ControlHeight = 50;
        /// <summary>
        /// Base directory that the part before '|' of each ExistFiles entry is combined with; set
        /// it before assigning ExistFiles, because the setter resolves and checks the files at
        /// once.
        /// </summary>
        private string editPath = "";
        public string EditPath
        {
            get { return editPath; }
            set
            {
                editPath = value;
            }
        }
        private string existFiles = "";
        public string ExistFiles
        {
            // Rebuilt from the current child controls on every read by joining each attachment's
            // GuidPath with commas; e.g. children holding "files\a.png|a" and "files\b.docx|b"
            // give "files\a.png|a,files\b.docx|b", and a list with no attachments gives an empty
            // string.
            get
            {
                existFiles = "";
                foreach (Control c in flpAttList.Controls)
                {
                    if (c is UCAttachmentControl)
                    {
                        var ucAttC = (c as UCAttachmentControl);
                        existFiles += ucAttC.GuidPath +
                                      ",";
                    }
                }
                // Drops the trailing comma left by the loop.
                if (existFiles.Length > 0)
                {
                    existFiles = existFiles.Substring(0, existFiles.Length - 1);
                }
                return existFiles;
            }
            set
            {
                // Replaces the whole list: the current controls are removed first, and only
                // entries whose file exists under EditPath are recreated.
                flpAttList.Controls.Clear();
                existFiles = value;
                string[] paths = existFiles.Split(',');
                foreach (string path in paths)
                {
                    //加载原有附件列表
                    string fullPath = System.IO.Path.Combine(EditPath, path.Split('|')[0]);
                    // Entries whose file is missing are skipped without a message; an entry whose
                    // file does exist must contain a '|', because the text after it becomes the
                    // display name.
                    if (System.IO.File.Exists(fullPath))
                    {
                        // Word files (.doc or .docx, in any letter case) get canSave false and
                        // every other type gets true; both AddAttControl overloads repeat the same
                        // rule.
                        bool canSave = false;
                        if (Path.GetExtension(fullPath).ToLower() == ".doc" ||
                            Path.GetExtension(fullPath).ToLower() == ".docx")
                        {
                            //有宏语言的，保存时形成一个完全一样文件
                            canSave = false;
                        }
                        else
                        {
                            //没有宏语言的文件直接覆盖附件
                            canSave = true;
                        }
                        UCAttachmentControl attControl = new UCAttachmentControl(fullPath, canSave);
                        // The stored entry is kept whole as GuidPath, so reading ExistFiles back
                        // returns it unchanged.
                        attControl.GuidPath = path;
                        attControl.FileName = path.Split('|')[1];
                        attControl.SourceFilePath = fullPath;
                        // This subscription is how the attachment's own delete action reaches
                        // attControl_EventDeleteAtt.
                        attControl.EventDeleteAtt += attControl_EventDeleteAtt;
                        flpAttList.Controls.Add(attControl);
                    }
                }
                CalculateSize();
            }
        }

        public UCHorizontalAttachmentList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 删除附件
        /// </summary>
        /// <param name="attachmentControl"></param>
        private void attControl_EventDeleteAtt(UCAttachmentControl attachmentControl)
        {
            // Removes and disposes the attachment, then resizes. When fewer than four attachments
            // remain, the host is told to shrink by ControlHeight: going from 4 to 3 raises
            // EventChangeAtt(TabIndex, -50), while going from 5 to 4 raises nothing.
            flpAttList.Controls.Remove(attachmentControl);
            attachmentControl.Dispose();
            CalculateSize();
            if (flpAttList.Controls.Count < 4)
            {
                if (EventChangeAtt != null)
                {
                    EventChangeAtt(TabIndex, -ControlHeight);
                }
            }
        }



        /// <summary>
        /// Serves both as the dialog filter and as the allowed-extension list. The picked extension
        /// must equal one of the patterns after '|', and the text after '|' is quoted in
        /// the rejection message.
        /// </summary>
        private string UpLoadFileType = "所有文件|*.docx;*.jpg;*.gif;*.png;*.bmp";

        /// <summary>
        /// Takes the text after the last '|' in UpLoadFileType, splits it on ';' and looks for an
        /// exact match with "*" plus the extension. The caller lowercases first, so "Photo.PNG"
        /// gives ".png" and matches "*.png", while a file with no extension gives "*" and is
        /// rejected.
        /// </summary>
        private bool IsAllowedType(string extension)
        {
            string[] parts = UpLoadFileType.Split('|');
            foreach (string pattern in parts[parts.Length - 1].Split(';'))
            {
                if (pattern == "*" + extension) return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the text after the first '|' of each current ExistFiles entry with the given
        /// name, exactly and case-sensitively; entries without a '|' never match.
        /// </summary>
        private bool HasAttachmentNamed(string name)
        {
            foreach (string entry in ExistFiles.Split(','))
            {
                int bar = entry.IndexOf('|');
                if (bar >= 0 && entry.Substring(bar + 1) == name) return true;
            }
            return false;
        }
        /// <summary>
        /// 点击了添加附件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog filter is the same string that IsAllowedType checks, and the picked
                // extension is still tested against it below.
                OpenFileDialog file = new OpenFileDialog();
                file.Filter = UpLoadFileType; //ReSharper Disable once LocalizableElement
                if (file.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileInfo fileinfo = new FileInfo(file.FileName);
                    // A path with no ':' has no drive letter, as with a share path like
                    // \\server\share\file, so it is refused. Invoke is called here from the UI
                    // thread and just runs the message box before returning.
                    if (!fileinfo.FullName.Contains(":"))
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("不支持共享文件，请将共享文件拷贝到本地使用");
                        }));
                        return;
                    }
                    // Duplicate display names, read-only files and disallowed extensions are each
                    // rejected before any copy is made or thread is started.
                    if (HasAttachmentNamed(fileinfo.Name))
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("附件列表中已存在同名文件");
                        }));
                        return;
                    }
                    if (fileinfo.IsReadOnly)
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("该文件为只读文件，请您上传可读可写的文件");
                        }));
                        return;
                    }
                    if (IsAllowedType(fileinfo.Extension.ToLower()))
                    {
                        // Size checking and compression run on a new thread so the UI keeps
                        // responding; that thread reaches the controls only through Invoke.
                        Thread thread;
                        thread = new Thread(CheckAndCopyImageSize);
                        thread.Start(fileinfo);
                    }
                    else
                    {
                        // The rejection message quotes the pattern list that follows the first
                        // '|'.
                        var type = UpLoadFileType.Split('|');
                        if (type.Length > 1)
                        {
                            MessageBox.Show("不支持该格式的文件，请上传 " + type[1] + " 格式的文件", "提示");
                        }
                        else
                        {
                            MessageBox.Show("不支持该格式的文件", "提示");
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
        /// Worker-thread body started by picAdd_Click with a FileInfo. Sizes are compared in
        /// megabytes as Length / 1048576 against a configured limit: 5,242,880 bytes is exactly 5.0
        /// and passes a limit of 5, while one more byte fails it. A file within the limit is
        /// attached as it is. For a file over the limit the user is asked whether to compress, and
        /// a compressed copy that fits is attached from the temp folder.
        /// </summary>
        public void CheckAndCopyImageSize(Object oFileInfo)
        {

            try
            {
                FileInfo fileinfo = (FileInfo)oFileInfo;
                // Compressed copies go to CompressTemp under the configured work path and keep the
                // source file's name.
                string tempPath = Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), "CompressTemp");
                // Image extensions use the image limit and image compression; any other extension
                // is handled as a document.
                if (fileinfo.Extension.ToLower() == ".bmp" || fileinfo.Extension.ToLower() == ".jpg" ||
                    fileinfo.Extension.ToLower() == ".gif" || fileinfo.Extension.ToLower() == ".tif" ||
                    fileinfo.Extension.ToLower() == ".png")
                {
                    int maxImageSize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryImageSize();
                    if (fileinfo.Length / (double)(1024 * 1024) > maxImageSize)
                    {
                        bool isReturn = false;
                        // Invoke blocks until the dialog closes, so isReturn is already set when
                        // it is tested below.
                        Invoke(new MethodInvoker(() =>
                        {
                            DialogResult dr = MessageBox.Show(
                                string.Format("您上传的图片大于工具规定的{0}M,是否压缩后上传", maxImageSize), "提示",
                                MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk);
                            if (dr != DialogResult.Yes)
                            {
                                isReturn = true;
                            }
                        }));
                        // Returning here still runs the finally block, which re-enables the
                        // control.
                        if (isReturn) return;
                        // Disables the list and shows the loading image while compression runs.
                        Invoke(new MethodInvoker(() =>
                        {
                            SetControlNotEdit(false);
                        }));
                        int compressionScale = SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();
                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        string tempFilePath = Path.Combine(tempPath, fileinfo.Name);
                        bool flag = AsposeHelper.CompressImage(fileinfo.FullName,
                            tempFilePath, compressionScale);
                        if (flag)
                        {
                            FileInfo tempFileinfo = new FileInfo(tempFilePath);
                            // A successful compression is measured again against the same limit;
                            // if the copy is still too large, it is deleted and nothing is
                            // attached.
                            if (tempFileinfo.Length / (double)(1024 * 1024) > maxImageSize)
                            {
                                Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show(string.Format("很遗憾，您的图片经过压缩后仍然大于工具规定的{0}M,上传失败", maxImageSize), "提示");
                                }));
                                DeleteTempFile(tempFilePath);
                            }
                            else
                            {
                                Invoke(new MethodInvoker(() =>
                                {
                                    // Attaches the compressed temp copy instead of the original.
                                    AddAttControl(fileinfo, tempFilePath);
                                }));
                            }
                        }
                        else
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show("图片太大压缩失败", "提示");
                            }));
                            DeleteTempFile(tempFilePath);
                        }
                    }
                    else
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            // Within the limit: the original file is attached from where it is,
                            // with no copy.
                            AddAttControl(fileinfo);
                        }));
                    }
                }
                else
                {
                    int maxDocumentSize = SettingConfig.SystemConfigManager().GetAppSettingsBidLibraryDocumentSize();
                    if (fileinfo.Length / (double)(1024 * 1024) > maxDocumentSize)
                    {
                        bool isReturn = false;
                        Invoke(new MethodInvoker(() =>
                        {
                            DialogResult dr = MessageBox.Show(string.Format("您上传的文档大于工具规定的{0}M,是否压缩后上传",maxDocumentSize), "提示",
                                MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk);
                            // Only an explicit No aborts here.
                            if (dr == DialogResult.No)
                            {
                                isReturn = true;
                            }
                        }));
                        if (isReturn) return;
                        Invoke(new MethodInvoker(() =>
                        {
                            SetControlNotEdit(false);
                        }));
                        int compressionScale = SettingConfig.SystemConfigManager().GetAppSettingsCompressionScale();
                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        string tempFilePath = Path.Combine(tempPath, fileinfo.Name);

                        bool flag = false;
                        // Document compression is tried only when AuthorizationLicense returns
                        // true; otherwise flag stays false and the failure message is shown.
                        if (AsposeHelper.AuthorizationLicense())
                        {
                            flag = AsposeHelper.CompressImageInDocument(fileinfo.FullName,
                                tempFilePath, compressionScale);
                        }
                        if (flag)
                        {
                            FileInfo tempFileinfo = new FileInfo(tempFilePath);
                            if (tempFileinfo.Length / (double)(1024 * 1024) > maxDocumentSize)
                            {
                                Invoke(new MethodInvoker(() =>
                                {
                                    MessageBox.Show(string.Format("很遗憾，您的文档经过压缩后仍然大于工具规定的{0}M,上传失败",maxDocumentSize), "提示");
                                }));
                                DeleteTempFile(tempFilePath);
                            }
                            else
                            {
                                Invoke(new MethodInvoker(() =>
                                {
                                    AddAttControl(fileinfo, tempFilePath);
                                }));
                            }
                        }
                        else
                        {
                            Invoke(new MethodInvoker(() =>
                            {
                                MessageBox.Show("上传文档太大，压缩失败，请用Office Word 软件将文档变小后再试", "提示");
                            }));
                            DeleteTempFile(tempFilePath);
                        }
                    }
                    else
                    {
                        Invoke(new MethodInvoker(() =>
                        {
                            AddAttControl(fileinfo);
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Invoke(new MethodInvoker(() =>
                {
                    MessageBox.Show("压缩过程中出现问题,上传失败" + ex.Message, "提示");
                }));
            }
            finally
            {
                // Restores editing and hides the loading image whether the upload succeeded,
                // failed, threw or was declined.
                Invoke(new MethodInvoker(() =>
                {
                    SetControlNotEdit(true);
                }));
            }
        }


        /// <summary>
        /// File.Delete raises no error when the file does not exist, so this also works when no
        /// temp file was written.
        /// </summary>
        public void DeleteTempFile(string tempFilePath)
        {
            System.IO.File.Delete(tempFilePath);

        }
        #region 复制上传的图片到投标文档存放路径下，显示成附件的样子
        /// <summary>
        /// 复制上传的图片到投标文档存放路径下，显示成附件的样子
        /// </summary>
        /// <param name="fileinfo"></param>
        public void AddAttControl(System.IO.FileInfo fileinfo, string tempFilePath)
        {
            bool canSave = false;
            if (fileinfo.Extension.ToLower() == ".doc" ||
                fileinfo.Extension.ToLower() == ".docx")
            {
                //有宏语言的，保存时形成一个完全一样文件
                canSave = false;
            }
            else
            {
                //没有宏语言的文件直接覆盖附件
                canSave = true;
            }
            // If nothing is at tempFilePath yet, the original is copied there (overwriting), so
            // the attachment always refers to the temp location.
            if (!File.Exists(tempFilePath))
            {
                File.Copy(fileinfo.FullName, tempFilePath, true);
            }
            UCAttachmentControl attControl = new UCAttachmentControl(tempFilePath, canSave);
            // GuidPath is "files\" + a 32-digit hex GUID + the original extension + "|" +
            // attControl.FileName, read before the line after next reassigns FileName; e.g.
            // photo.jpg gives "files\<32 hex>.jpg|…" and the display name then becomes "photo".
            string guidPath = "files\\" + Guid.NewGuid().ToString("N") + fileinfo.Extension + "|" + attControl.FileName;
            attControl.GuidPath = guidPath;
            attControl.FileName = System.IO.Path.GetFileNameWithoutExtension(tempFilePath);
            attControl.SourceFilePath = tempFilePath;
            attControl.EventDeleteAtt += attControl_EventDeleteAtt;
            flpAttList.Controls.Add(attControl);
            CalculateSize();
            // Only the first four attachments make the host grow by ControlHeight; from the fifth
            // on, CalculateSize uses a fixed scrolling height and no event is raised.
            if (flpAttList.Controls.Count <= 4)
            {
                if (EventChangeAtt != null)
                {
                    EventChangeAtt(TabIndex, ControlHeight);
                }
            }
        }
        #endregion

        #region  复制文件到投标文档存放路径下，显示成附件的样子
        /// <summary>
        /// 复制文件到投标文档存放路径下，显示成附件的样子
        /// </summary>
        /// <param name="fileinfo"></param>
        public void AddAttControl(System.IO.FileInfo fileinfo)
        {
            
            bool canSave = false;
            if (fileinfo.Extension.ToLower() == ".doc" ||
                fileinfo.Extension.ToLower() == ".docx")
            {
                //有宏语言的，保存时形成一个完全一样文件
                canSave = false;
            }
            else
            {
                //没有宏语言的文件直接覆盖附件
                canSave = true;
            }
            // Here the control points at the user's original file, and no copy is made.
            UCAttachmentControl attControl = new UCAttachmentControl(fileinfo.FullName, canSave);
            string guidPath = "files\\" + Guid.NewGuid().ToString("N") + fileinfo.Extension + "|" + attControl.FileName;
            attControl.GuidPath = guidPath;
            attControl.FileName = System.IO.Path.GetFileNameWithoutExtension(fileinfo.FullName);
            attControl.SourceFilePath = fileinfo.FullName;
            attControl.EventDeleteAtt += attControl_EventDeleteAtt;
            flpAttList.Controls.Add(attControl);
            CalculateSize();
            if (flpAttList.Controls.Count <= 4)
            {
                if (EventChangeAtt != null)
                {
                    EventChangeAtt(TabIndex, ControlHeight);
                }
            }
        }
        #endregion

        /// <summary>
        /// 设置当前文件上传图片控件是否能编辑
        /// </summary>
        /// <param name="flag">true:可以编辑，false：不能编辑</param>
        public void SetControlNotEdit(bool flag)
        {
            // false disables the add button and every attachment and shows the loading image; true
            // reverses all three.
            picAdd.Enabled = flag;
            foreach (Control control in flpAttList.Controls)
            {
                control.Enabled = flag;
            }
            picLoading.Visible = !flag;
        }
        /// <summary>
        /// Picks the size from the attachment count. None gives a 4-pixel panel, one to three give
        /// count × ControlHeight (e.g. 2 → 100), and four or more fix the panel at 208 with
        /// scrolling and widen the control from 198 to 215. The add button's height is always added
        /// on top.
        /// </summary>
        public void CalculateSize()
        {
            int panelHeight = 0;
            int narrabarWidth = 0;
            if (flpAttList.Controls.Count > 3)
            {
                panelHeight = 208;
                narrabarWidth = 215;
                flpAttList.AutoScroll = true;
            }
            else if (flpAttList.Controls.Count == 0)
            {
                panelHeight = 4;
                narrabarWidth = 198;
                flpAttList.AutoScroll = false;
            }
            else
            {
                panelHeight += flpAttList.Controls.Count * ControlHeight;
                narrabarWidth = 198;
                flpAttList.AutoScroll = false;
            }
            Height = picAdd.Height + panelHeight;
            Width = narrabarWidth;
        }
    }
}
