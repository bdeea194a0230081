/*
 * Opens file selection dialogs for importing documents and screens each chosen file before it is
 * used. A selected file is first checked against the filter's extensions. The checked path then
 * rejects network share paths, read-only files, files that cannot be opened exclusively, empty
 * files and files over the size limit, showing a modal message through the given control for
 * whichever check fails first. The multi-select method screens each file the same way. The last
 * single-file dialog is kept in a shared static field, and size limits come from
 * BidFileMakerSettingConfig in megabytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BaseLibrary;
using System.Linq;
using Comm.Net.Base;

namespace WELRITEC.BaseHelper
{
    public static class FileOperateHelper
    {
        /// <summary>
        /// Overwritten by each GetOpenFileSelectDialog call; GetOpenFileSelectDialogWithCheck reads
        /// the file name back from it right after that call.
        /// </summary>
        private static OpenFileDialog openFileDialog;

        /// <summary>
        /// A filter without a pipe is turned into the label|pattern form that OpenFileDialog.Filter
        /// needs, so *.pdf;*.png becomes 支持的文档格式(*.pdf;*.png)|*.pdf;*.png. Null is returned only
        /// for a rejected extension; a cancelled dialog is returned with an empty FileName, which
        /// callers test.
        /// </summary>
        public static OpenFileDialog GetOpenFileSelectDialog(string title = "导入文件", string filter = "*.*")
        {
            openFileDialog = new OpenFileDialog()
            {
                Title = title,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop), //定制为桌面
                Filter = filter.Contains('|') ? filter : $"支持的文档格式({filter})|{filter}",
                RestoreDirectory = true,
                FilterIndex = 1,
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileSuffix = Path.GetExtension(openFileDialog.FileName).ToLower();
                // The extension test is a plain substring search in the filter text, so .pdf
                // passes for *.pdf;*.png, and any filter containing *.* skips the test.
                if (!filter.Contains("*.*") && !filter.Contains(fileSuffix))
                {
                    FrmMessage.ShowModal("不支持该格式的文件！");
                    return null;
                }

            }
            return openFileDialog;
        }

        public static OpenFileDialog GetOpenFileSelectDialogWithCheck(Control control, out FileInfo fileInfo, string title = "导入文件", string filter = "*.*")
        {

            fileInfo = null;
            var fileDialog = GetOpenFileSelectDialog(title, filter);
            if (fileDialog == null || string.IsNullOrEmpty(fileDialog.FileName))
            {
                return null;
            }
            // openFileDialog is the same dialog just returned by GetOpenFileSelectDialog, so this
            // is the selected file.
            fileInfo = new FileInfo(openFileDialog.FileName);

            // A shared file (a \\server\share path) is rejected.
            if (fileInfo.FullName.StartsWith(@"\\"))
            {
                control.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("不支持共享文件，请将共享文件拷贝到本地使用"); }));
                return null;
            }

            if (fileInfo.IsReadOnly)
            {
                control.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("该文件为只读文件，请您上传可读可写的文件"); }));
                return null;
            }

            // IsFileLocked also reports true when the file cannot be opened for any other reason,
            // so this message covers those cases too.
            if (IsFileLocked(fileDialog.FileName))
            {
                control.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("当前文件被占用，请关闭文件后再试。"); }));

                return null;
            }

            if (fileInfo.Length <= 0)
            {
                control.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal("文件不能为空！"); }));
                return null;
            }

            if (CheckFileIsExceedLimit(fileInfo, out int fileSizeLimit))
            {
                string strExtension = fileInfo.Extension;
                control.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal($"{strExtension}文件大小不能超过{fileSizeLimit}M！"); }));
                return null;
            }

            return fileDialog;
        }

        public static bool IsOpenFileCanImport(Control control, string openFileDialogTitle, string openFileDialogFilter, out string fileName, out FileInfo fInfo)
        {
            fileName = string.Empty;
            // fInfo is filled in as soon as a file is chosen, so it can be non-null even when
            // false is returned because a later check failed.
            var fileDialog = GetOpenFileSelectDialogWithCheck(control, out fInfo, openFileDialogTitle, openFileDialogFilter);
            if (fileDialog == null || string.IsNullOrEmpty(fileDialog.FileName))
            {
                return false;
            }
            fileName = Path.GetFileName(fileDialog.FileName);
            return true;
        }
        /// <summary>
        /// 选择多个文件，每个文件都做单个导入时的检查（格式、共享、只读、占用、为空、大小），有一个不通过即提示并返回false
        /// </summary>
        public static bool IsOpenMultiFileMultiCanImport(Control control, string openFileDialogTitle, string openFileDialogFilter, List<string> fileNames, List<FileInfo> fileInfos)
        {
            // Uses its own local dialog, so the shared openFileDialog field is left unchanged.
            OpenFileDialog fileDialog = new OpenFileDialog()
            {
                Title = openFileDialogTitle,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Filter = openFileDialogFilter.Contains('|') ? openFileDialogFilter : $"支持的文档格式({openFileDialogFilter})|{openFileDialogFilter}",
                RestoreDirectory = true,
                FilterIndex = 1,
                Multiselect = true,
            };
            if (fileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // Files are checked in selection order, and the first failure stops the loop. Files
            // that passed before it stay in the caller's lists, which are never cleared, even
            // though false is returned.
            foreach (string file in fileDialog.FileNames)
            {
                FileInfo fInfo = new FileInfo(file);
                string message = null;
                if (!openFileDialogFilter.Contains(fInfo.Extension.ToLower()))
                    message = "不支持该格式的文件！";
                else if (fInfo.FullName.StartsWith(@"\\"))
                    message = "不支持共享文件，请将共享文件拷贝到本地使用";
                else if (fInfo.IsReadOnly)
                    message = "该文件为只读文件，请您上传可读可写的文件";
                else if (IsFileLocked(file))
                    message = "当前文件被占用，请关闭文件后再试。";
                else if (fInfo.Length <= 0)
                    message = "文件不能为空！";
                else if (CheckFileIsExceedLimit(fInfo, out int fileSizeLimit))
                    message = $"{fInfo.Extension}文件大小不能超过{fileSizeLimit}M！";
                if (message != null)
                {
                    control.ControlInvoke(new MethodInvoker(() => { FrmMessage.ShowModal(message); }));
                    return false;
                }
                fileNames.Add(fInfo.Name);
                fileInfos.Add(fInfo);
            }
            // Reached only when every selected file passed, since any failure returns early.
            return fileInfos.Count > 0;
        }

        /// <summary>
        /// 判断文件是否被占用
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool IsFileLocked(string fileName)
        {
            // Starts as true, so any exception when opening, such as a missing file, denied access
            // or a sharing violation, reports the file as locked.
            bool result = true;
            FileStream fs = null;
            try
            {
                // Opening with read-write access and FileShare.None fails while any other handle
                // is open on the file, which is what detects the lock.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                result = false;
            }
            catch (Exception)
            { }
            finally
            {
                fs?.Close();
            }
            return result;
        }

        //开始制作之前验证不同类型文件大小
        public static bool CheckFileIsExceedLimit(FileInfo fInfo, out int oFileSizeLimit)
        {
            oFileSizeLimit = 100;
            //从配置里获取文件大小配置，优先级-【filetypesize】 > 【filesize】 > 【100M】
            var caFileSizeLimit = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetFileSizeLimitByExt(fInfo.Extension);
            // 如果ext未赋值 为-1
            if (caFileSizeLimit == -1)
            {
                // A value of -1 means no per-extension element was configured; the general limit
                // then applies, and it defaults to 100.
                caFileSizeLimit = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager()
                    .GetFileSizeLimit();
            }

            oFileSizeLimit = caFileSizeLimit;

            // The comparison is strictly greater, in bytes: a limit of 100 gives 104,857,600, and
            // a file of exactly that size passes. The long cast keeps limits above 2047 from
            // overflowing int; for example, 3000 gives 3,145,728,000.
            return fInfo.Length > (long)oFileSizeLimit * 1024 * 1024;
        }
    }
}
