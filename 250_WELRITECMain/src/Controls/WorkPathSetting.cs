/*
 * Lets the user move the application's work directory to a folder chosen in a folder browser,
 * copying the current directory's contents there before switching to it. btnSee_Click checks the
 * choice, asks for confirmation and starts the AsynchLoader. The loader's thread method checks
 * free space, copies the tree with copyDirectory, saves the new path through SettingConfig and
 * then deletes the old folder. The old path is read back from the text box, which LoadOptionOper
 * fills and the worker overwrites only after the copy succeeds. Typed keys and Delete are
 * swallowed by the box's handlers.
 */
namespace WELRITEC.Main.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using Comm.Controls;
    using Comm.Controls.Asynchronous;
    using Comm.Library;
    using Comm.Library.SystemUtils;
    using WELRITEC.AppFrame;
    using WELRITEC.BaseLibrary;
    using WELRITEC.Main.Common;

    public class WorkPathSetting : UserControl, ISmartPluginOptOperater
    {
        private AsynchLoader asynchLoader1;
        private Button btnSee;
        private IContainer components = null;
        /// <summary>
        /// One config manager, obtained at construction; the worker saves the new path through it
        /// inside an Invoke.
        /// </summary>
        private SettingConfig _systemConfig = SettingConfig.SystemConfigManager();
        private FolderBrowserDialog folderBrowserDialog1;
        private Label lblSettingWorkPath;
        private Panel pnlHostUrl;
        private TextBox txtpath;

        public WorkPathSetting()
        {
            this.InitializeComponent();
            this.InitializeUIResContext();
            // Wires the migration worker; it runs only after btnSee_Click calls Start on the
            // loader.
            this.asynchLoader1.OnThreadMethod += new AsynchLoader.DelegateThread(this.asynchLoader1_OnThreadMethod);
            this.LoadOptionOper();
        }

        private void InitializeUIResContext()
        {
            string str = "目录设置";
            WELRITEC.Main.Common.Consts.GetLangHelperInstance().GetValueByKey("FrmOptions_NormalTitle", ref str);
            this.Text = str;
            WELRITEC.Main.Common.Consts.GetLangHelperInstance().GetControls("FrmOptions", this.pnlHostUrl);
        }

        /// <summary>
        /// Every control access here goes through Invoke. The old path is captured before the text
        /// box is overwritten with the new one, because it is needed afterwards to delete the old
        /// folder. A space failure or a copy failure returns before anything is saved, so the
        /// configured path stays unchanged. An empty old path skips the copy but still saves the
        /// new path.
        /// </summary>
        private void asynchLoader1_OnThreadMethod()
        {
            string oldPath = "";
            base.Invoke(new MethodInvoker(delegate {
                this.asynchLoader1.LoadingInfo = "正在做准备工作，请稍候...";
                oldPath = this.txtpath.Text;
            }));
            if (this.JugeCanCopy())
            {
                if (!string.IsNullOrEmpty(oldPath))
                {
                    base.Invoke(new MethodInvoker(delegate {
                        this.asynchLoader1.LoadingInfo = "正在迁移您的数据，请稍候...";
                        oldPath = this.txtpath.Text;
                    }));
                    try
                    {
                        copyDirectory(oldPath, this.folderBrowserDialog1.SelectedPath);
                    }
                    catch (Exception exception)
                    {
                        LogHelper.WriteLog(exception.ToString());
                        base.Invoke(new MethodInvoker(delegate {
                            this.asynchLoader1.LoadingInfo = "操作未完成，数据迁移失败";
                        }));
                        return;
                    }
                }
            }
            else
            {
                base.Invoke(new MethodInvoker(delegate {
                    this.asynchLoader1.LoadingInfo = "操作未完成，目标空间不足，无法完成数据迁移";
                }));
                return;
            }
            base.Invoke(new MethodInvoker(delegate {
                this.txtpath.Text = this.folderBrowserDialog1.SelectedPath;
                this._systemConfig.SaveWorkPath(this.txtpath.Text);
                this._systemConfig.SaveChangedWorkPathToFile(this.txtpath.Text);
            }));
            base.Invoke(new MethodInvoker(delegate {
                this.asynchLoader1.LoadingInfo = "正在移除旧文件";
            }));
            // Deletion happens only after the new path is saved; a failure here is logged and the
            // run still ends with the completion message, leaving the old files in place.
            if (Directory.Exists(oldPath))
            {
                try
                {
                    Directory.Delete(oldPath, true);
                }
                catch (Exception exception)
                {
                    LogHelper.WriteLog(exception.ToString());
                }
            }
            base.Invoke(new MethodInvoker(delegate {
                this.asynchLoader1.LoadingInfo = "工作目录设置完成";
            }));
            // 0x7d0 is 2000 ms, so the worker holds for two seconds after posting the final
            // message before it returns.
            Thread.Sleep(0x7d0);
        }

        private void btnSee_Click(object sender, EventArgs e)
        {
            this.folderBrowserDialog1.Description = "请选择您的工作目录";
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                string text = string.Empty;
                // Both paths are compared in full form, ignoring casing and trailing separators, and a
                // folder inside the current one is refused as well.
                string currentPath = NormalizePath(this.txtpath.Text.Trim());
                string selectedPath = NormalizePath(this.folderBrowserDialog1.SelectedPath);
                // Example: with C:\Work as the current path, both C:\WORK and C:\Work\Sub are
                // refused. C:\Work2 passes because the separator is appended before the prefix
                // test.
                if (currentPath.Equals(selectedPath, StringComparison.OrdinalIgnoreCase) || ((currentPath.Length > 0) && selectedPath.StartsWith(currentPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)))
                {
                    text = "请您选择不同目录";
                    FrmMessage.Instance.ShowMessageBox(text, FrmMessageType.系统提示);
                }
                else
                {
                    // JugeDicIsEmpty looks only at files directly in the chosen folder, so
                    // subfolders do not count. copyDirectory overwrites files with the same name.
                    if (!this.JugeDicIsEmpty())
                    {
                        text = string.Format("您选择的工作目录[{0}]中存在文件,继续执行将会覆盖同名文件，请您确认是否继续执行", this.folderBrowserDialog1.SelectedPath);
                        if (FrmMessage.Instance.ShowMessageBox(text, FrmMessageType.提问) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    text = string.Format("当前工作目录[{0}]将变为[{1}]", this.txtpath.Text, this.folderBrowserDialog1.SelectedPath);
                    if (FrmMessage.Instance.ShowMessageBox(text, FrmMessageType.提问) == DialogResult.OK)
                    {
                        // For a drive root such as "D:\", GetDirectoryRoot returns the same
                        // string, so the data goes into "D:\TorvoMexFile" rather than the root
                        // itself.
                        if (Directory.GetDirectoryRoot(this.folderBrowserDialog1.SelectedPath) == this.folderBrowserDialog1.SelectedPath)
                        {
                            string path = this.folderBrowserDialog1.SelectedPath + "TorvoMexFile";
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            this.folderBrowserDialog1.SelectedPath = path;
                        }
                        // The copy starts only after both confirmations, and by then SelectedPath
                        // holds the final target that the worker reads.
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
        /// Recursively copies Src into Dst, creating Dst when it is missing and overwriting
        /// existing files. Any entry whose full path contains ".svn" anywhere is skipped, so a Src
        /// lying under such a folder copies no entries. Dst must be non-empty, since its last
        /// character is read first. Exceptions are rethrown unchanged, and the worker logs them.
        /// </summary>
        public static void copyDirectory(string Src, string Dst)
        {
            try
            {
                // Ending Dst with a separator lets child paths be built by plain concatenation,
                // e.g. D:\New plus a.txt becomes D:\New\a.txt.
                if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                {
                    Dst = Dst + Path.DirectorySeparatorChar;
                }
                if (!Directory.Exists(Dst))
                {
                    Directory.CreateDirectory(Dst);
                }
                string[] fileSystemEntries = Directory.GetFileSystemEntries(Src);
                foreach (string str in fileSystemEntries)
                {
                    if (Directory.Exists(str))
                    {
                        if (!str.Contains(".svn"))
                        {
                            copyDirectory(str, Dst + Path.GetFileName(str));
                        }
                    }
                    else if (File.Exists(str) && !str.Contains(".svn"))
                    {
                        File.Copy(str, Dst + Path.GetFileName(str), true);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlHostUrl = new Panel();
            this.asynchLoader1 = new AsynchLoader();
            this.btnSee = new Button();
            this.txtpath = new TextBox();
            this.lblSettingWorkPath = new Label();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.pnlHostUrl.SuspendLayout();
            base.SuspendLayout();
            this.pnlHostUrl.BackColor = Color.White;
            this.pnlHostUrl.Controls.Add(this.asynchLoader1);
            this.pnlHostUrl.Controls.Add(this.btnSee);
            this.pnlHostUrl.Controls.Add(this.txtpath);
            this.pnlHostUrl.Controls.Add(this.lblSettingWorkPath);
            this.pnlHostUrl.Dock = DockStyle.Fill;
            this.pnlHostUrl.Location = new Point(0, 0);
            this.pnlHostUrl.Margin = new Padding(3, 4, 3, 4);
            this.pnlHostUrl.Name = "pnlHostUrl";
            this.pnlHostUrl.Size = new Size(0x1d8, 360);
            this.pnlHostUrl.TabIndex = 0;
            this.asynchLoader1.BackColor = Color.DimGray;
            this.asynchLoader1.IsShowButton = false;
            this.asynchLoader1.IsShowInCenter = false;
            this.asynchLoader1.ISShowLodding = true;
            this.asynchLoader1.IsShowWindow = true;
            this.asynchLoader1.LoadingInfo = "正在复制文件，请稍候...";
            this.asynchLoader1.Location = new Point(0x1c, 0x77);
            this.asynchLoader1.Margin = new Padding(3, 4, 3, 4);
            this.asynchLoader1.Name = "asynchLoader1";
            this.asynchLoader1.Size = new Size(0x1a0, 0x65);
            this.asynchLoader1.TabIndex = 11;
            this.asynchLoader1.Visible = false;
            this.btnSee.Location = new Point(0x182, 0x1b);
            this.btnSee.Margin = new Padding(3, 4, 3, 4);
            this.btnSee.Name = "btnSee";
            this.btnSee.Size = new Size(0x49, 0x19);
            this.btnSee.TabIndex = 2;
            this.btnSee.Text = "更改";
            this.btnSee.UseVisualStyleBackColor = true;
            this.btnSee.Click += new EventHandler(this.btnSee_Click);
            this.txtpath.BackColor = Color.White;
            this.txtpath.Font = new Font("Microsoft YaHei", 13f, FontStyle.Bold, GraphicsUnit.Pixel, 0x86);
            this.txtpath.Location = new Point(0x66, 0x1b);
            this.txtpath.Margin = new Padding(3, 4, 3, 4);
            this.txtpath.Name = "txtpath";
            this.txtpath.Size = new Size(0x116, 0x19);
            this.txtpath.TabIndex = 1;
            this.txtpath.KeyDown += new KeyEventHandler(this.txtpath_KeyDown);
            this.txtpath.KeyPress += new KeyPressEventHandler(this.txtpath_KeyPress);
            this.lblSettingWorkPath.Location = new Point(3, 30);
            this.lblSettingWorkPath.Name = "lblSettingWorkPath";
            this.lblSettingWorkPath.Size = new Size(0x5f, 0x13);
            this.lblSettingWorkPath.TabIndex = 0;
            this.lblSettingWorkPath.Text = "工作目录";
            this.lblSettingWorkPath.TextAlign = ContentAlignment.MiddleRight;
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.pnlHostUrl);
            this.Font = new Font("Microsoft YaHei", 13f, FontStyle.Regular, GraphicsUnit.Pixel, 0x86);
            this.Margin = new Padding(3, 4, 3, 4);
            base.Name = "WorkPathSetting";
            base.Size = new Size(0x1d8, 360);
            this.pnlHostUrl.ResumeLayout(false);
            this.pnlHostUrl.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Called from the worker, so the text box is read through Invoke. The drive is taken as
        /// the first character of the selected path, and the test is strict: 5 GB free against a 5
        /// GB directory gives false.
        /// </summary>
        private bool JugeCanCopy()
        {
            string currentPath = (string) base.Invoke(new Func<string>(delegate {
                return this.txtpath.Text;
            }));
            long directorySize = DiskUtil.GetDirectorySize(currentPath);
            string rootPathName = this.folderBrowserDialog1.SelectedPath.Substring(0, 1);
            long freeSpaceSize = DiskUtil.GetFreeSpaceSize(rootPathName);
            return (freeSpaceSize > directorySize);
        }

        private bool JugeDicIsEmpty()
        {
            string[] files = Directory.GetFiles(this.folderBrowserDialog1.SelectedPath);
            return (files.Length == 0);
        }

        /// <summary>
        /// Returns empty for null or empty input, so an empty text box never serves as a prefix.
        /// Otherwise it expands the path to full form and trims trailing separators, e.g. C:\Work\
        /// becomes C:\Work and D:\ becomes D:.
        /// </summary>
        private static string NormalizePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return string.Empty;
            }
            return Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
        }

        /// <summary>
        /// Also called by the constructor, so the box shows the application's data directory as
        /// soon as the control exists.
        /// </summary>
        public void LoadOptionOper()
        {
            string applicationNormalData = WELRITEC.BaseLibrary.Application.GetApplicationNormalData();
            this.txtpath.Text = applicationNormalData;
        }

        /// <summary>
        /// Left empty, because the worker saves the path as soon as migration succeeds.
        /// </summary>
        public void SaveOptionOper()
        {
        }

        private void txtpath_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete produces no KeyPress character, so it has to be blocked here in KeyDown.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }

        private void txtpath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character, Backspace included, is marked handled, so typed text never
            // reaches the box.
            if (e.KeyChar > '\0')
            {
                e.Handled = true;
            }
        }

        public void ResetOptionOper()
        {
        }

        public void CancleOption()
        {
        }
    }
}
