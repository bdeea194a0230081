/*
 * Runs an installer silently and reports its exit code, and holds a process-wide holder for
 * invoice data.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using WELRITEC.BaseModel;

namespace WELRITEC.BaseLibrary
{
    public  class InstallHelper
    {
        /// <summary>
        /// 以静默方式运行安装程序，安装程序退出码非0时返回true，否则返回false
        /// </summary>
        /// <returns></returns>
        public static bool InstallGXTBGJ(string path)
        {
            string arg = "";
            // A null or empty path starts nothing and returns false.
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    using (System.Diagnostics.Process newProcess = new System.Diagnostics.Process())
                    {
                        newProcess.StartInfo.FileName = path;
                        // The installer is started with "/S" as its only argument.
                        arg = " /S ";
                    
                        newProcess.StartInfo.Arguments =arg;
                        newProcess.Start();
                        // The exit code can be read only after the process has ended, so this
                        // blocks until the installer finishes.
                        newProcess.WaitForExit();
                        //结束的退出码，成功是返回0，不成功为非0
                        if (newProcess.ExitCode != 0)
                        {
                            // Any non-zero exit code gives true, and 0 gives false.
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("安装程序失败！"+ex.Message);
                    // Any failure to start or wait ends the whole application with exit code 0
                    // after the message.
                    Environment.Exit(0);
                }
            }
            return false;
        }
	 
    }

    public class InvoiceHelper
    {
        private static InvoiceHelper instance = null;
        /// <summary>
        /// Starts as null; nothing in this class sets it.
        /// </summary>
        public InvoiceInfoLite invoiceInfoLite = null;

        /// <summary>
        /// Creates the object on the first call, and every later call returns that same object.
        /// </summary>
        public static InvoiceHelper Instance()
        {
            if (instance == null)
            {
                instance = new InvoiceHelper();
            }
            return instance;
        }
    }
}
