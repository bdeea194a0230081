/*
 * Copies the application's .log files, and those of two helper tools under its utils folder, into
 * subfolders of a directory the user picks, then reports the outcome in message boxes. ExportLog
 * builds the three source paths from the startup root, asks for a target with a folder dialog, and
 * calls CopyDirectory once per source, combining the three boolean results. Dialog texts come from
 * one LangHelper that GetLangHelperInstance creates on first use and keeps in a static field.
 */
using System;
using System.Windows.Forms;
using WELRITEC.Internationalized;
using System.IO;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel.User;
using WELRITEC.Membership;
using Comm.Library.Log;

namespace WELRITEC.ExportLog
{
    /// <summary>
    /// 系统核心类
    /// </summary>
    public class Consts
    {

        /// <summary>
        /// 静态变量用来保存类的实例
        /// </summary>
        private static Consts instance = null;

        private static readonly object _obj = new object();

        public static Consts Instance
        {
            get
            {
                // The unlocked check skips the lock once the instance exists; the second check
                // inside the lock stops two threads that both saw null from each creating an
                // instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }
                return instance;
            }
        }

        private static LangHelper langHelper;
        /// <summary>
        /// 当前用户
        /// </summary>
        public static UserInfo userInfo { get; set; }

        public static IMemberShip MeberShip { get { return Membership.Membership.GetIMemberShip(); } }

        /// <summary>
        /// 语言实例
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            string xmlPath = SettingConfig.SystemConfigManager().GetLanguage();
            // Created on the first call only and reused afterwards, always with the same fixed
            // resource name.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.InvoiceManager");

            return langHelper;
        }



        #region 导出日志
        /// <summary>
        /// 导出日志
        /// </summary>
        public void ExportLog(Control control)
        {
            try
            { 
                string appPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), "Log");

                // The two tool log folders are optional sources; only the main Log folder is
                // copied without an existence check, so a missing main folder makes res1 false.
                string bidLogAppPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), "utils\\welritec_tbwjzzV2\\log");
            
                string bidToolAppPath = Path.Combine(ApplicationConsts.GetApplicationStartupRootPath(), "utils\\welritec_tbtoolV3\\Log");

                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                string selectExportPath = "选择导出路径";
                // The default text is passed by ref, so the dialog shows whatever the lookup
                // leaves in it, starting from the built-in Chinese string.
                GetLangHelperInstance().GetValueByKey("CtrlBiddingDocument_selectExportPath", ref selectExportPath);
                folderBrowserDialog.Description = selectExportPath;

                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    //取出文件存储的文件夹
                    String directoryName = Path.Combine(folderBrowserDialog.SelectedPath,"客户端日志");
                
                    String bidLogDirectoryName = Path.Combine(directoryName, "投标管家日志");

                    bool res1 = CopyDirectory(appPath, bidLogDirectoryName);
                    String bidDocDirectoryName = Path.Combine(directoryName, "投标文件制作工具日志");
                    // Short-circuit: when the tool folder is absent, res2 is true and
                    // CopyDirectory is not called, so no empty target folder is made for it.
                    bool res2 = !Directory.Exists(bidLogAppPath) || CopyDirectory(bidLogAppPath, bidDocDirectoryName);
                   
                    String bidToolDirectoryName = Path.Combine(directoryName, "投标工具日志");
                    bool res3 = !Directory.Exists(bidToolAppPath) || CopyDirectory(bidToolAppPath, bidToolDirectoryName);

                    // Any single failed copy sends the user to the failure message instead of the
                    // open-folder prompt; a tool log folder that does not exist is skipped.
                    if (res1 && res2 && res3)
                    {
                        //提示框，选择是否打开目录
                        string deriveLook = "已经成功为您导出了招标文件，是否打开目录查看？";
                        GetLangHelperInstance().GetValueByKey("CtrlBiddingDocument_deriveLook", ref deriveLook);
                        string derive = "导出文件成功！";
                        GetLangHelperInstance().GetValueByKey("CtrlBiddingDocument_exportFile", ref derive);
                        DialogResult dialogResult = MessageBox.Show(deriveLook, derive, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                        if (dialogResult == DialogResult.Yes)
                        {
                            //打开文件夹
                            System.Diagnostics.Process.Start(directoryName);
                        }
                    }
                    else
                    {
                        MessageBox.Show(control, "导出日志失败！", "消息");
                    }
                }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog, path building or Process.Start end up here; copy
                // errors do not, because CopyDirectory catches them and returns false.
                MessageBox.Show(control, "导出日志失败！" + ex.Message, "消息");
                LogHelper.WriteLog(ex.Message, ex);
            }
        }

        /// <summary>
        /// 拷贝文件夹至另一个文件夹中
        /// </summary>
        /// <param name="sourceDirPath">源文件夹路径</param>
        /// <param name="saveDirPath">要拷贝至的文件夹路径</param>
        /// <returns></returns>
        public bool CopyDirectory(string sourceDirPath, string saveDirPath)
        {
            // Copies only the top-level files of sourceDirPath whose extension is exactly ".log"
            // (a case-sensitive match, so ".LOG" is skipped); subfolders are ignored and existing
            // target files are overwritten.
            try
            {
                if (!Directory.Exists(saveDirPath))
                {
                    // The target is created before the source is read, so a missing source still
                    // leaves an empty target folder behind while the method returns false.
                    Directory.CreateDirectory(saveDirPath);
                }
                string[] files = Directory.GetFiles(sourceDirPath);
                //拷贝文件
                foreach (string file in files)
                {
                    if (Path.GetExtension(file).Equals(".log"))
                    {
                        //源文件名称
                        string srcFileName = file;
                        string fileName = Path.GetFileName(file);
                        string destFileName = Path.Combine(saveDirPath, fileName);
                        File.Copy(srcFileName, destFileName, true);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, including one midway through the loop, returns false; files already
                // copied stay in place.
                return false;
            }
         
        }
        #endregion
    }


}
