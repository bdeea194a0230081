/*
 * Options page that moves the work directory to a folder the user picks. The button handler checks
 * the choice, asks for confirmation and, for a drive root, substitutes a subfolder. It then starts
 * the async loader, whose thread method checks free space, refuses a target inside the current
 * directory, copies everything across, saves the new path to configuration and deletes the old
 * directory. The page's Save, Reset and Cancel operations do nothing, because the new path is
 * saved as soon as the migration succeeds. The thread method reaches the status text and controls
 * through Invoke.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Comm.Library;
using System.IO;
using Comm.Library.SystemUtils;
using System.Threading;
using System.Reflection;
using WELRITEC.BaseLibrary;
using WELRITEC.AppFrame;

namespace WELRITEC.ZBGJMain.Controls
{
    public partial class WorkPathSetting : UserControl,ISmartPluginOptOperater
    {



        /// <summary>
        /// Fetched once when the control is created; it is used only to save the new work path
        /// after a successful copy.
        /// </summary>
        BaseLibrary.SettingConfig _systemConfig = BaseLibrary.SettingConfig.SystemConfigManager();

        public WorkPathSetting()
        {
            this.Text = "目录设置";
            InitializeComponent();
            // The handler is attached here, but it only runs when btnSee_Click calls Start.
            this.asynchLoader1.OnThreadMethod += new Comm.Controls.Asynchronous.AsynchLoader.DelegateThread(asynchLoader1_OnThreadMethod);
            LoadOptionOper();
        }

        private void asynchLoader1_OnThreadMethod()
        {
            // Captured on the UI thread before any copying, and later used as both the copy source
            // and the directory to delete.
            string oldPath = "";
            this.Invoke(new MethodInvoker(() =>
            {
                this.asynchLoader1.LoadingInfo = "正在做准备工作，请稍候...";
                oldPath = this.txtpath.Text;
            }));
            if (JugeCanCopy())
            {
                // With an empty current path no copy is made, but control still falls through and
                // the new path is saved.
                if (!string.IsNullOrEmpty(oldPath))
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.asynchLoader1.LoadingInfo = "正在迁移您的数据，请稍候...";
                        oldPath = this.txtpath.Text;
                    }));
                    // A target inside the old directory is refused, because the copy would recurse
                    // into its own output and the later recursive delete of the old directory
                    // would remove the new data. Picking the current directory again also matches
                    // here.
                    if (IsSubPath(this.folderBrowserDialog1.SelectedPath, oldPath))
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.asynchLoader1.LoadingInfo = "操作未完成，新目录不能位于当前工作目录内";
                        }));
                        return;
                    }
                    // On failure the error is logged and the saved path stays as it was, but any
                    // files already copied remain at the target.
                    try
                    {
                        copyDirectory(oldPath, this.folderBrowserDialog1.SelectedPath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.ToString());
                        this.Invoke(new MethodInvoker(() =>
                        {
                            this.asynchLoader1.LoadingInfo = "操作未完成，数据迁移失败";
                        }));
                        return;
                    }
                }
            }
            else
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.asynchLoader1.LoadingInfo = "操作未完成，目标空间不足，无法完成数据迁移";
                }));
                return;
            }
            // Reached only when the space check passed and the copy succeeded or was skipped, so
            // configuration never points at a directory that was not filled.
            this.Invoke(new MethodInvoker(() =>
            {
                this.txtpath.Text = this.folderBrowserDialog1.SelectedPath;
                this._systemConfig.SaveWorkPath(this.txtpath.Text);
            }));
            this.Invoke(new MethodInvoker(() =>
            {
                this.asynchLoader1.LoadingInfo = "工作目录设置完成";
                // The old tree is removed only after the new path is saved; a failed delete is
                // only logged, so old data may remain on disk.
                if (System.IO.Directory.Exists(oldPath))
                {
                    try
                    {
                        System.IO.Directory.Delete(oldPath, true);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.ToString());
                    }
                }
            }));
            // Runs only on the success path, keeping the completion message visible for 2000 ms
            // before the handler returns; the early returns skip it.
            Thread.Sleep(2000);
        }

        /// <summary>
        /// Both paths are made absolute and end in exactly one separator, so the match is by whole
        /// folder names: with parent "D:\Work" the root is "D:\Work\", and "D:\Work2" becomes
        /// "D:\Work2\", which does not start with it. Equal paths count as inside, and letter case
        /// is ignored.
        /// </summary>
        private static bool IsSubPath(string path, string parent)
        {
            string p = System.IO.Path.GetFullPath(path).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string root = System.IO.Path.GetFullPath(parent).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            return p.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #region ISmartPluginOptOperater 成员

        /// <summary>
        /// Shows the directory reported by GetApplicationNormalData; this is the path the migration
        /// copies from and then deletes.
        /// </summary>
        public void LoadOptionOper()
        {
            string dir = BaseLibrary.Application.GetApplicationNormalData();
            this.txtpath.Text = dir;
        }

        /// <summary>
        /// Left empty because the migration saves the new path itself.
        /// </summary>
        public void SaveOptionOper()
        {
            
        }

        public void ResetOptionOper()
        {
            
        }

        public void CancleOption()
        {
            
        }

        #endregion

        /// <summary>
        /// 浏览工作目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSee_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.Description = "请选择您的工作目录";
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string message = string.Empty;
                // This is an exact, case-sensitive string match, so the same folder written with
                // different case or a trailing separator passes here; IsSubPath then rejects it
                // during the migration.
                if (this.txtpath.Text.Trim().Equals(this.folderBrowserDialog1.SelectedPath))
                {
                    message = "请您选择不同目录";
                    BaseLibrary.FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.OK);
                }
                else
                {
                    // Only files directly inside the target are checked, so a folder that holds
                    // only subfolders raises no warning, even though same-named files deeper down
                    // will be overwritten.
                    if (!JugeDicIsEmpty())
                    {
                        message = string.Format("您选择的工作目录[{0}]中存在文件,继续执行将会覆盖同名文件，请您确认是否继续执行",
                         this.folderBrowserDialog1.SelectedPath);
                        if (BaseLibrary.FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    message = string.Format("当前工作目录[{0}]将变为[{1}]", this.txtpath.Text, this.folderBrowserDialog1.SelectedPath);
                    if (BaseLibrary.FrmMessage.Instance.ShowMessageBox(message, FrmMessageType.OKCancel) == DialogResult.OK)
                    {
                        // A drive root gets a subfolder, e.g. "D:\" becomes "D:\" + "TorvoMexFile"
                        // = "D:\TorvoMexFile", so data is never moved straight into a root.
                        if (System.IO.Directory.GetDirectoryRoot(this.folderBrowserDialog1.SelectedPath) == this.folderBrowserDialog1.SelectedPath)
                        {
                            string path = this.folderBrowserDialog1.SelectedPath + "TorvoMexFile";
                            if (!System.IO.Directory.Exists(path))
                            {
                                System.IO.Directory.CreateDirectory(path);
                            }
                            // Replacing SelectedPath means the thread method, which reads it
                            // later, copies into the new subfolder.
                            this.folderBrowserDialog1.SelectedPath = path;
                        }
                        this.asynchLoader1.Visible = true;
                        this.asynchLoader1.Start();
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// 复制原文件夹中所有文件夹以及文件，除.svn文件夹及.svn文件外。
        /// </summary>
        /// <param name="Src">原文件夹地址</param>
        /// <param name="Dst">目标文件夹地址</param>
        public static void copyDirectory(string Src, string Dst)
        {
            // Any entry whose full path contains ".svn" anywhere is skipped. Existing files are
            // overwritten, and an exception ends the copy and reaches the caller.
            try
            {
                // Dst must be non-empty. The trailing separator lets child names be appended
                // directly, e.g. "D:\New" becomes "D:\New\" and then "D:\New\a.txt".
                if (Dst[Dst.Length - 1] != System.IO.Path.DirectorySeparatorChar) Dst += System.IO.Path.DirectorySeparatorChar;
                if (!System.IO.Directory.Exists(Dst)) System.IO.Directory.CreateDirectory(Dst);
                // Returns both files and subfolders at this level; each subfolder is handled by a
                // recursive call that creates its own target folder.
                String[] fileList = System.IO.Directory.GetFileSystemEntries(Src);
                foreach (string file in fileList)
                    if (System.IO.Directory.Exists(file) && !file.Contains(".svn")) copyDirectory(file, Dst + System.IO.Path.GetFileName(file));
                    else if (System.IO.File.Exists(file) && !file.Contains(".svn")) System.IO.File.Copy(file, Dst + System.IO.Path.GetFileName(file), true);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// 屏蔽文本框输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtpath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character except '\0' is swallowed, Backspace included, so the path can be
            // changed only through the folder dialog.
            if (e.KeyChar > 0)
                e.Handled = true;
        }

        /// <summary>
        /// 判断是否能够复制数据
        /// </summary>
        /// <returns></returns>
        private bool JugeCanCopy()
        {
            long val1 = DiskUtil.GetDirectorySize(this.txtpath.Text);          
            // The first character of the chosen path is used as the drive, e.g. "D:\Data" gives
            // "D", and that drive's free space is compared with the size of the current directory.
            string path = this.folderBrowserDialog1.SelectedPath.Substring(0, 1);
            long val2 = DiskUtil.GetFreeSpaceSize(path);
            // The check is strictly greater, so free space exactly equal to the data size is
            // refused.
            if (val2 > val1)
            {
                return true;
            }
            return false;
        }

        private bool JugeDicIsEmpty()
        {
            // GetFiles lists only files at the top level of the folder, not subfolders or their
            // contents.
            string[] files = System.IO.Directory.GetFiles(this.folderBrowserDialog1.SelectedPath);
            if (files.Length != 0)
            {
                return false;
            }
            return true;
        }
    }
}
