/*
 * Checks and changes the COM registration of a control by looking up its CLSID under
 * HKEY_CLASSES_ROOT and by running regsvr32 on a file. All members are static and share no state.
 * Register(file, overwrite) uses IsRegistered to decide whether regsvr32 must run at all. Register
 * and UnRegister each start regsvr32 silently, block until it exits, and report success only for
 * exit code 0.
 */
namespace Comm.Controls.Office
{
    using System;
    using System.Diagnostics;

    using Microsoft.Win32;

    /// <summary>
    /// DSOFramer控件注册器
    /// </summary>
    public sealed class DsoframerRegisterHelper
    {
        /// <summary>
        /// 检查DSOFramer控件是否已经注册，基于特定CLSID
        /// </summary>
        /// <returns>若为真，已经注册</returns>
        public static bool IsRegistered()
        {
            // Only this fixed CLSID is checked, so a true result does not show which file provided
            // the registration.
            return IsRegistered("00460182-9E5E-11d5-B7C8-B8269041DD57");
        }

        /// <summary>
        /// 检查DSOFramer控件是否已经注册
        /// </summary>
        /// <param name="clsid">CLSID字符串</param>
        /// <returns>若为真，已经注册</returns>
        private static bool IsRegistered(string clsid)
        {
            Debug.Assert(!string.IsNullOrEmpty(clsid), "clsid 不应该为空");
            bool r = false;
            // The doubled braces are format escapes, so a clsid "abc" yields the key name
            // CLSID\{abc}.
            string keyName = string.Format(@"CLSID\{{{0}}}", clsid);

            // 注册表查找CLSID
            RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyName);
            // Only the key's existence counts; none of its values are read, and the key is closed
            // to release its handle.
            if (key != null)
            {
                r = true;
                key.Close();
            }

            return r;
        }

        /// <summary>
        /// 进行程序集注册
        /// </summary>
        /// <param name="file">文件全路径</param>
        /// <param name="overwrite">若为真，覆盖现有数值，注册时候有效</param>
        /// <returns>若为真，执行成功</returns>
        public static bool Register(string file, bool overwrite)
        {
            bool r = false;
            if (overwrite)
            {
                r = Register(file);
            }
            else
            {
                // Without overwrite, an existing registration counts as success and regsvr32 is
                // never started.
                if (!IsRegistered())
                {
                    r = Register(file);
                }
                else
                {
                    r = true;
                }
            }

            return r;
        }

        /// <summary>
        /// 进行程序集注册
        /// </summary>
        /// <param name="file">文件全路径</param>
        /// <returns>若为真，执行成功</returns>
        public static bool Register(string file)
        {
            Debug.Assert(!string.IsNullOrEmpty(file), "file 不应该为空");
            bool r = false;

            // Embedded quotes are removed and the path is wrapped in quotes, so C:\a b\x.ocx
            // reaches regsvr32 as one argument; the null check matters when Debug.Assert is
            // compiled out.
            string fileName = "\"" + (file ?? string.Empty).Replace("\"", string.Empty) + "\"";
            // The /s switch suppresses regsvr32 dialogs, so failure shows only through the exit
            // code; exceptions from Process.Start are not caught here.
            Process p = Process.Start("regsvr32", fileName + " /s");
            if (p != null)
            {
                // This has no timeout, so the calling thread waits as long as regsvr32 runs.
                p.WaitForExit();
            }

            if (p != null && p.HasExited)
            {
                int e = p.ExitCode;
                // Any nonzero exit code leaves the result false.
                if (e == 0)
                {
                    r = true;
                } 
            }

            if (p != null)
            {
                p.Dispose();
            }

            return r;
        }

        /// <summary>
        /// 进行程序集反注册
        /// </summary>
        /// <param name="file">文件全路径</param>
        /// <returns>若为真，执行成功</returns>
        public static bool UnRegister(string file)
        {
            Debug.Assert(!string.IsNullOrEmpty(file), "file 不应该为空");
            bool r = false;

            string fileName = "\"" + (file ?? string.Empty).Replace("\"", string.Empty) + "\"";
            // The added /u switch unregisters; everything else follows the same path as Register.
            Process p = Process.Start("regsvr32", fileName + " /s /u");
            if (p != null)
            {
                p.WaitForExit();
            }

            if (p != null && p.HasExited)
            {
                int e = p.ExitCode;
                if (e == 0)
                {
                    r = true;
                } 
            }

            if (p != null)
            {
                p.Dispose();
            }

            return r;
        }
    }
}
