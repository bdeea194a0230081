/*
 * Opens a file on disk with whatever Process.Start launches for its path, from a lazily created
 * singleton. Both RunPdfFile overloads run the same steps. A missing file is only logged and gives
 * false. A failed start is logged, shown in a message box and gives false. A successful start
 * gives true. The overloads differ only in which window owns the message box.
 */
using System;
using System.IO;
using WELRITEC.FormBase.Common;

namespace WELRITEC.FileViewer.Controller
{
    public class FileController
    {
        /// <summary>
        /// Lock object guarding the first creation of the shared instance.
        /// </summary>
        private static readonly object obj = new object();

        private static FileController instance = null;

        /// <summary>
        /// 单例
        /// </summary>
        public static FileController Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // creating one.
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

        /// <summary>
        /// 查看文件
        /// </summary>
        /// <param name="fileName"></param>
        public bool RunPdfFile(string fileName, System.Windows.Forms.Control control)
        {
            if (!File.Exists(fileName))
            {
                Comm.Library.Log.LogHelper.WriteLog("打开文件异常，文件不存在" + fileName + "的文件。");
                return false;
            }

            // The lowercased extension is used only in the error text, e.g. "Report.PDF" gives
            // ".pdf".
            string fileExName = Path.GetExtension(fileName).ToLower();
            try
            {
                System.Diagnostics.Process pro = System.Diagnostics.Process.Start(fileName);
                return true;
            }
            catch (Exception ex)
            {
                string infoLog = "打开文件异常，无法打开" + fileExName + "格式的文件，" + Environment.NewLine
                    + " 1.确认是否安装了运行此文件的程序。" + Environment.NewLine
                    + "2.如果有运行此文件的程序，确认是否有默认打开此文件的程序。";
                Comm.Library.Log.LogHelper.WriteLog(infoLog, ex);
                // The message box is owned by the caller's control, so it appears over that
                // window.
                System.Windows.Forms.MessageBox.Show(control, infoLog);
                return false;
            }
        }
        /// <summary>
        /// 查看文件
        /// </summary>
        /// <param name="fileName"></param>
        public bool RunPdfFile(string fileName)
        {
            if (!File.Exists(fileName))
            {
                Comm.Library.Log.LogHelper.WriteLog("打开文件异常，文件不存在" + fileName + "的文件。");
                return false;
            }

            string fileExName = Path.GetExtension(fileName).ToLower();

            try
            {
                System.Diagnostics.Process pro = System.Diagnostics.Process.Start(fileName);
                return true;
            }
            catch (Exception ex)
            {
                string infoLog = "打开文件异常，无法打开" + fileExName + "格式的文件，" + Environment.NewLine
                    + " 1.确认是否安装了运行此文件的程序。" + Environment.NewLine
                    + " 2.如果有运行此文件的程序，确认是否有默认打开此文件的程序。";
                Comm.Library.Log.LogHelper.WriteLog(infoLog, ex);
                // With no control given, the dialog is owned by LoadHelper.ParentForm instead.
                System.Windows.Forms.MessageBox.Show(LoadHelper.ParentForm, infoLog);
                return false;
            }
        }
    }
}
