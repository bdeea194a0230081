/*
 * Lets the user move the application's work directory. The text box shows the current path and
 * ignores typing, so the path changes only through the change button's folder dialog. After
 * validation and confirmations on the UI thread, the loader runs a handler that checks free space
 * and copies the old tree into the new folder. It then saves the new path to settings and to a
 * file, and deletes the old tree. Every control access in that handler goes through
 * FormController.Instance.ControlInvoke.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.Internationalized;

using Comm.Library.Log;
using Comm.Controls.Asynchronous;
using Comm.Library.SystemUtils;
using SwitchWorkingPath.Common;


namespace SwitchWorkingPath.Controls
{
    public partial class WorkPathSetting : UserControl, ISmartPluginOptOperater
    {
        /// <summary>
        /// Settings store that receives the new path once copying succeeds.
        /// </summary>
        private SettingConfig _systemConfig = SettingConfig.SystemConfigManager();

      

        public WorkPathSetting()
        {



            InitializeComponent();
            InitializeUIResContext();

            // Ties the loader's Start call to the migration handler below; this subscription must
            // exist before the change button is used.
            asynchLoader1.OnThreadMethod += asynchLoader1_OnThreadMethod;

            //加载设定信息
            LoadOptionOper();
        }

        void InitializeUIResContext()
        {
            // Default title, passed by ref so the language lookup can replace it.
            string title = "目录设置";
            WELRITEC.Internationalized.LangHelper helper = Consts.GetLangHelperInstance();
            helper.GetValueByKey("FrmOptions_NormalTitle", ref  title);
            this.Text = title;
            Consts.GetLangHelperInstance().GetControls("FrmOptions", pnlHostUrl);
        }


        //异步委托事件
        void asynchLoader1_OnThreadMethod()
        {

            string oldPath = "";
            // The old path is read through ControlInvoke before txtpath is overwritten with the
            // new folder further down.
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                this.asynchLoader1.LoadingInfo = "正在做准备工作，请稍候...";
                oldPath = txtpath.Text;
            }));
            //检查磁盘可用容量是否大于目录大小
            string msg = "";
            // Space is checked before any copying. On failure nothing is copied or saved, and the
            // current path stays in effect.
            if (JugeCanCopy(out msg))
            {
                //有数据时迁移
                if (!string.IsNullOrEmpty(oldPath))
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        this.asynchLoader1.LoadingInfo = "正在迁移您的数据，请稍候...";
                        oldPath = txtpath.Text;
                    }));
                    try
                    {
                        // Copies into the folder picked in the dialog. Any exception stops the
                        // handler before the new path is saved, so the old path stays the
                        // configured one.
                        copyDirectory(oldPath, folderBrowserDialog1.SelectedPath);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteLog(ex.ToString());
                        FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                        {
                            FrmMessage.ShowModal("操作未完成，数据迁移失败");
                        }));
                        return;
                    }
                }
            }
            else
            {
                // Shows the message from JugeCanCopy if it set one, and a generic "not enough
                // space" text otherwise.
                if (!string.IsNullOrEmpty(msg))
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal(msg);
                    }));
                }
                else
                {
                    FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
                    {
                        FrmMessage.ShowModal("操作未完成，目标空间不足，无法完成数据迁移");
                    }));
                }
                return;
            }
            //完成之后
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                // Shows the new path, saves it to settings and writes it to a file. This happens
                // before the old directory is deleted.
                this.txtpath.Text = this.folderBrowserDialog1.SelectedPath;
                this._systemConfig.SaveWorkPath(this.txtpath.Text);
                //保存到固定目录的文件中
                _systemConfig.SaveChangedWorkPathToFile(this.txtpath.Text);
            }));


            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                asynchLoader1.LoadingInfo = "正在移除旧文件";
            }));
            //删除老目录
            if (Directory.Exists(oldPath))
            {
                try
                {
                    // Deletes recursively. A failure here is only logged, because the new path is
                    // already saved.
                    Directory.Delete(oldPath, true);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.ToString());
                }
            }
            FormController.Instance.ControlInvoke(this, new MethodInvoker(() =>
            {
                asynchLoader1.LoadingInfo = "工作目录设置完成";
            }));
            // Keeps the completion text on screen for two seconds before the handler returns.
            Thread.Sleep(2000);
        }


        #region ISmartPluginOptOperater 成员

        /// <summary>
        /// Reads the current data path from ApplicationConsts and puts it in the box.
        /// </summary>
        public void LoadOptionOper()
        {
            //工作目录
            string workPath = ApplicationConsts.GetApplicationNormalData();
            txtpath.Text = workPath;
        }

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
        /// Shared by every recursive GetDirectorySizeDouble call. It holds the directory being
        /// walked and, after a failure, that path plus the file name and the error text.
        /// </summary>
        string returnpath = "";
        /// <summary>
        /// 设置用户目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSee_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "请选择您的工作目录";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The check below rejects the current folder itself or any folder inside it. The
                // trailing separator is trimmed and then added back, so with D:\Data current,
                // D:\Data\Sub is rejected but D:\Data2 is allowed.
                string msg = string.Empty;
                //如果选择的目录为之前的目录
                if (txtpath.Text.Trim().Equals(folderBrowserDialog1.SelectedPath)
                    || folderBrowserDialog1.SelectedPath.StartsWith(txtpath.Text.Trim().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                {
                    msg = "请您选择不同目录";
                    FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.OnlyOk);
                }
                else
                {
                    //目录是否为空
                    if (!JugeDicIsEmpty())
                    {
                        msg = string.Format("您选择的工作目录[{0}]中存在文件,继续执行将会覆盖同名文件，请您确认是否继续执行", folderBrowserDialog1.SelectedPath);
                        if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.OkCancel) == DialogResult.Cancel) return;
                    }
                    msg = string.Format("当前工作目录[{0}]将变为[{1}]", txtpath.Text, folderBrowserDialog1.SelectedPath);
                    if (FrmMessage.Instance.ShowMessageBox(msg, FrmMessageType.OkCancel) == DialogResult.OK)
                    {
                        // A drive root such as E:\ is swapped for a TorvoMexFile subfolder,
                        // E:\TorvoMexFile. The folder is created if missing.
                        if (Directory.GetDirectoryRoot(folderBrowserDialog1.SelectedPath) == folderBrowserDialog1.SelectedPath)
                        {
                            string path = folderBrowserDialog1.SelectedPath + "TorvoMexFile";
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            folderBrowserDialog1.SelectedPath = path;
                        }
                        //显示
                        this.asynchLoader1.Visible = true;
                        // Start runs the handler subscribed in the constructor, which does the
                        // space check, copy, save and delete.
                        this.asynchLoader1.Start();
                    }
                    else
                    {
                        return;
                    }
                }

            }
        }

        //递归拷贝数据
        public static void copyDirectory(String Src, String Dst)
        {
            try
            {
                // Makes sure Dst ends with a separator so names can be appended directly: Src D:\A
                // holding x.txt copies to E:\B\x.txt.
                if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar) Dst += Path.DirectorySeparatorChar;
                if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);
                String[] Files = Directory.GetFileSystemEntries(Src);
                foreach (String Element in Files)
                    // Sub directories
                    if (Directory.Exists(Element) && !Element.Contains(".svn")) copyDirectory(Element, Dst + Path.GetFileName(Element));
                    // Files in directory
                    else if (File.Exists(Element) && !Element.Contains(".svn")) File.Copy(Element, Dst + Path.GetFileName(Element), true);
            }
            catch (Exception)
            {
                // Rethrows so the handler's catch logs the error and reports the migration
                // failure.
                throw;
            }
        }
        private void txtpath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is swallowed, so the box can't be edited from the keyboard.
            if (e.KeyChar > 0) e.Handled = true;
        }
        /// <summary>
        /// 判断是否能被执行
        /// </summary>
        /// <param name="message">错误信息</param>
        /// <returns></returns>
        private bool JugeCanCopy(out string message)
        {
            //源文件容量
            Int64 sourceSize = Convert.ToInt64(GetDirectorySizeDouble(txtpath.Text, out message));
            // Stops early only when a message is set and the total is exactly -1.
            if (!string.IsNullOrEmpty(message) && sourceSize == -1)
            {
                return false;
            }
            //获取位置的盘符
            string path = folderBrowserDialog1.SelectedPath.Substring(0, 1);
            //目标磁盘容量
            long targetSize = DiskUtil.GetFreeSpaceSize(path);
            if (targetSize > sourceSize)
            {
                return true;
            }        
            return false;
        }

        private double GetDirectorySizeDouble(string directoryPath, out string msg)
        {
            msg = "";
            double size = 0;
            // Adds up file lengths in this folder, then recurses into each subfolder and adds each
            // child's total, whatever its value.
            DirectoryInfo parent = new DirectoryInfo(directoryPath);
            FileInfo[] currentFiles = parent.GetFiles();
            foreach (FileInfo file in currentFiles)
            {
                if (file.Exists)
                {
                    size += file.Length;
                }
                else
                {
                    // A listed file that reports Exists false makes this call return -1, with the
                    // message and the failing path recorded in returnpath.
                    returnpath += "\\";
                    returnpath += file.Name;
                    msg = "中各级文件夹名+最内层文件名过长，请重新选择目录或重命名目录或最内层文件名";
                    returnpath += msg;
                    return -1;
                }
            }
            DirectoryInfo[] childDirectories = parent.GetDirectories();
            //不判断是否有权限  递归
            foreach (var child in childDirectories)
            {
                msg = "";
                returnpath = child.FullName;
                 size += GetDirectorySizeDouble(child.FullName, out msg);
            }
            // At the end msg takes returnpath's value, so it isn't necessarily empty even when the
            // sizing succeeded.
            msg = returnpath;
            return size;
        }

        /// <summary>
        /// 判断目录是否为空
        /// </summary>
        /// <returns></returns>
        private bool JugeDicIsEmpty()
        {
            // Only top-level files are counted, so a folder holding only subfolders counts as
            // empty.
            string[] filePath = Directory.GetFiles(folderBrowserDialog1.SelectedPath);
            if (filePath.Length != 0)
            {
                return false;
            }
            return true;
        }
        private void txtpath_KeyDown(object sender, KeyEventArgs e)
        {
            // Blocks the Delete key, which the KeyPress handler above never sees.
            if (e.KeyCode == Keys.Delete) e.Handled = true;
        }
    }
}
