/*
 * An options page that moves the application's working directory to a new folder and carries its
 * data along. On load the text box shows the current path; typed characters and the Delete key are
 * swallowed, so the 更改 button is the way to change it. The button handler validates the chosen
 * folder through a series of prompts, swaps a drive root for a TorvoMexFile subfolder, and then
 * starts asynchLoader1. The loader's thread handler checks free space, copies the old tree, saves
 * the new path to the configuration and deletes the old folder. folderBrowserDialog1.SelectedPath
 * is the state shared by the button handler, the thread handler and JugeCanCopy.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.FormBase.Controller;
using WELRITEC.MainV3.Common;
using Comm.Controls.Asynchronous;

namespace WELRITEC.MainV3.Controls
{
    public partial class WorkPathSetting : UserControl, ISmartPluginOptOperater
    {
        /// <summary>
        /// Fetched once per instance. The thread handler uses it to persist the new path after a
        /// successful copy.
        /// </summary>
        private SettingConfig _systemConfig = SettingConfig.SystemConfigManager();

        /// <summary>
        /// 构造函数
        /// </summary>
        public WorkPathSetting()
        {
            this.InitializeComponent();
            this.InitializeUIResContext();

            // Runs when asynchLoader1.Start() is called from btnSee_Click. Order matters: copy
            // first, then save the path, then delete the old folder. A failed space check or a
            // failed copy therefore returns before anything is saved, and the old path and its
            // data stay as they were.
            asynchLoader1.OnThreadMethod += delegate
            {
                string oldPath = "";
                // oldPath is filled inside the invoked delegate, so the checks below assume this
                // call has already run when it returns.
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                {
                    asynchLoader1.LoadingInfo = "正在做准备工作，请稍候...";
                    oldPath = txtpath.Text;
                });

                // A failed space check skips everything, including the save. An empty oldPath
                // skips only the copy, so the new path is still saved and nothing is deleted.
                if (JugeCanCopy())
                {
                    if (!string.IsNullOrEmpty(oldPath))
                    {
                        FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                        {
                            asynchLoader1.LoadingInfo = "正在迁移您的数据，请稍候...";
                            oldPath = txtpath.Text;
                        });
                        //复制数据
                        try
                        {
                            // Copies into folderBrowserDialog1.SelectedPath. When a drive root was
                            // picked, btnSee_Click has already replaced it with its TorvoMexFile
                            // subfolder.
                            copyDirectory(oldPath, folderBrowserDialog1.SelectedPath);
                        }
                        catch (Exception ex)
                        {
                            Comm.Library.Log.LogHelper.WriteLog(ex.ToString());
                            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                            {
                                asynchLoader1.LoadingInfo = "操作未完成，数据迁移失败";
                            });
                            // The exception is logged and the loader text changes to a failure
                            // message. Returning here leaves the configuration pointing at the old
                            // folder.
                            return;
                        }

                    }

                }
                else
                {
                    FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                    {
                        asynchLoader1.LoadingInfo = "操作未完成，目标空间不足，无法完成数据迁移";

                    });
                    return;
                }


                // The text box and both stored settings are updated together, so the page and the
                // saved configuration show the same new path.
                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                {

                    txtpath.Text = folderBrowserDialog1.SelectedPath;
                    _systemConfig.SaveWorkPath(txtpath.Text);
                    _systemConfig.SaveChangedWorkPathToFile(txtpath.Text);

                });


                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                {
                    asynchLoader1.LoadingInfo = "正在移除旧文件";
                });
                //移除旧数据
                if (Directory.Exists(oldPath))
                {
                    // A folder that cannot be deleted is only logged. The move still counts as
                    // done, because the new path is already saved.
                    try
                    {
                        Directory.Delete(oldPath, true);
                    }
                    catch (Exception ex)
                    {
                        Comm.Library.Log.LogHelper.WriteLog(ex.ToString());
                        //无法删除旧数据
                    }

                }
                //设置成功

                FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
                {
                    asynchLoader1.LoadingInfo = "工作目录设置完成";
                });
                // Pauses two seconds after the completion message before the handler returns.
                Thread.Sleep(2000);

            };

            // Fills the text box with the current working path as soon as the control is built.
            LoadOptionOper();
        }
        #region 界面本地化

        private void InitializeUIResContext()
        {
            //标题

            string stitle = "目录设置";
            Consts.GetLangHelperInstance().GetValueByKey("FrmOptions_NormalTitle", ref stitle);
            this.Text = stitle;

            Consts.GetLangHelperInstance().GetControls("FrmOptions", this.pnlHostUrl);


        }
        #endregion
        /// <summary>
        /// 加载选项数据
        /// </summary>
        public void LoadOptionOper()
        {
            string workPath = ApplicationConsts.GetApplicationNormalData();
            txtpath.Text = workPath;

        }

        /// <summary>
        /// 保存选项数据
        /// </summary>
        public void SaveOptionOper()
        {
            //不需要保存
        }

        /// <summary>
        /// 重置选项
        /// </summary>
        public void ResetOptionOper()
        {
        }

        #region ISmartPluginOptOperater 成员


        public void CancleOption()
        {

        }

        #endregion


        /// <summary>
        /// Each check can end the change early: the same folder or a folder inside the current one,
        /// a non-empty target the user will not overwrite, declining the confirmation, or an
        /// over-long path. Only when every check passes is the background move started.
        /// </summary>
        private void btnSee_Click(object sender, EventArgs e)
        {
            try
            {
                folderBrowserDialog1.Description = "请选择您的工作目录";
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string info = string.Empty;
                    // The current folder, in any casing or with a trailing separator, or any folder
                    // inside it, is rejected.
                    string currentPath = txtpath.Text.Trim().TrimEnd(Path.DirectorySeparatorChar);
                    if (currentPath.Equals(folderBrowserDialog1.SelectedPath.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase)
                        || (currentPath.Length > 0 && folderBrowserDialog1.SelectedPath.StartsWith(currentPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)))
                    {
                        info = "请您选择不同目录";
                        FrmMessageBox.FrmMessage.Instance.ShowMessageBox(info,
                                                                       FrmMessageType.OK);
                        return;
                    }
                    // Only files directly in the chosen folder count. A folder that holds nothing
                    // but subfolders passes as empty and gets no overwrite warning.
                    if (JugeDicIsEmpty() == false)
                    {
                        info = string.Format("您选择的工作目录[{0}]中存在文件,继续执行将会覆盖同名文件，请您确认是否继续执行", folderBrowserDialog1.SelectedPath);


                        if (FrmMessageBox.FrmMessage.Instance.ShowMessageBox(info,
                                                           FrmMessageType.OKCancel) ==
                           DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                    info = string.Format("当前工作目录[{0}]将变为[{1}]", txtpath.Text, folderBrowserDialog1.SelectedPath);

                    if (FrmMessageBox.FrmMessage.Instance.ShowMessageBox(info,
                                                       FrmMessageType.OKCancel) ==
                        DialogResult.OK)
                    {
                        //为了避免路径过长 投标时文件过大无法投标 在此进行限制
                        if (WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingWorkPathLength() != 0)
                        {
                            // The chosen path length plus the login account name length plus 104
                            // is compared with the configured limit, and a limit of 0 turns the
                            // check off. For example, D:\Work (7) and an 8-character account give
                            // 119, so with a limit of 110 the user is asked whether to continue.
                            if (folderBrowserDialog1.SelectedPath.Length + WELRITEC.Membership.Membership.MembershipProvider.LoginAccount.LoginAccount.Length + 104 > WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingWorkPathLength())
                            {
                                if (DialogResult.No == MessageBox.Show(this, Consts.GetLangHelperInstance().GetValueByKey("gongzuolujingguochang", "您选择路径过长，可能会导致投标失败，是否继续修改？（建议直接选择D盘）"), Consts.GetLangHelperInstance().GetValueByKey("tishi", "提示"), MessageBoxButtons.YesNo))
                                    return;
                            }
                        }
                        //检查如果是根目录，自动创建一个文件夹。
                        if (Directory.GetDirectoryRoot(folderBrowserDialog1.SelectedPath) == folderBrowserDialog1.SelectedPath)
                        {
                            // A drive root is never used directly: "D:\" already ends in a
                            // separator, so this yields "D:\TorvoMexFile", created if absent.
                            string torvomexPath = folderBrowserDialog1.SelectedPath + "TorvoMexFile";
                            if (!Directory.Exists(torvomexPath))
                            {
                                Directory.CreateDirectory(torvomexPath);
                            }
                            folderBrowserDialog1.SelectedPath = torvomexPath;
                        }

                        // Brought to the front so it covers the text box and buttons while the
                        // thread handler runs.
                        asynchLoader1.BringToFront();
                        asynchLoader1.Visible = true;
                        asynchLoader1.Start();

                        //复制数据到新目录

                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }


        }

        #region 拷贝文件

        /// <summary>
        /// Recursively copies Src into Dst, creating Dst and appending a separator if needed. For
        /// example, C:\Old\a.txt copied to D:\New lands at D:\New\a.txt. Same-named files are
        /// overwritten, and any entry whose full path contains .svn anywhere is skipped along with
        /// its contents.
        /// </summary>
        public static void copyDirectory(string Src, string Dst)
        {
            try{
            
            String[] Files;

            if (Dst[Dst.Length - 1] != Path.DirectorySeparatorChar)
                Dst += Path.DirectorySeparatorChar;

            if (!Directory.Exists(Dst)) Directory.CreateDirectory(Dst);

            Files = Directory.GetFileSystemEntries(Src);
            foreach (string Element in Files)
            {
                // Sub directories

                if (Directory.Exists(Element) && !Element.Contains(".svn"))
                    copyDirectory(Element, Dst + Path.GetFileName(Element));
                // Files in directory
                else if (File.Exists(Element) && !Element.Contains(".svn"))
                    File.Copy(Element, Dst + Path.GetFileName(Element), true);

            }
            }
            catch(Exception)
            {
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Any character, Backspace and Ctrl-key codes included, is marked handled, so typing
        /// cannot edit the path.
        /// </summary>
        private void txtpath_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar > 0)
                e.Handled = true;
        }

        /// <summary>
        /// 判断是否可拷贝
        /// </summary>
        /// <returns></returns>
        private bool JugeCanCopy()
        {
            //计算源目录大小
            string sourcePath = "";
            FormController.Instance.ControlInvoke(this, (MethodInvoker)delegate
            {
                sourcePath = txtpath.Text;
            });
            // Measures the folder shown in the text box, which is the folder about to be copied.
            long sourceSpaceSize = Comm.Library.SystemUtils.DiskUtil.GetDirectorySize(sourcePath);

            //获取目标盘符
            string targetDicInitials = folderBrowserDialog1.SelectedPath.Substring(0, 1);

            //获取目标盘符剩余空间
            long freeSpaceSize = Comm.Library.SystemUtils.DiskUtil.GetFreeSpaceSize(targetDicInitials);
            // The first character of the target path is taken as the drive letter, e.g. D from
            // D:\Work. Free space must be strictly greater than the source size, so equal sizes
            // return false.
            if (freeSpaceSize > sourceSpaceSize)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断是否目录为空
        /// </summary>
        /// <returns></returns>
        private bool JugeDicIsEmpty()
        {
            string[] targetFiles = Directory.GetFiles(folderBrowserDialog1.SelectedPath);  //得到folderBrowserDialog1.SelectedPath目录文件数据
            if (targetFiles.Length != 0) //判断是否目录中是否有文件
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Delete does not raise KeyPress, so it is blocked here separately.
        /// </summary>
        private void txtpath_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.Handled = true;
        }

        private void WorkPathSetting_Load(object sender, EventArgs e)
        {
            // The text set in the designer is passed as the value to use when the language helper
            // has no entry for jianyixuanzedpan.
            lblPrompt.Text = Consts.GetLangHelperInstance().GetValueByKey("jianyixuanzedpan", lblPrompt.Text);
        }

    }
}
