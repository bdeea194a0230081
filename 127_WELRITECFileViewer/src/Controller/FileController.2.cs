/*
 * Opens an existing file in whatever program the operating system associates with its type,
 * through one lazily created shared instance. Both overloads check that the file exists, then hand
 * the path to Process.Start and report true once the launch call returns without throwing. A
 * missing file is only logged and gives false, with no message shown. A launch failure is logged
 * and shown in a message box that names the extension and gives two hints, then gives false. The
 * overloads differ only in the owner of that message box: the caller's control or
 * LoadHelper.ParentForm.
 */
using System;
using System.IO;
using System.Windows.Forms;
using WELRITEC.FileViewer.Interface;
using Comm.Library.Log;
using WELRITEC.FormBase.Common;
using System.Diagnostics;

namespace WELRITEC.FileViewer.Controller
{
    /// <summary>
    /// 文件控制器
    /// </summary>
    public class FileController
    {
        #region 变量
        /// <summary>
        /// Lock object used only while the first instance is being created.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// 管理器实例
        /// </summary>
        public static FileController Instance
        {
            get
            {
                // Double check: the outer test skips the lock once the instance exists, and the
                // inner test stops two threads that both passed the outer test from each creating
                // one.
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new FileController();
                        }
                    }
                }

                return instance;
            }
        }

        private static FileController instance = null;
        #endregion

        #region 方法
        public bool RunPdfFile(string fileName,Control control)
        {
            // A missing file is logged and reported as false, and the user sees no message.
            if (!File.Exists(fileName))
            {
                LogHelper.WriteLog("打开文件异常，文件不存在" + fileName + "的文件。");                
                return false;
            }           
            // The extension is used only in the error text and is lower-cased, e.g. "Report.PDF"
            // gives ".pdf"; a name without an extension gives an empty string.
            string ext = Path.GetExtension(fileName).ToLower();
            try
            {
                // Given just a file name, Process.Start launches the associated program; true
                // means only that the launch did not throw, not that the program opened the file.
                Process aa=System.Diagnostics.Process.Start(fileName);              
                return true;
            }
            catch (Exception ex)
            {
                string msg = "打开文件异常，无法打开" + ext + "格式的文件，"
                    + Environment.NewLine + " 1.确认是否安装了运行此文件的程序。"
                    + Environment.NewLine + "2.如果有运行此文件的程序，确认是否有默认打开此文件的程序。";
                LogHelper.WriteLog(msg, ex);
                // The message box is owned by the control the caller passed in.
                MessageBox.Show(control, msg);
                return false;
            }
        }
        /// <summary>
        /// 用默认程序打开文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        public bool RunPdfFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                LogHelper.WriteLog("打开文件异常，文件不存在" + fileName + "的文件。");
                return false;
            }
            string ext = Path.GetExtension(fileName).ToLower();
            try
            {
                Process aa = System.Diagnostics.Process.Start(fileName);
                return true;
            }
            catch (Exception ex)
            {
                string msg = "打开文件异常，无法打开" + ext + "格式的文件，"
                    + Environment.NewLine + " 1.确认是否安装了运行此文件的程序。"
                    + Environment.NewLine + " 2.如果有运行此文件的程序，确认是否有默认打开此文件的程序。";
                LogHelper.WriteLog(msg, ex);
                // This overload has no control argument, so LoadHelper.ParentForm owns the message
                // box.
                MessageBox.Show(LoadHelper.ParentForm, msg);
                return false;
            }
        }
        #endregion
    }
}
